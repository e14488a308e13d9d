/*
 * Gives each test class that derives from Db its own temporary copy of DB.sdf from the test output
 * folder, with a SQLHelper opened on it, and deletes the copy on Dispose.
 */
using System;
using System.IO;

namespace SQLHelper.Tests
{
    /// <summary>A fresh copy of the shipped 001_part/DB.sdf per test, opened the way App does.</summary>
    public abstract class Db : IDisposable
    {
        protected readonly string Path;
        protected readonly global::SQLHelper.SQLHelper Sql;

        protected Db()
        {
            // A new GUID per instance means no two tests share a database file.
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sqlhelper-" + Guid.NewGuid().ToString("N") + ".sdf");
            File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB.sdf"), Path);
            Sql = new global::SQLHelper.SQLHelper("Data Source = " + Path + "; Password=<database-password>");
        }

        public void Dispose()
        {
            File.Delete(Path);
        }
    }
}
