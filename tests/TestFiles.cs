using System.IO;
using System.Text;

namespace PdfFactory.Tests
{
    static class TestFiles
    {
        public static string NewFolder()
        {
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

        public static string Head(string path)
        {
            byte[] head = new byte[5];
            using (FileStream stream = File.OpenRead(path))
                stream.Read(head, 0, head.Length);
            return Encoding.ASCII.GetString(head);
        }
    }
}
