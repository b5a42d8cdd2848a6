using System.Windows.Forms;

namespace J1_Editor.Execute.Operation.TrialRun
{
	/// <summary>
	/// The trial run's terminal panel.
	/// </summary>
	public partial class TrialRunTerminalControl : UserControl
	{
		public TrialRunMainControl MainControl { get; set; }
	}
}
