/*
 * Reads and writes an SQL Server Compact database: secondary-screen layouts with their image and
 * text pieces, numbered lists, personnel records and the conference procedure archive. Every
 * method opens its own SqlCeConnection from the class's databasePath, runs one parameterized
 * command and disposes the connection, so no connection or transaction is shared between calls.
 * Inserts pass reference fields through ToDbValue so nulls are stored as empty strings. Readers
 * use select * and map columns by position with the class's Get* helpers, so they depend on each
 * table's physical column order. Most methods wrap failures in a new Exception carrying the
 * original's full ToString text.
 */
using System;
using System.Windows;
using System.Windows.Media;
using SQLHelper.DataClass;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using DataManagement;
using System.Collections.Generic;

namespace SQLHelper
{
    public partial class SQLHelper
    {
        /// <summary>
        /// Replaces null with string.Empty so parameters built through it never carry a null value;
        /// non-null values, including boxed numbers, pass through unchanged. For example
        /// ToDbValue(null) yields "" and the column receives an empty string rather than a database
        /// null.
        /// </summary>
        private static object ToDbValue(object value)
        {
            return value ?? string.Empty;
        }

        /// <summary>
        /// Inserts one ViceScreen row. isEmpty picks between two statements: when false the Images
        /// column is left out of the INSERT, and when true it is included and filled from
        /// vs.ImagePath. The other eight fields are bound the same way in both branches.
        /// </summary>
        public void AddViceScreen(global::SQLHelper.DataClass.ViceScreen.ViceScreen vs, bool isEmpty)
        {
            string sqlCmd = "";
            if (!isEmpty)
            {
                // Every placeholder in VALUES is bound below, so a column added to this list needs
                // a matching parameter added to the command.
                sqlCmd = @"INSERT INTO [ViceScreen]
                       ([Bianhao]
                       ,[Mingcheng]
                       ,[Beizhu]
                       ,[Height]
                       ,[Width]
                       ,[Background]
                       ,[Username]
                       ,[ID]
                      )
                 VALUES
                       (@Bianhao,@Mingcheng,@Beizhu,@Height,@Width,@Background,@Username,@ID)";
                try
                {
                    // The connection lives only for this call; the using block closes it even when
                    // ExecuteNonQuery throws, before the catch below rewraps the error.
                    using (var conn = new SqlCeConnection(databasePath))
                    {
                        conn.Open();
                        var cmd = conn.CreateCommand();
                        cmd.CommandText = sqlCmd;
                        cmd.Parameters.AddWithValue("@Bianhao", ToDbValue(vs.Bianhao));
                        cmd.Parameters.AddWithValue("@Mingcheng", ToDbValue(vs.Mingcheng));
                        cmd.Parameters.AddWithValue("@Beizhu", ToDbValue(vs.Beizhu));
                        // Height and Width are bound as they are, not through ToDbValue, so
                        // AddWithValue infers their parameter type from the values' own types.
                        cmd.Parameters.AddWithValue("@Height", vs.Height);
                        cmd.Parameters.AddWithValue("@Width", vs.Width);
                        cmd.Parameters.AddWithValue("@Background", ToDbValue(vs.Background));
                        cmd.Parameters.AddWithValue("@Username", ToDbValue(vs.Username));
                        // ID fills the key column that DeleteViceScreen later matches on.
                        cmd.Parameters.AddWithValue("@ID", ToDbValue(vs.ID));
                        // Runs the INSERT; the affected-row count it returns is not used.
                        cmd.ExecuteNonQuery();
                    }//using
                }
                catch (Exception ex)
                {
                    // Rethrows as a plain Exception whose message is the original's ToString,
                    // including its type and stack trace text. Callers cannot catch the provider's
                    // exception type here; they receive System.Exception.
                    throw new Exception(ex.ToString());

                }
            }
            else
            {
                // Same insert with the Images column added; only this branch of the method stores
                // image data.
                sqlCmd = @"INSERT INTO [ViceScreen]
                       ([Bianhao]
                       ,[Mingcheng]
                       ,[Beizhu]
                       ,[Height]
                       ,[Width]
                       ,[Background]
                       ,[Images]
                       ,[Username]
                       ,[ID]
                      )
                 VALUES
                       (@Bianhao,@Mingcheng,@Beizhu,@Height,@Width,@Background,@ImageList,@Username,@ID)";
                try
                {
                    using (var conn = new SqlCeConnection(databasePath))
                    {
                        conn.Open();
                        var cmd = conn.CreateCommand();
                        cmd.CommandText = sqlCmd;
                        cmd.Parameters.AddWithValue("@Bianhao", ToDbValue(vs.Bianhao));
                        cmd.Parameters.AddWithValue("@Mingcheng", ToDbValue(vs.Mingcheng));
                        cmd.Parameters.AddWithValue("@Beizhu", ToDbValue(vs.Beizhu));
                        cmd.Parameters.AddWithValue("@Height", vs.Height);
                        cmd.Parameters.AddWithValue("@Width", vs.Width);
                        cmd.Parameters.AddWithValue("@Background", ToDbValue(vs.Background));
                        // The image parameter is created with an explicit SqlDbType.Image type and
                        // given its value separately, instead of having AddWithValue infer the
                        // type.
                        cmd.Parameters.Add("ImageList", System.Data.SqlDbType.Image);
                        // The value comes straight from vs.ImagePath without ToDbValue, so a null
                        // here is not turned into an empty string.
                        cmd.Parameters["ImageList"].Value = vs.ImagePath;
                        cmd.Parameters.AddWithValue("@Username", ToDbValue(vs.Username));
                        cmd.Parameters.AddWithValue("@ID", ToDbValue(vs.ID));
                        cmd.ExecuteNonQuery();
                    }//using
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.ToString());

                }
            }
        }

        /// <summary>
        /// Deletes every ViceScreen row whose ID equals id. There is no try/catch here, so provider
        /// exceptions reach the caller with their original type. No matching rows is not an error.
        /// </summary>
        public void DeleteViceScreen(string id)
        {
            string sqlCmd = @"DELETE  FROM ViceScreen WHERE ID = @ID";

            using (var conn = new SqlCeConnection(databasePath))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = sqlCmd;
                cmd.Parameters.AddWithValue("@ID", ToDbValue(id));
                cmd.ExecuteNonQuery();
            }//using   
        }
        /// <summary>
        /// Removes the rows marked 'VenueLayout' in both Mingcheng and Bianhao for all users. The
        /// literals are inlined in the SQL, so no parameter is bound.
        /// </summary>
        public void DeleteViceFromLayout()
        {
            string sqlCmd = @"DELETE  FROM ViceScreen where Mingcheng = 'VenueLayout' AND Bianhao = 'VenueLayout'";

            using (var conn = new SqlCeConnection(databasePath))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = sqlCmd;
                cmd.ExecuteNonQuery();
            }//using   
        }
        /// <summary>
        /// Same 'VenueLayout' deletion, limited to rows whose Username equals name. A null name
        /// becomes an empty string through ToDbValue, so it then matches only rows stored with an
        /// empty Username.
        /// </summary>
        public void DeleteViceFromLayout(string name)
        {
            string sqlCmd = @"DELETE  FROM ViceScreen where Mingcheng = 'VenueLayout' AND Bianhao = 'VenueLayout'  and Username = @Username";

            using (var conn = new SqlCeConnection(databasePath))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = sqlCmd;
                cmd.Parameters.AddWithValue("@Username", ToDbValue(name));
                cmd.ExecuteNonQuery();
            }//using   
        }
        /// <summary>
        /// Deletes every ViceScreen row of the given user, including any 'VenueLayout' rows that
        /// DeleteViceFromLayout would also remove.
        /// </summary>
        public void DeleteAllViceScreen(string name)
        {
            string sqlCmd = @"DELETE  FROM ViceScreen WHERE Username = @Username";

            using (var conn = new SqlCeConnection(databasePath))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = sqlCmd;
                cmd.Parameters.AddWithValue("@Username", ToDbValue(name));
                cmd.ExecuteNonQuery();
            }//using   
        }
        /// <summary>
        /// Loads the image pieces whose ID column equals the argument. AddViceScreen_Iamge fills
        /// that column from ViceScreenID, so this returns the pieces of one screen. Returns an
        /// empty list when nothing matches.
        /// </summary>
        public List<global::SQLHelper.DataClass.ViceScreen.ViceScreen_Image> GetViceScreen_Image(string bianhao)
        {

            List<global::SQLHelper.DataClass.ViceScreen.ViceScreen_Image> items = new List<global::SQLHelper.DataClass.ViceScreen.ViceScreen_Image>();
            try
            {
                using (var conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    var cmd = conn.CreateCommand();
                    // select * ties the positions read below to the table's physical column order.
                    cmd.CommandText = "select * from ViceScreen_Image  where ID = @ID";
                    cmd.Parameters.AddWithValue("@ID", ToDbValue(bianhao));
                    // Columns are taken by position: 0 is Bianhao, 1 to 4 are X, Y, Width and
                    // Height, 5 is the image bytes and 6 the owning screen's ID. All rows are read
                    // while the connection is still open.
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        var item = new global::SQLHelper.DataClass.ViceScreen.ViceScreen_Image();
                        item.Bianhao = Getstring(reader, 0);
                        item.X = Getfloat(reader, 1);
                        item.Y = Getfloat(reader, 2);
                        item.Width = Getfloat(reader, 3);
                        item.Height = Getfloat(reader, 4);
                        item.Image = Getbytes(reader, 5);
                        item.ViceScreenID = Getstring(reader, 6);
                        items.Add(item);
                    }//while
                }//using
            }
            catch (Exception ex)
            {
                // On failure the partly filled list is dropped, because the return below is never
                // reached.
                throw new Exception(ex.ToString());
            }
            return items;

        }
        /// <summary>
        /// Inserts one image piece of a screen. Here isEmpty true leaves the Images column out and
        /// false stores vm.Image, the opposite of how AddViceScreen uses its flag.
        /// </summary>
        public void AddViceScreen_Iamge(global::SQLHelper.DataClass.ViceScreen.ViceScreen_Image vm, bool isEmpty)
        {
            string sqlCmd = "";
            if (isEmpty)
            {
                sqlCmd = @"INSERT INTO [ViceScreen_Image]
                       ([Bianhao]
                       ,[X]
                       ,[Y]
                       ,[Width]
                       ,[Height]
                       ,[ID]
                      )
                 VALUES
                       (@Bianhao,@X,@Y,@Width,@Height,@ID)";
                try
                {
                    using (var conn = new SqlCeConnection(databasePath))
                    {
                        conn.Open();
                        var cmd = conn.CreateCommand();
                        cmd.CommandText = sqlCmd;
                        cmd.Parameters.AddWithValue("@Bianhao", ToDbValue(vm.Bianhao));
                        cmd.Parameters.AddWithValue("@X", vm.X);
                        cmd.Parameters.AddWithValue("@Y", vm.Y);
                        cmd.Parameters.AddWithValue("@Width", vm.Width);
                        cmd.Parameters.AddWithValue("@Height", vm.Height);
                        // The ID column holds the owning screen's ID, which GetViceScreen_Image
                        // and DeleteViceScreen_Iamge(string) filter on.
                        cmd.Parameters.AddWithValue("@ID", ToDbValue(vm.ViceScreenID));
                        cmd.ExecuteNonQuery();
                    }//using
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.ToString());

                }
            }
            else
            {
                // Same insert with the Images column, used when isEmpty is false.
                sqlCmd = @"INSERT INTO [ViceScreen_Image]
                       ([Bianhao]
                       ,[X]
                       ,[Y]
                       ,[Width]
                       ,[Height]
                       ,[Images] 
                       ,[ID])
                 VALUES
                       (@Bianhao,@X,@Y,@Width,@Height,@ImageList,@ID)";
                try
                {
                    using (var conn = new SqlCeConnection(databasePath))
                    {
                        conn.Open();
                        var cmd = conn.CreateCommand();
                        cmd.CommandText = sqlCmd;
                        cmd.Parameters.AddWithValue("@Bianhao", ToDbValue(vm.Bianhao));
                        cmd.Parameters.AddWithValue("@X", vm.X);
                        cmd.Parameters.AddWithValue("@Y", vm.Y);
                        cmd.Parameters.AddWithValue("@Width", vm.Width);
                        cmd.Parameters.AddWithValue("@Height", vm.Height);
                        // vm.Image is bound through an explicitly typed Image parameter, as in
                        // AddViceScreen.
                        cmd.Parameters.Add("ImageList", System.Data.SqlDbType.Image);
                        cmd.Parameters["ImageList"].Value = vm.Image;
                        cmd.Parameters.AddWithValue("@ID", ToDbValue(vm.ViceScreenID));
                        cmd.ExecuteNonQuery();
                    }//using
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.ToString());

                }
            }
        }
        /// <summary>
        /// Removes every image piece attached to the screen whose ID is given.
        /// </summary>
        public void DeleteViceScreen_Iamge(string id)
        {
            try
            {
                string sqlCmd = @"DELETE  FROM ViceScreen_Image WHERE ID = @ID";

                using (var conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    var cmd = conn.CreateCommand();
                    cmd.CommandText = sqlCmd;
                    cmd.Parameters.AddWithValue("@ID", ToDbValue(id));
                    cmd.ExecuteNonQuery();
                }//using  
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());

            }
        }
        public void DeleteViceScreen_Iamge()
        {
            try
            {
                // There is no WHERE clause: this clears the whole ViceScreen_Image table for all
                // screens and users.
                string sqlCmd = @"DELETE  FROM ViceScreen_Image";

                using (var conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    var cmd = conn.CreateCommand();
                    cmd.CommandText = sqlCmd;
                    cmd.ExecuteNonQuery();
                }//using  
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());

            }
        }
        public void DeleteViceScreen_Iamge(string username, string str)
        {
            try
            {
                string sqlCmd = @"DELETE  FROM ViceScreen_Image ";

                using (var conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    var cmd = conn.CreateCommand();
                    cmd.CommandText = sqlCmd;
                    cmd.ExecuteNonQuery();
                }//using  
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Loads the text pieces whose ID equals the argument. Position 5 is the text, 6 to 9 are
        /// font family, font size, foreground and alignment, and 10 is the owning screen's ID. The
        /// list is empty when nothing matches.
        /// </summary>
        public List<global::SQLHelper.DataClass.ViceScreen.ViceScreen_Text> GetViceScreen_Text(string bianhao)
        {

            List<global::SQLHelper.DataClass.ViceScreen.ViceScreen_Text> items = new List<global::SQLHelper.DataClass.ViceScreen.ViceScreen_Text>();
            try
            {
                using (var conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    var cmd = conn.CreateCommand();
                    cmd.CommandText = "select * from ViceScreen_Text  where ID = @ID";
                    cmd.Parameters.AddWithValue("@ID", ToDbValue(bianhao));
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        var item = new global::SQLHelper.DataClass.ViceScreen.ViceScreen_Text();
                        item.Bianhao = Getstring(reader, 0);
                        item.X = Getfloat(reader, 1);
                        item.Y = Getfloat(reader, 2);
                        item.Width = Getfloat(reader, 3);
                        item.Height = Getfloat(reader, 4);
                        item.Text = Getstring(reader, 5);
                        item.FontFamily = Getstring(reader, 6);
                        // Font size is read with Getfloat, matching the numeric Fontsize value
                        // that AddViceScreen_Text binds.
                        item.Fontsize = Getfloat(reader, 7);
                        item.Foreground = Getstring(reader, 8);
                        item.Alignment = Getstring(reader, 9);
                        item.ViceScreenID = Getstring(reader, 10);
                        items.Add(item);
                    }//while
                }//using
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return items;

        }
        /// <summary>
        /// Inserts one text piece. Unlike the image variant there is no optional column, so all
        /// eleven fields are written every time.
        /// </summary>
        public void AddViceScreen_Text(global::SQLHelper.DataClass.ViceScreen.ViceScreen_Text vm)
        {
            string sqlCmd = "";
            sqlCmd = @"INSERT INTO [ViceScreen_Text]
                       ([Bianhao]
                       ,[X]
                       ,[Y]
                       ,[Width]
                       ,[Height]
                       ,[Text]
                       ,[FontFamily]
                       ,[FontSize]
                       ,[Foreground]
                       ,[Alignment]
                       ,[ID]
                      )
                 VALUES
                       (@Bianhao,@X,@Y,@Width,@Height,@Text,@FontFamily,@FontSize,@Foreground,@Alignment,@ID)";
            try
            {
                using (var conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    var cmd = conn.CreateCommand();
                    cmd.CommandText = sqlCmd;
                    cmd.Parameters.AddWithValue("@Bianhao", ToDbValue(vm.Bianhao));
                    cmd.Parameters.AddWithValue("@X", vm.X);
                    cmd.Parameters.AddWithValue("@Y", vm.Y);
                    cmd.Parameters.AddWithValue("@Width", vm.Width);
                    cmd.Parameters.AddWithValue("@Height", vm.Height);
                    cmd.Parameters.AddWithValue("@Text", ToDbValue(vm.Text));
                    cmd.Parameters.AddWithValue("@FontFamily", ToDbValue(vm.FontFamily));
                    // The property Fontsize fills the column FontSize and is bound directly, not
                    // through ToDbValue.
                    cmd.Parameters.AddWithValue("@FontSize", vm.Fontsize);
                    cmd.Parameters.AddWithValue("@Foreground", ToDbValue(vm.Foreground));
                    cmd.Parameters.AddWithValue("@Alignment", ToDbValue(vm.Alignment));
                    // ID again holds the owning screen's ID, which links this row to
                    // GetViceScreen_Text and DeleteViceScreen_Text.
                    cmd.Parameters.AddWithValue("@ID", ToDbValue(vm.ViceScreenID));
                    cmd.ExecuteNonQuery();
                }//using
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Deletes all text pieces belonging to one screen ID.
        /// </summary>
        public void DeleteViceScreen_Text(string id)
        {
            try
            {
                string sqlCmd = @"DELETE  FROM ViceScreen_Text WHERE ID = @ID";

                using (var conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    var cmd = conn.CreateCommand();
                    cmd.CommandText = sqlCmd;
                    cmd.Parameters.AddWithValue("@ID", ToDbValue(id));
                    cmd.ExecuteNonQuery();
                }//using  
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Returns every ListNumber row regardless of user. Positions 0 to 4 map to Numbering,
        /// Name, Number, Username and ID.
        /// </summary>
        public List<ListNumber> GetListNumber()
        {
            List<ListNumber> items = new List<ListNumber>();
            try
            {
                using (var conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    var cmd = conn.CreateCommand();
                    cmd.CommandText = "select * from ListNumber";
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        var item = new ListNumber();
                        item.Numbering = Getstring(reader, 0);
                        item.Name = Getstring(reader, 1);
                        // Number is read with Getint, the only integer column in the row.
                        item.Number = Getint(reader, 2);
                        item.Username = Getstring(reader, 3);
                        item.ID = Getstring(reader, 4);
                        items.Add(item);
                    }//while
                }//using
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return items;
        }
        /// <summary>
        /// Uses the same mapping as the unfiltered overload, but only for rows whose Username
        /// equals name; a null name is compared as an empty string.
        /// </summary>
        public List<ListNumber> GetListNumber(string name)
        {
            List<ListNumber> items = new List<ListNumber>();
            try
            {
                using (var conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    var cmd = conn.CreateCommand();
                    cmd.CommandText = "select * from ListNumber WHERE Username = @Username";
                    cmd.Parameters.AddWithValue("@Username", ToDbValue(name));
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        var item = new ListNumber();
                        item.Numbering = Getstring(reader, 0);
                        item.Name = Getstring(reader, 1);
                        item.Number = Getint(reader, 2);
                        item.Username = Getstring(reader, 3);
                        item.ID = Getstring(reader, 4);
                        items.Add(item);
                    }//while
                }//using
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return items;
        }
        /// <summary>
        /// Inserts one ListNumber row. Nothing here checks for an existing row with the same ID, so
        /// duplicates are stopped only if the table itself rejects them.
        /// </summary>
        public void AddListNumber(ListNumber lm)
        {
            string sqlCmd = "";
            sqlCmd = @"INSERT INTO [ListNumber]
                   ([Numbering]
                   ,[Name]
                   ,[Number]
                   ,[Username]
                   ,[ID])
             VALUES
                   (@Numbering,@Name,@Number,@Username,@ID)";

            try
            {
                using (var conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    var cmd = conn.CreateCommand();
                    cmd.CommandText = sqlCmd;
                    cmd.Parameters.AddWithValue("@Numbering", ToDbValue(lm.Numbering));
                    cmd.Parameters.AddWithValue("@Name", ToDbValue(lm.Name));
                    cmd.Parameters.AddWithValue("@Number", lm.Number);
                    cmd.Parameters.AddWithValue("@Username", ToDbValue(lm.Username));
                    cmd.Parameters.AddWithValue("@ID", ToDbValue(lm.ID));
                    cmd.ExecuteNonQuery();
                }//using
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Matches on ln.ID only; the other fields of ln play no part. A null ln throws inside the
        /// try and is wrapped the same way as a database error.
        /// </summary>
        public void DeleteListNumber(ListNumber ln)
        {
            try
            {
                string sqlCmd = @"DELETE  FROM ListNumber WHERE ID = @ID";

                using (var conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    var cmd = conn.CreateCommand();
                    cmd.CommandText = sqlCmd;
                    cmd.Parameters.AddWithValue("@ID", ToDbValue(ln.ID));
                    cmd.ExecuteNonQuery();
                }//using  
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Same deletion as the ListNumber overload, taking the ID directly.
        /// </summary>
        public void DeleteListNumber(string id)
        {
            try
            {
                string sqlCmd = @"DELETE  FROM ListNumber WHERE ID = @ID";

                using (var conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    var cmd = conn.CreateCommand();
                    cmd.CommandText = sqlCmd;
                    cmd.Parameters.AddWithValue("@ID", ToDbValue(id));
                    cmd.ExecuteNonQuery();
                }//using  
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Clears the ListNumber table for every user.
        /// </summary>
        public void DeleteListNumber()
        {
            try
            {
                string sqlCmd = @"DELETE  FROM ListNumber";

                using (var conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    var cmd = conn.CreateCommand();
                    cmd.CommandText = sqlCmd;
                    cmd.ExecuteNonQuery();
                }//using  
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Returns every personnel record. The 22 columns are read by position 0 to 21: position 17
        /// goes through GetImage, and position 18 fills Column, which the insert writes under the
        /// column name Columns.
        /// </summary>
        public List<PersonnelManagement> GetPersonnelManagement()
        {
            List<PersonnelManagement> personnelList = new List<PersonnelManagement>();
            try
            {
                using (var conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    var command = conn.CreateCommand();
                    command.CommandText = "select * from PersonnelManagement";
                    var reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        PersonnelManagement personnel = new PersonnelManagement();
                        personnel.Numbering = this.Getstring(reader, 0);
                        personnel.Name = this.Getstring(reader, 1);
                        personnel.Gender = this.Getstring(reader, 2);
                        personnel.TheDelegation = this.Getstring(reader, 3);
                        personnel.Peoples = this.Getstring(reader, 4);
                        personnel.Language = this.Getstring(reader, 5);
                        personnel.SeatNumber = this.Getstring(reader, 6);
                        personnel.Zone = this.Getstring(reader, 7);
                        personnel.Row = this.Getstring(reader, 8);
                        personnel.Unit = this.Getstring(reader, 9);
                        personnel.Department = this.Getstring(reader, 10);
                        personnel.Position = this.Getstring(reader, 11);
                        personnel.Telephone = this.Getstring(reader, 12);
                        personnel.Email = this.Getstring(reader, 13);
                        personnel.Address = this.Getstring(reader, 14);
                        personnel.Postcode = this.Getstring(reader, 15);
                        personnel.Numbering_1 = this.Getstring(reader, 16);
                        // AddPersonnelManagement writes this column with ImageToBytes, so a change
                        // to how one helper encodes the picture needs the same change in the
                        // other.
                        personnel.Images = GetImage(reader, 17);
                        personnel.Column = this.Getstring(reader, 18);
                        personnel.ListNumber = this.Getstring(reader, 19);
                        personnel.Username = this.Getstring(reader, 20);
                        // AddPersonnelManagement stores pm.ID in ListNumber_ID, so position 21
                        // gives back that value when ListNumber_ID is the table's last column.
                        personnel.ID = this.Getstring(reader, 21);
                        personnelList.Add(personnel);

                    }//while
                }//using
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return personnelList;
        }
        /// <summary>
        /// Uses the same mapping as the full read, limited to rows whose ListNumber_ID equals id,
        /// which is the set of people inserted under one list key.
        /// </summary>
        public List<PersonnelManagement> GetPersonnelManagement(string id)
        {
            List<PersonnelManagement> personnelList = new List<PersonnelManagement>();
            try
            {
                using (var conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    var command = conn.CreateCommand();
                    // ListNumber_ID is the column the insert fills from pm.ID.
                    command.CommandText = "select * from PersonnelManagement where ListNumber_ID = @ListNumber_ID";
                    command.Parameters.AddWithValue("@ListNumber_ID", ToDbValue(id));
                    var reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        PersonnelManagement personnel = new PersonnelManagement();
                        personnel.Numbering = this.Getstring(reader, 0);
                        personnel.Name = this.Getstring(reader, 1);
                        personnel.Gender = this.Getstring(reader, 2);
                        personnel.TheDelegation = this.Getstring(reader, 3);
                        personnel.Peoples = this.Getstring(reader, 4);
                        personnel.Language = this.Getstring(reader, 5);
                        personnel.SeatNumber = this.Getstring(reader, 6);
                        personnel.Zone = this.Getstring(reader, 7);
                        personnel.Row = this.Getstring(reader, 8);
                        personnel.Unit = this.Getstring(reader, 9);
                        personnel.Department = this.Getstring(reader, 10);
                        personnel.Position = this.Getstring(reader, 11);
                        personnel.Telephone = this.Getstring(reader, 12);
                        personnel.Email = this.Getstring(reader, 13);
                        personnel.Address = this.Getstring(reader, 14);
                        personnel.Postcode = this.Getstring(reader, 15);
                        personnel.Numbering_1 = this.Getstring(reader, 16);
                        personnel.Images = GetImage(reader, 17);
                        personnel.Column = this.Getstring(reader, 18);
                        personnel.ListNumber = this.Getstring(reader, 19);
                        personnel.Username = this.Getstring(reader, 20);
                        personnel.ID = this.Getstring(reader, 21);
                        personnelList.Add(personnel);
                    }//while
                }//using
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return personnelList;
        }
        /// <summary>
        /// Inserts one personnel record into 22 columns. pm.ID is stored in ListNumber_ID, the key
        /// that GetPersonnelManagement(string) and both DeletePersonnelManagement overloads filter
        /// on.
        /// </summary>
        public void AddPersonnelManagement(PersonnelManagement pm)
        {
            string sqlCmd =
            @"INSERT INTO [PersonnelManagement]
                       ([Numbering]
                       ,[Name]
                       ,[Gender]
                       ,[TheDelegation]
                       ,[Peoples]
                       ,[Language]
                       ,[SeatNumber]
                       ,[Zone]
                       ,[Row]
                       ,[Unit]
                       ,[Department]
                       ,[Position]
                       ,[Telephone]
                       ,[Email]
                       ,[Address]
                       ,[Postcode]
                       ,[Numbering_1]
                       ,[Images]
                       ,[Columns]
                       ,[ListNumber]
                       ,[Username]
                       ,[ListNumber_ID])
                 VALUES
                       (@Numbering,@Name,@Gender,@TheDelegation,@Peoples,@Language,
                       @SeatNumber,@Zone,@Row,@Unit,@Department,@Position,
                       @Telephone,@Email,@Address,
                       @Postcode,@Numbering_1,@ImageList,@Columns,
                       @ListNumber,@Username,@ListNumber_ID)";
            try
            {
                using (var conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    var cmd = conn.CreateCommand();
                    cmd.CommandText = sqlCmd;
                    cmd.Parameters.AddWithValue("@Numbering", ToDbValue(pm.Numbering));
                    cmd.Parameters.AddWithValue("@Name", ToDbValue(pm.Name));
                    cmd.Parameters.AddWithValue("@Gender", ToDbValue(pm.Gender));
                    cmd.Parameters.AddWithValue("@TheDelegation", ToDbValue(pm.TheDelegation));
                    cmd.Parameters.AddWithValue("@Peoples", ToDbValue(pm.Peoples));
                    cmd.Parameters.AddWithValue("@Language", ToDbValue(pm.Language));
                    cmd.Parameters.AddWithValue("@SeatNumber", ToDbValue(pm.SeatNumber));
                    cmd.Parameters.AddWithValue("@Zone", ToDbValue(pm.Zone));
                    cmd.Parameters.AddWithValue("@Row", ToDbValue(pm.Row));
                    cmd.Parameters.AddWithValue("@Unit", ToDbValue(pm.Unit));
                    cmd.Parameters.AddWithValue("@Department", ToDbValue(pm.Department));
                    cmd.Parameters.AddWithValue("@Position", ToDbValue(pm.Position));
                    cmd.Parameters.AddWithValue("@Telephone", ToDbValue(pm.Telephone));
                    cmd.Parameters.AddWithValue("@Email", ToDbValue(pm.Email));
                    cmd.Parameters.AddWithValue("@Address", ToDbValue(pm.Address));
                    cmd.Parameters.AddWithValue("@Postcode", ToDbValue(pm.Postcode));
                    cmd.Parameters.AddWithValue("@Numbering_1", ToDbValue(pm.Numbering_1));
                    // ImageToBytes converts the picture, and the result is bound through an
                    // explicitly typed Image parameter.
                    cmd.Parameters.Add("ImageList", System.Data.SqlDbType.Image);
                    cmd.Parameters["ImageList"].Value = ImageToBytes(pm.Images);
                    // The property Column maps to the column named Columns.
                    cmd.Parameters.AddWithValue("@Columns", ToDbValue(pm.Column));
                    cmd.Parameters.AddWithValue("@ListNumber", ToDbValue(pm.ListNumber));
                    cmd.Parameters.AddWithValue("@Username", ToDbValue(pm.Username));
                    // pm.ID goes into ListNumber_ID rather than into a separate ID column, so all
                    // records of one list share this value.
                    cmd.Parameters.AddWithValue("@ListNumber_ID", ToDbValue(pm.ID));
                    cmd.ExecuteNonQuery();
                }//using
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Inserts the records one by one, each on its own connection and outside any transaction.
        /// If one insert throws, the earlier rows stay in the table and the later ones are not
        /// attempted. An empty list inserts nothing, and a null list throws before any insert.
        /// </summary>
        public void AddPersonnelManagement(List<PersonnelManagement> list)
        {
            foreach (PersonnelManagement pm in list)
            {
                this.AddPersonnelManagement(pm);
            }
        }
        /// <summary>
        /// Removes the records that match both pm.ID (as ListNumber_ID) and pm.Numbering. A person
        /// with the same Numbering in another list is kept.
        /// </summary>
        public void DeletePersonnelManagement(PersonnelManagement pm)
        {
            try
            {
                using (SqlCeConnection sqlConnection = new SqlCeConnection(databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = "DELETE FROM [PersonnelManagement] WHERE ListNumber_ID = @ListNumber_ID and Numbering = @Numbering";
                    sqlCommand.Parameters.AddWithValue("@ListNumber_ID", ToDbValue(pm.ID));
                    sqlCommand.Parameters.AddWithValue("@Numbering", ToDbValue(pm.Numbering));
                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Removes every personnel record whose ListNumber_ID equals listnumber, emptying that
        /// list.
        /// </summary>
        public void DeletePersonnelManagement(string listnumber)
        {
            try
            {
                using (SqlCeConnection sqlConnection = new SqlCeConnection(databasePath))
                {
                    sqlConnection.Open();
                    SqlCeCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = "DELETE FROM [PersonnelManagement] WHERE ListNumber_ID = @ListNumber_ID";
                    sqlCommand.Parameters.AddWithValue("@ListNumber_ID", ToDbValue(listnumber));
                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Reads the whole ConferenceProcedureArchive table into an ObservableCollection, which
        /// raises change notifications when items are later added or removed. Position 0 is read as
        /// an integer, position 6 as a date-time and the other twelve as strings.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureArchive> GetConferenceProcedureArchive()
        {
            System.Collections.ObjectModel.ObservableCollection<global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureArchive> items = new System.Collections.ObjectModel.ObservableCollection<global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureArchive>();
            try
            {
                using (var conn = new SqlCeConnection(databasePath))
                {
                    conn.Open();
                    var cmd = conn.CreateCommand();
                    cmd.CommandText = "select * from ConferenceProcedureArchive";
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        var item = new global::SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureArchive();
                        item.Xuhao = Getint(reader, 0);
                        item.Mingcheng = Getstring(reader, 1);
                        item.Zhuangtai = Getstring(reader, 2);
                        item.RenyuanMD = Getstring(reader, 3);
                        item.HuichangBJ = Getstring(reader, 4);
                        item.Username = Getstring(reader, 5);
                        // Position 6 is the only date-time column; it is read through GetDateTime
                        // into UseDateTime.
                        item.UseDateTime = GetDateTime(reader, 6);
                        item.ID = Getstring(reader, 7);
                        item.RenyuanMD_ID = Getstring(reader, 8);
                        item.HuichangBJ_ID = Getstring(reader, 9);
                        item.Huiyibianhao = Getstring(reader, 10);
                        item.Zhuchiren = Getstring(reader, 11);
                        item.Huiyishijian = Getstring(reader, 12);
                        item.Huiyidizhi = Getstring(reader, 13);

                        // Items are added in reader order. The query has no ORDER BY, so the order
                        // is whatever the database returns.
                        items.Add(item);
                    }//while
                }//using
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return items;
        }

    }
}
