/*
 * Runs Join end to end on temporary files: a two-page PDF, an RTF file and a CSV file become one
 * target. The target is read back to check its page count, its bookmark titles and targets, and
 * the stamped page numbers. A second test checks that a missing input throws and leaves no target
 * behind.
 */
using System;
using System.IO;
using System.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace PdfFactory.Tests
{
    public class JoinDocumentsTests
    {
        [Fact]
        public void DocumentsAreJoinedWithBookmarksAndPageNumbers()
        {
            string folder = TestFiles.NewFolder();
            string pdf = TestFiles.Pdf(folder, "zwei.pdf", 2);
            string rtf = TestFiles.Write(folder, "brief.rtf", @"{\rtf1\ansi Brief}");
            string csv = TestFiles.Write(folder, "tabelle.csv", "a,b\n1,2\n");
            string target = Path.Combine(folder, "ziel.pdf");

            JoinDocuments.Join(new[] { pdf, rtf, csv }.Select(file => new ProjectTreeNode(new Document(file))), target, true, true);

            PdfDocument joined = PdfReader.Open(target, PdfDocumentOpenMode.Import);
            // Two pages from the PDF plus one each from the converted RTF and CSV files makes 4.
            Assert.Equal(4, joined.PageCount);
            Assert.Equal(new[] { "zwei.pdf", "brief.rtf", "tabelle.csv" }, joined.Outlines.Select(outline => outline.Title));
            // Bookmarks land on pages 0, 2 and 3: the RTF starts after the PDF's two pages, and
            // the CSV after the RTF's single page.
            Assert.Equal(new[] { 0, 2, 3 }, joined.Outlines.Select(outline => Array.IndexOf(joined.Pages.Cast<PdfPage>().ToArray(), outline.DestinationPage)));
            string[] pages = TestFiles.Text(target).Split('\f');
            for (int i = 0; i < 4; i++)
                Assert.Equal((i + 1).ToString(), pages[i].Trim().Split('\n').Last().Trim());
        }

        [Fact]
        public void MissingDocumentFailsAndWritesNoTarget()
        {
            string folder = TestFiles.NewFolder();
            string target = Path.Combine(folder, "ziel.pdf");

            Assert.ThrowsAny<Exception>(() => JoinDocuments.Join(new[] { new ProjectTreeNode(new Document(Path.Combine(folder, "fehlt.pdf"))) }, target, true, true));
            Assert.False(File.Exists(target));
        }
    }
}
