/*
 * Stores and loads scoring-page settings in two SQL Server Compact tables through the shared
 * databasePath field. ScoreViewPageViewModel rows become ScoreViewPageViewModel objects, and
 * ScoreViewPagefont rows become UserFontViewModel dictionaries keyed by font id. Every method
 * opens its own connection and disposes it with using, so no connection or transaction spans two
 * calls. Reads use select * and map columns by ordinal, so they depend on the table's declared
 * column order, while the inserts name their columns. Saving an edited page is a delete by ID
 * followed by a fresh insert, and a page's fonts are written and removed separately under the
 * page's ID.
 */
using SQLHelper.UserControlViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows;

namespace SQLHelper
{
    public partial class SQLHelper
    {
        #region 实体类视图模型相关方法
        /// <summary>
        /// 获取有汇场页面实体
        /// </summary>
        public List<DataClass.VoteViewModel.ScoreViewPageViewModel> GetScoreViewPageViewModel()
        {
            // Reads every page row regardless of user; the list starts empty, so a table with no
            // rows gives an empty list, not null.
            List<DataClass.VoteViewModel.ScoreViewPageViewModel> smv = new List<DataClass.VoteViewModel.ScoreViewPageViewModel>();
            try
            {
                // The using block disposes the connection even though the method returns from
                // inside it.
                using (SqlCeConnection cn = new SqlCeConnection(databasePath))
                {
                    cn.Open();
                    SqlCeCommand cmd = cn.CreateCommand();
                    // select * returns columns in table order, so each ordinal below must match
                    // that order; adding or reordering a column in the table shifts every later
                    // mapping.
                    cmd.CommandText = "select * from ScoreViewPageViewModel";
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // A fresh object per row, so entries in the returned list never share
                        // state.
                        DataClass.VoteViewModel.ScoreViewPageViewModel sm = new DataClass.VoteViewModel.ScoreViewPageViewModel();
                        sm.SerialNumber = Getstring(dr, 0);
                        sm.Appellation = Getstring(dr, 1);
                        sm.Remark = Getstring(dr, 2);
                        sm.IsDirectVote = GetByte(dr, 3);
                        sm.IsCheckBeforeVote = GetByte(dr, 4);
                        sm.IsAutomaticDisplay = GetByte(dr, 5);
                        sm.IsManualDisplay = GetByte(dr, 6);
                        sm.IsLasttime = GetByte(dr, 7);
                        sm.IsFirstTime = GetByte(dr, 8);
                        sm.IsAnonymousVotes = GetByte(dr, 9);
                        sm.IsRealNameVotes = GetByte(dr, 10);
                        sm.Calculation = GetInt(dr, 11);
                        sm.ScoreSet_1 = GetInt(dr, 12);
                        sm.ScoreSet_2 = GetInt(dr, 13);
                        sm.ScoreSet_3 = GetInt(dr, 14);
                        sm.ScoreSet_4 = GetInt(dr, 15);
                        sm.ScoreSet_5 = GetInt(dr, 16);
                        sm.LimitMinutes = GetInt(dr, 17);
                        sm.LimitSeconds = GetInt(dr, 18);
                        sm.SignBinding = Getstring(dr, 19);
                        sm.Alignment = GetInt(dr, 20);
                        sm.IsDownloadTitle = GetByte(dr, 21);
                        sm.IsDownloadScoreSet = GetByte(dr, 22);
                        sm.IsDisplayTitle_In = GetByte(dr, 23);
                        sm.TitleString_In = Getstring(dr, 24);
                        sm.IsDisplayText_In = GetByte(dr, 25);
                        sm.TextInstead_In = Getstring(dr, 26);
                        sm.IsDisplayvotednumber_In = GetByte(dr, 27);
                        sm.Votednumberstring_In = Getstring(dr, 28);
                        sm.IsDisplayunvotednumber_In = GetByte(dr, 29);
                        sm.Unvotednumberstring_In = Getstring(dr, 30);
                        sm.IsDisplayTitle_End = GetByte(dr, 31);
                        sm.TitleString_End = Getstring(dr, 32);
                        sm.IsDisplayText_End = GetByte(dr, 33);
                        sm.TextInstead_End = Getstring(dr, 34);
                        sm.IsDisplayScores = GetByte(dr, 35);
                        sm.ScoresString = Getstring(dr, 36);
                        sm.IsDisplayGrossScore = GetByte(dr, 37);
                        sm.IsDisplayAverageScore = GetByte(dr, 38);
                        sm.IsDisplayHeadcount = GetByte(dr, 39);
                        sm.UserName = Getstring(dr, 40);
                        // Ordinal 41 is not read by any of the three readers; Shijitprs comes from
                        // 42 through Getint, and every later ordinal follows from there.
                        sm.Shijitprs = Getint(dr, 42);
                        sm.ID = Getstring(dr, 43);
                        sm.signID = Getstring(dr, 44);
                        sm.UseImage = Getbool(dr, 45);
                        sm.BJImages = Getbytes(dr, 46);
                        sm.BJYanse = Getstring(dr, 47);
                        sm.UseImage_End = Getbool(dr, 48);
                        sm.BJImages_End = Getbytes(dr, 49);
                        sm.BJYanse_End = Getstring(dr, 50);
                        sm.IsDisplaythecountdown_In = GetByte(dr, 51);
                        sm.IsDisplayscore = GetByte(dr, 52);
                        // If reading ordinal 53 throws for any reason, the ratio falls back to 100
                        // and the row is still added; for example, a row whose column 53 cannot be
                        // read still appears in the list with HuichangTuxingbili equal to 100.
                        try
                        {
                            sm.HuichangTuxingbili = Getfloat(dr, 53);
                        }
                        catch (Exception)
                        {
                            sm.HuichangTuxingbili = 100;
                        }
                        // Same fallback for ordinal 54, with false as the default layout flag, so
                        // a failure on either of the last two columns never aborts the row.
                        try
                        {
                            sm.VenuelayoutModel = GetByte(dr, 54);
                        }
                        catch (Exception)
                        {
                            sm.VenuelayoutModel = false;
                        }
                        smv.Add(sm);
                    }
                    // The list is returned only after the reader has been drained, so a failure
                    // partway through discards every row read so far.
                    return smv;
                }
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception whose message is the original exception's full
                // text, including its type and stack trace, rather than the original exception
                // type.
                throw new Exception(ex.ToString());
            }

        }

        /// <summary>
        /// Same mapping as the parameterless overload, restricted to rows whose Username equals
        /// name.
        /// </summary>
        public List<DataClass.VoteViewModel.ScoreViewPageViewModel> GetScoreViewPageViewModel(string name)
        {
            List<DataClass.VoteViewModel.ScoreViewPageViewModel> smv = new List<DataClass.VoteViewModel.ScoreViewPageViewModel>();
            try
            {
                using (SqlCeConnection cn = new SqlCeConnection(databasePath))
                {
                    cn.Open();
                    SqlCeCommand cmd = cn.CreateCommand();
                    cmd.CommandText = "select * from ScoreViewPageViewModel where Username = @Username";
                    // A null name is sent as an empty string, so it matches only rows whose
                    // Username is empty, never rows whose Username is NULL.
                    cmd.Parameters.AddWithValue("@Username", name ?? "");
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        DataClass.VoteViewModel.ScoreViewPageViewModel sm = new DataClass.VoteViewModel.ScoreViewPageViewModel();
                        sm.SerialNumber = Getstring(dr, 0);
                        sm.Appellation = Getstring(dr, 1);
                        sm.Remark = Getstring(dr, 2);
                        sm.IsDirectVote = GetByte(dr, 3);
                        sm.IsCheckBeforeVote = GetByte(dr, 4);
                        sm.IsAutomaticDisplay = GetByte(dr, 5);
                        sm.IsManualDisplay = GetByte(dr, 6);
                        sm.IsLasttime = GetByte(dr, 7);
                        sm.IsFirstTime = GetByte(dr, 8);
                        sm.IsAnonymousVotes = GetByte(dr, 9);
                        sm.IsRealNameVotes = GetByte(dr, 10);
                        sm.Calculation = GetInt(dr, 11);
                        sm.ScoreSet_1 = GetInt(dr, 12);
                        sm.ScoreSet_2 = GetInt(dr, 13);
                        sm.ScoreSet_3 = GetInt(dr, 14);
                        sm.ScoreSet_4 = GetInt(dr, 15);
                        sm.ScoreSet_5 = GetInt(dr, 16);
                        sm.LimitMinutes = GetInt(dr, 17);
                        sm.LimitSeconds = GetInt(dr, 18);
                        sm.SignBinding = Getstring(dr, 19);
                        sm.Alignment = GetInt(dr, 20);
                        sm.IsDownloadTitle = GetByte(dr, 21);
                        sm.IsDownloadScoreSet = GetByte(dr, 22);
                        sm.IsDisplayTitle_In = GetByte(dr, 23);
                        sm.TitleString_In = Getstring(dr, 24);
                        sm.IsDisplayText_In = GetByte(dr, 25);
                        sm.TextInstead_In = Getstring(dr, 26);
                        sm.IsDisplayvotednumber_In = GetByte(dr, 27);
                        sm.Votednumberstring_In = Getstring(dr, 28);
                        sm.IsDisplayunvotednumber_In = GetByte(dr, 29);
                        sm.Unvotednumberstring_In = Getstring(dr, 30);
                        sm.IsDisplayTitle_End = GetByte(dr, 31);
                        sm.TitleString_End = Getstring(dr, 32);
                        sm.IsDisplayText_End = GetByte(dr, 33);
                        sm.TextInstead_End = Getstring(dr, 34);
                        sm.IsDisplayScores = GetByte(dr, 35);
                        sm.ScoresString = Getstring(dr, 36);
                        sm.IsDisplayGrossScore = GetByte(dr, 37);
                        sm.IsDisplayAverageScore = GetByte(dr, 38);
                        sm.IsDisplayHeadcount = GetByte(dr, 39);
                        sm.UserName = Getstring(dr, 40);
                        sm.Shijitprs = Getint(dr, 42);
                        sm.ID = Getstring(dr, 43);
                        sm.signID = Getstring(dr, 44);
                        sm.UseImage = Getbool(dr, 45);
                        sm.BJImages = Getbytes(dr, 46);
                        sm.BJYanse = Getstring(dr, 47);
                        sm.UseImage_End = Getbool(dr, 48);
                        sm.BJImages_End = Getbytes(dr, 49);
                        sm.BJYanse_End = Getstring(dr, 50);
                        sm.IsDisplaythecountdown_In = GetByte(dr, 51);
                        sm.IsDisplayscore = GetByte(dr, 52);
                        try
                        {
                            sm.HuichangTuxingbili = Getfloat(dr, 53);
                        }
                        catch (Exception)
                        {
                            sm.HuichangTuxingbili = 100;
                        }
                        try
                        {
                            sm.VenuelayoutModel = GetByte(dr, 54);
                        }
                        catch (Exception)
                        {
                            sm.VenuelayoutModel = false;
                        }
                        smv.Add(sm);
                    }
                    return smv;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the page whose ID equals id, or null when no row matches.
        /// </summary>
        public DataClass.VoteViewModel.ScoreViewPageViewModel GetScoreViewPageViewModel(string id, string str)
        {
            // Starts as null so that the final return reports "not found" when the reader yields
            // no row.
            DataClass.VoteViewModel.ScoreViewPageViewModel sm = null;
            try
            {
                using (SqlCeConnection cn = new SqlCeConnection(databasePath))
                {
                    cn.Open();
                    SqlCeCommand cmd = cn.CreateCommand();
                    cmd.CommandText = "select * from ScoreViewPageViewModel where ID = @ID";
                    // A null id is sent as an empty string, so it matches only rows whose ID is
                    // empty.
                    cmd.Parameters.AddWithValue("@ID", id ?? "");
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    // The loop body runs at most once, because it returns after mapping the first
                    // row; if several rows share the ID, only the first one the reader yields is
                    // returned.
                    while (dr.Read())
                    {
                        sm = new DataClass.VoteViewModel.ScoreViewPageViewModel();
                        sm.SerialNumber = Getstring(dr, 0);
                        sm.Appellation = Getstring(dr, 1);
                        sm.Remark = Getstring(dr, 2);
                        sm.IsDirectVote = GetByte(dr, 3);
                        sm.IsCheckBeforeVote = GetByte(dr, 4);
                        sm.IsAutomaticDisplay = GetByte(dr, 5);
                        sm.IsManualDisplay = GetByte(dr, 6);
                        sm.IsLasttime = GetByte(dr, 7);
                        sm.IsFirstTime = GetByte(dr, 8);
                        sm.IsAnonymousVotes = GetByte(dr, 9);
                        sm.IsRealNameVotes = GetByte(dr, 10);
                        sm.Calculation = GetInt(dr, 11);
                        sm.ScoreSet_1 = GetInt(dr, 12);
                        sm.ScoreSet_2 = GetInt(dr, 13);
                        sm.ScoreSet_3 = GetInt(dr, 14);
                        sm.ScoreSet_4 = GetInt(dr, 15);
                        sm.ScoreSet_5 = GetInt(dr, 16);
                        sm.LimitMinutes = GetInt(dr, 17);
                        sm.LimitSeconds = GetInt(dr, 18);
                        sm.SignBinding = Getstring(dr, 19);
                        sm.Alignment = GetInt(dr, 20);
                        sm.IsDownloadTitle = GetByte(dr, 21);
                        sm.IsDownloadScoreSet = GetByte(dr, 22);
                        sm.IsDisplayTitle_In = GetByte(dr, 23);
                        sm.TitleString_In = Getstring(dr, 24);
                        sm.IsDisplayText_In = GetByte(dr, 25);
                        sm.TextInstead_In = Getstring(dr, 26);
                        sm.IsDisplayvotednumber_In = GetByte(dr, 27);
                        sm.Votednumberstring_In = Getstring(dr, 28);
                        sm.IsDisplayunvotednumber_In = GetByte(dr, 29);
                        sm.Unvotednumberstring_In = Getstring(dr, 30);
                        sm.IsDisplayTitle_End = GetByte(dr, 31);
                        sm.TitleString_End = Getstring(dr, 32);
                        sm.IsDisplayText_End = GetByte(dr, 33);
                        sm.TextInstead_End = Getstring(dr, 34);
                        sm.IsDisplayScores = GetByte(dr, 35);
                        sm.ScoresString = Getstring(dr, 36);
                        sm.IsDisplayGrossScore = GetByte(dr, 37);
                        sm.IsDisplayAverageScore = GetByte(dr, 38);
                        sm.IsDisplayHeadcount = GetByte(dr, 39);
                        sm.UserName = Getstring(dr, 40);
                        sm.Shijitprs = Getint(dr, 42);
                        sm.ID = Getstring(dr, 43);
                        sm.signID = Getstring(dr, 44);
                        sm.UseImage = Getbool(dr, 45);
                        sm.BJImages = Getbytes(dr, 46);
                        sm.BJYanse = Getstring(dr, 47);
                        sm.UseImage_End = Getbool(dr, 48);
                        sm.BJImages_End = Getbytes(dr, 49);
                        sm.BJYanse_End = Getstring(dr, 50);
                        sm.IsDisplaythecountdown_In = GetByte(dr, 51);
                        sm.IsDisplayscore = GetByte(dr, 52);
                        try
                        {
                            sm.HuichangTuxingbili = Getfloat(dr, 53);
                        }
                        catch (Exception)
                        {
                            sm.HuichangTuxingbili = 100;
                        }
                        try
                        {
                            sm.VenuelayoutModel = GetByte(dr, 54);
                        }
                        catch (Exception)
                        {
                            sm.VenuelayoutModel = false;
                        }
                        return sm;
                    }
                    // Reached only when the query produced no rows, so sm is still null here.
                    return sm;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Inserts one page row. String values travel as named parameters, while the flag, integer
        /// and ratio values are written into the SQL text as literals. The image columns are
        /// included only when their UseImage flags are set. Unlike the readers, this method does
        /// not wrap exceptions, so callers see them as thrown.
        /// </summary>
        public void AddScoreViewPageViewModel(DataClass.VoteViewModel.ScoreViewPageViewModel sm)
        {
            // The image flags are written as the literals 1 or 0 and are also used below to decide
            // whether the image columns appear at all.
            string _UseImage = (sm.UseImage) ? "1" : "0";
            string _UseImage_End = (sm.UseImage_End) ? "1" : "0";

            // The column list and the VALUES list must line up one to one. The VALUES text is
            // assembled piece by piece below, so inserting or moving a column means changing both
            // lists in the same position.
            string sql = @"INSERT INTO [ScoreViewPageViewModel]
           ([SerialNumber]
            ,[Appellation]
            ,[Remark]
            ,[IsDirectVote]
            ,[IsCheckBeforeVote]
            ,[IsAutomaticDisplay]
            ,[IsManualDisplay]
            ,[IsLasttime]
            ,[IsFirstTime]
            ,[IsAnonymousVotes]
            ,[IsRealNameVotes]
            ,[Calculation]
            ,[ScoreSet_1]
            ,[ScoreSet_2]
            ,[ScoreSet_3]
            ,[ScoreSet_4]
            ,[ScoreSet_5]
            ,[LimitMinutes]
            ,[LimitSeconds]
            ,[SignBinding]
            ,[Alignment]
            ,[IsDownloadTitle]
            ,[IsDownloadScoreSet]
            ,[IsDisplayTitle_In]
            ,[TitleString_In]
            ,[IsDisplayText_In]
            ,[TextInstead_In]
            ,[IsDisplayvotednumber_In]
            ,[Votednumberstring_In]
            ,[IsDisplayunvotednumber_In]
            ,[Unvotednumberstring_In]
            ,[IsDisplayTitle_End]
            ,[TitleString_End]
            ,[IsDisplayText_End]
            ,[TextInstead_End]
            ,[IsDisplayScores]
            ,[ScoresString]
            ,[IsDisplayGrossScore]
            ,[IsDisplayAverageScore]
            ,[IsDisplayHeadcount]
            ,[Username]
            ,[Shijitprs]
            ,[ID]
           ,[SignID]
           ,[UseImage]
           ,[BJImages]
           ,[BJYanse]
           ,[UseImage_End]
           ,[BJImages_End]
           ,[BJYanse_End]
           ,[IsDisplaythecountdown_In]
           ,[IsDisplayscore]
           ,[HuichangTuxingbili]
           ,[VenuelayoutModel])
     VALUES
           (@SerialNumber" +
     ",@Appellation" +
     ",@Remark" +
     "," + Getbit(sm.IsDirectVote) +
     "," + Getbit(sm.IsCheckBeforeVote) +
     "," + Getbit(sm.IsAutomaticDisplay) +
     "," + Getbit(sm.IsManualDisplay) +
     "," + Getbit(sm.IsLasttime) +
     "," + Getbit(sm.IsFirstTime) +
     "," + Getbit(sm.IsAnonymousVotes) +
     "," + Getbit(sm.IsRealNameVotes) +
     "," + sm.Calculation.ToString() +
     "," + sm.ScoreSet_1.ToString() +
     "," + sm.ScoreSet_2.ToString() +
     "," + sm.ScoreSet_3.ToString() +
     "," + sm.ScoreSet_4.ToString() +
     "," + sm.ScoreSet_5.ToString() +
     "," + sm.LimitMinutes.ToString() +
     "," + sm.LimitSeconds.ToString() +
     ",@SignBinding" +
     "," + sm.Alignment.ToString() +
     "," + Getbit(sm.IsDownloadTitle) +
     "," + Getbit(sm.IsDownloadScoreSet) +
     "," + Getbit(sm.IsDisplayTitle_In) +
     ",@TitleString_In" +
     "," + Getbit(sm.IsDisplayText_In) +
     ",@TextInstead_In" +
     "," + Getbit(sm.IsDisplayvotednumber_In) +
     ",@Votednumberstring_In" +
     "," + Getbit(sm.IsDisplayunvotednumber_In) +
     ",@Unvotednumberstring_In" +
     "," + Getbit(sm.IsDisplayTitle_End) +
     ",@TitleString_End" +
     "," + Getbit(sm.IsDisplayText_End) +
     ",@TextInstead_End" +
     "," + Getbit(sm.IsDisplayScores) + "" +
     ",@ScoresString" +
     "," + Getbit(sm.IsDisplayGrossScore) +
     "," + Getbit(sm.IsDisplayAverageScore) +
     "," + Getbit(sm.IsDisplayHeadcount) +
     ",@Username" +
     "," + sm.Shijitprs.ToString() +
     ",@ID," +
      "";
            // From here on the VALUES list is appended in the same order as the columns after
            // [ID].
            sql += "@SignID,";
            sql += _UseImage + ",";
            // With UseImage false, no @ImageList value is appended, so the matching column name is
            // cut out of the list to keep the counts equal. For example, the values go
            // "0,@BJYanse," and the column list reads "[UseImage] ,[BJYanse]". The search text "
            // ,[BJImages]" includes the closing bracket, so it cannot match " ,[BJImages_End]".
            if (sm.UseImage)
                sql += "@ImageList,";
            else
                sql = sql.Replace(" ,[BJImages]", "");
            // Appended whether or not an image was included, so the background color column is
            // always written.
            sql += "@BJYanse,";
            sql += _UseImage_End + ",";
            // Same rule for the end-screen image: without UseImage_End, the [BJImages_End] column
            // is removed so that it has no value slot.
            if (sm.UseImage_End)
                sql += "@ImageList_End,";
            else
                sql = sql.Replace(" ,[BJImages_End]", "");
            sql += "@BJYanse_End,";
            // The last four values are always present and close the VALUES list with ")" after
            // VenuelayoutModel.
            sql += Getbit(sm.IsDisplaythecountdown_In) + ",";
            sql += Getbit(sm.IsDisplayscore) + ",";
            // HuichangTuxingbili is written with the invariant culture's ToString, so a value of 100
            // goes into the statement as 100 and 75.5 as 75.5.
            sql += sm.HuichangTuxingbili.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
            sql += Getbit(sm.VenuelayoutModel) + ")";

            // Parameters are bound only after the SQL text is complete, because the set of image
            // parameters depends on the branches above.
            using (SqlCeConnection cn = new SqlCeConnection(databasePath))
            {
                cn.Open();
                SqlCeCommand cmd = cn.CreateCommand();
                cmd.CommandText = sql;
                // These eleven string fields are converted with ToString(), so each must be
                // non-null; a null one throws NullReferenceException before anything is written.
                cmd.Parameters.AddWithValue("@SerialNumber", sm.SerialNumber.ToString());
                cmd.Parameters.AddWithValue("@Appellation", sm.Appellation.ToString());
                cmd.Parameters.AddWithValue("@Remark", sm.Remark.ToString());
                cmd.Parameters.AddWithValue("@SignBinding", sm.SignBinding.ToString());
                cmd.Parameters.AddWithValue("@TitleString_In", sm.TitleString_In.ToString());
                cmd.Parameters.AddWithValue("@TextInstead_In", sm.TextInstead_In.ToString());
                cmd.Parameters.AddWithValue("@Votednumberstring_In", sm.Votednumberstring_In.ToString());
                cmd.Parameters.AddWithValue("@Unvotednumberstring_In", sm.Unvotednumberstring_In.ToString());
                cmd.Parameters.AddWithValue("@TitleString_End", sm.TitleString_End.ToString());
                cmd.Parameters.AddWithValue("@TextInstead_End", sm.TextInstead_End.ToString());
                cmd.Parameters.AddWithValue("@ScoresString", sm.ScoresString.ToString());
                // These five fields fall back to an empty string, so a null value is stored as ""
                // rather than failing.
                cmd.Parameters.AddWithValue("@Username", sm.UserName ?? "");
                cmd.Parameters.AddWithValue("@ID", sm.ID ?? "");
                cmd.Parameters.AddWithValue("@SignID", sm.signID ?? "");
                cmd.Parameters.AddWithValue("@BJYanse", sm.BJYanse ?? "");
                cmd.Parameters.AddWithValue("@BJYanse_End", sm.BJYanse_End ?? "");
                // The image parameters are added only when the SQL text contains their
                // placeholders; adding one without its placeholder, or the reverse, would leave
                // the command and its parameters out of step.
                if (sm.UseImage)
                {
                    // Typed as Image so the byte array in BJImages is bound as binary data.
                    cmd.Parameters.Add("ImageList", System.Data.SqlDbType.Image);
                    cmd.Parameters["ImageList"].Value = sm.BJImages;
                }
                if (sm.UseImage_End)
                {
                    cmd.Parameters.Add("ImageList_End", System.Data.SqlDbType.Image);
                    cmd.Parameters["ImageList_End"].Value = sm.BJImages_End;
                }
                // Inserts exactly one row. No uniqueness check is made on ID here, so callers that
                // need a single row per ID must go through UpdateScoreViewPageViewModel.
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Replaces the stored page that has the same ID with the current contents of sm.
        /// </summary>
        public void UpdateScoreViewPageViewModel(DataClass.VoteViewModel.ScoreViewPageViewModel sm)
        {
            // Removes every row with sm's ID, so duplicates left by earlier plain inserts are
            // cleared as well. The delete and the insert use separate connections with no shared
            // transaction, so if the insert throws, the row stays deleted.
            DeleteScoreViewPageViewModel(sm);
            AddScoreViewPageViewModel(sm);
        }

        /// <summary>
        /// Deletes by ID only; the other fields of vm are ignored.
        /// </summary>
        public void DeleteScoreViewPageViewModel(DataClass.VoteViewModel.ScoreViewPageViewModel vm)
        {
            string sql = "DELETE  FROM ScoreViewPageViewModel WHERE ID = @ID";
            using (SqlCeConnection cn = new SqlCeConnection(databasePath))
            {
                cn.Open();
                SqlCeCommand cmd = cn.CreateCommand();
                cmd.CommandText = sql;
                // A null ID is sent as an empty string, so it removes only rows whose ID is empty.
                cmd.Parameters.AddWithValue("@ID", vm.ID ?? "");
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Removes every page row belonging to one user; a null name is sent as an empty string.
        /// </summary>
        public void DeleteScoreViewPageViewModel(string name)
        {
            string sql = "DELETE  FROM ScoreViewPageViewModel WHERE Username = @Username";
            using (SqlCeConnection cn = new SqlCeConnection(databasePath))
            {
                cn.Open();
                SqlCeCommand cmd = cn.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@Username", name ?? "");
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Empties the whole page table for all users. The font table is not touched, so font rows
        /// keyed to the deleted pages remain.
        /// </summary>
        public void DeleteScoreViewPageViewModel()
        {
            string sql = "DELETE  FROM ScoreViewPageViewModel";
            using (SqlCeConnection cn = new SqlCeConnection(databasePath))
            {
                cn.Open();
                SqlCeCommand cmd = cn.CreateCommand();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 获取字体列表
        /// </summary>
        public Dictionary<string, UserFontViewModel> GetScoreViewPagefont(string username, string str)
        {
            // Loads a user's fonts into a dictionary keyed by FontID, the first column. This
            // overload filters on the Username column, and the second argument is not part of the
            // query.
            Dictionary<string, UserFontViewModel> fonts = new Dictionary<string, UserFontViewModel>();
            try
            {
                using (SqlCeConnection cn = new SqlCeConnection(databasePath))
                {
                    cn.Open();
                    SqlCeCommand cmd = cn.CreateCommand();
                    cmd.CommandText = "select * from ScoreViewPagefont where Username = @Username";
                    cmd.Parameters.AddWithValue("@Username", username ?? "");
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    // Ordinals 0 to 5 follow the font table's declared column order: FontID,
                    // _FontFamily, _FontStyle, _FontSize, FontColor, FontHeight, matching the
                    // order in which AddScoreViewPagefont names them.
                    while (dr.Read())
                    {
                        UserFontViewModel font = new UserFontViewModel();
                        string fontname = "";
                        fontname = Getstring(dr, 0);
                        font._FontFamily = Getstring(dr, 1);
                        // The three integer columns go through ToString and int.Parse. For
                        // example, a stored 12 becomes "12" and then 12, while a NULL column turns
                        // into an empty string, which int.Parse rejects with a FormatException.
                        font._FontStyle = int.Parse(dr.GetValue(2).ToString());
                        font._FontSize = int.Parse(dr.GetValue(3).ToString());
                        font.FontColor = Getstring(dr, 4);
                        font.FontHeight = int.Parse(dr.GetValue(5).ToString());
                        // Dictionary.Add throws on a key that is already present, so two rows with
                        // the same FontID for this user end the read, and the outer catch rewraps
                        // the error.
                        fonts.Add(fontname, font);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            // Returned after the connection is disposed; no matching rows give an empty
            // dictionary.
            return fonts;
        }

        /// <summary>
        /// Same mapping as the username overload, filtered on ScoreViewPageID, the page id that
        /// AddScoreViewPagefont stores with each font.
        /// </summary>
        public Dictionary<string, UserFontViewModel> GetScoreViewPagefont(string _id)
        {
            Dictionary<string, UserFontViewModel> fonts = new Dictionary<string, UserFontViewModel>();
            try
            {
                using (SqlCeConnection cn = new SqlCeConnection(databasePath))
                {
                    cn.Open();
                    SqlCeCommand cmd = cn.CreateCommand();
                    cmd.CommandText = "select * from ScoreViewPagefont where ScoreViewPageID = @ScoreViewPageID";
                    // A null id is sent as an empty string, so it matches only fonts stored with
                    // an empty page id.
                    cmd.Parameters.AddWithValue("@ScoreViewPageID", _id ?? "");
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        UserFontViewModel font = new UserFontViewModel();
                        string fontname = "";
                        fontname = Getstring(dr, 0);
                        font._FontFamily = Getstring(dr, 1);
                        font._FontStyle = int.Parse(dr.GetValue(2).ToString());
                        font._FontSize = int.Parse(dr.GetValue(3).ToString());
                        font.FontColor = Getstring(dr, 4);
                        font.FontHeight = int.Parse(dr.GetValue(5).ToString());
                        // Throws on a duplicate FontID within one page, and the outer catch turns
                        // that into a plain Exception.
                        fonts.Add(fontname, font);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return fonts;
        }

        /// <summary>
        /// Reads fonts from every user and page into one dictionary, so two pages that both store
        /// the same FontID cause the second Add to throw.
        /// </summary>
        public Dictionary<string, UserFontViewModel> GetScoreViewPagefont()
        {
            Dictionary<string, UserFontViewModel> fonts = new Dictionary<string, UserFontViewModel>();
            try
            {
                using (SqlCeConnection cn = new SqlCeConnection(databasePath))
                {
                    cn.Open();
                    SqlCeCommand cmd = cn.CreateCommand();
                    cmd.CommandText = "select * from ScoreViewPagefont";
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        UserFontViewModel font = new UserFontViewModel();
                        string fontname = "";
                        fontname = Getstring(dr, 0);
                        font._FontFamily = Getstring(dr, 1);
                        // Here the integer columns go through Getstring before int.Parse, not
                        // through dr.GetValue(...).ToString() as in the other overloads.
                        font._FontStyle = int.Parse(Getstring(dr, 2));
                        font._FontSize = int.Parse(Getstring(dr, 3));

                        font.FontColor = Getstring(dr, 4);
                        font.FontHeight = int.Parse(Getstring(dr, 5));
                        fonts.Add(fontname, font);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return fonts;
        }

        /// <summary>
        /// 把FontFamily类的所有属性保存为数据库表
        /// </summary>
        public void AddScoreViewPagefont(UserFontViewModel[] fonts, string[] strs, string username, string id)
        {
            // Each execution inserts one font row; the eight parameters below are added in the
            // same order as the placeholders, because the loop sets them by position.
            string sql = @"INSERT INTO [ScoreViewPagefont]
                       ([FontID]
                       ,[_FontFamily]
                       ,[_FontStyle]
                       ,[_FontSize]
                       ,[FontColor]
                       ,[FontHeight]
                       ,[Username]
                       ,[ScoreViewPageID])
                 VALUES
                       (@FontID,@_FontFamily,@_FontStyle,@_FontSize,@FontColor,@FontHeight,@Username,@ScoreViewPageID)";
            // Writes fonts[i] under the id strs[i] for each index, tagging every row with the same
            // username and page id. strs must have at least fonts.Length elements, or the loop
            // throws IndexOutOfRangeException after the earlier rows have been inserted.
            using (SqlCeConnection cn = new SqlCeConnection(databasePath))
            {
                cn.Open();
                SqlCeCommand cmd = cn.CreateCommand();
                cmd.CommandText = sql;
                // The parameters are declared once with fixed types and sizes so that the command
                // can be prepared and then reused for every font, with only the values changing.
                SqlCeParameter sqlParameter = null;
                sqlParameter = new SqlCeParameter("@FontID", System.Data.SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(sqlParameter);
                cmd.Parameters["@FontID"].Size = 100;
                sqlParameter = new SqlCeParameter("@_FontFamily", System.Data.SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(sqlParameter);
                cmd.Parameters["@_FontFamily"].Size = 100;
                sqlParameter = new SqlCeParameter("@_FontStyle", System.Data.SqlDbType.Int);
                cmd.Parameters.Add(sqlParameter);
                sqlParameter = new SqlCeParameter("@_FontSize", System.Data.SqlDbType.Int);
                cmd.Parameters.Add(sqlParameter);
                sqlParameter = new SqlCeParameter("@FontColor", System.Data.SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(sqlParameter);
                cmd.Parameters["@FontColor"].Size = 100;
                sqlParameter = new SqlCeParameter("@FontHeight", System.Data.SqlDbType.Int);
                cmd.Parameters.Add(sqlParameter);
                sqlParameter = new SqlCeParameter("@Username", System.Data.SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(sqlParameter);
                cmd.Parameters["@Username"].Size = 100;

                sqlParameter = new SqlCeParameter("@ScoreViewPageID", System.Data.SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(sqlParameter);
                cmd.Parameters["@ScoreViewPageID"].Size = 100;
                // Prepare is called after all parameters exist and before the loop, so every row
                // uses the same prepared statement.
                cmd.Prepare();
                // The loop is driven by the length of fonts, not strs; an empty fonts array
                // inserts nothing.
                int len = fonts.Length;
                for (int i = 0; i < len; i++)
                {
                    // Positional indexes 0 to 7 match the Add order above: FontID, _FontFamily,
                    // _FontStyle, _FontSize, FontColor, FontHeight, Username, ScoreViewPageID.
                    cmd.Parameters[0].Value = strs[i];
                    cmd.Parameters[1].Value = fonts[i]._FontFamily;
                    cmd.Parameters[2].Value = fonts[i]._FontStyle;
                    cmd.Parameters[3].Value = fonts[i]._FontSize;
                    cmd.Parameters[4].Value = fonts[i].FontColor;
                    cmd.Parameters[5].Value = fonts[i].FontHeight;
                    // username and id are the same for every row; for example, three fonts with
                    // page id P produce three rows all carrying P, which GetScoreViewPagefont(P)
                    // then returns together.
                    cmd.Parameters[6].Value = username;

                    cmd.Parameters[7].Value = id;
                    // Each row is its own statement with no transaction, so a failure on row i
                    // keeps rows 0 to i-1 in the table.
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 删除FontFamily类的所有属性
        /// </summary>
        public void DeleteScoreViewPagefont(string id)
        {
            // Removes every font row stored under one page id, the same key that
            // GetScoreViewPagefont(_id) reads by; unlike the page deletes, errors are rewrapped as
            // a plain Exception carrying the original text.
            try
            {
                using (SqlCeConnection cn = new SqlCeConnection(databasePath))
                {
                    cn.Open();
                    SqlCeCommand cmd = cn.CreateCommand();
                    string sql = "DELETE  FROM ScoreViewPagefont WHERE ScoreViewPageID = @ScoreViewPageID";
                    cmd.CommandText = sql;
                    // A null id is sent as an empty string, so it removes only fonts stored with
                    // an empty page id.
                    cmd.Parameters.AddWithValue("@ScoreViewPageID", id ?? "");
                    cmd.ExecuteNonQuery();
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
