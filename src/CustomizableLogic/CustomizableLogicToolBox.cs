using WeifenLuo.WinFormsUI.Docking;

namespace J1_Editor
{
	/// <summary>
	/// The blocks that a step can hold; double-clicking one adds a step to the active project.
	/// </summary>
	public partial class CustomizableLogicToolBox : DockContent
	{
		public static string LayoutFilePath = System.IO.Path.Combine(System.Windows.Forms.Application.LocalUserAppDataPath, "CstmLogicLayout.xml");

		public void SwitchProject(CustomizableLogicForm form) { }

		protected override string GetPersistString()
		{
			return "CstmLogicToolBox";
		}
	}
}
