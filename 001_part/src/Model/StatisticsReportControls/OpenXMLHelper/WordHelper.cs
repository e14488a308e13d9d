/*
 * Builds Word documents with the Open XML SDK. Some helpers open an existing file and append a
 * table, a paragraph, a custom paragraph style or a font. The main path,
 * CreateWordprocessingDocument, writes a full report for a CompletedProjects record into a new
 * file. It works on one Body: header lines first, then three walks over the checked Yianxiangmu
 * items, for summaries (AddSignText, AddVoteText, AddScoreText, AddArtificialText,
 * AddElectionText), then SignData tables, then detail tables. Labels come from WPF application
 * resources and figures from App.SQL lookups; each report paragraph outside the tables goes
 * through AddText, NewParagraph and NewRun, and a local flag decides when AddPage inserts a page
 * break.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using SQLHelper.DataClass;
using SQLHelper.DataClass.PollingData;
using SQLHelper.DataClass.SignSetModel;
using SQLHelper.DataClass.VoteViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using Style = DocumentFormat.OpenXml.Wordprocessing.Style;

namespace 数字表决系统.Model.StatisticsReportControls.OpenXMLHelper
{
    /// <summary>
    /// Only static methods and no fields, so nothing carries over between calls; each method works
    /// only on the file, body or paragraph it is given.
    /// </summary>
    public class WordHelper
    {
       /// <summary>
       /// Appends one bordered table, built from a 2-D string array, to the end of an existing
       /// .docx and saves it. Table row i holds data[i, *]. For a string[2,3] the loops run i over
       /// 0..1 and j over 0..2, which gives two rows of three auto-width cells.
       /// </summary>
       public static void AddTable(string fileName, string[,] data)
        {
            // Opening with isEditable true needs write access to the file; the using block
            // disposes the package after the explicit Save at the end.
            using (WordprocessingDocument wdDoc = WordprocessingDocument.Open(fileName, true))
            {
                Document doc = wdDoc.MainDocumentPart.Document;
                Table table = new Table();
                // Table properties are appended before any row because the schema wants them first
                // in a table. Border Size is in eighths of a point, so 8 draws a 1 pt single line
                // on the outer edges and between all rows and cells.
                table.AppendChild<TableProperties>(new TableProperties(new OpenXmlElement[] {
                                new TableBorders(new OpenXmlElement[]{
                                    new TopBorder() { Val = BorderValues.Single, Size = 8 },
                                    new BottomBorder() { Val = BorderValues.Single, Size = 8 },
                                    new LeftBorder() { Val= BorderValues.Single, Size=8},
                                    new RightBorder() { Val= BorderValues.Single, Size=8},
                                    new InsideHorizontalBorder() { Val= BorderValues.Single, Size=8},
                                    new InsideVerticalBorder() {Val= BorderValues.Single, Size=8}
                                }),
                        }));
                // GetUpperBound is inclusive, hence the <= test. For an array with zero rows the
                // bound is -1, the loop never runs, and the table is appended with properties but
                // no rows.
                for (int i = 0; i <= data.GetUpperBound(0); i++)
                {
                    //添加行
                    TableRow tr = new TableRow();
                    for (int j = 0; j <= data.GetUpperBound(1); j++)
                    {
                        //添加列
                        TableCell tc = new TableCell();
                        // Each cell gets exactly one paragraph with one run, so even an empty
                        // string yields a cell that holds a paragraph, which Word requires.
                        tc.Append(new Paragraph(new Run(new Text(data[i, j]))));

                        // Assume you want columns that are automatically sized. The cell
                        // properties go first in the cell, as the schema expects.
                        tc.PrependChild(new TableCellProperties(new TableCellWidth() { Type = TableWidthUnitValues.Auto }));

                        tr.Append(tc);
                    }
                    table.Append(tr);
                }

                // The table goes at the very end of the body. doc.Save then writes the changed
                // main part back into the package before disposal.
                doc.Body.Append(new OpenXmlElement[] { table });
                //保存
                doc.Save();
            }
        }

        /// <summary>
        /// Gives a paragraph a paragraph style, creating the style first when needed. There are
        /// three cases. With no styles part, one is added along with a new style under styleid. If
        /// styleid already exists as a paragraph style, it is used as is. Otherwise a paragraph
        /// style whose name equals stylename lends its id, and a new style is created only when no
        /// name matches. Nothing is saved here, so the caller must save the document.
        /// </summary>
        public static void ApplyStyleToParagraph(WordprocessingDocument doc, string styleid, string stylename, Paragraph p)
        {
            // Paragraph properties have to be the paragraph's first child, so a missing one is
            // prepended rather than appended.
            if (p.Elements<ParagraphProperties>().Count<ParagraphProperties>() == 0)
            {
                p.PrependChild<ParagraphProperties>(new ParagraphProperties());
            }
            ParagraphProperties pPr = p.Elements<ParagraphProperties>().First<ParagraphProperties>();
            StyleDefinitionsPart part = doc.MainDocumentPart.StyleDefinitionsPart;
            // Only here is the styles part created. IsStyleIdInDocument and
            // GetStyleIdFromStyleName both read that part without a null check, which is why they
            // are reached only in the else branch, where it exists.
            if (part == null)
            {
                part = AddStylesPartToPackage(doc);
                AddNewStyle(part, styleid, stylename);
            }
            else
            {
                if (!IsStyleIdInDocument(doc, styleid))
                {
                    // A match by name wins over the requested id. If a paragraph style called
                    // stylename already exists under another id, that id is applied and no
                    // duplicate style is added.
                    string str = GetStyleIdFromStyleName(doc, stylename);
                    if (str == null)
                    {
                        AddNewStyle(part, styleid, stylename);
                    }
                    else
                        styleid = str;
                }
            }
            // Assigning ParagraphStyleId replaces any style the paragraph already had.
            pPr.ParagraphStyleId = new ParagraphStyleId { Val = styleid };
        }

        /// <summary>
        /// Tells whether a style of type paragraph with exactly this id exists; a character or
        /// table style with the same id does not count. It reads StyleDefinitionsPart.Styles
        /// directly, so the document must already have a styles part.
        /// </summary>
        public static bool IsStyleIdInDocument(WordprocessingDocument doc, string styleid)
        {
            Styles styles = doc.MainDocumentPart.StyleDefinitionsPart.Styles;
            // An empty Styles list returns false early; the query below would give the same answer
            // for it.
            int num = styles.Elements<Style>().Count<Style>();
            if (num == 0)
            {
                return false;
            }
            // Both conditions must hold on the same Style element; the comparison of ids is an
            // exact string match.
            Style style = styles.Elements<Style>().Where<Style>(st => ((st.StyleId == styleid) && (st.Type == StyleValues.Paragraph))).FirstOrDefault<Style>();
            if (style == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the id of the first paragraph style whose StyleName equals styleName, or null
        /// when none does. The comparison is exact and case-sensitive. The code reads Val.Value and
        /// casts Parent to Style without checks, so each StyleName must carry a value and sit
        /// directly inside a Style.
        /// </summary>
        public static string GetStyleIdFromStyleName(WordprocessingDocument doc, string styleName)
        {
            StyleDefinitionsPart stylesPart = doc.MainDocumentPart.StyleDefinitionsPart;
            string styleId = stylesPart.Styles.Descendants<StyleName>()
            .Where(s => s.Val.Value.Equals(styleName) &&
                (((Style)s.Parent).Type == StyleValues.Paragraph))
            .Select(n => ((Style)n.Parent).StyleId).FirstOrDefault();
            return styleId;
        }

        /// <summary>
        /// Adds a custom paragraph style under styleid. It inherits from, and is followed by, the
        /// style with id Normal. Its run formatting is bold, italic, Accent2 theme color, Lucida
        /// Console for ASCII characters, and FontSize 24, which is in half-points, so 12 pt. No
        /// check is made here for an existing style with the same id.
        /// </summary>
        private static void AddNewStyle(StyleDefinitionsPart styleDefinitionsPart, string styleid, string stylename)
        {
            Styles styles = styleDefinitionsPart.Styles;
            Style style = new Style()
            {
                Type = StyleValues.Paragraph,
                StyleId = styleid,
                CustomStyle = true
            };
            StyleName styleName1 = new StyleName() { Val = stylename };
            // BasedOn and NextParagraphStyle hold style ids. Word layers this style over Normal's
            // formatting and gives the next new paragraph the Normal style.
            BasedOn basedOn1 = new BasedOn() { Val = "Normal" };
            NextParagraphStyle nextParagraphStyle1 = new NextParagraphStyle() { Val = "Normal" };
            style.Append(styleName1);
            style.Append(basedOn1);
            style.Append(nextParagraphStyle1);

            StyleRunProperties styleRunProperties1 = new StyleRunProperties();
            Bold bold1 = new Bold();
            Color color1 = new Color() { ThemeColor = ThemeColorValues.Accent2 };
            RunFonts font1 = new RunFonts() { Ascii = "Lucida Console" };
            Italic italic1 = new Italic();
            FontSize fontSize1 = new FontSize() { Val = "24" };
            styleRunProperties1.Append(bold1);
            styleRunProperties1.Append(color1);
            styleRunProperties1.Append(font1);
            styleRunProperties1.Append(fontSize1);
            styleRunProperties1.Append(italic1);
            style.Append(styleRunProperties1);
            styles.Append(style);
        }

        /// <summary>
        /// Creates an empty styles part and saves a bare Styles root into it, so later reads of
        /// part.Styles find a root element to append styles to.
        /// </summary>
        public static StyleDefinitionsPart AddStylesPartToPackage(WordprocessingDocument doc)
        {
            StyleDefinitionsPart part = doc.MainDocumentPart.AddNewPart<StyleDefinitionsPart>();
            Styles root = new Styles();
            root.Save(part);
            return part;
        }

        /// <summary>
        /// Appends one paragraph holding one run of plain text to the end of an existing document.
        /// The Text has no Space = Preserve, so Word may drop leading or trailing spaces in txt.
        /// </summary>
        public static void OpenAndAddTextToWordDocument(string filepath, string txt)
        {
            // Opened without a using block, so the Close call below releases the file; the SDK's
            // default auto-save writes the new paragraph at that point.
            WordprocessingDocument package = WordprocessingDocument.Open(filepath, true);

            Body body = package.MainDocumentPart.Document.Body;
            Paragraph para = body.AppendChild(new Paragraph());
            Run run = para.AppendChild(new Run());
            run.AppendChild(new Text(txt));

            // Close the handle explicitly. 
            package.Close();
        }

        /// <summary>
        /// Appends a fixed table to an existing document: one row with two identical cells, each
        /// containing the literal text and 2400 dxa wide. Dxa is twentieths of a point, so 120 pt.
        /// There is no explicit Save; the change is written when the using block disposes the
        /// package under the default auto-save.
        /// </summary>
        public static void CreateTable(string fileName)
        {
            using (WordprocessingDocument wdDoc = WordprocessingDocument.Open(fileName, true))
            {
                // Create a new table.
                Table table = new Table();

                // ThinThickThinSmallGap on all six border edges, Size 20 in eighths of a point, so
                // 2.5 pt.
                table.AppendChild<TableProperties>(new TableProperties(
                        new TableBorders(
                            new TopBorder()
                            {
                                Val =
                            new EnumValue<BorderValues>(BorderValues.ThinThickThinSmallGap),
                                Size = 20
                            },
                            new BottomBorder()
                            {
                                Val =
                            new EnumValue<BorderValues>(BorderValues.ThinThickThinSmallGap),
                                Size = 20
                            },
                            new LeftBorder()
                            {
                                Val =
                            new EnumValue<BorderValues>(BorderValues.ThinThickThinSmallGap),
                                Size = 20
                            },
                            new RightBorder()
                            {
                                Val =
                            new EnumValue<BorderValues>(BorderValues.ThinThickThinSmallGap),
                                Size = 20
                            },
                            new InsideHorizontalBorder()
                            {
                                Val =
                            new EnumValue<BorderValues>(BorderValues.ThinThickThinSmallGap),
                                Size = 20
                            },
                            new InsideVerticalBorder()
                            {
                                Val =
                            new EnumValue<BorderValues>(BorderValues.ThinThickThinSmallGap),
                                Size = 20
                            })));

                //create table row
                TableRow tr = new TableRow();

                // Cell properties are appended before the paragraph, so they already come first in
                // the cell without needing PrependChild.
                TableCell tc = new TableCell();

                // Specify the table cell content.
                tc.Append(new TableCellProperties(new TableCellWidth() { Type = TableWidthUnitValues.Dxa, Width = "2400" }));
                // The literal text is the same in both cells because the second cell is a copy of
                // this one.
                tc.Append(new Paragraph(new Run(new Text("some text"))));

                tr.Append(tc);

                // An element can belong to only one parent, so appending tc a second time would
                // throw. Rebuilding a cell from tc's OuterXml gives an independent copy with the
                // same width and text.
                tr.Append(new TableCell(tc.OuterXml));
                // Append the table row to the table.
                 
                table.Append(tr);

                // The row is complete before the table joins the body, and the table is placed
                // after all existing body content.
                wdDoc.MainDocumentPart.Document.Body.Append(table);
            }
        }

        /// <summary>
        /// This changes only the first run in the document. First throws InvalidOperationException
        /// when the document has no runs. A run that already has properties gets the font in them;
        /// otherwise the new properties are placed first in the run, as the schema expects.
        /// </summary>
        public static void SetRunFont(string fileName)
        {
            using (WordprocessingDocument wdDoc = WordprocessingDocument.Open(fileName, true))
            {
                RunProperties rPr = new RunProperties(
                    new RunFonts
                    {
                        Ascii = "Arial"
                    });
                Run run = wdDoc.MainDocumentPart.Document.Descendants<Run>().First();
                // rPr's RunFonts already has rPr as its parent, so a clone is assigned instead.
                // Any RunFonts the run already had is replaced as a whole, including font slots
                // other than Ascii.
                if (run.RunProperties != null)
                    run.RunProperties.RunFonts = (RunFonts)rPr.RunFonts.CloneNode(true);
                else
                    run.PrependChild<RunProperties>(rPr);
                // Saving the main document part writes the change before the using block disposes
                // the package.
                wdDoc.MainDocumentPart.Document.Save();
            }

        }

        /// <summary>
        /// Appends a bordered table built from a 3-D array to an existing file and saves it. The
        /// second and third dimensions are flattened into one row in j-then-k order. For data of
        /// size [3,2,2], each of the 3 rows gets 4 cells: data[i,0,0], data[i,0,1], data[i,1,0] and
        /// data[i,1,1].
        /// </summary>
        public static void AddTable(string fileName, string[,,] data)
        {
            using (WordprocessingDocument wdDoc = WordprocessingDocument.Open(fileName, true))
            {
                Document doc = wdDoc.MainDocumentPart.Document;
                Table table = new Table();
                table.AppendChild<TableProperties>(new TableProperties(new OpenXmlElement[] {
                                new TableBorders(new OpenXmlElement[]{
                                    new TopBorder() { Val = BorderValues.Single, Size = 8 },
                                    new BottomBorder() { Val = BorderValues.Single, Size = 8 },
                                    new LeftBorder() { Val= BorderValues.Single, Size=8},
                                    new RightBorder() { Val= BorderValues.Single, Size=8},
                                    new InsideHorizontalBorder() { Val= BorderValues.Single, Size=8},
                                    new InsideVerticalBorder() {Val= BorderValues.Single, Size=8}
                                }),
                        }));
                // One table row per first-dimension index; cells per row equal GetLength(1) times
                // GetLength(2).
                for (int i = 0; i <= data.GetUpperBound(0); i++)
                {
                    //添加行
                    TableRow tr = new TableRow();
                    for (int j = 0; j <= data.GetUpperBound(1); j++)
                    {
                        for (int k = 0; k <= data.GetUpperBound(2); k++)
                        {
                            //添加列
                            TableCell tc = new TableCell();
                            // Width depends on the row, not the column. Every cell in row 0 is
                            // 1250 dxa (62.5 pt), row 1 is 2000 dxa (100 pt) and row 2 is 2600 dxa
                            // (130 pt). From row 3 on, the plain cell created just above is kept,
                            // with no width.
                            if (i == 0)
                            {
                                tc = new TableCell(new TableCellProperties(new TableCellWidth()
                                {
                                    Width = "1250",
                                    Type = TableWidthUnitValues.Dxa
                                }));
                            }
                            if (i == 1)
                            {
                                tc = new TableCell(new TableCellProperties(new TableCellWidth()
                                {
                                    Width = "2000",
                                    Type = TableWidthUnitValues.Dxa
                                }));
                            }
                            if (i == 2)
                            {
                                tc = new TableCell(new TableCellProperties(new TableCellWidth()
                                {
                                    Width = "2600",
                                    Type = TableWidthUnitValues.Dxa
                                }));
                            }
                            // When the cell was built with properties, the paragraph is appended
                            // after them, which keeps the schema order.
                            tc.Append(new Paragraph(new Run(new Text(data[i, j, k]))));

                            // Rows after the third get empty cell properties, placed first in the
                            // cell as the schema expects; the first three rows already have theirs.
                            if (tc.TableCellProperties == null)
                                tc.PrependChild(new TableCellProperties());
                            tr.Append(tc);
                        }
                    }
                    table.Append(tr);
                }

                doc.Body.Append(new OpenXmlElement[] { table });
                //保存
                doc.Save();
            }
        }

        /// <summary>
        /// Builds the same table as the file overload, in the same way, but appends it to a body
        /// the caller owns and does not save. CreateWordprocessingDocument calls it with one j slot
        /// and three k slots, so each row has three cells. The header row's cells are 1250 dxa
        /// wide, the first two records get 2000 and 2600 dxa, and later rows get no width.
        /// </summary>
        public static void AddTable(Body body, string[,,] data)
        {
            Table table = new Table();
            table.AppendChild<TableProperties>(new TableProperties(new OpenXmlElement[] {
                                new TableBorders(new OpenXmlElement[]{
                                    new TopBorder() { Val = BorderValues.Single, Size = 8 },
                                    new BottomBorder() { Val = BorderValues.Single, Size = 8 },
                                    new LeftBorder() { Val= BorderValues.Single, Size=8},
                                    new RightBorder() { Val= BorderValues.Single, Size=8},
                                    new InsideHorizontalBorder() { Val= BorderValues.Single, Size=8},
                                    new InsideVerticalBorder() {Val= BorderValues.Single, Size=8}
                                }),
                        }));
            for (int i = 0; i <= data.GetUpperBound(0); i++)
            {
                //添加行
                TableRow tr = new TableRow();
                for (int j = 0; j <= data.GetUpperBound(1); j++)
                {
                    for (int k = 0; k <= data.GetUpperBound(2); k++)
                    {
                        //添加列
                        TableCell tc = new TableCell();
                        if (i == 0)
                        {
                            tc = new TableCell(new TableCellProperties(new TableCellWidth()
                            {
                                Width = "1250",
                                Type = TableWidthUnitValues.Dxa
                            }));
                        }
                        if (i == 1)
                        {
                            tc = new TableCell(new TableCellProperties(new TableCellWidth()
                            {
                                Width = "2000",
                                Type = TableWidthUnitValues.Dxa
                            }));
                        }
                        if (i == 2)
                        {
                            tc = new TableCell(new TableCellProperties(new TableCellWidth()
                            {
                                Width = "2600",
                                Type = TableWidthUnitValues.Dxa
                            }));
                        }
                        tc.Append(new Paragraph(new Run(new Text(data[i, j, k]))));

                        if (tc.TableCellProperties == null)
                            tc.PrependChild(new TableCellProperties());
                        tr.Append(tc);
                    }
                }
                table.Append(tr);
            }

            // No save here; in CreateWordprocessingDocument the package is written when its using
            // block ends.
            body.Append(new OpenXmlElement[] { table });
        }

        /// <summary>
        /// Creates a new .docx at filepath holding the report for completedprojects. After the
        /// header, Yianxiangmu is walked three times, and only items with IsCheck true take part.
        /// Each switch picks a handler from the Type string. The resulting order is all summaries,
        /// then all SignData tables, then all detail tables, each group in Yianxiangmu order. Once
        /// a summary handler has run, every later section is preceded by a page break, so the first
        /// section shares the page with the header.
        /// </summary>
        public static void CreateWordprocessingDocument(string filepath, CompletedProjects completedprojects)
        {
            // Nothing below calls Save; the parts are written when this using block disposes the
            // package.
            using (WordprocessingDocument document = WordprocessingDocument.Create(filepath, WordprocessingDocumentType.Document))
            {
                // FindResource throws when a key is missing from the application resources, so
                // every key read in this method must be defined. The language value chooses how
                // the Zhuchiren line is labelled.
                string languagetype = Application.Current.FindResource("language").ToString();
                MainDocumentPart mainPart = document.AddMainDocumentPart();
                mainPart.Document = new Document();

                // A new Document has no body, so one is created here, and every helper below
                // appends to it.
                Body body = mainPart.Document.AppendChild(new Body());

                // Each header line is a resource label, a full-width colon and one field of
                // completedprojects.
                AddText(body, string.Format("{0}：", Application.Current.FindResource("TxthuiyimingchengStr").ToString()) + completedprojects.Jinchengmingcheng);
                AddText(body, string.Format("{0}：", Application.Current.FindResource("TxthuiyibianhaoStr").ToString()) + completedprojects.Huiyibianhao);
                AddText(body, string.Format("{0}：", Application.Current.FindResource("TxthuiyishijianStr").ToString()) + completedprojects.Huiyishijian);
                // For 中文 the label is a fixed literal and for English it comes from a resource.
                // Any other language value writes no Zhuchiren line at all.
                if (languagetype == "中文")
                    AddText(body, "主 持 人：" + completedprojects.Zhuchiren);
                else if(languagetype == "English")
                    AddText(body, string.Format("{0}：", Application.Current.FindResource("TxtzhichirenStr").ToString()) + completedprojects.Zhuchiren);
                AddText(body, string.Format("{0}：", Application.Current.FindResource("TxthuiyidizhiStr").ToString()) + completedprojects.Huiyidizhi);
                // An empty paragraph separates the header lines from the first section.
                AddText(body, "");

                // Shared by all three loops and never reset. It becomes true after the first
                // summary handler runs, and from then on every new section begins on a new page.
                bool isflage = false;
                foreach (IsCheck ischeck in completedprojects.Yianxiangmu)
                {
                    if (ischeck.IsCheck == false)
                        continue;
                    // Type has to agree with the item's class: on a mismatch the as casts give
                    // null and the IsCheck read after them throws NullReferenceException. Type
                    // values not listed fall to default and add nothing.
                    switch (ischeck.Type)
                    {
                        case "签到":
                            if (isflage)
                                AddPage(body);
                            Qiandao qd = ischeck as Qiandao;
                            // This is the same flag already tested at the top of the loop, so the
                            // branch always runs once the cast succeeds.
                            if (qd.IsCheck)
                            {
                                AddSignText(body, qd);
                                isflage = true;
                            }
                            break;
                        case "表决":
                            if (isflage)
                                AddPage(body);
                            VoteCheck vc = ischeck as VoteCheck;
                            if (vc.IsCheck)
                            {
                                AddVoteText(body, vc);
                                isflage = true;
                            }
                            break;
                        case "评分":
                            if (isflage)
                                AddPage(body);
                            ScoreCheck sc = ischeck as ScoreCheck;
                            if (sc.IsCheck)
                            {
                                AddScoreText(body, sc);
                                isflage = true;
                            }
                            break;
                        case "人工":
                            if (isflage)
                                AddPage(body);
                            ArtificialCheck ac = ischeck as ArtificialCheck;
                            if (ac.IsCheck)
                            {
                                AddArtificialText(body, ac);
                                // isflage is set even when AddArtificialText returns early without
                                // writing anything, so the next section still gets a page break.
                                isflage = true;
                            }
                            break;
                        case "选举":
                            if (isflage)
                                AddPage(body);
                            ElectionCheck ec = ischeck as ElectionCheck;
                            if (ec.IsCheck)
                            {
                                AddElectionText(body, ec);
                                isflage = true;
                            }
                            break;
                        default:
                            break;
                    }
                }

                // Second walk. It handles VoteCheck, ScoreCheck and ElectionCheck items whose
                // Qiandao is itself checked and whose Yiqiandao is true. For each, it writes a
                // heading and a three-column table parsed from the SignData linked through the
                // item's view model. Qiandao and ArtificialCheck items add nothing here.
                foreach (IsCheck ischeck in completedprojects.Yianxiangmu)
                {
                    if (ischeck.IsCheck == false)
                        continue;
                    // Reset for each item so an earlier item's value cannot carry over; it stays
                    // false whenever Qiandao.IsCheck is false.
                    bool qdisin = false;
                    switch (ischeck.Type)
                    {
                        case "表决":
                            VoteCheck vc = ischeck as VoteCheck;
                            if (vc.Qiandao.IsCheck)
                            {
                                qdisin = vc.Qiandao.Yiqiandao;
                            }
                            if (qdisin)
                            {
                                if (isflage)
                                    AddPage(body);
                                AddText(body, Application.Current.FindResource("baobiaodaochuwendangneirongqiandaoxiangxixinxi").ToString());
                                // The view model supplies signID, and GetSignData pairs it with
                                // the item's JinchengID. On a null view model, break leaves the
                                // switch, not the foreach, so the walk moves on to the next item.
                                VoteViewPageViewModel vvpvm = App.SQL.GetVoteViewPageViewModel(vc.LeixingID, "");
                                if (vvpvm == null)
                                    break;
                                SignData sd = App.SQL.GetSignData(vvpvm.signID, vc.JinchengID);
                                // A missing SignData or an empty DetailedInformation skips the
                                // table for this item.
                                if (sd != null && sd.DetailedInformation != "")
                                {
                                    string detailedinformation = sd.DetailedInformation;
                                    // DetailedInformation holds one record per \r-separated
                                    // segment and three \t-separated fields per record. Empty
                                    // segments, such as the one after a trailing \r, are skipped
                                    // both when counting and when filling. For
                                    // "1\tA\tX\r2\tB\tY\r" the split gives three segments and
                                    // count is 2. data is then sized [3,1,3]: row 0 takes the
                                    // three resource headings, and rows 1 and 2 take the two
                                    // records.
                                    string[] strarr = detailedinformation.Split('\r');
                                    int count = strarr.Where(s => s != "").Count();
                                    //加入表头
                                    string[,,] data = new string[count + 1, 1, 3];
                                    int newcount = 0;
                                    data[newcount, 0, 0] = Application.Current.FindResource("baobiaodaochuwendangneirongid").ToString();
                                    data[newcount, 0, 1] = Application.Current.FindResource("baobiaodaochuwendangneirongxingming").ToString();
                                    data[newcount, 0, 2] = Application.Current.FindResource("baobiaodaochuwendangneirongqiandaoqingkuang").ToString();
                                    newcount++;
                                    // A record with fewer than three fields makes value[1] or
                                    // value[2] throw IndexOutOfRangeException; fields after the
                                    // third are ignored. Any exception inside this block,
                                    // including one from AddTable, is replaced by a plain
                                    // Exception with a fixed message and no inner exception.
                                    try
                                    {
                                        foreach (string str in strarr)
                                        {
                                            if (str == "")
                                                continue;
                                            string[] value = str.Split('\t');
                                            data[newcount, 0, 0] = value[0];
                                            data[newcount, 0, 1] = value[1];
                                            data[newcount, 0, 2] = value[2];
                                            newcount++;
                                        }
                                        AddTable(body, data);
                                    }
                                    catch
                                    {
                                        throw new Exception("签到数据损坏！");
                                    }
                                }
                            }
                            break;
                        case "评分":
                            ScoreCheck sc = ischeck as ScoreCheck;
                            if (sc.Qiandao.IsCheck)
                            {
                                qdisin = sc.Qiandao.Yiqiandao;
                            }
                            if (qdisin)
                            {
                                // Here the page break and heading come only after a non-null view
                                // model and a non-empty SignData are found, so an item without
                                // them adds nothing to the document.
                                ScoreViewPageViewModel svpvm = App.SQL.GetScoreViewPageViewModel(sc.LeixingID, "");
                                if (svpvm == null)
                                    break;
                                SignData sd = App.SQL.GetSignData(svpvm.signID, sc.JinchengID);
                                if (sd != null && sd.DetailedInformation != "")
                                {
                                    if (isflage)
                                        AddPage(body);
                                    AddText(body, Application.Current.FindResource("baobiaodaochuwendangneirongqiandaoxiangxixinxi").ToString());
                                    string detailedinformation = sd.DetailedInformation;
                                    string[] strarr = detailedinformation.Split('\r');
                                    int count = strarr.Where(s => s != "").Count();
                                    //加入表头
                                    string[,,] data = new string[count + 1, 1, 3];
                                    int newcount = 0;
                                    data[newcount, 0, 0] = Application.Current.FindResource("baobiaodaochuwendangneirongid").ToString();
                                    data[newcount, 0, 1] = Application.Current.FindResource("baobiaodaochuwendangneirongxingming").ToString();
                                    data[newcount, 0, 2] = Application.Current.FindResource("baobiaodaochuwendangneirongqiandaoqingkuang").ToString();
                                    newcount++;
                                    try
                                    {
                                        foreach (string str in strarr)
                                        {
                                            if (str == "")
                                                continue;
                                            string[] value = str.Split('\t');
                                            data[newcount, 0, 0] = value[0];
                                            data[newcount, 0, 1] = value[1];
                                            data[newcount, 0, 2] = value[2];
                                            newcount++;
                                        }
                                        AddTable(body, data);
                                    }
                                    catch
                                    {
                                        throw new Exception("签到数据损坏！");
                                    }
                                }
                            }
                            break;
                        // Same parsing and table as the ScoreCheck case, with the view model taken
                        // from GetElectionViewPageViewModel.
                        case "选举":
                            ElectionCheck ec = ischeck as ElectionCheck;
                            if (ec.Qiandao.IsCheck)
                            {
                                qdisin = ec.Qiandao.Yiqiandao;
                            }
                            if (qdisin)
                            {
                                ElectionViewPageViewModel evpvm = App.SQL.GetElectionViewPageViewModel(ec.LeixingID, "");
                                if (evpvm == null)
                                    break;
                                SignData sd = App.SQL.GetSignData(evpvm.signID, ec.JinchengID);
                                if (sd != null && sd.DetailedInformation != "")
                                {
                                    if (isflage)
                                        AddPage(body);
                                    AddText(body, Application.Current.FindResource("baobiaodaochuwendangneirongqiandaoxiangxixinxi").ToString());
                                    string detailedinformation = sd.DetailedInformation;
                                    string[] strarr = detailedinformation.Split('\r');
                                    int count = strarr.Where(s => s != "").Count();
                                    //加入表头
                                    string[,,] data = new string[count + 1, 1, 3];
                                    int newcount = 0;
                                    data[newcount, 0, 0] = Application.Current.FindResource("baobiaodaochuwendangneirongid").ToString();
                                    data[newcount, 0, 1] = Application.Current.FindResource("baobiaodaochuwendangneirongxingming").ToString();
                                    data[newcount, 0, 2] = Application.Current.FindResource("baobiaodaochuwendangneirongqiandaoqingkuang").ToString();
                                    newcount++;
                                    try
                                    {
                                        foreach (string str in strarr)
                                        {
                                            if (str == "")
                                                continue;
                                            string[] value = str.Split('\t');
                                            data[newcount, 0, 0] = value[0];
                                            data[newcount, 0, 1] = value[1];
                                            data[newcount, 0, 2] = value[2];
                                            newcount++;
                                        }
                                        AddTable(body, data);
                                    }
                                    catch
                                    {
                                        throw new Exception("签到数据损坏！");
                                    }
                                }
                            }
                            break;
                        default:
                            break;

                    }
                }

                // Third walk. It handles VoteCheck, ScoreCheck and ElectionCheck items with
                // Detailedinformation set. It reads the item's own result data by LeixingID and
                // JinchengID, with no view model involved, then writes a heading and a table
                // parsed in the same \r and \t record format as the SignData tables.
                foreach (IsCheck ischeck in completedprojects.Yianxiangmu)
                {
                    if (ischeck.IsCheck == false)
                        continue;
                    switch (ischeck.Type)
                    {
                        case "表决":
                            VoteCheck vc = ischeck as VoteCheck;
                            if (vc.Detailedinformation)
                            {
                                // A null VoteData or an empty DetailedInformation writes neither
                                // the page break nor the heading.
                                VoteData vd = App.SQL.GetVoteData(vc.LeixingID, vc.JinchengID);
                                if (vd != null && vd.DetailedInformation != "")
                                {
                                    if (isflage)
                                        AddPage(body);
                                    AddText(body, Application.Current.FindResource("baobiaodaochuwendangneirongbiaojuexiangxixinxi").ToString());
                                    string detailedinformation = vd.DetailedInformation;
                                    string[] strarr = detailedinformation.Split('\r');
                                    int count = strarr.Where(s => s != "").Count();
                                    //加入表头
                                    string[,,] data = new string[count + 1, 1, 3];
                                    int newcount = 0;
                                    data[newcount, 0, 0] = Application.Current.FindResource("baobiaodaochuwendangneirongid").ToString();
                                    data[newcount, 0, 1] = Application.Current.FindResource("baobiaodaochuwendangneirongxingming").ToString();
                                    // The third column heading uses the same resource key in the
                                    // vote, score and election detail tables.
                                    data[newcount, 0, 2] = Application.Current.FindResource("baobiaodaochuwendangneirongtoupiaojutiqingkuang").ToString();
                                    newcount++;
                                    try
                                    {
                                        foreach (string str in strarr)
                                        {
                                            if (str == "")
                                                continue;
                                            string[] value = str.Split('\t');
                                            data[newcount, 0, 0] = value[0];
                                            data[newcount, 0, 1] = value[1];
                                            data[newcount, 0, 2] = value[2];
                                            newcount++;
                                        }
                                        AddTable(body, data);
                                    }
                                    catch
                                    {
                                        throw new Exception("签到数据损坏！");
                                    }
                                }
                            }
                            break;
                        case "评分":
                            ScoreCheck sc = ischeck as ScoreCheck;
                            if (sc.Detailedinformation)
                            {
                                ScoreData sd = App.SQL.GetScoreData(sc.LeixingID, sc.JinchengID);
                                if (sd != null && sd.DetailedInformation != "")
                                {
                                    if (isflage)
                                        AddPage(body);
                                    AddText(body, Application.Current.FindResource("baobiaodaochuwendangneirongpingfenxiangxixinxi").ToString());
                                    string detailedinformation = sd.DetailedInformation;
                                    string[] strarr = detailedinformation.Split('\r');
                                    int count = strarr.Where(s => s != "").Count();
                                    //加入表头
                                    string[,,] data = new string[count + 1, 1, 3];
                                    int newcount = 0;
                                    data[newcount, 0, 0] = Application.Current.FindResource("baobiaodaochuwendangneirongid").ToString();
                                    data[newcount, 0, 1] = Application.Current.FindResource("baobiaodaochuwendangneirongxingming").ToString();
                                    data[newcount, 0, 2] = Application.Current.FindResource("baobiaodaochuwendangneirongtoupiaojutiqingkuang").ToString();
                                    newcount++;
                                    try
                                    {
                                        foreach (string str in strarr)
                                        {
                                            if (str == "")
                                                continue;
                                            string[] value = str.Split('\t');
                                            data[newcount, 0, 0] = value[0];
                                            data[newcount, 0, 1] = value[1];
                                            data[newcount, 0, 2] = value[2];
                                            newcount++;
                                        }
                                        AddTable(body, data);
                                    }
                                    catch
                                    {
                                        throw new Exception("签到数据损坏！");
                                    }
                                }
                            }
                            break;
                        case "选举":
                            ElectionCheck ec = ischeck as ElectionCheck;
                            if (ec.Detailedinformation)
                            {
                                ElectionData ed = App.SQL.GetElectionData(ec.LeixingID, ec.JinchengID);
                                if (ed != null && ed.DetailedInformation != "")
                                {
                                    if (isflage)
                                        AddPage(body);
                                    AddText(body, Application.Current.FindResource("baobiaodaochuwendangneirongxuanjuxiangxixinxi").ToString());
                                    string detailedinformation = ed.DetailedInformation;
                                    string[] strarr = detailedinformation.Split('\r');
                                    int count = strarr.Where(s => s != "").Count();
                                    //加入表头
                                    string[,,] data = new string[count + 1, 1, 3];
                                    int newcount = 0;
                                    data[newcount, 0, 0] = Application.Current.FindResource("baobiaodaochuwendangneirongid").ToString();
                                    data[newcount, 0, 1] = Application.Current.FindResource("baobiaodaochuwendangneirongxingming").ToString();
                                    data[newcount, 0, 2] = Application.Current.FindResource("baobiaodaochuwendangneirongtoupiaojutiqingkuang").ToString();
                                    newcount++;
                                    try
                                    {
                                        foreach (string str in strarr)
                                        {
                                            if (str == "")
                                                continue;
                                            string[] value = str.Split('\t');
                                            data[newcount, 0, 0] = value[0];
                                            data[newcount, 0, 1] = value[1];
                                            data[newcount, 0, 2] = value[2];
                                            newcount++;
                                        }
                                        AddTable(body, data);
                                    }
                                    catch
                                    {
                                        throw new Exception("签到数据损坏！");
                                    }
                                }
                            }
                            break;
                        default:
                            break;

                    }


                }
            }
        }

        /// <summary>
        /// Writes the summary for a Qiandao item, only when Qiandaojieguo is set. It writes one
        /// unindented line with the heading, the NumberShouldBeString_End label and Yingdao, then
        /// indented lines for Yidao, Weidao and a verdict. Both records are fetched before the flag
        /// is tested, and both must be non-null when it is set.
        /// </summary>
        public static void AddSignText(Body body,Qiandao qiandao)
        {
            SignData signdata = App.SQL.GetSignData(qiandao.LeixingID, qiandao.JinchengID);
            SignSetModel signsetmodel = App.SQL.GetSignSetModel(qiandao.LeixingID, "");
            if (qiandao.Qiandaojieguo)
            {
                string yingdao = Application.Current.FindResource("baobiaodaochuwendangneirongqiandaoxinxi").ToString() + signsetmodel.NumberShouldBeString_End + ":" + signdata.Yingdao.ToString() + Application.Current.FindResource("baobiaodaochuwendangneirongren").ToString();
                AddText(body, yingdao);
                string yidao = signsetmodel.ArrivedNumberString_End + ":" + signdata.Yidao.ToString() + Application.Current.FindResource("baobiaodaochuwendangneirongren").ToString();
                // The indented overload asks for a first-line indent of 500 hundredths of a
                // character, so 5 characters, and 1200 dxa, so 60 pt, and keeps spaces in the
                // text.
                AddText(body, yidao, 500, "1200");
                string weidao = signsetmodel.NoArrivedNumberString_End + ":" + signdata.Weidao.ToString() + Application.Current.FindResource("baobiaodaochuwendangneirongren").ToString();
                AddText(body, weidao, 500, "1200");
                // With Yingdao at 0 the rate would be 0/0, which is NaN in double arithmetic, so
                // this case is treated as a pass without dividing.
                if (signdata.Yingdao != 0)
                {
                    // A percentage compared against Tongguolv on a 0 to 100 scale. Yidao 30 of
                    // Yingdao 40 gives 75, which meets a Tongguolv of 66 and writes Tongguowenben;
                    // 20 of 40 gives 50 and writes Butongguo. The double casts keep the fraction
                    // that whole-number division would drop.
                    double tongguolv = ((double)signdata.Yidao / (double)signdata.Yingdao) * 100;
                    if (tongguolv >= signsetmodel.Tongguolv)
                    {
                        string tongguowenben = signsetmodel.Tongguowenben;
                        AddText(body, tongguowenben, 500, "1200");
                    }
                    else
                    {
                        string butongguo = signsetmodel.Butongguo;
                        AddText(body, butongguo, 500, "1200");
                    }
                }
                else
                {
                    string tongguowenben = signsetmodel.Tongguowenben;
                    AddText(body, tongguowenben, 500, "1200");
                }
            }
        }

        /// <summary>
        /// Writes a VoteCheck summary in this order: optional title and body from the view model,
        /// optional SignData counts, optional counts per choice, the Tongguolv line, optional total
        /// voters and an optional verdict. The view model and VoteData are dereferenced without
        /// checks, so both lookups must succeed.
        /// </summary>
        public static void AddVoteText(Body body, VoteCheck votecheck)
        {
            VoteViewPageViewModel vvpvm = App.SQL.GetVoteViewPageViewModel(votecheck.LeixingID, "");
            SignData signdata = null;
            // signdata stays null when signID is null or empty, and that null is what skips the
            // SignData lines below even when Qiandaojieguo is set.
            if (vvpvm.signID != null && vvpvm.signID != "")
                signdata = App.SQL.GetSignData(vvpvm.signID, votecheck.JinchengID);
            // Looked up even for an empty signID; the result is read only inside the signdata
            // block, where it must be non-null.
            SignSetModel signsetmodel = App.SQL.GetSignSetModel(vvpvm.signID, "");
            VoteData votedata = App.SQL.GetVoteData(votecheck.LeixingID, votecheck.JinchengID);

            if (votecheck.Biaoti)
            {
                string biaoti = Application.Current.FindResource("baobiaodaochuwendangneirongbiaojuebiaoti").ToString() + vvpvm.TitleString_End;
                AddText(body, biaoti);
            }
            if (votecheck.Zhengwen)
            {
                string zhengwen = Application.Current.FindResource("baobiaodaochuwendangneirongbiaojuezhengwen").ToString() + vvpvm.TextInstead_End;
                AddText(body, zhengwen);
            }
            if (votecheck.Qiandao.Qiandaojieguo && signdata != null)
            {
                string yingdao = Application.Current.FindResource("baobiaodaochuwendangneirongqiandaoxinxi").ToString() + signsetmodel.NumberShouldBeString_End + ":" + signdata.Yingdao.ToString() + Application.Current.FindResource("baobiaodaochuwendangneirongren").ToString();
                AddText(body, yingdao);
                string yidao = signsetmodel.ArrivedNumberString_End + ":" + signdata.Yidao.ToString() + Application.Current.FindResource("baobiaodaochuwendangneirongren").ToString();
                AddText(body, yidao, 500, "1200");
                string weidao = signsetmodel.NoArrivedNumberString_End + ":" + signdata.Weidao.ToString() + Application.Current.FindResource("baobiaodaochuwendangneirongren").ToString();
                AddText(body, weidao, 500, "1200");
            }
            if (votecheck.Biaojuejieguo)
            {
                string zancheng = Application.Current.FindResource("baobiaodaochuwendangneirongbiaojuejieguo").ToString() + vvpvm.AgreeString_End + votedata.Zancheng.ToString() + string.Format(" {0}", Application.Current.FindResource("baobiaodaochuwendangneirongren").ToString());
                AddText(body, zancheng);
                string fandui = vvpvm.OpposeString_End + votedata.Fandui.ToString() + string.Format(" {0}", Application.Current.FindResource("baobiaodaochuwendangneirongren").ToString());
                AddText(body, fandui, 500, "1200");
                string qiquan = vvpvm.Abstentionstring_End + votedata.Qiquan.ToString() + string.Format(" {0}", Application.Current.FindResource("baobiaodaochuwendangneirongren").ToString());
                AddText(body, qiquan, 500, "1200");
            }
            // Written every time, whatever the VoteCheck flags say, with the stored Tongguolv
            // followed by a percent sign.
            string tongguolv = Application.Current.FindResource("baobiaodaochuwendangneirongtongguolv").ToString()+ votedata.Tongguolv + " %";
            AddText(body, tongguolv);

            if (votecheck.Toupiaorenshu)
            {
                // The total is Yitoupiao plus Weitoupiao; 18 and 2 give 20.
                string zongrenshu = vvpvm.Toupiaozsstring + (votedata.Yitoupiao + votedata.Weitoupiao).ToString() + string.Format(" {0}", Application.Current.FindResource("baobiaodaochuwendangneirongren").ToString());
                AddText(body, zongrenshu);
            }
            if (votecheck.Shifoutongguo)
            {
                // Jisuanfangshi picks the base that Zancheng is measured against: 0 uses Yingdao,
                // 1 uses Qiandaorenshu and 2 uses Shoudongshuru. Any other value writes no
                // verdict. The float cast makes the division fractional, so Zancheng 7 over a base
                // of 10 gives 70, which meets a Tongguolv of 66 and writes Shifoutgstring. A base
                // of 0 short-circuits the test and writes Butongguostring.
                switch (votedata.Jisuanfangshi)
                {
                    case 0:
                        if (votedata.Yingdao != 0 && votedata.Zancheng / (float)votedata.Yingdao * 100 >= votedata.Tongguolv)
                        {
                            string shifoutongguo = vvpvm.Shifoutgstring;
                            AddText(body, shifoutongguo);
                        }
                        else
                        {
                            string butongguo = vvpvm.Butongguostring;
                            AddText(body, butongguo);
                        }

                        break;
                    case 1:
                        if (votedata.Qiandaorenshu != 0 && votedata.Zancheng / (float)votedata.Qiandaorenshu * 100 >= votedata.Tongguolv)
                        {
                            string shifoutongguo = vvpvm.Shifoutgstring;
                            AddText(body, shifoutongguo);
                        }
                        else
                        {
                            string butongguo = vvpvm.Butongguostring;
                            AddText(body, butongguo);
                        }
                        break;
                    case 2:
                        if (votedata.Shoudongshuru != 0 && votedata.Zancheng / (float)votedata.Shoudongshuru * 100 >= votedata.Tongguolv)
                        {
                            string shifoutongguo = vvpvm.Shifoutgstring;
                            AddText(body, shifoutongguo);
                        }
                        else
                        {
                            string butongguo = vvpvm.Butongguostring;
                            AddText(body, butongguo);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Writes a ScoreCheck summary with the same structure as AddVoteText. It writes optional
        /// title and body, then SignData lines when Qiandaojieguo is set and a non-empty signID
        /// produced SignData, then Zongfen, Pingjunfen and Zongrenshu lines as their flags ask. The
        /// view model and ScoreData are used without null checks, so both lookups must succeed.
        /// </summary>
        public static void AddScoreText(Body body, ScoreCheck scorecheck)
        {
            ScoreViewPageViewModel svpvm = App.SQL.GetScoreViewPageViewModel(scorecheck.LeixingID, "");
            SignData signdata = null;
            if (svpvm.signID != null && svpvm.signID != "")
                signdata = App.SQL.GetSignData(svpvm.signID, scorecheck.JinchengID);
            SignSetModel signsetmodel = App.SQL.GetSignSetModel(svpvm.signID, "");
            ScoreData scoredata = App.SQL.GetScoreData(scorecheck.LeixingID, scorecheck.JinchengID);

            if (scorecheck.Biaoti)
            {
                string biaoti = Application.Current.FindResource("baobiaodaochuwendangneirongpingfenbiaoti").ToString() + svpvm.TitleString_End;
                AddText(body, biaoti);
            }
            if (scorecheck.Zhengwen)
            {
                string zhengwen = Application.Current.FindResource("baobiaodaochuwendangneirongpingfenzhengwen").ToString() + svpvm.TextInstead_End;
                AddText(body, zhengwen);
            }
            if (scorecheck.Qiandao.Qiandaojieguo && signdata != null)
            {
                // Unlike AddSignText, the unit text here is preceded by a space.
                string yingdao = Application.Current.FindResource("baobiaodaochuwendangneirongqiandaoxinxi").ToString() + signsetmodel.NumberShouldBeString_End + ":" + signdata.Yingdao.ToString() + string.Format(" {0}", Application.Current.FindResource("baobiaodaochuwendangneirongren").ToString());
                AddText(body, yingdao);
                string yidao = signsetmodel.ArrivedNumberString_End + ":" + signdata.Yidao.ToString() + string.Format(" {0}", Application.Current.FindResource("baobiaodaochuwendangneirongren").ToString());
                AddText(body, yidao, 500, "1200");
                string weidao = signsetmodel.NoArrivedNumberString_End + ":" + signdata.Weidao.ToString() + string.Format(" {0}", Application.Current.FindResource("baobiaodaochuwendangneirongren").ToString());
                AddText(body, weidao, 500, "1200");
            }
            if (scorecheck.Zongfenshu)
            {
                string zongfenshu = Application.Current.FindResource("baobiaodaochuwendangneirongzongfenshu").ToString() + scoredata.Zongfen.ToString() + string.Format(" {0}", Application.Current.FindResource("baobiaodaochuwendangneirongfen").ToString());
                AddText(body, zongfenshu);
            }
            if (scorecheck.Pingjunfen)
            {
                string pingjunfen = Application.Current.FindResource("baobiaodaochuwendangneirongpingjunfen").ToString() + scoredata.Pingjunfen.ToString() + string.Format(" {0}", Application.Current.FindResource("baobiaodaochuwendangneirongfen").ToString());
                AddText(body, pingjunfen);
            }
            if (scorecheck.Zongrenshu)
            {
                string zongrenshu = Application.Current.FindResource("baobiaodaochuwendangneirongzongrenshu").ToString() + scoredata.Zongrenshu.ToString() + string.Format(" {0}", Application.Current.FindResource("baobiaodaochuwendangneirongfen").ToString());
                AddText(body, zongrenshu);
            }
        }

        /// <summary>
        /// Writes an ArtificialCheck summary: optional title and body, then, when Changpiaojieguo
        /// is set, one line per Houxuanlist entry with Name and Number, highest Number first. The
        /// view model must be found. If there is no ArtificialData for JinchengID and the view
        /// model's ID, nothing is written, not even the title.
        /// </summary>
        public static void AddArtificialText(Body body, ArtificialCheck artificialcheck)
        {
            ArtificialViewPageViewModel avpvm = App.SQL.GetArtificialViewPageViewModelformID(artificialcheck.LeixingID);
            ArtificialData artificialdata = App.SQL.GetArtificialData( artificialcheck.JinchengID,avpvm.ID);
            if (artificialdata == null)
                return;
            if (artificialcheck.Biaoti)
            {
                string biaoti = string.Format("{0}", Application.Current.FindResource("baobiaodaochuwendangneirongrengongchangpiaobiaoti").ToString()) + avpvm.TitleString_End;
                AddText(body, biaoti);
            }
            if (artificialcheck.Zhengwen)
            {
                string zhengwen = string.Format("{0}", Application.Current.FindResource("baobiaodaochuwendangneirongrengongchangpiaozhengwen").ToString()) + avpvm.TextInstead_End;
                AddText(body, zhengwen);
            }

            if (artificialcheck.Changpiaojieguo)
            {
                bool isfrist = false;
                // ToArray makes a separate array, so the sort reorders only this copy and leaves
                // Houxuanlist as it was.
                Personnel[] genepers = artificialdata.Houxuanlist.ToArray();
                SortPersonnel(genepers);
                for (int i = 0; i < genepers.Length; i++)
                {
                    // Only the first line carries the heading and no indent. Later lines start
                    // with two spaces and get a first-line indent of 600 hundredths of a character
                    // and 1440 dxa (72 pt); that AddText overload keeps the leading spaces.
                    if (!isfrist)
                    {
                        string changpiao = string.Format("{0}", Application.Current.FindResource("baobiaodaochuwendangneirongrengongchangpiaojieshu").ToString()) + genepers[i].Name + " " + genepers[i].Number + Application.Current.FindResource("baobiaodaochuwendangneipiao").ToString();
                        AddText(body, changpiao);
                        isfrist = true;
                    }
                    else
                    {
                        string changpiao = "  " + genepers[i].Name + " " + genepers[i].Number + Application.Current.FindResource("baobiaodaochuwendangneipiao").ToString();
                        AddText(body, changpiao, 600, "1440");
                    }
                }
            }
        }

        /// <summary>
        /// Sorts in place by Number, largest first, using a bubble sort: pass i moves the largest
        /// remaining entry from the end down to position i. Swaps happen only when one value is
        /// strictly greater, so equal Numbers keep their input order. For Numbers 3, 5, 5, 1 the
        /// result is 5, 5, 3, 1. An empty array passes through unchanged; a null element would
        /// throw.
        /// </summary>
        private static void SortPersonnel(Personnel[] ps)
        {
            int end = ps.Length;
            for (int i = 0; i < end; i++)
            {
                for (int j = end - 1; j > i; j--)
                {
                    if (ps[j].Number > ps[j - 1].Number)
                    {
                        Personnel temp = ps[j - 1];
                        ps[j - 1] = ps[j];
                        ps[j] = temp;
                    }
                }
            }
        }

        /// <summary>
        /// Writes an ElectionCheck summary: optional title, SignData lines as in AddVoteText and,
        /// when Suoyouxiangmu is set, the top candidates by vote count, up to XuanjuModel lines.
        /// Houxuanxiangmu maps a 1-based candidate number, stored as text, to its vote count. That
        /// number minus one indexes Houxuanmingcheng for the name.
        /// </summary>
        public static void AddElectionText(Body body, ElectionCheck electioncheck)
        {
            ElectionViewPageViewModel evpvm = App.SQL.GetElectionViewPageViewModel(electioncheck.LeixingID, "");
            SignData signdata = null;
            if (evpvm.signID != null && evpvm.signID != "")
                signdata = App.SQL.GetSignData(evpvm.signID, electioncheck.JinchengID);
            SignSetModel signsetmodel = App.SQL.GetSignSetModel(evpvm.signID, "");
            ElectionData electiondata = App.SQL.GetElectionData(electioncheck.LeixingID, electioncheck.JinchengID);

            if (electioncheck.Biaoti)
            {
                string biaoti = Application.Current.FindResource("baobiaodaochuwendangneirongxuanjubiaoti").ToString() + evpvm.TitleString_End;
                AddText(body, biaoti);
            }
            if (electioncheck.Qiandao.Qiandaojieguo && signdata != null)
            {
                string yingdao = Application.Current.FindResource("baobiaodaochuwendangneirongqiandaoxinxi").ToString() + signsetmodel.NumberShouldBeString_End + ":" + signdata.Yingdao.ToString() + Application.Current.FindResource("baobiaodaochuwendangneirongren").ToString();
                AddText(body, yingdao);
                string yidao = signsetmodel.ArrivedNumberString_End + ":" + signdata.Yidao.ToString() + Application.Current.FindResource("baobiaodaochuwendangneirongren").ToString();
                AddText(body, yidao, 500, "1200");
                string weidao = signsetmodel.NoArrivedNumberString_End + ":" + signdata.Weidao.ToString() + Application.Current.FindResource("baobiaodaochuwendangneirongren").ToString();
                AddText(body, weidao, 500, "1200");
            }
            // Stays empty unless both Suoyouxiangmu and Zuigaopiaoshu are set; with only
            // Zuigaopiaoshu set, the AddText at the end writes an empty paragraph.
            string max = "";
            if (electioncheck.Suoyouxiangmu)
            {
                Dictionary<string, int>.ValueCollection valueCol = electiondata.Houxuanxiangmu.Values;
                int[] array = valueCol.ToArray();
                // Ascending sort of the counts. The code reads indexes 4 down to 0, so
                // Houxuanxiangmu needs at least five entries or IndexOutOfRangeException follows,
                // and array[4] is the largest count only when there are exactly five.
                Array.Sort(array);

                if (electioncheck.Zuigaopiaoshu)
                {
                    string maxstring = evpvm.ThehighestString + "  ";
                    bool isfrist = false;
                    foreach (KeyValuePair<string, int> keyvalue in electiondata.Houxuanxiangmu)
                    {
                        // Every candidate whose count equals array[4] is named, in dictionary
                        // enumeration order. For counts {1:9, 2:4, 3:9, 4:1, 5:0}, sorted to 0, 1,
                        // 4, 9, 9, the line names candidates 1 and 3.
                        if (keyvalue.Value == array[4])
                        {
                            if (!isfrist)
                            {
                                // Int32.Parse throws FormatException for a non-numeric key, and a
                                // key of 0 or one past the length of Houxuanmingcheng throws when
                                // indexing.
                                maxstring += electiondata.Houxuanmingcheng[Int32.Parse(keyvalue.Key) - 1];
                                isfrist = true;
                            }
                            else
                            {
                                // Names after the first are joined with the 、 separator and no
                                // spaces.
                                maxstring += "、";
                                maxstring += electiondata.Houxuanmingcheng[Int32.Parse(keyvalue.Key) - 1];
                            }
                        }
                    }
                    max = maxstring;
                }
                // end counts printed lines against XuanjuModel. With the counts from the example
                // above and XuanjuModel 2, i = 4 matches the value 9, candidates 1 and 3 are
                // printed, end reaches 2, and both loops stop. A XuanjuModel of 0 prints nothing.
                int end = 0;
                List<string> rstring = new List<string>();
                bool isfist = false;

                // This walks the sorted counts from highest to lowest and prints candidates until
                // XuanjuModel of them have been written. When two candidates share a count, that
                // value appears twice in the array, so the same scan repeats. The check on
                // rstring stops a name that was already printed from being printed again.
                for (int i = 4; i >= 0; i--)
                {
                    if (end == electiondata.XuanjuModel)
                        break;
                    foreach (KeyValuePair<string, int> keyvalue in electiondata.Houxuanxiangmu)
                    {
                        if (keyvalue.Value == array[i])
                        {
                            // rstring only serves as a set of printed names, matched whole.
                            if (!rstring.Contains(electiondata.Houxuanmingcheng[Int32.Parse(keyvalue.Key) - 1]))
                            {
                                rstring.Add(electiondata.Houxuanmingcheng[Int32.Parse(keyvalue.Key) - 1]);
                                string tstring = "";
                                // tstring starts empty for each name, so only the first printed
                                // line gets the heading resource and no indent. Later lines hold
                                // just the name, two spaces and the count, and are indented.
                                if (!isfist)
                                {
                                    tstring = Application.Current.FindResource("baobiaodaochuwendangneirongtoupiaoqingkuang").ToString();
                                    tstring = tstring + electiondata.Houxuanmingcheng[Int32.Parse(keyvalue.Key) - 1]
                                        + "  " + keyvalue.Value.ToString() + Application.Current.FindResource("baobiaodaochuwendangneipiao").ToString();
                                    AddText(body, tstring);
                                    isfist = true;
                                }
                                else
                                {
                                    tstring = tstring + electiondata.Houxuanmingcheng[Int32.Parse(keyvalue.Key) - 1]
                                        + "  " + keyvalue.Value.ToString() + Application.Current.FindResource("baobiaodaochuwendangneipiao").ToString();
                                    AddText(body, tstring, 500, "1200");
                                }
                                end++;
                                // This break leaves only the foreach; the check at the top of the
                                // for loop then ends the outer loop.
                                if (end == electiondata.XuanjuModel)
                                    break;
                            }
                        }
                    }
                }
            }
            // Placed after the listing, so the highest-vote line comes after the per-candidate
            // lines.
            if (electioncheck.Zuigaopiaoshu)
            {
                AddText(body, max);
            }
        }
        /// <summary>
        /// Appends a paragraph whose only run holds a page break, so content added after it starts
        /// on a new page.
        /// </summary>
        public static void AddPage(Body body)
        {
            Paragraph pargraph = body.AppendChild(new Paragraph());
            Run run = pargraph.AppendChild(new Run());
            run.AppendChild(new Break() { Type = BreakValues.Page });
        }

        /// <summary>
        /// An unindented line with the shared paragraph and run formatting. The Text has no Space =
        /// Preserve, so Word may drop leading or trailing spaces in txt.
        /// </summary>
        public static void AddText(Body body, string txt)
        {
            Paragraph pargraph = NewParagraph(body);
            Run run = NewRun(pargraph);
            run.AppendChild(new Text(txt));
        }

        /// <summary>
        /// linechars is the first-line indent in hundredths of a character and line is the same
        /// indent in dxa, so 500 and 1200 ask for 5 characters and 60 pt. Space = Preserve keeps
        /// leading spaces, such as the two that AddArtificialText puts before later names.
        /// </summary>
        public static void AddText(Body body, string txt, int linechars, string line)
        {
            Paragraph pargraph = NewParagraph(body, linechars, line);
            Run run = NewRun(pargraph);
            run.AppendChild(new Text(txt) { Space = SpaceProcessingModeValues.Preserve });
        }

        /// <summary>
        /// Appends an empty paragraph with line spacing 360 under the Auto rule. Auto spacing is
        /// measured in 240ths of a line, so this is 1.5 lines.
        /// </summary>
        public static Paragraph NewParagraph(Body body)
        {
            return body.AppendChild(new Paragraph()
            {
                ParagraphProperties = new ParagraphProperties(
                            new SpacingBetweenLines
                            {
                                Line = "360",
                                LineRule = LineSpacingRuleValues.Auto
                            })
            });
        }

        /// <summary>
        /// Same line spacing as the other overload, plus a first-line indent given in both
        /// character units and dxa.
        /// </summary>
        public static Paragraph NewParagraph(Body body,int linechars,string line)
        {
            return body.AppendChild(new Paragraph()
            {
                ParagraphProperties = new ParagraphProperties
                {
                    Indentation = new Indentation
                    {
                        FirstLineChars = linechars,
                        FirstLine = line
                    },
                    SpacingBetweenLines = new SpacingBetweenLines
                    {
                        Line = "360",
                        LineRule = LineSpacingRuleValues.Auto
                    }
                }
            });
        }

        /// <summary>
        /// Gives every report run the same explicit formatting, whatever the document defaults are:
        /// bold off, black text and size 24 half-points, so 12 pt. The font name is set only for
        /// the Ascii slot, which Word applies to characters in the ASCII range; other scripts are
        /// left to the document defaults.
        /// </summary>
        public static Run NewRun(Paragraph para)
        {
            return para.AppendChild(
                new Run
                {
                    RunProperties = new RunProperties
                    {
                        Bold = new Bold() { Val = false },
                        Color = new Color { Val = "000000" },
                        RunFonts = new RunFonts { Ascii = "宋体" },
                        FontSize = new FontSize { Val = "24" }
                    }
                });
        }
    }
}
