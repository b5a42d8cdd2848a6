using System;
using System.Windows.Forms;

namespace J1_Editor
{
	/// <summary>
	/// The start of the program.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
