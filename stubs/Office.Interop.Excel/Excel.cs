// Stand-in for Microsoft.Office.Interop.Excel (Excel is a whole host program): only the members
// ExcelFile calls. Compile-only skeleton; see README.
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        public Workbook Open(string filename, object updateLinks, object readOnly, object format, object password,
            object writeResPassword, object ignoreReadOnlyRecommended, object origin, object delimiter, object editable,
            object notify, object converter, object addToMru, object local, object corruptLoad) => new Workbook();
    }

    public class Workbook
    {
    }
}
