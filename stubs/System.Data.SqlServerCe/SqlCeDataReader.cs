// Stand-in for SQL Server Compact's SqlCeDataReader: holds the rows a Mono.Data.Sqlite query gave
// (so no statement stays open on the file) and hands them back as SQL Server Compact types would:
// dates stored as text come back as DateTime, 64-bit integers as Int32, blobs through GetSqlBinary.
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataReader
    {
        private readonly List<object[]> rows = new List<object[]>();
        private readonly string[] types;
        private SqlCeConnection connection;
        private int current = -1;
        private bool closed;

        /// <summary>
        /// All rows are copied into memory here, unlike SQL Server Compact's reader, which fetches
        /// rows as Read advances.
        /// </summary>
        internal SqlCeDataReader(SqliteDataReader r, SqlCeConnection connection)
        {
            this.connection = connection;
            types = new string[r.FieldCount];
            for (int i = 0; i < types.Length; i++)
                types[i] = (r.GetDataTypeName(i) ?? "").ToLowerInvariant();
            while (r.Read())
            {
                object[] row = new object[types.Length];
                for (int i = 0; i < row.Length; i++)
                    row[i] = Raw(r, i);
                rows.Add(row);
            }
        }

        public bool Read()
        {
            if (closed)
                throw new InvalidOperationException("Invalid attempt to Read when the reader is closed.");
            if (current < rows.Count)
                current++;
            return current < rows.Count;
        }

        public bool IsDBNull(int i)
        {
            return Cell(i) is DBNull;
        }

        public object GetValue(int i)
        {
            object v = Cell(i);
            if (v is string && IsDateColumn(i))
                return ToDateTime((string)v);
            return v;
        }

        public string GetString(int i)
        {
            return (string)Cell(i);
        }

        public int GetInt32(int i)
        {
            object v = Cell(i);
            // A 64-bit value that fits is narrowed, and one that does not throws
            // OverflowException; SQL Server Compact's GetInt32 throws InvalidCastException on a
            // bigint column instead.
            if (v is long)
                return checked((int)(long)v);
            return (int)v;
        }

        public byte GetByte(int i)
        {
            object v = Cell(i);
            if (v is int || v is long)
                return checked((byte)Convert.ToInt64(v, CultureInfo.InvariantCulture));
            return (byte)v;
        }

        public DateTime GetDateTime(int i)
        {
            object v = Cell(i);
            if (v is string)
                return ToDateTime((string)v);
            return (DateTime)v;
        }

        public SqlBinary GetSqlBinary(int i)
        {
            object v = Cell(i);
            if (v is DBNull)
                return SqlBinary.Null;
            return new SqlBinary((byte[])v);
        }

        /// <summary>
        /// Internal here, so callers cannot close a reader themselves; in SQL Server Compact Close
        /// is public, and in this stub only the connection's Dispose reaches it.
        /// </summary>
        internal void Close()
        {
            closed = true;
            if (connection != null)
            {
                connection.Untrack(this);
                connection = null;
            }
        }

        private object Cell(int i)
        {
            if (closed)
                throw new InvalidOperationException("Invalid attempt to read when the reader is closed.");
            if (current < 0 || current >= rows.Count)
                throw new InvalidOperationException("No data exists for the row/column.");
            return rows[current][i];
        }

        private bool IsDateColumn(int i)
        {
            return types[i].Contains("date") || types[i].Contains("time");
        }

        private object Raw(SqliteDataReader r, int i)
        {
            if (r.IsDBNull(i))
                return DBNull.Value;
            if (IsDateColumn(i))
            {
                try
                {
                    return r.GetString(i);
                }
                catch (InvalidCastException)
                {
                }
            }
            object v = r.GetValue(i);
            if (v is long && !types[i].Contains("bigint") && (long)v >= int.MinValue && (long)v <= int.MaxValue)
                return (int)(long)v;
            return v;
        }

        /// <summary>Dates are kept as text; they are read back in the culture that wrote them, else invariantly.</summary>
        private static DateTime ToDateTime(string s)
        {
            DateTime d;
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            throw new InvalidCastException("'" + s + "' is not a date.");
        }
    }
}
