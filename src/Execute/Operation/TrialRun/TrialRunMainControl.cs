using System.Windows.Forms;

namespace J1_Editor.Execute.Operation.TrialRun
{
	/// <summary>
	/// The trial run's main panel.
	/// </summary>
	public partial class TrialRunMainControl : UserControl
	{
		public TrialRunTerminalControl TerminalControl { get; set; }
	}
}
