using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SQLHelper.DataClass.ConferenceProcedure;
using SQLHelper.DataClass.SignSetModel;
using Xunit;

namespace SQLHelper.Tests
{
    /// <summary>The rules the data jobs rest on: missing tables and files, GUIDs, dates, text comparison.</summary>
    public class BranchTests : Db
    {
        [Fact]
        public void MissingDatabaseFile_FailsAndCreatesNothing()
        {
            string missing = Path + ".missing";
            Assert.ThrowsAny<Exception>(() => new global::SQLHelper.SQLHelper("Data Source = " + missing + "; Password=x"));
            Assert.False(File.Exists(missing));
        }

        [Fact]
        public void LimitTables_AreCreatedOnceByTheConstructor()
        {
            new global::SQLHelper.SQLHelper("Data Source = " + Path);
            byte[] limit = new byte[190];
            limit[189] = 0xAB;
            foreach (string type in new[] { "NewScoreLimit", "NewElectionLimit" })
                Sql.SaveHostCheckinData(type, new List<HostCheckinData> { new HostCheckinData { HostID = 1, SignLimit = limit } }, type);
            Assert.Equal(0xAB, Sql.GetNewScoreLimit("NewScoreLimit").Single().SignLimit[189]);
            Assert.Single(Sql.GetNewElectionLimit("NewElectionLimit"));
        }

        [Fact]
        public void Getnewid_GivesANewGuidEachCall()
        {
            string[] ids = Sql.Getnewid(3).Concat(new[] { Sql.Getnewid(), Sql.Getnewid() }).ToArray();
            Assert.All(ids, id => Guid.Parse(id));
            Assert.Equal(5, ids.Distinct().Count());
        }

        [Fact]
        public void Names_CompareCaseInsensitively_PasswordsExactly()
        {
            Assert.Equal("admin", Sql.GetUserInfo("ADMIN").Name);
            Assert.Null(Sql.VerifyUserPassword("admin", "ADMIN"));
        }

        [Fact]
        public void Dates_WrittenAsText_ReadBackAsDateTime()
        {
            Sql.AddConferenceProcedureArchive(new ConferenceProcedureArchive { Xuhao = 1, ID = "A" });
            var when = new DateTime(999, 1, 2, 3, 4, 5);
            Sql.UpdateConferenceProcedureArchive(new ConferenceProcedureArchive { ID = "A", UseDateTime = when });
            Assert.Equal(when, Sql.GetConferenceProcedureArchive().Single().UseDateTime);
        }
    }
}
