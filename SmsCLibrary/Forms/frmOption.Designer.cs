namespace SmsCLibrary.Forms
{
    partial class frmOption
    {
        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.grpProxy = new System.Windows.Forms.GroupBox();
            this.grpAccount = new System.Windows.Forms.GroupBox();
            this.labUser = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.labPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.labCountryCode = new System.Windows.Forms.Label();
            this.numCountryCode = new System.Windows.Forms.NumericUpDown();
            this.cbModemSMSType = new System.Windows.Forms.CheckBox();
            this.cbOwnProxy = new System.Windows.Forms.CheckBox();
            this.labProxyHost = new System.Windows.Forms.Label();
            this.txtProxyHost = new System.Windows.Forms.TextBox();
            this.labProxyPort = new System.Windows.Forms.Label();
            this.numProxyPort = new System.Windows.Forms.NumericUpDown();
            this.labProxyUser = new System.Windows.Forms.Label();
            this.txtProxyUser = new System.Windows.Forms.TextBox();
            this.labProxyPassword = new System.Windows.Forms.Label();
            this.txtProxyPassword = new System.Windows.Forms.TextBox();
            this.labProxyDomain = new System.Windows.Forms.Label();
            this.txtProxyDomain = new System.Windows.Forms.TextBox();
            this.grpAccount.SuspendLayout();
            this.grpProxy.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAccount
            // 
            this.grpAccount.Controls.Add(this.labUser);
            this.grpAccount.Controls.Add(this.txtUser);
            this.grpAccount.Controls.Add(this.labPassword);
            this.grpAccount.Controls.Add(this.txtPassword);
            this.grpAccount.Controls.Add(this.labCountryCode);
            this.grpAccount.Controls.Add(this.numCountryCode);
            this.grpAccount.Controls.Add(this.cbModemSMSType);
            this.grpAccount.Location = new System.Drawing.Point(20, 87);
            this.grpAccount.Name = "grpAccount";
            this.grpAccount.Size = new System.Drawing.Size(390, 215);
            this.grpAccount.TabStop = false;
            this.grpAccount.Text = "Zugang";
            // 
            // grpProxy
            // 
            this.grpProxy.Controls.Add(this.cbOwnProxy);
            this.grpProxy.Controls.Add(this.labProxyHost);
            this.grpProxy.Controls.Add(this.txtProxyHost);
            this.grpProxy.Controls.Add(this.labProxyPort);
            this.grpProxy.Controls.Add(this.numProxyPort);
            this.grpProxy.Controls.Add(this.labProxyUser);
            this.grpProxy.Controls.Add(this.txtProxyUser);
            this.grpProxy.Controls.Add(this.labProxyPassword);
            this.grpProxy.Controls.Add(this.txtProxyPassword);
            this.grpProxy.Controls.Add(this.labProxyDomain);
            this.grpProxy.Controls.Add(this.txtProxyDomain);
            this.grpProxy.Location = new System.Drawing.Point(430, 87);
            this.grpProxy.Name = "grpProxy";
            this.grpProxy.Size = new System.Drawing.Size(390, 215);
            this.grpProxy.TabStop = false;
            this.grpProxy.Text = "Proxy";
            // 
            // labUser
            // 
            this.labUser.AutoSize = true;
            this.labUser.Location = new System.Drawing.Point(15, 30);
            this.labUser.Name = "labUser";
            this.labUser.Text = "Benutzer:";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(130, 27);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(240, 22);
            this.txtUser.TabIndex = 1;
            // 
            // labPassword
            // 
            this.labPassword.AutoSize = true;
            this.labPassword.Location = new System.Drawing.Point(15, 60);
            this.labPassword.Name = "labPassword";
            this.labPassword.Text = "Passwort:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(130, 57);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(240, 22);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // labCountryCode
            // 
            this.labCountryCode.AutoSize = true;
            this.labCountryCode.Location = new System.Drawing.Point(15, 90);
            this.labCountryCode.Name = "labCountryCode";
            this.labCountryCode.Text = "Ländervorwahl:";
            // 
            // numCountryCode
            // 
            this.numCountryCode.Location = new System.Drawing.Point(130, 87);
            this.numCountryCode.Maximum = new decimal(new int[] { 9999, 0, 0, 0});
            this.numCountryCode.Minimum = new decimal(new int[] { 1, 0, 0, 0});
            this.numCountryCode.Name = "numCountryCode";
            this.numCountryCode.Size = new System.Drawing.Size(80, 22);
            this.numCountryCode.TabIndex = 3;
            // 
            // cbModemSMSType
            // 
            this.cbModemSMSType.AutoSize = true;
            this.cbModemSMSType.Location = new System.Drawing.Point(18, 120);
            this.cbModemSMSType.Name = "cbModemSMSType";
            this.cbModemSMSType.Text = "Alle SMS-Typen anbieten";
            this.cbModemSMSType.TabIndex = 4;
            this.cbModemSMSType.UseVisualStyleBackColor = true;
            // 
            // cbOwnProxy
            // 
            this.cbOwnProxy.AutoSize = true;
            this.cbOwnProxy.Location = new System.Drawing.Point(18, 27);
            this.cbOwnProxy.Name = "cbOwnProxy";
            this.cbOwnProxy.Text = "Eigenen Proxy verwenden";
            this.cbOwnProxy.TabIndex = 5;
            this.cbOwnProxy.UseVisualStyleBackColor = true;
            // 
            // labProxyHost
            // 
            this.labProxyHost.AutoSize = true;
            this.labProxyHost.Location = new System.Drawing.Point(15, 60);
            this.labProxyHost.Name = "labProxyHost";
            this.labProxyHost.Text = "Host:";
            // 
            // txtProxyHost
            // 
            this.txtProxyHost.Location = new System.Drawing.Point(130, 57);
            this.txtProxyHost.Name = "txtProxyHost";
            this.txtProxyHost.Size = new System.Drawing.Size(240, 22);
            this.txtProxyHost.TabIndex = 6;
            // 
            // labProxyPort
            // 
            this.labProxyPort.AutoSize = true;
            this.labProxyPort.Location = new System.Drawing.Point(15, 90);
            this.labProxyPort.Name = "labProxyPort";
            this.labProxyPort.Text = "Port:";
            // 
            // numProxyPort
            // 
            this.numProxyPort.Location = new System.Drawing.Point(130, 87);
            this.numProxyPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0});
            this.numProxyPort.Minimum = new decimal(new int[] { 0, 0, 0, 0});
            this.numProxyPort.Name = "numProxyPort";
            this.numProxyPort.Size = new System.Drawing.Size(80, 22);
            this.numProxyPort.TabIndex = 7;
            // 
            // labProxyUser
            // 
            this.labProxyUser.AutoSize = true;
            this.labProxyUser.Location = new System.Drawing.Point(15, 120);
            this.labProxyUser.Name = "labProxyUser";
            this.labProxyUser.Text = "Benutzer:";
            // 
            // txtProxyUser
            // 
            this.txtProxyUser.Location = new System.Drawing.Point(130, 117);
            this.txtProxyUser.Name = "txtProxyUser";
            this.txtProxyUser.Size = new System.Drawing.Size(240, 22);
            this.txtProxyUser.TabIndex = 8;
            // 
            // labProxyPassword
            // 
            this.labProxyPassword.AutoSize = true;
            this.labProxyPassword.Location = new System.Drawing.Point(15, 150);
            this.labProxyPassword.Name = "labProxyPassword";
            this.labProxyPassword.Text = "Passwort:";
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Location = new System.Drawing.Point(130, 147);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.Size = new System.Drawing.Size(240, 22);
            this.txtProxyPassword.TabIndex = 9;
            this.txtProxyPassword.UseSystemPasswordChar = true;
            // 
            // labProxyDomain
            // 
            this.labProxyDomain.AutoSize = true;
            this.labProxyDomain.Location = new System.Drawing.Point(15, 180);
            this.labProxyDomain.Name = "labProxyDomain";
            this.labProxyDomain.Text = "Domäne:";
            // 
            // txtProxyDomain
            // 
            this.txtProxyDomain.Location = new System.Drawing.Point(130, 177);
            this.txtProxyDomain.Name = "txtProxyDomain";
            this.txtProxyDomain.Size = new System.Drawing.Size(240, 22);
            this.txtProxyDomain.TabIndex = 10;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.butOK);
            this.panel2.Controls.Add(this.butCancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(10, 312);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(821, 48);
            this.panel2.TabIndex = 20;
            // 
            // butOK
            // 
            this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Location = new System.Drawing.Point(670, 10);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(145, 35);
            this.butOK.TabIndex = 0;
            this.butOK.Text = "OK";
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
            // frmOption
            // 
            this.AcceptButton = this.butOK;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(841, 370);
            this.Controls.Add(this.grpAccount);
            this.Controls.Add(this.grpProxy);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Einstellungen";
            this.grpAccount.ResumeLayout(false);
            this.grpAccount.PerformLayout();
            this.grpProxy.ResumeLayout(false);
            this.grpProxy.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.GroupBox grpProxy;
        private System.Windows.Forms.GroupBox grpAccount;
        private System.Windows.Forms.Label labUser;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label labPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label labCountryCode;
        private System.Windows.Forms.NumericUpDown numCountryCode;
        private System.Windows.Forms.CheckBox cbModemSMSType;
        private System.Windows.Forms.CheckBox cbOwnProxy;
        private System.Windows.Forms.Label labProxyHost;
        private System.Windows.Forms.TextBox txtProxyHost;
        private System.Windows.Forms.Label labProxyPort;
        private System.Windows.Forms.NumericUpDown numProxyPort;
        private System.Windows.Forms.Label labProxyUser;
        private System.Windows.Forms.TextBox txtProxyUser;
        private System.Windows.Forms.Label labProxyPassword;
        private System.Windows.Forms.TextBox txtProxyPassword;
        private System.Windows.Forms.Label labProxyDomain;
        private System.Windows.Forms.TextBox txtProxyDomain;
    }
}
