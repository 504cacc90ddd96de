namespace SmsCLibrary.Forms
{
    partial class frmSendSMS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSendSMS));
            this.panel2 = new System.Windows.Forms.Panel();
            this.llabHelp = new System.Windows.Forms.LinkLabel();
            this.butZurueck = new System.Windows.Forms.Button();
            this.butSend = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.labInfo = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.labDuplicateFound = new System.Windows.Forms.Label();
            this.butRemove = new System.Windows.Forms.Button();
            this.labRecCount = new System.Windows.Forms.Label();
            this.lvRec = new System.Windows.Forms.ListView();
            this.cbAnswerable = new System.Windows.Forms.CheckBox();
            this.linkProtokoll = new System.Windows.Forms.LinkLabel();
            this.labInfoAbsender = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lbZeichenAnzahl = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labPlatzhalter = new System.Windows.Forms.Label();
            this.labSMSText = new System.Windows.Forms.Label();
            this.txtSender = new System.Windows.Forms.TextBox();
            this.labSender = new System.Windows.Forms.Label();
            this.txtSendTime = new System.Windows.Forms.TextBox();
            this.txtSendDate = new System.Windows.Forms.TextBox();
            this.labSendeZeit = new System.Windows.Forms.Label();
            this.cbSMSType = new System.Windows.Forms.ComboBox();
            this.txtMsg = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.llabHelp);
            this.panel2.Controls.Add(this.butZurueck);
            this.panel2.Controls.Add(this.butSend);
            this.panel2.Controls.Add(this.butCancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(10, 525);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(831, 58);
            this.panel2.TabIndex = 1;
            // 
            // llabHelp
            // 
            this.llabHelp.AutoSize = true;
            this.llabHelp.Location = new System.Drawing.Point(12, 29);
            this.llabHelp.Name = "llabHelp";
            this.llabHelp.Size = new System.Drawing.Size(35, 16);
            this.llabHelp.TabIndex = 13;
            this.llabHelp.TabStop = true;
            this.llabHelp.Text = "Hilfe";
            this.llabHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llabHelp_LinkClicked);
            // 
            // butZurueck
            // 
            this.butZurueck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butZurueck.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.butZurueck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butZurueck.Location = new System.Drawing.Point(310, 10);
            this.butZurueck.Margin = new System.Windows.Forms.Padding(4);
            this.butZurueck.Name = "butZurueck";
            this.butZurueck.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.butZurueck.Size = new System.Drawing.Size(145, 35);
            this.butZurueck.TabIndex = 2;
            this.butZurueck.Text = "Zurück";
            this.butZurueck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butZurueck.UseVisualStyleBackColor = true;
            // 
            // butSend
            // 
            this.butSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butSend.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butSend.Location = new System.Drawing.Point(616, 10);
            this.butSend.Margin = new System.Windows.Forms.Padding(4);
            this.butSend.Name = "butSend";
            this.butSend.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.butSend.Size = new System.Drawing.Size(145, 35);
            this.butSend.TabIndex = 0;
            this.butSend.Text = "Senden";
            this.butSend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butSend.UseVisualStyleBackColor = true;
            this.butSend.Click += new System.EventHandler(this.butSend_Click);
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butCancel.Location = new System.Drawing.Point(463, 10);
            this.butCancel.Margin = new System.Windows.Forms.Padding(4);
            this.butCancel.Name = "butCancel";
            this.butCancel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.butCancel.Size = new System.Drawing.Size(145, 35);
            this.butCancel.TabIndex = 1;
            this.butCancel.Text = "Abbrechen";
            this.butCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // labInfo
            // 
            this.labInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labInfo.AutoSize = true;
            this.labInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labInfo.Location = new System.Drawing.Point(330, 194);
            this.labInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(61, 15);
            this.labInfo.TabIndex = 7;
            this.labInfo.Text = "Info Label";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(10, 77);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.labDuplicateFound);
            this.splitContainer1.Panel1.Controls.Add(this.butRemove);
            this.splitContainer1.Panel1.Controls.Add(this.labRecCount);
            this.splitContainer1.Panel1.Controls.Add(this.lvRec);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.cbAnswerable);
            this.splitContainer1.Panel2.Controls.Add(this.linkProtokoll);
            this.splitContainer1.Panel2.Controls.Add(this.labInfoAbsender);
            this.splitContainer1.Panel2.Controls.Add(this.linkLabel1);
            this.splitContainer1.Panel2.Controls.Add(this.lbZeichenAnzahl);
            this.splitContainer1.Panel2.Controls.Add(this.labInfo);
            this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel1);
            this.splitContainer1.Panel2.Controls.Add(this.labPlatzhalter);
            this.splitContainer1.Panel2.Controls.Add(this.labSMSText);
            this.splitContainer1.Panel2.Controls.Add(this.txtSender);
            this.splitContainer1.Panel2.Controls.Add(this.labSender);
            this.splitContainer1.Panel2.Controls.Add(this.txtSendTime);
            this.splitContainer1.Panel2.Controls.Add(this.txtSendDate);
            this.splitContainer1.Panel2.Controls.Add(this.labSendeZeit);
            this.splitContainer1.Panel2.Controls.Add(this.cbSMSType);
            this.splitContainer1.Panel2.Controls.Add(this.txtMsg);
            this.splitContainer1.Size = new System.Drawing.Size(831, 448);
            this.splitContainer1.SplitterDistance = 179;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 2;
            // 
            // labDuplicateFound
            // 
            this.labDuplicateFound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labDuplicateFound.AutoSize = true;
            this.labDuplicateFound.Location = new System.Drawing.Point(148, 157);
            this.labDuplicateFound.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labDuplicateFound.Name = "labDuplicateFound";
            this.labDuplicateFound.Size = new System.Drawing.Size(77, 16);
            this.labDuplicateFound.TabIndex = 2;
            this.labDuplicateFound.Text = "Empfänger:";
            // 
            // butRemove
            // 
            this.butRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butRemove.Enabled = false;
            this.butRemove.Image = ((System.Drawing.Image)(resources.GetObject("butRemove.Image")));
            this.butRemove.Location = new System.Drawing.Point(769, 54);
            this.butRemove.Margin = new System.Windows.Forms.Padding(4);
            this.butRemove.Name = "butRemove";
            this.butRemove.Size = new System.Drawing.Size(45, 28);
            this.butRemove.TabIndex = 1;
            this.butRemove.UseVisualStyleBackColor = true;
            this.butRemove.Click += new System.EventHandler(this.butRemove_Click);
            // 
            // labRecCount
            // 
            this.labRecCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labRecCount.AutoSize = true;
            this.labRecCount.Location = new System.Drawing.Point(12, 157);
            this.labRecCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labRecCount.Name = "labRecCount";
            this.labRecCount.Size = new System.Drawing.Size(77, 16);
            this.labRecCount.TabIndex = 1;
            this.labRecCount.Text = "Empfänger:";
            // 
            // lvRec
            // 
            this.lvRec.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvRec.FullRowSelect = true;
            this.lvRec.Location = new System.Drawing.Point(16, 7);
            this.lvRec.Margin = new System.Windows.Forms.Padding(4);
            this.lvRec.Name = "lvRec";
            this.lvRec.Size = new System.Drawing.Size(745, 146);
            this.lvRec.TabIndex = 0;
            this.lvRec.UseCompatibleStateImageBehavior = false;
            this.lvRec.View = System.Windows.Forms.View.Details;
            this.lvRec.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvRec_MouseDown);
            // 
            // cbAnswerable
            // 
            this.cbAnswerable.AutoSize = true;
            this.cbAnswerable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAnswerable.Location = new System.Drawing.Point(92, 231);
            this.cbAnswerable.Name = "cbAnswerable";
            this.cbAnswerable.Size = new System.Drawing.Size(99, 19);
            this.cbAnswerable.TabIndex = 15;
            this.cbAnswerable.Text = "Beantwortbar";
            this.cbAnswerable.UseVisualStyleBackColor = true;
            this.cbAnswerable.CheckedChanged += new System.EventHandler(this.cbAnswerable_CheckedChanged);
            // 
            // linkProtokoll
            // 
            this.linkProtokoll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkProtokoll.AutoSize = true;
            this.linkProtokoll.Location = new System.Drawing.Point(678, 230);
            this.linkProtokoll.Name = "linkProtokoll";
            this.linkProtokoll.Size = new System.Drawing.Size(81, 16);
            this.linkProtokoll.TabIndex = 14;
            this.linkProtokoll.TabStop = true;
            this.linkProtokoll.Text = "linkProtokoll";
            this.linkProtokoll.Visible = false;
            this.linkProtokoll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkProtokoll_LinkClicked);
            // 
            // labInfoAbsender
            // 
            this.labInfoAbsender.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labInfoAbsender.AutoSize = true;
            this.labInfoAbsender.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labInfoAbsender.Location = new System.Drawing.Point(89, 209);
            this.labInfoAbsender.Name = "labInfoAbsender";
            this.labInfoAbsender.Size = new System.Drawing.Size(93, 13);
            this.labInfoAbsender.TabIndex = 13;
            this.labInfoAbsender.Text = "nur Zahlen erlaubt";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(418, 175);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(69, 16);
            this.linkLabel1.TabIndex = 12;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "linkLabel1";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lbZeichenAnzahl
            // 
            this.lbZeichenAnzahl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbZeichenAnzahl.AutoSize = true;
            this.lbZeichenAnzahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbZeichenAnzahl.Location = new System.Drawing.Point(330, 153);
            this.lbZeichenAnzahl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbZeichenAnzahl.Name = "lbZeichenAnzahl";
            this.lbZeichenAnzahl.Size = new System.Drawing.Size(55, 13);
            this.lbZeichenAnzahl.TabIndex = 11;
            this.lbZeichenAnzahl.Text = "0 Zeichen";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(416, 32);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(343, 108);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // labPlatzhalter
            // 
            this.labPlatzhalter.AutoSize = true;
            this.labPlatzhalter.Location = new System.Drawing.Point(413, 11);
            this.labPlatzhalter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labPlatzhalter.Name = "labPlatzhalter";
            this.labPlatzhalter.Size = new System.Drawing.Size(73, 16);
            this.labPlatzhalter.TabIndex = 9;
            this.labPlatzhalter.Text = "Platzhalter:";
            // 
            // labSMSText
            // 
            this.labSMSText.AutoSize = true;
            this.labSMSText.Location = new System.Drawing.Point(13, 11);
            this.labSMSText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labSMSText.Name = "labSMSText";
            this.labSMSText.Size = new System.Drawing.Size(69, 16);
            this.labSMSText.TabIndex = 8;
            this.labSMSText.Text = "SMS Text:";
            // 
            // txtSender
            // 
            this.txtSender.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSender.Location = new System.Drawing.Point(91, 185);
            this.txtSender.Margin = new System.Windows.Forms.Padding(5);
            this.txtSender.Name = "txtSender";
            this.txtSender.Size = new System.Drawing.Size(209, 22);
            this.txtSender.TabIndex = 3;
            this.txtSender.Visible = false;
            this.txtSender.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSender_KeyPress);
            // 
            // labSender
            // 
            this.labSender.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labSender.AutoSize = true;
            this.labSender.Location = new System.Drawing.Point(19, 189);
            this.labSender.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labSender.Name = "labSender";
            this.labSender.Size = new System.Drawing.Size(70, 16);
            this.labSender.TabIndex = 6;
            this.labSender.Text = "Absender:";
            this.labSender.Visible = false;
            // 
            // txtSendTime
            // 
            this.txtSendTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSendTime.Location = new System.Drawing.Point(620, 149);
            this.txtSendTime.Margin = new System.Windows.Forms.Padding(5);
            this.txtSendTime.Name = "txtSendTime";
            this.txtSendTime.Size = new System.Drawing.Size(72, 22);
            this.txtSendTime.TabIndex = 5;
            // 
            // txtSendDate
            // 
            this.txtSendDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSendDate.Location = new System.Drawing.Point(488, 149);
            this.txtSendDate.Margin = new System.Windows.Forms.Padding(5);
            this.txtSendDate.Name = "txtSendDate";
            this.txtSendDate.Size = new System.Drawing.Size(123, 22);
            this.txtSendDate.TabIndex = 4;
            // 
            // labSendeZeit
            // 
            this.labSendeZeit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labSendeZeit.AutoSize = true;
            this.labSendeZeit.Location = new System.Drawing.Point(416, 152);
            this.labSendeZeit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labSendeZeit.Name = "labSendeZeit";
            this.labSendeZeit.Size = new System.Drawing.Size(71, 16);
            this.labSendeZeit.TabIndex = 3;
            this.labSendeZeit.Text = "Sendezeit:";
            // 
            // cbSMSType
            // 
            this.cbSMSType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbSMSType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSMSType.FormattingEnabled = true;
            this.cbSMSType.Location = new System.Drawing.Point(91, 153);
            this.cbSMSType.Margin = new System.Windows.Forms.Padding(4);
            this.cbSMSType.Name = "cbSMSType";
            this.cbSMSType.Size = new System.Drawing.Size(209, 24);
            this.cbSMSType.TabIndex = 2;
            this.cbSMSType.SelectedIndexChanged += new System.EventHandler(this.cbSMSType_SelectedIndexChanged);
            // 
            // txtMsg
            // 
            this.txtMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtMsg.Location = new System.Drawing.Point(16, 32);
            this.txtMsg.Margin = new System.Windows.Forms.Padding(4);
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.Size = new System.Drawing.Size(383, 108);
            this.txtMsg.TabIndex = 0;
            this.txtMsg.TextChanged += new System.EventHandler(this.txtMsg_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "SMSTyp";
            // 
            // frmSendSMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 583);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmSendSMS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SendSMS";
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView lvRec;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbSMSType;
        private System.Windows.Forms.TextBox txtMsg;
        private System.Windows.Forms.Button butSend;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butRemove;
        private System.Windows.Forms.Label labRecCount;
        private System.Windows.Forms.Label labSendeZeit;
        private System.Windows.Forms.TextBox txtSendTime;
        private System.Windows.Forms.TextBox txtSendDate;
        private System.Windows.Forms.TextBox txtSender;
        private System.Windows.Forms.Label labSender;
        private System.Windows.Forms.Label labInfo;
        private System.Windows.Forms.Button butZurueck;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label labPlatzhalter;
        private System.Windows.Forms.Label labSMSText;
        private System.Windows.Forms.Label lbZeichenAnzahl;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel llabHelp;
        private System.Windows.Forms.Label labDuplicateFound;
        private System.Windows.Forms.Label labInfoAbsender;
        private System.Windows.Forms.LinkLabel linkProtokoll;
        private System.Windows.Forms.CheckBox cbAnswerable;
    }
}
