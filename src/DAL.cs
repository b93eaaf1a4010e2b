/*
 * Data access for a Jet/Access notes database: each public method builds its own connection from
 * GetOledbConn, opens it, runs one statement and disposes the connection when it returns. The read
 * methods return the rows as a DataSet, so callers keep working with the data after the connection
 * is closed.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using Note.Model;

namespace Note
{
    public class DAL
    {

        //返回OleDbConnection实例
        public OleDbConnection GetOledbConn()
        {
            // The connection comes back unopened; each caller opens it and disposes it through its
            // using declaration.
            OleDbConnection conn = new OleDbConnection();
            conn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=data.mdb;Persist Security Info=True;User ID=admin;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
            return conn;
        }

        /// <summary>
        /// 获取全部分类
        /// </summary>
        public DataSet GetAllClass() 
        {
            using OleDbConnection conn = GetOledbConn();
            conn.Open();
            OleDbCommand cmd = new OleDbCommand("Select * From [NoteClass] ORDER BY ID DESC", conn);
            OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            // Fill loads the rows into a new table in the DataSet, so the result does not depend
            // on the connection that the using declaration closes.
            adapter.Fill(ds);
            return ds;
        }

        /// <summary>
        /// 获取指定分类 未分类则ClassID为0
        /// </summary>
        /// <param name="ClassID">类ID</param>
        public DataSet GetClassItems(string ClassID)
        {
            using OleDbConnection conn = GetOledbConn();
            conn.Open();
            OleDbCommand cmd = new OleDbCommand("Select * From [NoteItem] Where ClassID = ? ORDER BY ID DESC", conn);
            int id;
            // The ternary binds after ??, so "5" is sent as the int 5, "abc" is sent as the string
            // "abc", and null becomes DBNull.Value, which matches no rows under SQL null
            // comparison.
            object classValue = int.TryParse(ClassID, out id) ? (object)id : (object)ClassID ?? DBNull.Value;
            cmd.Parameters.AddWithValue("@ClassID", classValue);
            OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            adapter.Fill(ds);
            return ds;
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        /// <param name="SqlWhere">查询条件</param>
        public DataSet SearchItem(string SqlWhere)
        {
            using OleDbConnection conn = GetOledbConn();
            conn.Open();
            // SqlWhere is inserted right after "1=1", so callers pass an empty string for all rows
            // or text starting with " AND ", for example " AND ClassID = 3".
            OleDbCommand cmd = new OleDbCommand("Select * From [NoteItem] Where 1=1 " + SqlWhere + " ORDER BY ID DESC", conn);
            OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            adapter.Fill(ds);
            return ds;
        }


        /// <summary>
        /// 增加记录
        /// </summary>
        public void AddNoteItem(NoteItem model)
        {
            using OleDbConnection conn = GetOledbConn();
            conn.Open();
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into NoteItem(");
            strSql.Append("Remark,ClassID,AddDate,Voucher,GetNumber,SendNumber,BalanceNumber,UnitPrice,Price");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("?,?,?,?,?,?,?,?,?");
            strSql.Append(")");
            // OleDb binds ? placeholders by position, not by name, so the AddWithValue calls below
            // must stay in the same order as the column list.
            OleDbCommand cmd = new OleDbCommand(strSql.ToString(), conn);
            // Concatenating with "" stores an empty string instead of NULL when Remark is null;
            // Voucher is handled the same way.
            cmd.Parameters.AddWithValue("@Remark", "" + model.Remark);
            cmd.Parameters.AddWithValue("@ClassID", (object)model.ClassID ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@AddDate", (object)model.AddDate ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Voucher", "" + model.Voucher);
            cmd.Parameters.AddWithValue("@GetNumber", (object)model.GetNumber ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@SendNumber", (object)model.SendNumber ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@BalanceNumber", (object)model.BalanceNumber ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@UnitPrice", (object)model.UnitPrice ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Price", (object)model.Price ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }

    }

  
}
