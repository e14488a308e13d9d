/*
 * Converts a Word document on disk to XPS or PDF by automating Word through COM interop. Each
 * conversion starts a new hidden Word instance, opens the source path, saves the active document
 * under the target path in the chosen format, and then closes the document without saving and
 * quits Word. Optional COM parameters are passed by reference as Type.Missing, so Word uses its
 * own defaults. killWinWordProcess is a separate cleanup that kills WINWORD processes with no main
 * window title, whoever started them.
 */
using System;
using System.Text;
using word = Microsoft.Office.Interop.Word;

namespace 数字表决系统.Model.StatisticsReportControls.XPSHelper
{
    public class WordToXps
    {
        /// <summary>
        /// Needs Word installed on the machine; if it is not, constructing word.Application throws
        /// a COM exception before any file is touched.
        /// </summary>
        public static void Convert(string wordpath, string xpspath)
        {
            word.Application app = new word.Application();
            // Hides the new instance so the conversion runs without showing a Word window.
            app.Application.Visible = false;
            word.Documents docs = app.Documents;
            word.Document doc;
            object File = wordpath;
            // Type.Missing tells COM to treat each of these optional arguments as omitted, so Word
            // uses its default for each one.
            object ConfirmConversions = Type.Missing;
            object ReadOnly = Type.Missing;
            object AddToRecentFiles = Type.Missing;
            object PasswordDocument = Type.Missing;
            object PasswordTemplate = Type.Missing;
            object Revert = Type.Missing;
            object WritePasswordDocument = Type.Missing;
            object WritePasswordTemplate = Type.Missing;
            object Format = Type.Missing;
            object Encoding = Type.Missing;
            object Visible = Type.Missing;
            object OpenAndRepair = Type.Missing;
            object DocumentDirection = Type.Missing;
            object NoEncodingDialog = Type.Missing;
            docs.Open(ref File, ref ConfirmConversions,
                ref ReadOnly, ref AddToRecentFiles, ref PasswordDocument,
                ref PasswordTemplate, ref Revert, ref WritePasswordDocument,
                ref WritePasswordTemplate, ref Format, ref Encoding,
                ref Visible, ref OpenAndRepair, ref DocumentDirection,
                ref NoEncodingDialog, ref Visible);
            app.WindowState = word.WdWindowState.wdWindowStateMinimize;
            // The document is taken from ActiveDocument rather than from the value Open returns;
            // in this fresh instance, the file just opened is the only document.
            doc = app.ActiveDocument;
            object FileName = xpspath;
            // wdFormatXPS makes SaveAs write XPS to xpspath; the source document itself is not
            // overwritten.
            object FileFormat = word.WdSaveFormat.wdFormatXPS;
            object LockComments = Type.Missing;
            object Password = Type.Missing;
            object AddToRecentFiles2 = Type.Missing;
            object WritePassword = Type.Missing;
            object ReadOnlyRecommended = Type.Missing;
            object EmbedTrueTypeFonts = Type.Missing;
            object SaveNativePictureFormat = Type.Missing;
            object SaveFormsData = Type.Missing;
            object SaveAsAOCELetter = Type.Missing;
            object Encoding2 = Type.Missing;
            object InsertLineBreaks = Type.Missing;
            object AllowSubstitutions = Type.Missing;
            object LineEnding = Type.Missing;
            object AddBiDiMarks = Type.Missing;
            doc.SaveAs(ref FileName, ref FileFormat, ref LockComments, ref Password,
                    ref AddToRecentFiles2, ref WritePassword, ref ReadOnlyRecommended,
                    ref EmbedTrueTypeFonts, ref SaveNativePictureFormat, ref SaveFormsData,
                    ref SaveAsAOCELetter, ref Encoding2, ref InsertLineBreaks, ref AllowSubstitutions,
                    ref LineEnding, ref AddBiDiMarks);
            // The document is closed and this Word instance is quit here; an exception before
            // this line leaves Word running.
            object SaveChanges = word.WdSaveOptions.wdDoNotSaveChanges;
            // The casts on the following calls to _Document and _Application select the Close and
            // Quit methods, because on Document and Application those names also refer to events,
            // which makes the plain calls ambiguous in C#.
            object OriginalFormat = Type.Missing;
            object RouteDocument = Type.Missing;
            ((word._Document)doc).Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
            ((word._Application)app).Quit(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
        }

        /// <summary>
        /// Same steps as Convert, with PDF as the only difference in the saved format; each call
        /// starts and quits its own Word instance.
        /// </summary>
        public static void ConvertToPDF(string wordpath, string pdfpath)
        {
            word.Application app = new word.Application();
            app.Application.Visible = false;
            word.Documents docs = app.Documents;
            word.Document doc;
            object File = wordpath;
            object ConfirmConversions = Type.Missing;
            object ReadOnly = Type.Missing;
            object AddToRecentFiles = Type.Missing;
            object PasswordDocument = Type.Missing;
            object PasswordTemplate = Type.Missing;
            object Revert = Type.Missing;
            object WritePasswordDocument = Type.Missing;
            object WritePasswordTemplate = Type.Missing;
            object Format = Type.Missing;
            object Encoding = Type.Missing;
            object Visible = Type.Missing;
            object OpenAndRepair = Type.Missing;
            object DocumentDirection = Type.Missing;
            object NoEncodingDialog = Type.Missing;
            docs.Open(ref File, ref ConfirmConversions,
                ref ReadOnly, ref AddToRecentFiles, ref PasswordDocument,
                ref PasswordTemplate, ref Revert, ref WritePasswordDocument,
                ref WritePasswordTemplate, ref Format, ref Encoding,
                ref Visible, ref OpenAndRepair, ref DocumentDirection,
                ref NoEncodingDialog, ref Visible);
            app.WindowState = word.WdWindowState.wdWindowStateMinimize;
            doc = app.ActiveDocument;
            object FileName = pdfpath;
            // wdFormatPDF makes SaveAs export the opened document as PDF to pdfpath.
            object FileFormat = word.WdSaveFormat.wdFormatPDF;
            object LockComments = Type.Missing;
            object Password = Type.Missing;
            object AddToRecentFiles2 = Type.Missing;
            object WritePassword = Type.Missing;
            object ReadOnlyRecommended = Type.Missing;
            object EmbedTrueTypeFonts = Type.Missing;
            object SaveNativePictureFormat = Type.Missing;
            object SaveFormsData = Type.Missing;
            object SaveAsAOCELetter = Type.Missing;
            object Encoding2 = Type.Missing;
            object InsertLineBreaks = Type.Missing;
            object AllowSubstitutions = Type.Missing;
            object LineEnding = Type.Missing;
            object AddBiDiMarks = Type.Missing;
            doc.SaveAs(ref FileName, ref FileFormat, ref LockComments, ref Password,
                    ref AddToRecentFiles2, ref WritePassword, ref ReadOnlyRecommended,
                    ref EmbedTrueTypeFonts, ref SaveNativePictureFormat, ref SaveFormsData,
                    ref SaveAsAOCELetter, ref Encoding2, ref InsertLineBreaks, ref AllowSubstitutions,
                    ref LineEnding, ref AddBiDiMarks);
            // wdDoNotSaveChanges keeps Close and Quit from writing back to the source file or
            // showing a save prompt in the hidden instance.
            object SaveChanges = word.WdSaveOptions.wdDoNotSaveChanges;
            object OriginalFormat = Type.Missing;
            object RouteDocument = Type.Missing;
            ((word._Document)doc).Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
            ((word._Application)app).Quit(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
        }

        /// <summary>
        /// Not called by either conversion method, so callers decide when to run this cleanup.
        /// </summary>
        public static void killWinWordProcess()
        {
            System.Diagnostics.Process[] pro;
            // Collects every process named WINWORD that the caller can see, including Word
            // instances this class did not start.
            pro = System.Diagnostics.Process.GetProcessesByName("WINWORD");
            foreach (System.Diagnostics.Process p in pro)
            {
                //如果WINWORD.EXE程序的标题为""，结束该进程。
                if (p.MainWindowTitle == "")
                {
                    // Kill can throw, for example when the process has already exited or access is
                    // denied; the exception is not caught, so it leaves the rest of the list
                    // unprocessed.
                    p.Kill();
                }
            }
        }
    }
}
