/*
 * Shows a splash form, builds the main search form, makes sure the Data01 folder exists, and holds
 * the splash on screen before starting the message loop. The splash sits in a public static field,
 * so other classes can reach it.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ARM
{
    static class Program
    {
        public static FormSplash splashForm = null;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            splashForm = new FormSplash();
            splashForm.Show();

            FormSearchHt mainForm = new FormSearchHt();

            // Refresh forces the splash to paint now, since no message loop runs until
            // Application.Run.
            splashForm.Refresh();
            CreateDAT();
            // Keeps the splash visible for 2.5 seconds before the main form starts.
            System.Threading.Thread.Sleep(2500);
            Application.Run(mainForm);
        }

        private static void CreateDAT()
        {
            try
            {
                string dataFolder = Application.StartupPath + "\\Data01";
                if (!Directory.Exists(dataFolder))
                {
                    // Any failure to create the folder is swallowed, so startup goes on without
                    // it.
                    Directory.CreateDirectory(dataFolder);
                }
            }
            catch
            {
            }
        }

    }
}
