using System;
using System.IO;
using Xunit;

namespace PdfFactory.Tests
{
    public class ConvertDocumentTests
    {
        [Fact]
        public void WordAndExcelFilesBecomePdf()
        {
            string folder = TestFiles.NewFolder();
            string rtf = TestFiles.Write(folder, "brief.rtf", @"{\rtf1\ansi Brief}");
            string csv = TestFiles.Write(folder, "tabelle.csv", "a,b\n1,2\n");

            ConvertDocument.WordToPdf(rtf, Path.Combine(folder, "brief.out.pdf"));
            ConvertDocument.ExcelToPdf(csv, Path.Combine(folder, "tabelle.out.pdf"));

            Assert.StartsWith("%PDF-", TestFiles.Head(Path.Combine(folder, "brief.out.pdf")));
            Assert.StartsWith("%PDF-", TestFiles.Head(Path.Combine(folder, "tabelle.out.pdf")));
        }

        [Fact]
        public void MissingInputFileThrows()
        {
            string folder = TestFiles.NewFolder();

            Assert.ThrowsAny<Exception>(() => ConvertDocument.WordToPdf(Path.Combine(folder, "fehlt.rtf"), Path.Combine(folder, "a.pdf")));
            Assert.ThrowsAny<Exception>(() => ConvertDocument.ExcelToPdf(Path.Combine(folder, "fehlt.csv"), Path.Combine(folder, "b.pdf")));
        }
    }
}
