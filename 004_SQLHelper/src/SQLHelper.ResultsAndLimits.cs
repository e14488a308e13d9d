/*
 * Reads and writes rows in a SQL Server Compact database for four kinds of data. These are
 * election results (ElectionData), manually entered results (ArtificialData), per-machine binary
 * limits (SignLimit), and four newer limit tables that share one schema. Each query runs on its
 * own SqlCeConnection inside a using block, so calls share no state beyond the database file.
 * Reads map columns by position from select *, so they depend on each table's column order.
 * Updates are a delete followed by an insert on separate connections. ExistsTable creates the
 * New*Limit tables when a probe query on them fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using SQLHelper.DataClass;
using System.Data.SqlServerCe;
using SQLHelper.DataClass.PollingData;
using SQLHelper.DataClass.SignSetModel;

namespace SQLHelper
{
    public partial class SQLHelper
    {
        #region //-----读取选举数据
        /// <summary>
        /// 读取选举数据
        /// </summary>
        /// <param name="id">选举届次ID</param>
        /// <param name="xuhao">序号</param>
        /// <returns>选举数据类</returns>
        public ElectionData GetElectionData(string id, string JinchengID, string xuhao)
        {
            // Any failure, including a failed open or a bad column read, is rethrown as a plain
            // Exception whose message is the original exception's full ToString text (type,
            // message and stack trace). The original exception type is not kept, so callers can
            // only catch Exception.
            try
            {
                // Stays null when no row matches, and that null is what the caller receives in
                // that case.
                ElectionData electiondata = null;
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();

                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select * from ElectionData where electionID = @electionID and  JinchengID = @JinchengID and Xuhao = @Xuhao";
                    // Null arguments are sent as empty strings, so a null id matches rows whose
                    // electionID is an empty string, not rows where it is NULL.
                    cmd.Parameters.AddWithValue("@electionID", id ?? string.Empty);
                    cmd.Parameters.AddWithValue("@JinchengID", JinchengID ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Xuhao", xuhao ?? string.Empty);
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    // If several rows share this key, each pass overwrites electiondata, so the
                    // last row the reader returns is the one handed back.
                    while (dr.Read())
                    {
                        ElectionData electiondata2 = new ElectionData();
                        // Indices follow the table's column order as returned by select *; adding
                        // or reordering columns in ElectionData shifts every index below.
                        electiondata2.electionID = Getstring(dr, 0);
                        electiondata2.JinchengID = Getstring(dr, 1);
                        electiondata2.Xuhao = Getstring(dr, 2);
                        electiondata2.Jisuanfangshi = Getint(dr, 3);
                        electiondata2.XuanjuModel = Getint(dr, 4);
                        electiondata2.Yingdao = Getint(dr, 5);
                        electiondata2.Qiandaorenshu = Getint(dr, 6);
                        // Columns 7 to 11 become a five-entry dictionary keyed by the strings "1"
                        // through "5", so callers look these counts up by those keys rather than
                        // by position.
                        electiondata2.Houxuanxiangmu = new Dictionary<string, int>();
                        electiondata2.Houxuanxiangmu.Add("1", Getint(dr, 7));
                        electiondata2.Houxuanxiangmu.Add("2", Getint(dr, 8));
                        electiondata2.Houxuanxiangmu.Add("3", Getint(dr, 9));
                        electiondata2.Houxuanxiangmu.Add("4", Getint(dr, 10));
                        electiondata2.Houxuanxiangmu.Add("5", Getint(dr, 11));
                        // Columns 12 to 16 fill a five-element array, with index 0 holding column
                        // 12 and index 4 holding column 16.
                        electiondata2.Houxuanmingcheng = new string[5];
                        electiondata2.Houxuanmingcheng[0] = Getstring(dr, 12);
                        electiondata2.Houxuanmingcheng[1] = Getstring(dr, 13);
                        electiondata2.Houxuanmingcheng[2] = Getstring(dr, 14);
                        electiondata2.Houxuanmingcheng[3] = Getstring(dr, 15);
                        electiondata2.Houxuanmingcheng[4] = Getstring(dr, 16);
                        electiondata2.Xianshifangshi = Getint(dr, 17);
                        electiondata2.Shuzhifangshi = Getint(dr, 18);
                        // Stored as an integer; only the value 1 gives true, so 0, 2 or any other
                        // number reads as false. IsShowAll below follows the same rule.
                        electiondata2.Shijipiaoshu = (Getint(dr, 19) == 1 ? true : false);
                        electiondata2.Yitoupiao = Getint(dr, 20);
                        electiondata2.Weitoupiao = Getint(dr, 21);
                        electiondata2.IsShowAll = (Getint(dr, 22) == 1 ? true : false);
                        electiondata2.Xianshidehouxuanxiang = Getint(dr, 23);
                        electiondata2.UsedDatetime = GetDateTime(dr, 24);
                        electiondata2.DetailedInformation = Getstring(dr, 25);
                        electiondata = electiondata2;
                    }
                }
                // Returned after the using block has closed the connection.
                return electiondata;
            }
            catch (Exception e)
            {

                throw new Exception(e.ToString());
            }
        }
        /// <summary>
        /// Looks up by electionID and JinchengID only, ignoring Xuhao. The return inside the loop
        /// makes it hand back the first row the reader yields rather than the last. With no match
        /// it returns null.
        /// </summary>
        public ElectionData GetElectionData(string id, string JinchengID)
        {
            try
            {
                ElectionData electiondata = null;
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();

                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select * from ElectionData where electionID = @electionID and  JinchengID = @JinchengID";
                    cmd.Parameters.AddWithValue("@electionID", id ?? string.Empty);
                    cmd.Parameters.AddWithValue("@JinchengID", JinchengID ?? string.Empty);
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        ElectionData electiondata2 = new ElectionData();
                        electiondata2.electionID = Getstring(dr, 0);
                        electiondata2.JinchengID = Getstring(dr, 1);
                        electiondata2.Xuhao = Getstring(dr, 2);
                        electiondata2.Jisuanfangshi = Getint(dr, 3);
                        electiondata2.XuanjuModel = Getint(dr, 4);
                        electiondata2.Yingdao = Getint(dr, 5);
                        electiondata2.Qiandaorenshu = Getint(dr, 6);
                        electiondata2.Houxuanxiangmu = new Dictionary<string, int>();
                        electiondata2.Houxuanxiangmu.Add("1", Getint(dr, 7));
                        electiondata2.Houxuanxiangmu.Add("2", Getint(dr, 8));
                        electiondata2.Houxuanxiangmu.Add("3", Getint(dr, 9));
                        electiondata2.Houxuanxiangmu.Add("4", Getint(dr, 10));
                        electiondata2.Houxuanxiangmu.Add("5", Getint(dr, 11));
                        electiondata2.Houxuanmingcheng = new string[5];
                        electiondata2.Houxuanmingcheng[0] = Getstring(dr, 12);
                        electiondata2.Houxuanmingcheng[1] = Getstring(dr, 13);
                        electiondata2.Houxuanmingcheng[2] = Getstring(dr, 14);
                        electiondata2.Houxuanmingcheng[3] = Getstring(dr, 15);
                        electiondata2.Houxuanmingcheng[4] = Getstring(dr, 16);
                        electiondata2.Xianshifangshi = Getint(dr, 17);
                        electiondata2.Shuzhifangshi = Getint(dr, 18);
                        electiondata2.Shijipiaoshu = (Getint(dr, 19) == 1 ? true : false);
                        electiondata2.Yitoupiao = Getint(dr, 20);
                        electiondata2.Weitoupiao = Getint(dr, 21);
                        electiondata2.IsShowAll = (Getint(dr, 22) == 1 ? true : false);
                        electiondata2.Xianshidehouxuanxiang = Getint(dr, 23);
                        electiondata2.UsedDatetime = GetDateTime(dr, 24);
                        electiondata2.DetailedInformation = Getstring(dr, 25);
                        electiondata = electiondata2;
                        // Returning here means any further Xuhao rows under the same pair are not
                        // read. The query has no ORDER BY, so which row comes first is up to the
                        // reader.
                        return electiondata;
                    }
                }
                // Reached only when no row matched, so this returns null.
                return electiondata;
            }
            catch (Exception e)
            {

                throw new Exception(e.ToString());
            }
        }
        #endregion

        #region //-----删除更新选举数据
        /// <summary>
        /// 更新选举数据
        /// </summary>
        /// <param name="electiondata">选举数据类</param>
        public void UpdaElectionData(ElectionData electiondata)
        {
            // The delete matches electionID, JinchengID and Xuhao, so it removes only the row
            // being saved and leaves the other Xuhao rows under that pair in place.
            try
            {
                string sql = "DELETE  FROM ElectionData WHERE electionID = @electionID and JinchengID = @JinchengID and Xuhao = @Xuhao";

                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {

                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    // A null electiondata throws NullReferenceException here, inside the try, so
                    // it reaches the caller wrapped as a plain Exception.
                    cmd.Parameters.AddWithValue("@electionID", electiondata.electionID ?? string.Empty);
                    cmd.Parameters.AddWithValue("@JinchengID", electiondata.JinchengID ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Xuhao", electiondata.Xuhao ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {

                throw new Exception(e.ToString());
            }
            // Runs outside the try, after the delete has already committed on its own connection.
            // Any exception from AddEletionData therefore reaches the caller unwrapped, and the
            // old row is already gone by then.
            AddEletionData(electiondata);
        }

        /// <summary>
        /// 删除单一数据
        /// </summary>
        /// <param name="id">选举ID</param>
        /// <param name="JinchengID">届次ID</param>
        public void DeleteElectionData(string id, string JinchengID)
        {
            try
            {
                // Without Xuhao in the filter, this removes every row for the electionID and
                // JinchengID pair, whatever its Xuhao.
                string sql = "DELETE  FROM ElectionData WHERE electionID = @electionID and JinchengID = @JinchengID";

                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {

                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.Parameters.AddWithValue("@electionID", id ?? string.Empty);
                    cmd.Parameters.AddWithValue("@JinchengID", JinchengID ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {

                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// 清空选举数据
        /// </summary>
        public void DeleteElectionData()
        {
            try
            {
                // No WHERE clause, so every row in ElectionData is removed, for all elections and
                // all JinchengID values.
                string sql = "DELETE  FROM ElectionData";

                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {

                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// 删除一个届次的选举数据
        /// </summary>
        /// <param name="id">届次ID</param>
        public void DeleteElectionData(string id)
        {
            try
            {
                // The single argument is matched against JinchengID, not electionID, so every
                // election row under that JinchengID is removed.
                string sql = "DELETE  FROM ElectionData WHERE JinchengID = @JinchengID";

                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {

                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.Parameters.AddWithValue("@JinchengID", id ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
        #endregion

        #region //-----插入人工数据
        /// <summary>
        /// 插入人工数据
        /// </summary>
        /// <param name="artificialdata"></param>
        public void AddArtificialData(ArtificialData artificialdata)
        {
            // Read before the try, so a null artificialdata throws NullReferenceException directly
            // rather than the wrapped Exception other failures produce. IsShowAll is stored as 1
            // or 0, and GetArtificialData reads that column back through Getbool.
            string isshowall = artificialdata.IsShowAll ? "1" : "0";
            // The explicit column list sets which value lands in which column regardless of the
            // table's physical column order. The number and order of entries in VALUES must match
            // this list exactly.
            string sql = @"INSERT INTO [ArtificialData]
                       ([JinchengID]
                       ,[Xuhao]
                       ,[Xianshifangshi]
                       ,[IsShowAll]
                       ,[Xianshidehouxuanxiang]
                       ,[Zongpiaoshu]
                       ,[Youxiaopiao]
                       ,[Qiquanpiao]
                       ,[Wuxiaopiao]
                       ,[UsedDatetime]
                       ,[Houxuanlist]
                       ,[DetailedInformation]
                       ,[ArtificialID])
                 VALUES
                       (";
            sql += "@JinchengID,";
            sql += "@Xuhao,";
            // Numeric fields are appended as their ToString text, while the string fields go in as
            // parameters. For example, Zongpiaoshu 120 adds "120," to the VALUES list.
            sql += artificialdata.Xianshifangshi.ToString() + ",";
            sql += isshowall + ",";
            sql += artificialdata.Xianshidehouxuanxiang.ToString() + ",";
            sql += artificialdata.Zongpiaoshu.ToString() + ",";
            sql += artificialdata.Youxiaopiao.ToString() + ",";
            sql += artificialdata.Qiquanpiao.ToString() + ",";
            sql += artificialdata.Wuxiaopiao.ToString() + ",";
            // The date is turned into text by DateTimeToString and wrapped in single quotes, so
            // that text must be something the database can parse for the UsedDatetime column.
            sql += "'" + DateTimeToString(artificialdata.UsedDatetime) + "',";
            sql += "@Houxuanlist,";
            sql += "@DetailedInformation,";
            // ArtificialID closes the list, matching the last name in the column list above.
            sql += "@ArtificialID)";
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    // Null strings are stored as empty strings. GetArtificialData also turns null
                    // keys into empty strings, so those lookups still find these rows.
                    cmd.Parameters.AddWithValue("@JinchengID", artificialdata.JinchengID ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Xuhao", artificialdata.Xuhao ?? string.Empty);
                    // The candidate list is turned into one string by GetHouxuanlist, and a null
                    // result is stored as an empty string. GetArtificialData passes the stored
                    // text to StringToHouxuanlist when reading.
                    cmd.Parameters.AddWithValue("@Houxuanlist", GetHouxuanlist(artificialdata.Houxuanlist) ?? string.Empty);
                    cmd.Parameters.AddWithValue("@DetailedInformation", artificialdata.DetailedInformation ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ArtificialID", artificialdata.ArtificialID ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {

                throw new Exception(e.ToString());
            }
        }
        #endregion

        #region //-----读取人工数据
        /// <summary>
        /// 读取人工数据
        /// </summary>
        /// <param name="artificialdata">人工数据类</param>
        /// <returns>读取到的人工数据类</returns>
        public ArtificialData GetArtificialData(ArtificialData artificialdata)
        {
            // Only JinchengID and Xuhao of the argument are used as the key. The argument itself
            // is not changed; a new object is returned, or null when nothing matches. A null
            // argument fails inside the try and is rethrown wrapped.
            try
            {
                ArtificialData artificialdata2 = null;
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();

                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select * from ArtificialData where JinchengID = @JinchengID and Xuhao = @Xuhao";
                    cmd.Parameters.AddWithValue("@JinchengID", artificialdata.JinchengID ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Xuhao", artificialdata.Xuhao ?? string.Empty);
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    // When several rows match, each pass replaces artificialdata2, so the last row
                    // read is returned.
                    while (dr.Read())
                    {
                        ArtificialData a = new ArtificialData();
                        // Indices follow the table's column order from select *. Houxuanlist is
                        // column 9 and UsedDatetime column 10, the reverse of their order in
                        // AddArtificialData's column list.
                        a.JinchengID = Getstring(dr, 0);
                        a.Xuhao = Getstring(dr, 1);
                        a.Xianshifangshi = Getint(dr, 2);
                        a.IsShowAll = Getbool(dr, 3);
                        a.Xianshidehouxuanxiang = Getint(dr, 4);
                        a.Zongpiaoshu = Getint(dr, 5);
                        a.Youxiaopiao = Getint(dr, 6);
                        a.Qiquanpiao = Getint(dr, 7);
                        a.Wuxiaopiao = Getint(dr, 8);
                        a.Houxuanlist = StringToHouxuanlist(Getstring(dr, 9));
                        a.UsedDatetime = GetDateTime(dr, 10);
                        a.DetailedInformation = Getstring(dr, 11);
                        a.ArtificialID = Getstring(dr, 12);
                        artificialdata2 = a;
                    }
                }
                return artificialdata2;
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// 读取人工数据
        /// </summary>
        /// <param name="jinchengid">届次ID</param>
        /// <param name="id">人工数据ID</param>
        /// <returns>读取到的人工数据类</returns>
        public ArtificialData GetArtificialData(string jinchengid, string id)
        {
            // Same mapping as the other overload, but keyed by JinchengID and ArtificialID instead
            // of Xuhao. The last matching row is returned, or null when none matches.
            try
            {
                ArtificialData artificialdata2 = null;
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();

                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select * from ArtificialData where JinchengID = @JinchengID and ArtificialID = @ArtificialID";
                    cmd.Parameters.AddWithValue("@JinchengID", jinchengid ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ArtificialID", id ?? string.Empty);
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        ArtificialData a = new ArtificialData();
                        a.JinchengID = Getstring(dr, 0);
                        a.Xuhao = Getstring(dr, 1);
                        a.Xianshifangshi = Getint(dr, 2);
                        a.IsShowAll = Getbool(dr, 3);
                        a.Xianshidehouxuanxiang = Getint(dr, 4);
                        a.Zongpiaoshu = Getint(dr, 5);
                        a.Youxiaopiao = Getint(dr, 6);
                        a.Qiquanpiao = Getint(dr, 7);
                        a.Wuxiaopiao = Getint(dr, 8);
                        a.Houxuanlist = StringToHouxuanlist(Getstring(dr, 9));
                        a.UsedDatetime = GetDateTime(dr, 10);
                        a.DetailedInformation = Getstring(dr, 11);
                        a.ArtificialID = Getstring(dr, 12);
                        artificialdata2 = a;
                    }
                }
                return artificialdata2;
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
        #endregion

        #region //-----删除更新人工数据
        /// <summary>
        /// 更新人工数据
        /// </summary>
        /// <param name="artificialdata">人工数据</param>
        public void UpdataArtificialData(ArtificialData artificialdata)
        {
            // Delete and insert run on separate connections with no transaction, so if
            // AddArtificialData throws, the row for this JinchengID and Xuhao stays deleted. The
            // delete keys on JinchengID and Xuhao, not ArtificialID, so any row with that pair is
            // replaced. A null argument throws NullReferenceException here, unwrapped.
            DeleteArtificialData(artificialdata.JinchengID, artificialdata.Xuhao);
            AddArtificialData(artificialdata);
        }

        /// <summary>
        /// 删除单一数据
        /// </summary>
        /// <param name="JinchengID">选举ID</param>
        /// <param name="xuhao">序号</param>
        public void DeleteArtificialData(string JinchengID, string xuhao)
        {
            try
            {
                // Removes all rows with this JinchengID and Xuhao pair; if duplicates exist, all
                // of them go.
                string sql = "DELETE  FROM ArtificialData WHERE JinchengID = @JinchengID and  Xuhao =@Xuhao";
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.Parameters.AddWithValue("@JinchengID", JinchengID ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Xuhao", xuhao ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// 根据届次ID删除人工数据
        /// </summary>
        /// <param name="JinchengID">届次ID</param>
        public void DeleteArtificialData(string JinchengID)
        {
            try
            {
                // Removes every artificial row under one JinchengID, whatever its Xuhao or
                // ArtificialID.
                string sql = "DELETE  FROM ArtificialData WHERE JinchengID = @JinchengID";
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.Parameters.AddWithValue("@JinchengID", JinchengID ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// 清空人工数据
        /// </summary>
        public void DeleteArtificialData()
        {
            try
            {
                // No WHERE clause, so the whole ArtificialData table is emptied.
                string sql = "DELETE  FROM ArtificialData ";
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
        #endregion

        #region//-----添加会议报名签到等限制
        /// <summary>
        ///  添加会议报名签到等限制
        /// </summary>
        /// <param name="id">签到机ID</param>
        /// <param name="str">限制值</param>
        public void AddSignLimit(string id, string str)
        {
            // Inserts a new row on each call, and nothing here removes an earlier row for the same
            // SignID. When duplicates exist, GetSignLimit keeps the last row it reads.
            string sql = @"INSERT INTO [SignLimit]
                   ([SignID]
                   ,[num])
                    VALUES
                        (";
            sql += "@SignID,";
            sql += "@num)";
            try
            {
                // Parsing is inside the try and before the connection opens. A malformed limit
                // string therefore reaches the caller as a wrapped Exception, and no connection is
                // made.
                byte[] num = HexLiteralToBytes(str);
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    // A null id is stored as an empty string, matching how GetSignLimit and
                    // DeleteSignLimit(string) treat a null id.
                    cmd.Parameters.AddWithValue("@SignID", id ?? string.Empty);
                    // Added with an explicit VarBinary type so the byte array is sent as binary
                    // data.
                    cmd.Parameters.Add("@num", SqlDbType.VarBinary).Value = num;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {

                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// 将十六进制二进制常量(0x...)转换为字节数组
        /// </summary>
        private static byte[] HexLiteralToBytes(string literal)
        {
            // Null becomes an empty string and surrounding whitespace is removed before the prefix
            // check. Null, empty or blank input therefore fails that check.
            string hex = (literal ?? string.Empty).Trim();
            // The prefix test ignores case, so "0X" is accepted as well as "0x".
            if (!hex.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                throw new FormatException("限制值必须为十六进制二进制常量");
            }
            // Drops the two-character prefix so only the digits after it are converted.
            hex = hex.Substring(2);
            // An odd digit count gets a leading zero so digits pair up from the right. For
            // example, "0xABC" becomes "0ABC" and yields the bytes 0x0A and 0xBC.
            if (hex.Length % 2 != 0)
            {
                hex = "0" + hex;
            }
            // Input of just "0x" leaves no digits and returns a zero-length array without error.
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                // Each pair is checked with Uri.IsHexDigit, which accepts 0-9, a-f and A-F, so any
                // other character raises the same FormatException as a missing prefix.
                if (!Uri.IsHexDigit(hex[2 * i]) || !Uri.IsHexDigit(hex[2 * i + 1]))
                {
                    throw new FormatException("限制值必须为十六进制二进制常量");
                }
                // Two hex digits span 0 to 255, so this base-16 conversion always fits in a byte.
                bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            }
            return bytes;
        }

        /// <summary>
        /// 获取单一限制信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public byte[] GetSignLimit(string id)
        {
            // Returns null when no row has this SignID.
            byte[] limitdata = null;
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();


                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select num from SignLimit where SignID = @SignID";
                    cmd.Parameters.AddWithValue("@SignID", id ?? string.Empty);
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    // With several rows for one SignID, the value from the last row read is
                    // returned.
                    while (dr.Read())
                    {
                        limitdata = new byte[190];
                        // GetSqlBinary returns SqlBinary.Null for a NULL column, and reading Value
                        // on it throws SqlNullValueException, which the catch below rewraps as a
                        // plain Exception.
                        limitdata = dr.GetSqlBinary(0).Value;
                    }
                }
                return limitdata;
            }
            catch (Exception e)
            {

                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// 清空会议报名签到等限制
        /// </summary>
        public void DeleteSignLimit()
        {
            try
            {
                // Empties SignLimit for every SignID.
                string sql = "delete FROM [SignLimit]";
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {

                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// 删除一个会议报名签到等限制
        /// </summary>
        /// <param name="id"></param>
        public void DeleteSignLimit(string id)
        {
            try
            {
                // Removes all rows for one SignID, including duplicates left by repeated
                // AddSignLimit calls.
                string sql = "delete FROM [SignLimit] WHERE SignID = @SignID";
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.Parameters.AddWithValue("@SignID", id ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {

                throw new Exception(e.ToString());
            }
        }
        #endregion

        #region//-----新版
        /// <summary>
        /// 检查数据库中是否存在表
        /// </summary>
        public void ExistsTable()
        {
            // Each call checks one table and creates it if the probe fails. A creation failure is
            // rethrown and ends this method, so tables later in this list are not checked.
            CreateNewSignLimit();
            CreateNewVoteLimit();
            CreateNewScoreLimit();
            CreateNewElectionLimit();
        }
        /// <summary>
        /// 检查数据库中是否存在表，不存在则新建
        /// </summary>
        private void CreateNewSignLimit()
        {
            // The probe runs the select through ExecuteNonQuery only to see whether it throws. Any
            // exception, not only a missing table, sends control to the CREATE TABLE branch.
            try
            {
                string sql = "select * from NewSignLimit";
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();

                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                // num is binary(190), a column that always holds 190 bytes. All four New*Limit
                // tables use this same schema and column order, and the GetNew*Limit readers
                // depend on it.
                string sq = @"CREATE TABLE [NewSignLimit] (
                              [SignID] nvarchar(100)  NULL
                            , [HostID] int  NULL
                            , [IP] nvarchar(100)  NULL
                            , [num] binary(190)  NULL
                            , [Username] nvarchar(100)  NULL
                            )";
                try
                {
                    using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                    {
                        conn.Open();

                        SqlCeCommand cmd = conn.CreateCommand();
                        cmd.CommandText = sq;
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception e2)
                {
                    // The error is written to the console and rethrown with throw, keeping its
                    // original type and stack trace, unlike the wrapping used by most other
                    // methods here.
                    Console.WriteLine(e2.Message);
                    throw;
                }

            }
           
        }

        /// <summary>
        /// 检查数据库中是否存在表，不存在则新建
        /// </summary>
        private void CreateNewVoteLimit()
        {
            // Same probe-then-create steps as CreateNewSignLimit, applied to NewVoteLimit.
            try
            {
                string sql = "select * from NewVoteLimit";
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();

                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                string sq = @"CREATE TABLE [NewVoteLimit] (
                                  [SignID] nvarchar(100)  NULL
                                , [HostID] int  NULL
                                , [IP] nvarchar(100)  NULL
                                , [num] binary(190)  NULL
                                , [Username] nvarchar(100)  NULL
                                )";
                try
                {
                    using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                    {
                        conn.Open();

                        SqlCeCommand cmd = conn.CreateCommand();
                        cmd.CommandText = sq;
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception e2)
                {
                    Console.WriteLine(e2.Message);
                    throw;
                }

            }

        }

        /// <summary>
        /// 检查数据库中是否存在表，不存在则新建
        /// </summary>
        private void CreateNewScoreLimit()
        {
            // Same probe-then-create steps as CreateNewSignLimit, applied to NewScoreLimit.
            try
            {
                string sql = "select * from NewScoreLimit";
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();

                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                string sq = @"CREATE TABLE [NewScoreLimit] (
                                  [SignID] nvarchar(100)  NULL
                                , [HostID] int  NULL
                                , [IP] nvarchar(100)  NULL
                                , [num] binary(190)  NULL
                                , [Username] nvarchar(100)  NULL
                                )";
                try
                {
                    using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                    {
                        conn.Open();

                        SqlCeCommand cmd = conn.CreateCommand();
                        cmd.CommandText = sq;
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception e2)
                {
                    Console.WriteLine(e2.Message);
                    throw;
                }

            }

        }

        /// <summary>
        /// 检查数据库中是否存在表，不存在则新建
        /// </summary>
        private void CreateNewElectionLimit()
        {
            // Same probe-then-create steps as CreateNewSignLimit, applied to NewElectionLimit.
            try
            {
                string sql = "select * from NewElectionLimit";
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();

                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                string sq = @"CREATE TABLE [NewElectionLimit] (
                                  [SignID] nvarchar(100)  NULL
                                , [HostID] int  NULL
                                , [IP] nvarchar(100)  NULL
                                , [num] binary(190)  NULL
                                , [Username] nvarchar(100)  NULL
                                )";
                try
                {
                    using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                    {
                        conn.Open();

                        SqlCeCommand cmd = conn.CreateCommand();
                        cmd.CommandText = sq;
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception e2)
                {
                    Console.WriteLine(e2.Message);
                    throw;
                }

            }

        }



        /// <summary>
        ///  获取一个会议的报名数据
        /// </summary>
        /// <param name="id">签到机ID</param>
        /// <returns>类型列表</returns>
        public List<HostCheckinData> GetNewSignLimit(string id)
        {
            // Created before the try so the catch can return it. The result is empty when nothing
            // matches, and on an error it holds only the rows read before the failure.
            List<HostCheckinData> hostcheckindatalist = new List<HostCheckinData>();
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();

                    SqlCeCommand cmd = conn.CreateCommand();
                    // Matches on SignID only; HostID, IP and Username are returned but not
                    // filtered on.
                    cmd.CommandText = "select * from NewSignLimit where SignID = @SignID";
                    cmd.Parameters.AddWithValue("@SignID", id ?? string.Empty);
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    // Unlike the single-value reads above, every matching row is kept, one
                    // HostCheckinData per row, in reader order.
                    while (dr.Read())
                    {
                        HostCheckinData hostcheckindata = new HostCheckinData();
                        // Positions 0 to 4 follow the CREATE TABLE order: SignID, HostID, IP, num,
                        // Username.
                        hostcheckindata.SignID = Getstring(dr, 0);
                        hostcheckindata.HostID = Getint(dr, 1);
                        hostcheckindata.IP = Getstring(dr, 2);
                        // A NULL num makes Value throw SqlNullValueException, which the catch here
                        // turns into a quiet return of the rows read so far.
                        hostcheckindata.SignLimit = dr.GetSqlBinary(3).Value;
                        hostcheckindata.Username = Getstring(dr, 4);
                        hostcheckindatalist.Add(hostcheckindata);
                    }
                }
                return hostcheckindatalist;
            }
            catch (Exception)
            {
                // Errors are swallowed here. A missing table, a failed open and a bad row all look
                // to the caller like a shorter or empty list.
                return hostcheckindatalist;
            }
        }

        /// <summary>
        ///  获取一个会议投票数据
        /// </summary>
        /// <param name="id">签到机ID</param>
        /// <returns>类型列表</returns>
        public List<HostCheckinData> GetNewVoteLimit(string id)
        {
            // Same reading as GetNewSignLimit, applied to NewVoteLimit. Errors likewise end in
            // returning whatever rows were gathered so far.
            List<HostCheckinData> hostcheckindatalist = new List<HostCheckinData>();
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();

                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select * from NewVoteLimit where SignID = @SignID";
                    cmd.Parameters.AddWithValue("@SignID", id ?? string.Empty);
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        HostCheckinData hostcheckindata = new HostCheckinData();
                        hostcheckindata.SignID = Getstring(dr, 0);
                        hostcheckindata.HostID = Getint(dr, 1);
                        hostcheckindata.IP = Getstring(dr, 2);
                        hostcheckindata.SignLimit = dr.GetSqlBinary(3).Value;
                        hostcheckindata.Username = Getstring(dr, 4);
                        hostcheckindatalist.Add(hostcheckindata);
                    }
                }
                return hostcheckindatalist;
            }
            catch (Exception)
            {
                return hostcheckindatalist;
            }
        }

        /// <summary>
        ///  获取一个会议打分数据
        /// </summary>
        /// <param name="id">签到机ID</param>
        /// <returns>类型列表</returns>
        public List<HostCheckinData> GetNewScoreLimit(string id)
        {
            // Same mapping as GetNewSignLimit, but errors are rethrown as a wrapped Exception
            // rather than returned as a partial list, so a missing NewScoreLimit table reaches the
            // caller.
            List<HostCheckinData> hostcheckindatalist = new List<HostCheckinData>();
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();

                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select * from NewScoreLimit where SignID = @SignID";
                    cmd.Parameters.AddWithValue("@SignID", id ?? string.Empty);
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        HostCheckinData hostcheckindata = new HostCheckinData();
                        hostcheckindata.SignID = Getstring(dr, 0);
                        hostcheckindata.HostID = Getint(dr, 1);
                        hostcheckindata.IP = Getstring(dr, 2);
                        hostcheckindata.SignLimit = dr.GetSqlBinary(3).Value;
                        hostcheckindata.Username = Getstring(dr, 4);
                        hostcheckindatalist.Add(hostcheckindata);
                    }
                }
                return hostcheckindatalist;
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        ///  获取一个会议选举数据
        /// </summary>
        /// <param name="id">签到机ID</param>
        /// <returns>类型列表</returns>
        public List<HostCheckinData> GetNewElectionLimit(string id)
        {
            // Same mapping as GetNewScoreLimit, reading NewElectionLimit. Errors, including a
            // missing table or a NULL num, are rethrown wrapped.
            List<HostCheckinData> hostcheckindatalist = new List<HostCheckinData>();
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();

                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select * from NewElectionLimit where SignID = @SignID";
                    cmd.Parameters.AddWithValue("@SignID", id ?? string.Empty);
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        HostCheckinData hostcheckindata = new HostCheckinData();
                        hostcheckindata.SignID = Getstring(dr, 0);
                        hostcheckindata.HostID = Getint(dr, 1);
                        hostcheckindata.IP = Getstring(dr, 2);
                        hostcheckindata.SignLimit = dr.GetSqlBinary(3).Value;
                        hostcheckindata.Username = Getstring(dr, 4);
                        hostcheckindatalist.Add(hostcheckindata);
                    }
                }
                // The list may be empty when no row has this SignID; it is never null.
                return hostcheckindatalist;
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
        #endregion
    }


}
