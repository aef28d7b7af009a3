using System;
using System.IO;

namespace PdfFactory
{
    /// <summary>
    /// One document file on disk, known by its path.
    /// </summary>
    public class Document
    {
        private string fullName;

        public Document(string path)
        {
            fullName = Path.GetFullPath(path);
        }

        public string GetFullName()
        {
            return fullName;
        }

        public string GetDisplayName()
        {
            return Path.GetFileName(fullName);
        }

        /// <summary>
        /// The extension without its leading dot, as ProjectTreeNode.ExtensionToType expects it.
        /// </summary>
        public string GetExtension()
        {
            return Path.GetExtension(fullName).TrimStart('.');
        }
    }
}
