/*
 * Covers the editing tools for a function code list. Each test opens a fresh MainForm and makes a
 * list by accepting the new-list dialog's default. Menu and button handlers are invoked by
 * reflection, dialogs are answered by callbacks, and SaveAs writes the list into a temporary
 * folder whose lines are then checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace J1_Editor.Tests
{
	/// <summary>Function code lists: the editing tools of the window and the menus.</summary>
	public class FuncCodeEditTests : IDisposable
	{
		private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
		private MainForm main;
		private readonly string dir = Path.Combine(Path.GetTempPath(), "j1-funcedit-tests");

		public FuncCodeEditTests()
		{
			Directory.CreateDirectory(dir);
			Ui.Run(() => { main = new MainForm(); main.Show(); });
		}

		public void Dispose()
		{
			Ui.Run(() => { main.Close(); main.Dispose(); });
		}

		private void Call(string handler)
		{
			// Passes null as the sender, so the handlers tested must not depend on it.
			typeof(MainForm).GetMethod(handler, Private).Invoke(main, new object[] { null, EventArgs.Empty });
		}

		private static void Do(FuncCodeForm form, string handler, EventArgs args = null)
		{
			typeof(FuncCodeForm).GetMethod(handler, Private).Invoke(form, new object[] { null, args ?? EventArgs.Empty });
		}

		private static T Field<T>(object owner, string name)
		{
			// Uses the owner's runtime type; private fields declared on a base class are not found
			// this way.
			return (T)owner.GetType().GetField(name, Private).GetValue(owner);
		}

		private FuncCodeForm NewList()
		{
			Ui.Run(() => Call("New_ToolStripButton_Click"), f => ((Button)f.AcceptButton).PerformClick());
			return main.MdiChildren.OfType<FuncCodeForm>().Last();
		}

		private string SaveAs(string name)
		{
			string path = Path.Combine(dir, name);
			// Deleted first so the lines read back come from this save alone.
			File.Delete(path);
			Ui.Run(() => Call("SaveAsToolStripMenuItem_Click"), f => Ui.AnswerFileDialog(f, path));
			return path;
		}

		private static void Select(FuncCodeForm form, params string[] codes)
		{
			DataGridView grid = Field<DataGridView>(form, "LET_dataGridView");
			grid.ClearSelection();
			foreach (DataGridViewRow row in grid.Rows.Cast<DataGridViewRow>().Where(r => codes.Contains(r.Cells[1].Value)))
			{
				row.Selected = true;
			}
		}

		private static void Edit(FuncCodeForm form, string code, string text)
		{
			DataGridView grid = Field<DataGridView>(form, "LET_dataGridView");
			// Typing into column 3 between BeginEdit and EndEdit commits the value as a user edit,
			// which undo and Changed then track.
			grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == code).Cells[3];
			grid.BeginEdit(true);
			grid.EditingControl.Text = text;
			grid.EndEdit();
		}

		[Fact]
		public void UndoTakesBackTheEditsOneAtATime()
		{
			FuncCodeForm form = NewList();
			// F07 then F08 are edited, so the first undo takes back only F08 and the second takes
			// back F07, clearing Changed.
			Ui.Run(() => { Edit(form, "F07", "2.00"); Edit(form, "F08", "3.00"); Call("ToolStripMenuItem_Returns_Click"); });
			Assert.Equal(2.00m, form.FuncCodes.Values["F07"]);
			Assert.Equal(1.00m, form.FuncCodes.Values["F08"]);
			Ui.Run(() => Call("ToolStripMenuItem_Returns_Click"));
			Assert.Equal(1.00m, form.FuncCodes.Values["F07"]);
			Assert.Empty(form.Changed);
		}

		[Fact]
		public void FactoryValuesForSelectionShownGroupAndWholeList()
		{
			FuncCodeForm form = NewList();
			Ui.Run(() =>
			{
				foreach (string code in new[] { "F03=70.0", "F07=2.00", "P01=6", "C01=5.00" })
				{
					// Each entry splits at '=' into code and value, e.g. "P01=6" sets P01 to 6.
					form.SetFuncCodeValue(code.Split('=')[0], code.Split('=')[1]);
				}
				Select(form, "F03");
				// The menu's factory value acts on the selection only: F03 returns to 60.0 while
				// F07 keeps 2.00.
				Call("ToolStripMenuItem_InitialValue_Click");
			});
			Assert.Equal(60.0m, form.FuncCodes.Values["F03"]);
			Assert.Equal(2.00m, form.FuncCodes.Values["F07"]);
			// Init resets the selected F07; button_Init with only group P shown resets P01 to 4,
			// while C01 outside that group keeps 5.00.
			Ui.Run(() => { Select(form, "F07"); Do(form, "Init_ToolStripMenuItem_Click"); form.ShowGroup("P"); Do(form, "button_Init_Click"); });
			Assert.Equal(1.00m, form.FuncCodes.Values["F07"]);
			Assert.Equal(4m, form.FuncCodes.Values["P01"]);
			Assert.Equal(5.00m, form.FuncCodes.Values["C01"]);
			// Shipment resets the whole list, so C01 also returns to 0.00.
			Ui.Run(() => Do(form, "button_Shipment_Click"));
			Assert.Equal(0.00m, form.FuncCodes.Values["C01"]);
		}

		[Fact]
		public void SearchSelectsTheCodeOrSaysItIsMissing()
		{
			FuncCodeForm form = NewList();
			Action<Form, string> find = (f, text) => { f.Controls.OfType<TextBox>().First().Text = text; ((Button)f.AcceptButton).PerformClick(); };
			Ui.Run(() => Call("FuncCodeRetrieval_ToolStripButton_Click"), f =>
			{
				find(f, "no-load");
				// The second search is posted with BeginInvoke so it runs from the dialog's
				// message loop after the first returns; "no-load" matches a name and selects P06,
				// while Z99 gives one message naming it.
				f.BeginInvoke((Action)(() => { find(f, "Z99"); f.Close(); }));
			});
			Assert.Contains("Z99", Ui.Messages.Single());
			Assert.Equal("P06", Field<DataGridView>(form, "LET_dataGridView").SelectedRows[0].Cells[1].Value);
		}

		[Fact]
		public void InfoBoxFollowsTheSelectionAndCloses()
		{
			FuncCodeForm form = NewList();
			var item = main.FuncCodeInfo_ToolStripMenuItem;
			// The box follows the item's Checked state, so that state is set before the call; the
			// toolbar button becomes checked too.
			Ui.Run(() => { item.Checked = true; Call("FuncCodeInfo_ToolStripMenuItem_Click"); Select(form, "F07"); });
			Form box = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Function code info");
			Assert.Equal("F07  Acceleration time\nRange: 0.00 to 99.99\nFactory value: 1.00\nUnit: s", box.Controls[0].Text);
			Assert.True(main.FuncCodeInfo_ToolStripButton.Checked);
			Ui.Run(() => Select(form, "F05"));
			Assert.Contains("Unit: V", box.Controls[0].Text);
			Ui.Run(() => { item.Checked = false; Call("FuncCodeInfo_ToolStripMenuItem_Click"); });
			Assert.True(box.IsDisposed);
			// The grid's info button opens the box again after the menu closed it.
			Ui.Run(() => Do(form, "button_FuncInfo_Click"));
			Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "Function code info");
		}

		[Fact]
		public void InfoMenuItemAndButtonAreCheckedWhileTheBoxIsOpen()
		{
			NewList();
			ToolStripMenuItem item = main.FuncCodeInfo_ToolStripMenuItem;
			ToolStripButton button = main.FuncCodeInfo_ToolStripButton;
			// Three presses open, close and reopen the box; closing the box itself then unchecks
			// both the item and the button.
			Ui.Run(() => { item.PerformClick(); button.PerformClick(); item.PerformClick(); });
			Assert.True(item.Checked && button.Checked);
			Ui.Run(() => Application.OpenForms.Cast<Form>().Single(f => f.Text == "Function code info").Close());
			Assert.False(item.Checked || button.Checked);
		}

		[Fact]
		public void FontDialogSetsTheGridSize()
		{
			FuncCodeForm form = NewList();
			Ui.Run(() => Call("FuncCodeFont_ToolStripMenuItem_Click"), f =>
			{
				ListBox sizes = f.Controls.OfType<ListBox>().First();
				sizes.SelectedIndex = sizes.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "14");
				f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
			});
			Assert.Equal(14f, Field<DataGridView>(form, "LET_dataGridView").DefaultCellStyle.Font.Size);
		}

		[Fact]
		public void SettingButtonChecksTheValueAndDetailedTogglesColumns()
		{
			FuncCodeForm form = NewList();
			TextBox box = Field<TextBox>(form, "LET_SettingtextBox");
			// 999 is outside F03's range, so the setting is refused with a message naming F03 and
			// 60.0 stays; 70.0 is then taken.
			Ui.Run(() => { Select(form, "F03"); box.Text = "999"; Do(form, "button_Setting_Click"); });
			Assert.Contains("F03", Ui.Messages.Single());
			Assert.Equal(60.0m, form.FuncCodes.Values["F03"]);
			Ui.Run(() => { box.Text = "70.0"; Do(form, "button_Setting_Click"); Do(form, "button_Detailed_Click"); });
			Assert.Equal(70.0m, form.FuncCodes.Values["F03"]);
			// button_Detailed shows the minimum column after one press and hides it after the
			// next.
			DataGridViewColumn min = Field<DataGridView>(form, "LET_dataGridView").Columns["LET_MinValColmun"];
			Assert.True(min.Visible);
			Ui.Run(() => Do(form, "button_Detailed_Click"));
			Assert.False(min.Visible);
		}

		[Fact]
		public void CsvExportThenImportTakesTheValues()
		{
			FuncCodeForm form = NewList();
			string path = Path.Combine(dir, "list.csv");
			File.Delete(path);
			Ui.Run(() => Call("CsvExport_ToolStripMenuItem_Click"), f => Ui.AnswerFileDialog(f, path));
			Assert.Contains("F07,Acceleration time,1.00,s", File.ReadAllLines(path));
			// Exported lines are code, name, value and unit; F07's value is changed from 1.00 to
			// 2.50 in the file before importing.
			File.WriteAllLines(path, File.ReadAllLines(path).Select(l => l.Replace("F07,Acceleration time,1.00", "F07,Acceleration time,2.50")));
			Ui.Run(() => Call("CsvImport_ToolStripMenuItem_Click"), f => Ui.AnswerFileDialog(f, path));
			Assert.Empty(Ui.Messages);
			Assert.Equal(2.50m, form.FuncCodes.Values["F07"]);
			// Importing does not tie the list to the CSV, so its save path stays empty.
			Assert.Equal("", form.SaveFilePath);
		}

		[Fact]
		public void CsvWithUnknownCodesOrBadValuesWarnsAndTakesTheRest()
		{
			FuncCodeForm form = NewList();
			string path = Path.Combine(dir, "bad.csv");
			// Only the F07 row is valid: 999 is out of F03's range, Z99 is unknown, abc is not a
			// number and F05 has no value. One warning is expected, with F03 and F08 left at their
			// factory values.
			File.WriteAllLines(path, new[] { "F07,x,2.00,s", "F03,x,999,Hz", "Z99,x,1,", "F08,x,abc,s", "F05" });
			Ui.Run(() => Call("CsvImport_ToolStripMenuItem_Click"), f => Ui.AnswerFileDialog(f, path));
			Assert.Equal(Properties.Resources.WarnMsg_FailureImport, Ui.Messages.Single());
			Assert.Equal(2.00m, form.FuncCodes.Values["F07"]);
			Assert.Equal(60.0m, form.FuncCodes.Values["F03"]);
			Assert.Equal(1.00m, form.FuncCodes.Values["F08"]);
		}

		[Fact]
		public void PreviewPagesTheTableAndPrintAsksForThePrinter()
		{
			FuncCodeForm form = NewList();
			Func<int> preview = () =>
			{
				int pages = 0;
				Ui.Run(() => Call("PrintPreview_ToolStripMenuItem_Click"), f =>
				{
					PrintDocument document = ((PrintPreviewDialog)f).Document;
					// A PreviewPrintController makes Print render the pages in memory, so
					// GetPreviewPageInfo gives the page count without a printer.
					document.PrintController = new PreviewPrintController();
					document.Print();
					pages = ((PreviewPrintController)document.PrintController).GetPreviewPageInfo().Length;
					f.Close();
				});
				return pages;
			};
			Assert.Equal(1, preview());
			// Margins are in hundredths of an inch, so 4.5-inch top and bottom margins leave room
			// for few rows and push the same table past two pages.
			main.PageSettings.Margins = new Margins(50, 50, 450, 450);
			Assert.True(preview() > 2);
			bool asked = false;
			// The print button must bring up a dialog, which is closed unanswered.
			Ui.Run(() => Do(form, "button_Print_Click"), f => { asked = true; f.Close(); });
			Assert.True(asked);
		}

		[Fact]
		public void UserGroupsAndTheirNamesGoIntoTheFile()
		{
			FuncCodeForm form = NewList();
			TreeView tree = Field<TreeView>(form, "LET_treeView_FuncCode");
			TreeNode node = tree.Nodes[0].Nodes["User2"];
			Ui.Run(() =>
			{
				Select(form, "F07", "F08");
				// F07 and F08 join User2; with its node selected the grid shows that group, and
				// releasing F08 leaves one row.
				Do(form, "User2ToolStripMenuItem_Click");
				tree.SelectedNode = node;
				Select(form, "F08");
				Do(form, "UserReleaseToolStripMenuItem_Click");
				Do(form, "NameChange_MToolStripMenuItem_Click");
				tree.Controls.OfType<TextBox>().Single().Text = "Favourites";
				// EndEdit(false) commits the label typed into the tree's edit box instead of
				// cancelling it.
				node.EndEdit(false);
			});
			Assert.Single(Field<DataGridView>(form, "LET_dataGridView").Rows);
			Assert.Equal("Favourites", node.Text);
			// The group is saved as its name followed by its codes: "User2=Favourites|F07".
			Assert.Contains("User2=Favourites|F07", File.ReadAllLines(SaveAs("groups.fnc")));
		}

		[Fact]
		public void RightClickOnTheSelectionKeepsItForTheContextMenu()
		{
			FuncCodeForm form = NewList();
			DataGridView grid = Field<DataGridView>(form, "LET_dataGridView");
			Ui.Run(() =>
			{
				Select(form, "F03", "F04", "F05");
				Rectangle cell = grid.GetCellDisplayRectangle(2, 3, false);
				// OnMouseDown is protected, so a right press inside cell (2, 3) is sent by
				// reflection; the three selected rows must stay selected for the context menu.
				typeof(DataGridView).GetMethod("OnMouseDown", Private).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 5, cell.Y + 5, 0) });
			});
			Ui.Run(() => Field<ToolStripMenuItem>(form, "User1ToolStripMenuItem").PerformClick());
			// User1 is group index 0 and receives all three codes.
			Assert.Equal(new[] { "F03", "F04", "F05" }, form.UserGroupCodes[0]);
		}

		[Fact]
		public void ValuesFailingTheirCheckAreMarkedUntilCleared()
		{
			NewList();
			string path = SaveAs("marks.fnc");
			// The saved P01=4 becomes 3 in the file, a value that fails its check, so only group P
			// turns red when the file is opened.
			File.WriteAllLines(path, File.ReadAllLines(path).Select(l => l == "P01=4" ? "P01=3" : l));
			Ui.Run(() => main.FuncCodeForm_Making_Inv_OpenFile(path, false));
			FuncCodeForm form = main.MdiChildren.OfType<FuncCodeForm>().Last();
			TreeNodeCollection groups = Field<TreeView>(form, "LET_treeView_FuncCode").Nodes[0].Nodes;
			Assert.Equal(new[] { "P" }, groups.Cast<TreeNode>().Where(n => n.ForeColor == Color.Red).Select(n => n.Name));
			Ui.Run(() => Do(form, "ErrClear_ToolStripMenuItem_Click"));
			Assert.DoesNotContain(groups.Cast<TreeNode>(), n => n.ForeColor == Color.Red);
		}

		[Fact]
		public void FitCommentIsSavedAndRatingSwitchSetsItsCode()
		{
			FuncCodeForm form = NewList();
			Ui.Run(() =>
			{
				// OnEnter is protected and is raised by reflection, as if the FIT tab page had
				// been entered.
				typeof(Control).GetMethod("OnEnter", Private).Invoke(Field<TabPage>(form, "FIT_TabPage"), new object[] { EventArgs.Empty });
				Field<RichTextBox>(form, "FIT_richTextBox_Comment").Text = "Lift 3\nspare";
				Do(form, "FIT_richTextBox_Comment_Validating", new CancelEventArgs());
				Field<ComboBox>(form, "FIT_comboBoxCurrentRaitingSwitch").SelectedIndex = 1;
				Do(form, "FIT_button_Setting_Click");
			});
			Assert.Equal(1m, form.FuncCodes.Values["H80"]);
			string[] lines = File.ReadAllLines(SaveAs("fit.fnc"));
			// The comment's line break is saved escaped as backslash-n on a single line, and
			// rating switch choice 1 sets H80 to 1.
			Assert.Contains("Comment=Lift 3\\nspare", lines);
			Assert.Contains("H80=1", lines);
		}
	}
}
