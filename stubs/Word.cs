// Stand-in for Word's interop assembly (there is no Word and no COM here): only the types and
// members that ConvertDocument calls. Opening checks that the file exists; the export hands the
// document to LibreOffice.

namespace Microsoft.Office.Interop.Word
{
    public enum WdExportFormat { wdExportFormatPDF }
    public enum WdExportOptimizeFor { wdExportOptimizeForPrint }
    public enum WdExportRange { wdExportAllDocument }
    public enum WdExportItem { wdExportDocumentContent }
    public enum WdExportCreateBookmarks { wdExportCreateNoBookmarks }

    public class _Application
    {
        public Documents Documents = new Documents();

        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument)
        {
        }
    }

    public class Application : _Application
    {
    }

    public class Documents
    {
        public _Document Open(ref object fileName, ref object confirmConversions, ref object readOnly,
            ref object addToRecentFiles, ref object passwordDocument, ref object passwordTemplate,
            ref object revert, ref object writePasswordDocument, ref object writePasswordTemplate,
            ref object format, ref object encoding, ref object visible, ref object openAndRepair,
            ref object documentDirection, ref object noEncodingDialog, ref object xmlTransform)
        {
            return new _Document { fullName = LibreOffice.Open((string)fileName) };
        }
    }

    public class _Document
    {
        internal string fullName;

        /// <summary>
        /// Exports the whole document as PDF; the other options have no counterpart here.
        /// </summary>
        public void ExportAsFixedFormat(string outputFileName, WdExportFormat exportFormat,
            bool openAfterExport, WdExportOptimizeFor optimizeFor, WdExportRange range, int from, int to,
            WdExportItem item, bool includeDocProps, bool keepIRM, WdExportCreateBookmarks createBookmarks,
            bool docStructureTags, bool bitmapMissingFonts, bool useISO19005_1, ref object fixedFormatExtClassPtr)
        {
            LibreOffice.ConvertToPdf(fullName, outputFileName);
        }

        public void Close(ref object saveChanges, ref object originalFormat, ref object routeDocument)
        {
        }
    }
}
