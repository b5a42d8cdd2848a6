using System;
using System.Drawing;
using System.Windows.Forms;

namespace VGX_Dialog
{
	/// <summary>
	/// The splash shown while the main window starts; it goes a moment after the main window
	/// has shown and cleared its topmost state.
	/// </summary>
	public partial class Dialog_Opening : Form
	{
		private static Dialog_Opening current;

		private readonly Timer closeTimer = new Timer { Interval = 1000 };

		public Dialog_Opening()
		{
			FormBorderStyle = FormBorderStyle.FixedSingle;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			TopMost = true;
			ClientSize = new Size(320, 120);
			Text = "J1 Editor";
			Controls.Add(new Label { Text = "J1 Editor\nStarting...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 14F) });
			closeTimer.Tick += (s, e) => Close();
			current = this;
		}

		/// <summary>
		/// Sets the open splash's topmost state; clearing it lets the splash go.
		/// </summary>
		public static void SetTopMost(bool topMost)
		{
			if (current == null || current.IsDisposed)
			{
				return;
			}
			current.TopMost = topMost;
			if (!topMost)
			{
				current.closeTimer.Start();
			}
		}

		/// <summary>
		/// Draws the splash as it shows: the main window shows it before any message loop runs.
		/// </summary>
		protected override void SetVisibleCore(bool value)
		{
			base.SetVisibleCore(value);
			if (value)
			{
				Application.DoEvents();
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			closeTimer.Dispose();
			if (current == this)
			{
				current = null;
			}
			base.OnFormClosed(e);
		}
	}
}
