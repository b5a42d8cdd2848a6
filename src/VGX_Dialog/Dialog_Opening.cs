using System.Windows.Forms;

namespace VGX_Dialog
{
	/// <summary>
	/// The splash shown while the main window starts.
	/// </summary>
	public partial class Dialog_Opening : Form
	{
		public static void SetTopMost(bool topMost) { }
	}
}
