using WeifenLuo.WinFormsUI.Docking;

namespace J1_Editor
{
	/// <summary>
	/// The blocks that a step can hold; double-clicking one adds a step to the active project.
	/// </summary>
	public partial class CustomizableLogicToolBox : DockContent
	{
		public static string LayoutFilePath = System.IO.Path.Combine(System.Windows.Forms.Application.LocalUserAppDataPath, "CstmLogicLayout.xml");

		public CustomizableLogicToolBox()
		{
			// The panel's documents are MDI children (SystemMdi), so the tool box docks to a side.
			DockAreas = DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom | DockAreas.Float;
			ShowHint = DockState.DockRight;
			HideOnClose = true;
		}

		public void SwitchProject(CustomizableLogicForm form) { }

		protected override string GetPersistString()
		{
			return "CstmLogicToolBox";
		}
	}
}
