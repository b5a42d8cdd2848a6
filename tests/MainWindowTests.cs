/*
 * Tests the main window's own behaviour, each test starting its own MainForm through Start and
 * ending through Stop. The internal helpers are also used by TraceTests through a static import:
 * Field reads a private instance field and Click invokes a private handler, both by reflection on
 * the object's runtime type. Settings written on close or exit are checked by reloading
 * MainSetting or WindowSize, and by starting a second window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using J1_Editor.FormSource.MainForm.SettingFile;
using Xunit;

namespace J1_Editor.Tests
{
	/// <summary>
	/// The main window's own jobs: start, status bar, connection check, view, window and help
	/// menus, page setup, exit, and File > Open of an unknown file.
	/// </summary>
	public class MainWindowTests
	{
		internal static MainForm Start()
		{
			MainForm form = null;
			Ui.Run(() => { form = new MainForm(); form.Show(); });
			return form;
		}

		internal static void Stop(MainForm form)
		{
			// Any message box raised while closing is answered No.
			Ui.Run(() => form.Close(), messageAnswer: DialogResult.No);
		}

		internal static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		internal static void Click(object owner, string handler)
		{
			// Passes the owner itself as sender, unlike the null sender in FuncCodeListTests.
			owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, EventArgs.Empty });
		}

		[Fact]
		public void StartShowsSplashThenComesBackAtLastSizeAndPlace()
		{
			bool splash = false;
			MainForm form = null;
			Ui.Run(() =>
			{
				form = new MainForm();
				// The splash is checked between the constructor and Show, so it is open before the
				// main window appears.
				splash = Application.OpenForms.OfType<VGX_Dialog.Dialog_Opening>().Any();
				form.Show();
			});
			Assert.True(splash, "splash");
			Assert.True(Ui.WaitFor(() => !Application.OpenForms.OfType<VGX_Dialog.Dialog_Opening>().Any()), "splash gone");
			Assert.True(Field<MenuStrip>(form, "menuStrip").Visible && Field<ToolStrip>(form, "ToolStrip").Visible);
			// Size and place set here are written to WindowSize on close and restored by the next
			// Start.
			form.Size = new Size(900, 600);
			form.Location = new Point(30, 40);
			Stop(form);
			Assert.Equal(new Size(900, 600), WindowSize.Default.MainForm_size);

			form = Start();
			Assert.Equal(new Size(900, 600), form.Size);
			Assert.Equal(new Point(30, 40), form.Location);
			Stop(form);
		}

		[Fact]
		public void StatusBarShowsThePolledStationsState()
		{
			MainForm form = Start();
			try
			{
				Label online = Field<Label>(form, "label_OnlineStatus");
				// The label is polled until the connection check has read the station and shows
				// the online text.
				Assert.True(Ui.WaitFor(() => online.Text.EndsWith(Properties.Resources.Str_StateOnline)), online.Text);
			}
			finally
			{
				Stop(form);
			}
		}

		[Fact]
		public void ConnectionCheckButtonTogglesPollingAndWarnsWhenTurnedOff()
		{
			MainForm form = Start();
			try
			{
				ToolStripButton button = Field<ToolStripButton>(form, "ConnectedCheck_ToolStripButton");
				Assert.True(button.Checked);
				// Turning the check off clears SimDrive.ConnectCheck and gives one warning;
				// turning it back on gives none.
				Ui.Run(() => button.PerformClick());
				Assert.False(SimDrive.ConnectCheck);
				Assert.Equal(new[] { Properties.Resources.WarnMsg_SelectNotConnectCheck }, Ui.Messages);
				Ui.Run(() => button.PerformClick());
				Assert.True(SimDrive.ConnectCheck);
				Assert.Empty(Ui.Messages);
			}
			finally
			{
				Stop(form);
			}
		}

		[Fact]
		public void ViewWindowHelpAndPageSetupMenus()
		{
			MainForm form = Start();
			try
			{
				// The toolbar starts shown, so one click hides it; the status bar item is clicked
				// twice to hide and show again.
				Field<ToolStripMenuItem>(form, "Main_ToolStripMenuItem").PerformClick();
				Assert.False(Field<ToolStrip>(form, "ToolStrip").Visible);
				Field<ToolStripMenuItem>(form, "StatusBar_ToolStripMenuItem").PerformClick();
				Assert.False(Field<StatusStrip>(form, "statusStrip").Visible);
				Field<ToolStripMenuItem>(form, "StatusBar_ToolStripMenuItem").PerformClick();
				Assert.True(Field<StatusStrip>(form, "statusStrip").Visible);

				// The page setup dialog is answered with landscape and OK, which must reach
				// _pageSettings.
				Ui.Run(() => Click(form, "PageSetup_ToolStripMenuItem_Click"), dialog =>
				{
					((RadioButton)dialog.Controls.Find("radio_landscape", true)[0]).Checked = true;
					((Button)dialog.Controls.Find("button_ok", true)[0]).PerformClick();
				});
				Assert.True(Field<System.Drawing.Printing.PageSettings>(form, "_pageSettings").Landscape);

				// Both children are put at the same place, so Cascade must move them apart.
				Form a = new Form { MdiParent = form, Text = "a" };
				Form b = new Form { MdiParent = form, Text = "b" };
				a.Show();
				b.Show();
				a.Location = b.Location = new Point(0, 0);
				Field<ToolStripMenuItem>(form, "CasCadeToolStripMenuItem").PerformClick();
				Assert.NotEqual(a.Location, b.Location);

				Ui.Run(() => Field<ToolStripButton>(form, "Version_ToolStripButton").PerformClick());
				// The version message must contain the assembly's file version.
				Assert.Contains("File Version " + System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(MainForm).Assembly.Location).FileVersion, Ui.Messages.Single());

			}
			finally
			{
				Stop(form);
			}
		}

		[Fact]
		public void ExitClosesTheProgramAndSavesTheSettings()
		{
			MainForm form = Start();
			// Set before Exit; reloading afterwards shows Exit saved it.
			MainSetting.Default.OpenDirectory = "exit-test";
			Ui.Run(() => Field<ToolStripButton>(form, "Exit_ToolStripButton").PerformClick());
			Assert.True(form.IsDisposed);
			MainSetting.Default.Reload();
			Assert.Equal("exit-test", MainSetting.Default.OpenDirectory);
		}

		[Fact]
		public void ExitSavesSettingsThatWereOnlyReadAsTheirDefaults()
		{
			MainForm form = Start();
			Ui.Run(() => Field<ToolStripButton>(form, "Exit_ToolStripButton").PerformClick());
			MainSetting.Default.Reload();
			// Even without changes, Exit writes the defaults that were read, so a reload finds
			// "us" and a non-empty sixth recent-file slot.
			Assert.Equal("us", MainSetting.Default.SelectLanguage);
			Assert.NotEqual("", MainSetting.Default.LatestFile_6);
		}

		[Fact]
		public void OpenOfAnUnknownExtensionWarnsAndOpensNothing()
		{
			string path = Path.Combine(Path.GetTempPath(), "unknown.xyz");
			File.WriteAllText(path, "x");
			MainForm form = Start();
			try
			{
				// Taken before the open so the check below compares against it.
				int children = form.MdiChildren.Length;
				Ui.Run(() => Field<ToolStripButton>(form, "Open_ToolStripButton").PerformClick(), dialog => Ui.AnswerFileDialog(dialog, path));
				Assert.Equal(new[] { Properties.Resources.WarnMsg_FileOpen }, Ui.Messages);
				Assert.Equal(children, form.MdiChildren.Length);
			}
			finally
			{
				Stop(form);
			}
		}
	}
}
