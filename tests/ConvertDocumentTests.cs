/*
 * Checks that both conversion paths throw for a file that does not exist in a fresh empty folder,
 * without tying the test to a particular exception type.
 */
using System;
using System.IO;
using Xunit;

namespace PdfFactory.Tests
{
    public class ConvertDocumentTests
    {
        [Fact]
        public void MissingInputFileThrows()
        {
            string folder = TestFiles.NewFolder();

            Assert.ThrowsAny<Exception>(() => ConvertDocument.WordToPdf(Path.Combine(folder, "fehlt.rtf"), Path.Combine(folder, "a.pdf")));
            Assert.ThrowsAny<Exception>(() => ConvertDocument.ExcelToPdf(Path.Combine(folder, "fehlt.csv"), Path.Combine(folder, "b.pdf")));
        }
    }
}
