using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClipboardSms
{
    static class Program
    {
        /// <summary>
        /// Puts the icon in the tray with the context menu and runs until "Schliessen".
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            NotifyIcon notifyIcon = new NotifyIcon();
            notifyIcon.Icon = SystemIcons.Application;
            notifyIcon.Text = "SMS aus der Zwischenablage";
            notifyIcon.ContextMenu = new ContextMenus().Create();
            notifyIcon.Visible = true;

            Application.Run();

            notifyIcon.Visible = false;
            notifyIcon.Dispose();
        }
    }
}
