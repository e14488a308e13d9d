// Stand-in for Microsoft Word driven through COM (Microsoft.Office.Interop.Word; Word is a host
// program not available here). Only what 001's WordToXps calls: Application, Documents.Open,
// ActiveDocument, Document.SaveAs, _Document.Close, _Application.Quit, WdSaveFormat, WdSaveOptions,
// WdWindowState. Open reads the .docx paragraphs
// with DocumentFormat.OpenXml; SaveAs writes them as an XPS document through WPF, or as plain text
// on A4 pages of a PDF through PDFsharp (PdfText.cs; no WPF type on that path, so it runs under
// Mono too). Other formats are refused with NotSupportedException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Documents;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using DocumentFormat.OpenXml.Packaging;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat
    {
        wdFormatPDF = 17,
        wdFormatXPS = 18
    }

    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0
    }

    public enum WdWindowState
    {
        wdWindowStateNormal = 0,
        wdWindowStateMaximize = 1,
        wdWindowStateMinimize = 2
    }

    /// <summary>
    /// As in the real interop assembly, Application is an interface whose CoClass
    /// (ApplicationClass) `new Application()` creates.
    /// </summary>
    [ComImport, Guid("00020970-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
        Application Application { get; }
        bool Visible { get; set; }
        WdWindowState WindowState { get; set; }
        Documents Documents { get; }
        Document ActiveDocument { get; }
    }

    public interface _Application
    {
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public interface _Document
    {
        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public class ApplicationClass : Application
    {
        private readonly Documents documents;

        public ApplicationClass()
        {
            documents = new Documents(this);
        }

        public Application Application { get { return this; } }

        public bool Visible { get; set; }

        public WdWindowState WindowState { get; set; }

        public Documents Documents { get { return documents; } }

        public Document ActiveDocument { get; internal set; }

        /// <summary>
        /// No process stands behind this stand-in, so quitting only lets go of the open document.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            ActiveDocument = null;
        }
    }

    public class Documents
    {
        private readonly ApplicationClass application;

        internal Documents(ApplicationClass application)
        {
            this.application = application;
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly,
            ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate,
            ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate,
            ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            string path = (string)FileName;
            string[] paragraphs;
            List<string> lines;
            using (WordprocessingDocument doc = WordprocessingDocument.Open(path, false))
            {
                paragraphs = doc.MainDocumentPart.Document.Body
                    .Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>()
                    .Select(p => p.InnerText).ToArray();
                lines = PdfText.ReadLines(doc.MainDocumentPart.Document.Body);
            }
            Document document = new Document(paragraphs, lines);
            application.ActiveDocument = document;
            return document;
        }
    }

    public class Document : _Document
    {
        private readonly string[] paragraphs;
        private readonly List<string> lines;

        internal Document(string[] paragraphs, List<string> lines)
        {
            this.paragraphs = paragraphs;
            this.lines = lines;
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments,
            ref object Password, ref object AddToRecentFiles, ref object WritePassword,
            ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter,
            ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks)
        {
            string path = (string)FileName;
            if (FileFormat is WdSaveFormat && (WdSaveFormat)FileFormat == WdSaveFormat.wdFormatPDF)
            {
                PdfText.Write(path, lines);
                return;
            }
            if (!(FileFormat is WdSaveFormat) || (WdSaveFormat)FileFormat != WdSaveFormat.wdFormatXPS)
                throw new NotSupportedException("Microsoft Word is needed to save in format " + FileFormat + ".");
            WriteXps(path);
        }

        /// <summary>
        /// Open read the file whole, so nothing is left open to close.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }

        /// <summary>
        /// Kept apart from SaveAs so that the PDF path never loads a WPF type.
        /// </summary>
        private void WriteXps(string path)
        {
            FlowDocument flow = new FlowDocument();
            foreach (string text in paragraphs)
            {
                flow.Blocks.Add(new Paragraph(new Run(text)));
            }
            if (File.Exists(path)) File.Delete(path);
            using (XpsDocument xps = new XpsDocument(path, FileAccess.ReadWrite))
            {
                XpsDocumentWriter writer = XpsDocument.CreateXpsDocumentWriter(xps);
                writer.Write(((IDocumentPaginatorSource)flow).DocumentPaginator);
            }
        }
    }
}
