/*
 * Stand-in for the Jet OLE DB provider and engine, which cannot be had off Windows (Mono's
 * System.Data.OleDb is not implemented). It declares only what the project calls and is compiled
 * into Note.exe on non-Windows builds, where it takes the place of Mono's types.
 *
 * The database is the file that Data Source names, kept as a DataSet XML file with its schema.
 * It understands the two statements the project sends:
 *   INSERT INTO T(cols) VALUES (?,...)           adds a row and writes the file
 *   SELECT * FROM [T] [WHERE ...] [ORDER BY ...] answers through DataTable.Select
 * where each ? takes the next parameter's value, in order.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        public string ConnectionString { get; set; }

        internal string DataSource
        {
            get { return Regex.Match(ConnectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value; }
        }

        internal DataSet Database { get; private set; }

        public void Open()
        {
            Database = new DataSet();
            Database.ReadXml(DataSource, XmlReadMode.ReadSchema);
        }

        internal void Save()
        {
            Database.WriteXml(DataSource, XmlWriteMode.WriteSchema);
        }

        public void Dispose()
        {
            Database = null;
        }
    }

    public class OleDbParameter
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter { ParameterName = parameterName, Value = value };
            Add(parameter);
            return parameter;
        }
    }

    public class OleDbCommand
    {
        private static readonly Regex Insert = new Regex(
            @"^\s*insert\s+into\s+\[?(\w+)\]?\s*\(([^)]*)\)\s*values\s*\(([^)]*)\)\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex Select = new Regex(
            @"^\s*select\s+\*\s+from\s+\[?(\w+)\]?(?:\s+where\s+(.*?))?(?:\s+order\s+by\s+(.*?))?\s*$", RegexOptions.IgnoreCase);

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        private DataTable Table(string name)
        {
            DataTable table = Connection.Database.Tables[name];
            if (table == null)
                throw new InvalidOperationException("No table " + name + " in " + Connection.DataSource);
            return table;
        }

        public int ExecuteNonQuery()
        {
            Match m = Insert.Match(CommandText);
            if (!m.Success)
                throw new InvalidOperationException("Not understood: " + CommandText);
            DataTable table = Table(m.Groups[1].Value);
            string[] columns = m.Groups[2].Value.Split(',').Select(c => c.Trim(' ', '[', ']')).ToArray();
            DataRow row = table.NewRow();
            for (int i = 0; i < columns.Length; i++)
            {
                // Jet converts each value to the column's type, reading text in the current culture.
                object value = Parameters[i].Value;
                row[columns[i]] = value == null || value is DBNull
                    ? DBNull.Value
                    : Convert.ChangeType(value, table.Columns[columns[i]].DataType, CultureInfo.CurrentCulture);
            }
            table.Rows.Add(row);
            Connection.Save();
            return 1;
        }

        internal DataTable Query()
        {
            Match m = Select.Match(CommandText);
            if (!m.Success)
                throw new InvalidOperationException("Not understood: " + CommandText);
            int next = 0;
            string filter = Regex.Replace(m.Groups[2].Value, @"\?", p => Literal(Parameters[next++].Value));
            DataTable table = Table(m.Groups[1].Value);
            DataTable result = table.Clone();
            foreach (DataRow row in table.Select(filter, m.Groups[3].Value))
                result.ImportRow(row);
            return result;
        }

        private static string Literal(object value)
        {
            if (value is string s)
                return "'" + s.Replace("'", "''") + "'";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    public class OleDbDataAdapter
    {
        private readonly OleDbCommand _command;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            _command = selectCommand;
        }

        public int Fill(DataSet dataSet)
        {
            return Fill(dataSet.Tables.Add("Table"));
        }

        public int Fill(DataTable dataTable)
        {
            DataTable result = _command.Query();
            foreach (DataColumn column in result.Columns)
            {
                if (!dataTable.Columns.Contains(column.ColumnName))
                    dataTable.Columns.Add(column.ColumnName, column.DataType);
            }
            foreach (DataRow row in result.Rows)
            {
                dataTable.LoadDataRow(dataTable.Columns.Cast<DataColumn>().Select(c => row[c.ColumnName]).ToArray(), true);
            }
            return result.Rows.Count;
        }
    }
}
