using System;
using System.Windows.Forms;

namespace AD_Works
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Language and image back colour from config.ini, which frmMain's captions use.
            AlteVik.AppInitialize.LoadAppConfiguration();
            Application.Run(new frmMain());
        }
    }
}
