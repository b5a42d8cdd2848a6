using System;
using System.Windows.Forms;
using J1_Editor.Resource;

namespace J1_Editor
{
	/// <summary>
	/// Finds steps by block, input or code in the active project (modeless, one for all projects).
	/// </summary>
	public partial class CustomizableLogicSearchDialog : Form
	{
		private static CustomizableLogicSearchDialog instance;

		private CustomizableLogicForm project;
		private readonly TextBox textBox = new TextBox { Name = "textBox", Left = 12, Top = 12, Width = 180 };
		private readonly Label resultLabel = new Label { Name = "resultLabel", Left = 12, Top = 44, Width = 260 };

		private CustomizableLogicSearchDialog()
		{
			Text = CustomizableLogicResources.Search_Title;
			Button findButton = new Button { Name = "findButton", Text = CustomizableLogicResources.Search_Find, Left = 200, Top = 10, Width = 76 };
			findButton.Click += (s, e) => FindNext(textBox.Text);
			Controls.AddRange(new Control[] { textBox, findButton, resultLabel });
			AcceptButton = findButton;
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(288, 72);
		}

		/// <summary>Shows the dialog for <paramref name="form"/>.</summary>
		internal static void ShowFor(CustomizableLogicForm form)
		{
			if (instance == null || instance.IsDisposed)
			{
				instance = new CustomizableLogicSearchDialog { Owner = form.MdiParent };
			}
			instance.project = form;
			instance.Show();
			instance.Activate();
		}

		/// <summary>Shows the open dialog for the active project; hides it with none.</summary>
		public static void ChangeVisible(CustomizableLogicForm form)
		{
			if (instance != null && !instance.IsDisposed && instance.project != null)
			{
				instance.Visible = form != null;
				if (form != null)
				{
					instance.project = form;
				}
			}
		}

		/// <summary>
		/// Selects the next step (after the selected one, going round) whose block, an input or the
		/// parameter is <paramref name="text"/>.
		/// </summary>
		internal bool FindNext(string text)
		{
			DataGridView grid = project.Grid;
			int count = grid.Rows.Count;
			int start = grid.CurrentRow == null ? 0 : grid.CurrentRow.Index + 1;
			for (int i = 0; i < count; i++)
			{
				DataGridViewRow row = grid.Rows[(start + i) % count];
				for (int column = CustomizableLogicForm.COL_BLOCK; column <= CustomizableLogicForm.COL_PARAM; column++)
				{
					if (string.Equals(Convert.ToString(row.Cells[column].Value), text.Trim(), StringComparison.OrdinalIgnoreCase))
					{
						grid.CurrentCell = row.Cells[column];
						resultLabel.Text = string.Format(CustomizableLogicResources.Search_Found, row.Index + 1);
						return true;
					}
				}
			}
			resultLabel.Text = CustomizableLogicResources.Search_NotFound;
			return false;
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Closed by the user it only hides, and stays hidden when projects switch.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				project = null;
				Hide();
			}
			base.OnFormClosing(e);
		}
	}
}
