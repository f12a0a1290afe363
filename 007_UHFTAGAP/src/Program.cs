using System;
using System.Windows.Forms;
namespace UHF_TAG_AP
{
	static class Program
	{
		/// <summary>
		/// MainF01 reads the command line itself: argv[1], when given, is the port (as BrideTo starts it).
		/// </summary>
		[STAThread]
		static void Main ()
		{
			Application.EnableVisualStyles ();
			Application.SetCompatibleTextRenderingDefault (false);
			Application.Run (new MainF01 ());
		}
	}
}
