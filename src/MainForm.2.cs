/*
 * Handles the main MDI window's menu and toolbar commands. It passes editing commands to the
 * active function-code child, opens or creates documents by file type, shows version text built
 * from registry and assembly data, and keeps a six-slot recent-file list. That list lives in the
 * settings LatestFile_1 to LatestFile_6, with "NoFile" marking an empty slot. A new path is pushed
 * onto the top, an entry is moved to the top after it opens and removed after it fails to open,
 * and each of these ends in LatestFileInit so the menu is rebuilt. New, and Open for function-code
 * files, refuse while a real-time trace runs and stop when five function-code windows are open. A
 * timer tick refreshes the status labels from connection state that another thread also writes.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing.Design;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Reflection;
using Microsoft.Win32;
using Wrap;
using LoaderDoc;
using VGX_Dialog;
using J1_Editor.FormSource.ConnectionForm;
using J1_Editor.FormSource.RealTimeTrace;
using J1_Editor.Execute.Operation.TrialRun;

namespace J1_Editor
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The type test guards the cast, so with no active child, or an active child of another
		/// kind, the undo request is dropped.
		/// </summary>
		private void ToolStripMenuItem_Returns_Click(object sender, EventArgs e)
		{
            if (this.ActiveMdiChild is FuncCodeForm)
            {
                FuncCodeForm form = (FuncCodeForm)this.ActiveMdiChild;
                if (form != null)
                {
                    form.LET_DataGridView_Undo();
                }
            }
		}

		/// <summary>
		/// A null ActiveMdiChild casts to null and is skipped by the check. The handler expects any
		/// active child to be a FuncCodeForm when it runs.
		/// </summary>
		private void ToolStripMenuItem_InitialValue_Click(object sender, EventArgs e)
		{
			FuncCodeForm form = (FuncCodeForm)this.ActiveMdiChild;
			if (form != null)
			{
				form.LET_SetFactoryValue();
			}
		}

		/// <summary>
		/// Same pattern as the factory-value handler: the active child is taken as a FuncCodeForm
		/// and only a null child is skipped.
		/// </summary>
		private void ToolStripMenuItem_Retrieval_Click(object sender, EventArgs e)
		{
			FuncCodeForm form = (FuncCodeForm)this.ActiveMdiChild;
			if (form != null)
			{
				form.Retrieval_Preparation_FuncCodeForm();
			}
		}
		/// <summary>
		/// Only the checked branch tests the result. If NewFuncInfoDialog(false) returns true, the
		/// toolbar button is checked to match. If it returns false, the menu check is cleared
		/// again, so the item never stays checked without a dialog. The unchecked state calls
		/// NewFuncInfoDialog(true), and its result is ignored.
		/// </summary>
		private void FuncCodeInfo_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.FuncCodeInfo_ToolStripMenuItem.Checked)
			{
				if (((FuncCodeForm)this.ActiveMdiChild).NewFuncInfoDialog(false))
				{
					this.FuncCodeInfo_ToolStripButton.Checked = true;
                    return;
				}
				else
				{
					this.FuncCodeInfo_ToolStripMenuItem.Checked = false;
                    return;
				}
			}
			((FuncCodeForm)this.ActiveMdiChild).NewFuncInfoDialog(true);
		}
		/// <summary>
		/// Passes the font-size command to the active function-code form. A null child is skipped.
		/// </summary>
		private void FuncCodeFont_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
            FuncCodeForm form = (FuncCodeForm)this.ActiveMdiChild;
            if (form != null)
			{
				form.LET_DataGridView_SetFontSize();
			}
		}
		private void Search_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}
		private void About_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string str = "";
			RegistryKey key = Registry.LocalMachine;
			key = key.OpenSubKey(GetInstallRegistKey());
			if (key != null)
			{
				str = (string)key.GetValue("Version");
			}
			string str2 = GetInstallApplicatioName();
			str2 = str2 + str;
			str2 = str2 + "\n\nCopyright (C) ";
			str = "2012-2015";
			try
			{
				str = (string)key.GetValue("Copyright");
			}
			catch
			{
			}
			// The null-conditional close is needed because the key is null when the subkey does
			// not exist.
			key?.Close();
			str2 = str2 + str;
			str2 = str2 + " Brilanix Electric Co., Ltd.\nAll right reserved.";
			str2 = str2 + "\nFile Version " + FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
			MessageBox.Show(str2, J1_Editor.Properties.Resources.Str_Version);
		}
		/// <summary>
		/// Tries to open recent slot 1. On success, LatestFileMove(1) leaves the order as it is but
		/// still rebuilds the menu. On failure, the generic warning appears only if
		/// m_bShowFileOpenErrorMessage is set, and the slot is removed in either case, so a missing
		/// file drops out of the list.
		/// </summary>
		private void toolStripMenuItem_LatestFile1_Click(object sender, EventArgs e)
		{
            if (this.FileOpen(FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_1))
            {
                this.LatestFileMove(1);
            }
            else
            {
                if (this.m_bShowFileOpenErrorMessage)
                {
                    Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_FileOpen);
                }
                this.LatestFileRemove(1);
            }
		}
		/// <summary>
		/// Same flow as slot 1. On success, slot 2 moves to the top and the old first entry drops
		/// to second.
		/// </summary>
		private void toolStripMenuItem_LatestFile2_Click(object sender, EventArgs e)
		{
            if (this.FileOpen(FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_2))
            {
                this.LatestFileMove(2);
            }
            else
            {
                if (this.m_bShowFileOpenErrorMessage)
                {
                    Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_FileOpen);
                }
                this.LatestFileRemove(2);
            }
		}
		/// <summary>
		/// Same flow for slot 3. On success, it moves to the top and slots 1 and 2 shift down.
		/// </summary>
		private void toolStripMenuItem_LatestFile3_Click(object sender, EventArgs e)
		{
            if (this.FileOpen(FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_3))
            {
                this.LatestFileMove(3);
            }
            else
            {
                if (this.m_bShowFileOpenErrorMessage)
                {
                    Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_FileOpen);
                }
                this.LatestFileRemove(3);
            }
		}
		/// <summary>
		/// Same flow for slot 4. Success rotates it to the top; failure closes the gap from slot 5
		/// upward.
		/// </summary>
		private void toolStripMenuItem_LatestFile4_Click(object sender, EventArgs e)
		{
            if (this.FileOpen(FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_4))
            {
                this.LatestFileMove(4);
            }
            else
            {
                if (this.m_bShowFileOpenErrorMessage)
                {
                    Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_FileOpen);
                }
                this.LatestFileRemove(4);
            }
		}
		/// <summary>
		/// Same flow for slot 5.
		/// </summary>
		private void toolStripMenuItem_LatestFile5_Click(object sender, EventArgs e)
		{
            if (this.FileOpen(FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_5))
            {
                this.LatestFileMove(5);
            }
            else
            {
                if (this.m_bShowFileOpenErrorMessage)
                {
                    Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_FileOpen);
                }
                this.LatestFileRemove(5);
            }
		}
		/// <summary>
		/// Same flow for slot 6. A failure here only resets slot 6 to "NoFile".
		/// </summary>
		private void toolStripMenuItem_LatestFile6_Click(object sender, EventArgs e)
		{
            if (this.FileOpen(FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_6))
            {
                this.LatestFileMove(6);
            }
            else
            {
                if (this.m_bShowFileOpenErrorMessage)
                {
                    Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_FileOpen);
                }
                this.LatestFileRemove(6);
            }
		}
		/// <summary>
		/// Shows the item for a real entry. Its text is str_no followed by the part of the path
		/// after the last backslash; for example, str_no "1 " and "C:\work\a.fnc" give "1 a.fnc",
		/// and a path with no backslash is used whole. A real entry returns false. "NoFile" hides
		/// the item and passes flg through, so feeding each result into the next call yields true
		/// only when every slot is "NoFile".
		/// </summary>
		private bool LatestFileSet(ToolStripMenuItem tsmi, string stf_str, bool flg, string str_no)
		{
			bool result = flg;
			if (stf_str != "NoFile")
			{
				string[] array = stf_str.Split(new char[]
				{
					'\\'
				});
				tsmi.Visible = true;
				tsmi.Text = str_no + array[array.Length - 1];
				result = false;
			}
			else
			{
				tsmi.Visible = false;
			}
			return result;
		}
		/// <summary>
		/// Removes slot num by shifting each later slot up one place and putting "NoFile" in slot
		/// 6. For example, with A,B,C,D,E,F, removing 2 gives A,C,D,E,F,NoFile. The assignments run
		/// top down, so each slot is read before it is overwritten. Any value outside 1 to 6
		/// changes nothing but still rebuilds the menu.
		/// </summary>
		private void LatestFileRemove(int num)
		{
            switch (num)
            {
                case 1:
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_1 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_2;
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_2 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_3;
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_3 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_4;
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_4 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_5;
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_5 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_6;
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_6 = "NoFile";
                    break;

                case 2:
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_2 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_3;
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_3 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_4;
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_4 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_5;
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_5 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_6;
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_6 = "NoFile";
                    break;

                case 3:
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_3 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_4;
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_4 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_5;
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_5 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_6;
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_6 = "NoFile";
                    break;

                case 4:
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_4 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_5;
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_5 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_6;
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_6 = "NoFile";
                    break;

                case 5:
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_5 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_6;
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_6 = "NoFile";
                    break;

                case 6:
                    FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_6 = "NoFile";
                    break;
            }
            this.LatestFileInit();
        }
		/// <summary>
		/// Moves slot num to the top and shifts the slots above it down one. For example, with
		/// A,B,C, moving 3 gives C,A,B. The chosen entry is saved in text first, and the copies run
		/// from the bottom up, so nothing is lost. A value of 1, or any value without a case, keeps
		/// the order.
		/// </summary>
		private void LatestFileMove(int num)
		{
			string text = "";
			switch (num)
			{
			case 2:
				text = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_2;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_2 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_1;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_1 = text;
				break;
			case 3:
				text = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_3;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_3 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_2;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_2 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_1;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_1 = text;
				break;
			case 4:
				text = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_4;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_4 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_3;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_3 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_2;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_2 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_1;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_1 = text;
				break;
			case 5:
				text = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_5;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_5 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_4;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_4 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_3;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_3 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_2;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_2 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_1;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_1 = text;
				break;
			case 6:
				text = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_6;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_6 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_5;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_5 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_4;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_4 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_3;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_3 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_2;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_2 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_1;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_1 = text;
				break;
			default:
				text = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_1;
				break;
			}
			this.LatestFileInit();
		}
		/// <summary>
		/// Adds a path only if it matches none of the six slots. The match uses ordinary
		/// case-sensitive string equality, so paths differing only in letter case count as
		/// different. The new path goes into slot 1, the others shift down and slot 6 is dropped. A
		/// path already listed stays where it is, and the menu is not rebuilt.
		/// </summary>
		public void LatestFileSet(string filePath)
		{
			if (FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_1 != filePath && FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_2 != filePath && FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_3 != filePath && FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_4 != filePath && FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_5 != filePath && FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_6 != filePath)
			{
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_6 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_5;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_5 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_4;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_4 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_3;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_3 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_2;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_2 = FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_1;
				FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_1 = filePath;
				this.LatestFileInit();
			}
		}
		/// <summary>
		/// Children are recognised by full type name. Any running trace aborts the command, while
		/// function-code forms are only counted.
		/// </summary>
		private void New_ToolStripButton_Click(object sender, EventArgs e)
		{
			Form[] mdiChildren = this.MdiChildren;
			int num = 0;
			Form[] array = mdiChildren;
			for (int i = 0; i < array.Length; i++)
			{
				Form form = array[i];
				if (form.GetType().FullName == "J1_Editor.RealTimeTraceForm")
				{
					if (((RealTimeTraceForm)form).GetTraceRunning())
					{
						Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_TraceRunningStart);
						return;
					}
				}
				else if (form.GetType().FullName == "J1_Editor.FuncCodeForm")
				{
					num++;
				}
			}
			// Four or fewer existing function-code forms are allowed, so this command can bring
			// the count to at most five.
			if (num > 4)
			{
				Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_FunccodeOpenDialog);
				return;
			}
			// The returned list is not used. Only an exception matters, and it is taken to mean
			// that no target inverter is available.
			try
			{
				API.GetConnectionInverterList();
			}
			catch
			{
				Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_TargetInverterNotFound);
				return;
			}
			Dialog_Initialization dialog_Initialization = new Dialog_Initialization();
			dialog_Initialization.StartPosition = FormStartPosition.CenterParent;
			// An exception while filling the type box is swallowed, and the dialog still goes on
			// to InitDialog.
			try
			{
				dialog_Initialization.AddComboBox_Type(0);
			}
			catch (Exception ex)
			{
				ex.Message.ToString();
			}
			// The same false value goes to both InitDialog and InitForm, so both work without a
			// drive search.
			bool isDriveSearchInverter = false;
			if (!dialog_Initialization.InitDialog(isDriveSearchInverter))
			{
				Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_FileNotFound);
				dialog_Initialization.Dispose();
				return;
			}
			try
			{
				// A new form is made only when the dialog returns OK with a non-empty path. Cancel
				// simply falls through to disposing the dialog.
				if (dialog_Initialization.ShowDialog() == DialogResult.OK && dialog_Initialization.FilePath != "")
				{
					FuncCodeForm funcCodeForm = new FuncCodeForm();
                    funcCodeForm.Activated += this.ChangeMenu_FuncCodeFormActive;
                    funcCodeForm.NKisyu = dialog_Initialization.InvTypeIndex;
					funcCodeForm.NInitSetVal = dialog_Initialization.SelectTikiIndex;
					funcCodeForm.NVolt = dialog_Initialization.VoltageIndex;
					funcCodeForm.NCapa = dialog_Initialization.CapacityIndex;
					funcCodeForm.NAmpNo = 0;
					funcCodeForm.SaveFilePath = "";
					// The counter moves on for every form created here, even if InitForm later
					// rejects it. For example, a counter of 3 names this form "Function3" and the
					// next attempt gets "Function4".
					funcCodeForm.FormName = "Function" + this.make_funk_cnt.ToString();
					this.make_funk_cnt++;
					// The display name is the path segment after the last backslash, and the full
					// path is stored separately in FileNamePath.
					string[] array2 = dialog_Initialization.FilePath.Split(new char[]
					{
						'\\'
					});
					funcCodeForm.FileName = array2[array2.Length - 1];
					funcCodeForm.FIT_Label_SaveFileData = "";
					funcCodeForm.FileNamePath = dialog_Initialization.FilePath;
					funcCodeForm.NAmpNo = 0;
					int num2 = funcCodeForm.InitForm(0, isDriveSearchInverter);
					// InitForm results: -1 disposes the form silently, 0 shows it as an MDI child,
					// 1 means file not found, and 3 or any other value means an illegal file.
					switch (num2)
					{
					case -1:
						funcCodeForm.Dispose();
						break;
					case 0:
						// Only a form that initialised without error is marked as saved, attached
						// to this window and shown.
						funcCodeForm.IsSaveFile = true;
						funcCodeForm.MdiParent = this;
						funcCodeForm.Show();
						break;
					case 1:
						Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_FileNotFound);
						funcCodeForm.Dispose();
						break;
					default:
						if (num2 == 3)
						{
							Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_IllegalFile);
						}
						else
						{
							Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_IllegalFile);
						}
						funcCodeForm.Dispose();
						break;
					}
				}
				dialog_Initialization.Dispose();
			}
			catch (Exception ex2)
			{
				// Any exception from the dialog or the form setup is shown as an error, and the
				// dialog is disposed on this path too.
				Common.dispError(ex2.Message);
				dialog_Initialization.Dispose();
			}
		}
		/// <summary>
		/// The flag is set first so the generic open warning appears unless a branch below shows
		/// its own warning and clears it. The trace check and the form count match the New command.
		/// </summary>
		private void Open_ToolStripButton_Click(object sender, EventArgs e)
		{
			this.m_bShowFileOpenErrorMessage = true;
			Form[] mdiChildren = this.MdiChildren;
			string initialDirectory = "";
			int num = 0;
			Form[] array = mdiChildren;
			for (int i = 0; i < array.Length; i++)
			{
				Form form = array[i];
				if (form.GetType().FullName == "J1_Editor.RealTimeTraceForm")
				{
					if (((RealTimeTraceForm)form).GetTraceRunning())
					{
						Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_TraceRunningStart);
						return;
					}
				}
				else if (form.GetType().FullName == "J1_Editor.FuncCodeForm")
				{
					num++;
				}
			}
			OpenFileDialog openFileDialog = new OpenFileDialog();
			// The last directory used by a successful open is reused. The program's startup folder
			// is used when no directory has been stored.
			if (FormSource.MainForm.SettingFile.MainSetting.Default.OpenDirectory != null)
			{
				openFileDialog.InitialDirectory = FormSource.MainForm.SettingFile.MainSetting.Default.OpenDirectory;
			}
			else
			{
				openFileDialog.InitialDirectory = Application.StartupPath;
			}
			if (!string.IsNullOrEmpty(initialDirectory))
			{
				openFileDialog.InitialDirectory = initialDirectory;
			}
			bool flag = false;
			// The filter decides which files the user can pick, but the switch below still chooses
			// by extension.
			openFileDialog.Filter = J1_Editor.Properties.Resources.OpenDlg_Filter_All_Loader_Files;
			int nNo;
			string text2;
			string[] array3;
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				// The extension is the text after the last dot, in lower case. A name without a
				// dot gives the whole path, matches no case, leaves flag false and ends in the
				// generic warning.
				string[] array2 = openFileDialog.FileName.Split(new char[]
				{
					'.'
				});
				string text3 = array2[array2.Length - 1].ToLower();
				switch (text3)
				{
				case "fn1":
				case "fnc":
				case "fnl":
				case "fbl":
					{
						// The five-window limit applies only to function-code files. This return
						// skips the generic warning because a specific one was already shown.
						if (num > 4)
						{
							Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_FunccodeOpenDialog);
							openFileDialog.Dispose();
							return;
						}
						// Only the "fbl" extension opens the file as a backup.
						bool isBackUpFile = false;
						if (text3 == "fbl")
						{
							isBackUpFile = true;
						}
						else
						{
							isBackUpFile = false;
						}
						flag = this.FuncCodeForm_Making_Inv_OpenFile(openFileDialog.FileName, isBackUpFile);
						break;
					}
				// For these extensions, the content decides what opens. A valid schedule is tried
				// first. A CSV that is a user-function list gets its own warning. Then the file is
				// checked as a trace in RTM, HIM and TBM order. Anything else gets the
				// not-a-schedule warning. Both warning branches clear the flag so the generic
				// warning is not shown as well.
				case "rt1":
				case "ht1":
				case "tb1":
				case "csv":
				case "rtm":
				case "him":
					if (this.ScheduleForm_IsCorrect(openFileDialog.FileName))
					{
						flag = this.ScheduleForm_Making(openFileDialog.FileName);
						break;
					}
					if (CustomizableLogicUserFunctionCodeList.IsCsvFile(openFileDialog.FileName))
					{
						Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_NotScheduleFile);
						this.m_bShowFileOpenErrorMessage = false;
						flag = false;
						break;
					} else if (RealTimeTraceFileParser.EqualTraceFile(openFileDialog.FileName, TraceMode.RTM))
					{
						flag = this.RealTimeTraceForm_Making(openFileDialog.FileName, RealTimeTraceForm.TRACE_MODE.RTM);
						break;
					}
					else if (RealTimeTraceFileParser.EqualTraceFile(openFileDialog.FileName, TraceMode.HIM))
					{
						flag = this.RealTimeTraceForm_Making(openFileDialog.FileName, RealTimeTraceForm.TRACE_MODE.HIM);
						break;
					}
					else if (RealTimeTraceFileParser.EqualTraceFile(openFileDialog.FileName, TraceMode.TBM))
					{
						flag = this.RealTimeTraceForm_Making(openFileDialog.FileName, RealTimeTraceForm.TRACE_MODE.TBM);
						break;
					}
					else
					{
						Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_NotScheduleFile);
						this.m_bShowFileOpenErrorMessage = false;
						flag = false;
						break;
					}
				// Both customizable-logic extensions open through the same routine with true as
				// its second argument.
				case "cmx":
				case "cml":
					flag = this.CustomizableLogicForm_Making(openFileDialog.FileName, true);
					break;
				default:
					break;
				}
				// Failure also covers unknown extensions, which leave flag false.
				if (!flag)
				{
					if (this.m_bShowFileOpenErrorMessage)
					{
						Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_FileOpen);
					}
					openFileDialog.Dispose();
					return;
				}
				// Joins every path segment except the file name and adds a trailing backslash to
				// each. For example, "C:\work\a.fnc" gives "C:\work\".
				nNo = 0;
				text2 = "";
				array3 = openFileDialog.FileName.ToString().Split(new char[]
				{
					'\\'
				});
				while (nNo < array3.Length - 1)
				{
					text2 = text2 + array3[nNo] + "\\";
					nNo++;
				}
				array3 = openFileDialog.FileName.ToString().Split(new char[]
				{
					'\\'
				});
				while (nNo < array3.Length - 1)
				{
					text2 = text2 + array3[nNo] + "\\";
					nNo++;
				}
				// Storing the folder only after a successful open means the next dialog starts
				// where the last successful file was found.
				FormSource.MainForm.SettingFile.MainSetting.Default.OpenDirectory = text2;
				openFileDialog.Dispose();
				return;
			}
			openFileDialog.Dispose();
		}
		private void EasyMenu_ToolStripButton_Click(object sender, EventArgs e)
		{
			this.EasyMenuForm_Making();
		}
		private void Exit_ToolStripButton_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		private void Version_ToolStripButton_Click(object sender, EventArgs e)
		{
            this.About_ToolStripMenuItem_Click(sender, e);
		}
		private void ComSet_ToolStripButton_Click(object sender, EventArgs e)
		{
			this.openCommunicationDialog();
		}
		private void Schedule_ToolStripButton_Click(object sender, EventArgs e)
		{
			this.ScheduleForm_Making();
		}
		/// <summary>
		/// The TouchPanelFlg setting chooses between the touch-panel and the inverter version of
		/// the function-code form. Both receive true.
		/// </summary>
		private void FuncCode_ToolStripButton_Click(object sender, EventArgs e)
		{
			if (!FormSource.MainForm.SettingFile.MainSetting.Default.TouchPanelFlg)
			{
				this.FuncCodeForm_Making_Inv(true);
				return;
			}
			this.FuncCodeForm_Making_TouchPanel(true);
		}
		/// <summary>
		/// The previous state is read before the button's new state is sent to the API. Turning the
		/// check off from on shows a warning and clears additionalInfo, which removes the
		/// processing flags that the status tick reads.
		/// </summary>
		private void ConnectedCheck_ToolStripButton_Click(object sender, EventArgs e)
		{
			bool check = this.getCheck();
			bool @checked = this.ConnectedCheck_ToolStripButton.Checked;
			API.Loader_Com_ConectCheckSet(@checked);
			if (check && !@checked)
			{
				Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_SelectNotConnectCheck);
				this.additionalInfo.Clear();
			}
		}
		/// <summary>
		/// Function-code forms are checked before trace forms. Both receive this window's shared
		/// page and printer settings, and any other child ignores the command.
		/// </summary>
		private void Print_ToolStripButton_Click(object sender, EventArgs e)
		{
            if (this.IsActive_FuncCodeForm())
            {
                ((FuncCodeForm)this.ActiveMdiChild).Print(this._pageSettings, this._printerSettings);
            }
            else if (this.IsActive_RealTimeTrace())
			{
				((RealTimeTraceForm)this.ActiveMdiChild).Print(this._pageSettings, this._printerSettings);
			}
		}
		private void Save_ToolStripButton_Click(object sender, EventArgs e)
		{
			this.Save_ToolStripMenuItem_Click(sender, e);
		}
		/// <summary>
		/// Same dispatch order as printing, using the same shared settings.
		/// </summary>
		private void PrintPreview_ToolStripButton_Click(object sender, EventArgs e)
		{
            if (this.IsActive_FuncCodeForm())
            {
                ((FuncCodeForm)this.ActiveMdiChild).PrintPreview(this._pageSettings, this._printerSettings);
            }
            else if (this.IsActive_RealTimeTrace())
			{
				((RealTimeTraceForm)this.ActiveMdiChild).PrintPreview(this._pageSettings, this._printerSettings);
			}
		}
		private void Cutout_ToolStripButton_Click(object sender, EventArgs e)
		{
		}
		private void Copy_ToolStripButton_Click(object sender, EventArgs e)
		{
		}
		private void Putting_ToolStripButton_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Mirror of the menu-item handler with the two controls swapped. It keeps the toolbar
		/// button and the menu check in step on success and clears the button on failure.
		/// </summary>
		private void FuncCodeInfo_ToolStripButton_Click(object sender, EventArgs e)
		{
			if (this.FuncCodeInfo_ToolStripButton.Checked)
			{
				if (((FuncCodeForm)this.ActiveMdiChild).NewFuncInfoDialog(false))
				{
					this.FuncCodeInfo_ToolStripMenuItem.Checked = true;
                    return;
				}
				else
				{
					this.FuncCodeInfo_ToolStripButton.Checked = false;
                    return;
				}
			}
			((FuncCodeForm)this.ActiveMdiChild).NewFuncInfoDialog(true);
		}
		private void ConnectedRetrieval_ToolStripButton_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Same action as the retrieval menu item, with the same expectation about the active
		/// child.
		/// </summary>
		private void FuncCodeRetrieval_ToolStripButton_Click(object sender, EventArgs e)
		{
			FuncCodeForm form = (FuncCodeForm)this.ActiveMdiChild;
			if (form != null)
			{
				form.Retrieval_Preparation_FuncCodeForm();
			}
		}
		/// <summary>
		/// Forwards to the real-time trace menu handler, so the two entry points stay identical.
		/// </summary>
		private void RealTime_ToolStripButton_Click(object sender, EventArgs e)
		{
			this.RealTime_ToolStripMenuItem_Click(sender, e);
		}
		private void Historical_ToolStripButton_Click(object sender, EventArgs e)
		{
			this.Historical_ToolStripMenuItem_Click(sender, e);
		}
		private void TraceBack_ToolStripButton_Click(object sender, EventArgs e)
		{
			this.TraceBack_ToolStripMenuItem_Click(sender, e);
		}
		private void MultiMonitor_ToolStripButton_Click(object sender, EventArgs e)
		{
		}
		private void OprMonitor_ToolStripButton_Click(object sender, EventArgs e)
		{
			this.DriveMonitorForm_Making();
		}
		/// <summary>
		/// Switches the trial-run controls to show the main control.
		/// </summary>
		private void TestOpr_ToolStripButton_Click(object sender, EventArgs e)
		{
			TrialRunGlobal.switchControlVisible(TrialRunDef.Control.MainControl);
		}
		/// <summary>
		/// Guarded by the active-form test, so any other active child ignores the command.
		/// </summary>
		private void FuncSafe_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
            if (IsActive_FuncCodeForm())
			{
                ((FuncCodeForm)ActiveMdiChild).FuncSafeUnlock();
            }
		}
		private void Option_ToolStripButton_Click(object sender, EventArgs e)
		{
		}
		private void ConnectSet_ToolStripButton_Click(object sender, EventArgs e)
		{
			this.openConnectionDialog();
		}
		private void CustomizedLogic_ToolStripButton_Click(object sender, EventArgs e)
		{
			this.CustomizableLogicForm_Making();
		}
		/// <summary>
		/// The timer stays stopped while the labels are rebuilt and is started again only after
		/// both updates.
		/// </summary>
		private void timerOnline_Tick(object sender, EventArgs e)
		{
			this.timerOnline.Stop();
			string text = "";
			// The polling thread changes currentConnect and additionalInfo, so each is read once.
			J1_Editor.FormSource.ConnectionForm.ConnectViewDataLine line = this.currentConnect;
			ConnectionStatus status;
			if (line != null)
			{
				// State 2 together with a processing flag for this connection shows the processing
				// text instead of the plain state text. TryGetValue skips an ID that has no
				// entry.
				if (line.nState == 2 && this.additionalInfo.TryGetValue(line.nID, out status) && status.isProcessing)
				{
					text = string.Format(J1_Editor.Properties.Resources.Str_StatusHeader, line.nNo) + J1_Editor.Properties.Resources.Str_StatusConnectedAndProcessing;
				}
				else
				{
					text = string.Format(J1_Editor.Properties.Resources.Str_StatusHeader, line.nNo) + line.getDispState();
				}
				// The online label changes only when a current connection exists. Otherwise it
				// keeps its previous text.
				this.label_OnlineStatus.Text = text;
			}
			// The model name follows whichever child is active, and it is cleared as soon as a
			// non-function-code window is active or none is.
			if (this.IsActive_FuncCodeForm())
			{
				this.labelConnectStatus.Text = ((FuncCodeForm)this.ActiveMdiChild).ModelName;
			}
			else
			{
				this.labelConnectStatus.Text = "";
			}
			this.timerOnline.Start();
		}
	}
}
