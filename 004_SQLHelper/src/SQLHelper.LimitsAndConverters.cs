/*
 * Stores per-host limit rows and vote limits in SQL Server Compact, and adds private converters
 * that read typed values from a SqlCeDataReader and turn values into text or bytes. Every database
 * method opens its own connection on databasePath, runs one command and closes the connection in a
 * using block. Any failure is rethrown as a plain Exception whose message is the full text of the
 * original exception. The save methods delete the rows for an id first and then insert one row per
 * item.
 */
using SQLHelper.DataClass;
using SQLHelper.DataClass.SignSetModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace SQLHelper
{
    public partial class SQLHelper
    {
        /// <summary>
        /// 保存房间及座位脚注列表
        /// </summary>
        /// <param name="id">编号</param>
        /// <param name="hostcheckindata">HostCheckinData格式集合</param>
        public void SaveHostCheckinData(string id, List<HostCheckinData> hostcheckindata)
        {
            // Replaces every NewSignLimit row for id: DelHostCheckinData clears them, then each
            // item gets its own connection and INSERT. No transaction spans these steps, so a
            // failure partway through the list keeps the earlier inserts while the deleted rows
            // stay gone. An empty list only clears the id.
            try
            {
                DelHostCheckinData(id);//删除数据库中所有的相应编号的记录
                foreach (var v in hostcheckindata)
                {
                    // Builds a binary literal from the first 190 SignLimit values, each formatted
                    // with "x2" as lowercase hex: values 1 and 255 start it as "0x01ff". A shorter
                    // collection throws when indexed and surfaces as the wrapped Exception.
                    string num = "0x";
                    for (int i = 0; i < 190; i++)
                    {
                        num += v.SignLimit[i].ToString("x2");
                    }
                    // HostID and the hex literal go into the SQL text directly, while id, IP and
                    // Username are sent as parameters, with null sent as an empty string.
                    string str = "INSERT INTO [NewSignLimit]\r\n" +
                                        "                                       ([SignID]\r\n" +
                                        "                                       ,[HostID]\r\n" +
                                        "                                       ,[IP]\r\n" +
                                        "                                       ,[num]\r\n" +
                                        "                                       ,[Username])\r\n" +
                                        "                                 VALUES\r\n" +
                                        "                                       (@id," + v.HostID.ToString() + ",@ip," + num + ",@username)";
                    using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                    {
                        connection.Open();
                        SqlCeCommand command = connection.CreateCommand();
                        command.CommandText = str;
                        command.Parameters.AddWithValue("@id", id ?? "");
                        command.Parameters.AddWithValue("@ip", v.IP ?? "");
                        command.Parameters.AddWithValue("@username", v.Username ?? "");
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // The original exception's type and stack survive only as text in Message, so
                // callers can catch nothing narrower than Exception.
                throw new Exception(ex.ToString());
            }
        }

        public void SaveHostCheckinData(string id, List<HostCheckinData> hostcheckindata, string type)
        {
            try
            {
                // Works like the two-argument overload, but type names the table used by both the
                // delete and the insert, placed between square brackets in the SQL text.
                DelHostCheckinData(id,type);//删除数据库中所有的相应编号的记录
                foreach (var v in hostcheckindata)
                {
                    string num = "0x";
                    for (int i = 0; i < 190; i++)
                    {
                        num += v.SignLimit[i].ToString("x2");
                    }
                    string str = 
                    "INSERT INTO [" + type + "]\r\n" +
                            "                                       ([SignID]\r\n" +
                            "                                       ,[HostID]\r\n" +
                            "                                       ,[IP]\r\n" +
                            "                                       ,[num]\r\n" +
                            "                                       ,[Username])\r\n" +
                            "                                 VALUES\r\n" +
                            "                                       (@id," + v.HostID.ToString() + ",@ip," + num + ",@username)";
                    using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                    {
                        connection.Open();
                        SqlCeCommand command = connection.CreateCommand();
                        command.CommandText = str;
                        command.Parameters.AddWithValue("@id", id ?? "");
                        command.Parameters.AddWithValue("@ip", v.IP ?? "");
                        command.Parameters.AddWithValue("@username", v.Username ?? "");
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// 删除数据库中略含编号的记录
        /// </summary>
        /// <param name="id">编号</param>
        public void DelHostCheckinData(string id)
        {
            try
            {
                // Removes every row whose SignID equals id; a null id is matched as an empty
                // string.
                string str = "delete FROM [NewSignLimit] WHERE SignID = @id";
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = str;
                    command.Parameters.AddWithValue("@id", id ?? "");
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        public void DelHostCheckinData(string id, string type)
        {
            try
            {
                // The same delete, run against the table named by type.
                string str = "delete FROM [" + type + "] WHERE SignID = @id";
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = str;
                    command.Parameters.AddWithValue("@id", id ?? "");
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }






        public void AddVoteLimit(string id, string type, string data) 
        {
            try
            {
                // Adds one VoteLimit row. id and type are sent as parameters, while data goes into
                // the VALUES list as written, so it must already be SQL text the num column
                // accepts, such as a 0x hex literal. The method removes no earlier row for the
                // same id and type.
                string str = "INSERT INTO [VoteLimit]\r\n" +
                                        "                            ([ID]\r\n" +
                                        "                            ,[Type]\r\n" +
                                        "                            ,[num])\r\n" +
                                        "                        VALUES\r\n";
                str += "                            (";
                str += "@id,";
                str += "@type,";
                str += data + ")";

                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = str;
                    command.Parameters.AddWithValue("@id", id ?? "");
                    command.Parameters.AddWithValue("@type", type ?? "");
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }



        public byte[] GetVoteLimit(string id, string type)
        {
            // Stays null when no row matches; when several match, each read overwrites it, so the
            // last row returned wins.
            byte[] bytes = null;
            try
            {
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = "select num from VoteLimit where ID = @id" +
                                            " and Type = @type";
                    command.Parameters.AddWithValue("@id", id ?? "");
                    command.Parameters.AddWithValue("@type", type ?? "");

                    SqlCeDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        bytes = new byte[190];
                        bytes = reader.GetSqlBinary(0).Value;
                    }
                }
                return bytes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }



        public void DeleteVoteLimit(string id, string type)
        {
            try
            {
                // Deletes every row that matches both id and type; rows with other types under the
                // same id stay.
                string str = "delete FROM [VoteLimit] WHERE ID = @id and Type = @type";

                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = str;
                    command.Parameters.AddWithValue("@id", id ?? "");
                    command.Parameters.AddWithValue("@type", type ?? "");
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// 将Houxuanlist转换为string类型（数据库存储位置）
        /// </summary>
        /// <param name="Houxuanlist"></param>
        /// <returns></returns>
        private string GetHouxuanlist(ObservableCollection<Personnel> Houxuanlist)
        {
            // Serializes the list as one line per person: name, tab, number, tab, then "\n".
            // ("A",3) and ("B",5) give "A\t3\t\nB\t5\t\n". A null list and an empty list both give
            // "". A name that holds a tab or a newline splits wrongly when StringToHouxuanlist
            // reads it back.
            string str = "";
            if (Houxuanlist == null || Houxuanlist.Count == 0)
            {
                return str;
            }
            else
            {
                foreach (Personnel item in Houxuanlist)
                {
                    str += item.Name + "\t" + item.Number + "\t\n";

                }
                return str;
            }
        }
        /// <summary>
        /// 将字符串转换为Houxuanlist（数据库转自己）
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private ObservableCollection<Personnel> StringToHouxuanlist(string str)
        {
            // Reverses GetHouxuanlist. An empty string gives null, not an empty collection, and a
            // null string reaches str.Split and throws NullReferenceException.
            ObservableCollection<Personnel> Houxuanlist = null;
            if (str == "")
            {
                return Houxuanlist;
            }
            else
            {
                Houxuanlist = new ObservableCollection<Personnel>();
                // "A\t3\t\nB\t5\t\n" splits into "A\t3\t", "B\t5\t" and a trailing "", which ends
                // the loop; an earlier blank line also ends it, dropping every entry after it.
                string[] strs = str.Split('\n');
                foreach (var item in strs)
                {
                    if (item == "")
                    {
                        break;
                    }
                    string[] a = item.Split('\t');
                    Personnel p = new Personnel();
                    p.Name = a[0];
                    // a[0] is the name and a[1] the number; a missing or non-integer number makes
                    // int.Parse throw. The brush stays null.
                    p.Number = int.Parse(a[1]);
                    Houxuanlist.Add(p);
                }
                return Houxuanlist;
            }
        }
        /// <summary>
        /// 日期转换为字符串
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        private string DateTimeTostring(DateTime d)
        {
            // No zero padding: a month of 3 and a minute of 7 come out as "3" and "7". It differs
            // in name from DateTimeToString only by letter case, and that method uses a padded
            // format.
            string str = "";
            str += d.Year.ToString() + "-" + d.Month.ToString() + "-" + d.Day.ToString();
            str += " ";
            str += d.Hour.ToString() + ":" + d.Minute.ToString() + ":" + d.Second.ToString();
            return str;
        }

        /// <summary>
        /// 自动生成随机GUID
        /// </summary>
        /// <returns>GUID</returns>
        public string Getnewid()
        {
            // Asks the database for one NEWID() value and returns its text form, or "" if the
            // query yields no row.
            string str = "";
            try
            {
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = "select newid()";
                    SqlCeDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        str = reader.GetValue(0).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return str;
        }

        /// <summary>
        /// 生成随机GUID
        /// </summary>
        /// <param name="num">编号数</param>
        /// <returns></returns>
        public string[] Getnewid(int num)
        {
            // For num = 3 the query is "select newid(),newid(),newid()", and each column of the
            // single row fills one slot. num = 0 still queries one value but returns an empty
            // array; a negative num throws when the array is created, before the try.
            string[] strs = new string[num];
            string str = "select ";
            for (int i = 0; i < num - 1; i++)
            {
                str += "newid(),";
            }
            str += "newid()";
            try
            {
                using (SqlCeConnection connection = new SqlCeConnection(databasePath))
                {
                    connection.Open();
                    SqlCeCommand command = connection.CreateCommand();
                    command.CommandText = str;
                    SqlCeDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        for (int i = 0; i < num; i++)
                        {
                            strs[i] = reader.GetValue(i).ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return strs;
        }
        /// <summary>
        /// 判断GetString是否为空，为空则返回空，否则返回str
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string GetString(string str)
        {
            return str == null ? "" : str;
        }

        /// <summary>
        /// 获取时间类型，为null返回了时间类型
        /// </summary>
        /// <param name="rdr"></param>
        /// <param name="a"></param>
        /// <returns></returns>
        private DateTime GetDateTime(SqlCeDataReader rdr, int a)
        {
            // A NULL column gives default(DateTime), which equals DateTime.MinValue, so callers
            // cannot tell NULL from that value.
            if (rdr.IsDBNull(a))
            {
                return new DateTime();
            }
            else
                return rdr.GetDateTime(a);
        }

        /// <summary>
        /// bitmap转换为bytes
        /// </summary>
        /// <param name="bm"></param>
        /// <returns></returns>
        private byte[] ImageToBytes(BitmapImage bm)
        {
            // A null image gives an empty array, but an image with no StreamSource gives null, so
            // callers get two different empty results. Images made by GetImage hold a MemoryStream
            // and take the ToArray path.
            byte[] result = new byte[] { };
            if (bm == null) return result;
            if (bm.StreamSource == null) return null;
            Stream sm = bm.StreamSource;
            // A MemoryStream gives its whole contents, even after it has been disposed.
            MemoryStream ms = sm as MemoryStream;
            if (ms != null) return ms.ToArray();
            if (sm.CanSeek) sm.Position = 0;
            // Length throws on a stream that cannot seek, and a length past int.MaxValue makes
            // Convert.ToInt32 throw OverflowException.
            BinaryReader br = new BinaryReader(sm);
            // Reading starts at 0 when the stream can seek. Otherwise it starts at the current
            // position, and if the stream was already read, fewer bytes come back than Length.
            byte[] bytes = br.ReadBytes(Convert.ToInt32(sm.Length));
            return bytes;
        }


        /// <summary>
        /// 将时间类型转换为string（字符串类型）
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private string DateTimeToString(DateTime dt)
        {
            string a = "";
            // Counts the digits of the year to build the year part, so a four-digit year gives
            // "yyyy" and a three-digit year gives "yyy"; DateTime years start at 1, so the loop
            // always runs at least once.
            int b = dt.Year;
            int c = 0;
            while (b != 0)
            {
                b = b / 10;
                c++;
            }
            string d = "";
            for (int i = 0; i < c; i++)
            {
                d += "y";
            }
            d += "/MM/dd HH:mm:ss";
            // "/" and ":" in a custom format stand for the current culture's date and time
            // separators, so another culture can print other characters.
            a = dt.ToString(d);
            return a;
        }

        /// <summary>
        /// 获取BitmapImage图片格式
        /// </summary>
        /// <param name="rdr"></param>
        /// <param name="v"></param>
        /// <returns></returns>
        private BitmapImage GetImage(SqlCeDataReader rdr, int v)
        {
            // A NULL or empty column gives null instead of an image.
            byte[] bytes = Getbytes(rdr, v);
            if(bytes!=null && bytes.Length != 0)
            {
            MemoryStream stream = new MemoryStream(bytes);
            BitmapImage bm = new BitmapImage();
            bm.BeginInit();
            bm.StreamSource = stream;
            // OnLoad decodes the whole image during EndInit, which is what allows the stream to be
            // disposed right afterwards; the MemoryStream remains the StreamSource, so
            // ImageToBytes can still copy it out.
            bm.CacheOption = BitmapCacheOption.OnLoad;
            bm.EndInit();
            stream.Dispose();
            return bm;
            }
            return null;
        }

        /// <summary>
        /// 获取float类型
        /// </summary>
        /// <param name="rdr"></param>
        /// <param name="a"></param>
        /// <returns></returns>
        private float Getfloat(SqlCeDataReader rdr, int a)
        {
            // NULL gives 0; otherwise the value's text is parsed with the current culture, the
            // same culture ToString used, so a stored 2.5 comes back as 2.5.
            if (rdr.IsDBNull(a))
            {
                return 0;
            }
            else
            {
                return float.Parse(rdr.GetValue(a).ToString());
            }
        }

        /// <summary>
        /// 获取数组类型,为空返回空值
        /// </summary>
        /// <param name="rdr"></param>
        /// <param name="v"></param>
        /// <returns></returns>
        private byte[] Getbytes(SqlCeDataReader rdr, int v)
        {
            // The cast expects a binary column, and any other type throws InvalidCastException.
            // NULL gives null, which GetImage treats like an empty array.
            if (rdr.IsDBNull(v))
            {
                return null;
            }
            else
                return (byte[])rdr.GetValue(v);
        }

        /// <summary>
        /// 获取string类型
        /// </summary>
        /// <param name="rdr"></param>
        /// <param name="a"></param>
        /// <returns></returns>
        private string Getstring(SqlCeDataReader rdr, int a)
        {
            // NULL becomes ""; GetString needs a character column.
            if (rdr.IsDBNull(a))
                return "";
            else
                return rdr.GetString(a);
        }

        /// <summary>
        /// 获取int数据类型
        /// </summary>
        /// <param name="rdr"></param>
        /// <param name="a"></param>
        /// <returns></returns>
        private int Getint(SqlCeDataReader rdr, int a)
        {
            // Going through ToString and int.Parse accepts any column whose text is a whole
            // number, so a bigint holding 7 parses, while text such as "3.5" throws
            // FormatException. NULL gives 0; GetInt instead keeps NULL as null but needs an int
            // column.
            if (rdr.IsDBNull(a))
                return 0;
            else
                return int.Parse(rdr.GetValue(a).ToString());
        }

        /// <summary>
        /// 获取INT?类型
        /// </summary>
        /// <param name="rdr"></param>
        /// <param name="a"></param>
        /// <returns></returns>
        private int? GetInt(SqlCeDataReader rdr, int a)
        {
            if (rdr.IsDBNull(a))
                return null;
            else
                return rdr.GetInt32(a);
        }

        /// <summary>
        /// 获取BOOL?类型
        /// </summary>
        /// <param name="rdr"></param>
        /// <param name="a"></param>
        /// <returns></returns>
        private bool? GetByte(SqlCeDataReader rdr, int a)
        {

            // Reads the column through GetInt32: 1 gives true, every other value false, and NULL
            // gives null, not false as in Getbool.
            if (rdr.IsDBNull(a))
                return null;

            return rdr.GetInt32(a) == 1 ? true : false;
        }

        /// <summary>
        /// 获取bool类型
        /// </summary>
        /// <param name="rdr"></param>
        /// <param name="a"></param>
        /// <returns></returns>
        private bool Getbool(SqlCeDataReader rdr, int a)
        {

            if (rdr.IsDBNull(a))
                return false;
            // Uses the same 1-is-true rule as GetByte, but parses the value's text so non-int
            // columns work, and NULL gives false.
            return int.Parse(rdr.GetValue(a).ToString()) == 1 ? true : false;
        }

        /// <summary>
        /// Int?转换为string
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private string IntTostring(int? a)
        {
            return a == null ? "" : a.ToString();
        }

        /// <summary>
        /// float?转换为string
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private string IntTostring(float? a)
        {
            // Invariant culture keeps a decimal point, so 2.5 is always "2.5", even where the
            // current culture writes a comma.
            return a == null ? "" : a.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// bool值？转换为string
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private string Getbit(bool? b)
        {
            // null and false both give "0", so the text cannot tell them apart; only true gives
            // "1".
            if (b == null)
                return "0";
            return b.Value ? "1" : "0";
        }
    }
}
