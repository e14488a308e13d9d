/*
 * Builds a small .docx with the Open XML SDK and runs WordHelper's table and font methods on it,
 * first on an open body and then by file path. It then reopens the document read-only to check
 * where properties sit in cells and runs.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;
using 数字表决系统.Model.StatisticsReportControls.OpenXMLHelper;

namespace 数字表决系统.Tests
{
    /// <summary>
    /// The Word report's building blocks (WordHelper): the detail tables and the run font put
    /// each cell's and run's properties where the Open XML schema wants them.
    /// </summary>
    public class WordHelperTests
    {
        [Fact]
        public void DetailTablesAndRunFont_LeaveAValidDocument()
        {
            string path = Path.Combine(Path.GetTempPath(), "wordhelper-" + Guid.NewGuid().ToString("N") + ".docx");
            // Eight cells, 4 by 1 by 2, each holding 张三 plus its first index; for example,
            // data[2,0,1] is 张三2.
            string[,,] data = new string[4, 1, 2];
            for (int i = 0; i < 4; i++)
                data[i, 0, 0] = data[i, 0, 1] = "张三" + i;
            using (WordprocessingDocument doc = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = doc.AddMainDocumentPart();
                // The first run already has bold RunProperties, so SetRunFont has to put its font
                // into that element rather than add a second one, as the Single check below tests.
                main.Document = new Document(new Body(new Paragraph(new Run(new RunProperties(new Bold()), new Text("表决结果")))));
                WordHelper.AddTable(main.Document.Body, data);
                main.Document.Save();
            }
            WordHelper.AddTable(path, new string[,] { { "序号", "姓名" }, { "1", "张三" } });
            WordHelper.AddTable(path, data);
            WordHelper.SetRunFont(path);

            using (WordprocessingDocument doc = WordprocessingDocument.Open(path, false))
            {
                // Properties come first in a cell or run, once.
                Body body = doc.MainDocumentPart.Document.Body;
                // Skip(1) drops each cell's first child, so a TableCellProperties found after that
                // is out of place and fails the test.
                Assert.All(body.Descendants<TableCell>(), tc => Assert.Empty(tc.Elements().Skip(1).OfType<TableCellProperties>()));
                Run first = body.Descendants<Run>().First();
                Assert.Single(first.Elements<RunProperties>());
                Assert.Equal("Arial", first.RunProperties.RunFonts.Ascii.Value);
                Assert.NotNull(first.RunProperties.Bold);
            }
            File.Delete(path);
        }
    }
}
