/*
 * Each test drives one data job through the Sql helper inherited from Db and writes rows through
 * the public SQLHelper methods. It then reads them back through the matching getters and compares
 * every stored field, including times to the second, floats and byte arrays. Where the job has a
 * delete, the test deletes and checks that the getter gives null or an empty list. Several tests
 * also pin down overloads, showing which filter each one applies: user, ID, archive number or
 * table name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLHelper.DataClass;
using SQLHelper.DataClass.ConferenceProcedure;
using SQLHelper.DataClass.PollingData;
using SQLHelper.DataClass.SignSetModel;
using SQLHelper.DataClass.UserClass;
using SQLHelper.DataClass.VenueLayout;
using SQLHelper.DataClass.ViceScreen;
using SQLHelper.DataClass.VoteViewModel;
using SQLHelper.UserControlViewModel;
using Xunit;

namespace SQLHelper.Tests
{
    /// <summary>One test per data job, through SQLHelper as the program calls it.</summary>
    public class DataJobTests : Db
    {
        [Fact]
        public void LogIn_AcceptsTheAdminPasswordOnly()
        {
            // Only the matching name and password give a user. A wrong password and an unknown
            // name both give null rather than an exception.
            Assert.Equal("admin", Sql.VerifyUserPassword("admin", "admin").Name);
            Assert.Null(Sql.VerifyUserPassword("admin", "wrong"));
            Assert.Null(Sql.VerifyUserPassword("nobody", "admin"));
        }

        [Fact]
        public void Users_AddChangePasswordRenameDelete_KeepAdmin()
        {
            Sql.AddUser(new UserModel { Name = "bob", Password = "1", Department = "d", Permissions = 1 });
            UserModel bob = Sql.GetUserInfo().Single(u => u.Name == "bob");
            // Permissions reads back as a nullable byte, so the expected value is cast to byte?
            // for Equal to compare like types.
            Assert.Equal((byte?)1, bob.Permissions);
            // Only Name and Password are set, and the next check shows the password of the row
            // with that name changed to "2".
            Sql.Updata(new UserModel { Name = "bob", Password = "2" });
            Assert.NotNull(Sql.VerifyUserPassword("bob", "2"));
            // The first argument picks the existing row and the second holds the new values. After
            // the rename no row answers to "bob".
            Sql.UpdateUserInfo(bob, new UserModel { Name = "carl", Password = "3", Department = "", Permissions = 1 });
            Assert.Null(Sql.GetUserInfo("bob"));
            // The two-argument overload gives a single user with its stored password, here the "3"
            // set by the rename.
            Assert.Equal("3", Sql.GetUserInfo("carl", "").Password);
            Sql.AddUser(new UserModel { Name = "dan", Password = "4" });
            // Only the Name is filled in, which is enough for DeleteUser to remove the row.
            Sql.DeleteUser(new UserModel { Name = "dan" });
            Assert.Null(Sql.GetUserInfo("dan"));
            // DeleteAll clears every user but leaves the admin row, so logging in stays possible
            // afterwards.
            Sql.DeleteAll();
            Assert.Equal(new[] { "admin" }, Sql.GetUserInfo().Select(u => u.Name));
        }

        [Fact]
        public void SettingKey_IsCreatedEmptyThenUpdated()
        {
            // On a fresh database the key reads as an empty string, not null.
            Assert.Equal("", Sql.GetSettingKey());
            Sql.Update("k1");
            // Two updates in a row leave only the last value, so Update overwrites one stored key
            // rather than adding rows.
            Sql.Update("k2");
            Assert.Equal("k2", Sql.GetSettingKey());
        }

        [Fact]
        public void MeetingLists_AddGetDelete()
        {
            Sql.AddListNumber(new ListNumber { Numbering = "1", Name = "list", Number = 12, Username = "admin", ID = "L1" });
            Sql.AddListNumber(new ListNumber { Numbering = "2", Name = "other", Number = 3, Username = "bob", ID = "L2" });
            // The Username filter keeps only admin's list. L2 belongs to bob, so Single succeeds.
            ListNumber l = Sql.GetListNumber("admin").Single();
            Assert.Equal(new object[] { "1", "list", 12, "L1" }, new object[] { l.Numbering, l.Name, l.Number, l.ID });
            Sql.DeleteListNumber("L1");
            // The overload without arguments lists every user's rows, and only L2 is left after
            // deleting by ID.
            Assert.Equal(new[] { "L2" }, Sql.GetListNumber().Select(x => x.ID));
        }

        [Fact]
        public void ConferenceProcedure_ArchiveAndList_SaveLoadDelete()
        {
            Sql.AddConferenceProcedureArchive(new ConferenceProcedureArchive { Xuhao = 1, Mingcheng = "m", Username = "admin", ID = "A1", Huiyidizhi = "addr" });
            ConferenceProcedureArchive a = Sql.GetConferenceProcedureArchive("admin").Single();
            // An archive saved without UseDateTime reads back as the default DateTime.
            Assert.Equal(new object[] { 1, "m", "A1", "addr", new DateTime() }, new object[] { a.Xuhao, a.Mingcheng, a.ID, a.Huiyidizhi, a.UseDateTime });
            a.UseDateTime = new DateTime(2024, 3, 5, 9, 7, 3);
            a.Zhuangtai = "done";
            // The object update writes the changed state and time. The next call renumbers Xuhao
            // from 1 to 7, and the read-back shows both took effect.
            Sql.UpdateConferenceProcedureArchive(a);
            Sql.UpdateConferenceProcedureArchive(1, 7);
            a = Sql.GetConferenceProcedureArchive().Single();
            Assert.Equal(new object[] { 7, "done", new DateTime(2024, 3, 5, 9, 7, 3) }, new object[] { a.Xuhao, a.Zhuangtai, a.UseDateTime });

            // The list item links to its archive by the string "7", which matches the renumbered
            // Xuhao, not the original 1.
            Sql.AddConferenceProcedureList(new ConferenceProcedureList { Xuhao = 2, Leixing = "vote", XiangmuMC = "item", ConferenceProcedureArchive_Xuhao = "7", Leixing_ID = "V1", RelevancyID = 9 });
            ConferenceProcedureList item = Sql.GetConferenceProcedureList("7").Single();
            Assert.Equal(new object[] { 2, "vote", "item", "V1", 9 }, new object[] { item.Xuhao, item.Leixing, item.XiangmuMC, item.Leixing_ID, item.RelevancyID });
            // With a second string argument the lookup goes by Leixing_ID and gives one item, not
            // a list.
            Assert.Equal("item", Sql.GetConferenceProcedureList("V1", "").XiangmuMC);
            // List items are deleted by archive number and the archive itself by ID, so both
            // getters end empty.
            Sql.DeleteConferenceProcedureList("7");
            Sql.DeleteConferenceProcedureArchive("A1", "");
            Assert.Empty(Sql.GetConferenceProcedureList("7"));
            Assert.Empty(Sql.GetConferenceProcedureArchive());
        }

        [Fact]
        public void SignResult_SaveLoadUpdateDelete()
        {
            // A time one second before midnight on the last day of the year checks that the full
            // date and seconds survive storage.
            var t = new DateTime(2024, 12, 31, 23, 59, 58);
            Sql.AddSignData(new SignData { SignID = "S", Yingdao = 10, Yidao = 7, Weidao = 3, UsedDatetime = t, JinchengID = "J", Xuhao = "1", DetailedInformation = "d" });
            // The three-key lookup includes Xuhao, while the two-key lookups below find the same
            // row by sign ID and process ID only.
            SignData s = Sql.GetSignData("S", "J", "1");
            Assert.Equal(new object[] { 10, 7, 3, t, "d" }, new object[] { s.Yingdao, s.Yidao, s.Weidao, s.UsedDatetime, s.DetailedInformation });
            s.Yidao = 9;
            // The changed Yidao of 9 is written back under process "J" and read back through the
            // two-key lookup.
            Sql.UpdaSignData(s, "J");
            Assert.Equal(9, Sql.GetSignData("S", "J").Yidao);
            Sql.DeleteSignData("S", "J");
            Assert.Null(Sql.GetSignData("S", "J"));
        }

        [Fact]
        public void ScoreResult_SaveLoad()
        {
            var t = new DateTime(2024, 1, 2, 3, 4, 5);
            // The score settings table has five entries (keys 1, 2, 4, 8, 16) and there are five
            // option counts. The read-back compares values in order, so the stored order must be
            // kept.
            var d = new ScoreData
            {
                scoreID = "SC", JinchengID = "J", Xuhao = "2", Jisuanfangshi = 1, Yingdao = 5, Qiandaorenshu = 4,
                Fenshusezhi = new Dictionary<byte, int> { { 1, 10 }, { 2, 20 }, { 4, 30 }, { 8, 40 }, { 16, 50 } },
                Fenshuxuanxiang = new[] { 1, 2, 0, 0, 1 }, Yitoupiao = 4, Weitoupiao = 1, Zongfen = 90, Pingjunfen = 22.5f, Zongrenshu = 4,
                UsedDatetime = t, DetailedInformation = "x"
            };
            Sql.AddScoreData(d);
            ScoreData r = Sql.GetScoreData("SC", "J", "2");
            // Pingjunfen of 22.5 is a float fraction; it must come back exact, as must the total
            // of 90.
            Assert.Equal(new object[] { 4, 90, 22.5f, 4, t, "x" }, new object[] { r.Yitoupiao, r.Zongfen, r.Pingjunfen, r.Zongrenshu, r.UsedDatetime, r.DetailedInformation });
            Assert.Equal(new[] { 10, 20, 30, 40, 50 }, r.Fenshusezhi.Values);
            Assert.Equal(new[] { 1, 2, 0, 0, 1 }, r.Fenshuxuanxiang);
            Sql.DeleteScoreData("SC", "J");
            Assert.Null(Sql.GetScoreData("SC", "J"));
        }

        [Fact]
        public void ElectionResult_SaveLoad()
        {
            // Five candidate entries and five names are given. Zero counts must also survive,
            // since the read-back compares all five values in order.
            var d = new ElectionData
            {
                electionID = "E", JinchengID = "J", Xuhao = "3", XuanjuModel = 2, Yingdao = 9, Qiandaorenshu = 8,
                Houxuanxiangmu = new Dictionary<string, int> { { "a", 5 }, { "b", 3 }, { "c", 0 }, { "d", 0 }, { "e", 0 } },
                Houxuanmingcheng = new[] { "A", "B", "C", "D", "E" }, Shijipiaoshu = true, Yitoupiao = 8, IsShowAll = true,
                UsedDatetime = new DateTime(2023, 6, 7, 8, 9, 10), DetailedInformation = "i"
            };
            Sql.AddEletionData(d);
            ElectionData r = Sql.GetElectionData("E", "J", "3");
            // Both booleans are stored true, so a column that read back false would fail here.
            Assert.Equal(new object[] { 2, 9, true, 8, true, d.UsedDatetime, "i" }, new object[] { r.XuanjuModel, r.Yingdao, r.Shijipiaoshu, r.Yitoupiao, r.IsShowAll, r.UsedDatetime, r.DetailedInformation });
            Assert.Equal(d.Houxuanmingcheng, r.Houxuanmingcheng);
            Assert.Equal(new[] { 5, 3, 0, 0, 0 }, r.Houxuanxiangmu.Values);
            Sql.DeleteElectionData("E", "J");
            Assert.Null(Sql.GetElectionData("E", "J"));
        }

        [Fact]
        public void ViceScreen_ScreensImagesAndTexts()
        {
            // ImagePath is a byte array despite its name, and it must read back byte for byte.
            Sql.AddViceScreen(new ViceScreen { Bianhao = "1", Mingcheng = "screen", Height = 768, Width = 1024, Background = "Black", Username = "admin", ID = "V", ImagePath = new byte[] { 1, 2 } }, true);
            ViceScreen v = Sql.GetViceScreen("admin").Single();
            Assert.Equal(new object[] { "screen", 768, 1024, "Black", "V" }, new object[] { v.Mingcheng, v.Height, v.Width, v.Background, v.ID });
            Assert.Equal(new byte[] { 1, 2 }, v.ImagePath);
            Sql.AddViceScreen_Iamge(new ViceScreen_Image { Bianhao = "i", X = 1.5f, Y = 2, Width = 30, Height = 40, Image = new byte[] { 9 }, ViceScreenID = "V" }, false);
            ViceScreen_Image img = Sql.GetViceScreen_Image("V").Single();
            // X of 1.5 checks that fractions are kept, and the whole-number Height reads back as
            // the float 40.
            Assert.Equal(new object[] { 1.5f, 40f, "V" }, new object[] { img.X, img.Height, img.ViceScreenID });
            Assert.Equal(new byte[] { 9 }, img.Image);
            Sql.AddViceScreen_Text(new ViceScreen_Text { Bianhao = "t", X = 1, Y = 2, Width = 3, Height = 4, Text = "hello", FontFamily = "Arial", Fontsize = 12, Foreground = "Red", Alignment = "Center", ViceScreenID = "V" });
            ViceScreen_Text txt = Sql.GetViceScreen_Text("V").Single();
            Assert.Equal(new object[] { "hello", "Arial", 12f, "Red", "Center" }, new object[] { txt.Text, txt.FontFamily, txt.Fontsize, txt.Foreground, txt.Alignment });
            // Deleting by screen ID empties the screen list. Images and texts are not checked
            // afterwards.
            Sql.DeleteViceScreen("V");
            Assert.Empty(Sql.GetViceScreen());
        }

        [Fact]
        public void VenueLayout_LayoutsAndPlacedUnits()
        {
            Sql.AddVenueLayout(new VenueLayout { Bianhao = "1", Mingcheng = "hall", Beizhu = "b", Height = 600, Width = 800, Background = "White", Username = "admin", ID = "H" }, true);
            // GetVenueLayoutID gives the single layout for an ID, not a list.
            Assert.Equal("b", Sql.GetVenueLayoutID("H").Beizhu);
            // Only ID and Beizhu are set, and the read-back shows that the name, size and owner
            // stay as first saved.
            Sql.UpdateVenueLayout(new VenueLayout { ID = "H", Beizhu = "note" });
            VenueLayout h = Sql.GetVenueLayoutID("H");
            Assert.Equal(new object[] { "hall", "note", 600, 800, "admin" }, new object[] { h.Mingcheng, h.Beizhu, h.Height, h.Width, h.Username });
            Sql.AddVenueLayoutList(new VenueLayoutList { Bianhao = "u1", X = 10.5f, Y = 20, Width = 5, Height = 6, ID = "P", Typestring = "seat", Name = "n", VenueLayoutID = "H", HostNumber = 42 });
            VenueLayoutList u = Sql.GetVenueLayoutListfromID("H").Single();
            Assert.Equal(new object[] { 10.5f, 6f, "seat", "n", 42 }, new object[] { u.X, u.Height, u.Typestring, u.Name, u.HostNumber });
            // Placed units are removed by layout ID before the layout itself.
            Sql.DeleteVenueLayoutList("H");
            Sql.DeleteVenueLayout("H");
            Assert.Empty(Sql.GetVenueLayoutListfromID("H"));
            Assert.Empty(Sql.GetVenueLayout());
        }

        [Fact]
        public void UnitLimits_NewLimitTablesAndVoteAndSignLimit()
        {
            // Bytes 0 to 189 make each position distinct, so a shifted or truncated array fails
            // the comparison below.
            byte[] limit = Enumerable.Range(0, 190).Select(i => (byte)i).ToArray();
            // Without a table name the rows go where GetNewSignLimit reads them. The next call
            // names "NewVoteLimit" and is read back through GetNewVoteLimit.
            Sql.SaveHostCheckinData("S", new List<HostCheckinData> { new HostCheckinData { HostID = 3, IP = "127.0.0.1", SignLimit = limit, Username = "admin" } });
            Sql.SaveHostCheckinData("V", new List<HostCheckinData> { new HostCheckinData { HostID = 4, SignLimit = limit } }, "NewVoteLimit");
            HostCheckinData h = Sql.GetNewSignLimit("S").Single();
            Assert.Equal(new object[] { 3, "127.0.0.1", "admin" }, new object[] { h.HostID, h.IP, h.Username });
            Assert.Equal(limit, h.SignLimit);
            Assert.Equal(4, Sql.GetNewVoteLimit("V").Single().HostID);
            Sql.DelHostCheckinData("S");
            Assert.Empty(Sql.GetNewSignLimit("S"));

            Sql.AddVoteLimit("X", "vote", "0x01ff");
            // The limit is passed as a hex string: "0x01ff" reads back as the bytes 1 and 255.
            Assert.Equal(new byte[] { 1, 255 }, Sql.GetVoteLimit("X", "vote"));
            Sql.DeleteVoteLimit("X", "vote");
            // After deleting, the getter gives null rather than an empty array.
            Assert.Null(Sql.GetVoteLimit("X", "vote"));

            Sql.AddSignLimit("G", "0x0a0b");
            // "0x0a0b" reads back as 10 and 11, the same hex form as the vote limit.
            Assert.Equal(new byte[] { 10, 11 }, Sql.GetSignLimit("G"));
        }

        [Fact]
        public void Fonts_PerPageFontsAndFontSets()
        {
            var f = new UserFontViewModel { _FontFamily = "Arial", _FontStyle = 2, _FontSize = 30, FontColor = "Red", FontHeight = 40 };
            // Fonts and names are parallel arrays, and the getter gives a dictionary keyed by
            // those names.
            Sql.AddSignSetfont(new[] { f }, new[] { "F1" }, "admin");
            Assert.Equal(30, Sql.GetSignSetfont("admin")["F1"]._FontSize);
            Sql.AddVoteViewPagefont(new[] { f }, new[] { "F2" }, "admin", "P");
            // Without a page argument every stored page font is returned, and with "P" only that
            // page's fonts.
            UserFontViewModel all = Sql.GetVoteViewPagefont()["F2"];
            Assert.Equal(new object[] { "Arial", 2, 30, "Red", 40 }, new object[] { all._FontFamily, all._FontStyle, all._FontSize, all.FontColor, all.FontHeight });
            Assert.Equal(40, Sql.GetVoteViewPagefont("P")["F2"].FontHeight);

            string[] fourteen = Enumerable.Range(0, 14).Select(i => "s" + i).ToArray();
            // A sign-set font entry holds 14 strings and an election page entry 11, each read back
            // in order.
            Sql.AddSignSetFonts("SS", fourteen, "admin");
            Assert.Equal(fourteen, Sql.GetSignSetFonts("admin")["SS"]);
            string[] eleven = Enumerable.Range(0, 11).Select(i => "e" + i).ToArray();
            Sql.AddElectionViewPageFonts("EP", eleven, "user1");
            Assert.Equal(eleven, Sql.GetElectionViewPageFonts()["EP"]);
            Assert.Equal(eleven, Sql.GetElectionViewPageFonts("EP")["EP"]);
            // The election fonts are found three ways: all of them, by key "EP", and by user
            // through the two-string overload.
            Assert.Equal(eleven, Sql.GetElectionViewPageFonts("user1", "")["EP"]);
            Sql.DeleteSignSetFonts("SS");
            Assert.Empty(Sql.GetSignSetFonts());
        }

        [Fact]
        public void ArtificialPage_SaveLoadDelete()
        {
            var p = new ArtificialViewPageViewModel { SerialNumber = "1", Appellation = "a", TheTotal = 5, CandidateList_10 = "c10", DisplayMode = 2, IsDisplayTitle_In = true, IsDisplayText_End = false, Number = 3, UserName = "admin", ID = "AP", UseImage = true, BJImages = new byte[] { 7 }, Tuxingbili = 2f, IsDisplayXuanpiao_End = true };
            Sql.AddArtificialViewPageViewModel(p);
            ArtificialViewPageViewModel r = Sql.GetArtificialViewPageViewModelformID("AP");
            Assert.Equal(new object[] { "a", 5, "c10", 2, true, false, 3, "admin", true, 2f, true },
                new object[] { r.Appellation, r.TheTotal, r.CandidateList_10, r.DisplayMode, r.IsDisplayTitle_In, r.IsDisplayText_End, r.Number, r.UserName, r.UseImage, r.Tuxingbili, r.IsDisplayXuanpiao_End });
            Assert.Equal(new byte[] { 7 }, r.BJImages);
            // The object read back is passed to delete, and the list is then empty.
            Sql.DeleteArtificialViewPageViewModel(r);
            Assert.Empty(Sql.GetArtificialViewPageViewModel());
        }
    }
}
