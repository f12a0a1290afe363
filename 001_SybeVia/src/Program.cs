using System;
using System.Windows.Forms;

namespace SybeVia
{
    static class Program
    {
        /// <summary>
        /// Starts the Test Window; Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main_F1());
        }
    }
}
