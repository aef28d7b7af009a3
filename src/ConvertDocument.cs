/*
 * Converts Office documents to PDF by starting a new Word or Excel instance through COM automation
 * on every call. Both methods follow the same order: start the application, open the input file,
 * export to outputFile, close the document without saving, quit the application and release its
 * COM reference so the process can end. The Word path exports the whole document, and the Excel
 * path exports only the first worksheet.
 */
using System;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Excel;

namespace PdfFactory
{
    class ConvertDocument
    {
        public static void WordToPdf(string inputFile, string outputFile)
        {
            // Each call pays the startup cost of a separate Word instance, and no instance is
            // shared between calls.
            Microsoft.Office.Interop.Word._Application appWord = new Microsoft.Office.Interop.Word.Application();
            Documents wordDocuments = appWord.Documents;

            // Open takes all sixteen parameters by ref as objects; Type.Missing leaves each one at
            // Word's default, and only the path and readOnly are set, so the source is opened
            // read-only.
            Object inputDoc = inputFile;
            Object confirmConversions = Type.Missing;
            Object readOnly = true;
            Object addToRecentFiles = Type.Missing;
            Object passwordDoc = Type.Missing;
            Object passwordTemplate = Type.Missing;
            Object revert = Type.Missing;
            Object writePasswordDoc = Type.Missing;
            Object writePasswordTemplate = Type.Missing;
            Object format = Type.Missing;
            Object encoding = Type.Missing;
            Object visible = Type.Missing;
            Object openAndRepair = Type.Missing;
            Object documentDirection = Type.Missing;
            Object noEncodingDialog = Type.Missing;
            Object xmlTransform = Type.Missing;

            _Document wordDocument = wordDocuments.Open(ref inputDoc, ref confirmConversions, ref readOnly,
                ref addToRecentFiles, ref passwordDoc, ref passwordTemplate, ref revert, ref writePasswordDoc,
                ref writePasswordTemplate, ref format, ref encoding, ref visible, ref openAndRepair,
                ref documentDirection, ref noEncodingDialog, ref xmlTransform);

            // Settings: whole document, optimised for print, content without markup, no bookmarks,
            // structure tags kept, fonts that cannot be embedded drawn as bitmaps, and standard
            // PDF rather than PDF/A.
            WdExportFormat exportFormat = WdExportFormat.wdExportFormatPDF;
            bool openAfterExport = false;
            WdExportOptimizeFor exportOptimizeFor = WdExportOptimizeFor.wdExportOptimizeForPrint;
            WdExportRange exportRange = WdExportRange.wdExportAllDocument;
            // The page bounds apply only to page-range exports, so with wdExportAllDocument the
            // values 1 and 1 do not limit the output.
            int startPage = 1;
            int endPage = 1;
            WdExportItem exportItem = WdExportItem.wdExportDocumentContent;
            bool includeDocProps = false;
            bool keepIRM = true;
            WdExportCreateBookmarks createBookmarks = WdExportCreateBookmarks.wdExportCreateNoBookmarks;
            bool docStructureTags = true;
            bool bitmapMissingFonts = true;
            bool useISO19005_1 = false;
            object fixedFormatExtClassPtr = System.Type.Missing;

            wordDocument.ExportAsFixedFormat(outputFile, exportFormat, openAfterExport, exportOptimizeFor, exportRange, startPage, endPage, exportItem, includeDocProps, keepIRM, createBookmarks, docStructureTags, bitmapMissingFonts, useISO19005_1, ref fixedFormatExtClassPtr);

            // Passing false as SaveChanges closes without writing anything back to the input file.
            object doNotSaveChanges = false;
            object originalFormat = System.Type.Missing;
            object routeDocument = System.Type.Missing;
            wordDocument.Close(ref doNotSaveChanges, ref originalFormat, ref routeDocument);

            object saveChanges = false;
            object originalFormatQuit = false;
            object routeDocumentQuit = false;
            // Quit has to follow Close, and ReleaseComObject then drops this wrapper's reference
            // so it does not keep the Word process alive.
            appWord.Quit(ref saveChanges, ref originalFormatQuit, ref routeDocumentQuit);

            if (System.Runtime.InteropServices.Marshal.IsComObject(appWord))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(appWord);
        }

        public static void ExcelToPdf(string inputFile, string outputFile)
        {
            Microsoft.Office.Interop.Excel.Application appExcel = new Microsoft.Office.Interop.Excel.Application();
            // Keeps the automation instance hidden from the desktop.
            appExcel.Visible = false;

            Workbook workBook = appExcel.Workbooks.Open(inputFile, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            // Sheets is 1-based, so index 1 is the first sheet, and any other sheets in the
            // workbook are not exported.
            Worksheet worksheet = workBook.Sheets[1];

            // Only the format and path are given; Type.Missing leaves quality, print-area and
            // open-after-publish settings at Excel's defaults.
            worksheet.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF,
                outputFile, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing);

            // References are released from the inside out: the worksheet first, then the workbook
            // after Close, then the application after Quit, so no live wrapper keeps Excel
            // running.
            if (System.Runtime.InteropServices.Marshal.IsComObject(worksheet))
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(worksheet);

            // false discards any changes instead of prompting to save.
            workBook.Close(false, Type.Missing, Type.Missing);
            if (System.Runtime.InteropServices.Marshal.IsComObject(workBook))
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(workBook);

            appExcel.Quit();
            if (System.Runtime.InteropServices.Marshal.IsComObject(appExcel))
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(appExcel);
        }
    }
}
