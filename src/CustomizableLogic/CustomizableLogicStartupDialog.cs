/*
 * Asks whether to create a new project or open a project file. The caller reads SelectedMode and
 * SelectedFilePath after the dialog closes.
 */
using System.Windows.Forms;
using J1_Editor.Resource;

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

		private readonly RadioButton newButton = new RadioButton { Name = "newButton", Left = 12, Top = 12, Width = 300, Checked = true };
		private readonly RadioButton fileButton = new RadioButton { Name = "fileButton", Left = 12, Top = 40, Width = 300 };
		private readonly TextBox pathBox = new TextBox { Name = "pathBox", Left = 30, Top = 68, Width = 200 };
		private readonly Button browseButton = new Button { Left = 236, Top = 66, Width = 76 };

		public CustomizableLogicStartupDialog()
		{
			Text = CustomizableLogicResources.Startup_Title;
			newButton.Text = CustomizableLogicResources.Startup_New;
			fileButton.Text = CustomizableLogicResources.Startup_File;
			browseButton.Text = CustomizableLogicResources.Button_Browse;
			// Any path change, whether typed or from browsing, selects the file option, so a path
			// entered ends up in ReadFile mode unless the user picks New again afterwards.
			pathBox.TextChanged += (s, e) => fileButton.Checked = true;
			browseButton.Click += (s, e) =>
			{
				// The open dialog is disposed after use, and a cancelled choice leaves the path as
				// it was.
				using (OpenFileDialog dialog = new OpenFileDialog { Filter = CustomizableLogicResources.Filter_Open })
				{
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						pathBox.Text = dialog.FileName;
					}
				}
			};
			CustomizableLogicDialogs.Layout(this, 100, newButton, fileButton, pathBox, browseButton);
		}

		public Modes SelectedMode
		{
			get { return fileButton.Checked ? Modes.ReadFile : Modes.CreateNew; }
		}

		public string SelectedFilePath
		{
			// Returned as typed, even in CreateNew mode, and not checked here for existence.
			get { return pathBox.Text; }
		}
	}
}
