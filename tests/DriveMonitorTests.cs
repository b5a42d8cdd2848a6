/*
 * Checks what the drive monitor window shows for the shared simulated drive. WithMonitor opens it
 * from a new MainForm and, whatever the test does, stops the drive and closes the windows, while
 * the list tests build a DriveMonitorForm from a temporary list file. Value and Lamp read rows and
 * lamps by control name, so the assertions check displayed text and colours.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using J1_Editor.FormSource.DriveMonitor;
using Xunit;

namespace J1_Editor.Tests
{
	public class DriveMonitorTests
	{
		private static SimDrive Drive { get { return SimDrive.ByNo(SimDrive.CurrentNo); } }

		private static string Value(Form f, string list, string item)
		{
			// Searches nested controls for the named ListView and returns the second column of the
			// first row whose text is item; a missing list or row throws and fails the test.
			ListView view = (ListView)f.Controls.Find(list, true)[0];
			return view.Items.Cast<ListViewItem>().First(r => r.Text == item).SubItems[1].Text;
		}

		private static Label Lamp(Form f, string name)
		{
			return (Label)f.Controls.Find("Lamp" + name, true)[0];
		}

		/// <summary>Opens the drive monitor from a fresh main window, runs the test, then closes all and stops the drive.</summary>
		private static void WithMonitor(System.Action<MainForm, DriveMonitorForm> test)
		{
			MainForm main = null;
			Ui.Run(() => { main = new MainForm(); main.Show(); });
			try
			{
				Ui.Run(() => Assert.True(main.DriveMonitorForm_Making()));
				test(main, main.MdiChildren.OfType<DriveMonitorForm>().Single());
			}
			finally
			{
				// The drive is shared with other tests, so it is stopped and its inputs and
				// frequencies are zeroed even when the test fails.
				Drive.Stop();
				Drive.X = 0;
				Drive.FreqRef = 0;
				Drive.OutFreq = 0;
				Ui.Run(() => { main.Close(); main.Dispose(); });
			}
		}

		[Fact]
		public void OpensWithThreeTabsFromTheListAndFollowsTheDrive()
		{
			WithMonitor((main, f) =>
			{
				TabControl tabs = f.Controls.OfType<TabControl>().Single();
				Assert.Equal(new[] { "Operation", "I/O", "System / maintenance" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
				Assert.Equal(Drive.Code("F07").ToString("0.00") + " s", Value(f, "OperationList", "Acceleration time"));
				Assert.Equal("0.00 V", Value(f, "AnalogList", "Analog output FM"));
				Assert.Equal(3, ((ListView)f.Controls.Find("Frame0", true)[0]).Items.Count);
				Assert.Equal(Drive.Code("P02").ToString("0.00") + " kW", Value(f, "Frame0", "Motor rated capacity"));
				Assert.Equal("Serial number: " + Drive.SerialNo, f.Controls.Find("Serial", true)[0].Text);

				Drive.FreqRef = 30;
				Drive.Run(SimDrive.FORWARD);
				// The row changes some time after Run, so the test waits for it instead of reading
				// once; the FM output and lamp Y1 are then checked with the drive running.
				Assert.True(Ui.WaitFor(() => Value(f, "OperationList", "Output frequency") == "30.00 Hz"));
				Assert.NotEqual("0.00 V", Value(f, "AnalogList", "Analog output FM"));
				Assert.Equal(Color.FromArgb(0, 160, 0), Lamp(f, "Y1").BackColor);
			});
		}

		[Fact]
		public void SecondPressActivatesTheOpenWindow()
		{
			WithMonitor((main, f) =>
			{
				// A second request still reports true but must add no window and must leave this
				// one active.
				Ui.Run(() => Assert.True(main.DriveMonitorForm_Making()));
				Assert.Same(f, main.MdiChildren.OfType<DriveMonitorForm>().Single());
				Assert.Same(f, main.ActiveMdiChild);
			});
		}

		[Fact]
		public void NotRefusedWhileTheTraceWindowIsNotRunning()
		{
			MainForm main = null;
			Ui.Run(() => { main = new MainForm(); main.Show(); });
			try
			{
				Ui.Run(() => new RealTimeTraceForm(RealTimeTraceForm.TRACE_MODE.RTM, true, main, null) { MdiParent = main }.Show());
				Ui.Run(() => Assert.True(main.DriveMonitorForm_Making()));
				Assert.DoesNotContain(Properties.Resources.WarnMsg_TraceRunningStart, Ui.Messages);
				Assert.Single(main.MdiChildren.OfType<DriveMonitorForm>());
			}
			finally
			{
				Ui.Run(() => { main.Close(); main.Dispose(); });
			}
		}

		[Fact]
		public void ListKeysMissingOrEmptyShowAsTheReadersReadThem()
		{
			string path = Path.GetTempFileName();
			// Row 0 has no Item key, so one row is expected, formatted by DataType1 as "0.0";
			// Color01=bad and Serial=on show how unreadable values are taken.
			File.WriteAllText(path, "[OperationMonitorListItem]\nOperationRowCount=2\nFunc0=M09\nFunc1=F03\nItem1=Max\nDataType1=0.0\n"
				+ "[IOMonitorListItem]\nColor01=bad\nXControls=1\nNameX0=X1\nFuncX0=M13\nYControls=0\nAXControls=0\nAYControls=0\n"
				+ "[SystemMonitor]\nSystemRowCount=0\nDispListCnt=0\nSerial=on\n[MaintenanceMonitor]\nMaintenanceRowCount=0\n");
			DriveMonitorForm f = null;
			Ui.Run(() => { f = new DriveMonitorForm(path); f.Show(); });
			try
			{
				Assert.Single(((ListView)f.Controls.Find("OperationList", true)[0]).Items);
				Assert.Equal(Drive.Code("F03").ToString("0.0"), Value(f, "OperationList", "Max"));
				// Bit 0 of X is the input that NameX0 shows as lamp X1; despite the unreadable
				// Color01 it lights green with red text.
				Drive.X |= 1;
				Assert.True(Ui.WaitFor(() => Lamp(f, "X1").BackColor == Color.Green));
				Assert.Equal(Color.Red, Lamp(f, "X1").ForeColor);
				Assert.Empty(f.Controls.Find("Serial", true));
			}
			finally
			{
				Drive.X = 0;
				Ui.Run(() => f.Close());
			}
		}

		[Fact]
		public void MissingListOrCountIsWarnedAndNoWindowStays()
		{
			string path = Path.GetTempFileName();
			File.WriteAllText(path, "[OperationMonitorListItem]\nOperationRowCount=0\n");
			// Both a list holding only the operation section and a path that does not exist must
			// end with a disposed form and one warning naming the path.
			foreach (string p in new[] { path, path + ".none" })
			{
				DriveMonitorForm f = null;
				Ui.Run(() => f = new DriveMonitorForm(p));
				Assert.True(f.IsDisposed);
				Assert.Equal(new[] { "The drive monitor list " + p + " is missing or could not be read." }, Ui.Messages);
			}
			// Building and disposing the I/O collection on a missing file must not throw.
			new IOMonitorDataCollection(path + ".none").Dispose();
		}
	}
}
