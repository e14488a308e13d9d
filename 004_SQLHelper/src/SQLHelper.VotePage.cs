/*
 * Stores and loads a vote page's settings in a SQL Server Compact database across three tables:
 * VoteViewPageViewModel holds one wide row per page, VoteViewPagefont holds one row per named font
 * entry, and VoteViewPageFonts holds nineteen font strings per page. Each method opens its own
 * SqlCeConnection from databasePath, runs one command or a prepared loop, and disposes the
 * connection, so calls share no state beyond that path. An update of a page row is a delete by ID
 * followed by a fresh insert. The readers key their dictionaries on the first column and read the
 * other cells by ordinal position, so they depend on the table column order matching the insert
 * lists. Many methods catch any exception and rethrow a plain Exception whose message is the
 * original's full text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;
using DataManagement;
using System.Data;
using SQLHelper.DataClass.VoteViewModel;
using SQLHelper.UserControlViewModel;
using System.Linq.Expressions;

namespace SQLHelper
{
    public partial class SQLHelper
    {
        /// <summary>
        /// Builds one INSERT for a page row and runs it. Text fields go in as named parameters.
        /// Flags and numbers are spliced into the SQL text through Getbit, IntTostring and
        /// ToString. The two background images are optional: when a UseImage flag is off, both the
        /// column name and its value are left out. Every value must sit at the same position as its
        /// column in the list, so a new column has to be added in both places at matching
        /// positions.
        /// </summary>
        public void AddVoteViewPageViewModel(VoteViewPageViewModel sm)
        {

            // These flags are written as quoted text literals, '1' or '0'. The same flags also
            // decide whether the image columns and image parameters appear at all.
            string uesImagestr = (sm.UseImage == true) ? "1" : "0";
            string uesImagestr_End = (sm.UseImage_End == true) ? "1" : "0";
            // The VALUES part mixes @-parameters with values spliced straight into the text. Count
            // and order must track the column list one for one. The column list has 75 names, and
            // each line below adds exactly one value for one of them.
            string sql = "INSERT INTO [VoteViewPageViewModel]\r\n           ([SerialNumber]\r\n           ,[Appellation]\r\n           ,[Remark]\r\n           ,[IsDirectVote]\r\n           ,[IsCheckBeforeVote]\r\n           ,[IsAutomaticDisplay]\r\n           ,[IsManualDisplay]\r\n           ,[IsLasttime]\r\n           ,[IsFirstTime]\r\n           ,[IsAnonymousVotes]\r\n           ,[IsRealNameVotes]\r\n           ,[Calculation]\r\n           ,[PassRate]\r\n           ,[LimitMinutes]\r\n           ,[LimitSeconds]\r\n           ,[DisplayMode]\r\n           ,[NumericalMode]\r\n           ,[SignBinding]\r\n           ,[Alignment]\r\n           ,[IsDownloadTitle]\r\n           ,[IsDownloadScoreSet]\r\n           ,[IsDisplayTitle_In]\r\n           ,[TitleString_In]\r\n           ,[IsDisplayText_In]\r\n           ,[TextInstead_In]\r\n           ,[IsDisplayVoteBegin_In]\r\n           ,[VoteBeginString_In]\r\n           ,[IsDisplayAgree_In]\r\n           ,[AgreeString_In]\r\n           ,[IsDisplayOppose_In]\r\n           ,[OpposeString_In]\r\n           ,[IsDisplayabstention_In]\r\n           ,[Abstentionstring_In]\r\n           ,[IsDisplayvotednumber_In]\r\n           ,[Votednumberstring_In]\r\n           ,[IsDisplayunvotednumber_In]\r\n           ,[Unvotednumberstring_In]\r\n           ,[IsDisplaythecountdown_In]\r\n           ,[IsDisplayTitle_End]\r\n           ,[TitleString_End]\r\n           ,[IsDisplayText_End]\r\n           ,[TextInstead_End]\r\n           ,[IsDisplayVoteBegin_End]\r\n           ,[VoteBeginString_End]\r\n           ,[IsDisplayAgree_End]\r\n           ,[AgreeString_End]\r\n           ,[IsDisplayOppose_End]\r\n           ,[OpposeString_End]\r\n           ,[IsDisplayabstention_End]\r\n           ,[Abstentionstring_End]\r\n           ,[Tongguolv]\r\n           ,[Tongguolvstring]\r\n           ,[Toupiaozs]\r\n           ,[Toupiaozsstring]\r\n           ,[Shifoutg]\r\n           ,[Shifoutgstring]\r\n           ,[UserName]\r\n           ,[ID]\r\n           ,[SignID]\r\n           ,[UseImage]\r\n           ,[BJImages]\r\n           ,[BJYanse]\r\n           ,[UseImage_End]\r\n           ,[BJImages_End]\r\n           ,[BJYanse_End]\r\n           ,[ZanchengBrush]\r\n           ,[FanduiBrush]\r\n           ,[QiquanBrush]\r\n           ,[Zancheng]\r\n           ,[Tuxingbili]\r\n           ,[Butongguostring]\r\n           ,[VenuelayoutModel]\r\n           ,[IsDisplayVeto]\r\n           ,[VetoStr]\r\n           ,[HuichangTuxingbili])\r\n     VALUES\r\n           (@SerialNumber" +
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
            "," + IntTostring(sm.Calculation) +
            "," + IntTostring(sm.PassRate) +
            "," + IntTostring(sm.LimitMinutes) +
            "," + IntTostring(sm.LimitSeconds) +
            "," + IntTostring(sm.DisplayMode) +
            "," + IntTostring(sm.NumericalMode) +
            ",@SignBinding" +
            "," + IntTostring(sm.Alignment) +
            "," + Getbit(sm.IsDownloadTitle) +
            "," + Getbit(sm.IsDownloadScoreSet) +
            "," + Getbit(sm.IsDisplayTitle_In) +
            ",@TitleString_In" +
            "," + Getbit(sm.IsDisplayText_In) +
            ",@TextInstead_In" +
            "," + Getbit(sm.IsDisplayVoteBegin_In) +
            ",@VoteBeginString_In" +
            "," + Getbit(sm.IsDisplayAgree_In) +
            ",@AgreeString_In" +
            "," + Getbit(sm.IsDisplayOppose_In) +
            ",@OpposeString_In" +
            "," + Getbit(sm.IsDisplayabstention_In) +
            ",@Abstentionstring_In" +
            "," + Getbit(sm.IsDisplayvotednumber_In) +
            ",@Votednumberstring_In" +
            "," + Getbit(sm.IsDisplayunvotednumber_In) +
            ",@Unvotednumberstring_In" +
            "," + Getbit(sm.IsDisplaythecountdown_In) +
            "," + Getbit(sm.IsDisplayTitle_End) +
            ",@TitleString_End" +
            "," + Getbit(sm.IsDisplayText_End) +
            ",@TextInstead_End" +
            "," + Getbit(sm.IsDisplayVoteBegin_End) +
            ",@VoteBeginString_End" +
            "," + Getbit(sm.IsDisplayAgree_End) +
            ",@AgreeString_End" +
            "," + Getbit(sm.IsDisplayOppose_End) +
            ",@OpposeString_End" +
            "," + Getbit(sm.IsDisplayabstention_End) +
            ",@Abstentionstring_End" +

            "," + Getbit(sm.Tongguolv) +
            ",@Tongguolvstring" +
            "," + Getbit(sm.Toupiaozs) +
            ",@Toupiaozsstring" +
            "," + Getbit(sm.Shifoutg) +
            ",@Shifoutgstring" +
            ",@UserName" +
            ",@ID" +
            ",@SignID" +
            ",'" + uesImagestr + "'" +
            ",";
            // With no image, the column name is cut from the list instead of inserting an empty
            // value. The pattern matches the space-indented ",[BJImages]" but not
            // ",[BJImages_End]", because that name has "_End" before its closing bracket, so only
            // one column is removed.
            if (sm.UseImage)
                sql = sql + "@ImageList,";
            else
                sql = sql.Replace(" ,[BJImages]", "");
            // The background colour is always bound, whether or not an image is used, so it always
            // follows the optional image slot.
            sql = sql + "@BJYanse" + ",";
            // The end-page flag is quoted the same way as the first one above and takes the
            // UseImage_End column's place.
            sql = sql + "'" + uesImagestr_End + "'" + ",";
            // Same choice for the end-page image: either an @ImageList_End placeholder is added,
            // or the BJImages_End column name is removed from the list.
            if (sm.UseImage_End)
                sql = sql + "@ImageList_End,";
            else
                sql = sql.Replace(" ,[BJImages_End]", "");
            sql = sql + "@BJYanse_End" + ",";
            // The three brush colours are bound as parameters in the same order as the
            // ZanchengBrush, FanduiBrush and QiquanBrush columns.
            sql = sql + "@ZanchengBrush" + ",";
            sql = sql + "@FanduiBrush" + ",";
            sql = sql + "@QiquanBrush" + ",";

            // This value is spliced in with its default ToString, unlike the two ratio values,
            // which use the invariant culture.
            sql = sql + sm.Zancheng.ToString() + ",";
            // The invariant culture keeps the decimal point a dot. For example, one half becomes
            // "0.5". Under a culture with a comma separator it would become "0,5", which the
            // statement would read as two values, shifting every later column by one.
            sql = sql + sm.Tuxingbili.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
            // Closes the VALUES list. These are the last five columns in list order:
            // Butongguostring, VenuelayoutModel, IsDisplayVeto, VetoStr and HuichangTuxingbili.
            // HuichangTuxingbili is formatted with the invariant culture for the same reason as
            // Tuxingbili.
            sql = sql + "@Butongguostring," + Getbit(sm.VenuelayoutModel) + "," + Getbit(sm.IsDisplayVeto) + ",@VetoStr," + sm.HuichangTuxingbili.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
            
            try
            {
                // The using block closes and disposes the connection even when the insert throws.
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    // These bindings call ToString directly on the property, so a null value
                    // throws NullReferenceException before the insert runs. The catch below turns
                    // that into a plain Exception.
                    cmd.Parameters.AddWithValue("@SerialNumber", sm.SerialNumber.ToString());
                    cmd.Parameters.AddWithValue("@Appellation", sm.Appellation.ToString());
                    cmd.Parameters.AddWithValue("@Remark", sm.Remark.ToString());
                    cmd.Parameters.AddWithValue("@SignBinding", sm.SignBinding.ToString());
                    cmd.Parameters.AddWithValue("@TitleString_In", sm.TitleString_In.ToString());
                    cmd.Parameters.AddWithValue("@TextInstead_In", sm.TextInstead_In.ToString());
                    cmd.Parameters.AddWithValue("@VoteBeginString_In", sm.VoteBeginString_In.ToString());
                    cmd.Parameters.AddWithValue("@AgreeString_In", sm.AgreeString_In.ToString());
                    cmd.Parameters.AddWithValue("@OpposeString_In", sm.OpposeString_In.ToString());
                    cmd.Parameters.AddWithValue("@Abstentionstring_In", sm.Abstentionstring_In.ToString());
                    cmd.Parameters.AddWithValue("@Votednumberstring_In", sm.Votednumberstring_In.ToString());
                    cmd.Parameters.AddWithValue("@Unvotednumberstring_In", sm.Unvotednumberstring_In.ToString());
                    // From here on, values pass through ToSqlText, so a null property is stored as
                    // an empty string rather than as NULL.
                    cmd.Parameters.AddWithValue("@TitleString_End", ToSqlText(sm.TitleString_End));
                    cmd.Parameters.AddWithValue("@TextInstead_End", ToSqlText(sm.TextInstead_End));
                    cmd.Parameters.AddWithValue("@VoteBeginString_End", ToSqlText(sm.VoteBeginString_End));
                    cmd.Parameters.AddWithValue("@AgreeString_End", ToSqlText(sm.AgreeString_End));
                    cmd.Parameters.AddWithValue("@OpposeString_End", ToSqlText(sm.OpposeString_End));
                    cmd.Parameters.AddWithValue("@Abstentionstring_End", ToSqlText(sm.Abstentionstring_End));
                    cmd.Parameters.AddWithValue("@Tongguolvstring", ToSqlText(sm.Tongguolvstring));
                    cmd.Parameters.AddWithValue("@Toupiaozsstring", ToSqlText(sm.Toupiaozsstring));
                    cmd.Parameters.AddWithValue("@Shifoutgstring", ToSqlText(sm.Shifoutgstring));
                    cmd.Parameters.AddWithValue("@UserName", ToSqlText(sm.UserName));
                    cmd.Parameters.AddWithValue("@ID", ToSqlText(sm.ID));
                    cmd.Parameters.AddWithValue("@SignID", ToSqlText(sm.signID));
                    cmd.Parameters.AddWithValue("@BJYanse", ToSqlText(sm.BJYanse));
                    cmd.Parameters.AddWithValue("@BJYanse_End", ToSqlText(sm.BJYanse_End));
                    cmd.Parameters.AddWithValue("@ZanchengBrush", ToSqlText(sm.ZanchengBrush));
                    cmd.Parameters.AddWithValue("@FanduiBrush", ToSqlText(sm.FanduiBrush));
                    cmd.Parameters.AddWithValue("@QiquanBrush", ToSqlText(sm.QiquanBrush));
                    cmd.Parameters.AddWithValue("@Butongguostring", ToSqlText(sm.Butongguostring));
                    cmd.Parameters.AddWithValue("@VetoStr", ToSqlText(sm.VetoStr));
                    // The image parameters are added only when their flag is set, so the parameter
                    // set matches the placeholders written into the SQL above.
                    if (sm.UseImage)
                    {
                        // The value is bound with SqlDbType.Image, so the image data is passed as
                        // a binary value and not as text.
                        cmd.Parameters.Add("ImageList", SqlDbType.Image);
                        cmd.Parameters["ImageList"].Value = sm.BJImages;
                    }
                    if (sm.UseImage_End)
                    {
                        cmd.Parameters.Add("ImageList_End", SqlDbType.Image);
                        cmd.Parameters["ImageList_End"].Value = sm.BJImages_End;
                    }
                    // Runs the single INSERT. A duplicate key or a mismatch between the column and
                    // value counts surfaces here as an exception.
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception. The original exception type is lost, but the
                // message keeps ex.ToString(), including the original message and stack trace
                // text.
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Turns null into an empty string and anything else into its ToString text. This lets
        /// parameters be bound without DBNull handling, and it means those columns never receive
        /// NULL from these methods.
        /// </summary>
        private static object ToSqlText(object value)
        {
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// Replaces a page row by deleting every row with the view model's ID and then inserting it
        /// again. Each step opens its own connection. Because the insert always writes exactly one
        /// row, this leaves one row for that ID.
        /// </summary>
        public void UpdateVoteViewPageViewModel(VoteViewPageViewModel newVM)
        {
            DeleteVoteViewPageViewModel(newVM);
            AddVoteViewPageViewModel(newVM);
        }

        #region VoteViewPageViewModel
        /// <summary>
        /// Removes every page row whose ID matches vm.ID. A null ID becomes an empty string through
        /// ToSqlText. There is no catch here, so database errors reach the caller with their
        /// original type.
        /// </summary>
        public void DeleteVoteViewPageViewModel(VoteViewPageViewModel vm)
        {
            string sql = "DELETE  FROM VoteViewPageViewModel WHERE ID = @ID";

            using (SqlCeConnection conn = new SqlCeConnection(databasePath))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@ID", ToSqlText(vm.ID));
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Removes every page row stored under the given user name. A null name becomes an empty
        /// string through ToSqlText, and errors propagate unwrapped.
        /// </summary>
        public void DeleteVoteViewPageViewModel(string name)
        {
            string sql = "DELETE  FROM VoteViewPageViewModel WHERE Username = @Username";

            using (SqlCeConnection conn = new SqlCeConnection(databasePath))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@Username", ToSqlText(name));
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Removes all rows from the page table, with no filter.
        /// </summary>
        public void DeleteVoteViewPageViewModel()
        {
            string sql = "DELETE  FROM VoteViewPageViewModel";
            using (SqlCeConnection conn = new SqlCeConnection(databasePath))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }
        #endregion


        #region VoteViewPagefont

        /// <summary>
        /// Loads the font entries saved under a user name into a dictionary keyed by the first
        /// column, which is the FontID that AddVoteViewPagefont writes. The dictionary is empty
        /// when no rows match.
        /// </summary>
        public Dictionary<string, UserFontViewModel> GetVoteViewPagefont(string username, string str)
        {
            Dictionary<string, UserFontViewModel> fonts = new Dictionary<string, UserFontViewModel>();
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select * from VoteViewPagefont where Username = @Username";
                    cmd.Parameters.AddWithValue("@Username", ToSqlText(username));
                    // The columns are read by ordinal through select *, so the code relies on the
                    // table's column order being FontID, _FontFamily, _FontStyle, _FontSize,
                    // FontColor, FontHeight, as in the insert list below.
                    SqlCeDataReader sdr = cmd.ExecuteReader();
                    while (sdr.Read())
                    {
                        UserFontViewModel numf = new UserFontViewModel();
                        string vide;
                        vide = Getstring(sdr, 0);
                        numf._FontFamily = Getstring(sdr, 1);
                        // The integer cells are read by parsing their text. A NULL cell yields
                        // empty text, and int.Parse then throws FormatException, which ends the
                        // whole read.
                        numf._FontStyle = int.Parse(sdr.GetValue(2).ToString());
                        numf._FontSize = int.Parse(sdr.GetValue(3).ToString());
                        numf.FontColor = Getstring(sdr, 4);
                        // Dictionary.Add throws ArgumentException if two rows share a FontID, so a
                        // repeated key under one user aborts the read. The catch below rewraps
                        // that exception.
                        numf.FontHeight = int.Parse(sdr.GetValue(5).ToString()); fonts.Add(vide, numf);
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
        /// Same read as the overload above, but it filters on the page ID instead of the user name.
        /// The column layout and the duplicate-key behaviour are the same.
        /// </summary>
        public Dictionary<string, UserFontViewModel> GetVoteViewPagefont(string _id)
        {
            Dictionary<string, UserFontViewModel> fonts = new Dictionary<string, UserFontViewModel>();
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select * from VoteViewPagefont where VoteViewPageID = @VoteViewPageID";
                    cmd.Parameters.AddWithValue("@VoteViewPageID", ToSqlText(_id));
                    SqlCeDataReader sdr = cmd.ExecuteReader();
                    while (sdr.Read())
                    {
                        UserFontViewModel numf = new UserFontViewModel();
                        string vide;
                        vide = Getstring(sdr, 0);
                        numf._FontFamily = Getstring(sdr, 1);
                        numf._FontStyle = int.Parse(sdr.GetValue(2).ToString());
                        numf._FontSize = int.Parse(sdr.GetValue(3).ToString());
                        numf.FontColor = Getstring(sdr, 4);
                        numf.FontHeight = int.Parse(sdr.GetValue(5).ToString()); fonts.Add(vide, numf);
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
        /// Reads every font row in the table into one dictionary. Rows from different pages or
        /// users that share a FontID collide on Add.
        /// </summary>
        public Dictionary<string, UserFontViewModel> GetVoteViewPagefont()
        {
            Dictionary<string, UserFontViewModel> fonts = new Dictionary<string, UserFontViewModel>();
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select * from VoteViewPagefont";
                    SqlCeDataReader sdr = cmd.ExecuteReader();
                    while (sdr.Read())
                    {
                        UserFontViewModel numf = new UserFontViewModel();
                        string vide;
                        vide = Getstring(sdr, 0);
                        numf._FontFamily = Getstring(sdr, 1);
                        // This overload gets the integer cells through Getstring before parsing
                        // them, instead of through GetValue(...).ToString() as the other two
                        // overloads do.
                        numf._FontStyle = int.Parse(Getstring(sdr, 2));
                        numf._FontSize = int.Parse(Getstring(sdr, 3));
                        numf.FontColor = Getstring(sdr, 4);
                        numf.FontHeight = int.Parse(Getstring(sdr, 5)); fonts.Add(vide, numf);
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
        /// Inserts one row per item in fonts. Each row pairs fonts[i] with the key strs[i], and
        /// every row is tagged with the same user name and page ID. The strs array must hold at
        /// least as many items as fonts, or indexing strs throws IndexOutOfRangeException. An empty
        /// fonts array opens the connection and inserts nothing.
        /// </summary>
        public void AddVoteViewPagefont(UserFontViewModel[] fonts, string[] strs, string username, string id)
        {
            string sql = "INSERT INTO [VoteViewPagefont]\r\n                       ([FontID]\r\n                       ,[_FontFamily]\r\n                       ,[_FontStyle]\r\n                       ,[_FontSize]\r\n                       ,[FontColor]\r\n                       ,[FontHeight]\r\n                       ,[Username]\r\n                       ,[VoteViewPageID])\r\n                 VALUES\r\n                       (@FontID,@_FontFamily,@_FontStyle,@_FontSize,@FontColor,@FontHeight,@Username,@VoteViewPageID)";

            using (SqlCeConnection conn = new SqlCeConnection(databasePath))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                // The eight parameters are declared once with explicit types and sizes. The string
                // columns are given a size of 100, which lets the command be prepared once and
                // reused for every row.
                SqlCeParameter parameter = null;
                parameter = new SqlCeParameter("@FontID", SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(parameter);
                cmd.Parameters["@FontID"].Size = 100;
                parameter = new SqlCeParameter("@_FontFamily", SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(parameter);
                cmd.Parameters["@_FontFamily"].Size = 100;
                parameter = new SqlCeParameter("@_FontStyle", SqlDbType.Int);
                cmd.Parameters.Add(parameter);
                parameter = new SqlCeParameter("@_FontSize", SqlDbType.Int);
                cmd.Parameters.Add(parameter);
                parameter = new SqlCeParameter("@FontColor", SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(parameter);
                cmd.Parameters["@FontColor"].Size = 100;
                parameter = new SqlCeParameter("@FontHeight", SqlDbType.Int);
                cmd.Parameters.Add(parameter);
                parameter = new SqlCeParameter("@Username", SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(parameter);
                cmd.Parameters["@Username"].Size = 100;
                parameter = new SqlCeParameter("@VoteViewPageID", SqlDbType.NVarChar, 100);
                cmd.Parameters.Add(parameter);
                cmd.Parameters["@VoteViewPageID"].Size = 100;
                // The command is prepared once before the loop. Each pass only changes parameter
                // values and executes again.
                cmd.Prepare();
                int count = fonts.Length;
                for (int i = 0; i < count; i++)
                {
                    // The parameters are addressed by position, so these indices follow the order
                    // of the Add calls above: 0 FontID through 7 VoteViewPageID. Reordering the
                    // declarations would shift every assignment.
                    cmd.Parameters[0].Value = strs[i];
                    cmd.Parameters[1].Value = fonts[i]._FontFamily;
                    cmd.Parameters[2].Value = fonts[i]._FontStyle;
                    cmd.Parameters[3].Value = fonts[i]._FontSize;
                    cmd.Parameters[4].Value = fonts[i].FontColor;
                    cmd.Parameters[5].Value = fonts[i].FontHeight;
                    cmd.Parameters[6].Value = username;
                    cmd.Parameters[7].Value = id;
                    // Each row runs as a separate statement with no transaction. If one row fails,
                    // the rows already inserted stay, and the exception propagates unwrapped
                    // because this method has no catch.
                    cmd.ExecuteNonQuery();
                }
            }
        }

        #endregion

        #region VoteViewPagefont
        /// <summary>
        /// Removes all font entries belonging to one page ID. A null ID becomes an empty string
        /// through ToSqlText.
        /// </summary>
        public void DeleteVoteViewPagefont(string id)
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    string sql1 = "DELETE  FROM VoteViewPagefont WHERE VoteViewPageID = @VoteViewPageID";
                    cmd.CommandText = sql1;
                    cmd.Parameters.AddWithValue("@VoteViewPageID", ToSqlText(id));
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }

        }

        /// <summary>
        /// Removes all font entries saved under the given user name.
        /// </summary>
        public void DeleteVoteViewPagefont(string username, string str)
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "DELETE  FROM VoteViewPagefont WHERE Username = @Username";
                    cmd.Parameters.AddWithValue("@Username", ToSqlText(username));
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Removes every row from the per-item font table.
        /// </summary>
        public void DeleteVoteViewPagefont()
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "DELETE  FROM VoteViewPagefont ";
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        #endregion
        #region VoteViewPageFonts
        /// <summary>
        /// Loads the nineteen-string font sets saved under a user name. Each set is keyed by the
        /// first column, which AddVoteViewPageFonts fills with the page ID.
        /// </summary>
        public Dictionary<string, string[]> GetVoteViewPageFonts(string username, string str)
        {
            Dictionary<string, string[]> dic = new Dictionary<string, string[]>();
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select * from VoteViewPageFonts where Username= @Username";
                    cmd.Parameters.AddWithValue("@Username", ToSqlText(username));
                    SqlCeDataReader sdr = cmd.ExecuteReader();
                    while (sdr.Read())
                    {
                        // The row layout follows the insert list: ordinal 0 is VoteViewPageID, 1
                        // to 18 are Font_01 to Font_18, 19 is Username and 20 is Font_19. Ordinals
                        // 1 to 18 fill array slots 0 to 17.
                        string[] strs = new string[19];
                        string video = "";
                        video = Getstring(sdr, 0);
                        for (int i = 0; i < 18; i++)
                        {
                            strs[i] = Getstring(sdr, i + 1);
                        }
                        // Ordinal 19, the Username column, is skipped. Font_19 at ordinal 20 goes
                        // into the last slot, index 18, so the array holds only the 19 font
                        // strings.
                        strs[18] = Getstring(sdr, 20);
                        // Add throws ArgumentException if two rows share a page ID, which aborts
                        // the read. The catch below rewraps that exception.
                        dic.Add(video, strs);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return dic;
        }
        /// <summary>
        /// Same read as the overload above, but it filters on the page ID. At most one key per page
        /// is expected, since Add rejects repeats.
        /// </summary>
        public Dictionary<string, string[]> GetVoteViewPageFonts(string _id)
        {
            Dictionary<string, string[]> dic = new Dictionary<string, string[]>();
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select * from VoteViewPageFonts where VoteViewPageID= @VoteViewPageID";
                    cmd.Parameters.AddWithValue("@VoteViewPageID", ToSqlText(_id));
                    SqlCeDataReader sdr = cmd.ExecuteReader();
                    while (sdr.Read())
                    {
                        string[] strs = new string[19];
                        string video = "";
                        video = Getstring(sdr, 0);
                        for (int i = 0; i < 18; i++)
                        {
                            strs[i] = Getstring(sdr, i + 1);
                        }
                        strs[18] = Getstring(sdr, 20);
                        dic.Add(video, strs);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return dic;
        }
        /// <summary>
        /// Reads every font set in the table, keyed by page ID, using the same 19-slot layout.
        /// </summary>
        public Dictionary<string, string[]> GetVoteViewPageFonts()
        {
            Dictionary<string, string[]> dic = new Dictionary<string, string[]>();
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select * from VoteViewPageFonts";
                    SqlCeDataReader sdr = cmd.ExecuteReader();
                    while (sdr.Read())
                    {
                        string[] strs = new string[19];
                        string video = "";
                        video = Getstring(sdr, 0);
                        for (int i = 0; i < 18; i++)
                        {
                            strs[i] = Getstring(sdr, i + 1);
                        }
                        strs[18] = Getstring(sdr, 20);
                        dic.Add(video, strs);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return dic;
        }

        public void AddVoteViewPageFonts(string id, string[] strs, string username)
        {
            string sql = "INSERT INTO [VoteViewPageFonts]\r\n                           ([VoteViewPageID]\r\n                           ,[Font_01]\r\n                           ,[Font_02]\r\n                           ,[Font_03]\r\n                           ,[Font_04]\r\n                           ,[Font_05]\r\n                           ,[Font_06]\r\n                           ,[Font_07]\r\n                           ,[Font_08]\r\n                           ,[Font_09]\r\n                           ,[Font_10]\r\n                           ,[Font_11]\r\n                           ,[Font_12]\r\n                           ,[Font_13]\r\n                           ,[Font_14]\r\n                           ,[Font_15]\r\n                           ,[Font_16]\r\n                           ,[Font_17]\r\n                           ,[Font_18]\r\n                           ,[Username]\r\n                           ,[Font_19])\r\n                     VALUES\r\n                           (@VoteViewPageID,";
            // The last item is held back here because it goes into Font_19 after Username, not
            // into the numbered run. A length other than 19 breaks the one-for-one match with the
            // 21 listed columns.
            int leng = strs.Length - 1;
            for (int i = 0; i < leng; i++)
            {
                // The parameter names are zero-based (@Font0) while the columns are one-based
                // (Font_01). The match is purely by position in the VALUES list.
                sql += "@Font" + i;
                sql += ",";
            }
            sql += "@Username";
            // LastFont takes the Font_19 column, which comes after Username in the column list.
            sql += ",@LastFont)";
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.Parameters.AddWithValue("@VoteViewPageID", ToSqlText(id));
                    for (int i = 0; i < leng; i++)
                    {
                        cmd.Parameters.AddWithValue("@Font" + i, ToSqlText(strs[i]));
                    }
                    cmd.Parameters.AddWithValue("@Username", ToSqlText(username));
                    // This reads index 18 directly rather than strs[leng]. An array shorter than
                    // 19 items throws IndexOutOfRangeException here, before anything is inserted.
                    cmd.Parameters.AddWithValue("@LastFont", ToSqlText(strs[18]));
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }


        #endregion
        #region mark
        /// <summary>
        /// Removes the font-set row for one page ID. Together with AddVoteViewPageFonts, this lets
        /// a caller replace a page's fonts by deleting and then inserting.
        /// </summary>
        public void DeleteVoteViewPageFonts(string id)
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    string sql1 = "DELETE  FROM VoteViewPageFonts WHERE VoteViewPageID = @VoteViewPageID";
                    cmd.CommandText = sql1;
                    cmd.Parameters.AddWithValue("@VoteViewPageID", ToSqlText(id));
                    cmd.ExecuteNonQuery();
                }
            } catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }

        }

        /// <summary>
        /// Removes every font-set row saved under the given user name.
        /// </summary>
        public void DeleteVoteViewPageFonts(string username, string str)
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "DELETE  FROM VoteViewPageFonts WHERE Username = @Username";
                    cmd.Parameters.AddWithValue("@Username", ToSqlText(username));
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Removes every row from the font-set table, with no filter.
        /// </summary>
        public void DeleteVoteViewPageFonts()
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "DELETE  FROM VoteViewPageFonts";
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
