/*
 * Fills a WinForms ListView from a recipients table and finds which column header lies under a
 * screen point. FillListView turns each row into one item tagged with that row, adding columns
 * whenever a wider row appears. GetListViewHeader asks the control for its header window through
 * user32 and then walks the column widths.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SmsCLibrary.Helper
{
    [ClassInterface(ClassInterfaceType.None)]
    public class ListViewHelper : Singleton<ListViewHelper>
    {
        /// <summary>
        /// LVM_FIRST (0x1000) plus 31 is the message that returns the list view's header control
        /// handle.
        /// </summary>
        private const int LVM_GETHEADER = 0x1000 + 31;

        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hwnd, int message, int wParam, int lParam);
        
        [DllImport("user32.dll")]
        static extern bool GetWindowRect(IntPtr hwnd, out RECT rect);
        
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
        public ListViewHelper()
        { 

        }

        
        /// <summary>
        /// Rows are appended to whatever items the list already holds; nothing is cleared first.
        /// </summary>
        public void FillListView(ListView lvData, RecipientsDataTable table)
        {
            foreach (RecipientsDataRow row in table.Rows)
            {
                ListViewItem lvItem = null;
                foreach (RecipientsDataColumn col in row.Columns)
                {

                    
                    // The first column's value becomes the item text and later columns become
                    // sub-items, which matches how ListView lays out columns.
                    if (lvItem == null)
                    {
                        lvItem = new ListViewItem();
                        lvItem.Text = col.Value;
                    }
                    else
                    {
                        lvItem.SubItems.Add(col.Value);
                    }

                }

                // Columns are only ever added, so the list ends with as many columns as its widest
                // row. Example: an empty list and a first row of three columns whose ColType is
                // None gives headers "A", "B" and "C", and a later row of four adds "D".
                for (int i = lvData.Columns.Count; i < row.Columns.Count; i++)
                {
                    ColumnHeader ch = lvData.Columns.Add(row.Columns[i].ColType == ColumnType.None ? ExcelHelper.UniqueInstance.ColumnName(i) : row.Columns[i].ColType.ToString());
                    ch.Width = 120;
                }

                // A row with no columns still gets an empty item, so the list keeps every row.
                if (lvItem == null)
                    lvItem = new ListViewItem();
                // Keeping the row in Tag lets callers get from a selected item back to its data.
                lvItem.Tag = row;
                lvData.Items.Add(lvItem);
            }


        }
        // http://channel9.msdn.com/coding4fun/blog/Listview-column-header-tooltips
        public ColumnHeader GetListViewHeader(ListView lvData, int xPos, int yPos)
        {
            IntPtr hHeader = SendMessage(lvData.Handle, LVM_GETHEADER, 0, 0); RECT rc;
            // GetWindowRect returns screen coordinates, so xPos and yPos must be screen
            // coordinates too.
            GetWindowRect(hHeader, out rc);
            if ((xPos >= rc.left) && (xPos <= rc.right) && (yPos >= rc.top) && (yPos <= rc.bottom))
            {
                // Zugriff auf die ColumnHeader-Sammlung gibt es nicht, also müssen wir den Header iterieren.
                // Die Spaltenbreiten werden aufsummiert: Liegt xPos links der Summe, haben wir die gesuchte Spalte.
                int xThreshold = rc.left;
                foreach (ColumnHeader ch in lvData.Columns)
                {
                    // Columns are walked in collection order. Control reaches the null return when
                    // the point lies past the last column or outside the header.
                    xThreshold += ch.Width; if (xPos < xThreshold) { return ch; }
                }
            }
            return null;
        }


    }
}
