using System.Windows.Forms;
using Microsoft.Win32;

namespace SmsCLibrary.Win32
{
    /// <summary>
    /// Starting the application with the current user's login: a value named for the
    /// application under the user's Run key, holding the executable's path.
    /// </summary>
    public static class StartUpManager
    {
        private const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        public static bool IsApplicationToCurrentUserStartup()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKey))
            {
                return key != null && key.GetValue(Application.ProductName) != null;
            }
        }

        public static void AddApplicationToCurrentUserStartup()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                key.SetValue(Application.ProductName, "\"" + Application.ExecutablePath + "\"");
            }
        }

        public static void RemoveApplicationFromCurrentUserStartup()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                key.DeleteValue(Application.ProductName, false);
            }
        }
    }
}
