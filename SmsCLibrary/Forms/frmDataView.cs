using System;
using System.Windows.Forms;
using SmsCLibrary.Helper;

namespace SmsCLibrary.Forms
{
    /// <summary>
    /// Shows the copied table so that the user gives each column its type: a click on a column
    /// header offers the types.
    /// </summary>
    public partial class frmDataView : frmTemplateForm
    {
        private RecipientsDataTable dataTable;
        private int selectedColumn;

        public frmDataView()
        {
            InitializeComponent();
            foreach (ColumnType type in Enum.GetValues(typeof(ColumnType)))
            {
                cmsColumnType.Items.Add(type.ToString(), null, ColumnType_Click).Tag = type;
            }
        }

        public DialogResult ShowData(RecipientsDataTable table)
        {
            formHeader1.Text = "Spalten zuordnen";
            dataTable = table;
            Singleton<ListViewHelper>.UniqueInstance.FillListView(lvData, dataTable);
            return this.ShowDialog();
        }

        private void lvData_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            selectedColumn = e.Column;
            cmsColumnType.Show(Cursor.Position);
        }

        private void ColumnType_Click(object sender, EventArgs e)
        {
            dataTable.SetColumnType(selectedColumn, (ColumnType)((ToolStripItem)sender).Tag);
            // Filled anew, so that the header is named by the new type.
            lvData.Clear();
            Singleton<ListViewHelper>.UniqueInstance.FillListView(lvData, dataTable);
        }
    }
}
