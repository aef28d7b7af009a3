// Stand-in helper, not part of Office: the Word and Excel stand-ins hand their export to
// LibreOffice, which runs headless and converts a document to PDF.
using System;
using System.Diagnostics;
using System.IO;

namespace Microsoft.Office.Interop
{
    internal static class LibreOffice
    {
        /// <summary>
        /// The full path of a file to open; a missing file throws, as Word and Excel do.
        /// </summary>
        public static string Open(string path)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("Die Datei wurde nicht gefunden: " + path, path);
            return Path.GetFullPath(path);
        }

        /// <summary>
        /// Converts inputFile to PDF in a folder of its own, which is also this call's LibreOffice
        /// profile, so that conversions can run side by side; then moves the PDF to outputFile.
        /// </summary>
        public static void ConvertToPdf(string inputFile, string outputFile)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                ProcessStartInfo start = new ProcessStartInfo("soffice", string.Format(
                    "--headless \"-env:UserInstallation={0}\" --convert-to pdf --outdir \"{1}\" \"{2}\"",
                    new Uri(folder).AbsoluteUri, folder, inputFile));
                start.UseShellExecute = false;
                using (Process process = Process.Start(start))
                {
                    process.WaitForExit();
                }

                string pdf = Path.Combine(folder, Path.GetFileNameWithoutExtension(inputFile) + ".pdf");
                if (!File.Exists(pdf))
                    throw new IOException("LibreOffice hat keine PDF-Datei erzeugt: " + inputFile);
                File.Delete(outputFile);
                File.Move(pdf, outputFile);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
