using System;
using System.Windows.Forms;

namespace Dalrivex.Uploader.IU_KeyRequester
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The form's constructor updates packages and shows the login screen before the
            // message loop starts.
            Application.Run(new UI_KeyRequesterForm());
        }
    }
}
