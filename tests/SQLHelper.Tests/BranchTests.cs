/*
 * These tests check the rules the SQLHelper data layer rests on, using the Path and Sql members
 * inherited from Db. Opening a missing file must fail without creating it. Limit rows must survive
 * a second constructor on the same file. Getnewid must give distinct GUIDs, and user lookup must
 * ignore case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SQLHelper.DataClass.SignSetModel;
using Xunit;

namespace SQLHelper.Tests
{
    /// <summary>The rules the data jobs rest on: missing tables and files, GUIDs, text comparison.</summary>
    public class BranchTests : Db
    {
        [Fact]
        public void MissingDatabaseFile_FailsAndCreatesNothing()
        {
            string missing = Path + ".missing";
            // Adding ".missing" to the test path names a file that is not there. Any exception
            // type passes, and the next check shows the failed open did not create an empty
            // database.
            Assert.ThrowsAny<Exception>(() => new global::SQLHelper.SQLHelper("Data Source = " + missing + "; Password=x"));
            Assert.False(File.Exists(missing));
        }

        [Fact]
        public void LimitTables_AreCreatedOnceByTheConstructor()
        {
            byte[] limit = new byte[190];
            limit[189] = 0xAB;
            Sql.SaveHostCheckinData("NewScoreLimit", new List<HostCheckinData> { new HostCheckinData { HostID = 1, SignLimit = limit } }, "NewScoreLimit");
            // A second SQLHelper on the same file runs its constructor again. The marked byte
            // reading back shows that constructor left the existing NewScoreLimit rows in place.
            global::SQLHelper.SQLHelper again = new global::SQLHelper.SQLHelper("Data Source = " + Path);
            Assert.Equal(0xAB, again.GetNewScoreLimit("NewScoreLimit").Single().SignLimit[189]);
        }

        [Fact]
        public void Getnewid_GivesANewGuidEachCall()
        {
            string[] ids = Sql.Getnewid(3).Concat(new[] { Sql.Getnewid(), Sql.Getnewid() }).ToArray();
            Assert.All(ids, id => Guid.Parse(id));
            // Three GUIDs come from the batch overload and two from single calls. Five distinct
            // values rule out a repeat within a batch or across calls.
            Assert.Equal(5, ids.Distinct().Count());
        }

        [Fact]
        public void Names_CompareCaseInsensitively()
        {
            Assert.Equal("admin", Sql.GetUserInfo("ADMIN").Name);
        }
    }
}
