using System.Windows.Forms;

namespace J1_Editor.FormSource.DriveMonitor
{
	/// <summary>
	/// The drive monitor window.
	/// </summary>
	public partial class DriveMonitorForm : Form
	{
	}
}
