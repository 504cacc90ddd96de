/*
 * Keeps the proxy settings as named values under one per-user registry key, which is opened or
 * created when the singleton is built. Every property reads or writes the registry directly, so
 * there is no cached copy. Only the password passes through the Cryption singleton, which stores
 * it as Base64 ciphertext.
 */
using System;
using System.Runtime.InteropServices; 


namespace SmsCLibrary.Config
{
    [ClassInterface(ClassInterfaceType.None)]
    public class ProxyConfig : Singleton<ProxyConfig>
    {
        Microsoft.Win32.RegistryKey SMSCKey = null;

        public ProxyConfig()
        {
            // CreateSubKey opens the key if it already exists, so values stored earlier are found
            // again.
            SMSCKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Dalmemex\SMSCreator\ExcelToSMSCreator");
        }

        /// <summary>
        /// Each getter casts the raw registry object, so a value stored under one of these names
        /// with a different type makes the read throw.
        /// </summary>
        public int OwnProxyHostIsSet { get { return (int)SMSCKey.GetValue("OwnProxyHostIsSet", 0); } set { SMSCKey.SetValue("OwnProxyHostIsSet", value); } }
        public string ProxyHost { get { return (string)SMSCKey.GetValue("ProxyHost", ""); } set { SMSCKey.SetValue("ProxyHost", value); } }
        public int ProxyPort { get { return (int)SMSCKey.GetValue("ProxyPort", 0); } set { SMSCKey.SetValue("ProxyPort", value); } }

        public string ProxyUser { get { return (string)SMSCKey.GetValue("ProxyUser", ""); } set { SMSCKey.SetValue("ProxyUser", value); } }
        public string ProxyPassword
        {
            // An empty stored value is returned as is and never decrypted; the setter likewise
            // stores empty or null without encrypting it.
            get { string pw = (string)SMSCKey.GetValue("ProxyPassword", ""); return String.IsNullOrEmpty(pw) ? pw : Singleton<Cryption>.UniqueInstance.Decrypt(pw); }
            set { SMSCKey.SetValue("ProxyPassword", String.IsNullOrEmpty(value) ? value : Singleton<Cryption>.UniqueInstance.Encrypt(value)); }
        }
        public string ProxyDomain { get { return (string)SMSCKey.GetValue("ProxyDomain", ""); } set { SMSCKey.SetValue("ProxyDomain", value); } }
    }
}
