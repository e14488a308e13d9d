/*
 * Stores and reads the settings of an election result page and its display fonts, plus
 * secondary-screen records, in a SQL Server Compact database whose connection string is the shared
 * databasePath field. Every method opens its own connection inside a using block, runs one command
 * and disposes the connection on return, so no state is held between calls. A full page save
 * follows a delete-then-insert pattern: UpdateElectionViewPageViewModel removes the row by ID and
 * then rebuilds it through AddElectionViewPageViewModel. Font rows go into two tables,
 * ElectionViewPagefont (one row per font) and ElectionViewPageFonts (one row of font ids per
 * page), keyed by page ID and user name. Most methods wrap any failure in a new Exception whose
 * message is the original exception's full text.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using SQLHelper.DataClass;
using SQLHelper.UserControlViewModel;
using SQLHelper.DataClass.ViceScreen;
using SQLHelper.DataClass.VoteViewModel;

namespace SQLHelper
{
    /// <summary>
    /// SQL数据处理类
    /// </summary>
    public partial class SQLHelper
    {
        /// <summary>
        /// 添加选举结果页
        /// </summary>
        /// <param name="sm"></param>


        #region 选举结果页
        public void AddElectionViewPageViewModel(DataClass.VoteViewModel.ElectionViewPageViewModel sm)
        {
            // These "1"/"0" strings become the literal values of the UseImage and UseImage_End
            // columns further down, written straight into the SQL text rather than passed as
            // parameters.
            string IsUse1 = sm.UseImage ? "1" : "0";
            string IsUse2 = sm.UseImage_End ? "1" : "0";
            // The VALUES list mixes named placeholders for text fields with values spliced in
            // directly through Getbit and ToString. Each value has to sit in the same position as
            // its column above, so adding or moving a column means editing both lists in step.
            string sql = @"INSERT INTO [ElectionViewPageViewModel]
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
           ,[ElectiveMethod_1]
           ,[ElectiveMethod_2]
           ,[CandidateProjects_1]
           ,[CandidateProjects_2]
           ,[CandidateProjects_3]
           ,[CandidateProjects_4]
           ,[CandidateProjects_5]
           ,[LimitMinutes]
           ,[LimitSeconds]
           ,[DisplayMode]
           ,[NumericalMode]
           ,[SignBinding]
           ,[Alignment]
           ,[IsDownloadTitle]
           ,[IsDownloadScoreSet]
           ,[IsDisplayTitle_In]
           ,[TitleString_In]
           ,[IsDisplayCandidateProjects_In]
           ,[IsDisplayPoll]
           ,[IsDisplayvotednumber_In]
           ,[Votednumberstring_In]
           ,[IsDisplayunvotednumber_In]
           ,[Unvotednumberstring_In]
           ,[IsDisplaythecountdown_In]
           ,[IsDisplayTitle_End]
           ,[TitleString_End]
           ,[IsDisplayResult]
           ,[ResultString]
           ,[IsDisplayCandidateProjects_End]
           ,[IsDisplayNumber_End]
           ,[Number]
           ,[IsDisplayThehighest]
           ,[ThehighestString]
           ,[Username]
           ,[ID]
           ,[SignID]
           ,[UseImage]
           ,[BJImages]
           ,[BJYanse]
           ,[UseImage_End]
           ,[BJImages_End]
           ,[BJYanse_End]
           ,[IsDisplayText_In]
           ,[TextInstead_In]
           ,[IsDisplayText_End]
           ,[TextInstead_End]
           ,[Shoudong]
           ,[Tuxingbili]
           ,[HuichangTuxingbili]
           ,[VenuelayoutModel])
     VALUES
           (@SerialNumber,@Appellation,@Remark," + Getbit(sm.IsDirectVote) + "," + Getbit(sm.IsCheckBeforeVote) + "," + Getbit(sm.IsAutomaticDisplay) + "," + Getbit(sm.IsManualDisplay) + "," + Getbit(sm.IsLasttime) + "," + Getbit(sm.IsFirstTime) + "," + Getbit(sm.IsAnonymousVotes) + "," + Getbit(sm.IsRealNameVotes) + "," + sm.Calculation.ToString() + "," + sm.ElectiveMethod_1.ToString() + "," + sm.ElectiveMethod_2.ToString() + ",@CandidateProjects_1,@CandidateProjects_2,@CandidateProjects_3,@CandidateProjects_4,@CandidateProjects_5," + sm.LimitMinutes.ToString() + "," + sm.LimitSeconds.ToString() + "," + sm.DisplayMode.ToString() + "," + sm.NumericalMode.ToString() + ",@SignBinding," + sm.Alignment.ToString() + ","
           + Getbit(sm.IsDownloadTitle) + "," + Getbit(sm.IsDownloadScoreSet) + "," + Getbit(sm.IsDisplayTitle_In) + ",@TitleString_In," + Getbit(sm.IsDisplayCandidateProjects_In) + "," + sm.IsDisplayPoll.ToString() + ","
           + Getbit(sm.IsDisplayvotednumber_In) + ",@Votednumberstring_In," + Getbit(sm.IsDisplayunvotednumber_In) + ",@Unvotednumberstring_In," + Getbit(sm.IsDisplaythecountdown_In) + ","
           + Getbit(sm.IsDisplayTitle_End) + ",@TitleString_End," + Getbit(sm.IsDisplayResult) + ",@ResultString," + Getbit(sm.IsDisplayCandidateProjects_End) + "," + sm.IsDisplayNumber_End.ToString() + "," + sm.Number.ToString()
           + "," + Getbit(sm.IsDisplayThehighest) + ",@ThehighestString,@Username,@ID,";
            // The value list is continued piece by piece from here so that the two optional image
            // columns can be left out together with their values.
            sql = sql + "@SignID,";
                // This fills the UseImage column, which comes right after SignID in the column
                // list.
                sql = sql + IsUse1 + ",";
                    // When there is no image, the BJImages column name is cut out of the column
                    // list and no value is added, which keeps the two lists the same length. The
                    // search text " ,[BJImages]" needs the closing bracket straight after
                    // BJImages, so it does not also match BJImages_End.
                    if (sm.UseImage)
                    sql = sql + "@ImageList,";   /////////   图片
                else
                    sql = sql.Replace(" ,[BJImages]", "");
                // BJYanse is always written, whether or not an image is used.
                sql = sql + "@BJYanse,";
                    // This fills the UseImage_End column, which follows BJYanse in the column
                    // list.
                    sql = sql + IsUse2 + ",";
                         // Same pattern as the first image: with UseImage_End false, both the
                         // BJImages_End column and its placeholder are left out.
                         if (sm.UseImage_End)
                    sql = sql + "@ImageList_End,";   /////////   图片
                else
                    sql = sql.Replace(" ,[BJImages_End]", "");
             // The two ratio values are formatted with the invariant culture so the decimal
             // separator is always a dot. For example, 1.5 is written as "1.5". Under a culture
             // that uses a comma it would come out as "1,5", which the VALUES list would read as
             // two separate values and shift every later column.
             sql = sql + "@BJYanse_End,"
                + Getbit(sm.IsDisplayText_In) + ","
                + "@TextInstead_In,"
                + Getbit(sm.IsDisplayText_End) + ","
                + "@TextInstead_End,"
                + sm.Shoudong.ToString() + ","
                + sm.Tuxingbili.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + sm.HuichangTuxingbili.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
                + Getbit(sm.VenuelayoutModel) + ")";

            // These ToString calls run before the try block. A null text property therefore throws
            // NullReferenceException straight to the caller instead of the wrapped exception used
            // below.
            string serialNumber = sm.SerialNumber.ToString();
            string appellation = sm.Appellation.ToString();
            string remark = sm.Remark.ToString();
            string candidate1 = sm.CandidateProjects_1.ToString();
            string candidate2 = sm.CandidateProjects_2.ToString();
            string candidate3 = sm.CandidateProjects_3.ToString();
            string candidate4 = sm.CandidateProjects_4.ToString();
            string candidate5 = sm.CandidateProjects_5.ToString();
            string signBinding = sm.SignBinding.ToString();
            string titleIn = sm.TitleString_In.ToString();
            string votedIn = sm.Votednumberstring_In.ToString();
            string unvotedIn = sm.Unvotednumberstring_In.ToString();
            string titleEnd = sm.TitleString_End.ToString();
            string resultString = sm.ResultString.ToString();
            string highestString = sm.ThehighestString.ToString();
            string textIn = sm.TextInstead_In.ToString();
            string textEnd = sm.TextInstead_End.ToString();

            try
            {
                // A new connection is opened for each call and closed when the using block ends,
                // so this method never shares a connection or transaction with the rest of the
                // class.
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();

                    SqlCeCommand cmd = DB.CreateCommand();
                    cmd.CommandText = sql;///SQL用法。
                    // Each placeholder from the SQL text is bound here by name. AddWithValue takes
                    // its type from the string value, so these columns receive text.
                    cmd.Parameters.AddWithValue("@SerialNumber", serialNumber);
                    cmd.Parameters.AddWithValue("@Appellation", appellation);
                    cmd.Parameters.AddWithValue("@Remark", remark);
                    cmd.Parameters.AddWithValue("@CandidateProjects_1", candidate1);
                    cmd.Parameters.AddWithValue("@CandidateProjects_2", candidate2);
                    cmd.Parameters.AddWithValue("@CandidateProjects_3", candidate3);
                    cmd.Parameters.AddWithValue("@CandidateProjects_4", candidate4);
                    cmd.Parameters.AddWithValue("@CandidateProjects_5", candidate5);
                    cmd.Parameters.AddWithValue("@SignBinding", signBinding);
                    cmd.Parameters.AddWithValue("@TitleString_In", titleIn);
                    cmd.Parameters.AddWithValue("@Votednumberstring_In", votedIn);
                    cmd.Parameters.AddWithValue("@Unvotednumberstring_In", unvotedIn);
                    cmd.Parameters.AddWithValue("@TitleString_End", titleEnd);
                    cmd.Parameters.AddWithValue("@ResultString", resultString);
                    cmd.Parameters.AddWithValue("@ThehighestString", highestString);
                    // A null here is stored as an empty string rather than as a database NULL. The
                    // same holds for ID, SignID and both colour fields.
                    cmd.Parameters.AddWithValue("@Username", sm.UserName ?? "");
                    cmd.Parameters.AddWithValue("@ID", sm.ID ?? "");
                    cmd.Parameters.AddWithValue("@SignID", sm.signID ?? "");
                    cmd.Parameters.AddWithValue("@BJYanse", sm.BJYanse ?? "");
                    cmd.Parameters.AddWithValue("@BJYanse_End", sm.BJYanse_End ?? "");
                    cmd.Parameters.AddWithValue("@TextInstead_In", textIn);
                    cmd.Parameters.AddWithValue("@TextInstead_End", textEnd);

                    // The image parameters are added under the same conditions that added
                    // @ImageList and @ImageList_End to the SQL. If the two checks ever differ, the
                    // command would have a placeholder with no value, or a value with no
                    // placeholder.
                    if (sm.UseImage)
                    {
                        cmd.Parameters.Add("ImageList", SqlDbType.Image);
                        cmd.Parameters["ImageList"].Value = sm.BJImages;

                    }
                    if (sm.UseImage_End)
                    {
                        cmd.Parameters.Add("ImageList_End", SqlDbType.Image);
                        cmd.Parameters["ImageList_End"].Value = sm.BJImages_End;
                    }
                    // The row is inserted in one statement. Nothing here checks for an existing
                    // row with the same ID, which is why the update path deletes first.
                    cmd.ExecuteNonQuery();     ///进行数据的基本操作....
                }
            }
            catch (Exception ex)
            {
                // The new exception carries only the original's ToString text, including its stack
                // trace as a string. The original exception type is not kept, so callers can only
                // catch Exception.
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// 修改选举结果页
        /// </summary>
        /// <param name="sm"></param>
        public void UpdateElectionViewPageViewModel(DataClass.VoteViewModel.ElectionViewPageViewModel sm)
        {
            // The old row is removed by ID and then the whole model is inserted again. Each call
            // opens its own connection with no shared transaction, so if the insert fails after
            // the delete has run, the page row is gone.
            DeleteElectionViewPageViewModel(sm);
            AddElectionViewPageViewModel(sm);
        }

        /// <summary>
        /// 删除选举结果页
        /// </summary>
        /// <param name="vm"></param>
        public void DeleteElectionViewPageViewModel(DataClass.VoteViewModel.ElectionViewPageViewModel vm)
        {
            // Deletes every page row whose ID matches. A null ID becomes an empty string, which
            // matches rows stored with an empty ID.
            string sql = "DELETE  FROM ElectionViewPageViewModel WHERE ID = @ID";
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    cmd.CommandText = sql;///SQL用法。
                    cmd.Parameters.AddWithValue("@ID", vm.ID ?? "");
                    cmd.ExecuteNonQuery();     ///进行数据的基本操作....
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// 刪除选举结果页
        /// </summary>
        public void DeleteElectionViewPageViewModel(string name)
        {
            // Deletes all page rows of one user, whatever their IDs. A null name matches rows
            // whose Username is an empty string.
            string sql = "DELETE  FROM ElectionViewPageViewModel WHERE Username = @Username";
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    cmd.CommandText = sql;///SQL用法。
                    cmd.Parameters.AddWithValue("@Username", name ?? "");
                    cmd.ExecuteNonQuery();     ///进行数据的基本操作....
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// 删除整个选举结果页
        /// </summary>
        public void DeleteElectionViewPageViewModel()
        {
            // With no WHERE clause this clears the whole page table for all users.
            string sql = "DELETE  FROM ElectionViewPageViewModel";
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    cmd.CommandText = sql;///SQL用法。
                    cmd.ExecuteNonQuery();     ///进行数据的基本操作....
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        #region 字体相关

        /// <summary>
        /// 查询选举结果页字体
        /// </summary>
        /// <param name="username">用户名</param>
        /// <returns>字体</returns>
        public Dictionary<string, UserFontViewModel> GetElectionViewPagefont(string username, string str)
        {
            // Builds a map from font id to font settings for every font row that belongs to the
            // given user name.
            Dictionary<string, UserFontViewModel> dicfonts = new Dictionary<string, UserFontViewModel>();
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    cmd.CommandText = "select * from ElectionViewPagefont where Username = @Username";
                    cmd.Parameters.AddWithValue("@Username", username ?? "");
                    // The reader is read by column position, so the code depends on the table's
                    // column order: 0 is the font id, 1 the family, 2 the style, 3 the size, 4 the
                    // colour and 5 the height.
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        UserFontViewModel userfont = new UserFontViewModel();
                        string fontid = "";
                        fontid = Getstring(reader, 0);
                        userfont._FontFamily = Getstring(reader, 1);
                        // Style, size and height are parsed from the cell's text. A NULL cell
                        // gives DBNull, whose text is empty, so int.Parse would throw
                        // FormatException, and the try block wraps it.
                        userfont._FontStyle = int.Parse((reader.GetValue(2)).ToString());
                        userfont._FontSize = int.Parse((reader.GetValue(3)).ToString());
                        userfont.FontColor = Getstring(reader, 4);
                        userfont.FontHeight = int.Parse((reader.GetValue(5)).ToString());
                        // Dictionary.Add throws on a repeated key. If the filtered rows share a
                        // font id, for example when one user owns fonts for two pages, the whole
                        // read fails instead of keeping one of them.
                        dicfonts.Add(fontid, userfont);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            // Returns an empty map when no row matches; it never returns null.
            return dicfonts;
        }

        /// <summary>
        /// Same reader as the user-name overload, but filtered on the page ID. It produces the same
        /// map of font id to settings.
        /// </summary>
        public Dictionary<string, UserFontViewModel> GetElectionViewPagefont(string _id)
        {
            Dictionary<string, UserFontViewModel> dicfonts = new Dictionary<string, UserFontViewModel>();
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    cmd.CommandText = "select * from ElectionViewPagefont where ElectionViewPageID = @ElectionViewPageID";
                    cmd.Parameters.AddWithValue("@ElectionViewPageID", _id ?? "");
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        UserFontViewModel userfont = new UserFontViewModel();
                        string fontid = "";
                        fontid = Getstring(reader, 0);
                        userfont._FontFamily = Getstring(reader, 1);
                        userfont._FontStyle = int.Parse((reader.GetValue(2)).ToString());
                        userfont._FontSize = int.Parse((reader.GetValue(3)).ToString());
                        userfont.FontColor = Getstring(reader, 4);
                        userfont.FontHeight = int.Parse((reader.GetValue(5)).ToString());
                        dicfonts.Add(fontid, userfont);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return dicfonts;
        }
        /// <summary>
        /// Reads every font row in the table. Here the numeric columns pass through Getstring
        /// before int.Parse, unlike the filtered overloads, which call GetValue directly.
        /// </summary>
        public Dictionary<string, UserFontViewModel> GetElectionViewPagefont()
        {
            Dictionary<string, UserFontViewModel> dicfonts = new Dictionary<string, UserFontViewModel>();
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    cmd.CommandText = "select * from ElectionViewPagefont";
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        UserFontViewModel userfont = new UserFontViewModel();
                        string fontid = "";
                        fontid = Getstring(reader, 0);
                        userfont._FontFamily = Getstring(reader, 1);
                        userfont._FontStyle = int.Parse(Getstring(reader, 2));
                        userfont._FontSize = int.Parse(Getstring(reader, 3));
                        userfont.FontColor = Getstring(reader, 4);
                        userfont.FontHeight = int.Parse(Getstring(reader, 5));
                        dicfonts.Add(fontid, userfont);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return dicfonts;
        }
        /// <summary>
        /// 添加选举结果页字体
        /// </summary>
        /// <param name="fonts">字体</param>
        /// <param name="strs">名字</param>
        /// <param name="username">用户名</param>
        /// <param name="id">选举结果页id</param>
        public void AddElectionViewPagefont(UserFontViewModel[] fonts, string[] strs, string username, string id)
        {
            // Inserts one ElectionViewPagefont row for each entry in fonts. The same user name and
            // page ID are stamped on every row.
            string sql = @"INSERT INTO [ElectionViewPagefont]
                       ([FontID]
                       ,[_FontFamily]
                       ,[_FontStyle]
                       ,[_FontSize]
                       ,[FontColor]
                       ,[FontHeight]
                       ,[Username]
                       ,[ElectionViewPageID])
                 VALUES
                       (@FontID,@_FontFamily,@_FontStyle,@_FontSize,@FontColor,@FontHeight,@Username,@ElectionViewPageID)";
            using (SqlCeConnection DB = new SqlCeConnection(databasePath))
            {
                DB.Open();
                SqlCeCommand cmd = DB.CreateCommand();
                cmd.CommandText = sql;///SQL用法。
                // The eight parameters are created once with fixed types and sizes, in the same
                // order as the placeholders. The loop below fills them by index 0 to 7, so that
                // order must not change.
                SqlCeParameter param = null;
                param = new SqlCeParameter("@FontID", SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(param);
                cmd.Parameters["@FontID"].Size = 100;
                param = new SqlCeParameter("@_FontFamily", SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(param);
                cmd.Parameters["@_FontFamily"].Size = 100;
                param = new SqlCeParameter("@_FontStyle", SqlDbType.Int);
                cmd.Parameters.Add(param);
                param = new SqlCeParameter("@_FontSize", SqlDbType.Int);
                cmd.Parameters.Add(param);
                param = new SqlCeParameter("@FontColor", SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(param);
                cmd.Parameters["@FontColor"].Size = 100;
                param = new SqlCeParameter("@FontHeight", SqlDbType.Int);
                cmd.Parameters.Add(param);
                param = new SqlCeParameter("@Username", SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(param);
                cmd.Parameters["@Username"].Size = 100;
                param = new SqlCeParameter("@ElectionViewPageID", SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(param);
                cmd.Parameters["@ElectionViewPageID"].Size = 100;
                // The command is prepared once and then run again for each font with new parameter
                // values.
                cmd.Prepare();

                // The loop is driven by fonts.Length, and strs[i] supplies the font id of
                // fonts[i]. strs must therefore have at least as many entries as fonts, or the
                // indexing throws.
                int length = fonts.Length;
                for (int i = 0; i < length; i++)
                {
                    cmd.Parameters[0].Value = strs[i];
                    cmd.Parameters[1].Value = fonts[i]._FontFamily;
                    cmd.Parameters[2].Value = fonts[i]._FontStyle;
                    cmd.Parameters[3].Value = fonts[i]._FontSize;
                    cmd.Parameters[4].Value = fonts[i].FontColor;
                    cmd.Parameters[5].Value = fonts[i].FontHeight;
                    // A null user name or ID is passed through as is here, not turned into an
                    // empty string as in the other methods.
                    cmd.Parameters[6].Value = username;
                    cmd.Parameters[7].Value = id;
                    cmd.ExecuteNonQuery();     ///进行数据的基本操作....
                }

            }
        }
        /// <summary>
        /// 删除选举结果页字体
        /// </summary>
        /// <param name="id">选举结果页id</param>
        public void DeleteElectionViewPagefont(string id)
        {
            // Removes all font rows of one page. Callers that rewrite a page's fonts would call
            // this before AddElectionViewPagefont, so that ids already in the table are not added
            // again.
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    string sql = "DELETE  FROM ElectionViewPagefont WHERE ElectionViewPageID = @ElectionViewPageID";
                    cmd.CommandText = sql;///SQL用法。
                    cmd.Parameters.AddWithValue("@ElectionViewPageID", id ?? "");
                    cmd.ExecuteNonQuery();     ///进行数据的基本操作....
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
        /// <summary>
        /// Deletes by user name only; the second argument is not used in the query.
        /// </summary>
        public void DeleteElectionViewPagefont(string username, string str)
        {
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    string sql = "DELETE  FROM ElectionViewPagefont WHERE Username = @Username";
                    cmd.CommandText = sql;///SQL用法。
                    cmd.Parameters.AddWithValue("@Username", username ?? "");
                    cmd.ExecuteNonQuery();     ///进行数据的基本操作...
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Clears the font table for all pages and all users.
        /// </summary>
        public void DeleteElectionViewPagefont()
        {
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    string sql = "DELETE  FROM ElectionViewPagefont ";
                    cmd.CommandText = sql;///SQL用法。
                    cmd.ExecuteNonQuery();     ///进行数据的基本操作...
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        #endregion

        #region 选举结果页显示信息
        /// <summary>
        /// 获取选举结果页信息
        /// </summary>
        /// <param name="username">用户名</param>
        public Dictionary<string, string[]> GetElectionViewPageFonts(string username, string str)
        {
            // Map from the value in column 0 to the eleven values in columns 1 to 9 and 11 to 12.
            Dictionary<string, string[]> pagefontsinfomation = new Dictionary<string, string[]>();
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    cmd.CommandText = "select * from ElectionViewPageFonts where Username= @Username";
                    cmd.Parameters.AddWithValue("@Username", username ?? "");
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // Columns 1 to 9 and 11 to 12 are read, as the unfiltered overload does.
                        string[] strs = new string[11];
                        // Column 0 of each row becomes the dictionary key. Later rows with the
                        // same key throw on Add.
                        string titleFontId = "";

                        titleFontId = Getstring(reader, 0);

                        for (int i = 0; i < 11; i++)
                        {
                            // Column 10 is skipped by the index shift. For example, i = 8 reads
                            // column 9, i = 9 reads column 11 and i = 10 reads column 12.
                            strs[i] = Getstring(reader, i < 9 ? i + 1 : i + 2);
                        }
                        // Each key maps to its own new array, so changing one entry's array does
                        // not affect another.
                        pagefontsinfomation.Add(titleFontId, strs);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
            return pagefontsinfomation;
        }


        /// <summary>
        /// Same mapping as the user-name overload, but filtered on the page ID.
        /// </summary>
        public Dictionary<string, string[]> GetElectionViewPageFonts(string _id)
        {
            Dictionary<string, string[]> pagefontsinfomation = new Dictionary<string, string[]>();
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    cmd.CommandText = "select * from ElectionViewPageFonts where ElectionViewPageID= @ElectionViewPageID";
                    cmd.Parameters.AddWithValue("@ElectionViewPageID", _id ?? "");
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        string[] strs = new string[11];
                        string titleFontId = "";

                        titleFontId = Getstring(reader, 0);

                        for (int i = 0; i < 11; i++)
                        {
                            // The mapping is the same: slots 0 to 8 take columns 1 to 9, and slots
                            // 9 and 10 take columns 11 and 12.
                            strs[i] = Getstring(reader, i < 9 ? i + 1 : i + 2);
                        }
                        pagefontsinfomation.Add(titleFontId, strs);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
            return pagefontsinfomation;
        }
        /// <summary>
        /// Reads every page-font row in the table with no filter.
        /// </summary>
        public Dictionary<string, string[]> GetElectionViewPageFonts()
        {
            Dictionary<string, string[]> pagefontsinfomation = new Dictionary<string, string[]>();
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    cmd.CommandText = "select * from ElectionViewPageFonts";
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // Every overload returns eleven values per row.
                        string[] strs = new string[11];
                        string titleFontId = "";

                        titleFontId = Getstring(reader, 0);

                        for (int i = 0; i < 11; i++)
                        {
                            // Written as an if/else, but this gives the same column shift as the
                            // conditional expression in the other two overloads.
                            if (i < 9)
                            {
                                strs[i] = Getstring(reader, i + 1);
                            }
                            else
                            {
                                strs[i] = Getstring(reader, i + 2);
                            }
                        }
                        pagefontsinfomation.Add(titleFontId, strs);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
            return pagefontsinfomation;
        }

        /// <summary>
        /// 添加选举结果页字体信息
        /// </summary>
        /// <param name="id">选举结果页id</param>
        /// <param name="strs">添加字体Id</param>
        /// <param name="username">用户名</param>
        public void AddElectionViewPageFonts(string id, string[] strs, string username)
        {
            // The column list names ElectionViewPageID, eleven font columns and Username. Only the
            // font placeholders are generated from strs, so the counts line up only when strs has
            // exactly eleven entries.
            string sql = @"INSERT INTO [ElectionViewPageFonts]
                           ([ElectionViewPageID]
                           ,[Font_01]
                           ,[Font_02]
                           ,[Font_03]
                           ,[Font_04]
                           ,[Font_05]
                           ,[Font_06]
                           ,[Font_07]
                           ,[Font_08]
                           ,[Font_09]
                           ,[Font_10]
                           ,[Font_11]
                           ,[Username])
                     VALUES
                           (@ElectionViewPageID,";
            // Placeholders are numbered from zero, while the column names start at 01. For a
            // three-entry strs the text grows by "@Font0,@Font1,@Font2," and @Font0 lands in
            // Font_01.
            int length = strs.Length;
            for (int i = 0; i < length; i++)
            {
                sql += "@Font";
                sql += i.ToString();
                sql += ",";
            }
            // Username closes the list with no trailing comma, because each font placeholder
            // already ended with one.
            sql += "@Username";
            sql += ")";
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    cmd.CommandText = sql;///SQL用法。
                    // Null arguments are stored as empty strings, so later reads by ID or user
                    // name match them with an empty key.
                    cmd.Parameters.AddWithValue("@ElectionViewPageID", id ?? "");
                    for (int i = 0; i < length; i++)
                    {
                        // The names bound here are built the same way as the placeholders above,
                        // so each strs[i] reaches the placeholder with the same index. A null
                        // entry is stored as an empty string.
                        cmd.Parameters.AddWithValue("@Font" + i.ToString(), strs[i] ?? "");
                    }
                    cmd.Parameters.AddWithValue("@Username", username ?? "");
                    cmd.ExecuteNonQuery();     ///进行数据的基本操作....
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// 删除选举结果页字体
        /// </summary>
        /// <param name="id">选举结果页id</param>
        public void DeleteElectionViewPageFonts(string id)
        {
            // Deletes the page-font row or rows of one page ID.
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    string sql = "DELETE  FROM ElectionViewPageFonts WHERE ElectionViewPageID = @ElectionViewPageID";
                    cmd.CommandText = sql;///SQL用法。
                    cmd.Parameters.AddWithValue("@ElectionViewPageID", id ?? "");
                    cmd.ExecuteNonQuery();     ///进行数据的基本操作....
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// Deletes by user name only; the second argument is not used in the query.
        /// </summary>
        public void DeleteElectionViewPageFonts(string username, string str)
        {
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    string sql = "DELETE  FROM ElectionViewPageFonts WHERE Username = @Username";
                    cmd.CommandText = sql;///SQL用法。
                    cmd.Parameters.AddWithValue("@Username", username ?? "");
                    cmd.ExecuteNonQuery();     ///进行数据的基本操作...
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Clears the page-font table for every page and user.
        /// </summary>
        public void DeleteElectionViewPageFonts()
        {
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    string sql = "DELETE  FROM ElectionViewPageFonts";
                    cmd.CommandText = sql;///SQL用法。
                    cmd.ExecuteNonQuery();     ///进行数据的基本操作...
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        #endregion
        #endregion
        #region 副屏内容操作（背景图和文字等信息）
        /// <summary>
        /// 获取副屏信息
        /// </summary>
        /// <returns>获取副屏信息</returns>
        public List<ViceScreen> GetViceScreen()
        {
            // Returns every secondary-screen row except those used for the venue layout. The
            // result is a new list that is empty when nothing matches.
            List<ViceScreen> viceScreens = new List<ViceScreen>();
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    // A row is dropped when either Mingcheng or Bianhao equals 'VenueLayout'.
                    // Under SQL comparison rules, a row with NULL in either column also fails the
                    // != test and is left out.
                    cmd.CommandText = "select * from " +
                        "ViceScreen where Mingcheng != 'VenueLayout' AND Bianhao != 'VenueLayout'";
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        ViceScreen vice = new ViceScreen();
                        // The fields are read by position: 0 Bianhao, 1 Mingcheng, 2 Beizhu, 3 and
                        // 4 the height and width, 5 the background, 6 the user name, 7 the image
                        // bytes and 8 the ID. This order must match the table.
                        vice.Bianhao = Getstring(reader, 0);
                        vice.Mingcheng = Getstring(reader, 1);
                        vice.Beizhu = Getstring(reader, 2);
                        vice.Height = Getint(reader, 3);
                        vice.Width = Getint(reader, 4);
                        vice.Background = Getstring(reader, 5);
                        vice.Username = Getstring(reader, 6);
                        // Column 7 is read as bytes into ImagePath, so the image data itself is
                        // stored in the row, despite the property name.
                        vice.ImagePath = Getbytes(reader, 7);
                        vice.ID = Getstring(reader, 8);
                        viceScreens.Add(vice);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return viceScreens;
        }

        /// <summary>
        /// 获取副屏信息
        /// </summary>
        /// <param name="name">用户名</param>
        /// <returns>获取副屏信息</returns>
        public List<ViceScreen> GetViceScreen(string name)
        {
            // Limits the rows to one user. Unlike the unfiltered overload, it does not exclude
            // VenueLayout rows.
            List<ViceScreen> viceScreens = new List<ViceScreen>();
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    // Bianhao != '' drops rows with an empty Bianhao, and rows where it is NULL
                    // fail the comparison too. A null name argument matches rows whose Username is
                    // empty.
                    cmd.CommandText = "select * from " +
                        "ViceScreen  where Bianhao != '' and Username = @Username";
                    cmd.Parameters.AddWithValue("@Username", name ?? "");
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        ViceScreen vice = new ViceScreen();
                        vice.Bianhao = Getstring(reader, 0);
                        vice.Mingcheng = Getstring(reader, 1);
                        vice.Beizhu = Getstring(reader, 2);
                        vice.Height = Getint(reader, 3);
                        vice.Width = Getint(reader, 4);
                        vice.Background = Getstring(reader, 5);
                        vice.Username = Getstring(reader, 6);
                        vice.ImagePath = Getbytes(reader, 7);
                        vice.ID = Getstring(reader, 8);
                        viceScreens.Add(vice);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return viceScreens;
        }

        /// <summary>
        /// 获取副屏信息
        /// </summary>
        /// <param name="id">副屏ID</param>
        /// <returns>获取副屏信息</returns>
        public ViceScreen GetViceScreenFromID(string id)
        {
            // Starts as null and stays null when no row has this ID, so callers must check for
            // null.
            ViceScreen vice = null;
            try
            {
                using (SqlCeConnection DB = new SqlCeConnection(databasePath))
                {
                    DB.Open();
                    SqlCeCommand cmd = DB.CreateCommand();
                    cmd.CommandText = "select * from " +
                        "ViceScreen  where ID = @ID";
                    cmd.Parameters.AddWithValue("@ID", id ?? "");
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    // Each matching row replaces the object built from the row before it, so with
                    // several rows of one ID the last row read is returned.
                    while (reader.Read())
                    {
                        vice = new ViceScreen();
                        vice.Bianhao = Getstring(reader, 0);
                        vice.Mingcheng = Getstring(reader, 1);
                        vice.Beizhu = Getstring(reader, 2);
                        vice.Height = Getint(reader, 3);
                        vice.Width = Getint(reader, 4);
                        vice.Background = Getstring(reader, 5);
                        vice.Username = Getstring(reader, 6);
                        vice.ImagePath = Getbytes(reader, 7);
                        vice.ID = Getstring(reader, 8);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            // Returns the single screen object built above or null. The reader and connection are
            // already closed at this point, and the object holds copied field values only.
            return vice;
        }
        #endregion
    }
}
