/*
 * Tests the trial-run panel against simulated station 1. Open resets the shared static state
 * before each test (station 1 current, connection check on, drive stopped, X set to 0), shows a
 * window and makes the main panel visible through TrialRunGlobal. Most tests store their checks in
 * locals, close the window, and only then assert, so Close runs even when a check fails. Close
 * answers Yes to any question on closing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using J1_Editor.Execute.Operation.TrialRun;
using J1_Editor.FormSource.DriveMonitor;
using Xunit;

namespace J1_Editor.Tests
{
	public class TrialRunTests
	{
		/// <summary>The main window shown, station 1 connected and stopped, the main panel shown.</summary>
		private static MainForm Open()
		{
			SimDrive.CurrentNo = 1;
			SimDrive.ConnectCheck = true;
			SimDrive.ByNo(1).Stop();
			SimDrive.ByNo(1).X = 0;
			MainForm form = null;
			Ui.Run(() =>
			{
				form = new MainForm();
				form.Show();
				TrialRunGlobal.switchControlVisible(TrialRunDef.Control.MainControl);
			});
			return form;
		}

		private static void Close(MainForm form)
		{
			Ui.Run(() => { form.Close(); form.Dispose(); }, messageAnswer: DialogResult.Yes);
		}

		private static T Field<T>(MainForm form, string name)
		{
			return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		[Fact]
		public void ToolbarButtonShowsAndHidesThePanel()
		{
			MainForm form = Open();
			MethodInfo click = typeof(MainForm).GetMethod("TestOpr_ToolStripButton_Click", BindingFlags.Instance | BindingFlags.NonPublic);
			// The panel starts shown, so the first click hides it and unchecks its button, the
			// second shows and checks it again.
			click.Invoke(form, new object[] { null, EventArgs.Empty });
			bool hidden = !TrialRunGlobal.MainControlRef.Visible && !TrialRunGlobal.MainControlButton.Checked;
			click.Invoke(form, new object[] { null, EventArgs.Empty });
			bool shown = TrialRunGlobal.MainControlRef.Visible && TrialRunGlobal.MainControlButton.Checked;
			Close(form);
			Assert.True(hidden);
			Assert.True(shown);
		}

		[Fact]
		public void RunForwardClimbsToTheReferenceAndStopFallsToZero()
		{
			MainForm form = Open();
			TrialRunMainControl panel = TrialRunGlobal.MainControlRef;
			panel.freqRef.Value = 30;
			panel.forwardButton.PerformClick();
			// The output label uses two decimals and "Hz"; 30 Hz is a reference the drive accepts.
			bool climbed = Ui.WaitFor(() => panel.outFreqLabel.Text == "30.00 Hz") && panel.stateLabel.Text == "Forward";
			panel.stopButton.PerformClick();
			bool fell = Ui.WaitFor(() => panel.outFreqLabel.Text == "0.00 Hz") && panel.stateLabel.Text == "Stopped";
			Close(form);
			Assert.True(climbed);
			Assert.True(fell);
		}

		[Fact]
		public void ReferenceAboveMaximumTripsWarnsOnceAndStopClears()
		{
			MainForm form = Open();
			TrialRunMainControl panel = TrialRunGlobal.MainControlRef;
			Label alarm = Field<Label>(form, "label_AlarmStatus");
			bool shown = false;
			// Only station 1 polled, so the status bar's alarm label always speaks of it.
			SimDrive.ByNo(2).Check = false;
			// 100 Hz is above the maximum, so the drive trips with alarm 1.
			panel.freqRef.Value = 100;
			Ui.Run(() =>
			{
				panel.forwardButton.PerformClick();
				// The wait and pump run inside Ui.Run so every warning raised meanwhile is
				// collected; 1.5 s more lets a repeated warning show up.
				shown = Ui.WaitFor(() => alarm.Text == string.Format(Properties.Resources.Str_StatusAlarmExist, 1));
				Ui.Pump(1500);
			});
			string[] warned = Ui.Messages.ToArray();
			bool tripped = panel.stateLabel.Text == "Alarm 1";
			// Stop clears the alarm and returns the state to "Stopped".
			panel.stopButton.PerformClick();
			bool cleared = SimDrive.ByNo(1).Alarm == 0 && panel.stateLabel.Text == "Stopped";
			// Restored before asserting, since station 2's flag is shared.
			SimDrive.ByNo(2).Check = true;
			Close(form);
			Assert.Single(warned, string.Format(Properties.Resources.WarnMsg_AlarmFound, 1));
			Assert.True(shown);
			Assert.True(tripped);
			Assert.True(cleared);
		}

		[Fact]
		public void ReferenceRaisedAboveMaximumWhileRunningTrips()
		{
			MainForm form = Open();
			TrialRunMainControl panel = TrialRunGlobal.MainControlRef;
			panel.freqRef.Value = 30;
			panel.forwardButton.PerformClick();
			bool tripped = false;
			Ui.Run(() =>
			{
				// 70 Hz is above the maximum, while the 30 Hz the drive was running at is not.
				panel.freqRef.Value = 70;
				tripped = Ui.WaitFor(() => panel.stateLabel.Text == "Alarm 1");
			});
			panel.stopButton.PerformClick();
			Close(form);
			Assert.True(tripped);
		}

		[Fact]
		public void TerminalSwitchReachesTheDriveAndOutputsLight()
		{
			MainForm form = Open();
			TrialRunGlobal.MainControlRef.terminalButton.PerformClick();
			TrialRunTerminalControl terminals = TrialRunGlobal.TerminalControlRef;
			bool shown = terminals.Visible;
			// The first X box reaches the drive, so the monitor's X1 lamp turns green (0, 160, 0);
			// running forward then lights the first output lamp lime.
			terminals.xBoxes[0].Checked = true;
			Ui.Run(() => form.DriveMonitorForm_Making());
			Control x1 = form.MdiChildren.OfType<DriveMonitorForm>().Single().Controls.Find("LampX1", true)[0];
			bool x1Lit = Ui.WaitFor(() => x1.BackColor == Color.FromArgb(0, 160, 0));
			TrialRunGlobal.MainControlRef.forwardButton.PerformClick();
			bool lit = Ui.WaitFor(() => terminals.yLamps[0].BackColor == Color.Lime);
			Close(form);
			Assert.True(shown);
			Assert.True(x1Lit);
			Assert.True(lit);
		}

		[Fact]
		public void ExitWhileRunningAsksAndNoKeepsTheProgramOpen()
		{
			MainForm form = Open();
			TrialRunGlobal.MainControlRef.freqRef.Value = 10;
			TrialRunGlobal.MainControlRef.forwardButton.PerformClick();
			// While running, closing asks once; No keeps the window open and the drive forward,
			// and Yes stops the drive and closes.
			Ui.Run(() => form.Close(), messageAnswer: DialogResult.No);
			bool asked = Ui.Messages.Count == 1;
			bool open = !form.IsDisposed && form.Visible && SimDrive.ByNo(1).RunState == SimDrive.FORWARD;
			Ui.Run(() => form.Close(), messageAnswer: DialogResult.Yes);
			bool stopped = form.IsDisposed && SimDrive.ByNo(1).RunState == SimDrive.STOP;
			// Closes the window if Yes did not.
			if (!form.IsDisposed)
			{
				Close(form);
			}
			Assert.True(asked);
			Assert.True(open);
			Assert.True(stopped);
		}

		[Fact]
		public void NoDriveAtTheStationWarnsAndExitDoesNotAsk()
		{
			MainForm form = Open();
			// No drive answers at station 9, so the forward press gives that message; the station
			// is set back before closing.
			SimDrive.CurrentNo = 9;
			Ui.Run(() => TrialRunGlobal.MainControlRef.forwardButton.PerformClick());
			SimDrive.CurrentNo = 1;
			string[] warned = Ui.Messages.ToArray();
			// Nothing runs, so closing raises no question.
			Ui.Run(() => form.Close());
			bool asked = Ui.Messages.Count > 0;
			Close(form);
			Assert.Equal(new[] { "No drive answers at station 9." }, warned);
			Assert.False(asked);
		}
	}
}
