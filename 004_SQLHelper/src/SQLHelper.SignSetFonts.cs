/*
 * Reads, inserts and deletes rows in three SQL Server Compact tables: sign-in screen font styles
 * (SignSetfont), sign-in screen custom strings (SignSetFonts) and vote page settings
 * (VoteViewPageViewModel). Each method opens its own connection from databasePath and disposes it
 * when its using block ends, so no connection or other state is shared between calls. Readers copy
 * each row by column index into a dictionary keyed by the row's first column, or into
 * VoteViewPageViewModel objects. Because every query uses select *, those indexes depend on the
 * table's column order. Writers bind caller arrays to named or prepared parameters, and the query
 * methods rethrow any failure as a plain Exception carrying the original's full text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using SQLHelper.DataClass;
using SQLHelper.UserControlViewModel;
using System.Data.SqlServerCe;
using SQLHelper.DataClass.VoteViewModel;

namespace SQLHelper
{
    public partial class SQLHelper
    {
        /// <summary>
        /// 查询活动签到启动界面字体
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, UserFontViewModel> GetSignSetfont()
        {
            // Collects every SignSetfont row for all users into a map from the row's first column
            // to its font settings; an empty table gives an empty dictionary.
            Dictionary<string, UserFontViewModel> dic = new Dictionary<string, UserFontViewModel>();
            try
            {
                // The dictionary is returned from inside this using block, so the connection is
                // disposed after the return value is already set.
                using (SqlCeConnection con = new SqlCeConnection(databasePath))
                {
                    con.Open();
                    SqlCeCommand cmd = con.CreateCommand();
                    cmd.CommandText = "select * from SignSetfont";
                    // The reader walks the rows in whatever order the engine yields, since the
                    // query has no ordering clause.
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        UserFontViewModel ufvm = new UserFontViewModel();
                        string str = "";
                        // Columns are read by position: 0 is the key, 1 family, 2 style, 3 size, 4
                        // color and 5 height. A change to the table's column order would silently
                        // shift these assignments, because the query is select *.
                        str = Getstring(reader, 0);
                        ufvm._FontFamily = Getstring(reader, 1);
                        ufvm._FontStyle = Getint(reader, 2);
                        ufvm._FontSize = Getint(reader, 3);
                        ufvm.FontColor = Getstring(reader, 4);
                        ufvm.FontHeight = Getint(reader, 5);
                        // Dictionary.Add throws ArgumentException when two rows share the same
                        // key, which aborts the whole read and lands in the catch below.
                        dic.Add(str, ufvm);
                    }
                    return dic;
                }
            }
            catch (Exception e)
            {
                // The new exception keeps the original type, message and stack trace only as text
                // in its message, so callers can no longer catch the specific exception type.
                throw new Exception(e.ToString());
            }

        }

        /// <summary>
        /// 查询活动签到启动界面字体
        /// </summary>
        /// <param name="username">用户</param>
        /// <returns></returns>
        public Dictionary<string, UserFontViewModel> GetSignSetfont(string username)
        {
            // Same positional mapping as the parameterless overload, limited to rows whose
            // Username equals the argument.
            Dictionary<string, UserFontViewModel> dic = new Dictionary<string, UserFontViewModel>();
            try
            {
                using (SqlCeConnection con = new SqlCeConnection(databasePath))
                {
                    con.Open();
                    SqlCeCommand cmd = con.CreateCommand();
                    cmd.CommandText = "select * from SignSetfont where Username = @Username";
                    // A null username is sent as the empty string, so it matches rows whose
                    // Username is '' and never rows where Username is NULL, since SQL equality
                    // with NULL is never true.
                    cmd.Parameters.AddWithValue("@Username", username ?? "");
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        UserFontViewModel ufvm = new UserFontViewModel();
                        string str = "";
                        str = Getstring(reader, 0);
                        ufvm._FontFamily = Getstring(reader, 1);
                        ufvm._FontStyle = Getint(reader, 2);
                        ufvm._FontSize = Getint(reader, 3);
                        ufvm.FontColor = Getstring(reader, 4);
                        ufvm.FontHeight = Getint(reader, 5);
                        // Keys must still be unique within one user's rows, or Add throws and the
                        // read fails as a whole.
                        dic.Add(str, ufvm);
                    }
                    return dic;
                }
            }
            catch (Exception e)
            {
                // Rewrapped as a plain Exception with the original's full text, as in the other
                // overload.
                throw new Exception(e.ToString());
            }

        }



        /// <summary>
        /// 添加活动签到启动界面字体
        /// </summary>
        /// <param name="fonts">对象</param>
        /// <param name="strs">签到ID</param>
        /// <param name="username">用户</param>
        public void AddSignSetfont(UserFontViewModel[] fonts, string[] strs, string username)
        {
            // The seven parameters appear in the VALUES list in the same order as the column list,
            // and they are added to the command below in this same order.
            string sqll = @"INSERT INTO [SignSetfont]
                       ([FontID]
                       ,[_FontFamily]
                       ,[_FontStyle]
                       ,[_FontSize]
                       ,[FontColor]
                       ,[FontHeight]
                       ,[Username])
                 VALUES
                       (@FontID,@_FontFamily,@_FontStyle,@_FontSize,@FontColor,@FontHeight,@Username)";
            using (SqlCeConnection con = new SqlCeConnection(databasePath))
            {
                con.Open();
                // One command object is reused for every row: it is built and prepared once, then
                // only its parameter values change inside the loop.
                SqlCeCommand cmd = con.CreateCommand();

                cmd.CommandText = sqll;

                // Parameters are added in order, and the loop later sets them by index 0 to 6.
                // Reordering these Add calls would put values into the wrong columns.
                SqlCeParameter par = null;
                /* 添加新的参数 */
                par = new SqlCeParameter("@FontID", System.Data.SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(par);
                // The three NVarChar parameters are declared with a size of 100, so strings are
                // sent as variable-length Unicode of up to that size.
                cmd.Parameters["@FontID"].Size = 100;
                par = new SqlCeParameter("@_FontFamily", System.Data.SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(par);
                cmd.Parameters["@_FontFamily"].Size = 100;
                par = new SqlCeParameter("@_FontStyle", System.Data.SqlDbType.Int);
                cmd.Parameters.Add(par);
                par = new SqlCeParameter("@_FontSize", System.Data.SqlDbType.Int);
                cmd.Parameters.Add(par);
                par = new SqlCeParameter("@FontColor", System.Data.SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(par);
                cmd.Parameters["@FontColor"].Size = 100;
                par = new SqlCeParameter("@FontHeight", System.Data.SqlDbType.Int);
                cmd.Parameters.Add(par);
                par = new SqlCeParameter("@Username", System.Data.SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(par);
                cmd.Parameters["@Username"].Size = 100;
                /* 初始化 (在首次执行之前必须调用 Prepare) */
                cmd.Prepare();
                // The loop count comes from fonts alone, so strs must hold at least as many
                // elements. For example, with 3 fonts and 2 ids, the third pass throws
                // IndexOutOfRangeException after two rows have already been inserted.
                int leng = fonts.Length;
                // An empty fonts array prepares the command and inserts nothing. No transaction is
                // opened here, so each ExecuteNonQuery stands on its own and rows inserted before
                // a failure remain.
                for (int i = 0; i < leng; i++)
                {
                    // strs[i] becomes the FontID of the row built from fonts[i]; this is the value
                    // DeleteSignSetfont(string id) later matches.
                    cmd.Parameters[0].Value = strs[i];
                    cmd.Parameters[1].Value = fonts[i]._FontFamily;
                    cmd.Parameters[2].Value = fonts[i]._FontStyle;
                    cmd.Parameters[3].Value = fonts[i]._FontSize;
                    cmd.Parameters[4].Value = fonts[i].FontColor;
                    cmd.Parameters[5].Value = fonts[i].FontHeight;
                    // Every row inserted by one call gets the same username, which is what the
                    // per-user query and delete overloads filter on.
                    cmd.Parameters[6].Value = username;
                    cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// 清空所有活动签到启动界面字体
        /// </summary>
        public void DeleteSignSetfont()
        {
            // Removes every font row for every user; there is no filter.
            string sql = "DELETE  FROM SignSetfont";
            using (SqlCeConnection con = new SqlCeConnection(databasePath))
            {
                con.Open();
                SqlCeCommand cmd = con.CreateCommand();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// 删除一项活动签到启动界面字体
        /// </summary>
        public void DeleteSignSetfont(string id)
        {
            // Deletes every row whose FontID equals id, so duplicates of that id all go. A null id
            // is sent as the empty string.
            string sql = "DELETE  FROM SignSetfont WHERE FontID = @FontID";
            using (SqlCeConnection con = new SqlCeConnection(databasePath))
            {
                con.Open();
                SqlCeCommand cmd = con.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@FontID", id ?? "");
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// 删除一项活动签到启动界面字体
        /// </summary>
        public void DeleteSignSetfont(string username,string str)
        {
            // Rows are chosen by Username alone, so every font row of that user is removed. A null
            // username is sent as '' and matches only rows with an empty Username.
            string sql = "DELETE  FROM SignSetfont WHERE Username = @Username";
            using (SqlCeConnection con = new SqlCeConnection(databasePath))
            {
                con.Open();
                SqlCeCommand cmd = con.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@Username", username ?? "");
                cmd.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// 查询活动签到启动界面自定义字符
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string[]> GetSignSetFonts()
        {
            // Collects every SignSetFonts row for all users into a map from the row's first column
            // to a fixed 14-string array.
            Dictionary<string, string[]> dic = new Dictionary<string, string[]>();
            try
            {
                using (SqlCeConnection con = new SqlCeConnection(databasePath))
                {
                    con.Open();
                    SqlCeCommand cmd = con.CreateCommand();
                    cmd.CommandText = "select * from SignSetFonts";
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        string str = "";
                        // Column 0 becomes the key; a second row with the same value makes
                        // Dictionary.Add throw and aborts the read.
                        str = Getstring(reader, 0);
                        // The 14 slots are filled as follows: strs[0] to strs[9] from columns 2 to
                        // 11 (i + 2, so i = 0 reads column 2 and i = 9 reads column 11), then
                        // strs[10] to strs[13] from columns 13 to 16. Columns 1 and 12 are not
                        // copied into the array.
                        string[] strs = new string[14];
                        for (int i = 0; i < 10; i++)
                        {
                            strs[i] = Getstring(reader, i + 2);
                        }
                        strs[10] = Getstring(reader, 13);
                        strs[11] = Getstring(reader, 14);
                        strs[12] = Getstring(reader, 15);
                        strs[13] = Getstring(reader, 16);
                        // Each row gets its own new array, so entries in the dictionary never
                        // share storage.
                        dic.Add(str, strs);
                    }
                    return dic;
                }
            }
            catch (Exception e)
            {
                // Rewraps any failure, including a duplicate key or too few columns, as a plain
                // Exception with the original's full text.
                throw new Exception(e.ToString());
            }

        }

        /// <summary>
        /// 查询活动签到启动界面自定义字符
        /// </summary>
        /// <param name="username">用户</param>
        /// <returns></returns>
        public Dictionary<string, string[]> GetSignSetFonts(string username)
        {
            // Same 14-slot mapping as the parameterless overload, limited to one user's rows.
            Dictionary<string, string[]> dic = new Dictionary<string, string[]>();
            try
            {
                using (SqlCeConnection con = new SqlCeConnection(databasePath))
                {
                    con.Open();
                    SqlCeCommand cmd = con.CreateCommand();
                    cmd.CommandText = "select * from SignSetFonts  WHERE Username = @Username";
                    // A null username is sent as the empty string, so rows with a NULL Username
                    // never match.
                    cmd.Parameters.AddWithValue("@Username", username ?? "");
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        string str = "";
                        str = Getstring(reader, 0);
                        string[] strs = new string[14];
                        for (int i = 0; i < 10; i++)
                        {
                            strs[i] = Getstring(reader, i + 2);
                        }
                        strs[10] = Getstring(reader, 13);
                        strs[11] = Getstring(reader, 14);
                        strs[12] = Getstring(reader, 15);
                        strs[13] = Getstring(reader, 16);
                        // The key must be unique among this user's rows, or Add throws.
                        dic.Add(str, strs);
                    }
                    return dic;
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }

        }

        /// <summary>
        /// 添加活动签到启动界面自定义字符
        /// </summary>
        /// <param name="signsetID">签到ID</param>
        /// <param name="strs">字符串组</param>
        /// <param name="username">用户</param>
        public void AddSignSetFonts(string signsetID, string[] strs, string username)
        {
            // The parameters map onto the columns as follows: @Font0 to @Font8 fill Font_1 to
            // Font_9, and @Font9 fills Font_a. @Username sits between them, and @Font10 to @Font13
            // fill Font_b, Font_c, Font_d and Font_f. For example, values[9] is stored in Font_a
            // and values[10] in Font_b.
            string sql = @"INSERT INTO [SignSetFonts]
                       ([SignSetID]
                       ,[Font_1]
                       ,[Font_2]
                       ,[Font_3]
                       ,[Font_4]
                       ,[Font_5]
                       ,[Font_6]
                       ,[Font_7]
                       ,[Font_8]
                       ,[Font_9]
                       ,[Font_a]
                       ,[Username]
                       ,[Font_b]
                       ,[Font_c]
                       ,[Font_d]
                       ,[Font_f])
                 VALUES
                       (@SignSetID,@Font0,@Font1,@Font2,@Font3,@Font4,@Font5,@Font6,@Font7,@Font8,@Font9,@Username,@Font10,@Font11,@Font12,@Font13)";
            int leng = strs.Length;
            string[] values = new string[14];
            // strs must contain at least 14 elements, or IndexOutOfRangeException is thrown here
            // before any connection opens. Elements past index 13 are ignored, and null elements
            // are stored as empty strings.
            for (int i = 0; i < 14; i++)
            {
                values[i] = strs[i] ?? "";
            }
            try
            {
                using (SqlCeConnection con = new SqlCeConnection(databasePath))
                {
                    con.Open();
                    SqlCeCommand cmd = con.CreateCommand();
                    cmd.CommandText = sql;
                    // signsetID is the value DeleteSignSetFonts(string id) matches; null is stored
                    // as the empty string.
                    cmd.Parameters.AddWithValue("@SignSetID", signsetID ?? "");
                    // Parameter names are built by concatenation: i = 0 gives "@Font0" and i = 13
                    // gives "@Font13". They must match the names in the VALUES list exactly.
                    for (int i = 0; i < 14; i++)
                    {
                        cmd.Parameters.AddWithValue("@Font" + i, values[i]);
                    }
                    cmd.Parameters.AddWithValue("@Username", username ?? "");
                    // Exactly one row is inserted per call. Any failure is rewrapped below as a
                    // plain Exception with the original's full text.
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }

        }
        /// <summary>
        /// 清空所有活动签到启动界面自定义字符
        /// </summary>
        public void DeleteSignSetFonts()
        {
            // Removes every custom-string row for every user; there is no filter.
            string sql = "DELETE  FROM SignSetFonts";
            using (SqlCeConnection con = new SqlCeConnection(databasePath))
            {
                con.Open();
                SqlCeCommand cmd = con.CreateCommand();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// 删除一项活动签到启动界面自定义字符
        /// </summary>
        public void DeleteSignSetFonts(string id)
        {
            // Deletes every row whose SignSetID equals id, the value written by AddSignSetFonts. A
            // null id is sent as the empty string.
            string sql = "DELETE  FROM SignSetFonts WHERE SignSetID = @SignSetID";
            using (SqlCeConnection con = new SqlCeConnection(databasePath))
            {
                con.Open();
                SqlCeCommand cmd = con.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@SignSetID", id ?? "");
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// 删除一项活动签到启动界面自定义字符
        /// </summary>
        public void DeleteSignSetFonts(string username, string str)
        {
            // Rows are chosen by Username alone, so all of that user's custom-string rows are
            // removed. A null username matches only rows with an empty Username.
            string sql = "DELETE  FROM SignSetFonts WHERE Username = @Username";
            using (SqlCeConnection con = new SqlCeConnection(databasePath))
            {
                con.Open();
                SqlCeCommand cmd = con.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@Username", username ?? "");
                cmd.ExecuteNonQuery();
            }
        }



        /// <summary>
        /// 查询投票设置界面的参数
        /// </summary>
        /// <returns></returns>
        public List<VoteViewPageViewModel> GetVoteViewPageViewModel()
        {
            // Builds one VoteViewPageViewModel per row of the table across all users, in reader
            // order. An empty table gives an empty list, not null.
            List<VoteViewPageViewModel> vvpvms = new List<VoteViewPageViewModel>();
            try
            {
                using (SqlCeConnection con = new SqlCeConnection(databasePath))
                {
                    con.Open();
                    SqlCeCommand cmd = con.CreateCommand();
                    cmd.CommandText = "select * from VoteViewPageViewModel";
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        VoteViewPageViewModel vvpvm = new VoteViewPageViewModel();
                        // Column 0 is read with the reader's own GetString rather than a helper,
                        // so a NULL there makes the reader throw and the whole query fails through
                        // the catch below.
                        vvpvm.SerialNumber = reader.GetString(0);
                        vvpvm.Appellation = Getstring(reader, 1);
                        vvpvm.Remark = Getstring(reader, 2);
                        // Columns are copied strictly by position, so the table's column order
                        // must match these indexes. The flag-like columns are read through GetByte
                        // and the text columns through Getstring.
                        vvpvm.IsDirectVote = GetByte(reader, 3);
                        vvpvm.IsCheckBeforeVote = GetByte(reader, 4);
                        vvpvm.IsAutomaticDisplay = GetByte(reader, 5);
                        vvpvm.IsManualDisplay = GetByte(reader, 6);
                        vvpvm.IsLasttime = GetByte(reader, 7);
                        vvpvm.IsFirstTime = GetByte(reader, 8);
                        vvpvm.IsAnonymousVotes = GetByte(reader, 9);
                        vvpvm.IsRealNameVotes = GetByte(reader, 10);
                        // Columns 11 to 18 supply numeric settings such as the calculation mode,
                        // pass rate, time limit in minutes and seconds, display and numerical
                        // modes, the sign binding text and the alignment.
                        vvpvm.Calculation = GetInt(reader, 11);
                        vvpvm.PassRate = Getfloat(reader, 12);
                        vvpvm.LimitMinutes = GetInt(reader, 13);
                        vvpvm.LimitSeconds = GetInt(reader, 14);
                        vvpvm.DisplayMode = GetInt(reader, 15);
                        vvpvm.NumericalMode = GetInt(reader, 16);
                        vvpvm.SignBinding = Getstring(reader, 17);
                        vvpvm.Alignment = GetInt(reader, 18);
                        vvpvm.IsDownloadTitle = GetByte(reader, 19);
                        vvpvm.IsDownloadScoreSet = GetByte(reader, 20);
                        vvpvm.IsDisplayTitle_In = GetByte(reader, 21);
                        vvpvm.TitleString_In = Getstring(reader, 22);
                        vvpvm.IsDisplayText_In = GetByte(reader, 23);
                        vvpvm.TextInstead_In = Getstring(reader, 24);
                        vvpvm.IsDisplayVoteBegin_In = GetByte(reader, 25);
                        vvpvm.VoteBeginString_In = Getstring(reader, 26);
                        vvpvm.IsDisplayAgree_In = GetByte(reader, 27);
                        vvpvm.AgreeString_In = Getstring(reader, 28);
                        vvpvm.IsDisplayOppose_In = GetByte(reader, 29);
                        vvpvm.OpposeString_In = Getstring(reader, 30);
                        vvpvm.IsDisplayabstention_In = GetByte(reader, 31);
                        vvpvm.Abstentionstring_In = Getstring(reader, 32);
                        vvpvm.IsDisplayvotednumber_In = GetByte(reader, 33);
                        vvpvm.Votednumberstring_In = Getstring(reader, 34);
                        vvpvm.IsDisplayunvotednumber_In = GetByte(reader, 35);
                        vvpvm.Unvotednumberstring_In = Getstring(reader, 36);
                        vvpvm.IsDisplaythecountdown_In = GetByte(reader, 37);
                        // Columns 38 to 49 repeat the flag-then-text pattern of columns 21 to 32,
                        // this time for the _End properties.
                        vvpvm.IsDisplayTitle_End = GetByte(reader, 38);
                        vvpvm.TitleString_End = Getstring(reader, 39);
                        vvpvm.IsDisplayText_End = GetByte(reader, 40);
                        vvpvm.TextInstead_End = Getstring(reader, 41);
                        vvpvm.IsDisplayVoteBegin_End = GetByte(reader, 42);
                        vvpvm.VoteBeginString_End = Getstring(reader, 43);
                        vvpvm.IsDisplayAgree_End = GetByte(reader, 44);
                        vvpvm.AgreeString_End = Getstring(reader, 45);
                        vvpvm.IsDisplayOppose_End = GetByte(reader, 46);
                        vvpvm.OpposeString_End = Getstring(reader, 47);
                        vvpvm.IsDisplayabstention_End = GetByte(reader, 48);
                        vvpvm.Abstentionstring_End = Getstring(reader, 49);
                        vvpvm.Tongguolv = GetByte(reader, 50);
                        vvpvm.Tongguolvstring = Getstring(reader, 51);
                        vvpvm.Toupiaozs = GetByte(reader, 52);
                        vvpvm.Toupiaozsstring = Getstring(reader, 53);
                        vvpvm.Shifoutg = GetByte(reader, 54);
                        vvpvm.Shifoutgstring = Getstring(reader, 55);
                        vvpvm.UserName = Getstring(reader, 56);
                        // Column 57 is read through GetDateTime, and columns 58 and 59 give the
                        // row's ID and signID.
                        vvpvm.UsedDatetime = GetDateTime(reader, 57);
                        vvpvm.ID = Getstring(reader, 58);
                        vvpvm.signID = Getstring(reader, 59);
                        // The background settings for both states are read from columns 61 to 66:
                        // an image flag, image bytes and a color string for each.
                        vvpvm.UseImage = Getbool(reader, 61);
                        vvpvm.BJImages = Getbytes(reader, 62);
                        vvpvm.BJYanse = Getstring(reader, 63);
                        vvpvm.UseImage_End = Getbool(reader, 64);
                        vvpvm.BJYanse_End = Getstring(reader, 65);
                        vvpvm.BJImages_End = Getbytes(reader, 66);
                        vvpvm.ZanchengBrush = Getstring(reader, 67);
                        vvpvm.FanduiBrush = Getstring(reader, 68);
                        vvpvm.QiquanBrush = Getstring(reader, 69);
                        // Columns 70 to 76 hold the remaining chart and venue layout settings.
                        // Three of them, at 71 and 76 and the pass rate earlier at 12, are read as
                        // floats.
                        vvpvm.Zancheng = Getint(reader, 70);
                        vvpvm.Tuxingbili = Getfloat(reader, 71);
                        vvpvm.Butongguostring = Getstring(reader, 72);
                        vvpvm.VenuelayoutModel = GetByte(reader, 73);
                        vvpvm.IsDisplayVeto = GetByte(reader, 74);
                        vvpvm.VetoStr = Getstring(reader, 75);
                        vvpvm.HuichangTuxingbili = Getfloat(reader, 76);

                        // Each row produces a new object, so list entries never share state.
                        vvpvms.Add(vvpvm);
                    }
                }
                // Returned after the using block has disposed the connection; the objects hold
                // copied values, not a live reader.
                return vvpvms;
            }
            catch (Exception e)
            {
                // Any failure, including a NULL in column 0, reaches the caller as a plain
                // Exception with the original's full text.
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// 查询投票设置界面的参数
        /// </summary>
        /// <param name="username">用户名</param>
        /// <returns></returns>
        public List<VoteViewPageViewModel> GetVoteViewPageViewModel(string username)
        {
            // Same positional mapping as the parameterless overload, limited to rows whose
            // UserName equals the argument.
            List<VoteViewPageViewModel> vvpvms = new List<VoteViewPageViewModel>();
            try
            {
                using (SqlCeConnection con = new SqlCeConnection(databasePath))
                {
                    con.Open();
                    SqlCeCommand cmd = con.CreateCommand();
                    cmd.CommandText = "select * from VoteViewPageViewModel where UserName = @UserName";
                    // A null username is sent as the empty string, so rows with a NULL UserName
                    // are never returned.
                    cmd.Parameters.AddWithValue("@UserName", username ?? "");
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        VoteViewPageViewModel vvpvm = new VoteViewPageViewModel();
                        // Column 0 again goes through the reader's GetString, so a NULL value
                        // there fails the whole query.
                        vvpvm.SerialNumber = reader.GetString(0);
                        vvpvm.Appellation = Getstring(reader, 1);
                        vvpvm.Remark = Getstring(reader, 2);
                        vvpvm.IsDirectVote = GetByte(reader, 3);
                        vvpvm.IsCheckBeforeVote = GetByte(reader, 4);
                        vvpvm.IsAutomaticDisplay = GetByte(reader, 5);
                        vvpvm.IsManualDisplay = GetByte(reader, 6);
                        vvpvm.IsLasttime = GetByte(reader, 7);
                        vvpvm.IsFirstTime = GetByte(reader, 8);
                        vvpvm.IsAnonymousVotes = GetByte(reader, 9);
                        vvpvm.IsRealNameVotes = GetByte(reader, 10);
                        vvpvm.Calculation = GetInt(reader, 11);
                        vvpvm.PassRate = Getfloat(reader, 12);
                        vvpvm.LimitMinutes = GetInt(reader, 13);
                        vvpvm.LimitSeconds = GetInt(reader, 14);
                        vvpvm.DisplayMode = GetInt(reader, 15);
                        vvpvm.NumericalMode = GetInt(reader, 16);
                        vvpvm.SignBinding = Getstring(reader, 17);
                        vvpvm.Alignment = GetInt(reader, 18);
                        vvpvm.IsDownloadTitle = GetByte(reader, 19);
                        vvpvm.IsDownloadScoreSet = GetByte(reader, 20);
                        vvpvm.IsDisplayTitle_In = GetByte(reader, 21);
                        vvpvm.TitleString_In = Getstring(reader, 22);
                        vvpvm.IsDisplayText_In = GetByte(reader, 23);
                        vvpvm.TextInstead_In = Getstring(reader, 24);
                        vvpvm.IsDisplayVoteBegin_In = GetByte(reader, 25);
                        vvpvm.VoteBeginString_In = Getstring(reader, 26);
                        vvpvm.IsDisplayAgree_In = GetByte(reader, 27);
                        vvpvm.AgreeString_In = Getstring(reader, 28);
                        vvpvm.IsDisplayOppose_In = GetByte(reader, 29);
                        vvpvm.OpposeString_In = Getstring(reader, 30);
                        vvpvm.IsDisplayabstention_In = GetByte(reader, 31);
                        vvpvm.Abstentionstring_In = Getstring(reader, 32);
                        vvpvm.IsDisplayvotednumber_In = GetByte(reader, 33);
                        vvpvm.Votednumberstring_In = Getstring(reader, 34);
                        vvpvm.IsDisplayunvotednumber_In = GetByte(reader, 35);
                        vvpvm.Unvotednumberstring_In = Getstring(reader, 36);
                        vvpvm.IsDisplaythecountdown_In = GetByte(reader, 37);
                        vvpvm.IsDisplayTitle_End = GetByte(reader, 38);
                        vvpvm.TitleString_End = Getstring(reader, 39);
                        vvpvm.IsDisplayText_End = GetByte(reader, 40);
                        vvpvm.TextInstead_End = Getstring(reader, 41);
                        vvpvm.IsDisplayVoteBegin_End = GetByte(reader, 42);
                        vvpvm.VoteBeginString_End = Getstring(reader, 43);
                        vvpvm.IsDisplayAgree_End = GetByte(reader, 44);
                        vvpvm.AgreeString_End = Getstring(reader, 45);
                        vvpvm.IsDisplayOppose_End = GetByte(reader, 46);
                        vvpvm.OpposeString_End = Getstring(reader, 47);
                        vvpvm.IsDisplayabstention_End = GetByte(reader, 48);
                        vvpvm.Abstentionstring_End = Getstring(reader, 49);
                        vvpvm.Tongguolv = GetByte(reader, 50);
                        vvpvm.Tongguolvstring = Getstring(reader, 51);
                        vvpvm.Toupiaozs = GetByte(reader, 52);
                        vvpvm.Toupiaozsstring = Getstring(reader, 53);
                        vvpvm.Shifoutg = GetByte(reader, 54);
                        vvpvm.Shifoutgstring = Getstring(reader, 55);
                        vvpvm.UserName = Getstring(reader, 56);
                        vvpvm.UsedDatetime = GetDateTime(reader, 57);
                        vvpvm.ID = Getstring(reader, 58);
                        vvpvm.signID = Getstring(reader, 59);
                        vvpvm.UseImage = Getbool(reader, 61);
                        vvpvm.BJImages = Getbytes(reader, 62);
                        vvpvm.BJYanse = Getstring(reader, 63);
                        vvpvm.UseImage_End = Getbool(reader, 64);
                        vvpvm.BJYanse_End = Getstring(reader, 65);
                        vvpvm.BJImages_End = Getbytes(reader, 66);
                        vvpvm.ZanchengBrush = Getstring(reader, 67);
                        vvpvm.FanduiBrush = Getstring(reader, 68);
                        vvpvm.QiquanBrush = Getstring(reader, 69);
                        vvpvm.Zancheng = Getint(reader, 70);
                        vvpvm.Tuxingbili = Getfloat(reader, 71);
                        vvpvm.Butongguostring = Getstring(reader, 72);
                        vvpvm.VenuelayoutModel = GetByte(reader, 73);
                        vvpvm.IsDisplayVeto = GetByte(reader, 74);
                        vvpvm.VetoStr = Getstring(reader, 75);
                        vvpvm.HuichangTuxingbili = Getfloat(reader, 76);

                        // One object is added per matching row; a user with no rows gets an empty
                        // list.
                        vvpvms.Add(vvpvm);
                    }
                }
                // The list is returned after the connection has been disposed.
                return vvpvms;
            }
            catch (Exception e)
            {
                // Rewrapped as a plain Exception with the original's full text, like the other
                // readers.
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// 查询投票设置界面的参数
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns></returns>
        public VoteViewPageViewModel GetVoteViewPageViewModel(string id,string str)
        {
            // Returns the settings row whose ID matches, or null when there is none. vvpvm stays
            // null until a row is read.
            VoteViewPageViewModel vvpvm = null;
            try
            {
                using (SqlCeConnection con = new SqlCeConnection(databasePath))
                {
                    con.Open();
                    SqlCeCommand cmd = con.CreateCommand();
                    cmd.CommandText = "select * from VoteViewPageViewModel where ID = @ID";
                    // A null id is sent as the empty string, so it can only match a row whose ID
                    // is ''.
                    cmd.Parameters.AddWithValue("@ID", id ?? "");
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    // The loop returns on its first pass, so at most one row is mapped. If several
                    // rows share an ID, the one returned is whichever the reader yields first,
                    // since the query has no ordering clause.
                    while (reader.Read())
                    {
                        vvpvm = new VoteViewPageViewModel();
                        // The column mapping is identical to the list-returning overloads; a NULL
                        // in column 0 makes this lookup throw.
                        vvpvm.SerialNumber = reader.GetString(0);
                        vvpvm.Appellation = Getstring(reader, 1);
                        vvpvm.Remark = Getstring(reader, 2);
                        vvpvm.IsDirectVote = GetByte(reader, 3);
                        vvpvm.IsCheckBeforeVote = GetByte(reader, 4);
                        vvpvm.IsAutomaticDisplay = GetByte(reader, 5);
                        vvpvm.IsManualDisplay = GetByte(reader, 6);
                        vvpvm.IsLasttime = GetByte(reader, 7);
                        vvpvm.IsFirstTime = GetByte(reader, 8);
                        vvpvm.IsAnonymousVotes = GetByte(reader, 9);
                        vvpvm.IsRealNameVotes = GetByte(reader, 10);
                        vvpvm.Calculation = GetInt(reader, 11);
                        vvpvm.PassRate = Getfloat(reader, 12);
                        vvpvm.LimitMinutes = GetInt(reader, 13);
                        vvpvm.LimitSeconds = GetInt(reader, 14);
                        vvpvm.DisplayMode = GetInt(reader, 15);
                        vvpvm.NumericalMode = GetInt(reader, 16);
                        vvpvm.SignBinding = Getstring(reader, 17);
                        vvpvm.Alignment = GetInt(reader, 18);
                        vvpvm.IsDownloadTitle = GetByte(reader, 19);
                        vvpvm.IsDownloadScoreSet = GetByte(reader, 20);
                        vvpvm.IsDisplayTitle_In = GetByte(reader, 21);
                        vvpvm.TitleString_In = Getstring(reader, 22);
                        vvpvm.IsDisplayText_In = GetByte(reader, 23);
                        vvpvm.TextInstead_In = Getstring(reader, 24);
                        vvpvm.IsDisplayVoteBegin_In = GetByte(reader, 25);
                        vvpvm.VoteBeginString_In = Getstring(reader, 26);
                        vvpvm.IsDisplayAgree_In = GetByte(reader, 27);
                        vvpvm.AgreeString_In = Getstring(reader, 28);
                        vvpvm.IsDisplayOppose_In = GetByte(reader, 29);
                        vvpvm.OpposeString_In = Getstring(reader, 30);
                        vvpvm.IsDisplayabstention_In = GetByte(reader, 31);
                        vvpvm.Abstentionstring_In = Getstring(reader, 32);
                        vvpvm.IsDisplayvotednumber_In = GetByte(reader, 33);
                        vvpvm.Votednumberstring_In = Getstring(reader, 34);
                        vvpvm.IsDisplayunvotednumber_In = GetByte(reader, 35);
                        vvpvm.Unvotednumberstring_In = Getstring(reader, 36);
                        vvpvm.IsDisplaythecountdown_In = GetByte(reader, 37);
                        vvpvm.IsDisplayTitle_End = GetByte(reader, 38);
                        vvpvm.TitleString_End = Getstring(reader, 39);
                        vvpvm.IsDisplayText_End = GetByte(reader, 40);
                        vvpvm.TextInstead_End = Getstring(reader, 41);
                        vvpvm.IsDisplayVoteBegin_End = GetByte(reader, 42);
                        vvpvm.VoteBeginString_End = Getstring(reader, 43);
                        vvpvm.IsDisplayAgree_End = GetByte(reader, 44);
                        vvpvm.AgreeString_End = Getstring(reader, 45);
                        vvpvm.IsDisplayOppose_End = GetByte(reader, 46);
                        vvpvm.OpposeString_End = Getstring(reader, 47);
                        vvpvm.IsDisplayabstention_End = GetByte(reader, 48);
                        vvpvm.Abstentionstring_End = Getstring(reader, 49);
                        vvpvm.Tongguolv = GetByte(reader, 50);
                        vvpvm.Tongguolvstring = Getstring(reader, 51);
                        vvpvm.Toupiaozs = GetByte(reader, 52);
                        vvpvm.Toupiaozsstring = Getstring(reader, 53);
                        vvpvm.Shifoutg = GetByte(reader, 54);
                        vvpvm.Shifoutgstring = Getstring(reader, 55);
                        vvpvm.UserName = Getstring(reader, 56);
                        vvpvm.UsedDatetime = GetDateTime(reader, 57);
                        vvpvm.ID = Getstring(reader, 58);
                        vvpvm.signID = Getstring(reader, 59);
                        vvpvm.UseImage = Getbool(reader, 61);
                        vvpvm.BJImages = Getbytes(reader, 62);
                        vvpvm.BJYanse = Getstring(reader, 63);
                        vvpvm.UseImage_End = Getbool(reader, 64);
                        vvpvm.BJYanse_End = Getstring(reader, 65);
                        vvpvm.BJImages_End = Getbytes(reader, 66);
                        vvpvm.ZanchengBrush = Getstring(reader, 67);
                        vvpvm.FanduiBrush = Getstring(reader, 68);
                        vvpvm.QiquanBrush = Getstring(reader, 69);
                        vvpvm.Zancheng = Getint(reader, 70);
                        vvpvm.Tuxingbili = Getfloat(reader, 71);
                        vvpvm.Butongguostring = Getstring(reader, 72);
                        vvpvm.VenuelayoutModel = GetByte(reader, 73);
                        vvpvm.IsDisplayVeto = GetByte(reader, 74);
                        vvpvm.VetoStr = Getstring(reader, 75);
                        vvpvm.HuichangTuxingbili = Getfloat(reader, 76);
                        // Returning here, inside both using blocks, still disposes the connection
                        // before the caller receives the object.
                        return vvpvm;
                    }
                }
                // Reached only when no row matched, so the result is null and callers must check
                // for it.
                return vvpvm;
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a plain Exception whose message is the original
                // exception's full text.
                throw new Exception(e.ToString());
            }
        }
    }
}
