/*
 * Drives the form through its internal members. It adds a two-page PDF and an RTF file, sets the
 * target and both options, and expects a three-page result. It then closes the form so the
 * settings are written, and checks that a new form reads them back. The finally block removes the
 * form's registry key, so later runs start from the defaults.
 */
using System.IO;
using PdfSharp.Pdf.IO;
using Xunit;

namespace PdfFactory.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void FormCreatesTheTargetAndKeepsItsSettings()
        {
            string folder = TestFiles.NewFolder();
            string target = Path.Combine(folder, "ziel.pdf");
            try
            {
                MainForm form = new MainForm();
                form.AddDocuments(new[] { TestFiles.Pdf(folder, "zwei.pdf", 2), TestFiles.Write(folder, "brief.rtf", @"{\rtf1\ansi Brief}") });
                form.SetDestFile(target);
                form.pagination.Checked = true;
                form.bookmarks.Checked = true;
                form.CreateDestFile();
                Assert.Equal(3, PdfReader.Open(target, PdfDocumentOpenMode.Import).PageCount);
                // Close on a form whose handle was never created only disposes it; showing it
                // first makes Close raise the closed event that saves the settings.
                form.Show();
                form.Close();

                MainForm next = new MainForm();
                Assert.True(next.pagination.Checked);
                Assert.True(next.bookmarks.Checked);
                Assert.Equal(target, next.destFileName);
            }
            finally
            {
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\PdfFactory", false);
            }
        }
    }
}
