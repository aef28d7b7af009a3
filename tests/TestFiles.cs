/*
 * Helpers that create test inputs in fresh temporary folders and read a PDF's text back through an
 * external tool.
 */
using System.Diagnostics;
using System.IO;
using PdfSharp.Pdf;

namespace PdfFactory.Tests
{
    static class TestFiles
    {
        public static string NewFolder()
        {
            // A random name gives every call a new empty folder.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string Write(string folder, string name, string text)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        public static string Pdf(string folder, string name, int pageCount)
        {
            PdfDocument document = new PdfDocument();
            // The pages are blank; callers rely only on their count.
            for (int i = 0; i < pageCount; i++)
                document.AddPage();
            string path = Path.Combine(folder, name);
            document.Save(path);
            return path;
        }

        /// <summary>
        /// The text of a PDF file as pdftotext reads it, pages ending in a form feed.
        /// </summary>
        public static string Text(string path)
        {
            // Needs pdftotext on the PATH; "-" as the output file sends the text to standard
            // output, which is read to the end before the process is disposed.
            ProcessStartInfo start = new ProcessStartInfo("pdftotext", "\"" + path + "\" -");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process process = Process.Start(start))
                return process.StandardOutput.ReadToEnd();
        }
    }
}
