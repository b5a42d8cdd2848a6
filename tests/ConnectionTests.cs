/*
 * Drives the main window's connection and communication dialogs through Ui.Run, answering each
 * modal form in code, and checks what the choices change on SimDrive and in the window. The fields
 * snapshot SimDrive's static link settings and every station's Check flag when the test class is
 * built, and Dispose writes them back and saves them, so one test's choices do not carry into the
 * next. Private window state is read through MainWindowTests.Field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using J1_Editor.FormSource.Communication.TouchPanel;
using J1_Editor.FormSource.ConnectionForm;
using J1_Editor.FormSource.MainForm.SettingFile;
using Xunit;

namespace J1_Editor.Tests
{
	/// <summary>The connection and communication dialogs, opened from the main window.</summary>
	public class ConnectionTests : IDisposable
	{
		/// <summary>
		/// Field initializers run in the order written, so these snapshots are taken before the
		/// main window is started on the last field.
		/// </summary>
		private readonly bool check = SimDrive.ConnectCheck, touchPanel = SimDrive.TouchPanel;
		private readonly int interval = SimDrive.ConnectCheckInterval, current = SimDrive.CurrentNo;
		private readonly List<bool> checks = SimDrive.Stations.ConvertAll(d => d.Check);
		private readonly MainForm main = MainWindowTests.Start();

		public void Dispose()
		{
			// The window is stopped first, then each station's Check is set back by index, in the
			// same order ConvertAll read them.
			MainWindowTests.Stop(main);
			for (int i = 0; i < checks.Count; i++)
			{
				SimDrive.Stations[i].Check = checks[i];
			}
			SimDrive.ConnectCheck = check;
			SimDrive.TouchPanel = touchPanel;
			SimDrive.ConnectCheckInterval = interval;
			SimDrive.CurrentNo = current;
			// Saving writes the restored values to SettingsPath, so the settings file matches the
			// snapshot again for the next LoadSettings.
			SimDrive.SaveSettings();
			// Reset to false rather than to a snapshot, and saved, because the touch-panel test
			// sets this flag and reads it back through Reload.
			MainSetting.Default.TouchPanelFlg = false;
			MainSetting.Default.Save();
		}

		/// <summary>
		/// Controls[name] searches only the form's direct children, so a control inside a container
		/// is not found.
		/// </summary>
		private static T C<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls[name];
		}

		private static void Click(Form form, string button)
		{
			C<Button>(form, button).PerformClick();
		}

		private T Field<T>(string name)
		{
			return MainWindowTests.Field<T>(main, name);
		}

		[Fact]
		public void ConnectionListsStationsAndUntickedStationIsNotPolled()
		{
			string model = "";
			// Waits until getState for station 1 returns 2 before the dialog opens.
			Assert.True(Ui.WaitFor(() => new ConnectionApi().getState(1, ref model) == 2));
			List<string> rows = new List<string>();
			Ui.Run(() => main.openConnectionDialog(), answer: form =>
			{
				ListView list = C<ListView>(form, "listStations");
				foreach (ListViewItem item in list.Items)
				{
					// Joins the four column texts with "|", giving rows like "1|1|J1-A|Connected"
					// to match the expected list.
					rows.Add(string.Join("|", item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text, item.SubItems[3].Text));
				}
				// Unticking the second row and pressing OK clears that station's Check, which
				// Dispose restores.
				list.Items[1].Checked = false;
				Click(form, "buttonOK");
			});
			Assert.Equal(new[] { "1|1|J1-A|Connected", "2|2|J1-B|Connected" }, rows);
			Ui.Pump(700);
			HashSet<int> polled = new HashSet<int>();
			// Samples currentConnect 30 times, 50 ms apart, collecting each station number seen;
			// only station 1 may appear once station 2 is unticked.
			for (int i = 0; i < 30; i++)
			{
				ConnectViewDataLine line = Field<ConnectViewDataLine>("currentConnect");
				if (line != null)
				{
					polled.Add(line.nNo);
				}
				Ui.Pump(50);
			}
			Assert.Equal(new[] { 1 }, polled);
			Assert.StartsWith("Station 1:", Field<Label>("label_OnlineStatus").Text);
		}

		[Fact]
		public void ConnectionCheckOffAndOnSyncsButtonAndIntervalIsPolled()
		{
			ToolStripButton button = Field<ToolStripButton>("ConnectedCheck_ToolStripButton");
			Ui.Run(() => main.openCommunicationDialog(), answer: form =>
			{
				// Turning the check off must untick the toolbar button. The second dialog turns it
				// back on and sets a 1500 ms interval, which must reach the window.
				C<CheckBox>(form, "checkConnect").Checked = false;
				Click(form, "buttonOK");
			});
			Assert.False(button.Checked);
			Ui.Run(() => main.openCommunicationDialog(), answer: form =>
			{
				C<CheckBox>(form, "checkConnect").Checked = true;
				C<TextBox>(form, "textInterval").Text = "1500";
				Click(form, "buttonOK");
			});
			Assert.True(button.Checked);
			Assert.Equal(1500, main.getCheckInterval());
		}

		[Fact]
		public void TouchPanelChoiceTakesTouchPanelPaths()
		{
			Ui.Run(() => main.openCommunicationDialog(), answer: form =>
			{
				C<RadioButton>(form, "radioTouchPanel").Checked = true;
				Click(form, "buttonOK");
			});
			// Reload reads the persisted settings, so the assertion sees what was saved, not only
			// the in-memory value.
			MainSetting.Default.Reload();
			Assert.True(MainSetting.Default.TouchPanelFlg);
			Type opened = null;
			// With the touch panel chosen, the function-code button must open Dialog_FileOrTouch;
			// the answer records its type and closes it.
			Ui.Run(() => MainWindowTests.Click(main, "FuncCode_ToolStripButton_Click"), answer: form =>
			{
				opened = form.GetType();
				form.Close();
			});
			Assert.Equal(typeof(Dialog_FileOrTouch), opened);
			ToolStripButton write = Field<ToolStripButton>("CustomizableLogic_WriteToInverter_ToolStripButton");
			write.Enabled = !write.Enabled;
			Assert.Equal(Properties.Resources.Custom_WriteToInverter_ToolTip_TP, write.ToolTipText);
		}

		[Fact]
		public void CancelChangesNothingAndBadIntervalIsRefused()
		{
			// Cancel must leave both the station tick and the current station as they were.
			Ui.Run(() => main.openConnectionDialog(), answer: form =>
			{
				C<ListView>(form, "listStations").Items[1].Checked = false;
				C<ComboBox>(form, "comboCurrent").SelectedItem = 2;
				Click(form, "buttonCancel");
			});
			Assert.True(SimDrive.Stations[1].Check);
			Assert.Equal(current, SimDrive.CurrentNo);
			// ANDed on each try, so a single accepted value makes it false.
			bool stayed = true;
			// Posted, so that the message boxes open outside the answer and are answered too.
			Ui.Run(() => main.openCommunicationDialog(), answer: form => form.BeginInvoke((Action)(() =>
			{
				C<CheckBox>(form, "checkConnect").Checked = !check;
				C<RadioButton>(form, "radioTouchPanel").Checked = true;
				// Each of "0", "-5" and "abc" must be refused with one message box, three in all,
				// leaving the dialog open with no result.
				foreach (string text in new[] { "0", "-5", "abc" })
				{
					C<TextBox>(form, "textInterval").Text = text;
					Click(form, "buttonOK");
					stayed &= form.Visible && form.DialogResult == DialogResult.None;
				}
				Click(form, "buttonCancel");
			})));
			Assert.True(stayed);
			Assert.Equal(3, Ui.Messages.Count);
			// After Cancel, neither the toggled connection check, the refused intervals nor the
			// touch-panel choice is applied.
			Assert.Equal(check, SimDrive.ConnectCheck);
			Assert.Equal(interval, SimDrive.ConnectCheckInterval);
			Assert.False(SimDrive.TouchPanel);
		}

		[Fact]
		public void OtherWindowOpenLocksStationAndLink()
		{
			List<bool> enabled = new List<bool>();
			// An MDI child is shown before both dialogs open, and the answer records two Enabled
			// flags per dialog. The expected list has the current-station and link choices
			// disabled and the station list and connection check left enabled.
			Ui.Run(() =>
			{
				new Form { MdiParent = main }.Show();
				main.openConnectionDialog();
				main.openCommunicationDialog();
			}, answer: form =>
			{
				enabled.Add(form is ConnectionForm ? C<ComboBox>(form, "comboCurrent").Enabled : C<RadioButton>(form, "radioTouchPanel").Enabled);
				enabled.Add(form is ConnectionForm ? C<ListView>(form, "listStations").Enabled : C<CheckBox>(form, "checkConnect").Enabled);
				Click(form, "buttonCancel");
			});
			Assert.Equal(new[] { false, true, false, true }, enabled);
		}
	}
}
