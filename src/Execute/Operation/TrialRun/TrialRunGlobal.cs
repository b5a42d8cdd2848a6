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

		/// <summary>
		/// Shows the panel if hidden, else hides it; the trial run button stays checked while the
		/// main panel shows.
		/// </summary>
		public static void switchControlVisible(TrialRunDef.Control control)
		{
			Control panel = control == TrialRunDef.Control.MainControl ? (Control)MainControlRef : TerminalControlRef;
			panel.Visible = !panel.Visible;
			MainControlButton.Checked = MainControlRef.Visible;
		}

		/// <summary>
		/// Before the program exits: stops the drive if the user agrees (false when not) and
		/// hides the panels.
		/// </summary>
		public static bool closeAllControls()
		{
			if (!MainControlRef.StopBeforeExit())
			{
				return false;
			}
			MainControlRef.Visible = false;
			TerminalControlRef.Visible = false;
			MainControlButton.Checked = false;
			return true;
		}

		/// <summary>The station number the program is connected to.</summary>
		internal static unsafe int Station()
		{
			int no = 0;
			API.Loader_Func_ConnectionNo_Get(&no);
			return no;
		}
	}
}
