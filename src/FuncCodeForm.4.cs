using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VGX_Dialog;
using Wrap;
using Err = J1_Editor.FormSource.FunctionCode.FuncCodeForm.st_Function_Err;

namespace J1_Editor
{
	// The drive jobs of the function code window: read, write, compare, user groups, auto-tuning, speed.
	public partial class FuncCodeForm
	{
		/// <summary>Rated motor data sent for auto-tuning, in the order of the ATT text boxes.</summary>
		private static readonly string[] RatedCodes = { "P02", "P03", "F05", "F04", "P01" };

		/// <summary>Motor constants the drive's auto-tuning returns.</summary>
		private static readonly string[] TunedCodes = { "P06", "P07", "P08", "P12" };

		/// <summary>The drive's value of each code that differed at the last compare.</summary>
		internal readonly Dictionary<string, decimal> Compared = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);

		/// <summary>Codes the drive refused at the last write (the grid's Error column).</summary>
		internal readonly HashSet<string> WriteErrors = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>A list read for trace-back: read-only, no drive jobs.</summary>
		public bool IsTraceBackMode { get; set; }

		/// <summary>
		/// InitForm's mode 2: reads the model and every code of drive NAmpNo. A model this program
		/// does not list is asked for; cancelling that gives err_Amp_Type_Cancel.
		/// </summary>
		private int InitFromDrive(bool bCustomizableOnly)
		{
			string model;
			Dictionary<string, decimal> drive;
			if (API.Loader_Func_Model_Get(NAmpNo, out model) != 0)
			{
				return (int)Err.err_Amp_Functin_Cancel;
			}
			FileNamePath = WrapFuncCodeCollection.DefinitionPath(model);
			NKisyu = Array.IndexOf(API.GetModelList(), model);
			if (NKisyu < 0 && !ChooseModel())
			{
				return (int)Err.err_Amp_Type_Cancel;
			}
			if (!FuncCodes.ReadDefinition(FileNamePath) || ReadDrive(out drive) != 0)
			{
				return (int)Err.err_Amp_Functin_Cancel;
			}
			FileName = Path.GetFileName(FileNamePath);
			TakeValues(drive);
			return (int)Err.err_None;
		}

		/// <summary>Asks for the model, voltage, capacity and initial setting of the list; false when cancelled.</summary>
		private bool ChooseModel()
		{
			using (Dialog_Initialization dialog = new Dialog_Initialization())
			{
				dialog.AddComboBox_Type(0);
				if (dialog.ShowDialog() != DialogResult.OK || dialog.FilePath == "")
				{
					return false;
				}
				FileNamePath = dialog.FilePath;
				NKisyu = dialog.InvTypeIndex;
				NVolt = dialog.VoltageIndex;
				NCapa = dialog.CapacityIndex;
				NInitSetVal = dialog.SelectTikiIndex;
				return true;
			}
		}

		/// <summary>
		/// Lists the stations on the line in the Drive box and selects station NAmpNo when listed;
		/// a choice there sets NAmpNo, the station of the drive jobs.
		/// </summary>
		private void FillDriveBox()
		{
			comboBox_INV.Items.AddRange(API.GetConnectionInverterList());
			comboBox_INV.SelectedIndex = comboBox_INV.Items.Cast<string>().ToList().FindIndex(item => Dialog_FileOrAmp.StationID(item) == NAmpNo);
			comboBox_INV.SelectedIndexChanged += (s, e) => NAmpNo = Dialog_FileOrAmp.StationID((string)comboBox_INV.SelectedItem);
		}

		/// <summary>Makes the list read-only and leaves out the drive jobs.</summary>
		public void ChangeTraceBackMode()
		{
			IsTraceBackMode = true;
			LET_button_Read.Enabled = false;
			LET_button_Writ.Enabled = false;
			LET_button_Comp.Enabled = false;
			FuncCode_tabControl.TabPages.Remove(ATT_tabPage);
			FuncCode_tabControl.TabPages.Remove(SPD_tabPage);
			LET_dataGridView.CellBeginEdit += (s, e) => e.Cancel = true;
		}

		/// <summary>Runs a drive job with the link marked busy and the main window's connection check paused.</summary>
		private void WithDrive(Action job)
		{
			global::J1_Editor.MainForm main = MdiParent as global::J1_Editor.MainForm;
			if (main != null)
			{
				main.StopConnectionCheck();
			}
			PrdAdaptor.StartCommunicationWithoutPortLock(this);
			try
			{
				job();
			}
			finally
			{
				PrdAdaptor.EndCommunication(this);
				if (main != null)
				{
					main.StartConnectionCheck();
				}
			}
		}

		/// <summary>Reads the drive's value of every code of the list; the API's result (0 on an answer).</summary>
		private int ReadDrive(out Dictionary<string, decimal> drive)
		{
			string[] codes = FuncCodes.Codes.Select(c => c.Code).ToArray();
			decimal[] values = new decimal[codes.Length];
			int ret = 0;
			WithDrive(() => ret = API.Loader_Func_FuncCode_Read(NAmpNo, codes, values));
			drive = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
			for (int i = 0; i < codes.Length; i++)
			{
				drive[codes[i]] = values[i];
			}
			return ret;
		}

		/// <summary>Shows why a drive call failed: -1 no answer, otherwise refused.</summary>
		private void WarnDrive(int ret)
		{
			Common.dispWarning(string.Format(texts.GetString(ret < 0 ? "Msg_DriveNoAnswer" : "Msg_DriveRefused"), NAmpNo));
		}

		/// <summary>Takes the drive's values as the list's, with no change, error or compare marks.</summary>
		private void TakeValues(Dictionary<string, decimal> drive)
		{
			foreach (KeyValuePair<string, decimal> value in drive)
			{
				FuncCodes.Values[value.Key] = value.Value;
			}
			Changed.Clear();
			WriteErrors.Clear();
			Compared.Clear();
			FIT_label_ReadDateData.Text = DateTime.Now.ToString();
		}

		private void button_Read_Click(object sender, EventArgs e)
		{
			Dictionary<string, decimal> drive;
			int ret = ReadDrive(out drive);
			if (ret != 0)
			{
				WarnDrive(ret);
				return;
			}
			TakeValues(drive);
			Modified = true;
			RefreshGrid();
			ShowSelected();
		}

		/// <summary>Writes the changed codes; a written code loses its change mark, a refused one gets an error mark.</summary>
		private void button_Writ_Click(object sender, EventArgs e)
		{
			string[] codes = FuncCodes.Codes.Select(c => c.Code).Where(Changed.Contains).ToArray();
			int ret = 0;
			WithDrive(() =>
			{
				foreach (string code in codes)
				{
					ret = API.Loader_Func_FuncCode_Write(NAmpNo, code, FuncCodes.Values[code]);
					if (ret < 0)
					{
						break;
					}
					if (ret == 0)
					{
						Changed.Remove(code);
						WriteErrors.Remove(code);
						Compared.Remove(code);
					}
					else
					{
						WriteErrors.Add(code);
					}
				}
			});
			LET_label_CompParam_DifferentNum.Text = Compared.Count.ToString();
			RefreshGrid();
			string[] refused = codes.Where(WriteErrors.Contains).ToArray();
			if (ret < 0)
			{
				WarnDrive(ret);
			}
			else if (refused.Length > 0)
			{
				Common.dispWarning(string.Format(texts.GetString("Msg_WriteRefused"), string.Join(", ", refused)));
			}
			else
			{
				Common.dispInfoOK(string.Format(texts.GetString("Msg_Written"), codes.Length));
			}
		}

		/// <summary>Reads the drive and shows the drive's value of each writable code that differs.</summary>
		private void LET_button_Comp_Click(object sender, EventArgs e)
		{
			Dictionary<string, decimal> drive;
			int ret = ReadDrive(out drive);
			if (ret != 0)
			{
				WarnDrive(ret);
				return;
			}
			Compared.Clear();
			foreach (WrapFuncCode c in FuncCodes.Codes.Where(c => !c.ReadOnly && drive[c.Code] != FuncCodes.Values[c.Code]))
			{
				Compared[c.Code] = drive[c.Code];
			}
			LED_CompColmun.Visible = true;
			LET_label_CompParam_DifferentNum.Text = Compared.Count.ToString();
			LET_Text_CompParam_EditingName.Text = FormTitle;
			LET_Text_CompParam_TargetName.Text = string.Format(texts.GetString("Str_Drive"), NAmpNo, FuncCodes.Model);
			RefreshGrid();
		}

		partial void OnRowFilled(DataGridViewRow row, WrapFuncCode code)
		{
			decimal drive;
			row.Cells[LED_CompColmun.Index].Value = Compared.TryGetValue(code.Code, out drive) ? code.Format(drive) : "";
			row.Cells[Column_ErrorCode.Index].Value = WriteErrors.Contains(code.Code) ? texts.GetString("Str_Refused") : "";
		}

		private void SendUserDef_MToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int ret = 0;
			WithDrive(() =>
			{
				for (int i = 0; i < UserGroupNames.Length && ret == 0; i++)
				{
					ret = API.Loader_Func_UserGroup_Write(NAmpNo, i, UserGroupNames[i], UserGroupCodes[i].ToArray());
				}
			});
			if (ret != 0)
			{
				WarnDrive(ret);
			}
			else
			{
				Common.dispInfoOK(texts.GetString("Msg_UserDefSent"));
			}
		}

		private TextBox[] RatedBoxes
		{
			get { return new[] { ATT_textBox_Capacity, ATT_textBox_Current, ATT_textBox_Voltage, ATT_textBox_Frequency, ATT_textBox_Number }; }
		}

		/// <summary>
		/// First time: offers the operations and fills the rated data from the list, ready to be
		/// typed over (later entries keep what was typed).
		/// </summary>
		private void ATT_tabPage_Enter(object sender, EventArgs e)
		{
			if (ATT_comboBox_OperationSelect.Items.Count > 0)
			{
				return;
			}
			ATT_comboBox_OperationSelect.DropDownStyle = ComboBoxStyle.DropDownList;
			ATT_comboBox_OperationSelect.Items.AddRange(new object[] { texts.GetString("Str_TuneStopped"), texts.GetString("Str_TuneRotating") });
			ATT_comboBox_OperationSelect.SelectedIndex = 0;
			ATT_textBox_ObjectMotor.Text = texts.GetString("Str_Motor1");
			ATT_textBox_Motor.Text = "P";
			TextBox[] boxes = RatedBoxes;
			for (int i = 0; i < boxes.Length; i++)
			{
				WrapFuncCode c = FuncCodes.Find(RatedCodes[i]);
				boxes[i].ReadOnly = false;
				boxes[i].Text = c == null ? "" : c.Format(FuncCodes.Values[c.Code]);
			}
		}

		private void ATT_tabPage_Leave(object sender, EventArgs e)
		{
			ATT_textBox_ProcessingContent.Text = "";
		}

		/// <summary>
		/// Sends the rated data, has the drive tune (operation 1 stopped, 2 rotating; rotation 1
		/// forward, 2 reverse, 0 none) and shows each code before (the list) and after (the drive).
		/// </summary>
		private void ATT_button_Start_Click(object sender, EventArgs e)
		{
			TextBox[] boxes = RatedBoxes;
			decimal[] rated = new decimal[boxes.Length];
			for (int i = 0; i < boxes.Length; i++)
			{
				WrapFuncCode c = FuncCodes.Find(RatedCodes[i]);
				if (c == null || !c.TryParse(boxes[i].Text, out rated[i]))
				{
					// Refused: SetCodeValue says why and leaves the list as it was.
					SetCodeValue(RatedCodes[i], boxes[i].Text);
					return;
				}
			}
			int mode = ATT_comboBox_OperationSelect.SelectedIndex + 1;
			int direction = ATT_radioButton_RotationDirection1.Checked ? 1 : ATT_radioButton_RotationDirection2.Checked ? 2 : 0;
			decimal[] tuned = new decimal[TunedCodes.Length];
			int ret = 0;
			WithDrive(() =>
			{
				for (int i = 0; i < RatedCodes.Length && ret == 0; i++)
				{
					ret = API.Loader_Func_FuncCode_Write(NAmpNo, RatedCodes[i], rated[i]);
				}
				ret = ret != 0 ? ret : API.Loader_Func_AutoTuning(NAmpNo, mode, direction);
				ret = ret != 0 ? ret : API.Loader_Func_FuncCode_Read(NAmpNo, TunedCodes, tuned);
			});
			if (ret != 0)
			{
				WarnDrive(ret);
				return;
			}
			ShowResults(ATT_FuncCodeName, ATT_CommColumn, ATT_BeforeTuningColumn, ATT_AfterTuningColumn, TunedCodes.Concat(RatedCodes).ToArray(), tuned.Concat(rated).ToArray());
			ATT_textBox_ProcessingContent.Text = texts.GetString("Str_TuningDone");
		}

		/// <summary>
		/// Fills a result grid, a row per code (its Tag): code, name, the list's value (before)
		/// and the new one on the code's step (after), each in the column given.
		/// </summary>
		private void ShowResults(DataGridViewColumn code, DataGridViewColumn name, DataGridViewColumn before, DataGridViewColumn after, string[] codes, decimal[] values)
		{
			DataGridView grid = code.DataGridView;
			grid.Rows.Clear();
			for (int i = 0; i < codes.Length; i++)
			{
				WrapFuncCode c = FuncCodes.Find(codes[i]);
				DataGridViewRow row = grid.Rows[grid.Rows.Add()];
				row.Tag = c.Code;
				row.Cells[code.Index].Value = c.Code;
				row.Cells[name.Index].Value = c.Name;
				row.Cells[before.Index].Value = c.Format(FuncCodes.Values[c.Code]);
				row.Cells[after.Index].Value = c.Format(Math.Round(values[i] / c.Step) * c.Step);
			}
		}

		/// <summary>Puts a result grid's new values into the list.</summary>
		private void ApplyResults(DataGridViewColumn after)
		{
			foreach (DataGridViewRow row in after.DataGridView.Rows)
			{
				SetCodeValue((string)row.Tag, (string)row.Cells[after.Index].Value);
			}
		}

		private void button_AllSave_Click(object sender, EventArgs e)
		{
			ApplyResults(ATT_AfterTuningColumn);
		}

		/// <summary>The choice decides which inputs the speed is computed from.</summary>
		private void SPD_radioButton_CheckedChanged(object sender, EventArgs e)
		{
			ShowSpeed();
		}

		private void SPD_comboBox_Suspension_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowSpeed();
		}

		private void SPD_textBoxt_TextChanged(object sender, EventArgs e)
		{
			ShowSpeed();
		}

		/// <summary>Takes digits, one point and editing keys.</summary>
		private void SPD_textBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			TextBox box = (TextBox)sender;
			bool point = e.KeyChar == '.' && !box.Text.Remove(box.SelectionStart, box.SelectionLength).Contains(".");
			e.Handled = !(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || point);
		}

		/// <summary>A typed number from 0.001 to a million; NaN otherwise.</summary>
		private static double Number(TextBox box)
		{
			double value;
			return double.TryParse(box.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) && value >= 0.001 && value <= 1e6 ? value : double.NaN;
		}

		/// <summary>Roping (suspension n:1); 1:1 until chosen.</summary>
		private int Roping
		{
			get { return Math.Max(SPD_comboBox_Suspension.SelectedIndex, 0) + 1; }
		}

		/// <summary>
		/// Car travel per motor revolution in mm (the elevator constant): π·D/(gear·roping) with the
		/// gear ratio motor side / shaft side, or as typed.
		/// </summary>
		private double ElevatorConstant()
		{
			if (SPD_radioButton_Sheave.Checked)
			{
				return Math.PI * Number(SPD_textBox_SheaveDiameter) * Number(SPD_textBox_GearShaft) / (Number(SPD_textBox_GearMotor) * Roping);
			}
			return Number(SPD_textBox_ElevatorConst);
		}

		/// <summary>Motor speed at base frequency in r/min: 120·F04/P01; NaN when the list lacks them.</summary>
		private double MotorSpeed()
		{
			decimal f04, p01;
			return FuncCodes.Values.TryGetValue("F04", out f04) && FuncCodes.Values.TryGetValue("P01", out p01) ? 120 * (double)f04 / (double)p01 : double.NaN;
		}

		private void ShowSpeed()
		{
			double speed = ElevatorConstant() * MotorSpeed() / 1000;
			SPD_textBox_SheaveElevator.Text = double.IsNaN(speed) ? "" : speed.ToString("F2", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Computes the speed codes: L31 speed in m/min = elevator constant × motor speed / 1000,
		/// and from a sheave also L32 diameter, L33 gear ratio, L34 roping; shows before and after.
		/// </summary>
		private void SPD_button_Setting_Click(object sender, EventArgs e)
		{
			double k = ElevatorConstant();
			if (double.IsNaN(k))
			{
				Common.dispWarning(texts.GetString("Msg_SpeedInput"));
				return;
			}
			List<string> codes = new List<string> { "L31" };
			List<double> after = new List<double> { k * MotorSpeed() / 1000 };
			if (SPD_radioButton_Sheave.Checked)
			{
				codes.AddRange(new[] { "L32", "L33", "L34" });
				after.AddRange(new[] { Number(SPD_textBox_SheaveDiameter), Number(SPD_textBox_GearMotor) / Number(SPD_textBox_GearShaft), Roping });
			}
			if (codes.Any(c => FuncCodes.Find(c) == null))
			{
				Common.dispWarning(texts.GetString("Msg_NoSpeedCodes"));
				return;
			}
			ShowResults(SPD_dataGridViewCol_FunctionCode, SPD_dataGridViewCol_FunctionCodeName, SPD_dataGridViewCol_Before, SPD_dataGridViewCol_After, codes.ToArray(), after.Select(v => (decimal)v).ToArray());
		}

		private void SPD_button_Apply_Click(object sender, EventArgs e)
		{
			ApplyResults(SPD_dataGridViewCol_After);
		}
	}
}
