using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using J1_Editor.FormSource.MainForm.SettingFile;
using J1_Editor.FormSource.RealTimeTrace;
using LoaderDoc;
using Wrap;

namespace J1_Editor
{
	/// <summary>
	/// A trace window: real-time, historical or trace-back. It draws a trace read from the drive,
	/// sampled live (real-time only) or read from a file.
	/// </summary>
	public partial class RealTimeTraceForm : Form
	{
		public enum TRACE_MODE
		{
			RTM,
			HIM,
			TBM
		}

		/// <summary>Samples kept from the drive.</summary>
		private const int MAX_SAMPLES = 1000;

		private static readonly Color[] colors = { Color.Blue, Color.Red, Color.Green, Color.Magenta };

		private readonly ComponentResourceManager res = new ComponentResourceManager(typeof(RealTimeTraceForm));
		private readonly PictureBox chart = new PictureBox();
		private readonly Button startButton = new Button();
		private readonly Button stopButton = new Button();
		private readonly Timer timer = new Timer();

		private RtmWaveInfo info;
		private WrapTraceData data;
		private WrapTraceDigitalDataArea dataArea = new WrapTraceDigitalDataArea();
		private WrapTraceDigitalGritchArea gritchArea = new WrapTraceDigitalGritchArea();
		private string filePath = "";

		public TRACE_MODE TraceMode { get; private set; }

		/// <summary>
		/// A trace window in <paramref name="owner"/>. Unless it is made for a file
		/// (<paramref name="bComm"/>), a historical or trace-back window reads the drive's record.
		/// </summary>
		public RealTimeTraceForm(TRACE_MODE mode, bool bComm, MainForm owner, string filePath)
		{
			TraceMode = mode;
			MdiParent = owner;
			Size = new Size(640, 420);
			chart.Dock = DockStyle.Fill;
			chart.BackColor = Color.White;
			chart.Paint += (s, e) => Draw(e.Graphics, chart.ClientRectangle);
			chart.Resize += (s, e) => chart.Invalidate();
			startButton.Text = res.GetString("Start");
			startButton.Click += (s, e) => StartTrace();
			stopButton.Text = res.GetString("Stop");
			stopButton.Enabled = false;
			stopButton.Click += (s, e) => StopTrace();
			FlowLayoutPanel tools = new FlowLayoutPanel();
			tools.Dock = DockStyle.Top;
			tools.AutoSize = true;
			tools.Controls.Add(startButton);
			tools.Controls.Add(stopButton);
			tools.Visible = mode == TRACE_MODE.RTM;
			Controls.Add(chart);
			Controls.Add(tools);
			timer.Tick += (s, e) => Sample();

			info = new RtmDoc(mode, MainSetting.Default.CurrentInv, true).getRtmWaveInfo();
			data = new WrapTraceData(mode);
			if (!bComm && mode != TRACE_MODE.RTM)
			{
				ReadDrive();
			}
			Text = res.GetString("Title_" + mode) + " - " + res.GetString("Station") + " " + info.getAnalogWaveInf(0).nInvNo;
		}

		/// <summary>Whether the window is sampling the drive live.</summary>
		public bool GetTraceRunning()
		{
			return timer.Enabled;
		}

		/// <summary>
		/// Shows the trace of <paramref name="filePath"/>; false while sampling or when the file
		/// cannot be read as a trace of this window's mode.
		/// </summary>
		public bool TraceOpenFile(string filePath)
		{
			if (GetTraceRunning())
			{
				return false;
			}
			RtmWaveInfo newInfo = new RtmWaveInfo(TraceMode, "");
			WrapTraceData newData = new WrapTraceData(TraceMode);
			WrapTraceDigitalDataArea newArea = new WrapTraceDigitalDataArea();
			WrapTraceDigitalGritchArea newGritch = new WrapTraceDigitalGritchArea();
			if (new RealTimeTraceFileParser(newInfo, newData, newArea, newGritch).Read(filePath, TraceMode)[0] != RealTimeTraceFileParser.OK)
			{
				return false;
			}
			info = newInfo;
			data = newData;
			dataArea = newArea;
			gritchArea = newGritch;
			this.filePath = filePath;
			chart.Invalidate();
			return true;
		}

		/// <summary>Names the window's file in its title: it shows that file's trace.</summary>
		public void FileOpenFormChange()
		{
			Text = res.GetString("Title_" + TraceMode) + " - " + Path.GetFileName(filePath);
		}

		/// <summary>Asks for a file name and saves the trace there.</summary>
		public void TraceSaveAs(bool flgTraceSave)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Title = res.GetString(flgTraceSave ? "Save" : "SaveAs");
				dlg.Filter = res.GetString("Filter_" + TraceMode);
				dlg.FileName = Path.GetFileName(filePath);
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					TraceSave(dlg.FileName);
				}
			}
		}

		/// <summary>Saves the trace to its file, or asks for one when it has none.</summary>
		public void TraceSaveOverWrite()
		{
			if (filePath == "")
			{
				TraceSaveAs(true);
			}
			else
			{
				TraceSave(filePath);
			}
		}

		/// <summary>Saves the trace to <paramref name="path"/>, which becomes the window's file.</summary>
		public void TraceSave(string path)
		{
			try
			{
				RealTimeTraceFileParser.Write(path, info, data);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				Common.dispWarning(res.GetString("SaveFailed"));
				return;
			}
			filePath = path;
			FileOpenFormChange();
		}

		/// <summary>Prints the chart on a page after the print dialog.</summary>
		public void Print(PageSettings pageSettings, PrinterSettings printerSettings)
		{
			using (PrintDocument doc = Document(pageSettings, printerSettings))
			using (PrintDialog dlg = new PrintDialog())
			{
				dlg.Document = doc;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					doc.Print();
				}
			}
		}

		/// <summary>Shows the chart's page in a preview dialog.</summary>
		public void PrintPreview(PageSettings pageSettings, PrinterSettings printerSettings)
		{
			using (PrintDocument doc = Document(pageSettings, printerSettings))
			using (PrintPreviewDialog dlg = new PrintPreviewDialog())
			{
				dlg.Document = doc;
				dlg.Size = new Size(800, 600);
				dlg.ShowDialog(this);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				timer.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>A page with the window's title and its chart.</summary>
		private PrintDocument Document(PageSettings pageSettings, PrinterSettings printerSettings)
		{
			PrintDocument doc = new PrintDocument();
			doc.DefaultPageSettings = pageSettings;
			doc.PrinterSettings = printerSettings;
			doc.DocumentName = Text;
			doc.PrintPage += (s, e) =>
			{
				Rectangle r = e.MarginBounds;
				e.Graphics.DrawString(Text, Font, Brushes.Black, r.Left, r.Top);
				Draw(e.Graphics, new Rectangle(r.Left, r.Top + Font.Height * 2, r.Width, Math.Min(r.Height - Font.Height * 2, r.Width * 2 / 3)));
			};
			return doc;
		}

		/// <summary>Reads the drive's trace record from the station of the first channel.</summary>
		private unsafe void ReadDrive()
		{
			double[] buffer = new double[MAX_SAMPLES * 3];
			int count;
			fixed (double* p = buffer)
			{
				if (API.Loader_Trace_TraceBackGet(info.getAnalogWaveInf(0).nInvNo, p, MAX_SAMPLES, &count) != 0)
				{
					return;
				}
			}
			for (int i = 0; i < count; i++)
			{
				data.Add(new double[] { buffer[i * 3], buffer[i * 3 + 1] }, (int)buffer[i * 3 + 2]);
			}
			Rebuild();
		}

		/// <summary>Starts live sampling with the drive's channels, on the first channel's station.</summary>
		private void StartTrace()
		{
			info.SetDriveChannels(info.getAnalogWaveInf(0).nInvNo);
			data.Clear();
			Rebuild();
			timer.Interval = info.Period;
			timer.Start();
			startButton.Enabled = false;
			stopButton.Enabled = true;
		}

		private void StopTrace()
		{
			timer.Stop();
			startButton.Enabled = true;
			stopButton.Enabled = false;
		}

		private unsafe void Sample()
		{
			double freq, current;
			int bits;
			if (API.Loader_Trace_SampleGet(info.getAnalogWaveInf(0).nInvNo, &freq, &current, &bits) != 0)
			{
				StopTrace();
				return;
			}
			data.Add(new double[] { freq, current }, bits);
			if (data.Count > MAX_SAMPLES)
			{
				data.Analog.RemoveAt(0);
				data.Bits.RemoveAt(0);
			}
			Rebuild();
		}

		private void Rebuild()
		{
			dataArea.Build(data, info.Digital.Count);
			gritchArea.Build(dataArea);
			chart.Invalidate();
		}

		/// <summary>
		/// Draws the chart in <paramref name="r"/>: the analog channels' names and ranges on top,
		/// each as a line scaled to its range, under them each digital channel a row of on marks
		/// (one-sample pulses marked red), and the time axis at the bottom.
		/// </summary>
		private void Draw(Graphics g, Rectangle r)
		{
			int rowH = Font.Height + 4;
			int left = r.Left + 110;
			int right = r.Right - 20;
			int axisY = r.Bottom - rowH - 2;
			int digitalTop = axisY - rowH * info.Digital.Count;
			Rectangle plot = Rectangle.FromLTRB(left, r.Top + rowH * info.Analog.Count + 4, right, digitalTop - 4);
			int n = data.Count;
			Func<int, float> x = i => left + (float)(right - left) * i / Math.Max(n - 1, 1);
			g.DrawRectangle(Pens.Gray, plot);
			for (int c = 0; c < info.Analog.Count; c++)
			{
				double lo = 0, hi = 0;
				foreach (double[] v in data.Analog)
				{
					lo = Math.Min(lo, v[c]);
					hi = Math.Max(hi, v[c]);
				}
				hi = Math.Max(hi, lo + 1);
				PointF[] points = new PointF[n];
				for (int i = 0; i < n; i++)
				{
					points[i] = new PointF(x(i), plot.Bottom - (float)((data.Analog[i][c] - lo) / (hi - lo) * plot.Height));
				}
				using (Pen pen = new Pen(colors[c % colors.Length]))
				using (Brush brush = new SolidBrush(pen.Color))
				{
					RtmWaveInfo.AnalogWaveInf a = info.getAnalogWaveInf(c);
					g.DrawString(a.Name + " [" + a.Unit + "]  " + lo.ToString("0.##") + " .. " + hi.ToString("0.##"), Font, brush, r.Left, r.Top + c * rowH);
					if (n > 1)
					{
						g.DrawLines(pen, points);
					}
				}
			}
			for (int d = 0; d < info.Digital.Count; d++)
			{
				g.DrawString(info.Digital[d], Font, Brushes.Black, r.Left, digitalTop + d * rowH);
				g.DrawLine(Pens.LightGray, left, digitalTop + (d + 1) * rowH - 2, right, digitalTop + (d + 1) * rowH - 2);
			}
			foreach (int[] a in dataArea.Areas)
			{
				g.FillRectangle(Brushes.DarkGreen, x(a[1]), digitalTop + a[0] * rowH + 2, Math.Max(x(a[2]) - x(a[1]), 1), rowH - 6);
			}
			foreach (int[] p in gritchArea.Pulses)
			{
				g.DrawLine(Pens.Red, x(p[1]), digitalTop + p[0] * rowH, x(p[1]), digitalTop + (p[0] + 1) * rowH - 2);
			}
			g.DrawLine(Pens.Black, left, axisY, right, axisY);
			g.DrawString(res.GetString("Time"), Font, Brushes.Black, r.Left, axisY);
			double seconds = Math.Max(n - 1, 1) * info.Period / 1000.0;
			double step = 0.1;
			for (int k = 0; seconds / step > 10; k++)
			{
				step *= k % 3 == 1 ? 2.5 : 2;
			}
			for (double t = 0; t <= seconds + 1e-9; t += step)
			{
				float tx = left + (float)((right - left) * t / seconds);
				g.DrawLine(Pens.Black, tx, axisY, tx, axisY + 3);
				g.DrawString(t.ToString("0.#"), Font, Brushes.Black, tx - 6, axisY + 3);
			}
		}
	}
}
