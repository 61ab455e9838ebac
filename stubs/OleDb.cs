// Stand-in for System.Data.OleDb and the Access engine behind it, which Mono does not provide:
// only the members that this program calls, handing the work on to SQLite (Mono.Data.Sqlite)
// on the file named by "Data Source=" in the connection string.
// Parameters bind as OLE DB binds them, by position: the i-th distinct @name in the SQL text
// takes the i-th parameter, and a name repeated in the text is one parameter.
namespace System.Data.OleDb
{
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using Mono.Data.Sqlite;

    public enum OleDbType
    {
        Integer = 3,
        Date = 7,
        Boolean = 11,
        Decimal = 14,
        VarChar = 200
    }

    public class OleDbParameter
    {
        // The name and type are not needed: SQLite takes the value as it is, by position.
        public OleDbParameter(string name, OleDbType dataType)
        {
        }

        public OleDbParameter(string name, OleDbType dataType, int size)
        {
        }

        public object Value { get; set; }
    }

    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            this.Sqlite = new SqliteConnection("Data Source=" + builder["Data Source"]);
        }

        public void Open()
        {
            this.Sqlite.Open();
        }

        public void Dispose()
        {
            this.Sqlite.Dispose();
        }
    }

    public class OleDbCommand : IDisposable
    {
        private readonly string commandText;
        private readonly OleDbConnection connection;
        public readonly List<OleDbParameter> Parameters = new List<OleDbParameter>();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            this.commandText = cmdText;
            this.connection = connection;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = this.ToSqlite())
            {
                return command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
        }

        // Each distinct @name (quoted text left alone) becomes @p0, @p1, ... in order of first use.
        internal SqliteCommand ToSqlite()
        {
            List<string> names = new List<string>();
            SqliteCommand command = this.connection.Sqlite.CreateCommand();
            command.CommandText = Regex.Replace(this.commandText, @"'[^']*'|@\w+", delegate(Match m)
            {
                if (m.Value[0] == '\'')
                {
                    return m.Value;
                }
                int i = names.FindIndex(n => string.Equals(n, m.Value, StringComparison.OrdinalIgnoreCase));
                if (i < 0)
                {
                    i = names.Count;
                    names.Add(m.Value);
                }
                return "@p" + i;
            });
            for (int i = 0; i < names.Count; i++)
            {
                command.Parameters.AddWithValue("@p" + i, ToSqlite(this.Parameters[i].Value));
            }
            return command;
        }

        private static object ToSqlite(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            if (value is bool)
            {
                return (bool)value ? 1 : 0;
            }
            return value;
        }
    }

    public class OleDbDataAdapter : IDisposable
    {
        private readonly OleDbCommand selectCommand;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            using (SqliteCommand command = this.selectCommand.ToSqlite())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
            {
                return adapter.Fill(dataSet, srcTable);
            }
        }

        public void Dispose()
        {
        }
    }
}
