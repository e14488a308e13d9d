// Stand-in for SQL Server Compact's SqlCeCommand: runs the SQL through Mono.Data.Sqlite.
// Translates only what SQLite reads differently: 0x... binary literals become X'...';
// parameter values are bound afresh at every Execute (null as NULL, DateTime as text).
using System;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand
    {
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        /// <summary>
        /// Private here, whereas SQL Server Compact's SqlCeCommand exposes Connection as a public
        /// read-write property; in this stub the connection is fixed by the constructor.
        /// </summary>
        private SqlCeConnection Connection { get; set; }

        public SqlCeParameterCollection Parameters
        {
            get { return parameters; }
        }

        public void Prepare()
        {
            // Each call builds a fresh SQLite command and disposes it at once, so nothing prepared
            // here carries over to a later Execute call, unlike SQL Server Compact, which keeps
            // the command prepared for reuse.
            using (SqliteCommand c = Build())
                c.Prepare();
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand c = Build())
                return c.ExecuteNonQuery();
        }

        public SqlCeDataReader ExecuteReader()
        {
            using (SqliteCommand c = Build())
            using (SqliteDataReader r = c.ExecuteReader())
            {
                SqlCeDataReader reader = new SqlCeDataReader(r, Connection);
                Connection.Track(reader);
                return reader;
            }
        }

        private SqliteCommand Build()
        {
            if (Connection == null || Connection.Inner == null)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            if (string.IsNullOrEmpty(CommandText))
                throw new InvalidOperationException("The command text was not set.");
            SqliteCommand c = Connection.Inner.CreateCommand();
            c.CommandText = Translate(CommandText);
            foreach (SqlCeParameter p in parameters.Items)
                c.Parameters.Add(new SqliteParameter(p.SqlName, Bindable(p.Value)));
            return c;
        }

        private static object Bindable(object value)
        {
            if (value == null || value is DBNull)
                return DBNull.Value;
            // DateTime is bound as invariant text and bool as 1 or 0, whereas SQL Server Compact
            // binds them as native datetime and bit values; the FFFFFFF pattern drops trailing
            // zero fractions.
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
            if (value is bool)
                return (bool)value ? 1 : 0;
            if (value is Guid)
                return value.ToString();
            if (value is Enum)
                return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            return value;
        }

        /// <summary>Rewrites 0x... binary literals (outside quoted text and [names]) as SQLite's X'...'.</summary>
        internal static string Translate(string sql)
        {
            StringBuilder sb = new StringBuilder(sql.Length);
            int i = 0;
            while (i < sql.Length)
            {
                char ch = sql[i];
                if (ch == '\'' || ch == '[' || ch == '"')
                {
                    char close = ch == '[' ? ']' : ch;
                    int end = sql.IndexOf(close, i + 1);
                    while (end >= 0 && close != ']' && end + 1 < sql.Length && sql[end + 1] == close)
                        end = sql.IndexOf(close, end + 2);
                    end = end < 0 ? sql.Length - 1 : end;
                    sb.Append(sql, i, end - i + 1);
                    i = end + 1;
                    continue;
                }
                bool startsWord = i == 0 || !(char.IsLetterOrDigit(sql[i - 1]) || sql[i - 1] == '_' || sql[i - 1] == '@');
                if (ch == '0' && startsWord && i + 1 < sql.Length && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                {
                    int j = i + 2;
                    while (j < sql.Length && Uri.IsHexDigit(sql[j]))
                        j++;
                    bool endsWord = j >= sql.Length || !(char.IsLetterOrDigit(sql[j]) || sql[j] == '_');
                    if (endsWord)
                    {
                        string hex = sql.Substring(i + 2, j - i - 2);
                        if (hex.Length % 2 == 1)
                            hex = "0" + hex;
                        sb.Append("X'").Append(hex).Append('\'');
                        i = j;
                        continue;
                    }
                }
                sb.Append(ch);
                i++;
            }
            return sb.ToString();
        }
    }
}
