using System;
using System.Drawing;
using System.Windows.Forms;
using Licensing;

namespace PrileLin
{
    static class Program
    {
        /// <summary>
        /// The texts that the program's dialogs show.
        /// </summary>
        public static class Language
        {
            public const string PrileLinLicence = "This option needs the PrileLin point-cloud licence.";
            public const string InvalidLicence = "Invalid licence";
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateMainWindow());
        }

        /// <summary>
        /// The main window with its tray icon, which is disposed when the window closes.
        /// </summary>
        public static Form1 CreateMainWindow()
        {
            NotifyIcon trayIcon = new NotifyIcon();
            trayIcon.Icon = new Icon(Properties.Resources.Backup___Successful, 40, 40);
            trayIcon.Text = "Prilelin";
            trayIcon.Visible = true;
            Form1 form = new Form1();
            form.trayIcon = trayIcon;
            form.FormClosed += delegate { trayIcon.Dispose(); };
            return form;
        }

        /// <summary>
        /// Whether the point-cloud licence is held, as the licence server answers.
        /// </summary>
        public static bool GetPointCloud()
        {
            return LicenceServer.HasLicence("PointCloud");
        }
    }
}
