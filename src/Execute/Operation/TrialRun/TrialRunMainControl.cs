using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace J1_Editor.Execute.Operation.TrialRun
{
	/// <summary>
	/// The trial run's main panel: runs and stops the connected drive at a frequency reference and
	/// shows its output frequency, current and run/alarm state, polled while the panel shows.
	/// </summary>
	public partial class TrialRunMainControl : UserControl
	{
		private readonly ComponentResourceManager resources = new ComponentResourceManager(typeof(TrialRunMainControl));
		private readonly Timer timer = new Timer { Interval = 250 };
		internal readonly NumericUpDown freqRef = new NumericUpDown { DecimalPlaces = 2, Maximum = 400 };
		internal readonly Button forwardButton = new Button();
		internal readonly Button reverseButton = new Button();
		internal readonly Button stopButton = new Button();
		internal readonly Button terminalButton = new Button();
		internal readonly Label outFreqLabel = new Label();
		internal readonly Label currentLabel = new Label();
		internal readonly Label stateLabel = new Label();
		/// <summary>Set by a run from this panel, cleared by a stop.</summary>
		private bool started;

		public TrialRunTerminalControl TerminalControl { get; set; }

		public TrialRunMainControl()
		{
			Place(new Label(), "refCaption", 8, 10, 140);
			Place(freqRef, "freqRef", 150, 8, 100);
			Place(forwardButton, "forwardButton", 8, 38, 78);
			Place(reverseButton, "reverseButton", 90, 38, 78);
			Place(stopButton, "stopButton", 172, 38, 78);
			Place(new Label(), "outFreqCaption", 8, 76, 140);
			Place(outFreqLabel, "outFreqLabel", 150, 76, 100);
			Place(new Label(), "currentCaption", 8, 100, 140);
			Place(currentLabel, "currentLabel", 150, 100, 100);
			Place(new Label(), "stateCaption", 8, 124, 140);
			Place(stateLabel, "stateLabel", 150, 124, 100);
			Place(terminalButton, "terminalButton", 8, 154, 120);
			forwardButton.Click += (s, e) => Command(API.TRIALRUN_FORWARD);
			reverseButton.Click += (s, e) => Command(API.TRIALRUN_REVERSE);
			stopButton.Click += (s, e) => Command(API.TRIALRUN_STOP);
			terminalButton.Click += (s, e) => TerminalControl.Visible = !TerminalControl.Visible;
			// A new reference reaches a running drive at once; a run sends it again and warns
			// when no drive answers.
			freqRef.ValueChanged += (s, e) => API.Loader_Func_TrialRun_FreqRefSet(TrialRunGlobal.Station(), (double)freqRef.Value);
			timer.Tick += (s, e) => Poll();
			Disposed += (s, e) => timer.Dispose();
		}

		private void Place(Control control, string name, int x, int y, int width)
		{
			control.Name = name;
			control.Location = new Point(x, y);
			control.Width = width;
			resources.ApplyResources(control, name);
			Controls.Add(control);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			timer.Enabled = Visible;
			if (Visible)
			{
				Poll();
			}
		}

		/// <summary>Sends the reference and a run command, or a stop, to the connected drive.</summary>
		private void Command(int command)
		{
			int no = TrialRunGlobal.Station();
			if (API.Loader_Func_TrialRun_FreqRefSet(no, (double)freqRef.Value) != 0
				|| API.Loader_Func_TrialRun_Command(no, command) != 0)
			{
				Common.dispWarning(string.Format(resources.GetString("NoDrive"), no));
				return;
			}
			started = command != API.TRIALRUN_STOP;
			Poll();
		}

		private unsafe void Poll()
		{
			double freq, current;
			int state, alarm;
			if (API.Loader_Func_TrialRun_MonitorGet(TrialRunGlobal.Station(), &freq, &current, &state, &alarm) != 0)
			{
				outFreqLabel.Text = currentLabel.Text = "";
				stateLabel.Text = resources.GetString("StateNone");
				return;
			}
			outFreqLabel.Text = freq.ToString("0.00") + " Hz";
			currentLabel.Text = current.ToString("0.00") + " A";
			stateLabel.Text = alarm != 0 ? string.Format(resources.GetString("StateAlarm"), alarm) : resources.GetString("State" + state);
		}

		/// <summary>Whether the connected drive runs from a start on this panel.</summary>
		private unsafe bool Running()
		{
			double freq, current;
			int state, alarm;
			return started && API.Loader_Func_TrialRun_MonitorGet(TrialRunGlobal.Station(), &freq, &current, &state, &alarm) == 0
				&& state != API.TRIALRUN_STOP;
		}

		/// <summary>
		/// While the drive runs from this panel, asks whether to stop it and stops it on yes;
		/// false on no.
		/// </summary>
		public bool StopBeforeExit()
		{
			if (!Running())
			{
				return true;
			}
			if (MessageBox.Show(resources.GetString("StopQuestion"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return false;
			}
			Command(API.TRIALRUN_STOP);
			return true;
		}
	}
}
