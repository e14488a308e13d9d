/*
 * Reads, inserts and deletes rows in four SQL Server Compact tables (ScoreViewPagefont,
 * ScoreViewPageFonts, ArtificialViewPageViewModel and ArtificialViewPagefont) for the partial
 * SQLHelper class. Every method opens its own SqlCeConnection on the shared databasePath field,
 * runs one command and disposes the connection. No state is kept between calls, and no transaction
 * spans two calls. Readers use select * and map columns by ordinal through the class's conversion
 * helpers, so they depend on each table's physical column order, while the inserts name their
 * columns explicitly. Most methods rethrow any error as a plain Exception, and updating a view
 * model is a delete by ID followed by a fresh insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using SQLHelper.UserControlViewModel;
namespace SQLHelper
{
    public partial class SQLHelper
    {
        #region ScoreViewPagefont表
        /// <summary>
        /// Removes every ScoreViewPagefont row whose Username equals the given name. A null name is
        /// sent as an empty string, so it matches rows that hold '' and never rows whose Username
        /// is NULL, because SQL equality with NULL is not true.
        /// </summary>
        public void DeleteScoreViewPagefont(string username, string str)
        {
            try
            {
                // The using block opens a fresh connection and disposes it on return or error.
                // databasePath is passed as the connection string here and in every other method,
                // so all of them target the same database file.
                using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
                {
                    sqlce.Open();
                    SqlCeCommand cmd = sqlce.CreateCommand();
                    cmd.CommandText = "DELETE FROM ScoreViewPagefont WHERE Username = @Username";
                    cmd.Parameters.AddWithValue("@Username", username ?? "");
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                // Rethrowing as a new plain Exception replaces the original type, so callers
                // cannot catch SqlCeException or ArgumentException specifically. The message
                // carries the original's full ToString text, including its stack trace. The same
                // wrapping recurs in nearly every method below.
                throw new Exception(e.ToString());
            }
        }   

        /// <summary>
        /// Clears the whole ScoreViewPagefont table with no filter. No transaction is opened, so
        /// the delete is committed as soon as ExecuteNonQuery returns.
        /// </summary>
        public void DeleteScoreViewPagefont()
        {
            try
            {
                using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
                {
                    sqlce.Open();
                    SqlCeCommand cmd = sqlce.CreateCommand();
                    cmd.CommandText = "DELETE FROM ScoreViewPagefont ";
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }   
        #endregion

        #region ScoreViewPageFonts表

        /// <summary>
        /// Loads the ScoreViewPageFonts rows for one Username into a dictionary keyed by the text
        /// of ordinal 0. Each value is a 12-slot array in the same layout that
        /// AddScoreViewPageFonts takes, so a fetched array can be passed straight back to it. A
        /// table with no matching rows yields an empty dictionary.
        /// </summary>
        public Dictionary<string,string[]> GetScoreViewPageFonts(string username, string str)
        {
            Dictionary<string, string[]> strs = new Dictionary<string, string[]>();
            try
            {
                using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
                {
                    sqlce.Open();
                    SqlCeCommand cmd = sqlce.CreateCommand();
                    cmd.CommandText = "select * from ScoreViewPageFonts where Username= @Username";
                    cmd.Parameters.AddWithValue("@Username", username ?? "");
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // Slots 0 to 9 come from ordinals 1 to 10, and slots 10 and 11 from
                        // ordinals 12 and 13, passing over ordinal 11. The insert's column list
                        // places Username between Font_10 and Font_11, and this mapping relies on
                        // the table storing its columns in that order.
                        string[] strss = new string[12];
                        string _id = "";
                        _id = Getstring(reader, 0);
                        for (int i = 0; i < 10; i++)
                        {
                            strss[i] = Getstring(reader, i + 1);
                        }
							strss[10] = Getstring(reader, 12);
							strss[11] = Getstring(reader, 13);
                        // Dictionary.Add throws ArgumentException when two rows share a key, for
                        // example two rows whose first column is 'a'. That error is wrapped by the
                        // catch below, and no partial dictionary is returned.
                        strs.Add(_id, strss);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
            return strs;
        }
        /// <summary>
        /// Same slot mapping as the username overload, but filtered on ScoreViewPageID, and a null
        /// id is sent as an empty string. If ordinal 0 holds ScoreViewPageID, as the insert's
        /// column order suggests, every key equals the requested id, so a second matching row makes
        /// Add throw.
        /// </summary>
        public Dictionary<string, string[]> GetScoreViewPageFonts(string _id)
        {
            Dictionary<string, string[]> strs = new Dictionary<string, string[]>();
            try
            {
                using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
                {
                    sqlce.Open();
                    SqlCeCommand cmd = sqlce.CreateCommand();
                    cmd.CommandText = "select * from ScoreViewPageFonts where ScoreViewPageID= @ScoreViewPageID";
                    cmd.Parameters.AddWithValue("@ScoreViewPageID", _id ?? "");
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // This slot layout is repeated in all three readers of this table, so a
                        // change to the ordinals has to be made in each of them.
                        string[] strss = new string[12];
                        string id = "";
                        id = Getstring(reader, 0);
                        for (int i = 0; i < 10; i++)
                        {
                            strss[i] = Getstring(reader, i + 1);
                        }
							strss[10] = Getstring(reader, 12);
							strss[11] = Getstring(reader, 13);
                        strs.Add(id, strss);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
            return strs;
        }
        /// <summary>
        /// Returns every ScoreViewPageFonts row regardless of user. An empty table gives an empty
        /// dictionary, never null.
        /// </summary>
        public Dictionary<string, string[]> GetScoreViewPageFonts()
        {
            Dictionary<string, string[]> strs = new Dictionary<string, string[]>();
            try
            {
                using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
                {
                    sqlce.Open();
                    SqlCeCommand cmd = sqlce.CreateCommand();
                    cmd.CommandText = "select * from ScoreViewPageFonts";
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        string[] strss = new string[12];
                        string _id = "";
                        _id = Getstring(reader, 0);
                        for (int i = 0; i < 10; i++)
                        {
                            strss[i] = Getstring(reader, i + 1);
                        }
							strss[10] = Getstring(reader, 12);
							strss[11] = Getstring(reader, 13);
                        strs.Add(_id, strss);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
            return strs;
        }
        /// <summary>
        /// Inserts one ScoreViewPageFonts row. strs[0] to strs[9] go to Font_01 through Font_10,
        /// and strs[10] and strs[11] go to Font_11 and Font_12, which is the order the readers
        /// return.
        /// </summary>
        public void AddScoreViewPageFonts(string id, string[] strs, string username)
        {
            string sql = @"INSERT INTO [ScoreViewPageFonts]
                           ([ScoreViewPageID]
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
                           ,[Username]
                           ,[Font_11]
                           ,[Font_12])
                     VALUES
                           (@ScoreViewPageID,";
            // The placeholder list is built by name. The loop emits '@Font0,' through '@Font9,',
            // then the tail adds '@Username,@Font10,@Font11)'. That gives 14 values for the 14
            // listed columns, with Username in the same position as in the column list.
            for (int i = 0; i < 10; i++)
            {
                sql += "@Font" + i;
                sql += @",";
            }

            sql += @"@Username";
            sql += @",";
            sql += @"@Font10";
            sql += @",";
            sql += @"@Font11";
            sql += @")";
            try
            {
                using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
                {
                    sqlce.Open();
                    SqlCeCommand cmd = sqlce.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.Parameters.AddWithValue("@ScoreViewPageID", id ?? "");
                    // strs must hold at least 12 elements. A shorter array throws
                    // IndexOutOfRangeException and a null array throws NullReferenceException, and
                    // the catch wraps both. Null elements are stored as empty strings. Every
                    // parameter name added here must match a placeholder built above.
                    for (int i = 0; i < 12; i++)
                    {
                        cmd.Parameters.AddWithValue("@Font" + i, strs[i] ?? "");
                    }
                    cmd.Parameters.AddWithValue("@Username", username ?? "");
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
        /// <summary>
        /// Deletes by ScoreViewPageID, removing every row with that id rather than just one. A null
        /// id matches only rows holding an empty string.
        /// </summary>
        public void DeleteScoreViewPageFonts(string id)
        {
            try
            {
                using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
                {
                    sqlce.Open();
                    SqlCeCommand cmd = sqlce.CreateCommand();
                    string cmdText = "DELETE  FROM ScoreViewPageFonts WHERE ScoreViewPageID = @ScoreViewPageID";
                    cmd.CommandText = cmdText;
                    cmd.Parameters.AddWithValue("@ScoreViewPageID", id ?? "");
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
        /// <summary>
        /// Deletes all ScoreViewPageFonts rows for one Username. A null name matches only rows
        /// whose Username is an empty string.
        /// </summary>
        public void DeleteScoreViewPageFonts(string username, string str)
        {
            try
            {
                using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
                {
                    sqlce.Open();
                    SqlCeCommand cmd = sqlce.CreateCommand();
                    cmd.CommandText = "DELETE FROM ScoreViewPageFonts WHERE Username = @Username";
                    cmd.Parameters.AddWithValue("@Username", username ?? "");
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
        /// <summary>
        /// Empties ScoreViewPageFonts for all users at once.
        /// </summary>
        public void DeleteScoreViewPageFonts()
        {
            try
            {
                using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
                {
                    sqlce.Open();
                    SqlCeCommand cmd = sqlce.CreateCommand();
                    cmd.CommandText = "DELETE FROM ScoreViewPageFonts";
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
        #endregion

        #region ArtificialViewPageViewModel表
        /// <summary>
        /// 获取主显示页数据集
        /// </summary>
        public List<DataClass.VoteViewModel.ArtificialViewPageViewModel> GetArtificialViewPageViewModel()
        {
            // Builds one view model per row of select *, reading each column by ordinal through
            // the class's typed helpers. The list is empty, not null, when the table has no rows.
            List<DataClass.VoteViewModel.ArtificialViewPageViewModel> artistModels = new List<DataClass.VoteViewModel.ArtificialViewPageViewModel>();
            try
            {
                using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
                {
                    sqlce.Open();
                    SqlCeCommand cmd = sqlce.CreateCommand();
                    cmd.CommandText = "select * from ArtificialViewPageViewModel";
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // Ordinals 0 to 28 and 30 to 40 are read, and ordinal 29 is passed over.
                        // The mapping follows the table's physical column order, which differs
                        // from the insert's explicit list where ID comes right after Username.
                        // This block is duplicated in the two other readers and must be kept in
                        // step with them.
                        DataClass.VoteViewModel.ArtificialViewPageViewModel sm = new DataClass.VoteViewModel.ArtificialViewPageViewModel();
                        sm.SerialNumber = this.Getstring(reader, 0);      // 序列号
                        sm.Appellation = this.Getstring(reader, 1);          // 称谓
                        sm.Remark = this.Getstring(reader, 2);  // 备注
                        sm.TheTotal = this.Getint(reader, 3);        // 组别总数
                        sm.ArtificialInstead = this.Getstring(reader, 4);
                        sm.CandidateList_1 = this.Getstring(reader, 5);    // 候选人名单
                        sm.CandidateList_2 = this.Getstring(reader, 6);    // 候选人名单
                        sm.CandidateList_3 = this.Getstring(reader, 7);    // 候选人名单
                        sm.CandidateList_4 = this.Getstring(reader, 8);    // 候选人名单
                        sm.CandidateList_5 = this.Getstring(reader, 9);    // 候选人名单
                        sm.CandidateList_6 = this.Getstring(reader, 10);    // 候选人名单
                        sm.CandidateList_7 = this.Getstring(reader, 11);    // 候选人名单
                        sm.CandidateList_8 = this.Getstring(reader, 12);    // 候选人名单
                        sm.CandidateList_9 = this.Getstring(reader, 13);    // 候选人名单
                        sm.CandidateList_10 = this.Getstring(reader, 14);    // 候选人名单
                        sm.DisplayMode = this.Getint(reader, 15);
                        sm.IsDisplayTitle_In = this.GetByte(reader, 16);   // 片头显示时否显示
                        sm.TitleString_In = this.Getstring(reader, 17);
                        sm.IsDisplayText_In = this.GetByte(reader, 18);
                        sm.TextInstead_In = this.Getstring(reader, 19);    // 片头用文字代替
                        sm.DisplayMode_In = this.Getint(reader, 20);
                        sm.IsDisplayTitle_End = this.GetByte(reader, 21);  // 片尾显示时否显示
                        sm.TitleString_End = this.Getstring(reader, 22);
                        sm.IsDisplayText_End = this.GetByte(reader, 23);
                        sm.TextInstead_End = this.Getstring(reader, 24);   // 片尾用文字代替
                        sm.Theresult = this.Getint(reader, 25);      // 同票
                        sm.Number = this.Getint(reader, 26);        // 人数
                        sm.Alignment = this.Getint(reader, 27);      // 对齐方式
                        sm.UserName = this.Getstring(reader, 28);
                        // ID is taken from ordinal 30. This value is the key that
                        // GetArtificialViewPageViewModelformID looks up and that the delete inside
                        // UpdateArtificialViewPageViewModel matches on.
                        sm.ID = this.Getstring(reader, 30);
                        sm.UseImage = this.Getbool(reader, 31);
                        // BJImages is read for every row, but the insert writes it only when
                        // UseImage is true. A row saved without an image holds whatever the table
                        // supplies for an omitted column.
                        sm.BJImages = this.Getbytes(reader, 32);         // 背景图片
                        sm.BJYanse = this.Getstring(reader, 33);         // 背景颜色
                        sm.UseImage_End = this.Getbool(reader, 34);
                        sm.BJImages_End = this.Getbytes(reader, 35);    // 片尾背景图片
                        sm.BJYanse_End = this.Getstring(reader, 36);    // 片尾背景颜色
                        sm.Zhuxingyanse = this.Getstring(reader, 37);    // 柱形图颜色
                        // Tuxingbili is the only float field. The insert writes it as an
                        // invariant-culture literal rather than as a parameter.
                        sm.Tuxingbili = this.Getfloat(reader, 38);
                        sm.IsDisplayXuanpiao = this.GetByte(reader, 39);
                        sm.IsDisplayXuanpiao_End = this.GetByte(reader, 40);
                        artistModels.Add(sm);
                    }
                }
                // The return sits inside the try, so the list is handed back only after the reader
                // loop finishes without error.
                return artistModels;
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }


        }
        /// <summary>
        /// Uses the same mapping as the parameterless overload, limited to rows whose Username
        /// equals name. A null name is sent as an empty string.
        /// </summary>
        public List<DataClass.VoteViewModel.ArtificialViewPageViewModel> GetArtificialViewPageViewModel(string name)
        {
            List<DataClass.VoteViewModel.ArtificialViewPageViewModel> artistModels = new List<DataClass.VoteViewModel.ArtificialViewPageViewModel>();
            try
            {
                using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
                {
                    sqlce.Open();
                    SqlCeCommand cmd = sqlce.CreateCommand();
                    cmd.CommandText = "select * from ArtificialViewPageViewModel where Username = @Username";
                    cmd.Parameters.AddWithValue("@Username", name ?? "");
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // Each row gets its own new instance, so the entries in the list do not
                        // share state.
                        DataClass.VoteViewModel.ArtificialViewPageViewModel sm = new DataClass.VoteViewModel.ArtificialViewPageViewModel();
                        sm.SerialNumber = this.Getstring(reader, 0);      // 序列号
                        sm.Appellation = this.Getstring(reader, 1);          // 称谓
                        sm.Remark = this.Getstring(reader, 2);  // 备注
                        sm.TheTotal = this.Getint(reader, 3);        // 组别总数
                        sm.ArtificialInstead = this.Getstring(reader, 4);
                        sm.CandidateList_1 = this.Getstring(reader, 5);    // 候选人名单
                        sm.CandidateList_2 = this.Getstring(reader, 6);    // 候选人名单
                        sm.CandidateList_3 = this.Getstring(reader, 7);    // 候选人名单
                        sm.CandidateList_4 = this.Getstring(reader, 8);    // 候选人名单
                        sm.CandidateList_5 = this.Getstring(reader, 9);    // 候选人名单
                        sm.CandidateList_6 = this.Getstring(reader, 10);    // 候选人名单
                        sm.CandidateList_7 = this.Getstring(reader, 11);    // 候选人名单
                        sm.CandidateList_8 = this.Getstring(reader, 12);    // 候选人名单
                        sm.CandidateList_9 = this.Getstring(reader, 13);    // 候选人名单
                        sm.CandidateList_10 = this.Getstring(reader, 14);    // 候选人名单
                        sm.DisplayMode = this.Getint(reader, 15);
                        sm.IsDisplayTitle_In = this.GetByte(reader, 16);   // 片头显示时否显示
                        sm.TitleString_In = this.Getstring(reader, 17);
                        sm.IsDisplayText_In = this.GetByte(reader, 18);
                        sm.TextInstead_In = this.Getstring(reader, 19);    // 片头用文字代替
                        sm.DisplayMode_In = this.Getint(reader, 20);
                        sm.IsDisplayTitle_End = this.GetByte(reader, 21);  // 片尾显示时否显示
                        sm.TitleString_End = this.Getstring(reader, 22);
                        sm.IsDisplayText_End = this.GetByte(reader, 23);
                        sm.TextInstead_End = this.Getstring(reader, 24);   // 片尾用文字代替
                        sm.Theresult = this.Getint(reader, 25);      // 同票
                        sm.Number = this.Getint(reader, 26);        // 人数
                        sm.Alignment = this.Getint(reader, 27);      // 对齐方式
                        sm.UserName = this.Getstring(reader, 28);
                        sm.ID = this.Getstring(reader, 30);
                        sm.UseImage = this.Getbool(reader, 31);
                        sm.BJImages = this.Getbytes(reader, 32);         // 背景图片
                        sm.BJYanse = this.Getstring(reader, 33);         // 背景颜色
                        sm.UseImage_End = this.Getbool(reader, 34);
                        sm.BJImages_End = this.Getbytes(reader, 35);    // 片尾背景图片
                        sm.BJYanse_End = this.Getstring(reader, 36);    // 片尾背景颜色
                        sm.Zhuxingyanse = this.Getstring(reader, 37);    // 柱形图颜色
                        sm.Tuxingbili = this.Getfloat(reader, 38);
                        sm.IsDisplayXuanpiao = this.GetByte(reader, 39);
                        sm.IsDisplayXuanpiao_End = this.GetByte(reader, 40);
                        artistModels.Add(sm);
                    }
                }
                return artistModels;
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }   
        /// <summary>
        /// Looks up a view model by ID. It returns null when no row matches. When several rows
        /// share the ID, the loop overwrites sm on each pass, so the last row read wins.
        /// </summary>
        public DataClass.VoteViewModel.ArtificialViewPageViewModel GetArtificialViewPageViewModelformID(string id)
        {
            DataClass.VoteViewModel.ArtificialViewPageViewModel sm = null;
            try
            {
                using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
                {
                    sqlce.Open();
                    SqlCeCommand cmd = sqlce.CreateCommand();
                    cmd.CommandText = "select * from ArtificialViewPageViewModel where ID = @ID";
                    cmd.Parameters.AddWithValue("@ID", id ?? "");
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        sm = new DataClass.VoteViewModel.ArtificialViewPageViewModel();
                        sm.SerialNumber = this.Getstring(reader, 0);      // 序列号
                        sm.Appellation = this.Getstring(reader, 1);          // 称谓
                        sm.Remark = this.Getstring(reader, 2);  // 备注
                        sm.TheTotal = this.Getint(reader, 3);        // 组别总数
                        sm.ArtificialInstead = this.Getstring(reader, 4);
                        sm.CandidateList_1 = this.Getstring(reader, 5);    // 候选人名单
                        sm.CandidateList_2 = this.Getstring(reader, 6);    // 候选人名单
                        sm.CandidateList_3 = this.Getstring(reader, 7);    // 候选人名单
                        sm.CandidateList_4 = this.Getstring(reader, 8);    // 候选人名单
                        sm.CandidateList_5 = this.Getstring(reader, 9);    // 候选人名单
                        sm.CandidateList_6 = this.Getstring(reader, 10);    // 候选人名单
                        sm.CandidateList_7 = this.Getstring(reader, 11);    // 候选人名单
                        sm.CandidateList_8 = this.Getstring(reader, 12);    // 候选人名单
                        sm.CandidateList_9 = this.Getstring(reader, 13);    // 候选人名单
                        sm.CandidateList_10 = this.Getstring(reader, 14);    // 候选人名单
                        sm.DisplayMode = this.Getint(reader, 15);
                        sm.IsDisplayTitle_In = this.GetByte(reader, 16);   // 片头显示时否显示
                        sm.TitleString_In = this.Getstring(reader, 17);
                        sm.IsDisplayText_In = this.GetByte(reader, 18);
                        sm.TextInstead_In = this.Getstring(reader, 19);    // 片头用文字代替
                        sm.DisplayMode_In = this.Getint(reader, 20);
                        sm.IsDisplayTitle_End = this.GetByte(reader, 21);  // 片尾显示时否显示
                        sm.TitleString_End = this.Getstring(reader, 22);
                        sm.IsDisplayText_End = this.GetByte(reader, 23);
                        sm.TextInstead_End = this.Getstring(reader, 24);   // 片尾用文字代替
                        sm.Theresult = this.Getint(reader, 25);      // 同票
                        sm.Number = this.Getint(reader, 26);        // 人数
                        sm.Alignment = this.Getint(reader, 27);      // 对齐方式
                        sm.UserName = this.Getstring(reader, 28);
                        sm.ID = this.Getstring(reader, 30);
                        sm.UseImage = this.Getbool(reader, 31);
                        sm.BJImages = this.Getbytes(reader, 32);         // 背景图片
                        sm.BJYanse = this.Getstring(reader, 33);         // 背景颜色
                        sm.UseImage_End = this.Getbool(reader, 34);
                        sm.BJImages_End = this.Getbytes(reader, 35);    // 片尾背景图片
                        sm.BJYanse_End = this.Getstring(reader, 36);    // 片尾背景颜色
                        sm.Zhuxingyanse = this.Getstring(reader, 37);    // 柱形图颜色
                        sm.Tuxingbili = this.Getfloat(reader, 38);
                        sm.IsDisplayXuanpiao = this.GetByte(reader, 39);
                        sm.IsDisplayXuanpiao_End = this.GetByte(reader, 40);
                    }
                }
                // A null result means no row had this ID, so callers must check for it before use.
                return sm;
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
        /// <summary>
        /// 添加主显示页数据
        /// </summary>
        public void AddArtificialViewPageViewModel(DataClass.VoteViewModel.ArtificialViewPageViewModel sm)
        {
            // The UseImage flags are written into the SQL as the literal digits 1 or 0. The
            // statement is assembled before the try block, so a null sm raises
            // NullReferenceException here unwrapped, unlike the database errors further down.
            string useimages = sm.UseImage ? "1" : "0";
            string useimages_end = sm.UseImage_End ? "1" : "0";
            // Named parameters carry the text fields, while numbers and flags are spliced in as
            // literals. TheTotal, DisplayMode, DisplayMode_In, Theresult, Number and Alignment go
            // in through ToString, and the IsDisplay bytes through Getbit. The image columns are
            // cut out of this literal below when unused, so its exact spacing matters.
            string value = @"
            INSERT INTO [ArtificialViewPageViewModel]
               ([SerialNumber]
               ,[Appellation]
               ,[Remark]
               ,[TheTotal]
               ,[ArtificialInstead]
               ,[CandidateList_1]
               ,[CandidateList_2]
               ,[CandidateList_3]
               ,[CandidateList_4]
               ,[CandidateList_5]
               ,[CandidateList_6]
               ,[CandidateList_7]
               ,[CandidateList_8]
               ,[CandidateList_9]
               ,[CandidateList_10]
               ,[DisplayMode]
               ,[IsDisplayTitle_In]
               ,[TitleString_In]
               ,[IsDisplayText_In]
               ,[TextInstead_In]
               ,[DisplayMode_In]
               ,[IsDisplayTitle_End]
               ,[TitleString_End]
               ,[IsDisplayText_End]
               ,[TextInstead_End]
               ,[Theresult]
               ,[Number]
               ,[Alignment]
               ,[Username]
               ,[ID]
               ,[UseImage]
               ,[BJImages]
               ,[BJYanse]
               ,[UseImage_End]
               ,[BJImages_End]
               ,[BJYanse_End]
               ,[Zhuxingyanse]
               ,[Tuxingbili]
               ,[IsDisplayXuanpiao]
               ,[IsDisplayXuanpiao_End])
         VALUES
               (@SerialNumber,@Appellation,@Remark," + sm.TheTotal.ToString()
               + @",@ArtificialInstead,@CandidateList_1,@CandidateList_2,@CandidateList_3,@CandidateList_4,@CandidateList_5,@CandidateList_6,@CandidateList_7,@CandidateList_8,@CandidateList_9,@CandidateList_10"
               + @"," + sm.DisplayMode.ToString()
               + @"," + this.Getbit(sm.IsDisplayTitle_In)
               + @",@TitleString_In"
               + @"," + this.Getbit(sm.IsDisplayText_In)
               + @",@TextInstead_In"
               + @"," + sm.DisplayMode_In.ToString()
               + @"," + this.Getbit(sm.IsDisplayTitle_End)
               + @",@TitleString_End"
               + @"," + this.Getbit(sm.IsDisplayText_End)
               + @",@TextInstead_End"
               + @"," + sm.Theresult.ToString()
               + @"," + sm.Number.ToString()
               + @"," + sm.Alignment.ToString()
               + @",@UserName"
               + @",@ID"
               + @",";
            // With UseImage true, the values continue ',1,@ImageList,@BJYanse,'. With false they
            // continue ',0,@BJYanse,', and Replace removes BJImages from the column list, so both
            // counts stay equal (40 with both images, 38 with neither). The Replace depends on a
            // space directly before ',[BJImages]', and the closing bracket in the search text
            // keeps it from touching ',[BJImages_End]'.
            value += useimages
                + @",";

            // 图片
            if (sm.UseImage)
                value += "@ImageList,";
            else
                value = value.Replace(" ,[BJImages]", "");

            value += @"@BJYanse,";

            // The ending image follows the same scheme. The literal 1 or 0 is written first,
            // @ImageList_End is added only when UseImage_End is true, and otherwise BJImages_End
            // is dropped from the column list.
            value += useimages_end + @",";

            // 图片
            if (sm.UseImage_End)
                value += "@ImageList_End,";
            else
                value = value.Replace(" ,[BJImages_End]", "");

            value += @"@BJYanse_End,";
            value += @"@Zhuxingyanse,";   // 柱形图颜色
            // The invariant culture keeps the fractional part of Tuxingbili with a dot separator.
            value += sm.Tuxingbili.ToString("R", System.Globalization.CultureInfo.InvariantCulture) + @",";
            // The two Xuanpiao flags are rendered by Getbit as literals. The closing parenthesis
            // ends the VALUES list, and the whole text is sent as one command.
            value += this.Getbit(sm.IsDisplayXuanpiao) + @",";
            value += this.Getbit(sm.IsDisplayXuanpiao_End) + @")";


            try
            {
                using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
                {
                    sqlce.Open();
                    SqlCeCommand cmd = sqlce.CreateCommand();
                    cmd.CommandText = value;
                    // Every text field is bound with null mapped to an empty string. Parameter
                    // names must match the placeholders rather than the column names: @UserName
                    // here feeds the Username column.
                    cmd.Parameters.AddWithValue("@SerialNumber", sm.SerialNumber ?? "");
                    cmd.Parameters.AddWithValue("@Appellation", sm.Appellation ?? "");
                    cmd.Parameters.AddWithValue("@Remark", sm.Remark ?? "");
                    // ArtificialInstead, TitleString_End and TextInstead_End fall back to an
                    // empty string when null, like the other text fields.
                    cmd.Parameters.AddWithValue("@ArtificialInstead", sm.ArtificialInstead ?? "");
                    cmd.Parameters.AddWithValue("@CandidateList_1", sm.CandidateList_1 ?? "");
                    cmd.Parameters.AddWithValue("@CandidateList_2", sm.CandidateList_2 ?? "");
                    cmd.Parameters.AddWithValue("@CandidateList_3", sm.CandidateList_3 ?? "");
                    cmd.Parameters.AddWithValue("@CandidateList_4", sm.CandidateList_4 ?? "");
                    cmd.Parameters.AddWithValue("@CandidateList_5", sm.CandidateList_5 ?? "");
                    cmd.Parameters.AddWithValue("@CandidateList_6", sm.CandidateList_6 ?? "");
                    cmd.Parameters.AddWithValue("@CandidateList_7", sm.CandidateList_7 ?? "");
                    cmd.Parameters.AddWithValue("@CandidateList_8", sm.CandidateList_8 ?? "");
                    cmd.Parameters.AddWithValue("@CandidateList_9", sm.CandidateList_9 ?? "");
                    cmd.Parameters.AddWithValue("@CandidateList_10", sm.CandidateList_10 ?? "");
                    cmd.Parameters.AddWithValue("@TitleString_In", sm.TitleString_In ?? "");
                    cmd.Parameters.AddWithValue("@TextInstead_In", sm.TextInstead_In ?? "");
                    cmd.Parameters.AddWithValue("@TitleString_End", sm.TitleString_End ?? "");
                    cmd.Parameters.AddWithValue("@TextInstead_End", sm.TextInstead_End ?? "");
                    cmd.Parameters.AddWithValue("@UserName", sm.UserName ?? "");
                    cmd.Parameters.AddWithValue("@ID", sm.ID ?? "");
                    cmd.Parameters.AddWithValue("@BJYanse", sm.BJYanse ?? "");
                    cmd.Parameters.AddWithValue("@BJYanse_End", sm.BJYanse_End ?? "");
                    cmd.Parameters.AddWithValue("@Zhuxingyanse", sm.Zhuxingyanse ?? "");

                    // 图片
                    if (sm.UseImage)
                    {
                        // Image parameters are added only when their placeholders were emitted,
                        // which keeps the parameter set in step with the SQL text. SqlDbType.Image
                        // binds the byte array as binary data.
                        cmd.Parameters.Add(@"ImageList", SqlDbType.Image);
                        cmd.Parameters[@"ImageList"].Value = sm.BJImages;
                    }
                    if (sm.UseImage_End)
                    {
                        cmd.Parameters.Add(@"ImageList_End", SqlDbType.Image);
                        cmd.Parameters[@"ImageList_End"].Value = sm.BJImages_End;
                    }
                    // Nothing here removes an existing row with the same ID.
                    // UpdateArtificialViewPageViewModel runs the delete first, so that the insert
                    // replaces the row.
                    cmd.ExecuteNonQuery();

                }
            }
            catch (Exception e)
            {

                // An error from the open, the binding or the insert surfaces as the wrapped plain
                // Exception. Because no transaction is used, a failed insert leaves nothing
                // written.
                throw new Exception(e.ToString());
            }
        }

        public void UpdateArtificialViewPageViewModel(DataClass.VoteViewModel.ArtificialViewPageViewModel sm)
        {
            // Replaces a row by deleting every row with sm.ID and then inserting sm again. Each
            // step opens its own connection with no transaction around them, so the delete is
            // already committed when the insert runs. If the insert throws, no row with that ID
            // remains.
            this.DeleteArtificialViewPageViewModel(sm);
            this.AddArtificialViewPageViewModel(sm);
        }


        /// <summary>
        /// 删除主显示页数据
        /// </summary>
        public void DeleteArtificialViewPageViewModel(DataClass.VoteViewModel.ArtificialViewPageViewModel vm)
        {
            // Unlike most methods in this file, the three deletes here have no try/catch, so
            // SqlCeException and other errors reach the caller with their original type. A null vm
            // throws NullReferenceException when its ID is read.
            string cmdText = @"DELETE  FROM ArtificialViewPageViewModel WHERE ID = @ID";
            string id = vm.ID;
            using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
            {
                sqlce.Open();

                SqlCeCommand cmd = sqlce.CreateCommand();
                cmd.CommandText = cmdText;
                cmd.Parameters.AddWithValue("@ID", id ?? "");
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// 删除该用户所有的主显示页数据
        /// </summary>
        public void DeleteArtificialViewPageViewModel(string name)
        {
            // Removes every view model row for one Username. A null name matches only rows holding
            // an empty string.
            string cmdText = @"DELETE  FROM ArtificialViewPageViewModel WHERE Username = @Username";
            using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
            {
                sqlce.Open();

                SqlCeCommand cmd = sqlce.CreateCommand();
                cmd.CommandText = cmdText;
                cmd.Parameters.AddWithValue("@Username", name ?? "");
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// 删除所有的主显示页数据
        /// </summary>
        public void DeleteArtificialViewPageViewModel()
        {
            // Empties the ArtificialViewPageViewModel table for all users. The row count returned
            // by ExecuteNonQuery is discarded.
            string cmdText = @"DELETE FROM ArtificialViewPageViewModel";
            using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
            {
                sqlce.Open();

                SqlCeCommand cmd = sqlce.CreateCommand();
                cmd.CommandText = cmdText;
                cmd.ExecuteNonQuery();
            }
        }

        #endregion

        #region ArtificialViewPagefont表


        /// <summary>
        /// Loads the ArtificialViewPagefont rows for one Username into a dictionary keyed by
        /// ordinal 0. Family is read from ordinal 1, style from 2, size from 3, colour from 4 and
        /// height from 5.
        /// </summary>
        public Dictionary<string, UserFontViewModel> GetArtificialViewPagefont( string username,string str)
        {
            Dictionary<string, UserFontViewModel> fontViewModel = new Dictionary<string, UserFontViewModel>();

            try
            {
                using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
                {
                    sqlce.Open();
                    SqlCeCommand cmd = sqlce.CreateCommand();
                    cmd.CommandText = "select * from ArtificialViewPagefont where Username = @Username";
                    cmd.Parameters.AddWithValue("@Username", username ?? "");
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        UserFontViewModel font = new UserFontViewModel();
                        string id = "";
                        id = this.Getstring(reader, 0);
                        font._FontFamily = this.Getstring(reader, 1);
                        // Style, size and height are parsed from the raw value's text with
                        // int.Parse, so they must render as whole numbers. '12' gives 12, while
                        // '12.5' or a DBNull, whose text is empty, throws FormatException, and the
                        // catch wraps it.
                        font._FontStyle = int.Parse(reader.GetValue(2).ToString());
                        font._FontSize = int.Parse(reader.GetValue(3).ToString());
                        font.FontColor = this.Getstring(reader, 4);
                        font.FontHeight = int.Parse(reader.GetValue(5).ToString());

                        // A repeated key makes Add throw ArgumentException, and the whole call
                        // fails with no partial result.
                        fontViewModel.Add(id, font);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
            return fontViewModel;
        }
        /// <summary>
        /// Uses the same mapping and parsing as the username overload, filtered on
        /// ArtificialViewPageID. A null id is sent as an empty string.
        /// </summary>
        public Dictionary<string, UserFontViewModel> GetArtificialViewPagefont(string _id)
        {
            Dictionary<string, UserFontViewModel> fontViewModel = new Dictionary<string, UserFontViewModel>();

            try
            {
                using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
                {
                    sqlce.Open();
                    SqlCeCommand cmd = sqlce.CreateCommand();
                    cmd.CommandText = "select * from ArtificialViewPagefont where ArtificialViewPageID = @ArtificialViewPageID";
                    cmd.Parameters.AddWithValue("@ArtificialViewPageID", _id ?? "");
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        UserFontViewModel font = new UserFontViewModel();
                        string id = "";
                        id = this.Getstring(reader, 0);
                        font._FontFamily = this.Getstring(reader, 1);
                        font._FontStyle = int.Parse(reader.GetValue(2).ToString());
                        font._FontSize = int.Parse(reader.GetValue(3).ToString());
                        font.FontColor = this.Getstring(reader, 4);
                        font.FontHeight = int.Parse(reader.GetValue(5).ToString());

                        fontViewModel.Add(id, font);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
            return fontViewModel;
        }
        /// <summary>
        /// Returns every row of the table. Unlike the two overloads above, the integer fields pass
        /// through Getstring before int.Parse, so a NULL cell is handled however that helper
        /// converts it.
        /// </summary>
        public Dictionary<string, UserFontViewModel> GetArtificialViewPagefont()
        {
            Dictionary<string, UserFontViewModel> fontViewModel = new Dictionary<string, UserFontViewModel>();


            try
            {
                using (SqlCeConnection sqlce = new SqlCeConnection(databasePath))
                {
                    sqlce.Open();
                    SqlCeCommand cmd = sqlce.CreateCommand();
                    cmd.CommandText = "select * from ArtificialViewPagefont";
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        UserFontViewModel font = new UserFontViewModel();
                        string id = "";
                        id = this.Getstring(reader, 0);
                        font._FontFamily = this.Getstring(reader, 1);
                        font._FontStyle = int.Parse(this.Getstring(reader, 2));
                        font._FontSize = int.Parse(this.Getstring(reader, 3));
                        font.FontColor = this.Getstring(reader, 4);
                        font.FontHeight = int.Parse(this.Getstring(reader, 5));

                        fontViewModel.Add(id, font);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
            // An empty table gives an empty dictionary, never null.
            return fontViewModel;
        }
        #endregion
    }
}
