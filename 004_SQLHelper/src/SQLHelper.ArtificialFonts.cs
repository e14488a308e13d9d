/*
 * Stores and loads font settings for artificial view pages, and loads election vote page settings,
 * in the SQL Server Compact database named by databasePath. It uses two font tables:
 * ArtificialViewPagefont holds one row per font with typed columns, and ArtificialViewPageFonts
 * holds one row per page with eight font string columns. Each method opens its own connection,
 * runs one statement or one reader loop, and disposes the connection when the using block ends, so
 * no state is shared between calls except the database file. Readers map columns by ordinal
 * position through the Getstring, GetByte, Getint, Getfloat, Getbool and Getbytes methods. Most
 * methods catch any failure and rethrow it as a plain Exception whose message is the original
 * exception's full text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SQLHelper.UserControlViewModel;
using SQLHelper.DataClass.VoteViewModel;
namespace SQLHelper
{
    public partial class SQLHelper
    {
        #region ArtificialViewPagefont
        /// <summary>
        /// 增加字体
        /// </summary>
        public void AddArtificialViewPagefont(UserFontViewModel[] fonts, string[] strs, string username, string id)
        {
            // Named parameters in the VALUES list; the loop below fills them by index 0 to 7, so
            // their order must match the order the parameters are added to the command.
            string strSql = @"INSERT INTO [ArtificialViewPagefont]
                       ([FontID]
                       ,[_FontFamily]
                       ,[_FontStyle]
                       ,[_FontSize]
                       ,[FontColor]
                       ,[FontHeight]
                       ,[Username]
                       ,[ArtificialViewPageID])
                 VALUES
                       (@FontID,@_FontFamily,@_FontStyle,@_FontSize,@FontColor,@FontHeight,@Username,@ArtificialViewPageID)";
            // One connection serves every row in the batch. The command is prepared once and then
            // executed once per font with new values. Failures here are not caught, so they reach
            // the caller with their original exception type.
            using (System.Data.SqlServerCe.SqlCeConnection con = new System.Data.SqlServerCe.SqlCeConnection(databasePath))
            {
                con.Open();
                System.Data.SqlServerCe.SqlCeCommand cmd = con.CreateCommand();
                cmd.CommandText = strSql;
                System.Data.SqlServerCe.SqlCeParameter param = null;
                // Parameters are added in the same order as the VALUES list. FontID, font family,
                // colour, user name and page ID are NVarChar(100); style, size and height are Int.
                param = new System.Data.SqlServerCe.SqlCeParameter("@FontID", System.Data.SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(param);
                cmd.Parameters["@FontID"].Size = 100;
                param = new System.Data.SqlServerCe.SqlCeParameter("@_FontFamily", System.Data.SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(param);
                cmd.Parameters["@_FontFamily"].Size = 100;
                param = new System.Data.SqlServerCe.SqlCeParameter("@_FontStyle", System.Data.SqlDbType.Int);
                cmd.Parameters.Add(param);
                param = new System.Data.SqlServerCe.SqlCeParameter("@_FontSize", System.Data.SqlDbType.Int);
                cmd.Parameters.Add(param);
                param = new System.Data.SqlServerCe.SqlCeParameter("@FontColor", System.Data.SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(param);
                cmd.Parameters["@FontColor"].Size = 100;
                param = new System.Data.SqlServerCe.SqlCeParameter("@FontHeight", System.Data.SqlDbType.Int);
                cmd.Parameters.Add(param);
                param = new System.Data.SqlServerCe.SqlCeParameter("@Username", System.Data.SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(param);
                cmd.Parameters["@Username"].Size = 100;
                param = new System.Data.SqlServerCe.SqlCeParameter("@ArtificialViewPageID", System.Data.SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(param);
                cmd.Parameters["@ArtificialViewPageID"].Size = 100;
                // Prepare runs after all eight parameters have their types and sizes fixed, so
                // each loop pass only has to change values.
                cmd.Prepare();
                // Loop count comes from fonts, and strs is indexed in step with it, so strs needs
                // at least as many entries as fonts or an IndexOutOfRangeException stops the
                // batch. Example: 3 fonts with 3 ids insert 3 rows that share the same username
                // and page id. An empty fonts array inserts nothing. Rows run without a
                // transaction, so if row 2 of 3 fails, row 1 stays in the table.
                for (int j = 0, r = fonts.Length; j < r; j++)
                {
                    // The FontID of row j is taken from strs[j], not from the font object itself.
                    cmd.Parameters[0].Value = strs[j];
                    cmd.Parameters[1].Value = fonts[j]._FontFamily;
                    cmd.Parameters[2].Value = fonts[j]._FontStyle;
                    cmd.Parameters[3].Value = fonts[j]._FontSize;
                    cmd.Parameters[4].Value = fonts[j].FontColor;
                    cmd.Parameters[5].Value = fonts[j].FontHeight;
                    // Username and page ID are the same for every row in the batch. Unlike the
                    // other methods, they are not replaced with an empty string when null.
                    cmd.Parameters[6].Value = username;
                    cmd.Parameters[7].Value = id;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 删除字体
        /// </summary>
        public void DeleteArtificialViewPagefont(string id)
        {
            // Removes every per-font row of one page. A null id is sent as an empty string, so it
            // matches only rows whose page ID is empty.
            try
            {
                using (System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(databasePath))
                {
                    connection.Open();
                    System.Data.SqlServerCe.SqlCeCommand command = connection.CreateCommand();
                    string sql = "DELETE  FROM ArtificialViewPagefont WHERE ArtificialViewPageID = @ArtificialViewPageID";
                    command.CommandText = sql;
                    command.Parameters.AddWithValue("@ArtificialViewPageID", id ?? string.Empty);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception error)
            {
                // The new Exception carries the original's ToString text (type, message and stack)
                // as its message but no InnerException. Callers can therefore only catch Exception
                // and cannot test for the original type.
                throw new Exception(error.ToString());
            }
        }
        /// <summary>
        /// 删除字体
        /// </summary>
        public void DeleteArtificialViewPagefont(string username, string str)
        {
            try
            {
                using (System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(databasePath))
                {
                    connection.Open();
                    System.Data.SqlServerCe.SqlCeCommand command = connection.CreateCommand();
                    // Removes every per-font row belonging to the user across all of that user's
                    // pages. A null username matches rows with an empty Username.
                    command.CommandText = "DELETE  FROM ArtificialViewPagefont WHERE Username = @Username";
                    command.Parameters.AddWithValue("@Username", username ?? string.Empty);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception error)
            {
                throw new Exception(error.ToString());
            }

        }
        /// <summary>
        /// 删除字体
        /// </summary>
        public void DeleteArtificialViewPagefont()
        {
            try
            {
                using (System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(databasePath))
                {
                    connection.Open();
                    System.Data.SqlServerCe.SqlCeCommand command = connection.CreateCommand();
                    // No WHERE clause, so every per-font row of every user and page is deleted.
                    command.CommandText = "DELETE  FROM ArtificialViewPagefont ";
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception error)
            {
                throw new Exception(error.ToString());
            }
        }

        /// <summary>
        /// 从数据库当中读取字体数据
        /// </summary>
        /// <param name="username">用户名</param>
        public Dictionary<string, string[]> GetArtificialViewPageFonts(string username, string str)
        {
            // Result is keyed by the first column of each row. It stays empty, rather than null,
            // when no rows match.
            Dictionary<string, string[]> dictFonts = new Dictionary<string, string[]>();
            try
            {
                using (System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(databasePath))
                {
                    connection.Open();
                    System.Data.SqlServerCe.SqlCeCommand command = connection.CreateCommand();
                    // Reads the eight-column ArtificialViewPageFonts table written by
                    // AddArtificialViewPageFonts, not the per-font table written by
                    // AddArtificialViewPagefont.
                    command.CommandText = "select * from ArtificialViewPageFonts where Username= @Username";
                    command.Parameters.AddWithValue("@Username", username ?? string.Empty);
                    System.Data.SqlServerCe.SqlCeDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        // SELECT * returns columns in table order. If that order is the one the
                        // insert below lists, ordinal 0 is the page ID, ordinals 1 to 8 are
                        // Font_01 to Font_08, and Username at ordinal 9 is not copied.
                        string[] strs = new string[8];
                        string id = "";
                        id = Getstring(reader, 0);
                        for (int j = 0; j < 8; j++)
                        {
                            strs[j] = Getstring(reader, (j + 1));
                        }
                        // Dictionary.Add throws ArgumentException on a repeated key. If the user
                        // has two rows with the same page ID, the whole read fails and that
                        // exception comes back wrapped by the catch below.
                        dictFonts.Add(id, strs);
                    }
                }
            }
            catch (Exception error)
            {
                throw new Exception(error.ToString());
            }
            return dictFonts;
        }
        /// <summary>
        /// 从数据库获取字体数据
        /// </summary>
        /// <param name="_id">ID</param>
        public Dictionary<string, string[]> GetArtificialViewPageFonts(string _id)
        {
            // Same mapping as the username overload, but filtered by page ID. Normally this
            // returns at most one entry, and it fails if the page has duplicate rows.
            Dictionary<string, string[]> dictFonts = new Dictionary<string, string[]>();
            try
            {
                using (System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(databasePath))
                {
                    connection.Open();
                    System.Data.SqlServerCe.SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = "select * from ArtificialViewPageFonts where ArtificialViewPageID= @ArtificialViewPageID";
                    // A null id is sent as an empty string, so it matches only rows whose page ID
                    // is empty.
                    command.Parameters.AddWithValue("@ArtificialViewPageID", _id ?? string.Empty);
                    System.Data.SqlServerCe.SqlCeDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        string[] strs = new string[8];
                        string id = "";
                        id = Getstring(reader, 0);
                        for (int j = 0; j < 8; j++)
                        {
                            strs[j] = Getstring(reader, (j + 1));
                        }
                        dictFonts.Add(id, strs);
                    }
                }
            }
            catch (Exception error)
            {
                throw new Exception(error.ToString());
            }
            return dictFonts;
        }
        /// <summary>
        /// 从数据库获取所有字体数据
        /// </summary>
        public Dictionary<string, string[]> GetArtificialViewPageFonts()
        {
            // Loads every row of ArtificialViewPageFonts regardless of user. One repeated page ID
            // anywhere in the table makes the call throw.
            Dictionary<string, string[]> dictFonts = new Dictionary<string, string[]>();
            try
            {
                using (System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(databasePath))
                {
                    connection.Open();
                    System.Data.SqlServerCe.SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = "select * from ArtificialViewPageFonts";
                    System.Data.SqlServerCe.SqlCeDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        string[] strs = new string[8];
                        string id = "";
                        id = Getstring(reader, 0);
                        for (int j = 0; j < 8; j++)
                        {
                            strs[j] = Getstring(reader, (j + 1));
                        }
                        dictFonts.Add(id, strs);
                    }
                }
            }
            catch (Exception error)
            {
                throw new Exception(error.ToString());
            }

            return dictFonts;
        }
        #endregion

        #region ArtificialViewPageFonts
        /// <summary>
        /// 增加字体
        /// </summary>
        public void AddArtificialViewPageFonts(string id, string[] strs, string username)
        {
            // Column list is fixed at ten columns, but the VALUES list is built from strs. It gets
            // the page ID, one placeholder per string and the username, so strs must hold exactly
            // 8 entries for the counts to agree, otherwise the database rejects the statement.
            // Example: 8 strings give "(@ArtificialViewPageID,@Font0,...,@Font7,@Username)".
            string strSql = @"INSERT INTO [ArtificialViewPageFonts]
                           ([ArtificialViewPageID]
                           ,[Font_01]
                           ,[Font_02]
                           ,[Font_03]
                           ,[Font_04]
                           ,[Font_05]
                           ,[Font_06]
                           ,[Font_07]
                           ,[Font_08]
                           ,[Username])
                     VALUES
                           (@ArtificialViewPageID,";
            // A null strs throws NullReferenceException here, before the try block, so it is not
            // wrapped.
            for (int j = 0, r = strs.Length; j < r; j++)
            {
                // Placeholder names are zero-based while columns are numbered 01 to 08. They are
                // matched by position only, so @Font0 fills Font_01 and @Font7 fills Font_08.
                strSql += "@Font" + j;
                // Every placeholder gets a trailing comma, because @Username always closes the
                // list.
                strSql += ",";
            }

            strSql += "@Username)";
            try
            {
                using (System.Data.SqlServerCe.SqlCeConnection con = new System.Data.SqlServerCe.SqlCeConnection(databasePath))
                {
                    con.Open();
                    System.Data.SqlServerCe.SqlCeCommand cmd = con.CreateCommand();
                    cmd.CommandText = strSql;
                    cmd.Parameters.AddWithValue("@ArtificialViewPageID", id ?? string.Empty);
                    // Parameters are added under the same generated names as the placeholders.
                    // Null strings are stored as empty strings, so reads never see null font
                    // values written by this method.
                    for (int j = 0, r = strs.Length; j < r; j++)
                    {
                        cmd.Parameters.AddWithValue("@Font" + j, strs[j] ?? string.Empty);
                    }
                    cmd.Parameters.AddWithValue("@Username", username ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception error)
            {
                throw new Exception(error.ToString());
            }
        }

        /// <summary>
        /// 从数据库删除字符串
        /// </summary>
        public void DeleteArtificialViewPageFonts(string id)
        {
            try
            {
                using (System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(databasePath))
                {
                    connection.Open();
                    System.Data.SqlServerCe.SqlCeCommand command = connection.CreateCommand();
                    // Removes the page's row from ArtificialViewPageFonts only; the per-font rows
                    // in ArtificialViewPagefont are deleted by the methods above.
                    string sql = "DELETE  FROM ArtificialViewPageFonts WHERE ArtificialViewPageID = @ArtificialViewPageID";
                    command.CommandText = sql;
                    command.Parameters.AddWithValue("@ArtificialViewPageID", id ?? string.Empty);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception error)
            {
                throw new Exception(error.ToString());
            }
        }

        /// <summary>
        /// 从数据库删除字符串
        /// </summary>
        public void DeleteArtificialViewPageFonts(string username, string str)
        {
            try
            {
                using (System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(databasePath))
                {
                    connection.Open();
                    System.Data.SqlServerCe.SqlCeCommand command = connection.CreateCommand();
                    // Removes every page row of the user from ArtificialViewPageFonts. A null
                    // username matches rows with an empty Username.
                    command.CommandText = "DELETE  FROM ArtificialViewPageFonts WHERE Username = @Username";
                    command.Parameters.AddWithValue("@Username", username ?? string.Empty);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception error)
            {
                throw new Exception(error.ToString());
            }
        }
        /// <summary>
        /// 从数据库删除字符串
        /// </summary>
        public void DeleteArtificialViewPageFonts()
        {
            try
            {
                using (System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(databasePath))
                {
                    connection.Open();
                    System.Data.SqlServerCe.SqlCeCommand command = connection.CreateCommand();
                    // No WHERE clause, so every row of ArtificialViewPageFonts is deleted.
                    command.CommandText = "DELETE  FROM ArtificialViewPageFonts";
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception error)
            {
                throw new Exception(error.ToString());
            }
        }


        #endregion

        #region 选举投票数据表

        /// <summary>
        /// 选举投票数据表
        /// </summary>
        public List<ElectionViewPageViewModel> GetElectionViewPageViewModel(string name)
        {
            // Returns one view model per row saved for the user. The list is empty when the user
            // has none.
            List<ElectionViewPageViewModel> list = new List<ElectionViewPageViewModel>();
            try
            {
                using (System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(databasePath))
                {
                    connection.Open();
                    System.Data.SqlServerCe.SqlCeCommand command = connection.CreateCommand();

                    // SELECT * ties every ordinal below to the table's physical column order.
                    // Adding, removing or reordering a column shifts every later read.
                    command.CommandText = "select * from ElectionViewPageViewModel where Username = @Username";
                    command.Parameters.AddWithValue("@Username", name ?? string.Empty);
                    System.Data.SqlServerCe.SqlCeDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        ElectionViewPageViewModel view = new ElectionViewPageViewModel();
                        view.SerialNumber = Getstring(reader, 0);
                        view.Appellation = Getstring(reader, 1);
                        view.Remark = Getstring(reader, 2);
                        // Columns 3 to 10 and the other GetByte reads fill the flag properties;
                        // Getint, Getstring, Getfloat, Getbool and Getbytes fill the rest by
                        // ordinal.
                        view.IsDirectVote = GetByte(reader, 3);
                        view.IsCheckBeforeVote = GetByte(reader, 4);
                        view.IsAutomaticDisplay = GetByte(reader, 5);
                        view.IsManualDisplay = GetByte(reader, 6);
                        view.IsLasttime = GetByte(reader, 7);
                        view.IsFirstTime = GetByte(reader, 8);
                        view.IsAnonymousVotes = GetByte(reader, 9);
                        view.IsRealNameVotes = GetByte(reader, 10);
                        view.Calculation = Getint(reader, 11);
                        view.ElectiveMethod_1 = Getint(reader, 12);
                        view.ElectiveMethod_2 = Getint(reader, 13);
                        view.CandidateProjects_1 = Getstring(reader, 14);
                        view.CandidateProjects_2 = Getstring(reader, 15);
                        view.CandidateProjects_3 = Getstring(reader, 16);
                        view.CandidateProjects_4 = Getstring(reader, 17);
                        view.CandidateProjects_5 = Getstring(reader, 18);
                        view.LimitMinutes = Getint(reader, 19);
                        view.LimitSeconds = Getint(reader, 20);
                        view.DisplayMode = Getint(reader, 21);
                        view.NumericalMode = Getint(reader, 22);
                        view.SignBinding = Getstring(reader, 23);
                        view.Alignment = Getint(reader, 24);
                        view.IsDownloadTitle = GetByte(reader, 25);
                        view.IsDownloadScoreSet = GetByte(reader, 26);
                        view.IsDisplayTitle_In = GetByte(reader, 27);
                        view.TitleString_In = Getstring(reader, 28);
                        view.IsDisplayCandidateProjects_In = GetByte(reader, 29);
                        view.IsDisplayPoll = Getint(reader, 30);
                        view.IsDisplayvotednumber_In = GetByte(reader, 31);
                        view.Votednumberstring_In = Getstring(reader, 32);
                        view.IsDisplayunvotednumber_In = GetByte(reader, 33);
                        view.Unvotednumberstring_In = Getstring(reader, 34);
                        view.IsDisplaythecountdown_In = GetByte(reader, 35);
                        view.IsDisplayTitle_End = GetByte(reader, 36);
                        view.TitleString_End = Getstring(reader, 37);
                        view.IsDisplayResult = GetByte(reader, 38);
                        view.ResultString = Getstring(reader, 39);
                        view.IsDisplayCandidateProjects_End = GetByte(reader, 40);
                        view.IsDisplayNumber_End = Getint(reader, 41);
                        view.Number = Getint(reader, 42);
                        view.IsDisplayThehighest = GetByte(reader, 43);
                        view.ThehighestString = Getstring(reader, 44);
                        view.UserName = Getstring(reader, 45);

                        // Ordinal 46 is not read, so ID comes from column 47 and the mapping
                        // continues from there.
                        view.ID = Getstring(reader, 47);
                        view.signID = Getstring(reader, 48);
                        view.UseImage = Getbool(reader, 49);
                        // Background image data for the start screen comes from column 50, and its
                        // end-screen counterpart comes from column 53.
                        view.BJImages = Getbytes(reader, 50);
                        view.BJYanse = Getstring(reader, 51);


                        view.UseImage_End = Getbool(reader, 52);
                        view.BJImages_End = Getbytes(reader, 53);
                        view.BJYanse_End = Getstring(reader, 54);



                        view.IsDisplayText_In = GetByte(reader, 55);
                        view.TextInstead_In = Getstring(reader, 56);
                        view.IsDisplayText_End = GetByte(reader, 57);
                        view.TextInstead_End = Getstring(reader, 58);

                        view.Shoudong = Getint(reader, 59);
                        view.Tuxingbili = Getfloat(reader, 60);

                        // Columns 61 and 62 are read inside their own try blocks. If either column
                        // is absent or cannot be read, the row still loads with 100 or false. A
                        // failure on any earlier ordinal is not guarded and aborts the whole call.
                        try
                        {
                            view.HuichangTuxingbili = Getfloat(reader, 61);
                        }
                        catch (Exception)
                        {
                            view.HuichangTuxingbili = 100;
                        }

                        try
                        {
                            view.VenuelayoutModel = GetByte(reader, 62);
                        }
                        catch (Exception)
                        {
                            view.VenuelayoutModel = false;
                        }

                        // Every object built from the database leaves this method with Xiugai set
                        // to false.
                        view.Xiugai = false;
                        list.Add(view);
                    }
                }
                return list;
            }
            catch (Exception error)
            {
                // Wraps any failure, including a bad ordinal or a cast error on one row. No
                // partial list is returned.
                throw new Exception(error.ToString());
            }
        }

        /// <summary>
        /// Looks up a single election page by its ID. Returns null when no row matches.
        /// </summary>
        public ElectionViewPageViewModel GetElectionViewPageViewModel(string id, string str)
        {
            ElectionViewPageViewModel view = null;
            try
            {
                using (System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(databasePath))
                {
                    connection.Open();
                    System.Data.SqlServerCe.SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = "select * from ElectionViewPageViewModel where ID = @ID";
                    // A null id is sent as an empty string, so it matches only a row whose ID is
                    // empty.
                    command.Parameters.AddWithValue("@ID", id ?? string.Empty);
                    System.Data.SqlServerCe.SqlCeDataReader reader = command.ExecuteReader();
                    // While is used like an if: the break below stops after the first row. With no
                    // ORDER BY, which of several rows sharing an ID is returned is up to the
                    // database.
                    while (reader.Read())
                    {
                        view = new ElectionViewPageViewModel();
                        view.SerialNumber = Getstring(reader, 0);
                        view.Appellation = Getstring(reader, 1);
                        view.Remark = Getstring(reader, 2);
                        view.IsDirectVote = GetByte(reader, 3);
                        view.IsCheckBeforeVote = GetByte(reader, 4);
                        view.IsAutomaticDisplay = GetByte(reader, 5);
                        view.IsManualDisplay = GetByte(reader, 6);
                        view.IsLasttime = GetByte(reader, 7);
                        view.IsFirstTime = GetByte(reader, 8);
                        view.IsAnonymousVotes = GetByte(reader, 9);
                        view.IsRealNameVotes = GetByte(reader, 10);
                        view.Calculation = Getint(reader, 11);
                        view.ElectiveMethod_1 = Getint(reader, 12);
                        view.ElectiveMethod_2 = Getint(reader, 13);
                        view.CandidateProjects_1 = Getstring(reader, 14);
                        view.CandidateProjects_2 = Getstring(reader, 15);
                        view.CandidateProjects_3 = Getstring(reader, 16);
                        view.CandidateProjects_4 = Getstring(reader, 17);
                        view.CandidateProjects_5 = Getstring(reader, 18);
                        view.LimitMinutes = Getint(reader, 19);
                        view.LimitSeconds = Getint(reader, 20);
                        view.DisplayMode = Getint(reader, 21);
                        view.NumericalMode = Getint(reader, 22);
                        view.SignBinding = Getstring(reader, 23);
                        view.Alignment = Getint(reader, 24);
                        view.IsDownloadTitle = GetByte(reader, 25);
                        view.IsDownloadScoreSet = GetByte(reader, 26);
                        view.IsDisplayTitle_In = GetByte(reader, 27);
                        view.TitleString_In = Getstring(reader, 28);
                        view.IsDisplayCandidateProjects_In = GetByte(reader, 29);
                        view.IsDisplayPoll = Getint(reader, 30);
                        view.IsDisplayvotednumber_In = GetByte(reader, 31);
                        view.Votednumberstring_In = Getstring(reader, 32);
                        view.IsDisplayunvotednumber_In = GetByte(reader, 33);
                        view.Unvotednumberstring_In = Getstring(reader, 34);
                        view.IsDisplaythecountdown_In = GetByte(reader, 35);
                        view.IsDisplayTitle_End = GetByte(reader, 36);
                        view.TitleString_End = Getstring(reader, 37);
                        view.IsDisplayResult = GetByte(reader, 38);
                        view.ResultString = Getstring(reader, 39);
                        view.IsDisplayCandidateProjects_End = GetByte(reader, 40);
                        view.IsDisplayNumber_End = Getint(reader, 41);
                        view.Number = Getint(reader, 42);
                        view.IsDisplayThehighest = GetByte(reader, 43);
                        view.ThehighestString = Getstring(reader, 44);
                        view.UserName = Getstring(reader, 45);

                        view.ID = Getstring(reader, 47);
                        view.signID = Getstring(reader, 48);
                        view.UseImage = Getbool(reader, 49);
                        view.BJImages = Getbytes(reader, 50);
                        view.BJYanse = Getstring(reader, 51);

                        view.UseImage_End = Getbool(reader, 52);
                        view.BJImages_End = Getbytes(reader, 53);
                        view.BJYanse_End = Getstring(reader, 54);

                        view.IsDisplayText_In = GetByte(reader, 55);
                        view.TextInstead_In = Getstring(reader, 56);
                        view.IsDisplayText_End = GetByte(reader, 57);
                        view.TextInstead_End = Getstring(reader, 58);

                        view.Shoudong = Getint(reader, 59);
                        view.Tuxingbili = Getfloat(reader, 60);

                        // Same fallbacks as the list overload: column 61 defaults to 100 and
                        // column 62 defaults to false when either cannot be read.
                        try
                        {
                            view.HuichangTuxingbili = Getfloat(reader, 61);
                        }
                        catch (Exception)
                        {
                            view.HuichangTuxingbili = 100;
                        }

                        try
                        {
                            view.VenuelayoutModel = GetByte(reader, 62);
                        }
                        catch (Exception)
                        {
                            view.VenuelayoutModel = false;
                        }

                        view.Xiugai = false;
                        // Leaves the loop after one row; the using block then closes the
                        // connection before view is returned.
                        break;
                    }
                }
                return view;
            }
            catch (Exception error)
            {
                throw new Exception(error.ToString());
            }
        }

        /// <summary>
        /// Loads every election page of every user with the same ordinal mapping as the username
        /// overload. Changes to the column layout must be made in all three readers.
        /// </summary>
        public List<ElectionViewPageViewModel> GetElectionViewPageViewModel()
        {
            List<ElectionViewPageViewModel> list = new List<ElectionViewPageViewModel>();
            try
            {
                using (System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(databasePath))
                {
                    connection.Open();
                    System.Data.SqlServerCe.SqlCeCommand command = connection.CreateCommand();
                    // No filter and no ORDER BY, so list order follows whatever order the database
                    // returns.
                    command.CommandText = "select * from ElectionViewPageViewModel";
                    System.Data.SqlServerCe.SqlCeDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        ElectionViewPageViewModel view = new ElectionViewPageViewModel();
                        view.SerialNumber = Getstring(reader, 0);
                        view.Appellation = Getstring(reader, 1);
                        view.Remark = Getstring(reader, 2);
                        view.IsDirectVote = GetByte(reader, 3);
                        view.IsCheckBeforeVote = GetByte(reader, 4);
                        view.IsAutomaticDisplay = GetByte(reader, 5);
                        view.IsManualDisplay = GetByte(reader, 6);
                        view.IsLasttime = GetByte(reader, 7);
                        view.IsFirstTime = GetByte(reader, 8);
                        view.IsAnonymousVotes = GetByte(reader, 9);
                        view.IsRealNameVotes = GetByte(reader, 10);
                        view.Calculation = Getint(reader, 11);
                        view.ElectiveMethod_1 = Getint(reader, 12);
                        view.ElectiveMethod_2 = Getint(reader, 13);
                        view.CandidateProjects_1 = Getstring(reader, 14);
                        view.CandidateProjects_2 = Getstring(reader, 15);
                        view.CandidateProjects_3 = Getstring(reader, 16);
                        view.CandidateProjects_4 = Getstring(reader, 17);
                        view.CandidateProjects_5 = Getstring(reader, 18);
                        view.LimitMinutes = Getint(reader, 19);
                        view.LimitSeconds = Getint(reader, 20);
                        view.DisplayMode = Getint(reader, 21);
                        view.NumericalMode = Getint(reader, 22);
                        view.SignBinding = Getstring(reader, 23);
                        view.Alignment = Getint(reader, 24);
                        view.IsDownloadTitle = GetByte(reader, 25);
                        view.IsDownloadScoreSet = GetByte(reader, 26);
                        view.IsDisplayTitle_In = GetByte(reader, 27);
                        view.TitleString_In = Getstring(reader, 28);
                        view.IsDisplayCandidateProjects_In = GetByte(reader, 29);
                        view.IsDisplayPoll = Getint(reader, 30);
                        view.IsDisplayvotednumber_In = GetByte(reader, 31);
                        view.Votednumberstring_In = Getstring(reader, 32);
                        view.IsDisplayunvotednumber_In = GetByte(reader, 33);
                        view.Unvotednumberstring_In = Getstring(reader, 34);
                        view.IsDisplaythecountdown_In = GetByte(reader, 35);
                        view.IsDisplayTitle_End = GetByte(reader, 36);
                        view.TitleString_End = Getstring(reader, 37);
                        view.IsDisplayResult = GetByte(reader, 38);
                        view.ResultString = Getstring(reader, 39);
                        view.IsDisplayCandidateProjects_End = GetByte(reader, 40);
                        view.IsDisplayNumber_End = Getint(reader, 41);
                        view.Number = Getint(reader, 42);
                        view.IsDisplayThehighest = GetByte(reader, 43);
                        view.ThehighestString = Getstring(reader, 44);
                        view.UserName = Getstring(reader, 45);

                        view.ID = Getstring(reader, 47);
                        view.signID = Getstring(reader, 48);
                        view.UseImage = Getbool(reader, 49);
                        view.BJImages = Getbytes(reader, 50);
                        view.BJYanse = Getstring(reader, 51);

                        view.UseImage_End = Getbool(reader, 52);
                        view.BJImages_End = Getbytes(reader, 53);
                        view.BJYanse_End = Getstring(reader, 54);

                        view.IsDisplayText_In = GetByte(reader, 55);
                        view.TextInstead_In = Getstring(reader, 56);
                        view.IsDisplayText_End = GetByte(reader, 57);
                        view.TextInstead_End = Getstring(reader, 58);

                        view.Shoudong = Getint(reader, 59);
                        view.Tuxingbili = Getfloat(reader, 60);

                        // Fallbacks for columns 61 and 62 match the other two readers, so a table
                        // without those columns still loads.
                        try
                        {
                            view.HuichangTuxingbili = Getfloat(reader, 61);
                        }
                        catch (Exception)
                        {
                            view.HuichangTuxingbili = 100;
                        }

                        try
                        {
                            view.VenuelayoutModel = GetByte(reader, 62);
                        }
                        catch (Exception)
                        {
                            view.VenuelayoutModel = false;
                        }

                        view.Xiugai = false;

                        list.Add(view);
                    }
                }
                // The return sits inside the try block, so an exception raised while the
                // connection is disposed is also wrapped.
                return list;
            }
            catch (Exception error)
            {
                throw new Exception(error.ToString());
            }
        }

        #endregion
    }
}
