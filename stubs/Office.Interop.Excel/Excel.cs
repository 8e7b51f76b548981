// Stand-in for Microsoft.Office.Interop.Excel (Excel is a whole host program and can't be had here):
// only the members ExcelFile calls. Workbooks.Open opens an existing workbook file (a missing one
// throws FileNotFoundException); Visible shows the open workbooks in a plain window, one line each
// with the file's path and size. Cells are not read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private Form window;

        public bool DisplayAlerts { get; set; }

        public Workbooks Workbooks { get; } = new Workbooks();

        public bool Visible
        {
            get { return window != null; }
            set
            {
                if (value && window == null)
                {
                    window = new Form { Text = "Excel", Width = 640, Height = 240 };
                    ListBox books = new ListBox { Dock = DockStyle.Fill };
                    foreach (Workbook wb in Workbooks.Opened)
                    {
                        books.Items.Add(string.Format("{0}  ({1} bytes)", wb.FullName, wb.Length));
                        window.Text += " - " + Path.GetFileName(wb.FullName);
                    }
                    window.Controls.Add(books);
                    Form shown = window;
                    new Thread(() => System.Windows.Forms.Application.Run(shown)) { IsBackground = true }.Start();
                }
                else if (!value && window != null)
                {
                    Form shown = window;
                    window = null;
                    shown.BeginInvoke((Action)shown.Close);
                }
            }
        }
    }

    public class Workbooks
    {
        internal List<Workbook> Opened { get; } = new List<Workbook>();

        public Workbook Open(string filename, object updateLinks, object readOnly, object format, object password,
            object writeResPassword, object ignoreReadOnlyRecommended, object origin, object delimiter, object editable,
            object notify, object converter, object addToMru, object local, object corruptLoad)
        {
            Workbook wb = new Workbook
            {
                FullName = Path.GetFullPath(filename),
                Length = new FileInfo(filename).Length
            };
            Opened.Add(wb);
            return wb;
        }
    }

    public class Workbook
    {
        internal string FullName { get; set; }

        internal long Length { get; set; }
    }
}
