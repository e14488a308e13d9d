/*
 * Reads and writes four SQL Server Compact tables (ConferenceProcedureArchive,
 * ConferenceProcedureList, VenueLayout and VenueLayoutList) and maps each row to a data object by
 * column position. Every method opens its own SqlCeConnection from this.databasePath, runs one
 * command and disposes the connection, so calls share nothing but that path and no transaction
 * spans two calls. List rows are fetched and deleted by ConferenceProcedureArchive_Xuhao, and
 * VenueLayoutList rows by VenueLayoutID or Bianhao; deleting a parent row does not touch these
 * rows. Null strings are bound as the empty string. Every method except the three VenueLayout
 * deletes rewraps failures as a plain Exception carrying the original's full text.
 */
using SQLHelper.DataClass.VenueLayout;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlServerCe;
using System.Text;

namespace SQLHelper
{
    public partial class SQLHelper
    {
        /// <summary>
        /// Returns each archive row whose Username equals the argument, in the order the reader
        /// yields them, as a new ObservableCollection. If nothing matches, the collection is empty
        /// rather than null. A null username is bound as the empty string, so it matches the rows
        /// that AddConferenceProcedureArchive stores for a null Username property.
        /// </summary>
        public ObservableCollection<global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureArchive> GetConferenceProcedureArchive(string username)
        {
            // The collection is created before the query runs, so the method returns an empty
            // collection, not null, when the table has no matching rows.
            ObservableCollection<global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureArchive> result = new ObservableCollection<global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureArchive>();
            try
            {
                // this.databasePath is passed as the connection string; the using block closes and
                // disposes the connection even when the query throws.
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    // Because of select *, the reads below map by ordinal: Xuhao is at 0 and
                    // Huiyidizhi at 13, so adding or reordering table columns shifts every
                    // property.
                    sqlCommand.CommandText = "select * from ConferenceProcedureArchive WHERE Username = @Username";
                    // The (object) cast lets ?? fall back to string.Empty, so a null argument
                    // binds as empty text and not as DB NULL.
                    sqlCommand.Parameters.AddWithValue("@Username", (object)username ?? string.Empty);
                    SqlCeDataReader reader = sqlCommand.ExecuteReader();
                    while (reader.Read())
                    {
                        global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureArchive cp = new global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureArchive();
                        cp.Xuhao = this.Getint(reader, 0);
                        cp.Mingcheng = this.Getstring(reader, 1);
                        cp.Zhuangtai = this.Getstring(reader, 2);
                        cp.RenyuanMD = this.Getstring(reader, 3);
                        cp.HuichangBJ = this.Getstring(reader, 4);
                        cp.Username = this.Getstring(reader, 5);
                        // UseDateTime, at ordinal 6, is the only DateTime read here;
                        // AddConferenceProcedureArchive never writes it, and only the
                        // UpdateConferenceProcedureArchive(cp) overload sets it.
                        cp.UseDateTime = this.GetDateTime(reader, 6);
                        cp.ID = this.Getstring(reader, 7);
                        cp.RenyuanMD_ID = this.Getstring(reader, 8);
                        cp.HuichangBJ_ID = this.Getstring(reader, 9);
                        cp.Huiyibianhao = this.Getstring(reader, 10);
                        cp.Zhuchiren = this.Getstring(reader, 11);
                        cp.Huiyishijian = this.Getstring(reader, 12);
                        cp.Huiyidizhi = this.Getstring(reader, 13);
                        result.Add(cp);
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch discards the exception type and sets no InnerException: callers see a
                // System.Exception whose Message is ex.ToString(), which includes the type name,
                // message and stack trace.
                throw new Exception(ex.ToString());
            }
            return result;
        }
        /// <summary>
        /// Inserts one archive row. Xuhao is written into the SQL text as an integer, and the
        /// twelve string columns are bound as parameters, with a null property stored as empty
        /// text. UseDateTime is not in the column list, so the table supplies its value for a new
        /// row.
        /// </summary>
        public void AddConferenceProcedureArchive(global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureArchive cp)
        {
            // The \r\n and spaces are only whitespace inside the SQL. For Xuhao 7 the VALUES list
            // begins "(7,@Mingcheng,@Zhuangtai,...", and every placeholder after the first value
            // is matched by an AddWithValue call below.
            string cmdStr = "INSERT INTO [ConferenceProcedureArchive]\r\n                           ([Xuhao]\r\n                           ,[Mingcheng]\r\n                           ,[Zhuangtai]\r\n                           ,[RenyuanMD]\r\n                           ,[HuichangBJ]\r\n                           ,[Username]\r\n                           ,[ID]\r\n                           ,[RenyuanMD_ID]\r\n                           ,[HuichangBJ_ID]\r\n                           ,[Huiyibianhao]\r\n                           ,[Zhuchiren]\r\n                           ,[Huiyishijian]\r\n                           ,[Huiyidizhi])\r\n                     VALUES\r\n                           (" + cp.Xuhao.ToString() + ",@Mingcheng,@Zhuangtai,@RenyuanMD,@HuichangBJ,@Username,@ID,@RenyuanMD_ID,@HuichangBJ_ID,@Huiyibianhao,@Zhuchiren,@Huiyishijian,@Huiyidizhi)";
            try
            {
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = cmdStr;
                    sqlCommand.Parameters.AddWithValue("@Mingcheng", (object)cp.Mingcheng ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@Zhuangtai", (object)cp.Zhuangtai ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@RenyuanMD", (object)cp.RenyuanMD ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@HuichangBJ", (object)cp.HuichangBJ ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@Username", (object)cp.Username ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@ID", (object)cp.ID ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@RenyuanMD_ID", (object)cp.RenyuanMD_ID ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@HuichangBJ_ID", (object)cp.HuichangBJ_ID ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@Huiyibianhao", (object)cp.Huiyibianhao ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@Zhuchiren", (object)cp.Zhuchiren ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@Huiyishijian", (object)cp.Huiyishijian ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@Huiyidizhi", (object)cp.Huiyidizhi ?? string.Empty);
                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Rewrites UseDateTime, RenyuanMD, Zhuangtai, HuichangBJ, RenyuanMD_ID and HuichangBJ_ID
        /// on every row whose ID equals cp.ID. Mingcheng, Xuhao, Username and the remaining columns
        /// keep their stored values. If no row has that ID, the statement changes nothing and no
        /// error is raised.
        /// </summary>
        public void UpdateConferenceProcedureArchive(global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureArchive cp)
        {
            // UseDateTime goes into the SQL as a quoted literal built by DateTimeToString, not as
            // a parameter, so that string has to be in a form SQL Server Compact accepts as a
            // datetime.
            string cmdStr = "UPDATE [ConferenceProcedureArchive] \r\n                       SET [UseDateTime] = '" + this.DateTimeToString(cp.UseDateTime) + "',[RenyuanMD] = @RenyuanMD,[Zhuangtai] = @Zhuangtai,[HuichangBJ] = @HuichangBJ, [RenyuanMD_ID] = @RenyuanMD_ID, [HuichangBJ_ID] = @HuichangBJ_ID  WHERE ID = @ID";
            // cp.ID is converted before the try block, so a null ID throws a
            // NullReferenceException that escapes without being wrapped. Unlike the other values,
            // it is not replaced by the empty string.
            string id = cp.ID.ToString();
            try
            {
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = cmdStr;
                    sqlCommand.Parameters.AddWithValue("@RenyuanMD", (object)cp.RenyuanMD ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@Zhuangtai", (object)cp.Zhuangtai ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@HuichangBJ", (object)cp.HuichangBJ ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@RenyuanMD_ID", (object)cp.RenyuanMD_ID ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@HuichangBJ_ID", (object)cp.HuichangBJ_ID ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@ID", id);
                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Renumbers Xuhao for every archive row holding oldid, for all users at once. For example,
        /// oldid 3 and newid 5 produce "SET [Xuhao] = 5 WHERE Xuhao = 3". If no row holds oldid,
        /// nothing changes.
        /// </summary>
        public void UpdateConferenceProcedureArchive(int oldid, int newid)
        {
            // Both integers are written into the SQL as text, so no parameters are bound for this
            // command.
            string cmdStr = "UPDATE [ConferenceProcedureArchive] \r\n                       SET [Xuhao] = " + newid.ToString() + " WHERE Xuhao = " + oldid.ToString();
            try
            {
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = cmdStr;
                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Deletes every archive row whose Username equals the argument; a null argument removes
        /// the rows with an empty Username. ConferenceProcedureList rows are left in place.
        /// </summary>
        public void DeleteConferenceProcedureArchive(string username)
        {
            try
            {
                string cmdStr = "DELETE  FROM ConferenceProcedureArchive WHERE Username = @Username";
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = cmdStr;
                    sqlCommand.Parameters.AddWithValue("@Username", (object)username ?? string.Empty);
                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Deletes the archive rows whose ID column equals the id string. A null id is bound as
        /// empty text.
        /// </summary>
        public void DeleteConferenceProcedureArchive(string id, string str)
        {
            try
            {
                string cmdStr = "DELETE  FROM ConferenceProcedureArchive WHERE ID = @ID";
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = cmdStr;
                    sqlCommand.Parameters.AddWithValue("@ID", (object)id ?? string.Empty);
                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Deletes every archive row for all users in one statement. ConferenceProcedureList is not
        /// touched.
        /// </summary>
        public void DeleteConferenceProcedureArchive()
        {
            try
            {
                string cmdStr = "DELETE  FROM ConferenceProcedureArchive";
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = cmdStr;
                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// The integer is compared against the ID column, not Xuhao. For example, xuhao 4 produces
        /// "WHERE ID = 4", written as text with no parameter.
        /// </summary>
        public void DeleteConferenceProcedureArchive(int xuhao)
        {
            try
            {
                string cmdStr = "DELETE  FROM ConferenceProcedureArchive WHERE ID = " + xuhao.ToString();
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = cmdStr;
                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the list rows whose ConferenceProcedureArchive_Xuhao equals the given string, or
        /// an empty collection when none match. The key is a string here, while the Xuhao values
        /// elsewhere in this file are ints, so callers pass its text form.
        /// </summary>
        public ObservableCollection<global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureList> GetConferenceProcedureList(string ConferenceProcedureArchive_Xuhao)
        {
            ObservableCollection<global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureList> result = new ObservableCollection<global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureList>();
            try
            {
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = "select * from ConferenceProcedureList  where ConferenceProcedureArchive_Xuhao = @ArchiveXuhao";
                    sqlCommand.Parameters.AddWithValue("@ArchiveXuhao", (object)ConferenceProcedureArchive_Xuhao ?? string.Empty);
                    SqlCeDataReader reader = sqlCommand.ExecuteReader();
                    while (reader.Read())
                    {
                        global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureList cp = new global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureList();
                        cp.Xuhao = this.Getint(reader, 0);
                        cp.Leixing = this.Getstring(reader, 1);
                        cp.XiangmuMC = this.Getstring(reader, 2);
                        cp.ConferenceProcedureArchive_Xuhao = this.Getstring(reader, 3);
                        // Ordinal 4 is skipped: Leixing_ID is read from 5 and RelevancyID from 6.
                        // The mapping therefore depends on the table keeping a column at position
                        // 4.
                        cp.Leixing_ID = this.Getstring(reader, 5);
                        cp.RelevancyID = this.Getint(reader, 6);
                        result.Add(cp);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return result;
        }
        /// <summary>
        /// Looks up a single list row by Leixing_ID and returns it, or null when no row has that
        /// value. No ORDER BY is used, so with several matches the row returned is whichever the
        /// reader yields first.
        /// </summary>
        public global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureList GetConferenceProcedureList(string id, string str)
        {
            global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureList cp = null;
            try
            {
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = "select * from ConferenceProcedureList  where Leixing_ID = @Leixing_ID";
                    sqlCommand.Parameters.AddWithValue("@Leixing_ID", (object)id ?? string.Empty);
                    SqlCeDataReader reader = sqlCommand.ExecuteReader();
                    while (reader.Read())
                    {
                        cp = new global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureList();
                        cp.Xuhao = this.Getint(reader, 0);
                        cp.Leixing = this.Getstring(reader, 1);
                        cp.XiangmuMC = this.Getstring(reader, 2);
                        cp.ConferenceProcedureArchive_Xuhao = this.Getstring(reader, 3);
                        cp.Leixing_ID = this.Getstring(reader, 5);
                        cp.RelevancyID = this.Getint(reader, 6);
                        // Returning inside the loop ends the read after the first row; the using
                        // block still disposes the connection on the way out.
                        return cp;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            // This line is reached only when the query produced no rows, so cp is still null.
            return cp;
        }
        /// <summary>
        /// Inserts one list row. Xuhao and RelevancyID are concatenated into the SQL as integers,
        /// and the four string columns are bound as parameters with null mapped to empty text.
        /// </summary>
        public void AddConferenceProcedureList(global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureList cf)
        {
            string cmdStr = "";
            // For Xuhao 1 and RelevancyID 0, the VALUES part reads
            // "(1,@Leixing,@XiangmuMC,@ArchiveXuhao,@Leixing_ID,0)". The assignment of "" above is
            // overwritten at once.
            cmdStr = "INSERT INTO [ConferenceProcedureList]\r\n                    ([Xuhao]\r\n                    ,[Leixing]\r\n                    ,[XiangmuMC]\r\n                    ,[ConferenceProcedureArchive_Xuhao]\r\n                    ,[Leixing_ID]\r\n                    ,[RelevancyID])\r\n                VALUES\r\n                    (" + cf.Xuhao.ToString() + ",@Leixing,@XiangmuMC,@ArchiveXuhao,@Leixing_ID," + cf.RelevancyID.ToString() + ")";
            try
            {
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = cmdStr;
                    sqlCommand.Parameters.AddWithValue("@Leixing", (object)cf.Leixing ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@XiangmuMC", (object)cf.XiangmuMC ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@ArchiveXuhao", (object)cf.ConferenceProcedureArchive_Xuhao ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@Leixing_ID", (object)cf.Leixing_ID ?? string.Empty);
                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Deletes every list row whose ConferenceProcedureArchive_Xuhao equals the argument; a
        /// null argument removes the rows stored with empty text.
        /// </summary>
        public void DeleteConferenceProcedureList(string _xuhao)
        {
            try
            {
                string cmdStr = "DELETE  FROM ConferenceProcedureList WHERE ConferenceProcedureArchive_Xuhao = @ArchiveXuhao";
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = cmdStr;
                    sqlCommand.Parameters.AddWithValue("@ArchiveXuhao", (object)_xuhao ?? string.Empty);
                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Deletes every row in ConferenceProcedureList, whatever its archive key.
        /// </summary>
        public void DeleteConferenceProcedureList()
        {
            try
            {
                string cmdStr = "DELETE  FROM ConferenceProcedureList";
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = cmdStr;
                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Returns every VenueLayout row for all users as a List, not an ObservableCollection. The
        /// list is empty when the table is empty.
        /// </summary>
        public List<VenueLayout> GetVenueLayout()
        {
            List<VenueLayout> result = new List<VenueLayout>();
            try
            {
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = "select * from VenueLayout";
                    SqlCeDataReader reader = sqlCommand.ExecuteReader();
                    while (reader.Read())
                    {
                        VenueLayout vs = new VenueLayout();
                        vs.Bianhao = this.Getstring(reader, 0);
                        vs.Mingcheng = this.Getstring(reader, 1);
                        vs.Beizhu = this.Getstring(reader, 2);
                        vs.Height = this.Getint(reader, 3);
                        vs.Width = this.Getint(reader, 4);
                        vs.Background = this.Getstring(reader, 5);
                        vs.Username = this.Getstring(reader, 6);
                        // Ordinal 7 is read as bytes through Getbytes. This is the column
                        // AddVenueLayout fills from the Image-typed parameter when isEmpty is
                        // true.
                        vs.ImagePath = this.Getbytes(reader, 7);
                        vs.ID = this.Getstring(reader, 8);
                        result.Add(vs);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return result;
        }
        /// <summary>
        /// Same column mapping as GetVenueLayout(), limited to rows whose Username equals name. A
        /// null name matches rows with an empty Username.
        /// </summary>
        public List<VenueLayout> GetVenueLayout(string name)
        {
            List<VenueLayout> result = new List<VenueLayout>();
            try
            {
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = "select * from VenueLayout  where Username = @Username";
                    sqlCommand.Parameters.AddWithValue("@Username", (object)name ?? string.Empty);
                    SqlCeDataReader reader = sqlCommand.ExecuteReader();
                    while (reader.Read())
                    {
                        VenueLayout vs = new VenueLayout();
                        vs.Bianhao = this.Getstring(reader, 0);
                        vs.Mingcheng = this.Getstring(reader, 1);
                        vs.Beizhu = this.Getstring(reader, 2);
                        vs.Height = this.Getint(reader, 3);
                        vs.Width = this.Getint(reader, 4);
                        vs.Background = this.Getstring(reader, 5);
                        vs.Username = this.Getstring(reader, 6);
                        vs.ImagePath = this.Getbytes(reader, 7);
                        vs.ID = this.Getstring(reader, 8);
                        result.Add(vs);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return result;
        }
        /// <summary>
        /// Finds the VenueLayout row with the given ID and returns null when there is none.
        /// </summary>
        public VenueLayout GetVenueLayoutID(string id)
        {
            VenueLayout vs = null;
            try
            {
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = "select * from VenueLayout  where ID = @ID";
                    sqlCommand.Parameters.AddWithValue("@ID", (object)id ?? string.Empty);
                    SqlCeDataReader reader = sqlCommand.ExecuteReader();
                    // The loop does not stop at the first row: vs is overwritten each time, so
                    // when several rows share the ID, the last one read is returned.
                    while (reader.Read())
                    {
                        VenueLayout vl = new VenueLayout();
                        vl.Bianhao = this.Getstring(reader, 0);
                        vl.Mingcheng = this.Getstring(reader, 1);
                        vl.Beizhu = this.Getstring(reader, 2);
                        vl.Height = this.Getint(reader, 3);
                        vl.Width = this.Getint(reader, 4);
                        vl.Background = this.Getstring(reader, 5);
                        vl.Username = this.Getstring(reader, 6);
                        vl.ImagePath = this.Getbytes(reader, 7);
                        vl.ID = this.Getstring(reader, 8);
                        vs = vl;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return vs;
        }
        /// <summary>
        /// Changes only Beizhu on the rows whose ID equals vs.ID; every other value in vs is
        /// ignored. A null vs.ID matches rows with an empty ID.
        /// </summary>
        public void UpdateVenueLayout(VenueLayout vs)
        {
            try
            {
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = "update VenueLayout set Beizhu = @Beizhu where ID = @ID";
                    sqlCommand.Parameters.AddWithValue("@Beizhu", (object)vs.Beizhu ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@ID", (object)vs.ID ?? string.Empty);
                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        public void AddVenueLayout(VenueLayout vs, bool isEmpty)
        {
            string cmdStr = "";
            if (!isEmpty)
            {
                // ImagePath is not listed in this form, so the new row gets whatever the table
                // supplies for an omitted column.
                cmdStr = "INSERT INTO [VenueLayout]\r\n                       ([Bianhao]\r\n                       ,[Mingcheng]\r\n                       ,[Beizhu]\r\n                       ,[Height]\r\n                       ,[Width]\r\n                       ,[Background]\r\n                       ,[Username]       \r\n                       ,[ID])\r\n                 VALUES\r\n                       (@Bianhao,@Mingcheng,@Beizhu," + vs.Height.ToString() + "," + vs.Width.ToString() + ",@Background,@Username,@ID)";
                try
                {
                    using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                    {
                        sqlConnection.Open();
                        SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                        sqlCommand.CommandText = cmdStr;
                        sqlCommand.Parameters.AddWithValue("@Bianhao", (object)vs.Bianhao ?? string.Empty);
                        sqlCommand.Parameters.AddWithValue("@Mingcheng", (object)vs.Mingcheng ?? string.Empty);
                        sqlCommand.Parameters.AddWithValue("@Beizhu", (object)vs.Beizhu ?? string.Empty);
                        sqlCommand.Parameters.AddWithValue("@Background", (object)vs.Background ?? string.Empty);
                        sqlCommand.Parameters.AddWithValue("@Username", (object)vs.Username ?? string.Empty);
                        sqlCommand.Parameters.AddWithValue("@ID", (object)vs.ID ?? string.Empty);
                        sqlCommand.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.ToString());
                }
            }
            else
            {
                // This form names ImagePath as well and fills it from the @ImageList placeholder,
                // which is bound below.
                cmdStr = "INSERT INTO [VenueLayout]\r\n                       ([Bianhao]\r\n                       ,[Mingcheng]\r\n                       ,[Beizhu]\r\n                       ,[Height]\r\n                       ,[Width]\r\n                       ,[Background]\r\n                       ,[ImagePath]\r\n                       ,[Username]\r\n                       ,[ID]\r\n                      )\r\n                 VALUES\r\n                       (@Bianhao,@Mingcheng,@Beizhu," + vs.Height.ToString() + "," + vs.Width.ToString() + ",@Background,@ImageList,@Username,@ID)";
                try
                {
                    using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                    {
                        sqlConnection.Open();
                        SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                        sqlCommand.CommandText = cmdStr;
                        sqlCommand.Parameters.AddWithValue("@Bianhao", (object)vs.Bianhao ?? string.Empty);
                        sqlCommand.Parameters.AddWithValue("@Mingcheng", (object)vs.Mingcheng ?? string.Empty);
                        sqlCommand.Parameters.AddWithValue("@Beizhu", (object)vs.Beizhu ?? string.Empty);
                        sqlCommand.Parameters.AddWithValue("@Background", (object)vs.Background ?? string.Empty);
                        // The parameter is created with SqlDbType.Image so the byte array goes as
                        // binary image data instead of an inferred type. Its value is vs.ImagePath
                        // exactly as given, without the empty-string substitution the other
                        // parameters get.
                        sqlCommand.Parameters.Add("ImageList", System.Data.SqlDbType.Image);
                        sqlCommand.Parameters["ImageList"].Value = vs.ImagePath;
                        sqlCommand.Parameters.AddWithValue("@Username", (object)vs.Username ?? string.Empty);
                        sqlCommand.Parameters.AddWithValue("@ID", (object)vs.ID ?? string.Empty);
                        sqlCommand.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.ToString());
                }
            }
        }
        /// <summary>
        /// Deletes the VenueLayout rows whose ID equals the argument. There is no try/catch, so
        /// database errors reach the caller as their original exception types. VenueLayoutList rows
        /// for this layout stay until DeleteVenueLayoutList is called with the same ID.
        /// </summary>
        public void DeleteVenueLayout(string name)
        {
            string cmdStr = "DELETE  FROM VenueLayout WHERE ID = @ID";
            using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
            {
                sqlConnection.Open();
                SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = cmdStr;
                sqlCommand.Parameters.AddWithValue("@ID", (object)name ?? string.Empty);
                sqlCommand.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Deletes every VenueLayout row whose Username equals the argument. Errors propagate
        /// unwrapped, and VenueLayoutList rows are not touched.
        /// </summary>
        public void DeleteAllVenueLayout(string name)
        {
            string cmdStr = "DELETE  FROM VenueLayout WHERE Username = @Username";
            using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
            {
                sqlConnection.Open();
                SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = cmdStr;
                sqlCommand.Parameters.AddWithValue("@Username", (object)name ?? string.Empty);
                sqlCommand.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Deletes every VenueLayout row for all users, without catching or rewrapping exceptions.
        /// </summary>
        public void DeleteAllVenueLayout()
        {
            string cmdStr = "DELETE  FROM VenueLayout";
            using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
            {
                sqlConnection.Open();
                SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = cmdStr;
                sqlCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the VenueLayoutList rows whose Bianhao equals the argument. X, Y, Width and
        /// Height at ordinals 1 to 4 are read as floats, and HostNumber at 9 as an int.
        /// </summary>
        public List<VenueLayoutList> GetVenueLayoutList(string bianhao)
        {
            List<VenueLayoutList> result = new List<VenueLayoutList>();
            try
            {
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = "select * from VenueLayoutList  where Bianhao = @Bianhao";
                    sqlCommand.Parameters.AddWithValue("@Bianhao", (object)bianhao ?? string.Empty);
                    SqlCeDataReader reader = sqlCommand.ExecuteReader();
                    while (reader.Read())
                    {
                        VenueLayoutList vm = new VenueLayoutList();
                        vm.Bianhao = this.Getstring(reader, 0);
                        vm.X = this.Getfloat(reader, 1);
                        vm.Y = this.Getfloat(reader, 2);
                        vm.Width = this.Getfloat(reader, 3);
                        vm.Height = this.Getfloat(reader, 4);
                        vm.ID = this.Getstring(reader, 5);
                        vm.Typestring = this.Getstring(reader, 6);
                        vm.Name = this.Getstring(reader, 7);
                        vm.VenueLayoutID = this.Getstring(reader, 8);
                        vm.HostNumber = this.Getint(reader, 9);
                        result.Add(vm);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return result;
        }
        /// <summary>
        /// Returns the VenueLayoutList rows whose VenueLayoutID equals id, with the same column
        /// mapping as GetVenueLayoutList. This is the same key that DeleteVenueLayoutList deletes
        /// by.
        /// </summary>
        public List<VenueLayoutList> GetVenueLayoutListfromID(string id)
        {
            List<VenueLayoutList> result = new List<VenueLayoutList>();
            try
            {
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = "select * from VenueLayoutList  where VenueLayoutID = @VenueLayoutID";
                    sqlCommand.Parameters.AddWithValue("@VenueLayoutID", (object)id ?? string.Empty);
                    SqlCeDataReader reader = sqlCommand.ExecuteReader();
                    while (reader.Read())
                    {
                        VenueLayoutList vm = new VenueLayoutList();
                        vm.Bianhao = this.Getstring(reader, 0);
                        vm.X = this.Getfloat(reader, 1);
                        vm.Y = this.Getfloat(reader, 2);
                        vm.Width = this.Getfloat(reader, 3);
                        vm.Height = this.Getfloat(reader, 4);
                        vm.ID = this.Getstring(reader, 5);
                        vm.Typestring = this.Getstring(reader, 6);
                        vm.Name = this.Getstring(reader, 7);
                        vm.VenueLayoutID = this.Getstring(reader, 8);
                        vm.HostNumber = this.Getint(reader, 9);
                        result.Add(vm);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return result;
        }
        /// <summary>
        /// Runs the same VenueLayoutID query but returns only the elements with a negative X. For
        /// example, X -1 is kept while X 0 and X 5 are dropped, and the result is empty if no
        /// element is negative.
        /// </summary>
        public List<VenueLayoutList> GetVenueLayoutListfromID(string id, string str)
        {
            List<VenueLayoutList> result = new List<VenueLayoutList>();
            try
            {
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = "select * from VenueLayoutList  where VenueLayoutID = @VenueLayoutID";
                    sqlCommand.Parameters.AddWithValue("@VenueLayoutID", (object)id ?? string.Empty);
                    SqlCeDataReader reader = sqlCommand.ExecuteReader();
                    while (reader.Read())
                    {
                        VenueLayoutList vm = new VenueLayoutList();
                        vm.Bianhao = this.Getstring(reader, 0);
                        vm.X = this.Getfloat(reader, 1);
                        vm.Y = this.Getfloat(reader, 2);
                        vm.Width = this.Getfloat(reader, 3);
                        vm.Height = this.Getfloat(reader, 4);
                        vm.ID = this.Getstring(reader, 5);
                        vm.Typestring = this.Getstring(reader, 6);
                        vm.Name = this.Getstring(reader, 7);
                        vm.VenueLayoutID = this.Getstring(reader, 8);
                        vm.HostNumber = this.Getint(reader, 9);
                        // The X < 0 filter runs in memory after each row is mapped, so every row
                        // with the VenueLayoutID is still read from the database.
                        if (vm.X < 0f)
                        {
                            result.Add(vm);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return result;
        }
        /// <summary>
        /// Inserts one VenueLayoutList row. X, Y, Width, Height and HostNumber are written into the
        /// SQL as text, and the five string columns are bound as parameters with null mapped to
        /// empty text.
        /// </summary>
        public void AddVenueLayoutList(VenueLayoutList vm)
        {
            // string.Concat over the object array calls ToString on each element, including the
            // boxed HostNumber. X 10, Y 20, Width 100, Height 50 and HostNumber 1 give
            // "(@Bianhao,10,20,100,50,@ID,@Typestring,@Name,@VenueLayoutID,1)".
            string cmdStr = string.Concat(new object[]
            {
                "INSERT INTO [VenueLayoutList]\r\n                           ([Bianhao]\r\n                           ,[X]\r\n                           ,[Y]\r\n                           ,[Width]\r\n                           ,[Height]\r\n                           ,[ID]\r\n                           ,[Typestring]\r\n                           ,[Name]\r\n                           ,[VenueLayoutID]\r\n                           ,[HostNumber])\r\n                     VALUES\r\n                           (@Bianhao,",
                vm.X.ToString(),
                ",",
                vm.Y.ToString(),
                ",",
                vm.Width.ToString(),
                ",",
                vm.Height.ToString(),
                ",@ID,@Typestring,@Name,@VenueLayoutID,",
                vm.HostNumber,
                ")"
            });
            try
            {
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = cmdStr;
                    sqlCommand.Parameters.AddWithValue("@Bianhao", (object)vm.Bianhao ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@ID", (object)vm.ID ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@Typestring", (object)vm.Typestring ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@Name", (object)vm.Name ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@VenueLayoutID", (object)vm.VenueLayoutID ?? string.Empty);
                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// The argument is compared with VenueLayoutID, not Bianhao, so this removes every element
        /// of one layout. A null argument deletes the rows with an empty VenueLayoutID.
        /// </summary>
        public void DeleteVenueLayoutList(string bianhao)
        {
            try
            {
                string cmdStr = "DELETE  FROM VenueLayoutList WHERE VenueLayoutID = @VenueLayoutID";
                using (SqlCeConnection sqlConnection = new SqlCeConnection(this.databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = cmdStr;
                    sqlCommand.Parameters.AddWithValue("@VenueLayoutID", (object)bianhao ?? string.Empty);
                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
    }
}
