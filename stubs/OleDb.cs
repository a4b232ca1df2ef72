// Stand-in for the OLE DB provider and SQL Server: Mono does not implement System.Data.OleDb, so
// these classes hand every command to SQLite through Mono.Data.Sqlite. The connection string's
// Data Source is the SQLite file.
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            Inner = new SqliteConnection("Data Source=" + builder["Data Source"]);
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }
    }

    public class OleDbParameterCollection
    {
        private readonly SqliteCommand command;

        internal OleDbParameterCollection(SqliteCommand command)
        {
            this.command = command;
        }

        // Values are bound in the order they are added, one to each ? in the text.
        public void AddWithValue(string name, object value)
        {
            command.Parameters.Add(new SqliteParameter { Value = value ?? DBNull.Value });
        }
    }

    public class OleDbCommand
    {
        internal readonly SqliteCommand Inner;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            // SQLite has no table hints.
            string text = Regex.Replace(commandText, @"\s+WITH\s*\(\s*NOLOCK\s*\)", " ", RegexOptions.IgnoreCase);
            Inner = new SqliteCommand(text, connection.Inner);
            Parameters = new OleDbParameterCollection(Inner);
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            return Inner.ExecuteNonQuery();
        }
    }

    public class OleDbDataAdapter
    {
        private readonly SqliteDataAdapter inner;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection)
            : this(new OleDbCommand(selectCommandText, connection))
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            inner = new SqliteDataAdapter(selectCommand.Inner);
        }

        public int Fill(DataSet dataSet)
        {
            return inner.Fill(dataSet);
        }

        public int Fill(DataTable dataTable)
        {
            return inner.Fill(dataTable);
        }
    }
}
