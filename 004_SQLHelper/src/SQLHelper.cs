/*
 * Wraps a SQL Server Compact database in methods that each open their own connection from
 * databasePath, run one statement or reader, and dispose the connection when the using block ends.
 * Three tables are touched: SettingKey, which holds an ID 1 row with a password string; UserInfo,
 * whose rows are read, updated and deleted by Name; and SignSetViewModel, whose wide settings rows
 * are found by Username or ID. Reads use SELECT * and map columns by position, so each table's
 * column order must match the reader ordinals used below. Failures are handled three ways: some
 * methods print and swallow the exception, some rewrap it, and the rest let it propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlServerCe;

namespace SQLHelper
{
    /// <summary>
    /// SqlServerCe操作类
    /// </summary>
    public partial class SQLHelper
    {
        /// <summary>
        /// Passed unchanged to every SqlCeConnection as its connection string, so it must hold a
        /// full SQL Server Compact connection string, not just a file path. No connection is kept
        /// open between calls.
        /// </summary>
        private string databasePath = String.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="path">数据库路径</param>
        public SQLHelper(string path)
        {
            // The field is assigned before ExistsTable is called, so any connection opened from
            // databasePath during that call uses the value passed here.
            databasePath = path;
            ExistsTable();
        } 


        /// <summary>
        /// 获取设置密钥
        /// </summary>
        public string GetSettingKey()
        {  
            // Stays empty if the table exists but has no rows, because the loop below never
            // assigns it.
            string str = "";
            try
            {
                // Any exception from here on, including a missing SettingKey table, is caught
                // below and starts the create-and-seed path.
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand comm = conn.CreateCommand();
                    // SELECT * returns columns in table order, so ordinal 1 is the password column
                    // created by CreateSettingKeyTable.
                    comm.CommandText = "SELECT * FROM [SettingKey]";
                    SqlCeDataReader reader = comm.ExecuteReader();
                    // Every row is read and each overwrites str, so with duplicate ID 1 rows the
                    // last one returned wins.
                    while (reader.Read())
                    {
                        str = reader.GetString(1);
                    }
                }

            }
            catch (Exception ex)
            {

                // The message is only written to the console. The method then recovers by building
                // the table rather than rethrowing.
                Console.WriteLine(ex.Message);
                // Creates the table, then seeds one ID 1 row with an empty password, then reads
                // again. The value returned by that second read is not assigned to str, so this
                // call returns str as it stood when the exception was thrown.
                CreateSettingKeyTable();
                SettingInit();
                 GetSettingKey();
            }

            return str;
        }

        /// <summary>
        /// 创建表格
        /// </summary>
        public void CreateSettingKeyTable()
        {

            // Errors are printed and swallowed. When the table already exists, calling this only
            // writes the error message and changes nothing.
            try
            {

                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    
                    conn.Open();

                    SqlCeCommand comm = conn.CreateCommand();
                    // The schema has no primary key or unique constraint. Repeated inserts of ID 1
                    // are therefore accepted and produce duplicate rows.
                    comm.CommandText =
                        @"CREATE TABLE [SettingKey] (
                          [ID] int NOT NULL
                          ,[password] ntext NULL
                        )";
                    comm.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }
        
        /// <summary>
        /// 设置初始化
        /// </summary>
        private void SettingInit()
        {

            // Like CreateSettingKeyTable, a failure here is printed and not rethrown, so the
            // caller continues either way.
            try
            {

                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand comm = conn.CreateCommand();
                    // The values are literals, so no parameters are needed. Each call adds one
                    // more ID 1 row whose password is an empty string.
                    comm.CommandText =
                        @"INSERT INTO [SettingKey]
                                   ([ID]
                                   ,[password])
                             VALUES
                                   (1,'')";
                    comm.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        /// <summary>
        /// Replaces the stored key by deleting then inserting on one connection without a
        /// transaction. If the insert fails after the delete succeeded, no ID 1 row remains until
        /// SettingInit or Update runs again.
        /// </summary>
        public void Update(string key)
        {
            try
            {

                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand comm = conn.CreateCommand();
                    comm.CommandText =
                        @"DELETE FROM [SettingKey] WHERE ID = 1";
                    comm.ExecuteNonQuery();
                    // The same command object is reused for the insert. Its text is replaced, and
                    // the parameter is added only now, so the DELETE above ran with no parameters.
                    comm.CommandText =
                        @"INSERT INTO [SettingKey]
                                   ([ID]
                                   ,[password])
                             VALUES
                                   (1,@Key)";
                    // A null key is stored as an empty string. For example, Update(null) leaves
                    // the row (1, "").
                    comm.Parameters.AddWithValue("@Key", key ?? "");
                    comm.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are printed and swallowed, so callers cannot tell whether the key was
                // saved.
                Console.WriteLine(ex.Message);
            }
        
        }

        /// <summary>
        /// 获取用户所有信息
        /// </summary>
        /// <returns>DataClass.UserClass.UserModel</returns>
        public List<DataClass.UserClass.UserModel> GetUserInfo()
        {
            // The list is returned empty when UserInfo has no rows. Database errors are not caught
            // here and reach the caller.
            List<DataClass.UserClass.UserModel> um = new List<DataClass.UserClass.UserModel>();

            using (SqlCeConnection conn = new SqlCeConnection(databasePath))
            {
                conn.Open();
                SqlCeCommand comm = conn.CreateCommand();
                // Column positions assumed by SELECT * here: 0 Name, 1 Password, 2 Department, 3
                // Permissions.
                comm.CommandText = "select * from UserInfo";
                SqlCeDataReader reader = comm.ExecuteReader();

                while (reader.Read())
                {
                    DataClass.UserClass.UserModel user = new DataClass.UserClass.UserModel();
                    user.Name = reader.GetString(0);
                    user.Password = reader.GetString(1);
                    // Department is the only column checked for DBNull, and a null there becomes
                    // an empty string. Name, Password and Permissions are read directly, so a NULL
                    // in those columns raises an exception.
                    if (reader.IsDBNull(2))
                    {
                        user.Department = "";
                    }
                    else
                        user.Department = reader.GetString(2);
                    // Permissions is read as a byte, so the column must be stored as a one-byte
                    // type for GetByte to succeed.
                    user.Permissions = reader.GetByte(3);
                    um.Add(user);
                }
            }
            return um;
        }


        /// <summary>
        /// 根据名称获取用户信息
        /// </summary>
        public DataClass.UserClass.UserModel GetUserInfo(string name, string str)
        {
            // Returns null when no row has this name.
            DataClass.UserClass.UserModel um = null;
            using (SqlCeConnection conn = new SqlCeConnection(databasePath))
            {
                conn.Open();
                SqlCeCommand comm = conn.CreateCommand();
                // The name is sent as a parameter. A null name is sent as an empty string, which
                // matches only rows whose Name is empty.
                comm.CommandText = "select * from UserInfo where Name = @Name";
                comm.Parameters.AddWithValue("@Name", name ?? "");
                SqlCeDataReader reader = comm.ExecuteReader();

                while (reader.Read())
                {
                    DataClass.UserClass.UserModel user = new DataClass.UserClass.UserModel();
                    user.Name = reader.GetString(0);
                    user.Password = reader.GetString(1);
                    if (reader.IsDBNull(2))
                    {
                        user.Department = "";
                    }
                    else
                        user.Department = reader.GetString(2);
                    user.Permissions = reader.GetByte(3);
                    // Each matching row replaces um, so if several rows share the name, the last
                    // one read is returned.
                    um = user;
                }
            }
            return um;
        }

        /// <summary>
        /// 根据名称获取用户信息
        /// </summary>
        public DataClass.UserClass.UserModel GetUserInfo(string str)
        {
            // Same lookup as the two-argument overload, but it builds the command through the
            // SqlCeCommand constructor and fills fewer fields.
            DataClass.UserClass.UserModel um = null;
            using (SqlCeConnection conn = new SqlCeConnection(databasePath))
            {
                conn.Open();
                string sitename = "select * from UserInfo where Name =@Name";
                SqlCeCommand sqlcmd = new SqlCeCommand(sitename, conn);
                sqlcmd.Parameters.AddWithValue("@Name", str ?? "");
                SqlCeDataReader reader = sqlcmd.ExecuteReader();
                while (reader.Read())
                {
                    um = new DataClass.UserClass.UserModel();
                    um.Name = reader.GetString(0);
                    um.Password = reader.GetString(1);
                    // Department goes through Getstring, and Permissions is never read, unlike the
                    // other GetUserInfo overloads.
                    um.Department = Getstring(reader,2);
                }
            }
            return um;
        }

        /// <summary>
        /// 修改用户信息
        /// </summary>
        public void Updata( DataClass.UserClass.UserModel um)
        {
            // Changes only the password. The row is matched by Name, so every row with that name
            // gets the new password, and a name with no row changes nothing without raising an
            // error.
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    // The embedded CRLF and spaces are whitespace to the SQL parser. The bracket
                    // after SET separates the keyword from the column name without needing a
                    // space.
                    string sitename = "UPDATE [UserInfo] \r\n                                   SET[Password] = @Password WHERE Name = @Name";
                    SqlCeCommand sqlcmd = new SqlCeCommand(sitename, conn);
                    // Null Password and Name are sent as empty strings. A null um throws inside
                    // the try and is rewrapped below.
                    sqlcmd.Parameters.AddWithValue("@Password", um.Password ?? "");
                    sqlcmd.Parameters.AddWithValue("@Name", um.Name ?? "");
                    sqlcmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            { 
              // Rewrapping loses the original exception type, but the message carries the inner
              // exception's full ToString text, including its stack trace.
              throw new Exception(ex.ToString());
            }
        }
        

        /// <summary>
        /// 验证用户名密码
        /// </summary>
        public DataClass.UserClass.UserModel VerifyUserPassword(string name, string password)
        {
            // Reads every UserInfo row and compares in memory instead of filtering in SQL, so the
            // time taken grows with the table size.
            using (SqlCeConnection conn = new SqlCeConnection(databasePath))
            {
                conn.Open();
                // Ordinals 0, 1 and 2 are used as Name, Password and Department, matching the
                // other user readers.
                string sitename = "select * from UserInfo";
                SqlCeCommand sqlcmd = new SqlCeCommand(sitename, conn);
                SqlCeDataReader reader = sqlcmd.ExecuteReader();

                while (reader.Read())
                {
                    DataClass.UserClass.UserModel um = new DataClass.UserClass.UserModel();

                    um.Name = reader.GetString(0);
                    um.Password = reader.GetString(1);
                    um.Department = reader.IsDBNull(2) ? "" : reader.GetString(2);

                    // Uses C# string equality, which is ordinal and case-sensitive. A null name or
                    // password never matches a row, because GetString does not return null for
                    // these columns.
                    if (um.Name == name && um.Password == password)
                    {
                        // Returning inside the using block still disposes the connection. Only the
                        // first matching row is returned.
                        return um;
                    }
                }
            }
            // Reached when no row matches both values. Callers should treat null as a failed
            // check.
            return null;
        }

        /// <summary>
        /// 添加用户
        /// </summary>
        public void AddUser(DataClass.UserClass.UserModel um)
        {
            // Inserts one user with all four columns bound as parameters.
            string sitename = "insert into UserInfo (Name,Password,Department,Permissions) values (@Name,@Password,@Department,@Permissions)";
            using (SqlCeConnection conn = new SqlCeConnection(databasePath))
            {
                conn.Open();
                SqlCeCommand comm = conn.CreateCommand();
                comm.CommandText = sitename;
                // Null strings become empty strings before binding, so Department is never stored
                // as NULL through this method.
                comm.Parameters.AddWithValue("@Name", um.Name ?? "");
                comm.Parameters.AddWithValue("@Password", um.Password ?? "");
                comm.Parameters.AddWithValue("@Department", um.Department ?? "");
                // Permissions is boxed first so that ?? can apply. DBNull.Value is sent only if
                // the boxed value is null.
                comm.Parameters.AddWithValue("@Permissions", (object)um.Permissions ?? DBNull.Value);
                comm.ExecuteNonQuery();
            }

        }


        /// <summary>
        /// 修改用户信息
        /// </summary>
        public void UpdateUserInfo(DataClass.UserClass.UserModel oldUM, DataClass.UserClass.UserModel newUM)
        {
            // The pieces concatenate to one UPDATE that sets all four columns and matches on the
            // old name. This allows a rename: with oldUM.Name "a" and newUM.Name "b", row "a"
            // becomes "b".
            string str1 = "UPDATE UserInfo SET ";
            string str2 = "Name=@NewName,";
            string str3 = "Password=@Password,";
            string str4 = "Department=@Department,";
            string str5 = "Permissions=@Permissions";
            string str6 = " WHERE Name=@OldName";
            string sitename = str1 + str2 + str3 + str4 + str5 + str6;

            using (SqlCeConnection conn = new SqlCeConnection(databasePath))
            {
                conn.Open();
                SqlCeCommand comm = conn.CreateCommand();
                comm.CommandText = sitename;
                comm.Parameters.AddWithValue("@NewName", newUM.Name ?? "");
                comm.Parameters.AddWithValue("@Password", newUM.Password ?? "");
                comm.Parameters.AddWithValue("@Department", newUM.Department ?? "");
                comm.Parameters.AddWithValue("@Permissions", (object)newUM.Permissions ?? DBNull.Value);
                // Every row whose Name equals the old name is rewritten. If none exists, nothing
                // changes and no error is raised.
                comm.Parameters.AddWithValue("@OldName", oldUM.Name ?? "");
                comm.ExecuteNonQuery();
            }

        }


        /// <summary>
        /// 删除用户
        /// </summary>
        public void DeleteUser(DataClass.UserClass.UserModel um)
        {
            // Removes every row with this name. A null name is sent as an empty string.
            string sitename = "DELETE FROM UserInfo WHERE Name=@Name";
            using (SqlCeConnection conn = new SqlCeConnection(databasePath))
            {
                conn.Open();
                SqlCeCommand comm = conn.CreateCommand();
                comm.CommandText = sitename;
                comm.Parameters.AddWithValue("@Name", um.Name ?? "");
                comm.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 删除数据表内所有非管理用户
        /// </summary>
        public void DeleteAll()
        {
            // Keeps only rows named exactly 'admin'. Under SQL comparison rules a row with a NULL
            // Name also survives, because NULL != 'admin' is not true.
            string sitename = "DELETE  FROM UserInfo WHERE Name != 'admin'";
            using (SqlCeConnection conn = new SqlCeConnection(databasePath))
            {
                conn.Open();
                SqlCeCommand comm = conn.CreateCommand();
                comm.CommandText = sitename;
                comm.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 获取SignSetViewModel
        /// </summary>
        /// <param name="username">必须names</param>
        public List<DataClass.SignSetModel.SignSetModel> GetSignSetModel(string username)
        {
            // Returns one model per SignSetViewModel row owned by username, or an empty list when
            // there are none.
            List<DataClass.SignSetModel.SignSetModel> sms = new List<DataClass.SignSetModel.SignSetModel>();
           try
           {
               using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand comm = conn.CreateCommand();
                    // A null username is sent as an empty string.
                    comm.CommandText = "select * from SignSetViewModel WHERE Username = @Username";
                    comm.Parameters.AddWithValue("@Username", username ?? "");
                    SqlCeDataReader reader = comm.ExecuteReader();
                    while (reader.Read())
                    {

                        DataClass.SignSetModel.SignSetModel sm = new DataClass.SignSetModel.SignSetModel();
                        // SerialNumber at ordinal 0 is read directly, while the other columns go
                        // through the Get* helpers with the reader and a column position.
                        sm.SerialNumber = reader.GetString(0);
                        // The ordinals 0 to 46 must follow the table's column order, since SELECT
                        // * is used. The same mapping is repeated in the two other GetSignSetModel
                        // overloads, so a schema change must be applied to all three.
                        sm.Appellation = Getstring(reader, 1);
                        sm.Remark = Getstring(reader, 2);
                        sm.NumberShouldBe = GetInt(reader, 3);
                        sm.SignMinutes_In = GetInt(reader, 4);
                        sm.SignSecond_In = GetInt(reader, 5);
                        sm.Alignment_In = GetInt(reader, 6);
                        sm.IsDisplayTitle_In = GetByte(reader, 7);
                        sm.TitleString_In = Getstring(reader, 8);
                        sm.IsDisplayNumberShouldBe_In = GetByte(reader, 9);
                        sm.NumberShouldBStringe_In = Getstring(reader, 10);
                        sm.IsDisplayArrivedNumber_In = GetByte(reader, 11);
                        sm.ArrivedNumberString_In = Getstring(reader, 12);
                        sm.IsDisplayNoArrivedNumber_In = GetByte(reader, 13);
                        sm.NoArrivedNumber_In = Getstring(reader, 14);
                        sm.IsDisplayTitle_End = GetByte(reader, 15);
                        sm.TitleString_End = Getstring(reader, 16);
                        sm.IsDisplayNumberShouldBe_End = GetByte(reader, 17);
                        sm.NumberShouldBeString_End = Getstring(reader, 18);
                        sm.IsDisplayArrivedNumber_End = GetByte(reader, 19);
                        sm.ArrivedNumberString_End = Getstring(reader, 20);
                        sm.IsDisplayNoArrivedNumber_End = GetByte(reader, 21);
                        sm.NoArrivedNumberString_End = Getstring(reader, 22);
                        sm.UserName = Getstring(reader, 23);
                        // Ordinal 24 is the ID column. The next read jumps to 26, so column 25 is
                        // not mapped onto the model.
                        sm.ID = Getstring(reader, 24);
                        sm.IsDisplaythecountdown_In = GetByte(reader, 26);
                        sm.ListString = Getstring(reader, 27);
                        sm.IsDisplaylistString = GetByte(reader, 28);
                        sm.UseImage = Getbool(reader, 29);
                        sm.BJImages = Getbytes(reader, 30);
                        sm.BJYanse = Getstring(reader, 31);
                        sm.UseImage_End = Getbool(reader, 32);
                        sm.BJImages_End = Getbytes(reader, 33);
                        sm.BJYanse_End = Getstring(reader, 34);
                        // Columns 35 and 36 go through GetByte and are then cast to bool, while 29
                        // and 32 use Getbool directly.
                        sm.Tongguolvsz =(bool)GetByte(reader, 35);
                        sm.Xianshitongguolv =(bool)GetByte(reader, 36);
                        sm.Tongguolvdtwb = Getstring(reader, 37);
                        sm.Tongguolv = Getint(reader, 38);
                        sm.Tongguowenben =Getstring(reader,39);
                        sm.Butongguo=Getstring(reader,40);
                        sm.IsDisplayText_In = GetByte(reader, 41);
                        sm.TextInstead_In = Getstring(reader, 42);
                        sm.IsDisplayText_End = GetByte(reader, 43);
                        sm.TextInstead_End = Getstring(reader, 44);
                        sm.VenuelayoutModel = GetByte(reader, 45);
                        // A failure reading column 46 is ignored, and the row is still added with
                        // HuichangTuxingbili left unassigned. Any other column's failure escapes
                        // to the outer catch.
                        try
                        {
                            sm.HuichangTuxingbili = Getfloat(reader, 46);
                        }
                        catch 
                        {
                         }
                        sms.Add(sm);
                    }
                }
                return sms;
           }
            catch (Exception ex)
            { 
                 // Any failure, including a missing table, is rewrapped with the inner exception's
                 // ToString text as the message. No partial list is returned.
                 throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// 根据ID获取SignSetViewModel
        /// </summary>
        public DataClass.SignSetModel.SignSetModel GetSignSetModel(string id, string str)
        {
            // Returns null when no row has this ID.
            DataClass.SignSetModel.SignSetModel sm=null;
           try
           {
               using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand comm = conn.CreateCommand();
                    // The ID is matched as a parameter, and a null id is sent as an empty string.
                    comm.CommandText = "select * from SignSetViewModel WHERE ID = @ID";
                    comm.Parameters.AddWithValue("@ID", id ?? "");
                    SqlCeDataReader reader = comm.ExecuteReader();
                    while (reader.Read())
                    {

                        // A new model is created for each matching row, so if IDs repeat, the last
                        // row read is returned.
                        sm = new DataClass.SignSetModel.SignSetModel();
                        sm.SerialNumber = reader.GetString(0);
                        sm.Appellation = Getstring(reader, 1);
                        sm.Remark = Getstring(reader, 2);
                        sm.NumberShouldBe = GetInt(reader, 3);
                        sm.SignMinutes_In = GetInt(reader, 4);
                        sm.SignSecond_In = GetInt(reader, 5);
                        sm.Alignment_In = GetInt(reader, 6);
                        sm.IsDisplayTitle_In = GetByte(reader, 7);
                        sm.TitleString_In = Getstring(reader, 8);
                        sm.IsDisplayNumberShouldBe_In = GetByte(reader, 9);
                        sm.NumberShouldBStringe_In = Getstring(reader, 10);
                        sm.IsDisplayArrivedNumber_In = GetByte(reader, 11);
                        sm.ArrivedNumberString_In = Getstring(reader, 12);
                        sm.IsDisplayNoArrivedNumber_In = GetByte(reader, 13);
                        sm.NoArrivedNumber_In = Getstring(reader, 14);
                        sm.IsDisplayTitle_End = GetByte(reader, 15);
                        sm.TitleString_End = Getstring(reader, 16);
                        sm.IsDisplayNumberShouldBe_End = GetByte(reader, 17);
                        sm.NumberShouldBeString_End = Getstring(reader, 18);
                        sm.IsDisplayArrivedNumber_End = GetByte(reader, 19);
                        sm.ArrivedNumberString_End = Getstring(reader, 20);
                        sm.IsDisplayNoArrivedNumber_End = GetByte(reader, 21);
                        sm.NoArrivedNumberString_End = Getstring(reader, 22);
                        sm.UserName = Getstring(reader, 23);
                        sm.ID = Getstring(reader, 24);
                        sm.IsDisplaythecountdown_In = GetByte(reader, 26);
                        sm.ListString = Getstring(reader, 27);
                        sm.IsDisplaylistString = GetByte(reader, 28);
                        sm.UseImage = Getbool(reader, 29);
                        sm.BJImages = Getbytes(reader, 30);
                        sm.BJYanse = Getstring(reader, 31);
                        sm.UseImage_End = Getbool(reader, 32);
                        sm.BJImages_End = Getbytes(reader, 33);
                        sm.BJYanse_End = Getstring(reader, 34);
                        sm.Tongguolvsz = (bool)GetByte(reader, 35);
                        sm.Xianshitongguolv = (bool)GetByte(reader, 36);
                        sm.Tongguolvdtwb = Getstring(reader, 37);
                        sm.Tongguolv = Getint(reader, 38);
                        sm.Tongguowenben = Getstring(reader, 39);
                        sm.Butongguo = Getstring(reader, 40);
                        sm.IsDisplayText_In = GetByte(reader, 41);
                        sm.TextInstead_In = Getstring(reader, 42);
                        sm.IsDisplayText_End = GetByte(reader, 43);
                        sm.TextInstead_End = Getstring(reader, 44);
                        sm.VenuelayoutModel =  GetByte(reader, 45);
                        // As in the list overload, a failure on column 46 only skips that one
                        // field.
                        try
                        {
                            sm.HuichangTuxingbili = Getfloat(reader, 46);
                        }
                        catch 
                        { 
                        }
                   }
                }
                // Returned inside the try, so a failure raised while disposing the connection is
                // also rewrapped.
                return sm;
           }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// 获取SignSetViewModel
        /// </summary>
        public List<DataClass.SignSetModel.SignSetModel> GetSignSetModel()
        {
            // Loads every SignSetViewModel row regardless of user.
            List<DataClass.SignSetModel.SignSetModel> sms = new List<DataClass.SignSetModel.SignSetModel>();
           try
           {
               using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    // The same column-order dependence as the filtered overloads applies.
                    string sitename="SELECT * FROM SignSetViewModel";
                    SqlCeCommand sqlcmd = new SqlCeCommand(sitename, conn);
                    SqlCeDataReader reader = sqlcmd.ExecuteReader();
                    // The per-row mapping is identical to the other two readers.
                    while (reader.Read())
                    {
                        DataClass.SignSetModel.SignSetModel sm = new DataClass.SignSetModel.SignSetModel();
                        sm.SerialNumber = reader.GetString(0);
                        sm.Appellation = Getstring(reader, 1);
                        sm.Remark = Getstring(reader, 2);
                        sm.NumberShouldBe = GetInt(reader, 3);
                        sm.SignMinutes_In = GetInt(reader, 4);
                        sm.SignSecond_In = GetInt(reader, 5);
                        sm.Alignment_In = GetInt(reader, 6);
                        sm.IsDisplayTitle_In = GetByte(reader, 7);
                        sm.TitleString_In = Getstring(reader, 8);
                        sm.IsDisplayNumberShouldBe_In = GetByte(reader, 9);
                        sm.NumberShouldBStringe_In = Getstring(reader, 10);
                        sm.IsDisplayArrivedNumber_In = GetByte(reader, 11);
                        sm.ArrivedNumberString_In = Getstring(reader, 12);
                        sm.IsDisplayNoArrivedNumber_In = GetByte(reader, 13);
                        sm.NoArrivedNumber_In = Getstring(reader, 14);
                        sm.IsDisplayTitle_End = GetByte(reader, 15);
                        sm.TitleString_End = Getstring(reader, 16);
                        sm.IsDisplayNumberShouldBe_End = GetByte(reader, 17);
                        sm.NumberShouldBeString_End = Getstring(reader, 18);
                        sm.IsDisplayArrivedNumber_End = GetByte(reader, 19);
                        sm.ArrivedNumberString_End = Getstring(reader, 20);
                        sm.IsDisplayNoArrivedNumber_End = GetByte(reader, 21);
                        sm.NoArrivedNumberString_End = Getstring(reader, 22);
                        sm.UserName = Getstring(reader, 23);
                        sm.ID = Getstring(reader, 24);
                        sm.IsDisplaythecountdown_In = GetByte(reader, 26);
                        sm.ListString = Getstring(reader, 27);
                        sm.IsDisplaylistString = GetByte(reader, 28);
                        sm.UseImage = Getbool(reader, 29);
                        sm.BJImages = Getbytes(reader, 30);
                        sm.BJYanse = Getstring(reader, 31);
                        sm.UseImage_End = Getbool(reader, 32);
                        sm.BJImages_End = Getbytes(reader, 33);
                        sm.BJYanse_End = Getstring(reader, 34);
                        sm.Tongguolvsz = (bool)GetByte(reader, 35);
                        sm.Xianshitongguolv = (bool)GetByte(reader, 36);
                        sm.Tongguolvdtwb = Getstring(reader, 37);
                        sm.Tongguolv = Getint(reader, 38);
                        sm.Tongguowenben = Getstring(reader, 39);
                        sm.Butongguo = Getstring(reader, 40);
                        sm.IsDisplayText_In = GetByte(reader, 41);
                        sm.TextInstead_In = Getstring(reader, 42);
                        sm.IsDisplayText_End = GetByte(reader, 43);
                        sm.TextInstead_End = Getstring(reader, 44);
                        sm.VenuelayoutModel = GetByte(reader, 45);
                        try
                        {
                            sm.HuichangTuxingbili = Getfloat(reader, 46);
                        }
                        catch 
                        { 
                        }
                        // Rows are added in the order the reader returns them. No ORDER BY is
                        // given, so that order is not fixed.
                        sms.Add(sm);
                    }
                }
                return sms;
           }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// 添加SignSetViewModel
        /// </summary>
        public void AddSignSet(DataClass.SignSetModel.SignSetModel sm)
        {
            // The two image flags are written into the SQL text as the literals 1 or 0, not as
            // parameters.
            string useImage = sm.UseImage ? "1" : "0";
            string useImage_End = sm.UseImage_End ? "1" : "0";
            // The column list and the VALUES list must stay aligned position by position. Numbers
            // and flags are concatenated into the text, while strings and images are passed as @
            // parameters.
            string sitename =
           @"
            INSERT INTO [SignSetViewModel]
           ([SerialNumber]
           ,[Appellation]
           ,[Remark]
           ,[NumberShouldBe]
           ,[SignMinutes_In]
           ,[SignSecond_In]
           ,[Alignment_In]
           ,[IsDisplayTitle_In]
           ,[TitleString_In]
           ,[IsDisplayNumberShouldBe_In]
           ,[NumberShouldBStringe_In]
           ,[IsDisplayArrivedNumber_In]
           ,[ArrivedNumberString_In]
           ,[IsDisplayNoArrivedNumber_In]
           ,[NoArrivedNumber_In]
           ,[IsDisplayTitle_End]
           ,[TitleString_End]
           ,[IsDisplayNumberShouldBe_End]
           ,[NumberShouldBeString_End]
           ,[IsDisplayArrivedNumber_End]
           ,[ArrivedNumberString_End]
           ,[IsDisplayNoArrivedNumber_End]
           ,[NoArrivedNumberString_End]
           ,[Username]
           ,[ID]
           ,[IsDisplaythecountdown_In]
           ,[ListString]
           ,IsDisplaylistString
           ,[UseImage]
           ,[BJImages]
           ,[BJYanse]
           ,[UseImage_End]
           ,[BJImages_End]
           ,[BJYanse_End]
           ,[Tongguolvsz]
           ,[Xianshitongguolv]
           ,[Tongguolvdtwb]
           ,[Tongguolv]
           ,[Tongguowenben]
           ,[Butongguo]
           ,[IsDisplayText_In]
           ,[TextInstead_In]
           ,[IsDisplayText_End]
           ,[TextInstead_End]
           ,[VenuelayoutModel]
           ,[HuichangTuxingbili])
     VALUES
           (@SerialNumber,@Appellation,@Remark," +
           IntTostring( sm.NumberShouldBe) + "," + IntTostring(sm.SignMinutes_In) + "," + sm.SignSecond_In.ToString() + "," + sm.Alignment_In.ToString() + "," + Getbit(sm.IsDisplayTitle_In) + ",@TitleString_In," +
            Getbit(sm.IsDisplayNumberShouldBe_In) + ",@NumberShouldBStringe_In," + Getbit(sm.IsDisplayArrivedNumber_In) + ",@ArrivedNumberString_In," +
            Getbit(sm.IsDisplayNoArrivedNumber_In) + ",@NoArrivedNumber_In," + Getbit(sm.IsDisplayTitle_End) + ",@TitleString_End," +
            Getbit(sm.IsDisplayNumberShouldBe_End) + ",@NumberShouldBeString_End," + Getbit(sm.IsDisplayArrivedNumber_End) + ",@ArrivedNumberString_End," +
            Getbit(sm.IsDisplayNoArrivedNumber_End) + ",@NoArrivedNumberString_End,@Username,@ID," + Getbit(sm.IsDisplaythecountdown_In) + "," +
            "@ListString," + Getbit(sm.IsDisplaylistString) + "," + useImage + ",";
            // When no image is used, both the column name and its value slot are left out. For
            // example, with UseImage false the statement has one fewer column and no @ImageList,
            // so the counts still match.
            if (sm.UseImage == true)
                sitename += "@ImageList,";
            else
                sitename = sitename.Replace(" ,[BJImages]", "");
            // The Replace calls depend on the exact text " ,[BJImages]" in the column list above.
            // Reformatting that list so the column is no longer preceded by a space and a comma
            // would leave the column in place without a value.
            sitename += "@BJYanse,";
            // The " ,[BJImages]" pattern ends with a closing bracket, so it cannot match the
            // [BJImages_End] column handled here.
            sitename +=  useImage_End + ",";
            if (sm.UseImage_End == true)
                sitename += "@ImageList_End,";
            else
                sitename = sitename.Replace(" ,[BJImages_End]", "");
            // BJYanse_End is always sent, whether or not an end image is used.
            sitename += "@BJYanse_End,";
            // Tongguolv is written with the current culture's ToString, while the fraction below
            // uses the invariant culture.
            sitename += Getbit(sm.Tongguolvsz ) + "," + Getbit(sm.Xianshitongguolv ) + ",@Tongguolvdtwb," + sm.Tongguolv.ToString() + ",@Tongguowenben," +
                "@Butongguo,";
            // The invariant culture makes HuichangTuxingbili use a dot as its decimal separator.
            // For example, 1.5 becomes "1.5" rather than "1,5", which would split into two values
            // and break the column count.
            sitename +=
            Getbit(sm.IsDisplayText_In) + ",@TextInstead_In,"
            +Getbit(sm.IsDisplayText_End)+",@TextInstead_End,"+Getbit(sm.VenuelayoutModel)+","+sm.HuichangTuxingbili.ToString(System.Globalization.CultureInfo.InvariantCulture)+")";
            // The statement runs on its own connection with no transaction.
            using (SqlCeConnection conn = new SqlCeConnection(databasePath))
            {
                conn.Open();
                SqlCeCommand comm = conn.CreateCommand();
                comm.CommandText = sitename;
                // These first twelve string fields are converted with ToString and have no null
                // fallback, so each must be non-null or the call throws before any SQL runs.
                comm.Parameters.AddWithValue("@SerialNumber", sm.SerialNumber.ToString());
                comm.Parameters.AddWithValue("@Appellation", sm.Appellation.ToString());
                comm.Parameters.AddWithValue("@Remark", sm.Remark.ToString());
                comm.Parameters.AddWithValue("@TitleString_In", sm.TitleString_In.ToString());
                comm.Parameters.AddWithValue("@NumberShouldBStringe_In", sm.NumberShouldBStringe_In.ToString());
                comm.Parameters.AddWithValue("@ArrivedNumberString_In", sm.ArrivedNumberString_In.ToString());
                comm.Parameters.AddWithValue("@NoArrivedNumber_In", sm.NoArrivedNumber_In.ToString());
                comm.Parameters.AddWithValue("@TitleString_End", sm.TitleString_End.ToString());
                comm.Parameters.AddWithValue("@NumberShouldBeString_End", sm.NumberShouldBeString_End.ToString());
                comm.Parameters.AddWithValue("@ArrivedNumberString_End", sm.ArrivedNumberString_End.ToString());
                comm.Parameters.AddWithValue("@NoArrivedNumberString_End", sm.NoArrivedNumberString_End.ToString());
                comm.Parameters.AddWithValue("@Username", sm.UserName.ToString());
                // From here on, null strings are sent as empty strings.
                comm.Parameters.AddWithValue("@ID", sm.ID ?? "");
                comm.Parameters.AddWithValue("@ListString", sm.ListString ?? "");
                comm.Parameters.AddWithValue("@BJYanse", sm.BJYanse ?? "");
                comm.Parameters.AddWithValue("@BJYanse_End", sm.BJYanse_End ?? "");
                comm.Parameters.AddWithValue("@Tongguolvdtwb", sm.Tongguolvdtwb ?? "");
                comm.Parameters.AddWithValue("@Tongguowenben", sm.Tongguowenben ?? "");
                comm.Parameters.AddWithValue("@Butongguo", sm.Butongguo ?? "");
                comm.Parameters.AddWithValue("@TextInstead_In", sm.TextInstead_In ?? "");
                comm.Parameters.AddWithValue("@TextInstead_End", sm.TextInstead_End ?? "");
                // The image parameters are added only when the matching placeholder was written
                // into the text. This keeps the parameter set and the SQL placeholders in step.
                if(sm.UseImage)
                {
                    // Typed as Image so the byte array binds as binary data rather than having its
                    // type inferred.
                    comm.Parameters.Add("ImageList", System.Data.SqlDbType.Image);
                    comm.Parameters["ImageList"].Value = sm.BJImages;
                }
                if (sm.UseImage_End)
                {
                    comm.Parameters.Add("ImageList_End", System.Data.SqlDbType.Image);
                    comm.Parameters["ImageList_End"].Value = sm.BJImages_End;
                }
               
                // Any failure propagates to the caller, because this method has no catch.
                comm.ExecuteNonQuery();
            }

         
        }


        /// <summary>
        /// 修改SignSetViewModel
        /// </summary>
        public void UserSignSetViewModel(DataClass.SignSetModel.SignSetModel sm)
        {
            // Replaces a row by deleting on sm.ID and then inserting, using separate connections
            // and no transaction. If AddSignSet throws, the old row stays deleted.
            DeleteSignSetViewModel(sm);
            AddSignSet(sm);
        }

        /// <summary>
        /// 删除当前名称SignSetViewModel
        /// </summary>
        public void DeleteSignSetViewModel(string name)
        {
            // Removes every settings row owned by the user. A null name is sent as an empty
            // string.
            string sitename = "DELETE  FROM SignSetViewModel WHERE Username = @Username";
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand comm = conn.CreateCommand();
                    comm.CommandText = sitename;
                    comm.Parameters.AddWithValue("@Username", name ?? "");
                    comm.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            { 
              throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// 删除当前SignSetViewModel
        /// </summary>
        public void DeleteSignSetViewModel(DataClass.SignSetModel.SignSetModel sm)
        {
            // Removes every row with this ID, which is why UserSignSetViewModel can reinsert the
            // same ID without producing duplicates.
            string sitename = "DELETE  FROM SignSetViewModel WHERE ID = @ID";
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    SqlCeCommand comm = conn.CreateCommand();
                    comm.CommandText = sitename;
                    comm.Parameters.AddWithValue("@ID", sm.ID ?? "");
                    comm.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// 删除所有SignSetViewModel
        /// </summary>
        public void DeleteSignSetViewModel()
        {
            // Clears the whole table with no filter. Errors here propagate unwrapped, unlike the
            // other two overloads.
            string sitename = "DELETE  FROM SignSetViewModel";
            using (SqlCeConnection conn = new SqlCeConnection(databasePath))
            {
                conn.Open();
                SqlCeCommand comm = conn.CreateCommand();
                comm.CommandText = sitename;
                comm.ExecuteNonQuery();
            }
        }
    }
}
