namespace SmsCLibrary.Forms
{
    partial class frmDataView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lvData = new System.Windows.Forms.ListView();
            this.labInfo = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.cmsColumnType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvData
            // 
            this.lvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvData.FullRowSelect = true;
            this.lvData.Location = new System.Drawing.Point(10, 107);
            this.lvData.Name = "lvData";
            this.lvData.Size = new System.Drawing.Size(821, 418);
            this.lvData.TabIndex = 0;
            this.lvData.UseCompatibleStateImageBehavior = false;
            this.lvData.View = System.Windows.Forms.View.Details;
            this.lvData.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvData_ColumnClick);
            // 
            // labInfo
            // 
            this.labInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labInfo.Location = new System.Drawing.Point(10, 77);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(821, 30);
            this.labInfo.TabIndex = 1;
            this.labInfo.Text = "Klicken Sie auf eine Spaltenüberschrift, um festzulegen, was die Spalte enthält.";
            this.labInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.butOK);
            this.panel2.Controls.Add(this.butCancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(10, 525);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(821, 48);
            this.panel2.TabIndex = 2;
            // 
            // butOK
            // 
            this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Location = new System.Drawing.Point(670, 10);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(145, 35);
            this.butOK.TabIndex = 0;
            this.butOK.Text = "Weiter";
            this.butOK.UseVisualStyleBackColor = true;
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(517, 10);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(145, 35);
            this.butCancel.TabIndex = 1;
            this.butCancel.Text = "Abbrechen";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // cmsColumnType
            // 
            this.cmsColumnType.Name = "cmsColumnType";
            // 
            // frmDataView
            // 
            this.AcceptButton = this.butOK;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(841, 583);
            this.Controls.Add(this.lvData);
            this.Controls.Add(this.labInfo);
            this.Controls.Add(this.panel2);
            this.Name = "frmDataView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Daten prüfen";
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.labInfo, 0);
            this.Controls.SetChildIndex(this.lvData, 0);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvData;
        private System.Windows.Forms.Label labInfo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.ContextMenuStrip cmsColumnType;
    }
}
