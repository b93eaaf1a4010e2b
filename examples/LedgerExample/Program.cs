/*
 * The ledger dialogs' example: does a caller's part. It lists the ledgers, lets you add entries
 * (close the dialog when done), builds a search and prints what it finds, then prints the first
 * ledger's entries. Run it in the folder that holds data.mdb.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Note.Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            DAL dal = new DAL();
            DataTable ledgers = dal.GetAllClass().Tables[0];
            Print("备查簿", ledgers);

            new AddItemForm().ShowDialog();

            SearchItemForm search = new SearchItemForm();
            search.ShowDialog();
            Print("搜索" + search.where, dal.SearchItem(search.where).Tables[0]);

            if (ledgers.Rows.Count > 0)
                Print("备查簿 " + ledgers.Rows[0]["NoteClassName"], dal.GetClassItems(ledgers.Rows[0]["ID"].ToString()).Tables[0]);
        }

        static void Print(string title, DataTable table)
        {
            Console.WriteLine(title + ":");
            foreach (DataRow row in table.Rows)
                Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
        }
    }
}
