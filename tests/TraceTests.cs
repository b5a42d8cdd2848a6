/*
 * Tests trace windows against the simulated drive and against trace files written by WriteTrace.
 * That file is a header "J1 TRACE" plus mode, a MODEL line, a period, two analog and two digital
 * channel lines, and two SAMPLE rows. Samples writes the trace through TraceSave to a shared
 * check.csv and returns its SAMPLE lines, so a trace's contents are always compared through a
 * save. StartWithDrive sets the SimDrive statics before Start and, with the check on, waits until
 * station 1 is read.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using J1_Editor.FormSource.ConnectionForm;
using J1_Editor.FormSource.RealTimeTrace;
using J1_Editor.FormSource.RealTimeTrace.Dialog;
using Xunit;
using static J1_Editor.Tests.MainWindowTests;

namespace J1_Editor.Tests
{
	/// <summary>
	/// Trace windows: trace-back from the drive, save/open/preview of trace files, a model not
	/// installed, live sampling, and the file-kind and model rules they rest on.
	/// </summary>
	public class TraceTests
	{
		private static string Temp(string name)
		{
			return Path.Combine(Path.GetTempPath(), "trace_" + name);
		}

		/// <summary>A small trace file of <paramref name="mode"/>.</summary>
		private static string WriteTrace(string name, RealTimeTraceForm.TRACE_MODE mode, string model = "J1-A:0", string sample = "12.50,3.00,1")
		{
			string path = Temp(name);
			// The last row is set by sample; a non-number there, as in the damaged-file test,
			// makes the file fail to load.
			File.WriteAllLines(path, new[] { "J1 TRACE " + mode, "MODEL," + model, "PERIOD,100", "ANALOG,Output frequency,Hz,1",
				"ANALOG,Output current,A,1", "DIGITAL,RUN", "DIGITAL,ALM", "SAMPLE,0.00,0.00,0", "SAMPLE," + sample });
			return path;
		}

		/// <summary>The main window, once the connection check has read station 1 (or, without it, at once).</summary>
		private static MainForm StartWithDrive(bool known = true)
		{
			SimDrive.ConnectCheck = known;
			SimDrive.CurrentNo = 1;
			MainForm form = Start();
			string model = "";
			// With the check off, !known short-circuits and WaitFor is not called.
			Assert.True(!known || Ui.WaitFor(() => new ConnectionApi().getState(0, ref model) == StringTable.ST_SELSTATE_INITDAT));
			return form;
		}

		private static RealTimeTraceForm[] Traces(MainForm form)
		{
			return form.MdiChildren.OfType<RealTimeTraceForm>().ToArray();
		}

		private static string[] Samples(RealTimeTraceForm trace)
		{
			// Every call overwrites the same file.
			string path = Temp("check.csv");
			trace.TraceSave(path);
			return File.ReadAllLines(path).Where(l => l.StartsWith("SAMPLE,")).ToArray();
		}

		private static void Open(MainForm form, string path)
		{
			Ui.Run(() => Click(form, "Open_ToolStripButton_Click"), dialog => Ui.AnswerFileDialog(dialog, path));
		}

		[Fact]
		public void TraceBackButtonShowsTheDrivesRecordOnceAndRefusesBesideAnotherMode()
		{
			SimDrive drive = SimDrive.ByNo(1);
			// The drive runs at 20 Hz before the window starts, and the trace-back waits until the
			// output frequency reaches 20.
			drive.FreqRef = 20;
			drive.Run(SimDrive.FORWARD);
			MainForm form = StartWithDrive();
			Assert.True(Ui.WaitFor(() => drive.OutFreq == 20));
			Ui.Run(() => Click(form, "TraceBack_ToolStripButton_Click"));
			drive.Stop();
			RealTimeTraceForm trace = Traces(form).Single();
			Assert.Equal(RealTimeTraceForm.TRACE_MODE.TBM, trace.TraceMode);
			// The recorded rows must contain one at 20.00 whose last field is 1.
			Assert.Contains(Samples(trace), l => l.StartsWith("SAMPLE,20.00,") && l.EndsWith(",1"));

			// A second press reuses and activates the open trace-back window.
			Ui.Run(() => Click(form, "TraceBack_ToolStripButton_Click"));
			Assert.Same(trace, Traces(form).Single());
			Assert.Same(trace, form.ActiveMdiChild);

			Ui.Run(() => trace.Close());
			// With a live trace window open, trace-back is refused with one warning and the RTM
			// window stays the only one.
			Ui.Run(() => form.RealTimeTraceForm_Making(WriteTrace("a.rt1", RealTimeTraceForm.TRACE_MODE.RTM), RealTimeTraceForm.TRACE_MODE.RTM));
			Ui.Run(() => Click(form, "TraceBack_ToolStripButton_Click"));
			Assert.Equal(new[] { Properties.Resources.WarnMsg_TraceNotOpen }, Ui.Messages);
			Assert.Equal(RealTimeTraceForm.TRACE_MODE.RTM, Traces(form).Single().TraceMode);
			Stop(form);
		}

		[Fact]
		public void SaveAsThenSaveWriteTheTraceWhichOpensUnderEachExtensionAndPreviews()
		{
			MainForm form = StartWithDrive();
			Ui.Run(() => Click(form, "TraceBack_ToolStripButton_Click"));
			string saved = Temp("saved.tb1");
			File.Delete(saved);
			Ui.Run(() => Click(form, "SaveAsToolStripMenuItem_Click"), dialog => Ui.AnswerFileDialog(dialog, saved));
			string[] lines = File.ReadAllLines(saved);
			// The first two saved lines are the TBM header and the drive's model with ":0".
			Assert.Equal(new[] { "J1 TRACE TBM", "MODEL,J1-A:0" }, lines.Take(2));
			File.Delete(saved);
			// Save writes to the Save As path without a dialog and gives the same lines.
			Ui.Run(() => Click(form, "Save_ToolStripMenuItem_Click"));
			Assert.Equal(lines, File.ReadAllLines(saved));
			Ui.Run(() => Traces(form).Single().Close());

			foreach (string ext in new[] { "rt1", "rtm", "ht1", "him", "tb1", "csv" })
			{
				// csv and tb1 open as TBM, extensions starting with "r" as RTM, and ht1 and him as
				// HIM.
				RealTimeTraceForm.TRACE_MODE mode = ext == "csv" || ext == "tb1" ? RealTimeTraceForm.TRACE_MODE.TBM
					: ext[0] == 'r' ? RealTimeTraceForm.TRACE_MODE.RTM : RealTimeTraceForm.TRACE_MODE.HIM;
				string path = Temp("open." + ext);
				// Only the header line changes to the mode chosen; the model, channels and samples
				// stay.
				File.WriteAllLines(path, new[] { "J1 TRACE " + mode }.Concat(lines.Skip(1)));
				Open(form, path);
				RealTimeTraceForm trace = Traces(form).Single();
				Assert.Equal(mode, trace.TraceMode);
				Assert.Equal(lines.Where(l => l.StartsWith("SAMPLE,")), Samples(trace));
				if (ext == "csv")
				{
					Form preview = null;
					// The callback keeps the preview form and closes it.
					Ui.Run(() => Click(form, "PrintPreview_ToolStripMenuItem_Click"), dialog => { preview = dialog; dialog.Close(); });
					Assert.IsType<PrintPreviewDialog>(preview);
				}
				Ui.Run(() => trace.Close());
			}
			Stop(form);
		}

		[Fact]
		public void OpenOfATraceOfAModelNotInstalledOrOfAnotherCsvWarnsAndOpensNothing()
		{
			MainForm form = Start();
			// J9-Z:7 is a model not installed, so the open warns and makes no window.
			Open(form, WriteTrace("none.tb1", RealTimeTraceForm.TRACE_MODE.TBM, "J9-Z:7"));
			Assert.Equal(new[] { Properties.Resources.WarnMsg_RTM_NotInstall }, Ui.Messages);
			string csv = Temp("other.csv");
			// A csv without the trace header is refused with its own warning.
			File.WriteAllText(csv, "a,b,c\n");
			Open(form, csv);
			Assert.Equal(new[] { Properties.Resources.WarnMsg_NotScheduleFile }, Ui.Messages);
			Assert.Empty(Traces(form));
			// A model without ":n" is read by the older scan, not left at the model set before.
			FormSource.MainForm.SettingFile.MainSetting.Default.CurrentInv = "J1-B";
			Open(form, WriteTrace("old.tb1", RealTimeTraceForm.TRACE_MODE.TBM, "J1-A"));
			Assert.NotEqual("J1-B", FormSource.MainForm.SettingFile.MainSetting.Default.CurrentInv);
			Stop(form);
		}

		[Fact]
		public void StartSamplesTheDriveLiveAndRefusesOtherWindowsUntilStop()
		{
			SimDrive drive = SimDrive.ByNo(1);
			MainForm form = StartWithDrive();
			Ui.Run(() => form.RealTimeTraceForm_Making(WriteTrace("live.rtm", RealTimeTraceForm.TRACE_MODE.RTM), RealTimeTraceForm.TRACE_MODE.RTM));
			RealTimeTraceForm trace = Traces(form).Single();
			// Button 0 starts and button 1 stops, by their order in the panel.
			Button[] buttons = trace.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().ToArray();
			buttons[0].PerformClick();
			Assert.True(trace.GetTraceRunning());
			drive.FreqRef = 15;
			drive.Run(SimDrive.FORWARD);
			// Pumps messages for 2.5 s so rows at 15 Hz are recorded.
			Ui.Pump(2500);
			drive.Stop();
			int children = form.MdiChildren.Length;
			// While sampling, New, Open and the drive monitor are each refused with the same
			// warning, giving three messages and no new window.
			Ui.Run(() =>
			{
				Click(form, "New_ToolStripButton_Click");
				Click(form, "Open_ToolStripButton_Click");
				form.DriveMonitorForm_Making();
			});
			Assert.Equal(Enumerable.Repeat(Properties.Resources.WarnMsg_TraceRunningStart, 3), Ui.Messages);
			Assert.Equal(children, form.MdiChildren.Length);
			buttons[1].PerformClick();
			Assert.False(trace.GetTraceRunning());
			Assert.Contains(Samples(trace), l => l.StartsWith("SAMPLE,15.00,") && l.EndsWith(",1"));
			Stop(form);
		}

		[Fact]
		public void ADamagedTraceFileOpensAnEmptyWindowWithAWarning()
		{
			MainForm form = Start();
			// The sample "x,1,1" cannot be read; one warning is shown but the window still opens.
			Ui.Run(() => form.RealTimeTraceForm_Making(WriteTrace("bad.tb1", RealTimeTraceForm.TRACE_MODE.TBM, sample: "x,1,1"), RealTimeTraceForm.TRACE_MODE.TBM));
			Assert.Equal(new[] { Properties.Resources.WarnMsg_FailureOpenSaveFile }, Ui.Messages);
			Assert.Single(Traces(form));
			Stop(form);
		}

		[Fact]
		public void WithTheDrivesModelUnknownTheTraceBackAsksForItAndCancelOpensNothing()
		{
			MainForm form = StartWithDrive(known: false);
			// With the check off the model is unknown, so trace-back asks for it with
			// Dialog_InvSelect.
			Ui.Run(() => Click(form, "TraceBack_ToolStripButton_Click"), dialog =>
			{
				Assert.IsType<Dialog_InvSelect>(dialog);
				dialog.CancelButton.PerformClick();
			});
			Assert.Empty(Traces(form));
			Ui.Run(() => Click(form, "TraceBack_ToolStripButton_Click"), dialog =>
			{
				// Choosing J1-B opens one trace window and stores J1-B as the current model.
				dialog.Controls.OfType<ComboBox>().Single().SelectedItem = "J1-B";
				dialog.AcceptButton.PerformClick();
			});
			Assert.Single(Traces(form));
			Assert.Equal("J1-B", FormSource.MainForm.SettingFile.MainSetting.Default.CurrentInv);
			Stop(form);
			// ConnectCheck is static and shared with other tests, so it is switched back on.
			SimDrive.ConnectCheck = true;
		}
	}
}
