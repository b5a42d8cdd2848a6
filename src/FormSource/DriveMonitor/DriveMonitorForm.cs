using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace J1_Editor.FormSource.DriveMonitor
{
	/// <summary>
	/// The drive monitor window: the operation, I/O and system/maintenance items of the drive
	/// monitor list, read from the connected drive a few times a second while the window is open.
	/// </summary>
	public partial class DriveMonitorForm : Form
	{
		/// <summary>The drive monitor list, beside the program.</summary>
		public const string LIST_FILE = "DriveMonitorList.ini";

		/// <summary>Shown for a value the drive does not give.</summary>
		private const string NO_VALUE = "---";

		private readonly ComponentResourceManager res = new ComponentResourceManager(typeof(DriveMonitorForm));

		/// <summary>The codes read on each poll, and for each how its value is shown.</summary>
		private readonly List<string> codes = new List<string>();
		private readonly List<Action<double>> shows = new List<Action<double>>();

		private readonly Timer timer = new Timer { Interval = 250 };

		public DriveMonitorForm() : this(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LIST_FILE))
		{
		}

		/// <summary>
		/// Builds the three tabs from the list at <paramref name="path"/>; warns and disposes
		/// itself when the list is missing or a number in it is not one.
		/// </summary>
		public DriveMonitorForm(string path)
		{
			Text = res.GetString("Title");
			Size = new Size(470, 420);
			TabControl tabs = new TabControl { Dock = DockStyle.Fill };
			Controls.Add(tabs);
			timer.Tick += (s, e) => Poll();
			bool read = File.Exists(path);
			try
			{
				if (read)
				{
					BuildOperation(tabs, new OperationMonitorDataCollection(path));
					BuildIO(tabs, new IOMonitorDataCollection(path));
					BuildSystem(tabs, new SystemMonitorDataCollection(path));
				}
			}
			catch (FormatException)
			{
				read = false;
			}
			if (!read)
			{
				Common.dispWarning(string.Format(res.GetString("ListUnreadable"), path));
				Dispose();
			}
		}

		private void BuildOperation(TabControl tabs, OperationMonitorDataCollection list)
		{
			ListView view = NewList("OperationList");
			view.Dock = DockStyle.Fill;
			foreach (OperationMonitorData item in list.GetAllList())
			{
				AddRow(view, item.DisplayName, item.Function, item.FormatType, null);
			}
			AddTab(tabs, "TabOperation", view);
		}

		private void BuildIO(TabControl tabs, IOMonitorDataCollection list)
		{
			FlowLayoutPanel panel = NewPanel();
			panel.Controls.Add(Lamps(list, "Inputs", list.GetAllInputList()));
			panel.Controls.Add(Lamps(list, "Outputs", list.GetAllOutputList()));
			ListView view = NewList("AnalogList");
			foreach (IOMonitorData item in list.GetAllInputAnalogList().Concat(list.GetAllOutputAnalogList()))
			{
				AddRow(view, item.DisplayName, item.FunctionCode, item.FormatType, item.DisplayUnit);
			}
			panel.Controls.Add(view);
			AddTab(tabs, "TabIO", panel);
		}

		/// <summary>A frame of lamps, each lit in the list's colours while its bit is on.</summary>
		private GroupBox Lamps(IOMonitorDataCollection list, string title, List<IOMonitorData> items)
		{
			FlowLayoutPanel lamps = new FlowLayoutPanel { Dock = DockStyle.Fill };
			foreach (IOMonitorData item in items)
			{
				Label lamp = new Label { Name = "Lamp" + item.DisplayName, Text = item.DisplayName, Size = new Size(48, 24),
					TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle };
				int bit = item.ReferenceBitPositon;
				Watch(item.FunctionCode, v =>
				{
					bool on = !double.IsNaN(v) && ((long)v >> bit & 1) != 0;
					lamp.ForeColor = on ? list.Color00 : list.Color10;
					lamp.BackColor = on ? list.Color01 : list.Color11;
				});
				lamps.Controls.Add(lamp);
			}
			GroupBox box = new GroupBox { Text = res.GetString(title), Size = new Size(420, 64) };
			box.Controls.Add(lamps);
			return box;
		}

		/// <summary>The serial number where the list asks for it, then one list per display frame.</summary>
		private void BuildSystem(TabControl tabs, SystemMonitorDataCollection list)
		{
			FlowLayoutPanel panel = NewPanel();
			if (list.IsSerialDisplay)
			{
				Label serial = new Label { Name = "Serial", AutoSize = true };
				string text = res.GetString("Serial");
				Watch(list.SerialDisplay, v => serial.Text = text + " " + Format(v, "0", null));
				panel.Controls.Add(serial);
			}
			for (int m = 0; m < list.DispList.Count; m++)
			{
				ListView view = NewList("Frame" + m);
				foreach (string name in list.DispList[m])
				{
					for (int i = 0; i < list.Count; i++)
					{
						if (list[i].DisplayName == name)
						{
							AddRow(view, name, list[i].Function, list[i].FormatType, null);
						}
					}
				}
				view.Height = 28 + 18 * view.Items.Count;
				panel.Controls.Add(view);
			}
			AddTab(tabs, "TabSystem", panel);
		}

		private FlowLayoutPanel NewPanel()
		{
			return new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
		}

		/// <summary>A list of item names and values.</summary>
		private ListView NewList(string name)
		{
			ListView view = new ListView { Name = name, View = View.Details, Size = new Size(420, 100),
				HeaderStyle = ColumnHeaderStyle.Nonclickable };
			view.Columns.Add(res.GetString("ColumnItem"), 230);
			view.Columns.Add(res.GetString("ColumnValue"), 160);
			return view;
		}

		private void AddRow(ListView view, string name, string code, string format, string unit)
		{
			ListViewItem.ListViewSubItem cell = view.Items.Add(name).SubItems.Add("");
			Watch(code, v => cell.Text = Format(v, format, unit));
		}

		private void AddTab(TabControl tabs, string title, Control content)
		{
			TabPage page = new TabPage(res.GetString(title));
			page.Controls.Add(content);
			tabs.TabPages.Add(page);
		}

		private static string Format(double value, string format, string unit)
		{
			return double.IsNaN(value) ? NO_VALUE : (value.ToString(format) + " " + unit).Trim();
		}

		/// <summary>Reads <paramref name="code"/> on each poll and shows its value with <paramref name="show"/>.</summary>
		private void Watch(string code, Action<double> show)
		{
			codes.Add(code);
			shows.Add(show);
		}

		/// <summary>Reads every watched code from the connected drive and shows the values.</summary>
		private unsafe void Poll()
		{
			double[] values = new double[codes.Count];
			int no;
			bool read = API.Loader_Func_ConnectionNo_Get(&no) == 0 && API.Loader_Func_Monitor_Read(no, codes.ToArray(), values) == 0;
			for (int i = 0; i < shows.Count; i++)
			{
				shows[i](read ? values[i] : double.NaN);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Poll();
			timer.Start();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				timer.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
