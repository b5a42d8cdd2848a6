/*
 * Exercises function code lists against simulated drives. xUnit makes a new instance per test, so
 * the constructor loads each station's definition for its model, clears the touch panel flag and
 * opens a fresh MainForm, and Dispose closes it answering No to any message. Values are put on the
 * drive or the list, a list button is clicked through its private field, and the result is checked
 * on both sides.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using J1_Editor.FormSource.MainForm.SettingFile;
using VGX_Dialog;
using Wrap;
using Xunit;

namespace J1_Editor.Tests
{
	/// <summary>Function code lists with the drive: read, write, compare, auto-tuning, speed.</summary>
	public class FuncCodeDriveTests : IDisposable
	{
		private MainForm main;
		/// <summary>
		/// Station 1, the station that Read and FromDrive target.
		/// </summary>
		private readonly SimDrive drive = SimDrive.ByID(1);

		public FuncCodeDriveTests()
		{
			foreach (SimDrive d in SimDrive.Stations)
			{
				d.FuncCodes.ReadDefinition(WrapFuncCodeCollection.DefinitionPath(d.Model));
			}
			MainSetting.Default.TouchPanelFlg = false;
			Ui.Run(() => { main = new MainForm(); main.Show(); });
		}

		public void Dispose()
		{
			MainSetting.Default.TouchPanelFlg = false;
			Ui.Run(() => { main.Close(); main.Dispose(); }, messageAnswer: DialogResult.No);
		}

		/// <summary>Answers the new/file/drive dialog with the first station and the drive (or panel) button.</summary>
		private static void FromDrive(Form f)
		{
			((ComboBox)f.Controls["comboBox_Target"]).SelectedIndex = 0;
			((Button)(f.Controls["button_Amp"] ?? f.Controls["button_Touch"])).PerformClick();
		}

		private FuncCodeForm Read()
		{
			Ui.Run(() => main.CreateFuncCodeFormByInverterRead(1, false, false));
			// Last, because a test may read twice and keep both lists open.
			return main.MdiChildren.OfType<FuncCodeForm>().Last();
		}

		private static T Get<T>(FuncCodeForm form, string name)
		{
			return (T)typeof(FuncCodeForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		private static void Tab(FuncCodeForm form, string page)
		{
			Ui.Run(() => Get<TabControl>(form, "FuncCode_tabControl").SelectedTab = Get<TabPage>(form, page));
		}

		private static void Click(FuncCodeForm form, string button)
		{
			Ui.Run(() => Get<Button>(form, button).PerformClick());
		}

		[Fact]
		public void FunctionCodeSetFromTheDriveOpensItsList()
		{
			drive.FuncCodes.Values["F07"] = 2.5m;
			// FromDrive picks the first station and the drive button, so the new list holds the
			// 2.5 just put on F07.
			Ui.Run(() => main.FuncCodeForm_Making_Inv(true), FromDrive);
			FuncCodeForm form = main.MdiChildren.OfType<FuncCodeForm>().Single();
			Assert.Equal("J1-A", form.ModelName);
			Assert.Equal(2.5m, form.FuncCodes.Values["F07"]);
			Assert.StartsWith("Function", form.Text);
			Assert.False(drive.Busy);
		}

		[Fact]
		public void TouchPanelPathReadsTheSameWay()
		{
			MainSetting.Default.TouchPanelFlg = true;
			drive.FuncCodes.Values["F08"] = 4m;
			Ui.Run(() => main.FuncCodeForm_Making_TouchPanel(true), FromDrive);
			Assert.Equal(4m, main.MdiChildren.OfType<FuncCodeForm>().Single().FuncCodes.Values["F08"]);
		}

		[Fact]
		public void WrittenValueIsReadBack()
		{
			FuncCodeForm form = Read();
			Ui.Run(() => form.SetCodeValue("F07", "3.00"));
			Click(form, "LET_button_Writ");
			// A good write clears the changed codes, and a second read returns the written 3.00.
			Assert.Empty(form.Changed);
			Assert.Equal(3m, Read().FuncCodes.Values["F07"]);
		}

		[Fact]
		public void CompareShowsDifferencesUntilWritten()
		{
			FuncCodeForm form = Read();
			Ui.Run(() => form.SetCodeValue("F03", "70.0"));
			Click(form, "LET_button_Comp");
			// Compared holds the drive's differing values: the list's 70.0 against the drive's
			// 60.0 gives one entry and a count of 1.
			Assert.Equal(60.0m, form.Compared.Single().Value);
			Assert.Equal("1", Get<Label>(form, "LET_label_CompParam_DifferentNum").Text);
			Assert.Equal("Station 1 (J1-A)", Get<TextBox>(form, "LET_Text_CompParam_TargetName").Text);
			DataGridView grid = Get<DataGridView>(form, "LET_dataGridView");
			form.ShowGroup("");
			Assert.Equal("60.0", grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "F03").Cells["LED_CompColmun"].Value);
			Click(form, "LET_button_Writ");
			// After writing, drive and list agree, so a new compare counts no differences.
			Click(form, "LET_button_Comp");
			Assert.Equal("0", Get<Label>(form, "LET_label_CompParam_DifferentNum").Text);
		}

		[Fact]
		public void ReadReplacesTheListsValues()
		{
			FuncCodeForm form = Read();
			Ui.Run(() => form.SetCodeValue("F07", "5.00"));
			// The local 5.00 is overwritten by the drive's 7 and no longer counts as changed.
			drive.FuncCodes.Values["F07"] = 7m;
			Click(form, "LET_button_Read");
			Assert.Equal(7m, form.FuncCodes.Values["F07"]);
			Assert.Empty(form.Changed);
		}

		[Fact]
		public void ReadShowsTheDrivesValueInTheSettingBox()
		{
			FuncCodeForm form = Read();
			DataGridView grid = Get<DataGridView>(form, "LET_dataGridView");
			// With F08 as the current cell, a read also refreshes the setting box, shown to two
			// decimals.
			Ui.Run(() => grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "F08").Cells[1]);
			drive.FuncCodes.Values["F08"] = 4m;
			Click(form, "LET_button_Read");
			Assert.Equal("4.00", Get<TextBox>(form, "LET_SettingtextBox").Text);
		}

		[Fact]
		public void DriveBoxShowsTheStationAndAChoiceIsWrittenTo()
		{
			FuncCodeForm form = Read();
			ComboBox box = Get<ComboBox>(form, "comboBox_INV");
			Assert.Equal("[  1] J1-A", box.SelectedItem);
			// Index 1 is station 2, so the write lands there rather than on the drive the list was
			// read from.
			Ui.Run(() => { box.SelectedIndex = 1; form.SetCodeValue("F07", "3.00"); });
			Click(form, "LET_button_Writ");
			Assert.Equal(3m, SimDrive.ByID(2).FuncCodes.Values["F07"]);
		}

		[Fact]
		public void AutoTuningFillsResultsAndSavesThem()
		{
			FuncCodeForm form = Read();
			Tab(form, "ATT_tabPage");
			Get<TextBox>(form, "ATT_textBox_Capacity").Text = "3.70";
			Get<TextBox>(form, "ATT_textBox_Current").Text = "15.00";
			Get<ComboBox>(form, "ATT_comboBox_OperationSelect").SelectedIndex = 1;
			Click(form, "ATT_button_Start");
			Assert.Equal(9, Get<DataGridView>(form, "ATT_dataGridView").Rows.Count);
			Assert.NotEqual(3.20m, drive.FuncCodes.Values["P06"]);
			Click(form, "button_AllSave");
			// All save copies the entered 3.70 into P02 and takes P06, P07, P08 and P12 from the
			// drive's tuned values.
			Assert.Equal(3.70m, form.FuncCodes.Values["P02"]);
			foreach (string code in new[] { "P06", "P07", "P08", "P12" })
			{
				Assert.Equal(drive.FuncCodes.Values[code], form.FuncCodes.Values[code]);
			}
		}

		[Fact]
		public void SpeedSettingComputesAndApplies()
		{
			FuncCodeForm form = Read();
			Tab(form, "SPD_tabPage");
			Get<RadioButton>(form, "SPD_radioButton_Sheave").Checked = true;
			Get<TextBox>(form, "SPD_textBox_SheaveDiameter").Text = "500";
			Get<TextBox>(form, "SPD_textBox_GearMotor").Text = "40";
			Get<TextBox>(form, "SPD_textBox_GearShaft").Text = "1";
			Click(form, "SPD_button_Setting");
			// π · 0.5 m · (120 · 50 Hz / 4 poles) / 40 = 58.90 m/min
			Assert.Equal("58.90", Get<DataGridView>(form, "SPD_dataGridView_Result").Rows[0].Cells[3].Value);
			Click(form, "SPD_button_Apply");
			// Apply stores the computed speed in L31 and the motor-side gear 40 in L33.
			Assert.Equal(58.90m, form.FuncCodes.Values["L31"]);
			Assert.Equal(40m, form.FuncCodes.Values["L33"]);
		}

		[Fact]
		public void RefusedWriteIsMarkedAsError()
		{
			FuncCodeForm form = Read();
			// F03 goes straight into the values as 500 and is marked changed, bypassing
			// SetCodeValue, so the write meets a value the drive refuses.
			form.FuncCodes.Values["F03"] = 500m;
			form.Changed.Add("F03");
			Ui.Run(() => form.SetCodeValue("F07", "2.00"));
			Click(form, "LET_button_Writ");
			Assert.Contains("F03", Ui.Messages.Single());
			Assert.Equal(new[] { "F03" }, form.Changed.ToArray());
			Assert.Equal("Refused", Get<DataGridView>(form, "LET_dataGridView").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "F03").Cells["Column_ErrorCode"].Value);
			// The refusal is reported once and marked on its row, yet F03 stays 60.0 on the drive
			// while F07 is still written.
			Assert.Equal(60.0m, drive.FuncCodes.Values["F03"]);
			Assert.Equal(2m, drive.FuncCodes.Values["F07"]);
		}

		[Fact]
		public void NoDriveGivesModelMessage()
		{
			// Station 9 is expected to give no model: one warning and no list.
			Ui.Run(() => main.CreateFuncCodeFormByInverterRead(9, false, false));
			Assert.Equal(Properties.Resources.WarnMsg_NotGetINVModel, Ui.Messages.Single());
			Assert.Empty(main.MdiChildren.OfType<FuncCodeForm>());
		}

		[Fact]
		public void UnknownModelIsAskedForAndCancelIsReported()
		{
			drive.Model = "J1-X";
			try
			{
				// With no answer callback the model dialog is not accepted and the cancel is
				// reported; accepting its default on the second try gives a J1-A list.
				Ui.Run(() => main.CreateFuncCodeFormByInverterRead(1, false, false));
				Assert.Equal(Properties.Resources.InfoMsg_UserCancel, Ui.Messages.Single());
				Ui.Run(() => main.CreateFuncCodeFormByInverterRead(1, false, false), f => ((Button)f.AcceptButton).PerformClick());
				Assert.Equal("J1-A", main.MdiChildren.OfType<FuncCodeForm>().Single().ModelName);
			}
			finally
			{
				// Restored even if an assertion fails, since the drive is shared with other tests.
				drive.Model = "J1-A";
			}
		}

		[Fact]
		public void SpeedBoxesTakeDigitsAndOnePoint()
		{
			FuncCodeForm form = Read();
			TextBox box = Get<TextBox>(form, "SPD_textBox_SheaveDiameter");
			MethodInfo keyPress = typeof(FuncCodeForm).GetMethod("SPD_textBox_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
			Func<char, bool> takes = c =>
			{
				KeyPressEventArgs e = new KeyPressEventArgs(c);
				keyPress.Invoke(form, new object[] { box, e });
				// The handler accepts a key by leaving Handled false.
				return !e.Handled;
			};
			box.Text = "12";
			Assert.True(takes('.') && takes('7') && takes('\b'));
			Assert.False(takes('a'));
			box.Text = "12.5";
			// With the caret after the existing point, a second point is refused.
			box.SelectionStart = 4;
			Assert.False(takes('.'));
		}
	}
}
