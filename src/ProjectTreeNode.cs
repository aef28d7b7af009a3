/*
 * Builds the nodes of a project tree. A node is either a fixed section or option entry built from
 * a Type value, or an entry that wraps a Document, whose type comes from the file extension. Both
 * constructors derive the icon from the type field, so it must be set before the helper calls.
 * IsDocument separates document nodes from structural ones.
 */
using System;
using System.Windows.Forms;

namespace PdfFactory
{
    public class ProjectTreeNode : TreeNode
    {
        /// <summary>
        /// Each value's position doubles as the node's image index, so inserting or reordering
        /// values changes the icon of every later node; for example, DocTypePDF is 6.
        /// </summary>
        public enum Type
        {
            DocumentsNode, OptionsNode , OutputNode, Pagination, Bookmarks, DestFile, DocTypePDF, DocTypeWord, 
            DocTypeExcel, DocTypeAux
        }

        /// <summary>
        /// Null for nodes built from a Type; only the Document constructor sets it.
        /// </summary>
        public Document document;
        public Type type;

        public ProjectTreeNode(Type type) : base()
        {
            this.type = type;
            Text = TextFromType();
            ToolTipText = TooltipFromType();
            ImageIndex = SelectedImageIndex = ImageIndexFromType();
            document = null;
        }

        /// <summary>
        /// The document must not be null, since its extension and names are read before the field
        /// is assigned.
        /// </summary>
        public ProjectTreeNode(Document document) : base()
        {
            this.type = ExtensionToType(document.GetExtension());
            Text = document.GetDisplayName();
            ToolTipText = document.GetFullName();
            ImageIndex = SelectedImageIndex = ImageIndexFromType();
            this.document = document;
        }

        /// <summary>
        /// Document types have no label here and would get the default text; their text comes from
        /// the Document constructor instead.
        /// </summary>
        private string TextFromType()
        {
            switch(type)
            {
                case Type.DocumentsNode: return "Dokumente";
                case Type.OptionsNode: return "Optionen";
                case Type.OutputNode: return "Ausgabe";
                case Type.Pagination: return "Seitennummern";
                case Type.Bookmarks: return "Lesezeichen";
                case Type.DestFile: return "Zieldatei";
                default: return "Undefined node";
            }
        }

        private string TooltipFromType()
        {
            switch (type)
            {
                case Type.DocumentsNode: return "Zu verkettende Dokumente";
                case Type.OptionsNode: return "";
                case Type.OutputNode: return "";
                case Type.Pagination: return "Zieldokument mit fortlaufenden Seitennummern ausstatten";
                case Type.Bookmarks: return "Für jedes Dokument ein Lesezeichen generieren";
                case Type.DestFile: return "Zieldatei bestimmen";
                default: return "";
            }
        }

        /// <summary>
        /// Matching ignores case and expects no leading dot, so "PDF" maps to DocTypePDF while
        /// ".pdf", an empty string or any unknown extension gives DocTypeAux.
        /// </summary>
        private Type ExtensionToType(string extension)
        {
            switch(extension.ToLower())
            {
                case "pdf": return Type.DocTypePDF;
                case "docx": return Type.DocTypeWord;
                case "doc": return Type.DocTypeWord;
                case "xlsx": return Type.DocTypeExcel;
                case "xls": return Type.DocTypeExcel;
            }

            return Type.DocTypeAux;
        }

        private int ImageIndexFromType()
        {
            return (int)type;
        }

        public bool IsDocument()
        {
            switch (type)
            {
                case Type.DocTypePDF:
                case Type.DocTypeWord:
                case Type.DocTypeExcel:
                case Type.DocTypeAux:   return true;
            }

            return false;
        }
    }
}
