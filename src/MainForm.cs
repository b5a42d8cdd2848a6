/*
 * Serves as the main MDI window of the editor. Menu and toolbar handlers act on whichever child is
 * active: function-code forms, real-time trace forms or customizable-logic forms. They also open
 * dialogs and child windows, and most read or write the shared settings object
 * MainSetting.Default. The init helpers attach status-bar hint handlers to every menu and toolbar
 * item, load the recent-file list, and fix which trace features are enabled. ConnectCheckTimerInit
 * starts the online and alarm timers and a background connection-check thread. That thread's UI
 * culture comes from the language the language menu items chose, resolved through the INI file.
 * Print, preview and page setup share one pair of page and printer settings.
 */
using System;
using System.Windows.Forms;
using J1_Editor.Execute.Operation.TrialRun;
using J1_Editor.FormSource.Communication;
using Operability;
using LoaderDoc;

namespace J1_Editor
{
	public partial class MainForm : Form
	{
		private const int LIM_LOADER_CONNECTION_MAX_NUM = 32;

		/// <summary>
		/// Inverter online states run from 0 to 3: unknown, error, online and the "P" online
		/// variant.
		/// </summary>
		private const int ONL_INV_STATE_UNKNOWN = 0;

		private const int ONL_INV_STATE_ERROR = 1;

		private const int ONL_INV_STATE_ONLINE = 2;

		private const int ONL_INV_STATE_ONLINE_P = 3;

		/// <summary>
		/// Inverter status values are single-bit flags (1, 2, 4, 8, 16). The comm-error value 224
		/// is the three higher bits 32 + 64 + 128 combined, so it is meant to be tested as a mask.
		/// </summary>
		private const int LCC_INV_STATUS_ALARM = 1;

		private const int LCC_INV_STATUS_DRIVING = 2;

		private const int LCC_INV_STATUS_PROCESSING = 4;

		private const int LCC_INV_STATUS_DRIVE_OPERATION = 8;

		private const int LCC_INV_STATUS_SPEED_SETTING = 16;

		private const int LCC_INV_STATUS_COMM_ERR = 224;

		/// <summary>
		/// Background thread that runs GetConnectCheck_SubThread. ConnectCheckTimerInit creates it
		/// and sets its UI culture before it starts.
		/// </summary>
		private System.Threading.Thread threadConnectionCheck;

		private FormSource.ConnectionForm.ConnectionApi connectData;

		private int m_nInvIndex;

		private FormSource.ConnectionForm.ConnectViewDataLine currentConnect;

		private bool isLockedConnectionCheck;

		private const string ILM_RT_CONTINUANCE_PROCESSING = "他機能がインバータと通信している可能性があります。\nこの状態でモニタを開始すると、データの取りこぼしが発生します。\nモニタを開始しますか？";
        private int make_funk_cnt;

		private System.Drawing.Bitmap Toolbar_bmp;

		private VGX_Dialog.Dialog_Opening opForm;

		/// <summary>
		/// INI file name and section that ConnectCheckTimerInit uses to map a language code to a
		/// culture name.
		/// </summary>
		private const string INI_XLOADER_PATH = "XLoader.ini";

		private const string INI_SECTION_LANGUAGE = "Language";

		private bool m_bShowFileOpenErrorMessage;

		private int nType;

        private CommunicationViewData dataComm;

        private CommunicationAPI DLL_API;

		private System.ComponentModel.IContainer components;

		private MenuStrip menuStrip;

		private ToolStrip ToolStrip;

		private ToolStripSeparator ToolStripSeparator1;

		private ToolStripSeparator ToolStripSeparator2;

		private ToolStripSeparator ToolStripSeparator3;

		private ToolStripSeparator ToolStripSeparator5;

		private ToolStripMenuItem PageSetup_ToolStripMenuItem;

		private ToolStripMenuItem File_ToolStripMenuItem;

		private ToolStripMenuItem New_ToolStripMenuItem;

		private ToolStripMenuItem Open_ToolStripMenuItem;

		private ToolStripMenuItem Save_ToolStripMenuItem;

		private ToolStripMenuItem SaveAs_ToolStripMenuItem;

		private ToolStripMenuItem Print_ToolStripMenuItem;

		private ToolStripMenuItem PrintPreview_ToolStripMenuItem;

		private ToolStripMenuItem Exit_ToolStripMenuItem;

		private ToolStripMenuItem View_ToolStripMenuItem;

		private ToolStripMenuItem ToolBar_ToolStripMenuItem;

		private ToolStripMenuItem StatusBar_ToolStripMenuItem;

		private ToolStripMenuItem Window_ToolStripMenuItem;

		private ToolStripMenuItem CasCadeToolStripMenuItem;

		private ToolStripMenuItem TileVertical_ToolStripMenuItem;

		private ToolStripMenuItem ArrangeIcons_ToolStripMenuItem;

		private ToolTip ToolTip;

		private ToolStripMenuItem Menu_ToolStripMenuItem;

		private ToolStripMenuItem SetUp_ToolStripMenuItem;

		private ToolStripMenuItem CommSet_ToolStripMenuItem;

		private ToolStripSeparator ToolStripSeparator9;

		private ToolStripButton New_ToolStripButton;

		private ToolStripMenuItem TileHorizontal_ToolStripMenuItem;

		private ToolStripMenuItem Help_ToolStripMenuItem;

		private ToolStripMenuItem About_ToolStripMenuItem;

		private ToolStripMenuItem FuncCodeSet_ToolStripMenuItem;

		private ToolStripSeparator ToolStripSeparator11;

		private ToolStripSeparator ToolStripSeparator12;

		private ToolStripMenuItem Close_ToolStripMenuItem;

		private ToolStripSeparator ToolStripSeparator14;

		private ToolStripMenuItem LatestFile_ToolStripMenuItem;

		private DataGridViewTextBoxColumn Column1;

		private ToolStripMenuItem Main_ToolStripMenuItem;

		private ToolStripMenuItem Edit_ToolStripMenuItem;

		private ToolStripMenuItem Returns_ToolStripMenuItem;

		private ToolStripMenuItem InitialValue_ToolStripMenuItem;

		private ToolStripMenuItem Retrieval_ToolStripMenuItem;

		private ToolStripMenuItem NewWindowToolStripMenuItem;

		private ToolStripButton Open_ToolStripButton;

		private ToolStripButton Save_ToolStripButton;

		private ToolStripButton Exit_ToolStripButton;

		private ToolStripButton EasyMenu_ToolStripButton;

		private ToolStripButton Copy_ToolStripButton;

		private ToolStripButton Putting_ToolStripButton;

		private ToolStripButton ConnectedCheck_ToolStripButton;

		private ToolStripButton ConnectedRetrieval_ToolStripButton;

		private ToolStripButton ConnectSet_ToolStripButton;

		private ToolStripButton Version_ToolStripButton;

		private ToolStripButton FuncCodeRetrieval_ToolStripButton;

		private ToolStripButton FuncCode_ToolStripButton;

		private ToolStripButton RealTime_ToolStripButton;

		private ToolStripButton Historical_ToolStripButton;

		private ToolStripButton MultiMonitor_ToolStripButton;

		private ToolStripButton OprMonitor_ToolStripButton;

		private ToolStripButton TestOpr_ToolStripButton;

		private ToolStripButton ComSet_ToolStripButton;

		private ToolStripSeparator ToolStripSeparator4;

		private ToolStripButton Print_ToolStripButton;

		private ToolStripButton PrintPreview_ToolStripButton;

		private ToolStripButton Cutout_ToolStripButton;

		private StatusStrip statusStrip;

		private ToolStripStatusLabel label_info;

		private Label label_OnlineStatus;

		private Label label_AlarmStatus;

		private ToolStripMenuItem LatestFile1_toolStripMenuItem;

		private ToolStripMenuItem LatestFile2_toolStripMenuItem;

		private ToolStripMenuItem LatestFile4_toolStripMenuItem;

		private ToolStripMenuItem LatestFile3_toolStripMenuItem;

		private ToolStripMenuItem LatestFile5_toolStripMenuItem;

		private ToolStripMenuItem LatestFile6_toolStripMenuItem;

		public ToolStripButton FuncCodeInfo_ToolStripButton;

		public ToolStripMenuItem FuncCodeInfo_ToolStripMenuItem;

		private ToolStripMenuItem MenuConnect_toolStripMenuItem;

		private ToolStripMenuItem Export_ToolStripMenuItem;

		private ToolStripMenuItem FuncCodeFont_ToolStripMenuItem;

		private ToolStripButton TraceBack_ToolStripButton;

		private ToolStripMenuItem FuncCodeModeChange_ToolStripMenuItem;

		private ToolStripMenuItem VGXMode_ToolStripMenuItem;

		private ToolStripMenuItem VG5Mode_ToolStripMenuItem;

		private Timer timerAlarm;

		private Timer timerOnline;

		private TrialRunMainControl trialRunMainControl;

		private ToolStripButton CustomizableLogic_ToolStripButton;

		private TrialRunTerminalControl trialRunTerminalControl;

		private ToolStripButton Schedule_ToolStripButton;

		private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;

		private ToolStripButton CustomizableLogic_ToolBox_ToolStripButton;

		private ToolStripSeparator toolStripSeparator15;

		private ToolStripButton CustomizableLogic_Compare_ToolStripButton;

		private ToolStripButton CustomizableLogic_FunctionCode_ToolStripButton;

		private ToolStripButton CustomizableLogic_WriteToInverter_ToolStripButton;

		private ToolStripButton CustomizableLogic_Monitor_ToolStripButton;

		private ToolStripButton CustomizableLogic_Tree_ToolStripButton;

		private ToolStripButton CustomizableLogic_Output_ToolStripButton;

		private ToolStripButton CustomizableLogic_StepNo_ToolStripButton;

		private ToolStripButton CustomizableLogic_U00StartStop_ToolStripButton;

		private ToolStripButton CustomizableLogic_TraceMonitor_ToolStripButton;

		private ToolStripSeparator toolStripSeparator16;

		private ToolStripSeparator toolStripSeparator17;

		private ToolStripSeparator toolStripSeparator18;

		private ToolStripButton CustomizableLogic_Search_ToolStripButton;

		private ToolStripMenuItem Exist_ToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator19;

		private ToolStripButton CustomizableLogic_UserFunction_ToolStripButton;

		private ToolStripMenuItem ListEdit_ToolStripMenuItem;

		private ToolStripMenuItem CsvImport_ToolStripMenuItem;

		private ToolStripMenuItem CsvExport_ToolStripMenuItem;

		private Label labelConnectStatus;

        /// <summary>
        /// Passes the address of a stack local to the native loader API, which fills it in. If the
        /// API leaves it untouched, the result stays false.
        /// </summary>
        public unsafe bool getCheck()
		{
			bool value = false;
			API.Loader_Com_ConectCheckGet(&value);
			return value;
		}

		/// <summary>
		/// Same pattern as getCheck, but for the check interval. The result is 0 if the API writes
		/// nothing.
		/// </summary>
		public unsafe int getCheckInterval()
		{
			int value = 0;
			API.Loader_Com_ConectCheckIntervalGet(&value);
			return value;
		}

		private void ToolBarEventInit()
		{
			AddMouseEvent(ToolStrip.Items);
		}

		/// <summary>
		/// Clears the status hint when the whole menu deactivates, not only on each item's
		/// MouseLeave. It then hooks every menu item recursively.
		/// </summary>
		private void MainMenuEventInit()
		{
			menuStrip.MenuDeactivate += new EventHandler(ClearInformationToStatusLabelAtMouseLeaveMenu);
			AddMouseEvent(menuStrip.Items);
		}

		/// <summary>
		/// Must run once. A second call would create and start another checking thread.
		/// </summary>
		private void ConnectCheckTimerInit()
		{
			connectData = new FormSource.ConnectionForm.ConnectionApi();
			// The toolbar toggle mirrors the connection-check flag currently held by the loader
			// API.
			ConnectedCheck_ToolStripButton.Checked = getCheck();
			// The online timer ticks every 1000 ms. The alarm timer keeps its designer interval.
			timerOnline.Interval = 1000;
			timerOnline.Start();
			timerAlarm.Start();
			threadConnectionCheck = new System.Threading.Thread(GetConnectCheck_SubThread);
			string text = "";
			// SelectLanguage is what the language menu items write. It becomes the active Language
			// only here, so a menu choice takes effect the next time this runs.
			FormSource.MainForm.SettingFile.MainSetting.Default.Language = FormSource.MainForm.SettingFile.MainSetting.Default.SelectLanguage;
			// The INI file is resolved against the executable's startup folder, not the current
			// directory.
			CIniReadCustom cIniReadCustom = new CIniReadCustom(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "XLoader.ini"));
			// Looks up the language code as a key in the Language section. A non-empty value is
			// used directly as the culture name.
			string iniString = cIniReadCustom.GetIniString("Language", FormSource.MainForm.SettingFile.MainSetting.Default.Language);
			if (iniString != "")
			{
				text = iniString;
			}
			else
			{
				// Fallback mapping when the INI has no entry. "ja" becomes "ja-JP" and "us"
				// becomes "en". Any other code becomes "en", and the setting is rewritten to "en"
				// so later code sees a known value.
				switch (FormSource.MainForm.SettingFile.MainSetting.Default.Language)
				{
					case "ja":
						text = "ja-JP";
						break;
					case "us":
						text = "en";
						break;
					default:
						text = "en";
						FormSource.MainForm.SettingFile.MainSetting.Default.Language = "en";
						break;
				}
			}
			// The culture must be assigned before Start. It governs which localized resources the
			// checking thread loads.
			threadConnectionCheck.CurrentUICulture = new System.Globalization.CultureInfo(text, useUserOverride: true);
			threadConnectionCheck.Start();
		}

		/// <summary>
		/// Walks the item tree depth-first. Any drop-down item has its children hooked too, so
		/// nested submenus get hints at every level. Each call adds handlers again, so it must not
		/// run twice on the same items.
		/// </summary>
		private void AddMouseEvent(ToolStripItemCollection items)
		{
			foreach (ToolStripItem item in items)
			{
				item.MouseEnter += new EventHandler(DispInformationToStatusLabelAtMouseEnterMenu);
				item.MouseLeave += new EventHandler(ClearInformationToStatusLabelAtMouseLeaveMenu);
				if (item is ToolStripDropDownItem)
				{
					AddMouseEvent(((ToolStripDropDownItem)(object)item).DropDownItems);
				}
			}
		}

		/// <summary>
		/// Availability of the parent "recent files" menu is threaded through six calls. It starts
		/// as true, each LatestFileSet receives the previous result and returns the new one, and
		/// the value after the sixth call decides whether the parent menu shows. Each slot also
		/// gets its numbered prefix "&amp;1 " through "&amp;6 ".
		/// </summary>
		private void LatestFileInit()
		{
			LatestFile_ToolStripMenuItem.Available = true;
			LatestFile_ToolStripMenuItem.Available = LatestFileSet(LatestFile1_toolStripMenuItem, FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_1, LatestFile_ToolStripMenuItem.Available, "&1 ");
			LatestFile_ToolStripMenuItem.Available = LatestFileSet(LatestFile2_toolStripMenuItem, FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_2, LatestFile_ToolStripMenuItem.Available, "&2 ");
			LatestFile_ToolStripMenuItem.Available = LatestFileSet(LatestFile3_toolStripMenuItem, FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_3, LatestFile_ToolStripMenuItem.Available, "&3 ");
			LatestFile_ToolStripMenuItem.Available = LatestFileSet(LatestFile4_toolStripMenuItem, FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_4, LatestFile_ToolStripMenuItem.Available, "&4 ");
			LatestFile_ToolStripMenuItem.Available = LatestFileSet(LatestFile5_toolStripMenuItem, FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_5, LatestFile_ToolStripMenuItem.Available, "&5 ");
			LatestFile_ToolStripMenuItem.Available = LatestFileSet(LatestFile6_toolStripMenuItem, FormSource.MainForm.SettingFile.MainSetting.Default.LatestFile_6, LatestFile_ToolStripMenuItem.Available, "&6 ");
		}

		/// <summary>
		/// Each document object is created, loaded and disposed in turn.
		/// </summary>
		private void GetConnectInfo()
		{
			ConnectDoc connectDoc = new ConnectDoc();
			connectDoc.getConnectInfo();
			connectDoc.Dispose();
			MainDoc mainDoc = new MainDoc();
			mainDoc.getSettingInfo();
			// The feature flags are fixed local values, so what getSettingInfo loaded does not
			// change them here. Function code and trace-back are enabled; real-time and historical
			// trace are disabled. Each flag is written both to the settings and to its toolbar
			// button or menu item, which keeps the two in step.
			bool flag = true;
			bool traceEnable = false;
			bool enable = false;
			bool traceBackEnable = true;
			FormSource.MainForm.SettingFile.MainSetting.Default.FuncCodeEnable = flag;
			FuncCode_ToolStripButton.Enabled = flag;
			FuncCodeSet_ToolStripMenuItem.Enabled = flag;
			FormSource.MainForm.SettingFile.MainSetting.Default.RealTraceEnable = traceEnable;
			RealTime_ToolStripButton.Enabled = traceEnable;
			FormSource.MainForm.SettingFile.MainSetting.Default.HistTraceEnable = enable;
			Historical_ToolStripButton.Enabled = enable;
			FormSource.MainForm.SettingFile.MainSetting.Default.TraceBackEnable = traceBackEnable;
			TraceBack_ToolStripButton.Enabled = traceBackEnable;
			mainDoc.Dispose();
		}

		/// <summary>
		/// Registry subkey path under which the install is looked up.
		/// </summary>
		private string GetInstallRegistKey()
		{
			return "SOFTWARE\\Brilanix Electric\\J1 Editor";
		}

		private string GetInstallApplicatioName()
		{
			// The trailing newline is part of the returned name.
			return "J1 Editor\n";
		}

		/// <summary>
		/// Shared page settings used by print, print preview and the page setup dialog.
		/// </summary>
		public System.Drawing.Printing.PageSettings PageSettings
		{
			get
			{
				return _pageSettings;
			}
			set
			{
				_pageSettings = value;
			}
		}

		/// <summary>
		/// Shared printer settings, paired with PageSettings for every print path.
		/// </summary>
		public System.Drawing.Printing.PrinterSettings PrinterSettings
		{
			get
			{
				return _printerSettings;
			}
			set
			{
				_printerSettings = value;
			}
		}

		/// <summary>
		/// The three checks below are separate ifs, not else-ifs. Each one dispatches save-as to
		/// its own kind of active child.
		/// </summary>
		private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string[] array = null;
			if (IsActive_FuncCodeForm())
			{
				FuncCodeForm funcCodeForm = (FuncCodeForm)(object)ActiveMdiChild;
				// A failed validation aborts the save without showing a dialog from here.
				if (!funcCodeForm.Validate(flgDocSave: false))
				{
					return;
				}
				// Only when the user confirmed a name does the form become clean and take on the
				// file name. For example, "C:\\data\\pump.fn1" split on backslashes gives
				// "pump.fn1", and the title becomes "J1 Editor - pump.fn1".
				if (funcCodeForm.FileSaveToName())
				{
					array = funcCodeForm.SaveFilePath.Split('\\');
					funcCodeForm.IsSaveFile = false;
					funcCodeForm.FuncCodeName = array[array.Length - 1];
					base.Text = (base.Text = "J1 Editor - " + funcCodeForm.FuncCodeName);
				}
			}
			if (IsActive_RealTimeTrace())
			{
				((RealTimeTraceForm)(object)ActiveMdiChild).TraceSaveAs(flgTraceSave: false);
			}
			if (IsActive_CustomizableLogicForm())
			{
				GetActivateCustomizableLogicForm().SaveAs();
			}
		}

		private void CsvExport_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (IsActive_FuncCodeForm())
			{
				// Export happens only for a function-code child. A false result is reported as a
				// warning.
				bool flag = ((FuncCodeForm)(object)ActiveMdiChild).CsvExport();
				if (!flag)
				{
					Common.dispWarning(Properties.Resources.WarnMsg_FailureExport);
				}
			}
		}

		private void CsvImport_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			// Starts in the last directory used for opening, or in the user's documents folder
			// when none is stored.
			if (FormSource.MainForm.SettingFile.MainSetting.Default.OpenDirectory != null)
			{
				openFileDialog.InitialDirectory = FormSource.MainForm.SettingFile.MainSetting.Default.OpenDirectory;
			}
			else
			{
				openFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			}
			openFileDialog.Filter = Properties.Resources.OpenDlg_Filter_CSV_Files_Name + Properties.Resources.OpenDlg_Filter_CSV_Files_Filter;
			// The dialog is disposed on every exit path below, including cancel and failure.
			if (openFileDialog.ShowDialog(this) != DialogResult.OK)
			{
				openFileDialog.Dispose();
				return;
			}
			// The extension check takes the text after the last dot, compared case-insensitively.
			// "a.b.CSV" passes. A name with no dot compares the whole name and is rejected.
			string[] array = openFileDialog.FileName.Split('.');
			if (array[array.Length - 1].ToLower() != "csv")
			{
				Common.dispWarning(Properties.Resources.WarnMsg_FailureImport);
				openFileDialog.Dispose();
				return;
			}
			// A failed import leaves the stored open directory unchanged.
			if (!FuncCodeForm_CsvImport(openFileDialog.FileName))
			{
				openFileDialog.Dispose();
				return;
			}
			// Rebuilds the folder by joining every path segment except the last, each followed by
			// a backslash. "C:\\work\\x.csv" yields "C:\\work\\", which is stored for the next
			// dialog.
			int num = 0;
			string text = "";
			array = openFileDialog.FileName.ToString().Split('\\');
			while (num < array.Length - 1)
			{
				text = text + array[num] + "\\";
				num++;
			}
			FormSource.MainForm.SettingFile.MainSetting.Default.OpenDirectory = text;
			openFileDialog.Dispose();
		}

		private void Close_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (ActiveMdiChild != null)
			{
				ActiveMdiChild.Close();
			}
		}

		private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void MainToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The menu item's Checked state is the source of truth; the toolbar simply follows it.
			ToolStrip.Visible = Main_ToolStripMenuItem.Checked;
		}

		private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The strip and each status label follow the same Checked value, so they are hidden or
			// shown together.
			statusStrip.Visible = StatusBar_ToolStripMenuItem.Checked;
			label_info.Visible = StatusBar_ToolStripMenuItem.Checked;
			label_OnlineStatus.Visible = StatusBar_ToolStripMenuItem.Checked;
			label_AlarmStatus.Visible = StatusBar_ToolStripMenuItem.Checked;
			labelConnectStatus.Visible = StatusBar_ToolStripMenuItem.Checked;
		}

		/// <summary>
		/// Returns one more than the largest FormNumber among function-code children with the same
		/// FormName. The search starts at 1, so with no matches the result is 2. With matches
		/// numbered 1 and 3 it is 4.
		/// </summary>
		private int getNewFormNumber(string formName)
		{
			int num = 1;
			System.Windows.Forms.Form[] mdiChildren = MdiChildren;
			foreach (System.Windows.Forms.Form form in mdiChildren)
			{
				if (form is FuncCodeForm)
				{
					FuncCodeForm funcCodeForm = (FuncCodeForm)(object)form;
					if (!(formName != funcCodeForm.FormName))
					{
						int formNumber = funcCodeForm.FormNumber;
						if (num < formNumber)
						{
							num = formNumber;
						}
					}
				}
			}
			return num + 1;
		}

		/// <summary>
		/// Clones the active function-code window into a new child that shares its data settings.
		/// </summary>
		private void NewWindowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int num = 0;
			System.Windows.Forms.Form[] mdiChildren = MdiChildren;
			foreach (System.Windows.Forms.Form form in mdiChildren)
			{
				// Children are matched by full type name. Any running real-time trace blocks
				// opening a new window.
				if (form.GetType().FullName == "J1_Editor.RealTimeTraceForm")
				{
					if (((RealTimeTraceForm)(object)form).GetTraceRunning())
					{
						Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
						return;
					}
				}
				else if (form.GetType().FullName == "J1_Editor.FuncCodeForm")
				{
					num++;
				}
			}
			// Five or more open function-code children refuse another window.
			if (num > 4)
			{
				Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
				return;
			}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// This cast requires the active child to be a FuncCodeForm.
			FuncCodeForm funcCodeForm = (FuncCodeForm)(object)ActiveMdiChild;
			// An unnumbered source becomes window 1 and gets its title refreshed. That way the
			// clone, numbered by getNewFormNumber, comes out as 2 or higher.
			if (funcCodeForm.FormNumber == 0)
			{
				funcCodeForm.FormNumber = 1;
				funcCodeForm.Text = funcCodeForm.FormTitle;
			}
			FuncCodeForm funcCodeForm2 = new FuncCodeForm();
			funcCodeForm2.Activated += ChangeMenu_FuncCodeFormActive;
			// The clone copies the source's model, voltage, capacity, initial-value, amp-number
			// and file-path settings before CreateNewWindow builds it from the source.
			funcCodeForm2.FormName = funcCodeForm.FormName;
			funcCodeForm2.FormNumber = getNewFormNumber(funcCodeForm.FormName);
			funcCodeForm2.NKisyu = funcCodeForm.NKisyu;
			funcCodeForm2.NVolt = funcCodeForm.NVolt;
			funcCodeForm2.NCapa = funcCodeForm.NCapa;
			funcCodeForm2.NInitSetVal = funcCodeForm.NInitSetVal;
			funcCodeForm2.SaveFilePath = funcCodeForm.SaveFilePath;
			funcCodeForm2.NAmpNo = funcCodeForm.NAmpNo;
			// A result of -1 means creation failed, and the unused form is disposed. Otherwise it
			// joins this MDI parent and is shown.
			if (funcCodeForm2.CreateNewWindow(funcCodeForm) == -1)
			{
				funcCodeForm2.Dispose();
				funcCodeForm2 = null;
			}
			else
			{
				funcCodeForm2.MdiParent = this;
				funcCodeForm2.Show();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			base.LayoutMdi(MdiLayout.Cascade);
		}

		private void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			base.LayoutMdi(MdiLayout.TileVertical);
		}

		private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			base.LayoutMdi(MdiLayout.TileHorizontal);
		}

		private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			base.LayoutMdi(MdiLayout.ArrangeIcons);
		}

		private void EasyMenuToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EasyMenuForm_Making();
		}

		private void CommunicationSettingCToolStripMenuItem_Click(object sender, EventArgs e)
		{
			openCommunicationDialog();
		}

		/// <summary>
		/// Uses the same guards as the new-window command: no running real-time trace and at most
		/// four open function-code children.
		/// </summary>
		private void FuncCodeSet_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.Form[] mdiChildren = MdiChildren;
			int num = 0;
			foreach (System.Windows.Forms.Form form in mdiChildren)
			{
				if (form.GetType().FullName == "J1_Editor.RealTimeTraceForm")
				{
					if (((RealTimeTraceForm)(object)form).GetTraceRunning())
					{
						Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
						return;
					}
				}
				else if (form.GetType().FullName == "J1_Editor.FuncCodeForm")
				{
					num++;
				}
			}
			if (num > 4)
			{
				Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
				return;
			}
			// The touch-panel flag chooses which kind of function-code window is built.
			if (!FormSource.MainForm.SettingFile.MainSetting.Default.TouchPanelFlg)
			{
				FuncCodeForm_Making_Inv(true);
			}
			else
			{
				FuncCodeForm_Making_TouchPanel(true);
			}
		}

		/// <summary>
		/// Acts only when the mode is not already 0. The check marks follow the value read back
		/// after setting it, so they show the actual mode even if the set did not take effect.
		/// </summary>
		private void VGXMode_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (GetVGXModeValue() != 0)
			{
				SetVGXModeValue(0);
				if (GetVGXModeValue() == 1)
				{
					VG5Mode_ToolStripMenuItem.Checked = true;
					VGXMode_ToolStripMenuItem.Checked = false;
				}
				else
				{
					VGXMode_ToolStripMenuItem.Checked = true;
					VG5Mode_ToolStripMenuItem.Checked = false;
				}
			}
		}

		/// <summary>
		/// Mirror of the VGX handler for mode 1. It likewise sets the marks from the value read
		/// back.
		/// </summary>
		private void VG5Mode_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (GetVGXModeValue() != 1)
			{
				SetVGXModeValue(1);
				if (GetVGXModeValue() == 1)
				{
					VG5Mode_ToolStripMenuItem.Checked = true;
					VGXMode_ToolStripMenuItem.Checked = false;
				}
				else
				{
					VGXMode_ToolStripMenuItem.Checked = true;
					VG5Mode_ToolStripMenuItem.Checked = false;
				}
			}
		}

		private void Japanese_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Stores only the selection. ConnectCheckTimerInit later copies it into Language and
			// maps "ja" to "ja-JP".
			FormSource.MainForm.SettingFile.MainSetting.Default.SelectLanguage = "ja";
		}

		private void English_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// "us" maps to the "en" culture in ConnectCheckTimerInit.
			FormSource.MainForm.SettingFile.MainSetting.Default.SelectLanguage = "us";
		}

		private void RegionSpec_ToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The clicked item is marked checked, and its display text is saved as the region setting.
		/// </summary>
		private void regionSpec_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
			toolStripMenuItem.Checked = true;
			FormSource.MainForm.SettingFile.MainSetting.Default.RegionSpecText = toolStripMenuItem.Text;
		}

		private void ConnSearch_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void DateTime_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Shown modally and disposed once closed.
			VGX_Dialog.Dialog_InvDateTime dialog_InvDateTime = new VGX_Dialog.Dialog_InvDateTime();
			dialog_InvDateTime.ShowDialog();
			dialog_InvDateTime.Dispose();
		}

		private void RealTime_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Each trace command opens a trace form with an empty first argument and its own mode:
			// RTM here, HIM for historical, TBM for trace-back.
			RealTimeTraceForm_Making("", RealTimeTraceForm.TRACE_MODE.RTM);
		}

		/// <summary>
		/// Printing goes to whichever supported child is active, using the shared page and printer
		/// settings. Any other active child is ignored.
		/// </summary>
		private void Print_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (IsActive_FuncCodeForm())
			{
				((FuncCodeForm)(object)ActiveMdiChild).Print(_pageSettings, _printerSettings);
			}
			else if (IsActive_RealTimeTrace())
			{
				((RealTimeTraceForm)(object)ActiveMdiChild).Print(_pageSettings, _printerSettings);
			}
		}

		private void PrintPreview_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (IsActive_FuncCodeForm())
			{
				((FuncCodeForm)(object)ActiveMdiChild).PrintPreview(_pageSettings, _printerSettings);
			}
			else if (IsActive_RealTimeTrace())
			{
				((RealTimeTraceForm)(object)ActiveMdiChild).PrintPreview(_pageSettings, _printerSettings);
			}
		}

		private void PageSetup_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The dialog is seeded with the shared settings and minimum margins. Its results are
			// copied back only when the user presses OK.
			PageSetupDialog pageSetupDialog = new PageSetupDialog();
			pageSetupDialog.EnableMetric = true;
			pageSetupDialog.PageSettings = _pageSettings;
			pageSetupDialog.PrinterSettings = _printerSettings;
			pageSetupDialog.MinMargins = _minMargins;
			pageSetupDialog.ShowHelp = true;
			if (pageSetupDialog.ShowDialog() == DialogResult.OK)
			{
				_pageSettings = pageSetupDialog.PageSettings;
				_printerSettings = pageSetupDialog.PrinterSettings;
			}
			pageSetupDialog.Dispose();
		}

		private void Save_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string[] array = null;
			if (IsActive_FuncCodeForm())
			{
				FuncCodeForm funcCodeForm = (FuncCodeForm)(object)ActiveMdiChild;
				if (!funcCodeForm.Validate(flgDocSave: false))
				{
					return;
				}
				// A function code with no path yet, or one loaded from a .FN1 file (any letter
				// case), goes through the save-as naming path. Any other path is overwritten in
				// place.
				if (funcCodeForm.SaveFilePath == "" || System.IO.Path.GetExtension(funcCodeForm.SaveFilePath).Equals(".FN1", StringComparison.OrdinalIgnoreCase))
				{
					if (funcCodeForm.FileSaveToName())
					{
						array = funcCodeForm.SaveFilePath.Split('\\');
						funcCodeForm.IsSaveFile = false;
						funcCodeForm.FuncCodeName = array[array.Length - 1];
						base.Text = (base.Text = "J1 Editor - " + funcCodeForm.FuncCodeName);
					}
				}
				else
				{
					// Overwriting keeps the existing name and title and only clears the modified
					// flag.
					funcCodeForm.OverwriteSaveFuncCode(funcCodeForm.SaveFilePath);
					funcCodeForm.IsSaveFile = false;
				}
			}
			if (IsActive_RealTimeTrace())
			{
				((RealTimeTraceForm)(object)ActiveMdiChild).TraceSaveOverWrite();
			}
			if (IsActive_CustomizableLogicForm())
			{
				GetActivateCustomizableLogicForm().Save();
			}
		}

		private void Historical_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RealTimeTraceForm_Making("", RealTimeTraceForm.TRACE_MODE.HIM);
		}

		private void TraceBack_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RealTimeTraceForm_Making("", RealTimeTraceForm.TRACE_MODE.TBM);
		}

		private void MultiMonitor_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void CustomizedLogic_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CustomizableLogicForm_Making();
		}

		private void DrivingMonitor_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DriveMonitorForm_Making();
		}

		private void TrialRun_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void TrialRun_Drive_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Switches the shared trial-run view to the main drive control. The terminal command
			// below switches to the terminal control instead.
			TrialRunGlobal.switchControlVisible(TrialRunDef.Control.MainControl);
		}

		private void TrialRun_Terminal_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TrialRunGlobal.switchControlVisible(TrialRunDef.Control.TerminalControl);
		}

		private void Option_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}
	}
}
