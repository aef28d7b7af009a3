// Stand-in for Excel's interop assembly (there is no Excel and no COM here): only the types and
// members that ConvertDocument calls. Opening checks that the file exists; the export hands the
// workbook to LibreOffice, which has no one-sheet export, so a sheet's export converts the
// whole workbook.

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFixedFormatType { xlTypePDF }

    public class Application
    {
        public bool Visible;
        public Workbooks Workbooks = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Open(string fileName, object updateLinks, object readOnly, object format,
            object password, object writeResPassword, object ignoreReadOnlyRecommended, object origin,
            object delimiter, object editable, object notify, object converter, object addToMru,
            object local, object corruptLoad)
        {
            return new Workbook { Sheets = new Sheets { fullName = LibreOffice.Open(fileName) } };
        }
    }

    public class Workbook
    {
        public Sheets Sheets;

        public void Close(object saveChanges, object fileName, object routeWorkbook)
        {
        }
    }

    public class Sheets
    {
        internal string fullName;

        /// <summary>
        /// Every sheet stands for the whole workbook (see the top of this file).
        /// </summary>
        public Worksheet this[int index]
        {
            get { return new Worksheet { fullName = fullName }; }
        }
    }

    public class Worksheet
    {
        internal string fullName;

        public void ExportAsFixedFormat(XlFixedFormatType type, string fileName, object quality,
            object includeDocProperties, object ignorePrintAreas, object from, object to,
            object openAfterPublish, object fixedFormatExtClassPtr)
        {
            LibreOffice.ConvertToPdf(fullName, fileName);
        }
    }
}
