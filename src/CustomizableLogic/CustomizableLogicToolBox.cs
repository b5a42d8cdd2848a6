using System.Windows.Forms;
using J1_Editor.Resource;
using WeifenLuo.WinFormsUI.Docking;

namespace J1_Editor
{
	/// <summary>
	/// The blocks that a step can hold; double-clicking one adds a step to the active project.
	/// </summary>
	public partial class CustomizableLogicToolBox : DockContent
	{
		/// <summary>Where the main window keeps the dock layout.</summary>
		public static string LayoutFilePath = System.IO.Path.Combine(Application.LocalUserAppDataPath, "CstmLogicLayout.xml");

		private CustomizableLogicForm project;
		internal readonly ListBox BlockList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

		public CustomizableLogicToolBox()
		{
			Text = CustomizableLogicResources.ToolBox_Title;
			// The panel's documents are MDI children (SystemMdi), so the tool box docks to a side.
			DockAreas = DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom | DockAreas.Float;
			ShowHint = DockState.DockRight;
			HideOnClose = true;
			BlockList.Items.AddRange(CustomizableLogicForm.Blocks);
			BlockList.DoubleClick += (s, e) => AddSelectedBlock();
			Controls.Add(BlockList);
		}

		/// <summary>The project that double-clicks add steps to.</summary>
		public void SwitchProject(CustomizableLogicForm form)
		{
			project = form;
		}

		/// <summary>Adds a step with the selected block to the project.</summary>
		internal void AddSelectedBlock()
		{
			if (project != null && !project.IsDisposed && BlockList.SelectedItem != null)
			{
				project.AddStep((string)BlockList.SelectedItem);
			}
		}

		protected override string GetPersistString()
		{
			return "CstmLogicToolBox";
		}
	}
}
