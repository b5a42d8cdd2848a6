/*
 * Exercises the customizable-logic editor of the main window: new projects, toolbox and pane
 * buttons, saving and opening .cmx and .cml files, renumbering steps, assigning function codes,
 * search, the user-function CSV, and exchange with SimDrive stations (write, compare, monitor, U00
 * start and stop). Private handlers and toolbar fields are reached by reflection through Call and
 * Button, and modal dialogs are answered in Ui.Run callbacks. Each test starts its own MainForm
 * and ends by closing it, answering No to any message box. Files are written to a j1logic folder
 * under the temp directory, shared by all tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using J1_Editor.Resource;
using Xunit;

namespace J1_Editor.Tests
{
	public class CustomizableLogicTests
	{
		/// <summary>
		/// Shared by every test; tests that check a file's existence delete it first.
		/// </summary>
		private static readonly string Dir = Path.Combine(Path.GetTempPath(), "j1logic");

		private static MainForm Start()
		{
			Directory.CreateDirectory(Dir);
			MainForm main = null;
			Ui.Run(() => { main = new MainForm(); main.Show(); });
			return main;
		}

		private static void End(MainForm main)
		{
			// Any message box raised while closing, such as a save prompt for a changed project,
			// is answered with No.
			Ui.Run(() => { main.Close(); main.Dispose(); }, messageAnswer: DialogResult.No);
		}

		/// <summary>Calls a private handler or method of the main window.</summary>
		private static object Call(MainForm main, string name, params object[] args)
		{
			// With no args, the method sought has two parameters, the (sender, EventArgs) handler
			// shape, and is invoked with null and EventArgs.Empty; otherwise the parameter count
			// must equal args.Length. The first match by name and count is taken, so overloads of
			// equal count are not told apart.
			MethodInfo method = typeof(MainForm).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
				.First(m => m.Name == name && m.GetParameters().Length == (args.Length == 0 ? 2 : args.Length));
			return method.Invoke(main, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
		}

		private static ToolStripButton Button(MainForm main, string name)
		{
			// Looks up a non-public instance field only.
			return (ToolStripButton)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
		}

		/// <summary>The toolbar's logic button, "new", model J1-A: the new project window.</summary>
		private static CustomizableLogicForm NewProject(MainForm main, params string[] blocks)
		{
			// The answer accepts the new-project dialog with OK, and the new window becomes the
			// active MDI child.
			Ui.Run(() => main.CustomizableLogicForm_Making(), answer: f => f.DialogResult = DialogResult.OK);
			CustomizableLogicForm form = (CustomizableLogicForm)main.ActiveMdiChild;
			foreach (string block in blocks)
			{
				// Each block is selected in the toolbox list and added, so step k of the project
				// holds blocks[k].
				main.GetToolBoxInstance().BlockList.SelectedItem = block;
				main.GetToolBoxInstance().AddSelectedBlock();
			}
			return form;
		}

		private static void OpenFile(MainForm main, string path)
		{
			Ui.Run(() => Call(main, "Open_ToolStripButton_Click"), answer: f => Ui.AnswerFileDialog(f, path));
		}

		[Fact]
		public void NewProjectOpensWithToolBoxAndButtons()
		{
			MainForm main = Start();
			CustomizableLogicForm form = NewProject(main);
			Assert.Equal("J1-A", form.Model);
			Assert.True(main.IsToolBoxVisible());
			Assert.True(Button(main, "CustomizableLogic_Tree_ToolStripButton").Enabled);
			// With no steps the step-number button is disabled. Adding an AND block in a second
			// new project must enable it.
			Assert.False(Button(main, "CustomizableLogic_StepNo_ToolStripButton").Enabled);
			NewProject(main, "AND");
			Assert.True(Button(main, "CustomizableLogic_StepNo_ToolStripButton").Enabled);
			End(main);
		}

		[Fact]
		public void ToolBoxButtonShowsTheClosedToolBoxAndHidesItAgain()
		{
			MainForm main = Start();
			NewProject(main);
			// The toolbox pane is closed first, so the first click has to bring it back and tick
			// the button.
			main.GetToolBoxInstance().Pane.CloseActiveContent();
			ToolStripButton button = Button(main, "CustomizableLogic_ToolBox_ToolStripButton");
			button.PerformClick();
			bool shown = main.IsToolBoxVisible() && button.Checked;
			button.PerformClick();
			bool hidden = !main.IsToolBoxVisible() && !button.Checked;
			// Results are kept and asserted after End, so the window is closed even when an
			// assertion fails.
			End(main);
			Assert.True(shown);
			Assert.True(hidden);
		}

		[Fact]
		public void SaveAsOpenAndSaveInPlace()
		{
			MainForm main = Start();
			CustomizableLogicForm form = NewProject(main, "AND", "ON-DELAY");
			form.Grid.Rows[0].Cells[CustomizableLogicForm.COL_IN1].Value = "X1";
			// Step 2 takes step 1's output (S1) as its input.
			form.Grid.Rows[1].Cells[CustomizableLogicForm.COL_IN1].Value = "S1";
			string path = Path.Combine(Dir, "two.cmx");
			// Deleted first, so File.Exists proves that Save As wrote it.
			File.Delete(path);
			Ui.Run(() => Call(main, "SaveAsToolStripMenuItem_Click"), answer: f => Ui.AnswerFileDialog(f, path));
			Assert.True(File.Exists(path));
			OpenFile(main, path);
			CustomizableLogicForm opened = (CustomizableLogicForm)main.ActiveMdiChild;
			Assert.NotSame(form, opened);
			// The reopened project must hold the same step fields in the same order as the one
			// saved.
			Assert.Equal(form.Steps.SelectMany(s => s), opened.Steps.SelectMany(s => s));
			opened.Grid.Rows[0].Cells[CustomizableLogicForm.COL_IN2].Value = "X2";
			// Save on an opened project writes back to its own path, so the edit shows up in the
			// same file.
			Ui.Run(() => Call(main, "Save_ToolStripMenuItem_Click"));
			Assert.Contains("in2=\"X2\"", File.ReadAllText(path));
			End(main);
		}

		[Fact]
		public void TreeAndOutputButtonsToggleThePanes()
		{
			MainForm main = Start();
			CustomizableLogicForm form = NewProject(main);
			Call(main, "CustomizableLogic_Tree_ToolStripButton_Click");
			Call(main, "CustomizableLogic_Output_ToolStripButton_Click");
			Assert.False(form.ProjectWindowVisible || form.OutputWindowVisible);
			Assert.False(Button(main, "CustomizableLogic_Tree_ToolStripButton").Checked);
			Call(main, "CustomizableLogic_Tree_ToolStripButton_Click");
			Assert.True(form.ProjectWindowVisible);
			Assert.True(Button(main, "CustomizableLogic_Tree_ToolStripButton").Checked);
			Assert.False(Button(main, "CustomizableLogic_Output_ToolStripButton").Checked);
			End(main);
		}

		[Fact]
		public void RenumberAndAssignFunctionCodeAreSaved()
		{
			MainForm main = Start();
			CustomizableLogicForm form = NewProject(main, "NOT", "CMP>");
			form.Grid.Rows[1].Cells[CustomizableLogicForm.COL_IN1].Value = "S1";
			// The current cell is on step 2 (CMP>), so renumbering to 1 moves it to the front. Its
			// S1 input then becomes S2, because the NOT block it referred to is now step 2.
			form.Grid.CurrentCell = form.Grid.Rows[1].Cells[1];
			Ui.Run(() => Call(main, "CustomizableLogic_StepNo_ToolStripButton_Click"), answer: f =>
			{
				((NumericUpDown)f.Controls["numberBox"]).Value = 1;
				f.DialogResult = DialogResult.OK;
			});
			Assert.Equal(new[] { "CMP>", "S2", "", "", "NOT", "", "", "" }, form.Steps.SelectMany(s => s));
			Ui.Run(() => Call(main, "CustomizableLogic_FunctionCode_ToolStripButton_Click"), answer: f =>
			{
				// "1F" is taken as hex: the saved file must hold 31 for U01, and U01 becomes the
				// parameter of the current step.
				f.Controls["valueBox"].Text = "1F";
				f.DialogResult = DialogResult.OK;
			});
			Assert.Equal("U01", form.Steps[0][3]);
			string path = Path.Combine(Dir, "renumbered.cmx");
			form.SaveAs(path);
			string text = File.ReadAllText(path);
			// The ">" in the block name is escaped as &gt; in the XML attribute.
			Assert.Contains("<Step no=\"1\" block=\"CMP&gt;\" in1=\"S2\" in2=\"\" param=\"U01\" />", text);
			Assert.Contains("<Code code=\"U01\" value=\"31\" />", text);
			End(main);
		}

		[Fact]
		public void SearchUserFunctionCsvAndOpeningTheCsv()
		{
			MainForm main = Start();
			CustomizableLogicForm form = NewProject(main, "AND", "OR");
			Call(main, "CustomizableLogic_Search_ToolStripButton_Click");
			CustomizableLogicSearchDialog search = Application.OpenForms.OfType<CustomizableLogicSearchDialog>().Single();
			// Searching "or" must move the current row to the OR step, row 1.
			search.Controls["textBox"].Text = "or";
			((Button)search.Controls["findButton"]).PerformClick();
			Assert.Equal(1, form.Grid.CurrentRow.Index);
			Call(main, "CustomizableLogic_UserFunction_ToolStripButton_Click");
			CustomizableLogicUserFunctionDialog users = Application.OpenForms.OfType<CustomizableLogicUserFunctionDialog>().Single();
			Assert.True(CustomizableLogicForm.IsUserFunctionDialogOpeningFormExists());
			users.Grid.Rows[0].Cells[1].Value = "Delay";
			string csv = Path.Combine(Dir, "users.csv");
			users.Export(csv);
			// The list is emptied so that Import alone has to bring back the "Delay" name for U01.
			form.UserFunctions.Clear();
			users.Import(csv);
			Assert.Equal("Delay", form.UserFunctions["U01"][0]);
			int windows = main.MdiChildren.Length;
			// Opening the CSV as a project must show WarnMsg_NotScheduleFile and open no new
			// window.
			OpenFile(main, csv);
			Assert.Equal(new[] { Properties.Resources.WarnMsg_NotScheduleFile }, Ui.Messages);
			Assert.Equal(windows, main.MdiChildren.Length);
			users.Close();
			Assert.False(CustomizableLogicForm.IsUserFunctionDialogOpeningFormExists());
			End(main);
		}

		[Fact]
		public void ClmOpensLocked()
		{
			MainForm main = Start();
			string path = Path.Combine(Dir, "locked.cml");
			NewProject(main, "AND").SaveAs(path);
			// Passing true opens the .cml locked: read-only grid, no toolbox, function-code button
			// disabled, and Save refused with ProjectLocked.
			Assert.True((bool)Call(main, "CustomizableLogicForm_Making", path, true));
			CustomizableLogicForm form = (CustomizableLogicForm)main.ActiveMdiChild;
			Assert.True(form.IsProjectLocked && form.Grid.ReadOnly);
			Assert.False(main.IsToolBoxVisible());
			Assert.False(Button(main, "CustomizableLogic_FunctionCode_ToolStripButton").Enabled);
			Ui.Run(() => form.Save());
			Assert.Equal(new[] { CustomizableLogicResources.ProjectLocked }, Ui.Messages);
			End(main);
		}

		[Fact]
		public void ExitWithAChangedProjectAsksAndCancelKeepsTheProgram()
		{
			MainForm main = Start();
			CustomizableLogicForm form = NewProject(main, "AND");
			// Cancel on the save-changes prompt must stop the exit, keeping both the main window
			// and the project open.
			Ui.Run(() => main.Close(), messageAnswer: DialogResult.Cancel);
			Assert.Equal(new[] { string.Format(CustomizableLogicResources.SaveChanges, CustomizableLogicResources.NewProject) }, Ui.Messages);
			Assert.False(main.IsDisposed);
			Assert.True(form.Visible);
			End(main);
		}

		[Fact]
		public void AFileThatIsNoProjectIsRefusedWithItsOwnWarning()
		{
			string path = Path.Combine(Dir, "no.cmx");
			Directory.CreateDirectory(Dir);
			// Well-formed XML but no project, so Open must return false and set the ref flag,
			// which starts true, to false.
			File.WriteAllText(path, "<Other />");
			bool flag = true;
			bool opened = true;
			CustomizableLogicForm form = new CustomizableLogicForm(false, null);
			Ui.Run(() => opened = form.Open(path, ref flag));
			Assert.False(opened || flag);
			Assert.Equal(new[] { CustomizableLogicResources.NotProjectFile }, Ui.Messages);
			form.Dispose();
		}

		[Fact]
		public void AFunctionCodeValueOutOfRangeIsRefused()
		{
			MainForm main = Start();
			CustomizableLogicForm form = NewProject(main, "CMP<");
			Ui.Run(() => form.AssignFunctionCode(), answer: f =>
			{
				f.Controls["valueBox"].Text = "1FFFF";
				// Posted to run after the refusal's message box: OK is pressed again, and if the
				// dialog is still visible it is cancelled to close it. One InvalidValue message
				// and an empty parameter are expected.
				f.BeginInvoke((Action)(() =>
				{
					f.DialogResult = DialogResult.OK;
					if (f.Visible)
					{
						f.DialogResult = DialogResult.Cancel;
					}
				}));
			});
			Assert.Equal(new[] { CustomizableLogicResources.InvalidValue }, Ui.Messages);
			Assert.Equal("", form.Steps[0][3]);
			End(main);
		}
			/// <summary>A written project: S1 = X1 AND X2-less, S2 = NOT S1; station 1 connected.</summary>
		private static CustomizableLogicForm Written(MainForm main)
		{
			// Clears station 1's X terminals, so X1 reads 0. In SimDrive's scan, AND with an empty
			// second input is just its first input, so S1 follows X1 and S2 = NOT S1 is its
			// inverse.
			SimDrive.CurrentNo = 1;
			SimDrive.ByNo(1).X = 0;
			CustomizableLogicForm form = NewProject(main, "AND", "NOT");
			form.Grid.Rows[0].Cells[CustomizableLogicForm.COL_IN1].Value = "X1";
			form.Grid.Rows[1].Cells[CustomizableLogicForm.COL_IN1].Value = "S1";
			Ui.Run(() => Call(main, "CustomizableLogic_WriteToInverter_ToolStripButton_Click"));
			return form;
		}

		private static void StartStop(MainForm main, int index, bool start)
		{
			// Picks the station by its index in the dialog's list, then Start or Stop.
			Ui.Run(() => Call(main, "CustomizableLogic_U00StartStop_ToolStripButton_Click"), answer: f =>
			{
				((ComboBox)f.Controls["stationBox"]).SelectedIndex = index;
				((RadioButton)f.Controls[start ? "startButton" : "stopButton"]).Checked = true;
				f.DialogResult = DialogResult.OK;
			});
		}

		private static string Out(CustomizableLogicForm form, int step)
		{
			return (string)form.Grid.Rows[step].Cells[CustomizableLogicForm.COL_OUTPUT].Value;
		}

		[Fact]
		public void WriteThenCompareListsTheChangedStep()
		{
			MainForm main = Start();
			CustomizableLogicForm form = Written(main);
			// The write stored both steps in station 1's Logic.
			Assert.Equal(2, SimDrive.ByNo(1).Logic.Count);
			Call(main, "CustomizableLogic_Compare_ToolStripButton_Click");
			Assert.EndsWith(string.Format(CustomizableLogicResources.CompareSame, 1), form.Output.Text.Trim());
			form.Grid.Rows[1].Cells[CustomizableLogicForm.COL_BLOCK].Value = "OR";
			form.Output.Clear();
			Call(main, "CustomizableLogic_Compare_ToolStripButton_Click");
			// Each step is shown as block,in1,in2,param. Step 2 now differs: "OR,S1,," in the
			// project against "NOT,S1,," on the drive.
			Assert.Equal(string.Format(CustomizableLogicResources.CompareDifference, 2, "OR,S1,,", "NOT,S1,,"), form.Output.Text.Trim());
			End(main);
		}

		[Fact]
		public void WriteToADriveOfAnotherModelIsRefused()
		{
			MainForm main = Start();
			CustomizableLogicForm form = NewProject(main, "OR");
			// Station 2 is of model J1-B while the project is J1-A, so the write must be refused
			// with ModelDiffers and leave its Logic empty. CurrentNo is set back before asserting.
			SimDrive.CurrentNo = 2;
			SimDrive.ByNo(2).Logic.Clear();
			Ui.Run(() => form.WriteToInverter());
			SimDrive.CurrentNo = 1;
			Assert.Equal(new[] { string.Format(CustomizableLogicResources.ModelDiffers, "J1-B", "J1-A") }, Ui.Messages);
			Assert.Empty(SimDrive.ByNo(2).Logic);
			End(main);
		}

		[Fact]
		public void MonitorFollowsTheDriveAndPausesTheConnectionCheck()
		{
			MainForm main = Start();
			CustomizableLogicForm form = Written(main);
			StartStop(main, 0, true);
			Call(main, "CustomizableLogic_Monitor_ToolStripButton_Click");
			Assert.True(form.IsMonitoring && Button(main, "CustomizableLogic_Monitor_ToolStripButton").Checked);
			// The private isLockedConnectionCheck flag must be set while monitoring.
			Assert.True((bool)typeof(MainForm).GetField("isLockedConnectionCheck", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main));
			// With X1 off, S1 is 0 and S2 is 1; turning X1 on must flip both.
			Assert.True(Ui.WaitFor(() => Out(form, 0) == "0" && Out(form, 1) == "1"));
			SimDrive.ByNo(1).X = 1;
			Assert.True(Ui.WaitFor(() => Out(form, 0) == "1" && Out(form, 1) == "0"));
			Call(main, "CustomizableLogic_Monitor_ToolStripButton_Click");
			Assert.False(form.IsMonitoring);
			End(main);
		}

		[Fact]
		public void WhileMonitoringDriveMonitorAndExitAreRefused()
		{
			MainForm main = Start();
			CustomizableLogicForm form = Written(main);
			form.StartStopMonitor();
			bool opened = true;
			// Both opening the drive monitor and closing the window must be refused with the same
			// message. Monitoring is stopped before End so that the close can go through.
			Ui.Run(() => { opened = main.DriveMonitorForm_Making(); main.Close(); });
			Assert.False(opened);
			Assert.Equal(new[] { CustomizableLogicResources.Communicating_CustomizableLogic2, CustomizableLogicResources.Communicating_CustomizableLogic2 }, Ui.Messages);
			Assert.False(main.IsDisposed);
			form.StartStopMonitor();
			End(main);
		}

		[Fact]
		public void TheMonitorTraceIsSaved()
		{
			MainForm main = Start();
			CustomizableLogicForm form = Written(main);
			StartStop(main, 0, true);
			SimDrive.ByNo(1).X = 1;
			form.StartStopMonitor();
			// Waits for S1 to show 1, so the trace holds at least one row with X1 on.
			Ui.WaitFor(() => Out(form, 0) == "1");
			form.StartStopMonitor();
			string path = Path.Combine(Dir, "trace.csv");
			File.Delete(path);
			Ui.Run(() => Call(main, "CustomizableLogic_TraceMonitor_ToolStripButton_Click"), answer: f => Ui.AnswerFileDialog(f, path));
			string[] lines = File.ReadAllLines(path);
			// The second line is the header, and the last row must end with S1 = 1 and S2 = 0.
			Assert.Equal("Time,S1,S2", lines[1]);
			Assert.EndsWith(",1,0", lines.Last());
			End(main);
		}

		[Fact]
		public void U00StopsAndStartsTheLogicAndTheStationIsOfferedAgain()
		{
			MainForm main = Start();
			CustomizableLogicForm form = Written(main);
			StartStop(main, 1, true);
			ComboBox offered = null;
			// Reopened right after a start on index 1, the dialog must offer that station again;
			// the answer only closes it.
			Ui.Run(() => Call(main, "CustomizableLogic_U00StartStop_ToolStripButton_Click"), answer: f => { offered = (ComboBox)f.Controls["stationBox"]; f.Close(); });
			Assert.Equal(1, offered.SelectedIndex);
			StartStop(main, 0, false);
			form.StartStopMonitor();
			SimDrive.ByNo(1).X = 1;
			// With the logic stopped, S1 must stay 0 for 600 ms although X1 is on. After a new
			// start it must turn to 1.
			Ui.Pump(600);
			Assert.Equal("0", Out(form, 0));
			StartStop(main, 0, true);
			Assert.True(Ui.WaitFor(() => Out(form, 0) == "1"));
			form.StartStopMonitor();
			End(main);
		}
	}
}
