/*
 * Checks the easy menu and the schedule table. The menu appears at start while EasyMenu_Flg is
 * false, each of its buttons must open its job, and ticking do-not-show stores the flag for the
 * next start. A schedule is filled, saved as CSV, opened again and also read directly through
 * readCSV. Click reaches private toolbar buttons by reflection and, given a path, answers the file
 * dialog with it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using J1_Editor.Execute.Operation.TrialRun;
using J1_Editor.FormSource.EasyMenuForm;
using Xunit;

namespace J1_Editor.Tests
{
	public class EasyMenuScheduleTests
	{
		private static MainForm Start()
		{
			MainForm main = null;
			Ui.Run(() => { main = new MainForm(); main.Show(); });
			return main;
		}

		private static void Stop(MainForm main)
		{
			Ui.Run(() => { main.Close(); main.Dispose(); });
		}

		/// <summary>Clicks one of the main window's (private) toolbar buttons.</summary>
		private static void Click(MainForm main, string button, string path = null)
		{
			Ui.Run(() => ((ToolStripButton)typeof(MainForm).GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).PerformClick(),
				answer: path == null ? null : (System.Action<Form>)(f => Ui.AnswerFileDialog(f, path)));
		}

		/// <summary>The table's rows, each as its cells joined by '|'.</summary>
		private static List<string> Rows(ScheduleForm form)
		{
			DataGridView grid = form.Controls.OfType<DataGridView>().Single();
			// Skips the blank new-row; an empty comment ends the text with a bare '|', as in
			// "30|0.00|STOP|".
			return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
				.Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToList();
		}

		private static string Write(string name, string text)
		{
			string path = Path.Combine(Path.GetTempPath(), name);
			File.WriteAllText(path, text);
			return path;
		}

		[Fact]
		public void EasyMenuShowsAtStartOpensEachJobAndCanBeTurnedOff()
		{
			Dictionary<string, string> opens = new Dictionary<string, string>
			{
				{ "scheduleButton", "ScheduleForm" },
				{ "communicationButton", "CommunicationForm" },
				{ "connectionButton", "ConnectionForm" },
				{ "trialRunButton", "TrialRunMainControl" },
				{ "funcCodeButton", "Dialog_FileOrAmp" },
				{ "driveMonitorButton", "DriveMonitorForm" },
				{ "logicButton", "CustomizableLogicStartupDialog" },
				{ "traceBackButton", "RealTimeTraceForm" },
			};
			// Failures are gathered rather than asserted at once, so every button is tried and the
			// final assertion names each one that missed and what it opened instead.
			List<string> missed = new List<string>();
			EasyMenuFormSettings settings = EasyMenuFormSettings.Default;
			bool saved = settings.EasyMenu_Flg;
			try
			{
				settings.EasyMenu_Flg = false;
				MainForm main = Start();
				try
				{
					EasyMenuForm menu = main.MdiChildren.OfType<EasyMenuForm>().Single();
					foreach (KeyValuePair<string, string> job in opens)
					{
						List<string> opened = new List<string>();
						Ui.Run(() => ((Button)menu.Controls.Find(job.Key, true)[0]).PerformClick(),
							answer: f =>
							{
								// The trace-back asks for the drive's model when it is not known.
								opened.Add(f.GetType().Name);
								// Only the model selection is accepted, so trace-back can
								// continue; every other dialog is cancelled, yet its type still
								// counts as opened.
								f.DialogResult = f.GetType().Name == "Dialog_InvSelect" ? DialogResult.OK : DialogResult.Cancel;
								f.Close();
							});
						opened.AddRange(main.MdiChildren.Select(f => f.GetType().Name));
						// The trial run job is found through TrialRunGlobal.MainControlRef, not
						// among the MDI children.
						if (TrialRunGlobal.MainControlRef.Visible)
						{
							opened.Add("TrialRunMainControl");
						}
						if (!opened.Contains(job.Value))
						{
							missed.Add(job.Key + " opened " + string.Join(", ", opened));
						}
					}
					((CheckBox)menu.Controls.Find("doNotShowCheckBox", true)[0]).Checked = true;
				}
				finally
				{
					Stop(main);
				}
				// Reload rereads the stored settings, so a true flag proves that closing the
				// window saved the ticked box; true keeps the menu from showing at start.
				settings.Reload();
				Assert.True(settings.EasyMenu_Flg);
				main = Start();
				try
				{
					Assert.Empty(main.MdiChildren.OfType<EasyMenuForm>());
					Click(main, "EasyMenu_ToolStripButton");
					// A second press must leave exactly one menu, neither a duplicate nor none.
					Click(main, "EasyMenu_ToolStripButton");
					Assert.Single(main.MdiChildren.OfType<EasyMenuForm>());
				}
				finally
				{
					Stop(main);
				}
			}
			finally
			{
				// The user's flag is written back even after a failure, so running the test leaves
				// later starts unchanged.
				settings.EasyMenu_Flg = saved;
				settings.Save();
			}
			Assert.Empty(missed);
		}

		[Fact]
		public void ScheduleButtonGivesAnEmptyTableWhoseSavedRowsOpenAgain()
		{
			string path = Path.Combine(Path.GetTempPath(), "j1-test-schedule.csv");
			File.Delete(path);
			MainForm main = Start();
			try
			{
				Click(main, "Schedule_ToolStripButton");
				ScheduleForm schedule = main.MdiChildren.OfType<ScheduleForm>().Single();
				Assert.Empty(Rows(schedule));
				DataGridView grid = schedule.Controls.OfType<DataGridView>().Single();
				// The comma in the comment must come back inside a single cell.
				grid.Rows.Add("0", "10.00", "FWD", "start, slowly");
				grid.Rows.Add("30", "0.00", "STOP", "");
				// The table's first toolbar item saves; its dialog is answered with path, which
				// was deleted beforehand so the file holds only these rows.
				Ui.Run(() => schedule.Controls.OfType<ToolStrip>().Single().Items[0].PerformClick(), answer: f => Ui.AnswerFileDialog(f, path));
				Click(main, "Open_ToolStripButton", path);
				ScheduleForm opened = main.MdiChildren.OfType<ScheduleForm>().Single(f => f != schedule);
				Assert.Equal(new[] { "0|10.00|FWD|start, slowly", "30|0.00|STOP|" }, Rows(opened));
			}
			finally
			{
				Stop(main);
			}
		}

		[Fact]
		public void ReadCsvLoadsOnlyAFileNamedASchedule()
		{
			ScheduleForm form = new ScheduleForm();
			// Only a file whose first line is "J1 schedule" loads, and values stay as written,
			// "20" rather than "20.00".
			Assert.True(form.readCSV(Write("j1-test-schedule.csv", "J1 schedule\n5,20,REV,a\n")));
			Assert.Equal(new[] { "5|20|REV|a" }, Rows(form));
			Assert.False(form.readCSV(Write("j1-test-other.csv", "Time (s),Frequency (Hz),Direction,Comment\n1,2,FWD,b\n")));
			Assert.False(form.readCSV(Write("j1-test-empty.csv", "")));
			// The refused header-only and empty files leave the rows already loaded in place.
			Assert.Equal(new[] { "5|20|REV|a" }, Rows(form));
			form.Dispose();
		}
	}
}
