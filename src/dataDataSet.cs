/*
 * Keeps the ledger list in a one-table DataSet and loads it from the database. dataDataSet creates
 * the NoteClass table with an int ID and a string NoteClassName. NoteClassTableAdapter.Fill opens
 * its own connection on each call and reads every NoteClass row into the table it is given.
 */
using System.Data;
using System.Data.OleDb;

namespace Note
{
    /// <summary>
    /// dataDataSet: the ledgers (备查簿) that AddItemForm's ledger combo box is bound to.
    /// </summary>
    public class dataDataSet : DataSet
    {
        private DataTable _noteclass;

        public dataDataSet()
        {
            _noteclass = new DataTable("NoteClass");
            _noteclass.Columns.Add("ID", typeof(int));
            _noteclass.Columns.Add("NoteClassName", typeof(string));
            Tables.Add(_noteclass);
        }

        public DataTable NoteClass
        {
            get { return _noteclass; }
        }
    }
}

namespace Note.dataDataSetTableAdapters
{
    /// <summary>
    /// NoteClassTableAdapter: fills dataDataSet.NoteClass from the database that DAL opens.
    /// </summary>
    public class NoteClassTableAdapter
    {
        private bool _clearbeforefill;

        public bool ClearBeforeFill
        {
            set { _clearbeforefill = value; }
            get { return _clearbeforefill; }
        }

        public int Fill(DataTable dataTable)
        {
            using OleDbConnection conn = new DAL().GetOledbConn();
            conn.Open();
            OleDbDataAdapter adapter = new OleDbDataAdapter(new OleDbCommand("Select * From [NoteClass]", conn));
            // Existing rows are cleared only when ClearBeforeFill is set. NoteClass declares no
            // primary key, so without the flag a second Fill appends every ledger again.
            if (ClearBeforeFill)
            {
                dataTable.Clear();
            }
            return adapter.Fill(dataTable);
        }
    }
}
