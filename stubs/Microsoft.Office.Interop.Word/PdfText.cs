// Part of the stand-in for Microsoft Word (see Word.cs): what Document.SaveAs(…, wdFormatPDF) does
// instead of Word. It writes the opened .docx as plain text on A4 pages of a PDF through PDFsharp:
// one line per paragraph, a table row as one line with its cells joined by tabs, page breaks kept;
// no styles, pictures or borders. The text is set in the first font file that exists of
// %WINDIR%\Fonts\simhei.ttf (Windows) and Debian's fonts-arphic-gbsn00lp gbsn00lp.ttf,
// both holding Chinese and Latin glyphs. No WPF type is used here, so this runs under Mono as well.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    internal static class PdfText
    {
        /// <summary>Stands in the line list for a page break.</summary>
        internal const string PageBreak = null;

        private const double Margin = 56.7;     // 2 cm
        private const double FontSize = 12;     // the report's runs are 12 pt
        private const double TabStop = 72;      // a tab moves on to the next inch

        private static readonly ChineseFontResolver resolver = new ChineseFontResolver();

        /// <summary>
        /// The body's text in reading order: a paragraph gives its lines (a line break starts a new
        /// one, a tab stays a tab), a table gives one line per row with the cells' text joined by
        /// tabs, and a page break gives PageBreak. A paragraph that holds only a page break gives
        /// only the break.
        /// </summary>
        internal static List<string> ReadLines(W.Body body)
        {
            List<string> lines = new List<string>();
            foreach (OpenXmlElement element in body.Elements())
            {
                if (element is W.Paragraph)
                {
                    ReadParagraph((W.Paragraph)element, lines);
                }
                else if (element is W.Table)
                {
                    foreach (W.TableRow row in element.Descendants<W.TableRow>())
                    {
                        lines.Add(string.Join("\t", row.Elements<W.TableCell>()
                            .Select(c => string.Join(" ", c.Elements<W.Paragraph>().Select(p => p.InnerText)))));
                    }
                }
                else
                {
                    foreach (W.Paragraph p in element.Descendants<W.Paragraph>())
                        ReadParagraph(p, lines);
                }
            }
            return lines;
        }

        private static void ReadParagraph(W.Paragraph paragraph, List<string> lines)
        {
            StringBuilder line = new StringBuilder();
            bool pagebreak = false;
            foreach (OpenXmlElement e in paragraph.Descendants())
            {
                if (e is W.Text)
                    line.Append(((W.Text)e).Text);
                else if (e is W.TabChar)
                    line.Append('\t');
                else if (e is W.Break || e is W.CarriageReturn)
                {
                    W.Break br = e as W.Break;
                    if (br != null && br.Type != null && br.Type.Value == W.BreakValues.Page)
                    {
                        if (line.Length > 0)
                            lines.Add(line.ToString());
                        lines.Add(PageBreak);
                        pagebreak = true;
                    }
                    else
                    {
                        lines.Add(line.ToString());
                    }
                    line.Clear();
                }
            }
            if (line.Length > 0 || !pagebreak)
                lines.Add(line.ToString());
        }

        /// <summary>
        /// Writes the lines on A4 pages (2 cm margins, 12 pt, 1.5 line spacing), wrapping a line
        /// that is wider than the page at the character where it no longer fits.
        /// </summary>
        internal static void Write(string path, List<string> lines)
        {
            if (GlobalFontSettings.FontResolver != resolver)
                GlobalFontSettings.FontResolver = resolver;
            XFont font = new XFont(ChineseFontResolver.FaceName, FontSize, XFontStyleEx.Regular,
                new XPdfFontOptions(PdfFontEncoding.Unicode));
            double lineheight = font.GetHeight() * 1.5;

            using (PdfDocument pdf = new PdfDocument())
            {
                XGraphics gfx = null;
                double width = 0, bottom = 0, y = 0;
                Action newpage = () =>
                {
                    if (gfx != null)
                        gfx.Dispose();
                    PdfPage page = pdf.AddPage();
                    page.Size = PageSize.A4;
                    gfx = XGraphics.FromPdfPage(page);
                    width = page.Width.Point - 2 * Margin;
                    bottom = page.Height.Point - Margin;
                    y = Margin;
                };
                Action newline = () => y += lineheight;
                newpage();
                foreach (string line in lines)
                {
                    if (line == PageBreak)
                    {
                        newpage();
                        continue;
                    }
                    StringBuilder run = new StringBuilder();
                    double x = 0, runx = 0;
                    Action flush = () =>
                    {
                        if (run.Length == 0)
                            return;
                        if (y + lineheight > bottom)
                            newpage();
                        gfx.DrawString(run.ToString(), font, XBrushes.Black, Margin + runx, y, XStringFormats.TopLeft);
                        run.Clear();
                    };
                    for (int i = 0; i < line.Length; i++)
                    {
                        if (line[i] == '\t')
                        {
                            flush();
                            x = (Math.Floor(x / TabStop) + 1) * TabStop;
                            if (x >= width)
                            {
                                newline();
                                x = 0;
                            }
                            runx = x;
                            continue;
                        }
                        string ch = char.IsSurrogatePair(line, i) ? line.Substring(i++, 2) : line[i].ToString();
                        double w = gfx.MeasureString(ch, font).Width;
                        if (x > 0 && x + w > width)
                        {
                            flush();
                            newline();
                            x = 0;
                            runx = 0;
                        }
                        run.Append(ch);
                        x += w;
                    }
                    flush();
                    newline();
                }
                gfx.Dispose();
                pdf.Save(path);
            }
        }

        /// <summary>
        /// Gives PDFsharp one TrueType font with Chinese glyphs for every family and style asked for.
        /// </summary>
        private class ChineseFontResolver : IFontResolver
        {
            internal const string FaceName = "ChineseText";

            private static readonly string[] files =
            {
                Environment.ExpandEnvironmentVariables(@"%WINDIR%\Fonts\simhei.ttf"),
                "/usr/share/fonts/truetype/arphic-gbsn00lp/gbsn00lp.ttf"
            };

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo(FaceName);
            }

            public byte[] GetFont(string faceName)
            {
                string file = files.FirstOrDefault(File.Exists);
                if (file == null)
                    throw new FileNotFoundException("No font with Chinese glyphs for the PDF: " + string.Join(" or ", files));
                return File.ReadAllBytes(file);
            }
        }
    }
}
