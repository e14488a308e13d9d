/*
 * Inserts, reads, updates and deletes rows in the SignData, VoteData, ScoreData and ElectionData
 * tables of a SQL Server Compact database, and can empty VenueLayoutList. Each database call opens
 * a fresh SqlCeConnection from the databasePath field, runs one parameterized command and disposes
 * the connection, so no connection or transaction is shared between calls. Every value is bound
 * through AddCommandParameter, which turns null into an empty string, and dates pass through
 * DateTimeToString before storage. Readers map columns by position with Getstring, Getint,
 * Getfloat and GetDateTime, so those ordinals must follow the order of the INSERT column lists.
 * Failures inside the try blocks are rethrown as a plain Exception that carries the inner
 * exception's text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using SQLHelper.DataClass.PollingData;

namespace SQLHelper
{
    /// <summary>  
    /// SQLHelper about
    /// </summary>  
    public partial class SQLHelper
    {

        #region 方法
        /// <summary>
        /// Removes every row of VenueLayoutList with an unfiltered DELETE; an already empty table
        /// is not an error, the command simply affects zero rows.
        /// </summary>
        public void DeleteAllVenueLayoutList()
        {
            try
            {
                string strSql="DELETE  FROM VenueLayoutList";
                // The using block closes and disposes the connection even when ExecuteNonQuery
                // throws, and it does so before the catch below rethrows, so no connection is left
                // open after a failure.
                using(SqlCeConnection connection=new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command=connection.CreateCommand();
                    command.CommandText=strSql;
                    command.ExecuteNonQuery();
                 }
             }
             catch(Exception ex)
             {
                 // The new Exception gets only the inner exception's full ToString text, including
                 // its stack trace, as its message; the original type and InnerException are not
                 // kept, so a caller cannot catch SqlCeException or any other specific type from
                 // these methods.
                 throw new Exception(ex.ToString());
             }
         }

        /// <summary>
        /// Inserts one SignData row. The column list and the VALUES list must keep the same eight
        /// items in the same order, and each placeholder needs a matching AddCommandParameter call
        /// below; a placeholder with no bound parameter makes ExecuteNonQuery throw.
        /// </summary>
        public void AddSignData(SignData signdata)
        {
            string strSql = "INSERT INTO [SignData]"+
           "           ([SignID]"+
           "           ,[Yingdao]"+
           "           ,[Yidao]"+
           "           ,[Weidao]"+
		   "           ,[UseTime]"+
           "           ,[JinchengID]" +
           "           ,[Xuhao]" +
           "           ,[DetailedInformation])"+
           "     VALUES"+
           "           (@SignID" +
		   "           ,@Yingdao" +
           "           ,@Yidao" +
		   "           ,@Weidao" +
           " , @UseTime" +
           ",@JinchengID" +
           ",@Xuhao" +
           ",@DetailedInformation)";
            try
            {
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = strSql;
                    // AddCommandParameter stores a null SignID as '' rather than NULL, and because
                    // lookups bind through the same helper, a later GetSignData called with null
                    // also matches that row.
                    AddCommandParameter(command, "@SignID", signdata.SignID);
                    AddCommandParameter(command, "@Yingdao", signdata.Yingdao);
                    AddCommandParameter(command, "@Yidao", signdata.Yidao);
                    AddCommandParameter(command, "@Weidao", signdata.Weidao);
                    // UsedDatetime is converted with DateTimeToString before binding, so the
                    // UseTime column receives that helper's output; GetSignData reads it back
                    // through GetDateTime at ordinal 4, so the two helpers must agree on the
                    // format.
                    AddCommandParameter(command, "@UseTime", DateTimeToString(signdata.UsedDatetime));
                    AddCommandParameter(command, "@JinchengID", signdata.JinchengID);
                    AddCommandParameter(command, "@Xuhao", signdata.Xuhao);
                    AddCommandParameter(command, "@DetailedInformation", signdata.DetailedInformation);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Returns the SignData row that matches SignID, JinchengID and Xuhao, or null when none
        /// does. The loop has no break, so if several rows match, each one replaces the previous
        /// object and the last row read is the one returned.
        /// </summary>
        public SignData GetSignData(string id,string JinchengID,string xuhao)
        {
            try
            {
                SignData signdata = null;
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    // SELECT * is read by ordinal below, so positions 0 to 7 must follow the
                    // INSERT order: SignID, Yingdao, Yidao, Weidao, UseTime, JinchengID, Xuhao,
                    // DetailedInformation. Adding a table column in front of these would shift
                    // every index.
                    command.CommandText = "select * from SignData where SignID = @SignID and  JinchengID = @JinchengID and Xuhao = @Xuhao";
                    AddCommandParameter(command, "@SignID", id);
                    AddCommandParameter(command, "@JinchengID", JinchengID);
                    AddCommandParameter(command, "@Xuhao", xuhao);
                    SqlCeDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        signdata = new SignData();
                        signdata.SignID = Getstring(reader, 0);
                        signdata.Yingdao = Getint(reader, 1);
                        signdata.Yidao = Getint(reader, 2);
                        signdata.Weidao = Getint(reader, 3);
                        signdata.UsedDatetime = GetDateTime(reader, 4);
                        signdata.JinchengID = Getstring(reader, 5);
                        signdata.Xuhao = Getstring(reader, 6);
                        signdata.DetailedInformation = Getstring(reader, 7);
                    }
                }
                return signdata;
            }
            catch (Exception ex)
            {

                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Same mapping as the three-argument overload but without the Xuhao filter. The break
        /// keeps the first row the reader yields, and with no ORDER BY the engine decides which one
        /// that is when several Xuhao values share this SignID and JinchengID.
        /// </summary>
        public SignData GetSignData(string id, string JinchengID)
        {
            try
            {
                SignData signdata = null;
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = "select * from SignData where SignID = @SignID and  JinchengID = @JinchengID";
                    AddCommandParameter(command, "@SignID", id);
                    AddCommandParameter(command, "@JinchengID", JinchengID);
                    SqlCeDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        signdata = new SignData();
                        signdata.SignID = Getstring(reader, 0);
                        signdata.Yingdao = Getint(reader, 1);
                        signdata.Yidao = Getint(reader, 2);
                        signdata.Weidao = Getint(reader, 3);
                        signdata.UsedDatetime = GetDateTime(reader, 4);
                        signdata.JinchengID = Getstring(reader, 5);
                        signdata.Xuhao = Getstring(reader, 6);
                        signdata.DetailedInformation = Getstring(reader, 7);
                        break;
                    }
                }
                return signdata;
            }
            catch (Exception ex)
            {

                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Rewrites the counts and UseTime of the SignData rows matching the JinchengID argument
        /// and signdata.SignID. SignID is set to the same value it is matched on, so it stays
        /// unchanged; JinchengID, Xuhao and DetailedInformation keep their stored values. With no
        /// Xuhao filter, every row for that pair receives the same counts, and a pair with no rows
        /// is updated silently with zero rows affected.
        /// </summary>
        public void UpdaSignData(SignData signdata, string JinchengID)
        {
            string strSql = "UPDATE [SignData] " +
                       "                        SET ";
            strSql += "[SignID] = @SignID," ;
            strSql += "[Yingdao] = @Yingdao,";
            strSql += "[Yidao] = @Yidao,";
            strSql += "[Weidao] = @Weidao,";
            // The last SET item has no trailing comma. To add a column, put a comma after this
            // item first; without it the extra assignment runs straight into the text before it
            // and the statement fails to parse.
            strSql += "[UseTime] = @UseTime";

            // The leading space keeps the WHERE clause apart from the @UseTime placeholder;
            // without it the text would read as one unknown parameter name.
            strSql += " where JinchengID = @WhereJinchengID and SignID = @WhereSignID";
            try
            {
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = strSql;
                    AddCommandParameter(command, "@SignID", signdata.SignID);
                    AddCommandParameter(command, "@Yingdao", signdata.Yingdao);
                    AddCommandParameter(command, "@Yidao", signdata.Yidao);
                    AddCommandParameter(command, "@Weidao", signdata.Weidao);
                    AddCommandParameter(command, "@UseTime", DateTimeToString(signdata.UsedDatetime));
                    // The filter values get their own parameter names so they are bound apart from
                    // the SET values. @WhereJinchengID comes from the method argument, not from
                    // signdata.JinchengID, so a caller can target rows whose JinchengID differs
                    // from the one held in the object.
                    AddCommandParameter(command, "@WhereJinchengID", JinchengID);
                    AddCommandParameter(command, "@WhereSignID", signdata.SignID);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Deletes the SignData rows for one SignID within one JinchengID, across all Xuhao values.
        /// A pair that does not exist affects zero rows and raises nothing.
        /// </summary>
        public void DeleteSignData(string id, string jinchengid)
        {
            try
            {
                string strSql = "DELETE  FROM SignData WHERE SignID = @SignID and JinchengID = @JinchengID";
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = strSql;
                    AddCommandParameter(command, "@SignID", id);
                    AddCommandParameter(command, "@JinchengID", jinchengid);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Deletes every SignData row with this JinchengID, whatever its SignID. A null argument is
        /// bound as '', so it removes only rows whose JinchengID is an empty string.
        /// </summary>
        public void DeleteSignData(string jinchengid)
        {
            try
            {
                string strSql = "DELETE  FROM SignData WHERE JinchengID = @JinchengID";
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = strSql;
                    AddCommandParameter(command, "@JinchengID", jinchengid);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Empties the SignData table with no filter at all.
        /// </summary>
        public void DeleteSignData()
        {
            try
            {
                string strSql = "DELETE  FROM SignData";
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = strSql;
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        
        /// <summary>
        /// Inserts one VoteData row. The column list and the VALUES list each hold fifteen items in
        /// the same order; GetVoteData reads ordinals 0 to 14 in exactly this sequence, so the
        /// three must change together.
        /// </summary>
        public void AddVoteData(VoteData votedata)
        {

            string strSql = "INSERT INTO [VoteData]" +
                            "           ([VoteID]" +
                            "           ,[JinchengID]" +
                            "           ,[Jisuanfangshi]" +
                            "           ,[Yingdao]" +
                            "           ,[Qiandaorenshu]" +
                            "           ,[Shoudongshuru]" +
                            "           ,[Zancheng]" +
                            "           ,[Fandui]" +
                            "           ,[Qiquan]" +
                            "           ,[Yitoupiao]" +
                            "           ,[Weitoupiao]" +
                            "           ,[Tongguolv]" +
                            "           ,[UsedDatetime]"+
                            "           ,[Xuhao]" +
                            "           ,[DetailedInformation])" +
                            "     VALUES" +
                            "           (@VoteID," +
                            "           @JinchengID," +
                            " @Jisuanfangshi," +
                            " @Yingdao," +
                            " @Qiandaorenshu," +
                            " @Shoudongshuru," +
                            " @Zancheng," +
                            " @Fandui," +
                            " @Qiquan," +
                            " @Yitoupiao," +
                            " @Weitoupiao," +
                            " @Tongguolv," +
                            "@UsedDatetime," +
                            "@Xuhao," +
                            " @DetailedInformation)";
            try
            {
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = strSql;
                    // Each AddCommandParameter call binds by name, so the order of these calls
                    // does not need to match the placeholder order; what matters is that every
                    // placeholder in strSql has exactly one binding.
                    AddCommandParameter(command, "@VoteID", votedata.voteID);
                    AddCommandParameter(command, "@JinchengID", votedata.JinchengID);
                    AddCommandParameter(command, "@Jisuanfangshi", votedata.Jisuanfangshi);
                    AddCommandParameter(command, "@Yingdao", votedata.Yingdao);
                    AddCommandParameter(command, "@Qiandaorenshu", votedata.Qiandaorenshu);
                    AddCommandParameter(command, "@Shoudongshuru", votedata.Shoudongshuru);
                    AddCommandParameter(command, "@Zancheng", votedata.Zancheng);
                    AddCommandParameter(command, "@Fandui", votedata.Fandui);
                    AddCommandParameter(command, "@Qiquan", votedata.Qiquan);
                    AddCommandParameter(command, "@Yitoupiao", votedata.Yitoupiao);
                    AddCommandParameter(command, "@Weitoupiao", votedata.Weitoupiao);
                    // Tongguolv is rounded to two decimals with midpoints away from zero, so 0.125
                    // is stored as 0.13, where the default banker's rounding would give 0.12.
                    // UpdaVoteData rounds the same way, so an insert and an update of the same
                    // value store the same number.
                    AddCommandParameter(command, "@Tongguolv", Math.Round(votedata.Tongguolv, 2, MidpointRounding.AwayFromZero));
                    AddCommandParameter(command, "@UsedDatetime", DateTimeToString(votedata.UsedDatetime));
                    AddCommandParameter(command, "@Xuhao", votedata.Xuhao);
                    AddCommandParameter(command, "@DetailedInformation", votedata.DetailedInformation);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Returns the VoteData row that matches VoteID, JinchengID and Xuhao, or null when none
        /// does. With no break in the loop, when duplicates exist the last row read wins.
        /// </summary>
        public VoteData GetVoteData(string id, string JinchengID, string Xuhao)
        {
            try
            {
                VoteData votedata = null;
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    // Ordinals below follow the INSERT column order: 0 VoteID, 1 JinchengID, then
                    // the integer counts at 2 to 10, Tongguolv at 11 read with Getfloat,
                    // UsedDatetime at 12, Xuhao at 13 and DetailedInformation at 14.
                    command.CommandText = "select * from VoteData where VoteID = @VoteID and  JinchengID = @JinchengID and Xuhao = @Xuhao";
                    AddCommandParameter(command, "@VoteID", id);
                    AddCommandParameter(command, "@JinchengID", JinchengID);
                    AddCommandParameter(command, "@Xuhao", Xuhao);
                    SqlCeDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        votedata = new VoteData();
                        votedata.voteID = Getstring(reader, 0);
                        votedata.JinchengID = Getstring(reader, 1);
                        votedata.Jisuanfangshi = Getint(reader, 2);
                        votedata.Yingdao = Getint(reader, 3);
                        votedata.Qiandaorenshu = Getint(reader, 4);
                        votedata.Shoudongshuru = Getint(reader, 5);
                        votedata.Zancheng = Getint(reader, 6);
                        votedata.Fandui = Getint(reader, 7);
                        votedata.Qiquan = Getint(reader, 8);
                        votedata.Yitoupiao = Getint(reader, 9);
                        votedata.Weitoupiao = Getint(reader, 10);
                        votedata.Tongguolv = Getfloat(reader, 11);
                        votedata.UsedDatetime = GetDateTime(reader, 12);
                        votedata.Xuhao = Getstring(reader, 13);
                        votedata.DetailedInformation = Getstring(reader, 14);
                    }
                }
                return votedata;
            }
            catch (Exception ex)
            {

                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Looks up by VoteID and JinchengID only and stops after the first row through the break.
        /// With no ORDER BY, which Xuhao row that is depends on the engine when several exist.
        /// </summary>
        public VoteData GetVoteData(string id, string JinchengID)
        {
            try
            {
                VoteData votedata = null;
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = "select * from VoteData where VoteID = @VoteID and  JinchengID = @JinchengID";
                    AddCommandParameter(command, "@VoteID", id);
                    AddCommandParameter(command, "@JinchengID", JinchengID);
                    SqlCeDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        votedata = new VoteData();
                        votedata.voteID = Getstring(reader, 0);
                        votedata.JinchengID = Getstring(reader, 1);
                        votedata.Jisuanfangshi = Getint(reader, 2);
                        votedata.Yingdao = Getint(reader, 3);
                        votedata.Qiandaorenshu = Getint(reader, 4);
                        votedata.Shoudongshuru = Getint(reader, 5);
                        votedata.Zancheng = Getint(reader, 6);
                        votedata.Fandui = Getint(reader, 7);
                        votedata.Qiquan = Getint(reader, 8);
                        votedata.Yitoupiao = Getint(reader, 9);
                        votedata.Weitoupiao = Getint(reader, 10);
                        votedata.Tongguolv = Getfloat(reader, 11);
                        votedata.UsedDatetime = GetDateTime(reader, 12);
                        votedata.Xuhao = Getstring(reader, 13);
                        votedata.DetailedInformation = Getstring(reader, 14);
                        break;
                    }
                }
                return votedata;
            }
            catch (Exception ex)
            {

                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Updates the VoteData row identified by the object's own JinchengID, voteID and Xuhao.
        /// VoteID and JinchengID are set to the same values they are matched on, so only the
        /// counts, Tongguolv and UsedDatetime actually change; Xuhao and DetailedInformation keep
        /// their stored values. If no row matches, nothing is written and no error is raised.
        /// </summary>
        public void UpdaVoteData(VoteData votedata)
        {
            string strSql = "UPDATE [VoteData] " +
                           "                   SET  ";
            strSql += "[VoteID] = @VoteID,";
            strSql += "[JinchengID] = @JinchengID,";
            strSql += "[Jisuanfangshi] = @Jisuanfangshi,";
            strSql += "[Yingdao] = @Yingdao,";
            strSql += "[Qiandaorenshu] = @Qiandaorenshu,";
            strSql += "[Shoudongshuru] = @Shoudongshuru,";
            strSql += "[Zancheng] = @Zancheng,";
            strSql += "[Fandui] = @Fandui,";
            strSql += "[Qiquan] = @Qiquan,";
            strSql += "[Yitoupiao] = @Yitoupiao,";
            strSql += "[Weitoupiao] = @Weitoupiao,";
            strSql += "[Tongguolv] = @Tongguolv,";
            // The last SET item has no trailing comma. An extra column needs a comma added here
            // first, or the statement will not parse.
            strSql += "[UsedDatetime] = @UsedDatetime";

            // @Xuhao appears only in this WHERE clause, while VoteID and JinchengID each have a
            // separate Where parameter; all three filter values come from votedata itself, not
            // from method arguments.
            strSql += " WHERE  JinchengID = @WhereJinchengID and VoteID = @WhereVoteID and  Xuhao = @Xuhao";
            try
            {
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = strSql;
                    AddCommandParameter(command, "@VoteID", votedata.voteID);
                    AddCommandParameter(command, "@JinchengID", votedata.JinchengID);
                    AddCommandParameter(command, "@Jisuanfangshi", votedata.Jisuanfangshi);
                    AddCommandParameter(command, "@Yingdao", votedata.Yingdao);
                    AddCommandParameter(command, "@Qiandaorenshu", votedata.Qiandaorenshu);
                    AddCommandParameter(command, "@Shoudongshuru", votedata.Shoudongshuru);
                    AddCommandParameter(command, "@Zancheng", votedata.Zancheng);
                    AddCommandParameter(command, "@Fandui", votedata.Fandui);
                    AddCommandParameter(command, "@Qiquan", votedata.Qiquan);
                    AddCommandParameter(command, "@Yitoupiao", votedata.Yitoupiao);
                    AddCommandParameter(command, "@Weitoupiao", votedata.Weitoupiao);
                    // Rounded exactly as in AddVoteData, two decimals with midpoints away from
                    // zero, so re-saving a record through either method stores the same Tongguolv.
                    AddCommandParameter(command, "@Tongguolv", Math.Round(votedata.Tongguolv, 2, MidpointRounding.AwayFromZero));
                    AddCommandParameter(command, "@UsedDatetime", DateTimeToString(votedata.UsedDatetime));
                    AddCommandParameter(command, "@WhereJinchengID", votedata.JinchengID);
                    AddCommandParameter(command, "@WhereVoteID", votedata.voteID);
                    AddCommandParameter(command, "@Xuhao", votedata.Xuhao);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Deletes the VoteData rows for one VoteID within one JinchengID, across every Xuhao
        /// value; missing rows mean zero rows affected, not an error.
        /// </summary>
        public void DeleteVoteData(string id, string jinchengid)
        {
            try
            {
                string strSql = "DELETE  FROM VoteData WHERE VoteID = @VoteID and JinchengID = @JinchengID";
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = strSql;
                    AddCommandParameter(command, "@VoteID", id);
                    AddCommandParameter(command, "@JinchengID", jinchengid);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Deletes all VoteData rows for the given JinchengID; a null argument is bound as '' and
        /// matches only empty JinchengID values.
        /// </summary>
        public void DeleteVoteData(string jinchengid)
        {
            try
            {
                string strSql = "DELETE  FROM VoteData WHERE JinchengID = @JinchengID";
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = strSql;
                    AddCommandParameter(command, "@JinchengID", jinchengid);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Empties the VoteData table.
        /// </summary>
        public void DeleteVoteData()
        {
            try
            {
                string strSql = "DELETE  FROM VoteData";
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = strSql;
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Inserts one ScoreData row of 29 columns: seven header fields, five key columns, five
        /// value columns, five option columns and seven trailing fields. The key columns are
        /// written as literals in the SQL text, and the value and option placeholders are generated
        /// in loops, so the final VALUES list comes to 29 items only when Fenshusezhi has exactly
        /// five entries.
        /// </summary>
        public void AddScoreData(ScoreData scoredata)
        {
            string strSql = "INSERT INTO [ScoreData]" +
                           "           ([scoreID]" +
                           "           ,[JinchengID]" +
                           "           ,[Xuhao]" +
                           "           ,[Jisuanfangshi]" +
                           "           ,[Yingdao]" +
                           "           ,[Qiandaorenshu]" +
                           "           ,[Shoudongshuru]" +
                           "           ,[Fenshusezhi_Key_1]" +
                           "           ,[Fenshusezhi_Key_2]" +
                           "           ,[Fenshusezhi_Key_3]" +
                           "           ,[Fenshusezhi_Key_4]" +
                           "           ,[Fenshusezhi_Key_5]" +
                           "           ,[Fenshusezhi_Value_1]" +
                           "           ,[Fenshusezhi_Value_2]" +
                           "           ,[Fenshusezhi_Value_3]" +
                           "           ,[Fenshusezhi_Value_4]" +
                           "           ,[Fenshusezhi_Value_5]" +
                           "           ,[Fenshuxuanxiang_1]" +
                           "           ,[Fenshuxuanxiang_2]" +
                           "           ,[Fenshuxuanxiang_3]" +
                           "           ,[Fenshuxuanxiang_4]" +
                           "           ,[Fenshuxuanxiang_5]" +
                           "           ,[Yitoupiao]" +
                           "           ,[Weitoupiao]" +
                           "           ,[Zongfen]" +
                           "           ,[Pingjunfen]" +
                           "           ,[Zongrenshu]" +
                           "           ,[UsedDatetime]" +
                           "           ,[DetailedInformation])" +
                           "     VALUES" +
                           "           (@scoreID," +
                           "           @JinchengID," +
                           "           @Xuhao," +
                           " @Jisuanfangshi," +
                           " @Yingdao," +
                           " @Qiandaorenshu," +
                           " @Shoudongshuru,";
            // The five Fenshusezhi_Key columns always receive the literals 1, 2, 4, 8 and 16,
            // whatever keys the dictionary holds. GetScoreData skips ordinals 7 to 11 and rebuilds
            // the dictionary with these same five keys.
            strSql += "1,";
            strSql += "2,";
            strSql += "4,";
            strSql += "8,";
            strSql += "16,";

            // Emits one placeholder per dictionary entry, numbered from 1. A Fenshusezhi of four
            // entries leaves 28 values for 29 columns, and the insert fails. A null Fenshusezhi
            // throws here, before the try block, so that exception escapes without being wrapped.
            for (int i = 1; i <= scoredata.Fenshusezhi.Count; i++)
            {
                strSql += "@FenshusezhiValue" + i + ",";
            }
            // Option placeholders are numbered 0 to 4 while their columns are Fenshuxuanxiang_1 to
            // _5, so @Fenshuxuanxiang0 fills Fenshuxuanxiang_1, and so on in order.
            for (int i = 0; i < 5; i++)
            {
                strSql += "@Fenshuxuanxiang" + i + ",";
            }
            strSql += "@Yitoupiao,";
            strSql += "@Weitoupiao,";
            strSql += "@Zongfen,";
            strSql += "@Pingjunfen,";
            strSql += "@Zongrenshu,";
            strSql += "@UsedDatetime,";
            strSql += "@DetailedInformation)";

            try
            {
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = strSql;
                    AddCommandParameter(command, "@scoreID", scoredata.scoreID);
                    AddCommandParameter(command, "@JinchengID", scoredata.JinchengID);
                    AddCommandParameter(command, "@Xuhao", scoredata.Xuhao);
                    AddCommandParameter(command, "@Jisuanfangshi", scoredata.Jisuanfangshi);
                    AddCommandParameter(command, "@Yingdao", scoredata.Yingdao);
                    AddCommandParameter(command, "@Qiandaorenshu", scoredata.Qiandaorenshu);
                    AddCommandParameter(command, "@Shoudongshuru", scoredata.Shoudongshuru);
                    // Values are numbered in the order the dictionary enumerates them, to match
                    // the placeholders built above. Fenshusezhi_Value_n pairs with the n-th
                    // literal key only when the entries enumerate as keys 1, 2, 4, 8, 16, which is
                    // the order GetScoreData adds them in. The keys themselves are never bound.
                    int valueIndex = 0;
                    foreach (KeyValuePair<byte, int> kvp in scoredata.Fenshusezhi)
                    {
                        valueIndex++;
                        AddCommandParameter(command, "@FenshusezhiValue" + valueIndex, kvp.Value);
                    }
                    for (int i = 0; i < 5; i++)
                    {
                        // Fenshuxuanxiang must hold at least five entries; index i binds
                        // @Fenshuxuanxiang{i}, which fills column Fenshuxuanxiang_{i+1}.
                        AddCommandParameter(command, "@Fenshuxuanxiang" + i, scoredata.Fenshuxuanxiang[i]);
                    }
                    AddCommandParameter(command, "@Yitoupiao", scoredata.Yitoupiao);
                    AddCommandParameter(command, "@Weitoupiao", scoredata.Weitoupiao);
                    AddCommandParameter(command, "@Zongfen", scoredata.Zongfen);
                    // Pingjunfen is rounded like Tongguolv, so 3.125 is stored as 3.13; the
                    // unrounded value is not kept anywhere.
                    AddCommandParameter(command, "@Pingjunfen", Math.Round(scoredata.Pingjunfen, 2, MidpointRounding.AwayFromZero));
                    AddCommandParameter(command, "@Zongrenshu", scoredata.Zongrenshu);
                    AddCommandParameter(command, "@UsedDatetime", DateTimeToString(scoredata.UsedDatetime));
                    AddCommandParameter(command, "@DetailedInformation", scoredata.DetailedInformation);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Returns the ScoreData row that matches scoreID, JinchengID and Xuhao, or null when none
        /// does. Without a break, the last matching row read wins.
        /// </summary>
        public ScoreData GetScoreData(string id, string JinchengID, string Xuhao)
        {
            try
            {
                ScoreData votedata = null;
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = "select * from ScoreData where scoreID = @scoreID and  JinchengID = @JinchengID and Xuhao = @Xuhao";
                    AddCommandParameter(command, "@scoreID", id);
                    AddCommandParameter(command, "@JinchengID", JinchengID);
                    AddCommandParameter(command, "@Xuhao", Xuhao);
                    SqlCeDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        votedata = new ScoreData();
                        votedata.scoreID = Getstring(reader, 0);
                        votedata.JinchengID = Getstring(reader, 1);
                        votedata.Xuhao = Getstring(reader, 2);
                        votedata.Jisuanfangshi = Getint(reader, 3);
                        votedata.Yingdao = Getint(reader, 4);
                        votedata.Qiandaorenshu = Getint(reader, 5);
                        votedata.Shoudongshuru = Getint(reader, 6);
                        // Ordinals 7 to 11 hold the literal keys and are not read. A fresh
                        // dictionary maps keys 1, 2, 4, 8 and 16 to the value columns at ordinals
                        // 12 to 16, and it is filled in the order AddScoreData relies on when it
                        // binds values back.
                        votedata.Fenshusezhi = new Dictionary<byte, int>();
                        votedata.Fenshusezhi.Add((byte)(1), Getint(reader, 12));
                        votedata.Fenshusezhi.Add((byte)(2), Getint(reader, 13));
                        votedata.Fenshusezhi.Add((byte)(4), Getint(reader, 14));
                        votedata.Fenshusezhi.Add((byte)(8), Getint(reader, 15));
                        votedata.Fenshusezhi.Add((byte)(16), Getint(reader, 16));
                        // Fenshuxuanxiang is not created here, so ScoreData must already supply
                        // one with at least five slots when it is constructed. Ordinals 17 to 21
                        // fill indexes 0 to 4.
                        votedata.Fenshuxuanxiang[0] = Getint(reader, 17);
                        votedata.Fenshuxuanxiang[1] = Getint(reader, 18);
                        votedata.Fenshuxuanxiang[2] = Getint(reader, 19);
                        votedata.Fenshuxuanxiang[3] = Getint(reader, 20);
                        votedata.Fenshuxuanxiang[4] = Getint(reader, 21);
                        votedata.Yitoupiao = Getint(reader, 22);
                        votedata.Weitoupiao = Getint(reader, 23);
                        votedata.Zongfen = Getint(reader, 24);
                        votedata.Pingjunfen = Getfloat(reader, 25);
                        votedata.Zongrenshu = Getint(reader, 26);
                        votedata.UsedDatetime = GetDateTime(reader, 27);
                        votedata.DetailedInformation = Getstring(reader, 28);
                    }
                }
                return votedata;
            }
            catch (Exception ex)
            {

                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Same mapping as the three-argument overload but without the Xuhao filter. The break
        /// returns the first row the engine yields, and with no ORDER BY that row is not a set one.
        /// </summary>
        public ScoreData GetScoreData(string id, string JinchengID)
        {
            try
            {
                ScoreData votedata = null;
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = "select * from ScoreData where scoreID = @scoreID and  JinchengID = @JinchengID";
                    AddCommandParameter(command, "@scoreID", id);
                    AddCommandParameter(command, "@JinchengID", JinchengID);
                    SqlCeDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        votedata = new ScoreData();
                        votedata.scoreID = Getstring(reader, 0);
                        votedata.JinchengID = Getstring(reader, 1);
                        votedata.Xuhao = Getstring(reader, 2);
                        votedata.Jisuanfangshi = Getint(reader, 3);
                        votedata.Yingdao = Getint(reader, 4);
                        votedata.Qiandaorenshu = Getint(reader, 5);
                        votedata.Shoudongshuru = Getint(reader, 6);
                        votedata.Fenshusezhi = new Dictionary<byte, int>();
                        votedata.Fenshusezhi.Add((byte)(1), Getint(reader, 12));
                        votedata.Fenshusezhi.Add((byte)(2), Getint(reader, 13));
                        votedata.Fenshusezhi.Add((byte)(4), Getint(reader, 14));
                        votedata.Fenshusezhi.Add((byte)(8), Getint(reader, 15));
                        votedata.Fenshusezhi.Add((byte)(16), Getint(reader, 16));
                        votedata.Fenshuxuanxiang[0] = Getint(reader, 17);
                        votedata.Fenshuxuanxiang[1] = Getint(reader, 18);
                        votedata.Fenshuxuanxiang[2] = Getint(reader, 19);
                        votedata.Fenshuxuanxiang[3] = Getint(reader, 20);
                        votedata.Fenshuxuanxiang[4] = Getint(reader, 21);
                        votedata.Yitoupiao = Getint(reader, 22);
                        votedata.Weitoupiao = Getint(reader, 23);
                        votedata.Zongfen = Getint(reader, 24);
                        votedata.Pingjunfen = Getfloat(reader, 25);
                        votedata.Zongrenshu = Getint(reader, 26);
                        votedata.UsedDatetime = GetDateTime(reader, 27);
                        votedata.DetailedInformation = Getstring(reader, 28);
                        break;
                    }
                }
                return votedata;
            }
            catch (Exception ex)
            {

                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Replaces a score record. It first deletes every row with the object's scoreID and
        /// JinchengID, across all Xuhao values, then inserts the object as one row. The two calls
        /// use separate connections and no transaction, so if AddScoreData throws, the deleted rows
        /// are already gone.
        /// </summary>
        public void GetScoreData(ScoreData scoredata)
        {
            DeleteScoreData(scoredata.scoreID, scoredata.JinchengID);
            AddScoreData(scoredata);
        }

        /// <summary>
        /// Deletes the ScoreData rows for one scoreID within one JinchengID, across every Xuhao.
        /// GetScoreData(ScoreData) calls this before inserting.
        /// </summary>
        public void DeleteScoreData(string id, string JinchengID)
        {
            try
            {
                string strSql = "DELETE  FROM ScoreData WHERE scoreID = @scoreID and JinchengID = @JinchengID";
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = strSql;
                    AddCommandParameter(command, "@scoreID", id);
                    AddCommandParameter(command, "@JinchengID", JinchengID);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// The argument is matched against JinchengID, not scoreID, so this removes every score row
        /// of that JinchengID. A null argument matches only rows whose JinchengID is ''.
        /// </summary>
        public void DeleteScoreData(string id)
        {
            try
            {
                string strSql = "DELETE  FROM ScoreData WHERE JinchengID = @JinchengID";
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = strSql;
                    AddCommandParameter(command, "@JinchengID", id);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Empties the ScoreData table.
        /// </summary>
        public void DeleteScoreData()
        {
            try
            {
                string strSql = "DELETE  FROM ScoreData ";
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = strSql;
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Every parameter in this class is bound here. AddWithValue infers the parameter type from
        /// the value's runtime type, so a null replaced by string.Empty is sent as a string even
        /// when the column holds another type.
        /// </summary>
        private static void AddCommandParameter(SqlCeCommand command, string name, object value)
        {
            command.Parameters.AddWithValue(name, value ?? string.Empty);
        }
        #endregion

        #region 选举数据操作

        /// <summary>
        /// Inserts one ElectionData row of 26 columns: seven header fields, five candidate values,
        /// five candidate names and nine trailing fields. As with AddScoreData, the placeholder
        /// count reaches 26 only when Houxuanxiangmu has exactly five entries; any other count
        /// makes the column and value lists disagree.
        /// </summary>
        public void AddEletionData(ElectionData electiondata)
        {
            string strSql = "INSERT INTO [ElectionData]" +
                            "           ([electionID]" +
                            "           ,[JinchengID]"+
                            "           ,[Xuhao]" +
                            "           ,[Jisuanfangshi]" +
                            "           ,[XuanjuModel]" +
                            "           ,[Yingdao]" +
                            "           ,[Qiandaorenshu]" +
                            "           ,[Houxuanxiangmu_value_1]" +
                            "           ,[Houxuanxiangmu_value_2]" +
                            "           ,[Houxuanxiangmu_value_3]" +
                            "           ,[Houxuanxiangmu_value_4]" +
                            "           ,[Houxuanxiangmu_value_5]" +
                            "           ,[Houxuanmingcheng_1]" +
                            "           ,[Houxuanmingcheng_2]" +
                            "           ,[Houxuanmingcheng_3]" +
                            "           ,[Houxuanmingcheng_4]" +
                            "           ,[Houxuanmingcheng_5]" +
                            "           ,[Xianshifangshi]" +
                            "           ,[Shuzhifangshi]" +
                            "           ,[Shijipiaoshu]" +
                            "           ,[Yitoupiao]" +
                            "           ,[Weitoupiao]" +
                            "           ,[IsShowAll]" +
                            "           ,[Xianshidehouxuanxiang]" +
                            "           ,[UsedDatetime]" +
                            "           ,[DetailedInformation])" +
                            "     VALUES" +
                            "           (@electionID,@JinchengID,@Xuhao," +
                            " @Jisuanfangshi," +
                            " @XuanjuModel," +
                            " @Yingdao," +
                            " @Qiandaorenshu,";
            // Emits one value placeholder per Houxuanxiangmu entry, numbered from 1. A null
            // dictionary throws here, outside the try, so that exception is not wrapped.
            for (int i = 1; i <= electiondata.Houxuanxiangmu.Count; i++)
            {
                strSql += "@HouxuanxiangmuValue" + i + ",";
            }
            // Name placeholders are numbered 0 to 4 and fill columns Houxuanmingcheng_1 to _5 in
            // order.
            for (int i = 0; i < 5; i++)
            {
                strSql += "@Houxuanmingcheng" + i + ",";
            }
            strSql += "@Xianshifangshi,";
            strSql += "@Shuzhifangshi,";
            strSql += "@Shijipiaoshu,";
            strSql += "@Yitoupiao,";
            strSql += "@Weitoupiao,";
            strSql += "@IsShowAll,";
            strSql += "@Xianshidehouxuanxiang,";
            strSql += "@UsedDatetime,";
            strSql += "@DetailedInformation)";

            try
            {
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = strSql;
                    AddCommandParameter(command, "@electionID", electiondata.electionID);
                    AddCommandParameter(command, "@JinchengID", electiondata.JinchengID);
                    AddCommandParameter(command, "@Xuhao", electiondata.Xuhao);
                    AddCommandParameter(command, "@Jisuanfangshi", electiondata.Jisuanfangshi);
                    AddCommandParameter(command, "@XuanjuModel", electiondata.XuanjuModel);
                    AddCommandParameter(command, "@Yingdao", electiondata.Yingdao);
                    AddCommandParameter(command, "@Qiandaorenshu", electiondata.Qiandaorenshu);
                    int valueIndex = 0;
                    // Only the dictionary values are stored; its string keys are not written.
                    // Houxuanxiangmu_value_n lines up with Houxuanmingcheng_n purely by position,
                    // so the dictionary's enumeration order must match the order of the
                    // Houxuanmingcheng entries.
                    foreach (KeyValuePair<string, int> kvp in electiondata.Houxuanxiangmu)
                    {
                        valueIndex++;
                        AddCommandParameter(command, "@HouxuanxiangmuValue" + valueIndex, kvp.Value);
                    }
                    for (int i = 0; i < 5; i++)
                    {
                        // Houxuanmingcheng must hold at least five entries. Index i binds
                        // @Houxuanmingcheng{i}, which fills column Houxuanmingcheng_{i+1}.
                        AddCommandParameter(command, "@Houxuanmingcheng" + i, electiondata.Houxuanmingcheng[i]);
                    }
                    AddCommandParameter(command, "@Xianshifangshi", electiondata.Xianshifangshi);
                    AddCommandParameter(command, "@Shuzhifangshi", electiondata.Shuzhifangshi);
                    // The flag is stored as 1 when it is true and as 0 otherwise; IsShowAll below
                    // is stored the same way, so a reader has to turn these columns back into
                    // booleans.
                    AddCommandParameter(command, "@Shijipiaoshu", electiondata.Shijipiaoshu == true ? 1 : 0);
                    AddCommandParameter(command, "@Yitoupiao", electiondata.Yitoupiao);
                    AddCommandParameter(command, "@Weitoupiao", electiondata.Weitoupiao);
                    AddCommandParameter(command, "@IsShowAll", electiondata.IsShowAll == true ? 1 : 0);
                    AddCommandParameter(command, "@Xianshidehouxuanxiang", electiondata.Xianshidehouxuanxiang);
                    // The date goes through the same DateTimeToString conversion as the other
                    // inserts, so all four tables store their dates in one format.
                    AddCommandParameter(command, "@UsedDatetime", DateTimeToString(electiondata.UsedDatetime));
                    AddCommandParameter(command, "@DetailedInformation", electiondata.DetailedInformation);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        #endregion
    }
}
