using System.Windows.Forms;

namespace J1_Editor.FormSource.RealTimeTrace.Dialog
{
	/// <summary>
	/// Picks the model of a trace when the drive's is not known.
	/// </summary>
	public partial class Dialog_InvSelect : Form
	{
		public Dialog_InvSelect(int station) { }
	}
}
