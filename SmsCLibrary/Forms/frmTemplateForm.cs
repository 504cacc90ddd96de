using System.Windows.Forms;

namespace SmsCLibrary.Forms
{
    /// <summary>
    /// Base form of the dialogs: a header with the title at the top, the dialog's own controls
    /// below it.
    /// </summary>
    public partial class frmTemplateForm : Form
    {
        public frmTemplateForm()
        {
            InitializeComponent();
        }
    }
}
