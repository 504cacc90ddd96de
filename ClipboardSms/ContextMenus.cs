/*
 * Builds the tray context menu and handles its clicks: sending from the clipboard, opening the
 * options dialog, adding or removing the application from the current user's startup, and exiting.
 * The Auto Start item's check mark is read from StartUpManager when the menu is created. After
 * that, each click flips the mark together with the registration change.
 */
using System;
using System.Windows.Forms;
using SmsCLibrary.Win32;
using SmsCLibrary;

namespace ClipboardSms
{
    class ContextMenus
    {

        private bool isAboutLoaded = false;

        /// <summary>
        /// Creates a new menu on every call. WinForms draws a menu item whose text is "-" as a
        /// separator line.
        /// </summary>
        public ContextMenu Create()
        {
            ContextMenu ctx = new ContextMenu();

            MenuItem item = new MenuItem();
            item.Text = "SMS Senden";
            item.Click += new EventHandler(SendSMS_Click);
            ctx.MenuItems.Add(item);

            item = new MenuItem();
            item.Text = "SMSCreator Einstellungen";
            item.Click += new EventHandler(Config_Click);
            ctx.MenuItems.Add(item);


            MenuItem autoRun = new MenuItem();
            autoRun.Text = "Auto Start";
            autoRun.Click += new EventHandler(autoRun_Click);
            autoRun.Checked = StartUpManager.IsApplicationToCurrentUserStartup();
            ctx.MenuItems.Add(autoRun);


            MenuItem devider = new MenuItem();
            devider.Text = "-";
            ctx.MenuItems.Add(devider);

            item = new MenuItem();
            item.Text = "Schliessen";
            item.Click += new EventHandler(Exit_Click);
            ctx.MenuItems.Add(item);

            return ctx;

        }

        /// <summary>
        /// Hands the whole read-the-clipboard-and-send flow to DataManager.CheckData.
        /// </summary>
        private void SendSMS_Click(object sender, EventArgs e)
        {
            DataManager.CheckData();
            
        }

        private void Config_Click(object sender, EventArgs e)
        {

            SmsCLibrary.Forms.frmOption frmConfig = new SmsCLibrary.Forms.frmOption();

            frmConfig.StartPosition = FormStartPosition.CenterScreen;
            if (frmConfig.ShowOption() == DialogResult.OK)
            {
            }

            frmConfig.Dispose();
            frmConfig = null;

        }

        /// <summary>
        /// Treats the item's current check mark as the registration state. A checked item means the
        /// application is registered, so a click removes it; otherwise the click adds it. The mark
        /// is then set to match.
        /// </summary>
        private void autoRun_Click(object sender, EventArgs e)
        {
            if (!isAboutLoaded)
            {
            }

            MenuItem mi = sender as MenuItem;

            if (mi != null)
            {

                if (mi.Checked)
                {
                    StartUpManager.RemoveApplicationFromCurrentUserStartup();
                    mi.Checked = false;
                }
                else
                {
                    StartUpManager.AddApplicationToCurrentUserStartup();
                    mi.Checked = true;
                }

            }

        }

        private void Exit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }


    }
}
