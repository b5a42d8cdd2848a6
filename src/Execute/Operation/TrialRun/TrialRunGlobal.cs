using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace J1_Editor.Execute.Operation.TrialRun
{
	/// <summary>
	/// The trial run panels that the main window hands over, and showing and closing them.
	/// </summary>
	public static class TrialRunGlobal
	{
		public static TrialRunMainControl MainControlRef;
		public static TrialRunTerminalControl TerminalControlRef;
		public static ToolStripButton MainControlButton;
		public static DockPanel DockPanelRef;

		public static void switchControlVisible(TrialRunDef.Control control) { }

		public static bool closeAllControls() { return true; }
	}
}
