/*
 * Keeps one modeless grid, shared by all projects, listing the project's group U function codes
 * except U00, each with a name and a comment. The grid edits the current project's UserFunctions
 * dictionary directly and calls Changed after each edit or import. ShowFor creates the single
 * instance on first use or after disposal and loads a project into it. ChangeVisible follows the
 * active project and hides the dialog when none is active. A user close only hides the dialog and
 * clears the project, so ChangeVisible leaves it hidden until ShowFor is called again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using J1_Editor.Resource;

namespace J1_Editor
{
	/// <summary>
	/// The user function codes' names and comments of the active project, imported and exported as
	/// a CSV (modeless, one for all projects).
	/// </summary>
	public partial class CustomizableLogicUserFunctionDialog : Form
	{
		private static CustomizableLogicUserFunctionDialog instance;

		private CustomizableLogicForm project;
		/// <summary>
		/// True while SetProject refills the grid, so the CellValueChanged handler ignores the rows
		/// it adds itself.
		/// </summary>
		private bool loading;
		private readonly Button importButton = new Button { Text = CustomizableLogicResources.Button_Import, Width = 90 };
		internal readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };

		private CustomizableLogicUserFunctionDialog()
		{
			Text = CustomizableLogicResources.UserFunction_Title;
			Grid.Columns.Add("Code", CustomizableLogicResources.Column_Code);
			Grid.Columns.Add("Name", CustomizableLogicResources.Column_Name);
			Grid.Columns.Add("Comment", CustomizableLogicResources.Column_Comment);
			// The code column is the dictionary key, so it cannot be edited.
			Grid.Columns[0].ReadOnly = true;
			Grid.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			Grid.CellValueChanged += Grid_CellValueChanged;
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
			Button export = new Button { Text = CustomizableLogicResources.Button_Export, Width = 90 };
			// Each click makes a new file dialog, and ChooseFile disposes it.
			importButton.Click += (s, e) => ChooseFile(new OpenFileDialog(), Import);
			export.Click += (s, e) => ChooseFile(new SaveFileDialog(), Export);
			buttons.Controls.AddRange(new Control[] { importButton, export });
			Controls.AddRange(new Control[] { Grid, buttons });
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(420, 200);
		}

		/// <summary>Whether the dialog is shown.</summary>
		internal static bool IsOpen
		{
			get { return instance != null && !instance.IsDisposed && instance.Visible; }
		}

		/// <summary>Shows the dialog for <paramref name="form"/>.</summary>
		internal static CustomizableLogicUserFunctionDialog ShowFor(CustomizableLogicForm form)
		{
			if (instance == null || instance.IsDisposed)
			{
				instance = new CustomizableLogicUserFunctionDialog { Owner = form.MdiParent };
			}
			instance.SetProject(form);
			instance.Show();
			instance.Activate();
			return instance;
		}

		/// <summary>Shows the open dialog for the active project; hides it with none.</summary>
		public static void ChangeVisible(CustomizableLogicForm form)
		{
			// Does nothing before the first ShowFor or after a user close, because both leave
			// project null.
			if (instance != null && !instance.IsDisposed && instance.project != null)
			{
				instance.Visible = form != null;
				// Reloads the grid only when a different project becomes active.
				if (form != null && form != instance.project)
				{
					instance.SetProject(form);
				}
			}
		}

		/// <summary>Reads names and comments from a user function code list CSV.</summary>
		internal void Import(string path)
		{
			Dictionary<string, string[]> list = CustomizableLogicUserFunctionCodeList.Read(path);
			if (list == null)
			{
				Common.dispWarning(CustomizableLogicResources.NotUserFunctionFile);
				return;
			}
			// Only codes found in the project's function code list are taken, and each one
			// replaces any existing entry. Other codes in the file are dropped.
			foreach (KeyValuePair<string, string[]> item in list.Where(i => project.FuncCodes.Find(i.Key) != null))
			{
				project.UserFunctions[item.Key] = item.Value;
			}
			project.Changed();
			// Reloads the grid so it shows the imported values.
			SetProject(project);
		}

		/// <summary>Writes the names and comments as a user function code list CSV.</summary>
		internal void Export(string path)
		{
			// On writing, commas in names become spaces. Comments keep their commas because
			// reading splits each line into at most three fields.
			CustomizableLogicUserFunctionCodeList.Write(path, project.Model, project.UserFunctions);
		}

		private void SetProject(CustomizableLogicForm form)
		{
			project = form;
			loading = true;
			Grid.Rows.Clear();
			// A locked project makes the grid read-only and disables import, while export stays
			// enabled.
			Grid.ReadOnly = form.IsProjectLocked;
			importButton.Enabled = !form.IsProjectLocked;
			foreach (Wrap.WrapFuncCode code in form.FuncCodes.Codes.Where(c => c.Group == "U" && c.Code != "U00"))
			{
				string[] item;
				// A code with no entry shows an empty name and comment.
				form.UserFunctions.TryGetValue(code.Code, out item);
				Grid.Rows.Add(code.Code, item == null ? "" : item[0], item == null ? "" : item[1]);
			}
			loading = false;
		}

		private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (loading)
			{
				return;
			}
			DataGridViewRow row = Grid.Rows[e.RowIndex];
			// Stores both cells of the edited row as a new array, and Convert.ToString turns an
			// empty (null) cell into "".
			project.UserFunctions[(string)row.Cells[0].Value] = new string[] { Convert.ToString(row.Cells[1].Value), Convert.ToString(row.Cells[2].Value) };
			project.Changed();
		}

		private void ChooseFile(FileDialog dialog, Action<string> action)
		{
			using (dialog)
			{
				dialog.Filter = CustomizableLogicResources.Filter_Csv;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					action(dialog.FileName);
				}
			}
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
