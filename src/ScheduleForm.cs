using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace J1_Editor
{
	/// <summary>
	/// A table of schedule rows, read from and saved to a schedule CSV.
	/// </summary>
	public partial class ScheduleForm : Form
	{
		/// <summary>The first line of a schedule CSV; each later line is one row, its cells comma-separated.</summary>
		public const string FILE_HEADER = "J1 schedule";

		private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill };

		public ScheduleForm()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ScheduleForm));
			foreach (string name in new string[] { "timeColumn", "frequencyColumn", "directionColumn", "commentColumn" })
			{
				DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn { Name = name, SortMode = DataGridViewColumnSortMode.NotSortable };
				resources.ApplyResources(column, name);
				grid.Columns.Add(column);
			}
			ToolStripButton saveButton = new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.Text };
			resources.ApplyResources(saveButton, "saveButton");
			saveButton.Click += saveButton_Click;
			ToolStrip toolStrip = new ToolStrip();
			toolStrip.Items.Add(saveButton);

			Controls.Add(grid);
			Controls.Add(toolStrip);
			ClientSize = new Size(470, 300);
			resources.ApplyResources(this, "$this");
		}

		/// <summary>
		/// Loads the rows of a schedule CSV. False, with nothing loaded, when the first line does not name a schedule.
		/// </summary>
		public bool readCSV(string path)
		{
			string[] lines = File.ReadAllLines(path);
			if (lines.Length == 0 || lines[0] != FILE_HEADER)
			{
				return false;
			}
			grid.Rows.Clear();
			for (int i = 1; i < lines.Length; i++)
			{
				// The last cell, the comment, keeps any further commas.
				grid.Rows.Add(lines[i].Split(new char[] { ',' }, grid.Columns.Count));
			}
			return true;
		}

		/// <summary>
		/// Writes the rows in the format that <see cref="readCSV"/> reads.
		/// </summary>
		public void saveCSV(string path)
		{
			List<string> lines = new List<string> { FILE_HEADER };
			foreach (DataGridViewRow row in grid.Rows)
			{
				if (row.IsNewRow)
				{
					continue;
				}
				string[] cells = new string[row.Cells.Count];
				for (int i = 0; i < cells.Length; i++)
				{
					cells[i] = Convert.ToString(row.Cells[i].Value);
				}
				lines.Add(string.Join(",", cells));
			}
			File.WriteAllLines(path, lines);
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			// A cell still being edited is committed first.
			grid.EndEdit();
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = Properties.Resources.OpenDlg_Filter_CSV_Files_Name + Properties.Resources.OpenDlg_Filter_CSV_Files_Filter;
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				try
				{
					saveCSV(dialog.FileName);
				}
				catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
				{
					Common.dispWarning(Properties.Resources.WarnMsg_FailureOpenSaveFile);
				}
			}
		}
	}
}
