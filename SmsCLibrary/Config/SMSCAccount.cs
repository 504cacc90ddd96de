/*
 * Keeps the account data in the same per-user registry key as ProxyConfig and reads or writes it
 * on every property access. The password goes through Cryption in the same way as the proxy
 * password. ModemSMSTypeEnabled decides which entries SmsTypeList offers.
 */
using System;
using System.Runtime.InteropServices; 
using System.Security.Cryptography; 

namespace SmsCLibrary.Config
{
    [ClassInterface(ClassInterfaceType.None)]
    public class SMSCAccount : Singleton<SMSCAccount>
    {
        Microsoft.Win32.RegistryKey SMSCKey = null;

        public SMSCAccount()
        {
            SMSCKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Dalmemex\SMSCreator\ExcelToSMSCreator"); 
        }

        public string Serial { get { return (string)SMSCKey.GetValue("Serial", ""); } set { SMSCKey.SetValue("Serial", value); } }
        public string Password
        { 
            get { string pw = (string)SMSCKey.GetValue("Password", ""); return String.IsNullOrEmpty(pw) ? pw : Singleton<Cryption>.UniqueInstance.Decrypt(pw); }
            set { SMSCKey.SetValue("Password", String.IsNullOrEmpty(value) ? value : Singleton<Cryption>.UniqueInstance.Encrypt(value)); } 
        }

        /// <summary>
        /// If the stored value is not an int, the cast throws and the catch returns 49, the same
        /// result as when the value is absent.
        /// </summary>
        public int CountryCode { get { try { return (int)SMSCKey.GetValue("CountryCode", 49); } catch { return 49; } } set { SMSCKey.SetValue("CountryCode", value); } }
        /// <summary>
        /// Convert.ToBoolean accepts the "True" and "False" strings that SetValue writes for a
        /// bool.
        /// </summary>
        public bool ModemSMSTypeEnabled { get { return Convert.ToBoolean(SMSCKey.GetValue("ModemSMSTypeEnabled", false)); } set { SMSCKey.SetValue("ModemSMSTypeEnabled", value); } }
        
        public string LastUsedSender { get { return (string)SMSCKey.GetValue("LastUsedSender", ""); } set { SMSCKey.SetValue("LastUsedSender", value); } }
        /// <summary>
        /// SetValue stores a bool as its string form, so the getter compares against "True"; any
        /// other stored text reads as false.
        /// </summary>
        public bool SMSAnswerable { get { return bool.TrueString == (string)SMSCKey.GetValue("SMSAnswerable", bool.FalseString); } set { SMSCKey.SetValue("SMSAnswerable", value); } }
    }
}
