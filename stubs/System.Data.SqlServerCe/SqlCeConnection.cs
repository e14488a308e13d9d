// Stand-in for SQL Server Compact's SqlCeConnection (System.Data.SqlServerCe is not served here):
// opens the database file through Mono.Data.Sqlite. The "Password=" part of the connection string
// is dropped (SQLite would try to key the file); a missing file fails to open, as in SQL Server Compact.
using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        private readonly string connectionString;
        private readonly List<SqlCeDataReader> readers = new List<SqlCeDataReader>();
        internal SqliteConnection Inner;

        static SqlCeConnection()
        {
            SqliteFunction.RegisterFunction(typeof(NewIdFunction));
        }

        public SqlCeConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Open()
        {
            if (Inner != null)
                throw new InvalidOperationException("The connection is already open.");
            string path = DataSource(connectionString);
            if (!File.Exists(path))
                throw new SqliteException("The database file cannot be found. [ Data Source = " + path + " ]");
            SqliteConnection c = new SqliteConnection("Data Source=" + path + ";Version=3;FailIfMissing=True;Default Timeout=30");
            c.Open();
            Inner = c;
        }

        public SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand(null, this);
        }

        public void Dispose()
        {
            foreach (SqlCeDataReader r in readers.ToArray())
                r.Close();
            readers.Clear();
            if (Inner != null)
            {
                Inner.Dispose();
                Inner = null;
            }
        }

        internal void Track(SqlCeDataReader reader)
        {
            readers.Add(reader);
        }

        internal void Untrack(SqlCeDataReader reader)
        {
            readers.Remove(reader);
        }

        /// <summary>The file named by "Data Source" (or "DataSource"); every other key, Password included, is left out.</summary>
        internal static string DataSource(string cs)
        {
            foreach (string part in (cs ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq < 0) continue;
                string key = part.Substring(0, eq).Replace(" ", "").ToLowerInvariant();
                if (key == "datasource")
                    return part.Substring(eq + 1).Trim().Trim('"', '\'');
            }
            throw new ArgumentException("The connection string names no Data Source.");
        }

        /// <summary>newid(): a new GUID (as text) at each call, like SQL Server Compact's newid().</summary>
        [SqliteFunction(Name = "newid", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class NewIdFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return Guid.NewGuid().ToString();
            }
        }
    }
}
