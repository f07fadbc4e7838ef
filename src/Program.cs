/*
 * Entry point. It configures log4net from the application config, copies the userID, startHidden
 * and notifyAppointments settings onto a new Notifier and runs it as the main form. The tests call
 * CreateNotifier to get the same setup.
 */
using log4net.Config;
using System;
using System.Windows.Forms;

namespace LobbyCentral.Desktop_Alert
{
    static class Program
    {
        /// <summary>
        /// The user whose appointments and visitors are announced.
        /// </summary>
        public static int UserID;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateNotifier());
        }

        internal static Notifier CreateNotifier()
        {
            XmlConfigurator.Configure();
            UserID = Properties.Settings.Default.userID;
            Notifier notifier = new Notifier();
            notifier.isHidden = Properties.Settings.Default.startHidden;
            notifier.notifyAppointments = Properties.Settings.Default.notifyAppointments;
            return notifier;
        }
    }
}
