/*
 * Shows a modal dialog that sends SMS to the rows of a recipients table, either as one job with
 * shared text, time and sender, or as one job per row when the table brings its own text, send
 * time or sender column. ShowSendDialog must run first: it stores the table, hides the inputs that
 * table columns replace, normalises and de-duplicates the phone numbers, adds placeholder buttons,
 * fills the list view and only then shows the form. butSend_Click reads the visibility and
 * read-only flags that ShowSendDialog set to choose SendOneJob or SendManyJob. Both paths call the
 * SOAP proxy, report through SetInfo and can write the sender and answerable choice back to the
 * account singleton, while SendManyJob also logs each row and raises OnSendError for each failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SmsCLibrary.Helper;
using SmsCLibrary.SmsCSoap;
using SmsCLibrary.Enums;
using SmsCLibrary.Config;
using System.Diagnostics;
using SmsCLibrary.Properties;

namespace SmsCLibrary.Forms
{
    public partial class frmSendSMS : frmTemplateForm
    {
        /// <summary>
        /// Set by ShowSendDialog and pruned in place there and by butRemove_Click, so rows dropped
        /// in the dialog are never read by the send paths.
        /// </summary>
        private RecipientsDataTable dataTable { get; set; }
        public object SelectionRange{ get; set; } 

        /// <summary>
        /// Raised by SendManyJob for each failed response, with the table, the row being sent and
        /// the status text, or "Fehler" when the service returned no status at all.
        /// </summary>
        public delegate void SendError(object sender, RecipientsDataTable dataTable, RecipientsDataRow row, string errorCode);

        public event SendError OnSendError;

        public frmSendSMS()
        {            
            InitializeComponent();
        }

        /// <summary>
        /// Same as the two-argument overload with the back button shown.
        /// </summary>
        public DialogResult ShowSendDialog(RecipientsDataTable table)
        {
            return ShowSendDialog(table, true); 
        }

        /// <summary>
        /// Returns Ignore without showing the form when no usable rows remain. Otherwise it blocks
        /// until the form closes and returns OK or Cancel from butCancel_Click, or Retry from the
        /// back button, whose DialogResult the designer sets.
        /// </summary>
        public DialogResult ShowSendDialog(RecipientsDataTable table, bool VisibleZrueckButton)
        {
            formHeader1.Text = "SMSCreator SMS Senden";
            this.formHeader1.SetButtonStyle(this.butZurueck, Resources.Back);
            this.formHeader1.SetButtonStyle(this.butCancel, Resources.Exit);
            this.formHeader1.SetButtonStyle(this.butSend, Resources.Add);

            dataTable = table;
            // Both labels start empty, because they are only filled later when a send reports back
            // or duplicates are found.
            labInfo.Text = string.Empty;
            labDuplicateFound.Text = string.Empty;
            this.butZurueck.Visible = VisibleZrueckButton;

            // The full type list is bound first; it is swapped for a filtered list further down
            // when the table has a sender column.
            SmsTypeList list = new SmsTypeList();
            cbSMSType.DataSource = list;
            // A text column means each row carries its own message, so the shared text box, its
            // counter and the placeholder buttons are hidden. txtMsg.Visible being false later
            // sends butSend_Click down the per-row path.
            int SMSTextIndex = table.GetIndexFromType(ColumnType.SMSText);
            if (SMSTextIndex > -1)
            {                
                labPlatzhalter.Visible= false;
                labSMSText.Visible= false;
                lbZeichenAnzahl.Visible= false;
                txtMsg.Visible= false;
                flowLayoutPanel1.Visible= false;
            }
            else
            {               
                labPlatzhalter.Visible= true;
                labSMSText.Visible= true;
                lbZeichenAnzahl.Visible= true;
                txtMsg.Visible= true;
                flowLayoutPanel1.Visible= true;
            }
            //Hide SendeDateTime if defined in List
            int DateTimeIndex = table.GetIndexFromType(ColumnType.Sendezeit);
            if (DateTimeIndex > -1)
            {                
                txtSendDate.Visible = false;
                txtSendTime.Visible = false;
                labSendeZeit.Visible = false;
            }
            else {
                // The defaults use the current culture's short formats, and both send paths parse
                // the two fields joined by a space with that same culture.
                txtSendDate.Text = DateTime.Now.ToShortDateString();
                txtSendTime.Text = DateTime.Now.ToShortTimeString();
            }
            // A sender column makes txtSender read-only with a fixed label. That read-only flag is
            // what routes sending to SendManyJob, and the type list is cut down to entries whose
            // CanAbsender is true.
            int AbsenderIndex = table.GetIndexFromType(ColumnType.Absender);
            if (AbsenderIndex > -1)
            {   
                txtSender.ReadOnly = true;                
                txtSender.Text = "Automatisch";
                List<SmsTypeEntry> haveSender = list.FindAll(delegate(SmsTypeEntry e)
                {
                    return e.CanAbsender;
                });

                cbSMSType.DataSource = new SmsTypeList(haveSender);  
            }
            else
            {
                // Without a sender column, either the answerable box is checked (its
                // CheckedChanged handler then disables txtSender) or the last used sender is
                // prefilled, never both.
                if (Singleton<SMSCAccount>.UniqueInstance.SMSAnswerable == true)
                {
                    cbAnswerable.Checked = true;
                }
                else
                {
                    this.txtSender.Text = Singleton<SMSCAccount>.UniqueInstance.LastUsedSender;
                }
            }
           

            #region Remove dublicate Entries
            // Every number is formatted with the account's country code, and rows with no number
            // cell or an empty formatted result are removed. The i-- keeps the index on the row
            // that moved into the freed slot: with rows A, null, B, row 1 is removed, i drops to
            // 0, the loop raises it to 1 and B is checked next.
            int countryCode = Singleton<SMSCAccount>.UniqueInstance.CountryCode;
            int index = table.GetIndexFromType(ColumnType.Handynummer);
            for (int i = 0; i < table.Rows.Count; i++)
            {
                RecipientsDataColumn value = table[i, index];
                if (value == null)
                {
                    table.Rows.Remove(table.Rows[i]);
                    i--;
                }
                else
                {
                    string FormatedNumber = Dalmemex.Tools.FormatMobilNo.Current.Format(value.Value, countryCode);
                    if (string.IsNullOrEmpty(FormatedNumber)) {
                        table.Rows.Remove(table.Rows[i]);
                        i--;
                    }
                    else
                    {
                        // Writing the formatted number back means the list view, the duplicate
                        // check and both send paths all see the normalised form.
                        table.Rows[i].Columns[index].Value = FormatedNumber;
                    }                    
                }
            }

            // Duplicates are keyed on the number alone, or on number plus text when rows have
            // their own text, so one number with two different texts keeps both rows.
            ColumnType[] duplicateType = new ColumnType[] { ColumnType.Handynummer };
            if (SMSTextIndex > -1)
            {
                duplicateType = new ColumnType[] { ColumnType.Handynummer, ColumnType.SMSText };
            }

            // The returned count only feeds labDuplicateFound; when it is zero the label stays
            // empty.
            int DuplicateCount =  table.FoundDuplicatesOnType(duplicateType);
            if (DuplicateCount > 0)
            {
                if (SMSTextIndex > -1)
                {
                    labDuplicateFound.Text = "Es wurden " + DuplicateCount + " doppelte Handynummern mit gleichem Text gefunden und entfernt.";
                }
                else
                {
                    labDuplicateFound.Text = "Es wurden " + DuplicateCount + " doppelte Handynummern gefunden und entfernt.";
                }
            }
            #endregion
            // Checked after cleaning, so a selection whose numbers all failed to format also ends
            // here, and the form is never shown.
            if (table.Rows.Count == 0)
            {
                MessageBox.Show("Es wurden keine Zellen markiert!\r\nBitte markieren sie die Zellen mit Ihren Handynummern!", "Achtung!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return DialogResult.Ignore;
            }
            // After the None columns are dropped, each remaining column type except number, send
            // time and sender gets a button. btn_Click turns the button text into a #TYPE#
            // placeholder in txtMsg.
            table.RemoveTypFromTable(ColumnType.None);
            List<ColumnType> ColumnTypList = table.GetAllColumnTypes();
            foreach (ColumnType type in ColumnTypList)
            {
                if(type != ColumnType.Handynummer 
                    && type != ColumnType.Sendezeit 
                    && type != ColumnType.Absender
                    )
                {
                    Button btn = new Button();
                    btn.Text = type.ToString();
                    btn.Tag = type;
                    btn.Width = 100;
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.Click += new EventHandler(btn_Click);
                    flowLayoutPanel1.Controls.Add(btn);
                }
            }
            

            // The balance is fetched from the service before the form opens, so the dialog appears
            // only once this call returns.
            this.linkLabel1.Text = "Ihr Guthaben beträgt: " + Singleton<SoapHelper>.UniqueInstance.GetAccount();
            Singleton<ListViewHelper>.UniqueInstance.FillListView(lvRec, dataTable);
            SetRecipientCount();
            // ShowDialog blocks here; DialogResult holds whatever the closing button set.
            this.ShowDialog();
            return this.DialogResult;
        }

        /// <summary>
        /// Appends the column name in upper case between # signs and keeps exactly one space before
        /// it. For example, "Hallo" plus a button "Name" gives "Hallo #NAME# ". The text is never
        /// empty after the append, so Length - 1 is valid, and the trailing space ends up selected,
        /// so the next key typed replaces it.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            Button obj = sender as Button;
            if (obj != null)
            {
                if (txtMsg.Text.EndsWith(" "))
                {
                    txtMsg.Text += "#" + obj.Text.ToUpper() + "# ";
                }
                else {
                    txtMsg.Text += " #" + obj.Text.ToUpper() + "# ";
                }
                txtMsg.Focus();
                txtMsg.SelectionStart = txtMsg.Text.Length - 1;
                txtMsg.SelectionLength = 1;
            }
        }
        /// <summary>
        /// Enabled only when the press lands on an item; a click on empty space disables the button
        /// again.
        /// </summary>
        private void lvRec_MouseDown(object sender, MouseEventArgs e)
        {
            butRemove.Enabled = lvRec.GetItemAt(e.X, e.Y) != null;
        }

        /// <summary>
        /// Always takes the first selected item, because removing it from the list view drops it
        /// from SelectedItems. The row found in its Tag is also removed from dataTable so it is not
        /// sent.
        /// </summary>
        private void butRemove_Click(object sender, EventArgs e)
        {            
            if (lvRec.SelectedItems.Count > 0)
            {
                while (lvRec.SelectedItems.Count > 0)
                {
                    RecipientsDataRow row = lvRec.SelectedItems[0].Tag as RecipientsDataRow;
                    if (row != null)
                    {
                        this.dataTable.Rows.Remove(row);
                        lvRec.SelectedItems[0].Remove();
                    }
                }
            }
            SetRecipientCount();            
        }


        /// <summary>
        /// Counts list view items rather than table rows.
        /// </summary>
        private void SetRecipientCount()
        {
            labRecCount.Text = lvRec.Items.Count.ToString() + " Empfänger";
        }

        /// <summary>
        /// If any input is hidden or read-only, the table supplies send time, text or sender per
        /// row, so each row becomes its own job. Otherwise every recipient goes out in a single job
        /// with the form's values.
        /// </summary>
        private void butSend_Click(object sender, EventArgs e)
        {
            SmsTypeEntry type = this.cbSMSType.SelectedItem as SmsTypeEntry;
            SmsTextTyp smsType = type.SoapSmsType;

            string smsSender = txtSender.Text;
            string smsMsg = txtMsg.Text;

            if (txtSendDate.Visible == false || txtMsg.Visible == false || txtSender.ReadOnly == true)
            {
                SendManyJob(smsType, smsSender, smsMsg);
            }
            else
            {
                SendOneJob(smsType, smsSender, smsMsg);
            }            
        }

        /// <summary>
        /// Parses the form's date and time, asks for confirmation, then sends all recipients from
        /// PrepairRecipients in one call. Fixed-line and all other types use different service
        /// methods with different result shapes.
        /// </summary>
        private void SendOneJob(SmsTextTyp smsType, string smsSender, string smsMsg)
        {
            DateTime myDateTime = DateTime.Now;

            if (DateTime.TryParse(txtSendDate.Text + " " + txtSendTime.Text, out myDateTime) == false)
            {
                MessageBox.Show("Die Sendezeit ist nicht gültig!", "Achtung!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Answering No leaves the form open with nothing sent.
            if ((DialogResult.Yes == MessageBox.Show("Soll der Auftrag gesendet werden?", "Achtung!", MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
            {
                List<String> recipientLst = Singleton<RecipientsHelper>.UniqueInstance.PrepairRecipients(dataTable);
                Send proxy = new Send();
                proxy.Proxy = Singleton<SoapHelper>.UniqueInstance.GetProxy();

                if (smsType == SmsTextTyp.PSTNFixedLine)
                {
                    // The fixed-line call takes recipients as one newline-separated string and the
                    // time as an invariant "MM/dd/yyyy HH:mm:ss" string. Month 3, day 5 at 14:30
                    // becomes "03/05/yyyy 14:30:00" with the year in place of yyyy, whatever the
                    // user's culture is.
                    SOAPResponseOfCreateJobInfo[] result = proxy.SendMobileOrFixlineSMS(Singleton<SMSCAccount>.UniqueInstance.Serial
                        , Singleton<SMSCAccount>.UniqueInstance.Password
                        , "ExcelToSMSCreator"
                        , smsSender                    
                        , String.Join("\n", recipientLst.ToArray())
                        , smsMsg
                        , myDateTime.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));

                    string JobIDs = "";
                    // Login success is judged from the first element only. Each element with
                    // status Ok adds its JobId to a space-separated list, and each failing element
                    // shows its status in the label and a message box.
                    if (result != null && result.Length > 0 && result[0].StatusCode == LoginStatus.Ok)
                    {
                        foreach (SOAPResponseOfCreateJobInfo resInfo in result)
                        {
                            if (resInfo.Value.Status == CreateSMSStatus.Ok)
                            {
                                JobIDs += resInfo.Value.JobId.ToString() + " ";
                            }
                            else
                            {
                                SetInfo("Es ist ein Fehler aufgetretten!\r\n" + resInfo.Value.Status.ToString(), Color.Red);
                                MessageBox.Show("Es ist ein Fehler aufgetretten!\r\n" + resInfo.Value.Status.ToString());
                            }
                        }
                        // The success state only follows if at least one job id came back.
                        if (!string.IsNullOrEmpty(JobIDs))
                        {
                            SetInfo("die Aufträge wurde angenommen JobIDs:" + JobIDs, Color.Green);
                            // Disabling send blocks a second submission, and the "Schliessen" text
                            // makes butCancel_Click return OK.
                            butSend.Enabled = false;
                            butCancel.Text = "Schliessen";
                        }
                    }
                    else
                    {   
                        if(result.Length > 0)
                            this.SetInfo("Es ist ein Fehler aufgetretten!\r\n" + result[0].StatusCode.ToString(), Color.Red);
                        else
                            this.SetInfo("Es ist ein Fehler aufgetretten!", Color.Red);
                    }
                }
                else
                {
                    // All other types pass the recipients as an array, the chosen type and the
                    // DateTime itself, and get one response back.
                    SOAPResponseOfCreateJobInfo result =
                        proxy.SendSMS(Singleton<SMSCAccount>.UniqueInstance.Serial
                        , Singleton<SMSCAccount>.UniqueInstance.Password
                        , "ExcelToSMSCreator"
                        , smsSender
                        , recipientLst.ToArray()
                        , smsMsg
                        , smsType
                        , myDateTime);
                    if (result != null && result.StatusCode == LoginStatus.Ok)
                    {
                        if (result.Value.Status == CreateSMSStatus.Ok)
                        {
                            SetInfo("der Auftrag wurde angenommen JobID:" + result.Value.JobId.ToString(), Color.Green);
                            butSend.Enabled = false;
                            butCancel.Text = "Schliessen";
                            // The sender is saved only when the user typed it: not read-only (no
                            // sender column) and enabled (answerable unchecked).
                            if (!this.txtSender.ReadOnly && this.txtSender.Enabled)
                                Singleton<SMSCAccount>.UniqueInstance.LastUsedSender = this.txtSender.Text;
                            Singleton<SMSCAccount>.UniqueInstance.SMSAnswerable = this.cbAnswerable.Checked;

                        }
                        else
                        {
                            SetInfo("Es ist ein Fehler aufgetretten!\r\n" + result.Value.Status.ToString(), Color.Red);
                            MessageBox.Show("Es ist ein Fehler aufgetretten!\r\n" + result.Value.Status.ToString());
                        }
                    }
                    else
                    {
                        SetInfo("Es ist ein Fehler aufgetretten!\r\n" + result.StatusCode.ToString(), Color.Red);
                    }
                }

            }
        }

        /// <summary>
        /// Sends one job per row and appends a line for each to a log file in the temp folder.
        /// Failures do not stop the loop. Afterwards the form switches to its closed state and
        /// shows a link to the log. An exception aborts the remaining rows and shows a message box,
        /// and finally closes the writer on every exit, including the early returns.
        /// </summary>
        private void SendManyJob(SmsTextTyp smsType, string smsSender, string smsMsg)
        {
            string logFileName = Path.Combine(Path.GetTempPath(), "SMSCreator4ExcelAddIn_Log.txt");
            TextWriter log = new StreamWriter(logFileName, true);
            try
            {
                // Written before the confirmation, so a declined send still leaves a "Start:" line
                // in the log.
                log.WriteLine("Start:"+DateTime.Now.ToString());
                bool HasError = false;
                if ((DialogResult.Yes
                    == MessageBox.Show("Soll der Auftrag gesendet werden?", "Achtung!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    == false) return;
                
                Send proxy = new Send();
                proxy.Proxy = Singleton<SoapHelper>.UniqueInstance.GetProxy();
                 
                int SMStextIndex = dataTable.GetIndexFromType(ColumnType.SMSText);
                int DateTimeIndex = dataTable.GetIndexFromType(ColumnType.Sendezeit);
                int AbsenderIndex = dataTable.GetIndexFromType(ColumnType.Absender);
                // Each row is a separate job with one recipient. Its own text, sender and send
                // time override the form's values whenever the table has those columns.
                foreach (RecipientsDataRow row in dataTable.Rows)
                {
                    string logText = string.Empty;
                    StringBuilder recipient = Singleton<RecipientsHelper>.UniqueInstance.GetRecipientString(row);
                    logText += recipient.ToString();
                    List<String> recipientLst = new List<string>();
                    recipientLst.Add(recipient.ToString());
                    DateTime myDateTime;
                    // DateTime.Parse throws on an unreadable cell. The catch below then stops the
                    // remaining rows, and the lines already written stay in the log.
                    if (DateTimeIndex > -1)
                        myDateTime = DateTime.Parse(row.GetValueFromType(ColumnType.Sendezeit));
                    else if (DateTime.TryParse(txtSendDate.Text + " " + txtSendTime.Text, out myDateTime) == false)
                    {
                        // The shared date is the same for every row, so this stops before the first send.
                        MessageBox.Show("Die Sendezeit ist nicht gültig!", "Achtung!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // smsMsg and smsSender are reassigned here, so with a text or sender column
                    // every row uses its own cell.
                    if (SMStextIndex > -1)
                        smsMsg = row.GetValueFromType(ColumnType.SMSText);

                    if (AbsenderIndex > -1)
                        smsSender = row.GetValueFromType(ColumnType.Absender);

                    if (smsType == SmsTextTyp.PSTNFixedLine)
                    {
                        SOAPResponseOfCreateJobInfo[] result = proxy.SendMobileOrFixlineSMS(Singleton<SMSCAccount>.UniqueInstance.Serial
                            , Singleton<SMSCAccount>.UniqueInstance.Password
                            , "ExcelToSMSCreator"
                            , smsSender
                            , String.Join("\n", recipientLst.ToArray())
                            , smsMsg
                            , myDateTime.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));

                        string JobIDs = "";
                        if (result != null && result.Length > 0 && result[0].StatusCode == LoginStatus.Ok)
                        {
                            foreach (SOAPResponseOfCreateJobInfo resInfo in result)
                            {
                                if (resInfo.Value.Status == CreateSMSStatus.Ok)
                                {
                                    JobIDs += resInfo.Value.JobId.ToString() + " ";
                                    // Each response prepends its result, so two successes with job
                                    // ids 11 and 12 give "OK,12;OK,11;" followed by the recipient.
                                    logText = "OK," + resInfo.Value.JobId + ";" + logText;                                    
                                }
                                else
                                {
                                    HasError = true;
                                    logText = "Fehler," + resInfo.Value.Status.ToString() + ";" + logText;
                                    SetInfo("Es ist ein Fehler aufgetretten!\r\n" + resInfo.Value.Status.ToString(), Color.Red);                                    
                                    // Raised once for each failing response, so a single row can
                                    // be reported more than once.
                                    if (OnSendError != null)
                                        OnSendError(this, dataTable, row, resInfo.Value.Status.ToString());
                                }
                            }
                        }
                        else
                        {
                            HasError = true;
                            if (result.Length > 0)
                            {
                                logText = "Fehler," + result[0].StatusCode.ToString() + ";" + logText;
                                this.SetInfo("Es ist ein Fehler aufgetretten!\r\n" + result[0].StatusCode.ToString(), Color.Red);
                                if (OnSendError != null)
                                    OnSendError(this, dataTable, row, result[0].StatusCode.ToString());
                            }
                            else
                            {
                                logText = "Fehler,Unbekannt;" + logText;
                                this.SetInfo("Es ist ein Fehler aufgetretten!", Color.Red);
                                if (OnSendError != null)
                                    OnSendError(this, dataTable, row, "Fehler");
                            }
                        }
                    }
                    else
                    {
                        SOAPResponseOfCreateJobInfo result =
                            proxy.SendSMS(Singleton<SMSCAccount>.UniqueInstance.Serial
                            , Singleton<SMSCAccount>.UniqueInstance.Password
                            , "ExcelToSMSCreator"
                            , smsSender
                            , recipientLst.ToArray()
                            , smsMsg
                            , smsType                            
                            , myDateTime);

                        if (result != null && result.StatusCode == LoginStatus.Ok)
                        {
                            if (result.Value.Status == CreateSMSStatus.Ok)
                            {
                                logText = "OK," + result.Value.JobId + ";" + logText;
                            }
                            else
                            {
                                HasError = true;
                                logText = "Fehler," + result.Value.Status.ToString() + ";" + logText;
                                SetInfo("Es ist ein Fehler aufgetretten!\r\n" + result.Value.Status.ToString(), Color.Red);

                                if (OnSendError != null)
                                    OnSendError(this, dataTable, row, result.Value.Status.ToString());
                            }
                        }
                        else
                        {
                            HasError = true;
                            logText = "Fehler," + result.StatusCode.ToString() + ";" + logText;
                            if (OnSendError != null)
                                OnSendError(this, dataTable, row, result.StatusCode.ToString());

                            SetInfo("Es ist ein Fehler aufgetretten!\r\n" + result.StatusCode.ToString(), Color.Red);
                        }
                    }
                    // One line per row, with the outcome prefixes ahead of the recipient.
                    log.WriteLine(logText);
                }
                // Reached whether or not rows failed. Failures show up in the log, through
                // OnSendError and in labInfo, which keeps only the last message.
                butSend.Enabled = false;
                butCancel.Text = "Schliessen";

                linkProtokoll.Text = "Protokolldatei";
                // The tag holds the path that linkProtokoll_LinkClicked opens.
                linkProtokoll.Tag = logFileName;
                linkProtokoll.Visible = true;

                // Same saving rule as in SendOneJob, applied once after the whole batch.
                if (!this.txtSender.ReadOnly && this.txtSender.Enabled)
                    Singleton<SMSCAccount>.UniqueInstance.LastUsedSender = this.txtSender.Text;
                Singleton<SMSCAccount>.UniqueInstance.SMSAnswerable = this.cbAnswerable.Checked;
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the stack trace in the message box.
                MessageBox.Show("Es ist ein Fehler aufgetretten!\r\n" + ex.ToString());
            }
            finally
            { 
                log.Close();
            }
        }

        /// <summary>
        /// Each call overwrites the label, so only the latest message stays visible.
        /// </summary>
        private void SetInfo(string msg, Color col)
        {
            labInfo.Text = msg;
            labInfo.ForeColor = col;
        }

        /// <summary>
        /// Shows the sender field only for HighQuality, HighQualityLong and PSTNFixedLine. Typing
        /// is limited to 5000 characters for the long types and 160 for the others. Switching to
        /// fixed-line clears the sender, because the digit-only key filter only blocks new
        /// keystrokes and would not clean text typed under another type.
        /// </summary>
        private void cbSMSType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SmsTypeEntry selItem = cbSMSType.SelectedItem as SmsTypeEntry;
            if (selItem != null)
            {
                SmsTextTyp newTyp = selItem.SoapSmsType;
                if (newTyp == SmsTextTyp.HighQuality ||
                    newTyp == SmsTextTyp.HighQualityLong ||
                    newTyp == SmsTextTyp.PSTNFixedLine)
                {
                    this.labSender.Visible = true;
                    this.txtSender.Visible = true;
                }
                else
                {
                    this.labSender.Visible = false;
                    this.txtSender.Visible = false;
                }

                if(newTyp == SmsTextTyp.HighQualityLong || newTyp == SmsTextTyp.StandardLong)
                {
                    txtMsg.MaxLength = 5000;
                }
                else
                {
                    txtMsg.MaxLength = 160;
                }
               

                if(newTyp == SmsTextTyp.PSTNFixedLine)
                {
                    this.txtSender.Text = string.Empty;
                    labInfoAbsender.Visible = true;
                }
                else
                {
                    labInfoAbsender.Visible = false;
                }
            }
        }

        /// <summary>
        /// The "Schliessen" text is set only after a send, so the text comparison is what separates
        /// OK from Cancel; changing either string breaks it.
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e)
        {
            if(butCancel.Text == "Schliessen")
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            Close();
        }

        /// <summary>
        /// Counts the bytes returned by the GSM 7-bit conversion rather than txtMsg.Text.Length, so
        /// the shown number can differ from the count of characters typed.
        /// </summary>
        private void txtMsg_TextChanged(object sender, EventArgs e)
        {
            byte[] data = Helper.GsmChar.ConvertToGSM7Byte(txtMsg.Text);
            lbZeichenAnzahl.Text = data.Length + " Zeichen";
        }

        /// <summary>
        /// Opens the purchase link from the SOAP helper through the shell.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Singleton<SoapHelper>.UniqueInstance.GetBuyLink());
        }

        private void llabHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Singleton<SoapHelper>.UniqueInstance.GetHelpLink());
        }

        private void txtSender_KeyPress(object sender, KeyPressEventArgs e)
        {
            SmsTypeEntry selItem = cbSMSType.SelectedItem as SmsTypeEntry;
            SmsTextTyp newTyp = selItem.SoapSmsType;
            // For fixed-line, every non-digit key is swallowed. Control keys such as Backspace
            // pass, so the number can still be corrected.
            if(newTyp == SmsTextTyp.PSTNFixedLine)
                e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);                
        }

        private void button1_Click(object sender, EventArgs e)
        { 
            if (OnSendError != null)
                OnSendError(this, dataTable, dataTable.Rows[1], "Fehler");
        }

        /// <summary>
        /// The tag is null until SendManyJob completes and sets the log path, and Process.Start
        /// then opens the file through the shell.
        /// </summary>
        private void linkProtokoll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if(linkProtokoll.Tag != null && !string.IsNullOrEmpty(linkProtokoll.Tag.ToString()))
                Process.Start(linkProtokoll.Tag.ToString());
        }

        /// <summary>
        /// Checking answerable disables txtSender, which also stops LastUsedSender from being
        /// saved, since both send paths require an enabled sender field.
        /// </summary>
        private void cbAnswerable_CheckedChanged(object sender, EventArgs e)
        {
            txtSender.Enabled = !cbAnswerable.Checked;
        }
 
    }
}
