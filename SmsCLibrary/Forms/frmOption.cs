/*
 * Copies the shared account and proxy settings into the dialog's controls, shows it modally, and
 * writes the control values back to the same instances only when the user confirms with OK.
 */
using System.Windows.Forms;
using SmsCLibrary.Config;

namespace SmsCLibrary.Forms
{
    /// <summary>
    /// Edits the gateway account and the proxy; OK saves them, Cancel leaves them as they were.
    /// </summary>
    public partial class frmOption : frmTemplateForm
    {
        public frmOption()
        {
            InitializeComponent();
        }

        public DialogResult ShowOption()
        {
            formHeader1.Text = "Einstellungen";
            // Both are shared instances, so the values written below are what SoapHelper reads for
            // later gateway calls and the proxy.
            SMSCAccount account = Singleton<SMSCAccount>.UniqueInstance;
            ProxyConfig proxy = Singleton<ProxyConfig>.UniqueInstance;

            txtUser.Text = account.Serial;
            txtPassword.Text = account.Password;
            // NumericUpDown throws if a stored value lies outside its range (1 to 9999 here, 0 to
            // 65535 for the port).
            numCountryCode.Value = account.CountryCode;
            cbModemSMSType.Checked = account.ModemSMSTypeEnabled;
            // The proxy flag is stored as an int; only 1 counts as set, as in SoapHelper.GetProxy.
            cbOwnProxy.Checked = proxy.OwnProxyHostIsSet == 1;
            txtProxyHost.Text = proxy.ProxyHost;
            numProxyPort.Value = proxy.ProxyPort;
            txtProxyUser.Text = proxy.ProxyUser;
            txtProxyPassword.Text = proxy.ProxyPassword;
            txtProxyDomain.Text = proxy.ProxyDomain;

            // On Cancel or closing the window, nothing is written back.
            if (this.ShowDialog() == DialogResult.OK)
            {
                account.Serial = txtUser.Text;
                account.Password = txtPassword.Text;
                account.CountryCode = (int)numCountryCode.Value;
                account.ModemSMSTypeEnabled = cbModemSMSType.Checked;
                proxy.OwnProxyHostIsSet = cbOwnProxy.Checked ? 1 : 0;
                proxy.ProxyHost = txtProxyHost.Text;
                proxy.ProxyPort = (int)numProxyPort.Value;
                proxy.ProxyUser = txtProxyUser.Text;
                proxy.ProxyPassword = txtProxyPassword.Text;
                proxy.ProxyDomain = txtProxyDomain.Text;
            }
            return this.DialogResult;
        }
    }
}
