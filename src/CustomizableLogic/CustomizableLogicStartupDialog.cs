using System.Windows.Forms;

namespace J1_Editor
{
	/// <summary>
	/// Chooses a new project or a project file.
	/// </summary>
	public partial class CustomizableLogicStartupDialog : Form
	{
		public enum Modes
		{
			CreateNew,
			ReadFile
		}

		public Modes SelectedMode { get; private set; }
		public string SelectedFilePath { get; private set; } = "";
	}
}
