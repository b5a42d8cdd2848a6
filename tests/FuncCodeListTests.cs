/*
 * Tests the main window's function code lists by calling its private menu handlers through
 * reflection, and answers each dialog they raise with a callback that picks a button, accepts, or
 * supplies a path. The constructor resets the six recent-file settings to "NoFile", then creates
 * and shows a fresh MainForm; Dispose closes it. NewList, Edit and SavedList build on each other,
 * so most tests start from a saved list whose F07 is 2.50 instead of the factory 1.00. The tests
 * then check the form state, the saved file lines and the messages collected by Ui.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using J1_Editor.FormSource.MainForm.SettingFile;
using VGX_Dialog;
using Xunit;

namespace J1_Editor.Tests
{
	/// <summary>Function code lists: new, open, save, recent files.</summary>
	public class FuncCodeListTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own window, created in
		/// the constructor and closed in Dispose.
		/// </summary>
		private MainForm main;
		/// <summary>
		/// Shared by all tests and runs; SavedList deletes its target first so a file left from an
		/// earlier run cannot stand in for a new save.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), "j1-funccode-tests");

		public FuncCodeListTests()
		{
			Directory.CreateDirectory(dir);
			// Empties every recent-file slot, so the two saves in RecentFilesOpenMoveAndDrop land
			// in slots 1 and 2 with no older entries.
			foreach (int i in Enumerable.Range(1, 6))
			{
				MainSetting.Default["LatestFile_" + i] = "NoFile";
			}
			Ui.Run(() => { main = new MainForm(); main.Show(); });
		}

		public void Dispose()
		{
			Ui.Run(() => { main.Close(); main.Dispose(); });
		}

		/// <summary>
		/// Builds a new array on each read, in MdiChildren order, so a test must read it again
		/// after each action to see new or closed lists.
		/// </summary>
		private FuncCodeForm[] Lists
		{
			get { return main.MdiChildren.OfType<FuncCodeForm>().ToArray(); }
		}

		private void Call(string handler)
		{
			// Sender is passed as null; the handler is looked up as a non-public instance method
			// by its exact name.
			typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
		}

		/// <summary>Answers the new/file/drive dialog with a button, the new-list dialog with OK and a file dialog with a path.</summary>
		private static Action<Form> Answer(string button = null, string path = null)
		{
			// The dialog type picks the answer; Dialog_FileOrAmp needs button to name one of its
			// controls, and every other form is treated as a file dialog and given path.
			return f =>
			{
				if (f is Dialog_FileOrAmp)
				{
					((Button)f.Controls[button]).PerformClick();
				}
				else if (f is Dialog_Initialization)
				{
					((Button)f.AcceptButton).PerformClick();
				}
				else
				{
					Ui.AnswerFileDialog(f, path);
				}
			};
		}

		private FuncCodeForm NewList()
		{
			// With no arguments, only the new-list dialog's OK is meaningful here.
			Ui.Run(() => Call("New_ToolStripButton_Click"), Answer());
			// Relies on the new list being the last MDI child.
			return Lists.Last();
		}

		private static DataGridView Grid(FuncCodeForm form)
		{
			return (DataGridView)typeof(FuncCodeForm).GetField("LET_dataGridView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		/// <summary>Types a value into the Setting cell of a code's row, as a double-click and typing do.</summary>
		private static void Edit(FuncCodeForm form, string code, string text)
		{
			form.ShowGroup("");
			DataGridView grid = Grid(form);
			// Column 1 holds the code and column 3 the Setting value; First throws if no shown row
			// has the code.
			DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == code);
			grid.CurrentCell = row.Cells[3];
			// BeginEdit, setting the editor text and EndEdit make the grid commit the value, which
			// goes through the range check that GridEditIsCheckedAgainstTheRange relies on.
			grid.BeginEdit(true);
			grid.EditingControl.Text = text;
			grid.EndEdit();
		}

		private string SavedList(string name)
		{
			FuncCodeForm form = NewList();
			// 2.50 differs from the factory 1.00, so any list opened from this file can be told
			// from a new one.
			Ui.Run(() => Edit(form, "F07", "2.50"));
			string path = Path.Combine(dir, name);
			File.Delete(path);
			// Save As on the active list, answered with the path.
			Ui.Run(() => Call("SaveAsToolStripMenuItem_Click"), Answer(path: path));
			return path;
		}

		[Fact]
		public void NewGivesNumberedListsAtFactoryValues()
		{
			FuncCodeForm first = NewList();
			FuncCodeForm second = NewList();
			// No answer callback here; the count of two below shows that this third New made no
			// list.
			Ui.Run(() => Call("New_ToolStripButton_Click"));
			Assert.Equal(2, Lists.Length);
			Assert.Equal("Function1", first.Text);
			Assert.Equal("Function2", second.Text);
			Assert.Equal(1.00m, first.FuncCodes.Values["F07"]);
			Assert.Equal("J1-A", first.ModelName);
			// The tree's first node holds one child per group plus five more.
			Assert.Equal(first.FuncCodes.Groups.Count + 5, ((TreeView)typeof(FuncCodeForm).GetField("LET_treeView_FuncCode", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(first)).Nodes[0].Nodes.Count);
			Assert.Equal(8, Grid(first).Rows.Count);
		}

		[Fact]
		public void FunctionCodeSetOpensNewAndFileLists()
		{
			string path = SavedList("set.fnc");
			// "New" gives a factory list and "File" opens the saved one; Lists[0] is the list
			// SavedList made, so indexes 1 and 2 follow the order of these calls.
			Ui.Run(() => Call("FuncCodeSet_ToolStripMenuItem_Click"), Answer("button_New"));
			Ui.Run(() => Call("FuncCodeSet_ToolStripMenuItem_Click"), Answer("button_File", path));
			Assert.Equal(3, Lists.Length);
			Assert.Equal(1.00m, Lists[1].FuncCodes.Values["F07"]);
			Assert.Equal(2.50m, Lists[2].FuncCodes.Values["F07"]);
			Assert.Equal("set.fnc", Lists[2].Text);
		}

		[Fact]
		public void GridEditIsCheckedAgainstTheRange()
		{
			FuncCodeForm form = NewList();
			// 999 is refused with one message naming F03, and the value stays at its factory 60.0;
			// 70.5 is within range.
			Ui.Run(() => Edit(form, "F03", "999"));
			Assert.Contains("F03", Ui.Messages.Single());
			Assert.Equal(60.0m, form.FuncCodes.Values["F03"]);
			Ui.Run(() => Edit(form, "F03", "70.5"));
			Assert.Empty(Ui.Messages);
			Assert.Equal(70.5m, form.FuncCodes.Values["F03"]);
			// Column 0 marks a changed row with "*".
			Assert.Equal("*", Grid(form).Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "F03").Cells[0].Value);
		}

		[Fact]
		public void SaveAsThenSaveInPlace()
		{
			string path = SavedList("saved.fnc");
			FuncCodeForm form = Lists.Single();
			Assert.Equal("saved.fnc", form.Text);
			// Values are saved as "code=value" with two decimals.
			Assert.Contains("F07=2.50", File.ReadAllLines(path));
			Ui.Run(() => Edit(form, "F08", "3.00"));
			bool asked = false;
			// A list that already has a .fnc path saves in place: the callback would flag any
			// dialog.
			Ui.Run(() => Call("Save_ToolStripMenuItem_Click"), f => asked = true);
			Assert.False(asked);
			Assert.Contains("F08=3.00", File.ReadAllLines(path));
			Assert.False(form.Modified);
			// A list opened from .fn1 is not saved in place; Save raises a dialog, which is closed
			// unanswered.
			string fn1 = Path.ChangeExtension(path, "fn1");
			File.Copy(path, fn1, true);
			Ui.Run(() => main.FuncCodeForm_Making_Inv_OpenFile(fn1, false));
			Ui.Run(() => Call("Save_ToolStripMenuItem_Click"), f => { asked = true; f.Close(); });
			Assert.True(asked);
		}

		[Fact]
		public void OpenEachKindAndRefuseANonList()
		{
			string path = SavedList("kinds.fnc");
			// Each extension opens a copy of the same saved list.
			foreach (string ext in new[] { "fnc", "fnl", "fn1", "fbl" })
			{
				string copy = Path.ChangeExtension(path, "copy." + ext);
				File.Copy(path, copy, true);
				Ui.Run(() => Call("Open_ToolStripButton_Click"), Answer(path: copy));
				if (ext == "fbl")
				{
					// A backup opens with the customizable logic codes only.
					Assert.Equal(new[] { "U" }, Lists.Last().FuncCodes.Groups);
				}
				else
				{
					Assert.Equal(2.50m, Lists.Last().FuncCodes.Values["F07"]);
				}
			}
			string text = Path.Combine(dir, "text.fnc");
			File.WriteAllText(text, "just some text\n");
			Ui.Run(() => Call("Open_ToolStripButton_Click"), Answer(path: text));
			// One list from SavedList plus four opens makes five; the plain text file adds none
			// and raises a message.
			Assert.Equal(5, Lists.Length);
			Assert.NotEmpty(Ui.Messages);
		}

		[Fact]
		public void RecentFilesOpenMoveAndDrop()
		{
			// The latest save goes to slot 1 and pushes the earlier one to slot 2.
			string a = SavedList("recent-a.fnc");
			string b = SavedList("recent-b.fnc");
			Assert.Equal(b, MainSetting.Default.LatestFile_1);
			Assert.Equal(a, MainSetting.Default.LatestFile_2);
			// Opening slot 2 (a) moves it to slot 1, so b now sits in slot 2.
			Ui.Run(() => Call("toolStripMenuItem_LatestFile2_Click"));
			Assert.Equal(a, Lists.Last().SaveFilePath);
			Assert.Equal(a, MainSetting.Default.LatestFile_1);
			File.Delete(b);
			// b was deleted, so its slot warns and is reset to "NoFile".
			Ui.Run(() => Call("toolStripMenuItem_LatestFile2_Click"));
			Assert.NotEmpty(Ui.Messages);
			Assert.Equal("NoFile", MainSetting.Default.LatestFile_2);
			// A path with no extension is refused with the open warning and its slot cleared; only
			// the two saved lists and the reopened a remain.
			MainSetting.Default.LatestFile_2 = Path.Combine(dir, "no-extension");
			Ui.Run(() => Call("toolStripMenuItem_LatestFile2_Click"));
			Assert.Equal(new[] { Properties.Resources.WarnMsg_FileOpen }, Ui.Messages);
			Assert.Equal("NoFile", MainSetting.Default.LatestFile_2);
			Assert.Equal(3, Lists.Length);
		}

		[Fact]
		public void SixthListIsRefused()
		{
			// Five lists are the most allowed; the sixth New gives one warning.
			for (int i = 0; i < 5; i++)
			{
				NewList();
			}
			Ui.Run(() => Call("New_ToolStripButton_Click"), Answer());
			Assert.Equal(5, Lists.Length);
			Assert.Equal(Properties.Resources.WarnMsg_FunccodeOpenDialog, Ui.Messages.Single());
		}

		[Fact]
		public void ClosingAChangedListAsksToSave()
		{
			string path = SavedList("close.fnc");
			FuncCodeForm form = Lists.Single();
			Ui.Run(() => Edit(form, "F08", "4.00"));
			// Cancel keeps the changed list open; Yes saves and closes it; No on an unsaved new
			// list closes it without a file.
			Ui.Run(() => form.Close(), messageAnswer: DialogResult.Cancel);
			Assert.Single(Ui.Messages);
			Assert.False(form.IsDisposed);
			Ui.Run(() => form.Close(), messageAnswer: DialogResult.Yes);
			Assert.True(form.IsDisposed);
			Assert.Contains("F08=4.00", File.ReadAllLines(path));
			form = NewList();
			Ui.Run(() => Edit(form, "F08", "5.00"));
			Ui.Run(() => form.Close(), messageAnswer: DialogResult.No);
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void CommentIsKeptWithoutVisitingItsTab()
		{
			string path = Path.Combine(dir, "comment.fnc");
			// The comment holds a literal backslash-n; the first open and close makes no change
			// and must ask nothing, the second saves after an edit and must keep the comment line
			// as written.
			File.WriteAllLines(path, new[] { FuncCodeForm.LIST_HEADER, "Model=J1-A", "Type=0,0,0,0", "Comment=Lift 3\\nspare" });
			Ui.Run(() => { main.FuncCodeForm_Making_Inv_OpenFile(path, false); Lists.Single().Close(); });
			Assert.Empty(Ui.Messages);
			Ui.Run(() => { main.FuncCodeForm_Making_Inv_OpenFile(path, false); Edit(Lists.Single(), "F07", "2.00"); Lists.Single().Close(); }, messageAnswer: DialogResult.Yes);
			Assert.Contains("Comment=Lift 3\\nspare", File.ReadAllLines(path));
		}

		[Fact]
		public void CustomizableLogicOnlyListHoldsItsCodesAlone()
		{
			// Ticking the customizable box before "New" limits the list to the U codes.
			Ui.Run(() => Call("FuncCodeSet_ToolStripMenuItem_Click"), f =>
			{
				if (f is Dialog_FileOrAmp)
				{
					((CheckBox)f.Controls["checkBox_Customizable"]).Checked = true;
				}
				Answer("button_New")(f);
			});
			Assert.Equal(new[] { "U00", "U01", "U02" }, Lists.Single().FuncCodes.Codes.Select(c => c.Code));
		}

		[Fact]
		public void ListWithAValueOutOfRangeOpensButIsNotSaved()
		{
			string path = SavedList("range.fnc");
			// Puts an out-of-range F03 into the file; opening keeps 999, and Save reports F03 in a
			// single message.
			File.WriteAllLines(path, File.ReadAllLines(path).Select(l => l.StartsWith("F03=") ? "F03=999" : l));
			Ui.Run(() => main.FuncCodeForm_Making_Inv_OpenFile(path, false));
			Assert.Equal(999m, Lists.Last().FuncCodes.Values["F03"]);
			Ui.Run(() => Call("Save_ToolStripMenuItem_Click"));
			Assert.Contains("F03", Ui.Messages.Single());
		}
	}
}
