/*
 * Round-trips a populated ExportProject through SerializeHelper's binary serialize and deserialize
 * calls and checks that its project fields, agenda entry, second-screen entry and nested vote
 * settings come back unchanged. The byte array from serializing is fed straight back into
 * deserializing.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using SQLHelper.DataClass.ConferenceProcedure;
using SQLHelper.DataClass.ViceScreen;
using SQLHelper.DataClass.VoteViewModel;
using SQLHelper.UserControlViewModel;
using Xunit;
using 数字表决系统.Model;

namespace 数字表决系统.Tests
{
    /// <summary>
    /// The project export / import file (ConferenceProcedurePrepare BtnDC / BtnDR): an ExportProject
    /// with its agenda, second screens and item settings goes through SerializeHelper and back.
    /// </summary>
    public class ExportProjectTests
    {
        [Fact]
        public void ExportedProject_ImportsWithItsAgendaScreensAndSettings()
        {
            // GetUninitializedObject builds the view model without running any constructor, so its
            // fields hold default values and only the title set next has a value.
            var vote = (VoteViewPageViewModel)FormatterServices.GetUninitializedObject(typeof(VoteViewPageViewModel));
            vote.TitleString_In = "预算表决";
            var project = new ExportProject
            {
                XiangmuMC = "年度会议",
                Username = "admin",
                list = new ObservableCollection<ConferenceProcedureList>
                {
                    new ConferenceProcedureList { Xuhao = 1, Leixing = "表决", XiangmuMC = "预算表决", Leixing_ID = "v1" }
                },
                list_vicescreen = new List<ViceScreen> { new ViceScreen { ID = "s1" } },
                list_exportvote = new List<ExportVote>
                {
                    new ExportVote
                    {
                        voteviewpageviewmodel = vote,
                        strs = new[] { "f1", "f2" },
                        fonts = new[] { new UserFontViewModel { _FontSize = 30 } },
                        votelimit = new byte[] { 1, 0, 1 }
                    }
                }
            };

            byte[] file = SerializeHelper.SerializeToBinary(project);
            // The "as" cast gives null if the result is not an ExportProject, which the NotNull
            // check then reports.
            var back = SerializeHelper.DeserializeWithBinary(file) as ExportProject;

            Assert.NotNull(back);
            Assert.Equal("年度会议", back.XiangmuMC);
            Assert.Equal("admin", back.Username);
            Assert.Equal("表决", back.list[0].Leixing);
            Assert.Equal("v1", back.list[0].Leixing_ID);
            Assert.Equal("s1", back.list_vicescreen[0].ID);
            // Reaching the title through the nested vote view model confirms the object graph
            // inside ExportVote survived.
            Assert.Equal("预算表决", back.list_exportvote[0].voteviewpageviewmodel.TitleString_In);
            Assert.Equal(30, back.list_exportvote[0].fonts[0]._FontSize);
            // Assert.Equal compares the arrays element by element, so a same-length array with
            // different bytes fails.
            Assert.Equal(new byte[] { 1, 0, 1 }, back.list_exportvote[0].votelimit);
        }
    }
}
