/*
 * Shows five input switches, X1 to X5, and three output lamps, Y1 to Y3, for the connected
 * station. Each switch change packs all five states into one bit mask and writes it. A 250 ms
 * timer reads the output mask and colours the lamps, and it runs only while the control is
 * visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace J1_Editor.Execute.Operation.TrialRun
{
	/// <summary>
	/// The trial run's terminal panel: input terminals X as switches written to the connected
	/// drive, and its outputs Y as lamps, polled while the panel shows.
	/// </summary>
	public partial class TrialRunTerminalControl : UserControl
	{
		/// <summary>
		/// These counts also bound the masks: bits 0 to 4 for X and bits 0 to 2 for Y.
		/// </summary>
		private const int X_COUNT = 5, Y_COUNT = 3;
		internal readonly CheckBox[] xBoxes = new CheckBox[X_COUNT];
		internal readonly Label[] yLamps = new Label[Y_COUNT];
		private readonly Timer timer = new Timer { Interval = 250 };

		public TrialRunMainControl MainControl { get; set; }

		public TrialRunTerminalControl()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TrialRunTerminalControl));
			Label xCaption = new Label { Name = "xCaption", Location = new Point(8, 8) };
			Label yCaption = new Label { Name = "yCaption", Location = new Point(130, 8) };
			resources.ApplyResources(xCaption, xCaption.Name);
			resources.ApplyResources(yCaption, yCaption.Name);
			Controls.Add(xCaption);
			Controls.Add(yCaption);
			for (int i = 0; i < X_COUNT; i++)
			{
				xBoxes[i] = new CheckBox { Text = "X" + (i + 1), Location = new Point(16, 32 + 24 * i), Width = 80 };
				// Every change sends the whole mask, not just the bit that changed.
				xBoxes[i].CheckedChanged += (s, e) => WriteX();
				Controls.Add(xBoxes[i]);
			}
			for (int i = 0; i < Y_COUNT; i++)
			{
				yLamps[i] = new Label
				{
					Text = "Y" + (i + 1),
					Location = new Point(138, 32 + 24 * i),
					Size = new Size(48, 20),
					TextAlign = ContentAlignment.MiddleCenter,
					BorderStyle = BorderStyle.FixedSingle,
					BackColor = Color.DarkGray
				};
				Controls.Add(yLamps[i]);
			}
			timer.Tick += (s, e) => ReadY();
			Disposed += (s, e) => timer.Dispose();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Polling stops when the control is hidden. When it is shown, one read runs right away
			// so the lamps don't wait for the first tick.
			timer.Enabled = Visible;
			if (Visible)
			{
				ReadY();
			}
		}

		private void WriteX()
		{
			int x = 0;
			for (int i = 0; i < X_COUNT; i++)
			{
				// Bit i stands for X(i+1); for example, X1 and X3 checked give 1 | 4 = 5.
				x |= xBoxes[i].Checked ? 1 << i : 0;
			}
			API.Loader_Func_TrialRun_XSet(TrialRunGlobal.Station(), x);
		}

		/// <summary>Lights the lamp of each output that is on; all dark when no drive answers.</summary>
		private unsafe void ReadY()
		{
			// Starting at 0 means that if the call leaves y untouched, every lamp goes dark.
			int y = 0;
			API.Loader_Func_TrialRun_YGet(TrialRunGlobal.Station(), &y);
			for (int i = 0; i < Y_COUNT; i++)
			{
				// << binds tighter than &, so this tests bit i; for example, y = 6 lights Y2 and
				// Y3.
				yLamps[i].BackColor = (y & 1 << i) != 0 ? Color.Lime : Color.DarkGray;
			}
		}
	}
}
