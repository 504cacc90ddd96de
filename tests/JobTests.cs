/*
 * Drives the program's forms and tray menu items from start to finish against the local gateway
 * opened by GatewayFixture, then checks the lines that gateway wrote to its outbox, the texts
 * shown in the dialogs and the settings that were saved. The fixture and its outbox are shared by
 * the whole collection, so each test that sends first records the current outbox line count and
 * reads back only the lines after it with SentSince. Tests that change the shared account or proxy
 * settings put the fixture's values back in a finally block, so later tests can still log in.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using SmsCLibrary;
using SmsCLibrary.Config;
using SmsCLibrary.Enums;
using SmsCLibrary.Forms;
using SmsCLibrary.Helper;
using SmsCLibrary.SmsCSoap;
using SmsCLibrary.Win32;
using Xunit;

namespace ClipboardSms.Tests
{
    /// <summary>
    /// One test a job, through the program's own classes, against the gateway stand-in.
    /// </summary>
    [Collection("Gateway")]
    public class JobTests
    {
        /// <summary>
        /// The one fixture shared by the Gateway collection; its outbox keeps growing from test to
        /// test.
        /// </summary>
        private readonly GatewayFixture gateway;

        public JobTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        /// <summary>
        /// Passes the 0-based array positions to AddValue as 1-based row and column numbers, then
        /// gives column c its type in every row. For example, Table(new[] { Handynummer }, new[] {
        /// "030 1234567" }, new[] { "0171 9999999" }) gives two rows, with RowNumber 1 and 2, each
        /// holding one Handynummer column.
        /// </summary>
        internal static RecipientsDataTable Table(ColumnType[] types, params string[][] rows)
        {
            RecipientsDataTable table = new RecipientsDataTable();
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                    table.AddValue(r + 1, c + 1, rows[r][c]);
            // Types are set only after all values exist, because SetColumnType touches only
            // columns a row already has; a type set earlier would be missing on cells added later.
            for (int c = 0; c < types.Length; c++)
                table.SetColumnType(c, types[c]);
            return table;
        }

        /// <summary>
        /// The error handler is subscribed before the dialog is shown, so send errors from this run
        /// reach it, and the form is disposed once ShowSendDialog returns.
        /// </summary>
        private static void ShowSendDialog(RecipientsDataTable table, frmSendSMS.SendError onError = null)
        {
            frmSendSMS form = new frmSendSMS();
            form.OnSendError += onError;
            form.ShowSendDialog(table, false);
            form.Dispose();
        }

        /// <summary>
        /// Puts the message into txtMsg and clicks butSend on the frmSendSMS it is given.
        /// </summary>
        private static Ui.Step Send(string text)
        {
            return Ui.On<frmSendSMS>(f =>
            {
                Ui.Get<TextBox>(f, "txtMsg").Text = text;
                Ui.Get<Button>(f, "butSend").PerformClick();
            });
        }

        /// <summary>
        /// Reads the result line and closes the dialog.
        /// </summary>
        private static Ui.Step Close(Action<string> info)
        {
            // The second lambda holds only once labInfo has text; the first passes that text to
            // info and then clicks Cancel.
            return Ui.On<frmSendSMS>(f =>
            {
                info(Ui.Get<Label>(f, "labInfo").Text);
                Ui.Get<Button>(f, "butCancel").PerformClick();
            }, f => Ui.Get<Label>(f, "labInfo").Text.Length > 0);
        }

        /// <summary>
        /// Calls ListView's protected OnColumnClick through reflection, which raises ColumnClick
        /// for that column. It then takes the private cmsColumnType menu from the form and clicks
        /// the item whose text is the enum name. Single throws when no item or more than one item
        /// has that text, so a renamed menu entry makes the test fail at this point.
        /// </summary>
        private static void SetColumnType(frmDataView form, int column, ColumnType type)
        {
            ListView list = Ui.Get<ListView>(form, "lvData");
            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(list, new object[] { new ColumnClickEventArgs(column) });
            ContextMenuStrip menu = (ContextMenuStrip)typeof(frmDataView)
                .GetField("cmsColumnType", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            menu.Items.Cast<ToolStripItem>().Single(i => i.Text == type.ToString()).PerformClick();
            menu.Close();
        }

        private static string[] Headers(frmDataView form)
        {
            return Ui.Get<ListView>(form, "lvData").Columns.Cast<ColumnHeader>().Select(h => h.Text).ToArray();
        }

        [Fact]
        public void SendsToOneCopiedColumn()
        {
            int before = gateway.Sent().Length;
            string[] listed = null;
            string duplicates = null, balance = null, info = null;
            Ui.Run(() =>
                {
                    // The first two lines are the same number written two ways, the third is a
                    // second number, and 123 is too short to be a phone number.
                    Clipboard.SetText("0171 1234567\n+49 (0)171 1234567\n0172-7654321\n123\n");
                    DataManager.CheckData();
                },
                Ui.On<frmSendSMS>(f =>
                {
                    listed = Ui.Get<ListView>(f, "lvRec").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    duplicates = Ui.Get<Label>(f, "labDuplicateFound").Text;
                    balance = Ui.Get<LinkLabel>(f, "linkLabel1").Text;
                }),
                Send("Hallo"),
                Ui.Answer("Achtung!", "Yes"),
                Close(i => info = i));

            // Both spellings of 0171 1234567 turn into +491711234567, so one of them is removed as
            // a duplicate. The entry 123 is not listed and is not counted as a duplicate either.
            Assert.Equal(new[] { "+491711234567", "+491727654321" }, listed);
            Assert.Equal("Es wurden 1 doppelte Handynummern gefunden und entfernt.", duplicates);
            // One outbox line is expected per listed number, in the same order; field 3 holds the
            // number and field 5 the filled-in text, as Gateway.Job writes them.
            string[][] sent = gateway.SentSince(before);
            Assert.Equal(listed, sent.Select(l => l[3]));
            Assert.All(sent, l => Assert.Equal("Hallo", l[5]));
            // The gateway gives a single job id to every recipient of one SendSMS call, so the id
            // of the first line is the one the dialog reports.
            Assert.Equal("der Auftrag wurde angenommen JobID:" + sent[0][0], info);
            // Two recipients at 0.09 each lower the balance by 0.18; for example, a shown balance
            // of 25.00 must read 24.82 when queried after the send.
            decimal shown = decimal.Parse(balance.Substring("Ihr Guthaben beträgt: ".Length));
            Assert.Equal(shown - 2 * 0.09m, decimal.Parse(Singleton<SoapHelper>.UniqueInstance.GetAccount()));
        }

        [Fact]
        public void NothingCopiedWarns()
        {
            Ui.Run(() =>
                {
                    Clipboard.Clear();
                    // With an empty clipboard the only thing expected is an Achtung! message box
                    // answered with OK; nothing is sent and the outbox is not checked.
                    DataManager.CheckData();
                },
                Ui.Answer("Achtung!", "OK"));
        }

        [Fact]
        public void ReviewScreenTypesColumnsAndFillsNamePlaceholder()
        {
            int before = gateway.Sent().Length;
            string[] headers = null, headersAgain = null;
            string text = null;
            Ui.Run(() =>
                {
                    Clipboard.SetText("0171 1111111\tAnna\n0172 2222222\tBernd\n");
                    // Two tab-separated columns lead to the review form frmDataView before the
                    // send dialog, and there each column gets its type.
                    DataManager.CheckData();
                },
                Ui.On<frmDataView>(f =>
                {
                    SetColumnType(f, 0, ColumnType.Handynummer);
                    SetColumnType(f, 1, ColumnType.Name);
                    headers = Headers(f);
                    Ui.Get<Button>(f, "butOK").PerformClick();
                }),
                Ui.On<frmSendSMS>(f => Ui.Get<Button>(f, "butZurueck").PerformClick()),
                Ui.On<frmDataView>(f =>
                {
                    // Going back with butZurueck and then forward again must keep the chosen
                    // types, which is checked by comparing headersAgain with headers.
                    headersAgain = Headers(f);
                    Ui.Get<Button>(f, "butOK").PerformClick();
                }),
                Ui.On<frmSendSMS>(f =>
                {
                    TextBox txtMsg = Ui.Get<TextBox>(f, "txtMsg");
                    txtMsg.Text = "Hallo";
                    // Per the assertion on text below, the button labelled Name appends #NAME# and
                    // a space to the message.
                    Ui.Get<FlowLayoutPanel>(f, "flowLayoutPanel1").Controls.Cast<Button>().Single(b => b.Text == "Name").PerformClick();
                    text = txtMsg.Text;
                    Ui.Get<Button>(f, "butSend").PerformClick();
                }),
                Ui.Answer("Achtung!", "Yes"),
                Close(i => { }));

            Assert.Equal(new[] { "Handynummer", "Name" }, headers);
            Assert.Equal(headers, headersAgain);
            Assert.Equal("Hallo #NAME# ", text);
            // The gateway fills #NAME# in for each recipient from the ;NAME=value part sent with
            // the number, so each SMS carries its own row's name. The trailing space comes from
            // the inserted mark.
            Assert.Equal(new[] { "+491711111111 Hallo Anna ", "+491722222222 Hallo Bernd " },
                gateway.SentSince(before).Select(l => l[3] + " " + l[5]));
        }

        [Fact]
        public void ColumnsOfTextSenderAndTimeSendOneJobPerRow()
        {
            int before = gateway.Sent().Length;
            RecipientsDataTable table = Table(new[] { ColumnType.Handynummer, ColumnType.SMSText, ColumnType.Absender, ColumnType.Sendezeit },
                new[] { "0171 3333333", "Erste", "AbsEins", "2026-12-24 10:00" },
                new[] { "0172 4444444", "", "AbsZwei", "2026-12-24 10:05" },
                new[] { "0173 5555555", "Dritte", "AbsDrei", "2026-12-24 10:10" });
            List<string> errors = new List<string>();
            string logFile = null;
            // The handler records the number and the status code of each row that the send reports
            // as failed.
            Ui.Run(() => ShowSendDialog(table, (s, t, row, code) => errors.Add(row.GetValueFromType(ColumnType.Handynummer) + " " + code)),
                Ui.On<frmSendSMS>(f => Ui.Get<Button>(f, "butSend").PerformClick()),
                Ui.Answer("Achtung!", "Yes"),
                Ui.On<frmSendSMS>(f =>
                {
                    logFile = (string)Ui.Get<LinkLabel>(f, "linkProtokoll").Tag;
                    Ui.Get<Button>(f, "butCancel").PerformClick();
                }, f => Ui.Get<LinkLabel>(f, "linkProtokoll").Tag != null));

            // Only the second row fails: its empty SMSText cell makes the gateway answer
            // NoTextFound, and the first and third rows are still sent.
            Assert.Equal(new[] { "+491724444444 NoTextFound" }, errors);
            // The last three lines of the log whose path the dialog keeps in linkProtokoll.Tag
            // must match the three rows in order, including the failed one with its code.
            string[] log = File.ReadAllLines(logFile).Reverse().Take(3).Reverse().ToArray();
            Assert.Matches(@"^OK,\d+;\+491713333333;SMSTEXT=Erste$", log[0]);
            Assert.Equal("Fehler,NoTextFound;+491724444444;SMSTEXT=", log[1]);
            Assert.Matches(@"^OK,\d+;\+491735555555;SMSTEXT=Dritte$", log[2]);
            // Fields from index 2 onward are sender, number, send date and text, so each row's own
            // sender and time reach the gateway; the time comes back with seconds added.
            Assert.Equal(new[] { "AbsEins +491713333333 2026-12-24 10:00:00 Erste", "AbsDrei +491735555555 2026-12-24 10:10:00 Dritte" },
                gateway.SentSince(before).Select(l => string.Join(" ", l.Skip(2))));

            // Without a time column, a shared send time that is no date stops the send.
            before = gateway.Sent().Length;
            Ui.Run(() => ShowSendDialog(Table(new[] { ColumnType.Handynummer, ColumnType.SMSText }, new[] { "0171 3333333", "Erste" })),
                Ui.On<frmSendSMS>(f =>
                {
                    // February 31 does not exist, so the shared send date cannot be parsed. The
                    // test expects a second Achtung! box after the confirmation, and it expects
                    // nothing in the outbox.
                    Ui.Get<TextBox>(f, "txtSendDate").Text = "31.02.2026";
                    Ui.Get<Button>(f, "butSend").PerformClick();
                }),
                Ui.Answer("Achtung!", "Yes"),
                Ui.Answer("Achtung!", "OK"),
                Ui.On<frmSendSMS>(f => Ui.Get<Button>(f, "butCancel").PerformClick()));
            Assert.Empty(gateway.SentSince(before));
        }

        /// <summary>
        /// Shows the send dialog under a German culture, whose date separator is not a slash, with
        /// the fixed-line type chosen.
        /// </summary>
        private static void SendFixedLineInGerman(RecipientsDataTable table, params Ui.Step[] steps)
        {
            Ui.Run(() =>
            {
                // de-DE writes dates with dots, while the gateway reads SendMobileOrFixlineSMS
                // dates only as MM/dd/yyyy HH:mm:ss with invariant slashes. A date written in the
                // culture's own format would therefore fail there.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                ShowSendDialog(table);
            }, new[] { Ui.On<frmSendSMS>(f =>
            {
                ComboBox types = Ui.Get<ComboBox>(f, "cbSMSType");
                // Single picks the one SmsTypeEntry for PSTNFixedLine; this selection step runs
                // before the caller's steps.
                types.SelectedItem = types.Items.Cast<SmsTypeEntry>().Single(t => t.SoapSmsType == SmsTextTyp.PSTNFixedLine);
            }) }.Concat(steps).ToArray());
        }

        [Fact]
        public void FixedLineTypeSendsOneJobPerRecipient()
        {
            int before = gateway.Sent().Length;
            string info = null;
            SendFixedLineInGerman(Table(new[] { ColumnType.Handynummer }, new[] { "030 1234567" }, new[] { "0171 9999999" }),
                Send("Festnetz"),
                Ui.Answer("Achtung!", "Yes"),
                Close(i => info = i));

            string[][] sent = gateway.SentSince(before);
            // The gateway splits the Recipient argument at newlines and makes one job per number,
            // so both numbers go out as PSTNFixedLine lines with different job ids.
            Assert.Equal(new[] { "PSTNFixedLine +49301234567 Festnetz", "PSTNFixedLine +491719999999 Festnetz" },
                sent.Select(l => l[1] + " " + l[3] + " " + l[5]));
            // Each job id in the info text is followed by a space, which explains the trailing
            // space.
            Assert.Equal("die Aufträge wurde angenommen JobIDs:" + sent[0][0] + " " + sent[1][0] + " ", info);

            // With a text column, each row is its own fixed-line job.
            before = gateway.Sent().Length;
            SendFixedLineInGerman(Table(new[] { ColumnType.Handynummer, ColumnType.SMSText }, new[] { "030 7654321", "Zeile" }),
                Ui.On<frmSendSMS>(f => Ui.Get<Button>(f, "butSend").PerformClick()),
                Ui.Answer("Achtung!", "Yes"),
                Ui.On<frmSendSMS>(f => Ui.Get<Button>(f, "butCancel").PerformClick(), f => Ui.Get<LinkLabel>(f, "linkProtokoll").Tag != null));
            // A single row with its own text column still becomes one fixed-line job carrying that
            // row's text.
            Assert.Equal(new[] { "PSTNFixedLine +49307654321 Zeile" }, gateway.SentSince(before).Select(l => l[1] + " " + l[3] + " " + l[5]));
        }

        [Fact]
        public void WrongPasswordIsRefusedAndSendsNothing()
        {
            int before = gateway.Sent().Length;
            string balance = null, info = null;
            // This changes the shared account, so the finally block must put the fixture's
            // password back, or every later test would be refused.
            Singleton<SMSCAccount>.UniqueInstance.Password = "falsch";
            try
            {
                Ui.Run(() => ShowSendDialog(Table(new[] { ColumnType.Handynummer }, new[] { "0171 1234567" })),
                    Ui.On<frmSendSMS>(f => balance = Ui.Get<LinkLabel>(f, "linkLabel1").Text),
                    Send("Hallo"),
                    Ui.Answer("Achtung!", "Yes"),
                    Close(i => info = i));
            }
            finally
            {
                Singleton<SMSCAccount>.UniqueInstance.Password = GatewayFixture.Password;
            }
            // When the login is wrong the gateway returns only the status code InvalidUser, for
            // the balance query and for the send alike. The dialog shows that code where the
            // balance would be and in its error text.
            Assert.Equal("Ihr Guthaben beträgt: InvalidUser", balance);
            Assert.Equal("Es ist ein Fehler aufgetretten!\r\nInvalidUser", info);
            // Job returns before it writes any line when the login fails, so the outbox stays
            // unchanged.
            Assert.Empty(gateway.SentSince(before));
        }

        [Fact]
        public void SettingsDialogSavesOnOkOnly()
        {
            SMSCAccount account = Singleton<SMSCAccount>.UniqueInstance;
            ProxyConfig proxy = Singleton<ProxyConfig>.UniqueInstance;
            string shown = null;
            try
            {
                Ui.Run(() => new ContextMenus().Create().MenuItems[1].PerformClick(),
                    Ui.On<frmOption>(f =>
                    {
                        Ui.Get<TextBox>(f, "txtUser").Text = "neu";
                        Ui.Get<TextBox>(f, "txtPassword").Text = "pw neu";
                        Ui.Get<CheckBox>(f, "cbOwnProxy").Checked = true;
                        Ui.Get<TextBox>(f, "txtProxyHost").Text = "proxy.test";
                        Ui.Get<NumericUpDown>(f, "numProxyPort").Value = 3128;
                        Ui.Get<TextBox>(f, "txtProxyPassword").Text = "proxy pw";
                        Ui.Get<Button>(f, "butOK").PerformClick();
                    }));
                // OK writes the typed values into the shared SMSCAccount and ProxyConfig objects,
                // and the checked proxy box becomes OwnProxyHostIsSet 1.
                Assert.Equal("neu pw neu 1 proxy.test 3128 proxy pw",
                    string.Join(" ", account.Serial, account.Password, proxy.OwnProxyHostIsSet, proxy.ProxyHost, proxy.ProxyPort, proxy.ProxyPassword));
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Dalmemex\SMSCreator\ExcelToSMSCreator");
                // The registry must not hold the typed passwords as they were typed; the test
                // checks only that the stored values differ from them.
                Assert.NotEqual("pw neu", key.GetValue("Password"));
                Assert.NotEqual("proxy pw", key.GetValue("ProxyPassword"));

                Ui.Run(() => new ContextMenus().Create().MenuItems[1].PerformClick(),
                    Ui.On<frmOption>(f =>
                    {
                        shown = Ui.Get<TextBox>(f, "txtUser").Text + "/" + Ui.Get<TextBox>(f, "txtPassword").Text;
                        Ui.Get<TextBox>(f, "txtUser").Text = "verworfen";
                        Ui.Get<Button>(f, "butCancel").PerformClick();
                    }));
                // Reopening the dialog shows the saved user and password, and Cancel after editing
                // txtUser leaves Serial at neu.
                Assert.Equal("neu/pw neu", shown);
                Assert.Equal("neu", account.Serial);
            }
            finally
            {
                account.Serial = GatewayFixture.User;
                account.Password = GatewayFixture.Password;
                proxy.OwnProxyHostIsSet = 0;
            }
        }

        [Fact]
        public void AutoStartMenuItemAddsAndRemovesTheStartupValue()
        {
            // Begins from a known state; DeleteValue with throwOnMissingValue false does not throw
            // when the Run value is already absent.
            StartUpManager.RemoveApplicationFromCurrentUserStartup();
            // A fresh menu's item 2 starts unchecked once the value is removed, so its Checked
            // state follows the Run value when the menu is built.
            MenuItem autoRun = new ContextMenus().Create().MenuItems[2];
            Assert.False(autoRun.Checked);

            // Clicking the same item twice adds the Run value and then removes it again. A newly
            // built menu is used after each click to confirm that the Checked state follows the
            // value.
            autoRun.PerformClick();
            Assert.True(StartUpManager.IsApplicationToCurrentUserStartup());
            Assert.True(new ContextMenus().Create().MenuItems[2].Checked);

            autoRun.PerformClick();
            Assert.False(StartUpManager.IsApplicationToCurrentUserStartup());
            Assert.False(new ContextMenus().Create().MenuItems[2].Checked);
        }
    }
}
