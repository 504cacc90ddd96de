namespace SmsCLibrary.Forms
{
    partial class frmTemplateForm
    {
        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.formHeader1 = new SmsCLibrary.Forms.FormHeader();
            this.SuspendLayout();
            // 
            // formHeader1
            // 
            this.formHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.formHeader1.Location = new System.Drawing.Point(10, 10);
            this.formHeader1.Name = "formHeader1";
            this.formHeader1.Size = new System.Drawing.Size(821, 67);
            this.formHeader1.TabIndex = 0;
            // 
            // frmTemplateForm
            // 
            this.ClientSize = new System.Drawing.Size(841, 583);
            this.Controls.Add(this.formHeader1);
            this.Name = "frmTemplateForm";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ResumeLayout(false);

        }

        #endregion

        protected SmsCLibrary.Forms.FormHeader formHeader1;
    }
}
