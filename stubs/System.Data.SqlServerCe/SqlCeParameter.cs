// Stand-in for SQL Server Compact's SqlCeParameter and its collection (only the members the program calls).
using System;
using System.Collections.Generic;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeParameter
    {
        public SqlCeParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
        }

        public SqlCeParameter(string parameterName, SqlDbType dbType, int size)
            : this(parameterName, dbType)
        {
            Size = size;
        }

        internal SqlCeParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public string ParameterName { get; set; }

        public SqlDbType SqlDbType { get; set; }

        public int Size { get; set; }

        public object Value { get; set; }

        /// <summary>The name with its '@' prefix, as the SQL text writes it.</summary>
        internal string SqlName
        {
            get
            {
                string n = ParameterName ?? "";
                // SqlName is not a member of the real SqlCeParameter. Here a leading '@', ':' or
                // '$' becomes '@', so "id", "@id" and ":id" all give "@id", and the string indexer
                // compares names in this form, ignoring case.
                return n.Length > 0 && "@:$".IndexOf(n[0]) >= 0 ? "@" + n.Substring(1) : "@" + n;
            }
        }
    }

    public sealed class SqlCeParameterCollection
    {
        private readonly List<SqlCeParameter> items = new List<SqlCeParameter>();

        public SqlCeParameter this[int index]
        {
            get { return items[index]; }
        }

        public SqlCeParameter this[string parameterName]
        {
            get
            {
                string name = new SqlCeParameter(parameterName, (object)null).SqlName;
                foreach (SqlCeParameter p in items)
                    if (string.Equals(p.SqlName, name, StringComparison.OrdinalIgnoreCase))
                        return p;
                throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");
            }
        }

        public SqlCeParameter Add(SqlCeParameter value)
        {
            items.Add(value);
            return value;
        }

        public SqlCeParameter Add(string parameterName, SqlDbType dbType)
        {
            return Add(new SqlCeParameter(parameterName, dbType));
        }

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlCeParameter(parameterName, value));
        }

        internal IEnumerable<SqlCeParameter> Items
        {
            get { return items; }
        }
    }
}
