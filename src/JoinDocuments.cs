/*
 * Merges a sequence of project tree nodes into one new PDF. Each non-PDF document is first
 * converted into its own temporary PDF, then every page of each PDF is appended to the target,
 * optionally with one outline entry per document that points at its first page. Page numbers are
 * stamped only after all documents are in, so they count across the whole result. The target is
 * saved only once every step has succeeded, and the temporary files are deleted in the finally
 * block whether joining succeeds or throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Snippets.Font;

namespace PdfFactory
{
    class JoinDocuments
    {
        /// <summary>
        /// Joins the documents of the nodes, in their order, into destFile; Word, Excel and other
        /// documents are converted to temporary PDF files first.
        /// </summary>
        public static void Join(IEnumerable<ProjectTreeNode> nodes, string destFile, bool pagination, bool bookmarks)
        {
            // Each path is recorded before its conversion runs, so the finally block also removes
            // files left by a conversion that failed; File.Delete does not throw for a path that
            // was never created.
            List<string> tempFiles = new List<string>();
            try
            {
                PdfDocument target = new PdfDocument();
                foreach (ProjectTreeNode node in nodes)
                {
                    string pdfFile = node.document.GetFullName();
                    if (node.type != ProjectTreeNode.Type.DocTypePDF)
                    {
                        // A fresh GUID name keeps the temporary files of different nodes apart,
                        // even when two input files share a name.
                        pdfFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
                        tempFiles.Add(pdfFile);
                        // Word opens the other document formats too: RTF, ODT, plain text.
                        if (node.type == ProjectTreeNode.Type.DocTypeExcel)
                            ConvertDocument.ExcelToPdf(node.document.GetFullName(), pdfFile);
                        else
                            ConvertDocument.WordToPdf(node.document.GetFullName(), pdfFile);
                    }

                    // Index the first page of this document will get; e.g. after a two-page PDF it
                    // is 2, so the next bookmark points at target.Pages[2].
                    int firstPage = target.PageCount;
                    // Import mode is what lets AddPage copy pages into another document; the
                    // source is disposed once its pages are copied.
                    using (PdfDocument source = PdfReader.Open(pdfFile, PdfDocumentOpenMode.Import))
                        foreach (PdfPage page in source.Pages)
                            target.AddPage(page);
                    if (bookmarks)
                        target.Outlines.Add(node.document.GetDisplayName(), target.Pages[firstPage]);
                }

                if (pagination)
                {
                    // PDFsharp's Core build finds no system font under Mono; on Windows the system
                    // fonts still come first.
                    GlobalFontSettings.FallbackFontResolver = new FailsafeFontResolver();
                    XFont font = new XFont("Arial", 10);
                    for (int i = 0; i < target.PageCount; i++)
                    {
                        PdfPage page = target.Pages[i];
                        // Append draws over the page's existing content; the rectangle is 20
                        // points shorter than the page, so BottomCenter puts the number centred,
                        // 20 points above the bottom edge.
                        using (XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
                            gfx.DrawString((i + 1).ToString(), font, XBrushes.Black,
                                new XRect(0, 0, page.Width.Point, page.Height.Point - 20), XStringFormats.BottomCenter);
                    }
                }

                // Reached only if nothing above threw, so a failed join writes no target file.
                target.Save(destFile);
            }
            finally
            {
                foreach (string file in tempFiles)
                    File.Delete(file);
            }
        }
    }
}
