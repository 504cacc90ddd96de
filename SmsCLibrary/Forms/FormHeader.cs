using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SmsCLibrary.Forms
{
    /// <summary>
    /// The title strip at the top of the dialogs.
    /// </summary>
    public class FormHeader : UserControl
    {
        private Label labTitle;

        public FormHeader()
        {
            labTitle = new Label();
            labTitle.Dock = DockStyle.Fill;
            labTitle.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            labTitle.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(labTitle);
            BackColor = Color.White;
            Height = 67;
        }

        /// <summary>
        /// The title shown in the header.
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get { return labTitle.Text; }
            set { labTitle.Text = value; }
        }

        public void SetButtonStyle(Button button, Image image)
        {
            button.Image = image;
        }
    }
}
