using System;
using System.Net;
using SmsCLibrary.Config;
using SmsCLibrary.Properties;
using SmsCLibrary.SmsCSoap;

namespace SmsCLibrary.Helper
{
    /// <summary>
    /// What the dialogs need from the gateway besides sending: the balance, the proxy and the web
    /// site.
    /// </summary>
    public class SoapHelper : Singleton<SoapHelper>
    {
        /// <summary>
        /// The balance of the configured account as text, or the login status when the gateway
        /// refuses the account.
        /// </summary>
        public string GetAccount()
        {
            Information info = new Information();
            info.Proxy = GetProxy();
            SOAPResponseOfDecimal result = info.QueryAccountBalance(Singleton<SMSCAccount>.UniqueInstance.Serial
                , Singleton<SMSCAccount>.UniqueInstance.Password);
            if (result.StatusCode == LoginStatus.Ok)
                return result.Value.ToString();
            return result.StatusCode.ToString();
        }

        /// <summary>
        /// The proxy from the settings, or null to keep the default proxy.
        /// </summary>
        public WebProxy GetProxy()
        {
            ProxyConfig config = Singleton<ProxyConfig>.UniqueInstance;
            if (config.OwnProxyHostIsSet != 1)
                return null;

            WebProxy proxy = new WebProxy(config.ProxyHost, config.ProxyPort);
            if (!string.IsNullOrEmpty(config.ProxyUser))
                proxy.Credentials = new NetworkCredential(config.ProxyUser, config.ProxyPassword, config.ProxyDomain);
            return proxy;
        }

        public string GetBuyLink()
        {
            return GetHelpLink();
        }

        /// <summary>
        /// The gateway's web site: scheme and host of the send service's address.
        /// </summary>
        public string GetHelpLink()
        {
            return new Uri(Settings.Default.SmsCLibrary_SmsCSoap_Send).GetLeftPart(UriPartial.Authority);
        }
    }
}
