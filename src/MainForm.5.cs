/*
 * Creates, reuses and guards the MDI child windows of the main editor form: function code editors,
 * real-time, historical and trace-back trace windows, the drive monitor, schedule windows and
 * customizable logic windows, plus the connection and communication dialogs. Most entry points
 * first scan MdiChildren by type full name. That scan can refuse the call while a trace is
 * running, reuse a window that is already open, or compute a flag that is passed to a dialog. A
 * new child gets an Activated handler that switches the menus, is given this form as MdiParent,
 * and is then shown. MainSetting.Default.CurrentInv is shared state: setCurrentInv and
 * RealTimeTraceForm_Making write it, and a trace window is created only when it names an installed
 * model.
 */
using CsPcUI;
using J1_Editor.FormSource;
using J1_Editor.FormSource.Communication;
using J1_Editor.FormSource.Communication.TouchPanel;
using J1_Editor.FormSource.ConnectionForm;
using J1_Editor.FormSource.DriveMonitor;
using J1_Editor.FormSource.FunctionCode;
using J1_Editor.FormSource.MainForm;
using J1_Editor.FormSource.MainForm.SettingFile;
using J1_Editor.FormSource.RealTimeTrace;
using J1_Editor.FormSource.RealTimeTrace.Dialog;
using J1_Editor.Properties;
using LoaderDoc;
using Operability;
using J1_Editor.Resource;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VGX_Dialog;
using WeifenLuo.WinFormsUI.Docking;
using Wrap;

namespace J1_Editor {
	public partial class MainForm : Form {

		#region ファンクションコードの作成
		/// <summary>
		/// ファンクションコードの作成(タッチパネルから読み出し)
		/// </summary>
		public unsafe bool FuncCodeForm_Making_TouchPanel(bool flg) {
			// Counts the function code windows already open; the loop aborts with a warning as
			// soon as any real-time trace window reports that it is tracing.
			int nFuncCodeCnt = 0;
			foreach (Form child in this.MdiChildren) {
				if (child.GetType().FullName == "J1_Editor.RealTimeTraceForm") {
					if (((RealTimeTraceForm)child).GetTraceRunning()) {
						Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
						return false;
					}
				}
				else if (child.GetType().FullName == "J1_Editor.FuncCodeForm") {
					nFuncCodeCnt++;
				}
			}
			// Five or more open function code windows block a new one; with four open, a fifth may
			// still be created.
			if (nFuncCodeCnt > 4) {
				Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
				return false;
			}

			int nInvNo = -1;
			// When flg is false nothing is created, and the method still returns true once the
			// checks above pass.
			if (flg) {
				#region 目標ドロップリストの取得
				Dialog_FileOrTouch dlg_file_touch_panel = new Dialog_FileOrTouch();
				dlg_file_touch_panel.StartPosition = FormStartPosition.CenterParent;
				try	{
					// If the connected inverter list cannot be read, the method stops before the
					// dialog is shown; otherwise the list fills the dialog's target drop-down.
					string[] get_ary = API.GetConnectionInverterList();
					dlg_file_touch_panel.SetTargetInverterList(get_ary);
				}catch{
					Common.dispWarning(Properties.Resources.WarnMsg_FileNotFound);
					return false;
				}
				// The API writes the current connection number through the pointer, and that
				// number preselects the dialog's inverter; nInvNo stays -1 if nothing is written.
				API.Loader_Func_ConnectionNo_Get(&nInvNo);
				dlg_file_touch_panel.SetInvNum(nInvNo);
				#endregion
				
				dlg_file_touch_panel.ShowDialog();
				// The chosen drop-down index becomes NAmpNo of whichever form is built below.
				// ButtonState selects one of the three branches; any other value creates nothing
				// and falls through to return true.
				int nSelInvIndex = dlg_file_touch_panel.ComboBox_INV_Target_index;
				int buttonState = dlg_file_touch_panel.ButtonState;
				// タッチパネル読み込みなしの場合
				if (buttonState == 0) {
					Dialog_Initialization dlg = new Dialog_Initialization();
					dlg.StartPosition = FormStartPosition.CenterParent;
					dlg.AddComboBox_Type(0);
					if (dlg.ShowDialog() == DialogResult.OK) {
						// An empty FilePath from the initialization dialog means no form is
						// created, even after OK.
						if (dlg.FilePath != "") {
							FuncCodeForm fm = new FuncCodeForm();
							fm.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);
							fm.NKisyu = dlg.InvTypeIndex;
							fm.NInitSetVal = dlg.SelectTikiIndex;
							fm.NVolt = dlg.VoltageIndex;
							fm.NCapa = dlg.CapacityIndex;
							fm.NAmpNo = nSelInvIndex;
							fm.SaveFilePath = "";
							// make_funk_cnt is shared with the controller branch, so each
							// generated name gets the next number. It advances before InitForm
							// runs, so an init that fails still uses up a number.
							fm.FormName = "Function" + make_funk_cnt;
							make_funk_cnt++;
							// FileName is the last backslash-separated segment of the path, e.g.
							// C:\work\a.dat gives a.dat.
							string[] s = dlg.FilePath.Split('\\');
							fm.FileName = s[s.Length - 1];
							fm.FIT_Label_SaveFileData = "";
							fm.FileNamePath = dlg.FilePath;
							fm.NAmpNo = nSelInvIndex;
							// Only err_None attaches and shows the form; every error code disposes
							// it, and err_File_Verification does so without any message here.
							int ret = (int)fm.InitForm((int)FormSource.FunctionCode.FuncCodeForm.EditFromMode.MAKE_FUNCCODE_NEW_FILE, false);
							switch (ret) {
							case (int)FormSource.FunctionCode.FuncCodeForm.st_Function_Err.err_None:
								fm.IsSaveFile = true;
								fm.MdiParent = this;
								fm.Show();
								break;
							case (int)FormSource.FunctionCode.FuncCodeForm.st_Function_Err.err_FilePath_No_Exist:
								Common.dispWarning(Properties.Resources.WarnMsg_FileNotFound);
								fm.Dispose();
								break;
							case (int)FormSource.FunctionCode.FuncCodeForm.st_Function_Err.err_Illegal_File:
								Common.dispWarning(Properties.Resources.WarnMsg_IllegalFile);
								fm.Dispose();
								break;
							case (int)FormSource.FunctionCode.FuncCodeForm.st_Function_Err.err_File_Verification:
								fm.Dispose();
								break;
							default:
								Common.dispWarning(Properties.Resources.WarnMsg_IllegalFile);
								fm.Dispose();
								break;
							}
						}
					}
					dlg.Dispose();
				}
				else if (buttonState == 1) { // 「ファイルから作成」の場合
					#region ファイルダイアログの作成とファイル取得
					// The file dialog starts in the directory remembered from the last open, or in
					// the user's Personal folder when no directory is stored.
					OpenFileDialog thisDialog = new OpenFileDialog();
					string retFilePath = "";
					//前回の設定を引継ぐ
					if (MainSetting.Default.OpenDirectory != null)
					{
						thisDialog.InitialDirectory = MainSetting.Default.OpenDirectory;
					}
					else
					{
						thisDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					}
					thisDialog.Filter = Properties.Resources.OpenDlg_Filter_All_Files + "(*.*)|*.*";
					thisDialog.RestoreDirectory = true;
					thisDialog.CheckFileExists = true;
					thisDialog.CheckPathExists = true;
					//ダイアログを表示する
					if (thisDialog.ShowDialog() == DialogResult.OK)	{
						retFilePath = thisDialog.FileName;
					}
					else {
						dlg_file_touch_panel.Dispose();
						thisDialog.Dispose();
						return false;
					}

					// Rebuilds the directory by joining every segment except the last, each
					// followed by a backslash, and stores it for the next open; e.g. C:\work\a.dat
					// gives C:\work\.
					int i = 0;
					string strOldPath = "";
					string[] strOldPath2 = thisDialog.FileName.ToString().Split('\\');
					for (i = 0; i < strOldPath2.Length - 1; i++){
						strOldPath += strOldPath2[i] + "\\";
					}
					MainSetting.Default.OpenDirectory = strOldPath;
					thisDialog.Dispose();

					string strName = retFilePath;

					#endregion
					///ファイル名の切り出し
					string[] str = strName.Split('\\');
					strName = str[str.Length - 1];
					// The form is named after the file itself rather than a generated Function
					// number, so make_funk_cnt is not changed in this branch.
					FuncCodeForm fm = new FuncCodeForm();
					fm.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);
					fm.FormName = strName;
					fm.SaveFilePath = retFilePath;
					fm.NAmpNo = nSelInvIndex;
					// In this branch a missing path and any unknown code are both reported as an
					// unsupported extension, unlike the mapping in the new-file branch.
					int ret = (int)fm.InitForm((int)FormSource.FunctionCode.FuncCodeForm.EditFromMode.MAKE_FUNCCODE_OPEN_FILE, false);
					switch (ret) {
					case (int)FormSource.FunctionCode.FuncCodeForm.st_Function_Err.err_None:
						fm.SaveFilePath = retFilePath;
						str = retFilePath.Split('\\');
						fm.IsSaveFile = false;
						fm.FuncCodeName = str[str.Length - 1];
						fm.MdiParent = this;
						fm.Show();
						break;
					case (int)FormSource.FunctionCode.FuncCodeForm.st_Function_Err.err_FilePath_No_Exist:
						fm.Dispose();
						Common.dispWarning(Properties.Resources.WarnMsg_UncorrespondenceExtention);
						break;
					case (int)FormSource.FunctionCode.FuncCodeForm.st_Function_Err.err_Illegal_File:
						fm.Dispose();
						Common.dispWarning(Properties.Resources.WarnMsg_FailureOpenSaveFile);
						break;
					case (int)FormSource.FunctionCode.FuncCodeForm.st_Function_Err.err_File_Verification:
						fm.Dispose();
						break;
					default:
						fm.Dispose();
						Common.dispWarning(Properties.Resources.WarnMsg_UncorrespondenceExtention);
						break;
					}
				}
				else if (buttonState == 2) {   // 「コントローラから作成」の場合
					// A form read from the controller gets a generated name, which also becomes
					// its FuncCodeName once it opens.
					FuncCodeForm fm = new FuncCodeForm();
					fm.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);
					fm.FormName = "Function" + make_funk_cnt;
					make_funk_cnt++;
					fm.SaveFilePath = "";
					fm.NAmpNo = nSelInvIndex;
					int ret = (int)fm.InitForm((int)FormSource.FunctionCode.FuncCodeForm.EditFromMode.MAKE_FUNCCODE_CONTROLE, false);
					switch (ret) {
					case (int)FormSource.FunctionCode.FuncCodeForm.st_Function_Err.err_None:
						fm.IsSaveFile = true;
						fm.FuncCodeName = fm.FormName;
						fm.MdiParent = this;
						fm.Show();
						break;
					case (int)FormSource.FunctionCode.FuncCodeForm.st_Function_Err.err_Illegal_File:
						fm.Dispose();
						Common.dispWarning(Properties.Resources.WarnMsg_UncorrespondenceExtention);
						break;
					// A type cancel is reported as a user cancel. A function cancel names either
					// the touch panel or the inverter as the model source, depending on whether
					// TouchPanel_Connect_Check returns 1.
					case (int)FormSource.FunctionCode.FuncCodeForm.st_Function_Err.err_Amp_Type_Cancel:
						fm.Dispose();
						Common.dispInfoOK(Properties.Resources.InfoMsg_UserCancel);
						break;
					case (int)FormSource.FunctionCode.FuncCodeForm.st_Function_Err.err_Amp_Functin_Cancel:
						fm.Dispose();
						if (API.TouchPanel_Connect_Check() == 1)
						{
							Common.dispWarning(Properties.Resources.WarnMsg_NotGetTPModel);
						}
						else
						{
							Common.dispWarning(Properties.Resources.WarnMsg_NotGetINVModel);
						}
						break;
					case (int)FormSource.FunctionCode.FuncCodeForm.st_Function_Err.err_File_Verification:
						fm.Dispose();
						break;
					// Unknown codes leave the form unshown and display no message.
					default:
						break;
					}
				}
				// Every path that reaches this point returns true, whether or not a form was
				// opened.
				dlg_file_touch_panel.Dispose();
			}
			return true;
		}
		#endregion

		/// <summary>
		/// Sets MainSetting.Default.CurrentInv from the inverter model stored in a trace file, or
		/// to an empty string when the parser reports the model as not installed. The parser fills
		/// rtmInfo while it reads, so INVModel is read only after Read has run.
		/// </summary>
		private void setCurrentInv(string filePath, RealTimeTraceForm.TRACE_MODE mode)
		{
			RtmWaveInfo rtmInfo = new RtmWaveInfo(mode, MainSetting.Default.CurrentInv);
			WrapTraceData traceData =
				new WrapTraceData(mode);

			WrapTraceDigitalDataArea dataArea =
				new WrapTraceDigitalDataArea();

			WrapTraceDigitalGritchArea gritchArea = new WrapTraceDigitalGritchArea();

			RealTimeTraceFileParser parser =
				new RealTimeTraceFileParser(rtmInfo, traceData, dataArea, gritchArea);

			// Only the first element of the parser's result is compared with the not-installed
			// marker.
			string res = parser.Read(filePath, mode)[0];
			if (StringTable.NOTINSTALL == res)
			{
				MainSetting.Default.CurrentInv = "";
				return;
			}

			string invName = rtmInfo.m_stRtmWaveInf.INVModel;

			string[] subFileName = filePath.Split('.');
			string extension = subFileName[subFileName.Length - 1];
			// RTM and HIM files, matched by exact upper-case extension, keep the model as stored.
			// Names shorter than four characters are wrapped in parentheses, e.g. AB gives (AB).
			if (extension == "RTM" || extension == "HIM")
			{
				if (invName.Length < 4)
				{
					MainSetting.Default.CurrentInv = "(" + invName + ")";
					return;
				}
				else
				{
					MainSetting.Default.CurrentInv = invName;
					return;
				}
			}

			//INI取得切り替え
			string[] sInvInfo = invName.Split(':');
			// A model of the form name:n is mapped through the loader INI: n is parsed, and key
			// Inverter{n} is read from the type section. A parse or INI failure is swallowed and
			// leaves CurrentInv unchanged.
			if (sInvInfo.Length > 1)
			{
				try
				{
					int nInvKind = int.Parse(sInvInfo[1]);
					CIniReadCustom iniLoader = new CIniReadCustom(Path.Combine(Application.StartupPath, INI_XLOADER_PATH));
					string iniInvName = iniLoader.GetIniString(StringTable.SECTION_NAME_TYPE, string.Format($"Inverter{nInvKind}"));
					MainSetting.Default.CurrentInv = iniInvName;
				}
				catch { }
			}

			//従来のREADINVMODEL取得に対応
			// A model without ":n" is always scanned, so the model of an earlier file is not kept.
			if (sInvInfo.Length < 2 || MainSetting.Default.CurrentInv == "")
			{
				// The scan starts at index 3 and moves nEndBasePos across a run of digits and
				// dots, stopping at the first other character. The model is the text after that
				// run, up to the first hyphen. For example, in ABC12XY-Z the run ends at index 4
				// and the hyphen is at index 7, so Substring(5, 2) gives XY.
				Char[] cInfoSeq = invName.ToCharArray();
				int nEndBasePos = 0;
				int nEndrevPos = 0;
				int i;
				for (i = 3; i < cInfoSeq.Length; i++)
				{
					int nEndNum;
					//小数点あり
					if (cInfoSeq[i] == '.')
					{
						nEndBasePos = i;
					}
					//整数のみ
					else if (int.TryParse(cInfoSeq[i].ToString(), out nEndNum))
					{
						nEndBasePos = i;
					}
					//どちらでもない場合はbreak
					else
					{
						break;
					}
				}
				// The hyphen search starts at the end of the run. With no hyphen, nEndrevPos stays
				// 0, the substring length becomes negative, and the catch below sets CurrentInv to
				// an empty string.
				for (int j = nEndBasePos; j < cInfoSeq.Length; j++)
				{
					if (cInfoSeq[j] == '-')
					{
						nEndrevPos = j;
						break;
					}
				}
				try
				{
					MainSetting.Default.CurrentInv = invName.Substring(
						nEndBasePos + 1,
						nEndrevPos - nEndBasePos - 1);
				}
				catch (Exception)
				{
					MainSetting.Default.CurrentInv = "";
				}
			}
		}

		#region リアルタイムトレースの作成
		/// <summary>
		/// Opens a trace window of the given mode, or reuses the one already open, and optionally
		/// loads filePath into it. Returns false on any refusal: the inverter list cannot be read,
		/// a trace window of another mode is open, the file fails to open, the inverter selection
		/// is cancelled, or the model is not in the installed list.
		/// </summary>
		public bool RealTimeTraceForm_Making(string filePath, RealTimeTraceForm.TRACE_MODE mode)
		{
			RealTimeTraceForm rttf = null;

			Cursor.Current = Cursors.WaitCursor;
			//タッチパネルの接続確認
			Dialog_FileOrAmp thisDialog = null;

			// The dialog is built in touch-panel or amplifier mode according to the communication
			// settings, but in this method it only serves to check that the connected inverter
			// list can be read.
			nType = DLL_API.getType();
			dataComm = DLL_API.getSetting(nType);
			if (dataComm.IsTPConnect())
			{
				thisDialog = new Dialog_FileOrAmp(Dialog_FileOrAmp.AmpOrTouch.Touch, this);
			}
			else
			{
				thisDialog = new Dialog_FileOrAmp(Dialog_FileOrAmp.AmpOrTouch.Amp, this);
			}
			thisDialog.StartPosition = FormStartPosition.CenterParent;
			// ドロップリストボックス(インバータ)の接続確認 
			try
			{
				string[] get_ary = API.GetConnectionInverterList();
				thisDialog.SetTargetInverterList(get_ary);
			}
			catch
			{
				Common.dispWarning(Properties.Resources.WarnMsg_TargetInverterNotFound);
				return false;
			}
			// Only one trace window is allowed, and the first one found decides. A window of the
			// same mode is activated and reused; a window of any other mode makes the call fail
			// with a warning.
			foreach (Form child in this.MdiChildren)
			{
				if (child.GetType().FullName == StringTable.CLASS_NAME_REALTIME_TRACE) {
					rttf = (RealTimeTraceForm)child;
					if (rttf.TraceMode == mode) {
						child.Activate();
						break;
					}
					else {
						rttf = null;
						Common.dispWarning(Properties.Resources.WarnMsg_TraceNotOpen);
						return false;
					}
				}
			}
			// When the window is reused, a non-empty path is opened into it; an empty path just
			// leaves it activated.
			if (rttf != null) {
				if (filePath != "") {
					if (!rttf.TraceOpenFile(filePath)) {
						Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
						return false;
					}
					rttf.FileOpenFormChange();
				}
			}
			else
			{
				if (string.Empty.Equals(filePath)) {
					this.Cursor = Cursors.WaitCursor;
					// RTMファイルの作成
					RtmDoc rtm_doc = new RtmDoc(mode, MainSetting.Default.CurrentInv, true);
					// 現在選択中のインバータの情報を取得
					CONNECTINF tmpinfo = (new ConnectInfo()).getConnectInfo((int)rtm_doc.getRtmWaveInfo().getAnalogWaveInf(0).nInvNo);

					// 選択中の項目を読み出す
					int nInvTgt = 0;
					string sInvModel = "";
					string tmptgt;
					bool bConnect = false;

					// Finds the position, in the connection list, of the inverter used by the
					// first analog wave. Each entry carries its ID between square brackets, and
					// the simulator marker is replaced by its value. The ID is compared
					// right-aligned in three characters, so ID 5 matches "  5". Any error leaves
					// index 0 and bConnect false.
					try
					{
						string[] ary = API.GetConnectionInverterList();
						for (int i = 0; i < ary.Length; i++)
						{
							string[] sArray = ary[i].Split(new char[] { '[', ']' });
							tmptgt = sArray[1];
							if (tmptgt == StringTable.CONNECT_SIM)
							{
								tmptgt = StringTable.CONNECT_SIM_VALUE;
							}
							if (string.Format("{0, 3}", tmpinfo.nID) == tmptgt)
							{
								nInvTgt = i;
								bConnect = true;
								break;
							}
						}
					}
					catch { }

					// The state at that list index decides whether the model is taken straight
					// from the connection or must be chosen in the inverter selection dialog.
					ConnectionApi api = new ConnectionApi();
					api.ReadyState();
					int ret = api.getState(nInvTgt, ref sInvModel);

					// 現在の接続状態を取得し，現在の設定と異なるなら切り替え
					if (bConnect && ret == StringTable.ST_SELSTATE_INITDAT)
					{
						MainSetting.Default.CurrentInv = sInvModel;
					}
					else
					{
						// インバータ選択画面を生成
						Dialog_InvSelect dlg = new Dialog_InvSelect(nInvTgt);

						// インバータ選択画面でCancelが押された場合は終了する
						if (DialogResult.Cancel == dlg.ShowDialog())
						{
							dlg.Dispose();
							this.Cursor = Cursors.Default;
							return false;
						}
						dlg.Dispose();
					}
					// Whichever path was taken, CurrentInv must name a model from
					// API.GetModelList; otherwise the trace window is not created.
					this.Cursor = Cursors.Default;
					bool bFind = false;
					string[] Model_Combo_ary = API.GetModelList();
					foreach (string model in Model_Combo_ary)
					{
						if (model == MainSetting.Default.CurrentInv)
						{
							bFind = true;
							break;
						}
					}
					if (!bFind)
					{
						Common.dispWarning(Properties.Resources.WarnMsg_RTM_NotInstall);
						return false;
					}

				}
				else
				{
					//トレースファイルを開く場合ドロップリストから現在使用しているインバータモデルを抽出
					setCurrentInv(filePath, mode);
					// An empty CurrentInv after setCurrentInv means the model is unknown or not
					// installed. The warning is shown here and m_bShowFileOpenErrorMessage is set
					// to false.
					if(MainSetting.Default.CurrentInv == "")
					{
						Common.dispWarning(Properties.Resources.WarnMsg_RTM_NotInstall);
						m_bShowFileOpenErrorMessage = false;
						return false;
					}
				}
				// bComm is true only when a file path is given; it is passed to the new window
				// together with the mode and the path.
				bool bComm = false;
				if (filePath != "")
				{
					bComm = true;
				}
				rttf = new RealTimeTraceForm(mode, bComm, this, filePath);
				// Each mode gets its own Activated handler so the menus follow the active trace
				// kind; the switch has no default, so any other mode gets no handler.
				switch (mode) {
				case RealTimeTraceForm.TRACE_MODE.RTM:
					rttf.Activated += new EventHandler(ChangeMenu_RealTimeTraceFormActive);
					break;
				case RealTimeTraceForm.TRACE_MODE.HIM:
					rttf.Activated += new EventHandler(ChangeMenu_HistoricalTraceFormActive);
					break;
				case RealTimeTraceForm.TRACE_MODE.TBM:
					rttf.Activated += new EventHandler(ChangeMenu_TraceBackFormActive);
					break;
				}
				rttf.Activate();
				// If opening the file fails, the window is still shown before false is returned.
				if (filePath != "") {
					if (!rttf.TraceOpenFile(filePath)) {
						Common.dispWarning(Properties.Resources.WarnMsg_FailureOpenSaveFile);
						rttf.Show();
						return false;
					}
					rttf.FileOpenFormChange();
				}
				rttf.Show();
			}
			return true;
		}
		#endregion

		/// <summary>
		/// ドライブモニタの作成
		/// </summary>
		public bool DriveMonitorForm_Making()
		{
			// Refuses while any trace window is tracing; CheckRealTimeTrace shows the warning
			// itself.
			if (CheckRealTimeTrace())
			{
				return false;
			}
			DriveMonitorForm driveMonitorForm = null;
			Cursor.Current = Cursors.WaitCursor;
			// A drive monitor that is already open is activated and reused rather than duplicated.
			foreach (Form child in this.MdiChildren)
			{
				if (child.GetType().FullName == "J1_Editor.FormSource.DriveMonitor.DriveMonitorForm")
				{
					driveMonitorForm = (DriveMonitorForm)child;
					child.Activate();
					break;
				}
				else
				{
					driveMonitorForm = null;
				}
			}

			if (driveMonitorForm == null)
			{
				// A new monitor is created only after
				// CustomizableLogicFunc.IsAnyFormsInverterAccessOK passes; when it fails, this
				// method returns false without showing anything itself.
				if (!CustomizableLogicFunc.IsAnyFormsInverterAccessOK())
				{
					return false;
				}
				driveMonitorForm = new DriveMonitorForm();
				// A monitor that is already disposed right after construction is neither attached
				// nor shown, and the method still returns true.
				if (!driveMonitorForm.IsDisposed)
				{
					driveMonitorForm.MdiParent = this;
					driveMonitorForm.Activate();
					driveMonitorForm.Activated += new EventHandler(ChangeMenu_DriveMonitorFormActive);
					driveMonitorForm.Show();
				}
				else
				{
					driveMonitorForm = null;
				}
			}
			return true;
		}

		#region ファンクションコードの作成　ファイルからの起動
		/// <summary>
		/// ファンクションコードの作成 ファイルからの起動
		/// </summary>
		public bool FuncCodeForm_Making_Inv_OpenFile(string filePath, bool bCustomizableOnly) {
			// Returns true only when the form was initialized and shown.
			bool bret = false;

			Dialog_FileOrAmp thisDialog = null;

			// As in RealTimeTraceForm_Making, the dialog only checks that the inverter list can be
			// read; it is never shown.
			nType = DLL_API.getType();
			dataComm = DLL_API.getSetting(nType);
			if (dataComm.IsTPConnect()){
				thisDialog = new Dialog_FileOrAmp(Dialog_FileOrAmp.AmpOrTouch.Touch, this);
			}else{
				thisDialog = new Dialog_FileOrAmp(Dialog_FileOrAmp.AmpOrTouch.Amp, this);
			}
			thisDialog.StartPosition = FormStartPosition.CenterParent;
			// ドロップリストボックス(インバータ)の接続確認 
			try
			{
				string[] get_ary = API.GetConnectionInverterList();
				thisDialog.SetTargetInverterList(get_ary);
			}
			catch{
				Common.dispWarning(Properties.Resources.WarnMsg_TargetInverterNotFound);
				return false;
			}
			string strName = filePath;
			///ファイル名の切り出し
			string[] str = strName.Split('\\');
			strName = str[str.Length - 1];
			FuncCodeForm fm = new FuncCodeForm();
			fm.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);
			fm.FormName = strName;
			fm.SaveFilePath = filePath;
			// Files opened this way always use amplifier number 0, and bCustomizableOnly is passed
			// through to InitForm.
			fm.NAmpNo = 0;
			int ret = (int)fm.InitForm((int)FormSource.FunctionCode.FuncCodeForm.EditFromMode.MAKE_FUNCCODE_OPEN_FILE, bCustomizableOnly);
			switch (ret) {
			case (int)FormSource.FunctionCode.FuncCodeForm.st_Function_Err.err_None:
				fm.SaveFilePath = filePath;
				str = filePath.Split('\\');
				fm.IsSaveFile = false;
				fm.FuncCodeName = str[str.Length - 1];
				fm.MdiParent = this;
				fm.Show();
				bret = true;
				break;
			case (int)FormSource.FunctionCode.FuncCodeForm.st_Function_Err.err_FilePath_No_Exist:
				fm.Dispose();
				Common.dispWarning(Properties.Resources.WarnMsg_UncorrespondenceExtention);
				break;
			case (int)FormSource.FunctionCode.FuncCodeForm.st_Function_Err.err_Illegal_File:
				fm.Dispose();
				Common.dispWarning(Properties.Resources.WarnMsg_FailureOpenSaveFile);
				break;
			case (int)FormSource.FunctionCode.FuncCodeForm.st_Function_Err.err_File_Verification:
				fm.Dispose();
				break;
			default:
				fm.Dispose();
				Common.dispWarning(Properties.Resources.WarnMsg_UncorrespondenceExtention);
				break;
			}
			return bret;
		}
		#endregion

		/// <summary>
		/// Imports a CSV file into the active function code window. The caller must make sure the
		/// active MDI child is a FuncCodeForm, because the cast fails otherwise. SaveFilePath is
		/// overwritten with filePath before CsvImport runs.
		/// </summary>
		public bool FuncCodeForm_CsvImport(string filePath)
		{
			bool nRet = false;

			string[] str = filePath.Split('\\');
			string strName = str[str.Length - 1];

			FuncCodeForm fm = (FuncCodeForm)ActiveMdiChild;
			fm.SaveFilePath = filePath;
			int ret = fm.CsvImport();
			if (ret == (int)FormSource.FunctionCode.FuncCodeForm.st_Function_Err.err_None)
			{
				nRet = true;
			}
			else
			{
				Common.dispWarning(Properties.Resources.WarnMsg_FailureImport);
				nRet = false;
			}
			return nRet;
		}

		/// <summary>
		/// Raises MdiChildActivate directly, so its handlers run even though the active window has
		/// not changed.
		/// </summary>
		public void ChangeMDIActiveFomeEvent() {
			EventArgs e = new EventArgs();
			OnMdiChildActivate(e);
		}

		#region コネクションフォームの作成
		private void MenuConnect_toolStripMenuItem_Click(object sender, EventArgs e) {
			openConnectionDialog();
		}
        #endregion

        #region コネクションフォームの作成

        /// <summary>
        /// コネクションフォームを開く
        /// </summary>
        public void openConnectionDialog() {
			// bAllChildFlag, passed to ConnectionForm along with the touch-panel state, is true
			// only when every open child is an easy menu, communication or function code window
			// and neither trial-run control is visible. A running trace aborts the call without
			// opening the dialog.
			nType = DLL_API.getType();
			dataComm = DLL_API.getSetting(nType);

			bool bAllChildFlag = true;
			foreach (Form child in this.MdiChildren)
			{
				if (child.GetType().FullName != "J1_Editor.EasyMenuForm"
					 && child.GetType().FullName != "J1_Editor.CommunicationForm"
					 && child.GetType().FullName != "J1_Editor.FuncCodeForm")
				{
					bAllChildFlag = false;
				}
				if (child.GetType().FullName == "J1_Editor.RealTimeTraceForm")
				{
					if (((RealTimeTraceForm)child).GetTraceRunning())
					{
						Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
						return;
					}
				}
			}
			if (trialRunMainControl.Visible || trialRunTerminalControl.Visible)
			{
				bAllChildFlag = false;
			}

			ConnectionForm dlg = new ConnectionForm(
				dataComm.IsTPConnect(), bAllChildFlag){
				StartPosition = FormStartPosition.CenterParent
			};
			// Background connection checking is stopped while the modal dialog is open and
			// restarted after it closes.
			StopConnectionCheck();
			dlg.ShowDialog();
			StartConnectionCheck();
			dlg.Dispose();
		}
        #endregion

        #region コレクションダイアログ作成
        /// <summary>
        /// Applies the same checks and flag as openConnectionDialog, but opens the communication
        /// dialog owned by this form. Afterwards it reads the connection state from the loader and
        /// mirrors it in the toolbar's connected button.
        /// </summary>
        public unsafe void openCommunicationDialog()
		{
			bool bAllChildFlag = true;

			foreach (Form child in this.MdiChildren)
			{
				if (child.GetType().FullName != "J1_Editor.EasyMenuForm"
					 && child.GetType().FullName != "J1_Editor.CommunicationForm"
					 && child.GetType().FullName != "J1_Editor.FuncCodeForm")
				{
					bAllChildFlag = false;
				}
				if (child.GetType().FullName == "J1_Editor.RealTimeTraceForm")
				{
					if (((RealTimeTraceForm)child).GetTraceRunning())
					{
						Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
						return;
					}
				}
			}
			if (trialRunMainControl.Visible || trialRunTerminalControl.Visible)
			{
				bAllChildFlag = false;
			}
			CommunicationForm dlg = new CommunicationForm(bAllChildFlag)
			{
				Owner = this,
				StartPosition = FormStartPosition.CenterParent
			};
			StopConnectionCheck();
			dlg.ShowDialog();
			StartConnectionCheck();
			dlg.Dispose();
			bool bConnect = false;
			// The API writes the connection state through the pointer; the button shows false if
			// nothing is written.
			API.Loader_Com_ConectCheckGet(&bConnect);
			ConnectedCheck_ToolStripButton.Checked = bConnect;
		}
		#endregion

		#region スケジュールの作成
		/// <summary>
		/// Opens a new, empty schedule window on every call unless a trace is running.
		/// </summary>
		public void ScheduleForm_Making() {
			if (CheckRealTimeTrace()){
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			int nChildFormScheduleCnt = 0;
			foreach (Form child in this.MdiChildren) {
				if (child.GetType().FullName == "J1_Editor.BlockDiagramForm"){
					break;
				}
				else if (child.GetType().FullName == "J1_Editor.ScheduleForm"){
					nChildFormScheduleCnt++;
				}
			}
			ScheduleForm schedule = new ScheduleForm();
			schedule.MdiParent = this;
			schedule.Activate();
			schedule.Show();
		}
		/// <summary>
		/// Checks whether a file reads as a schedule CSV by loading it into a schedule form that is
		/// never shown.
		/// </summary>
		public bool ScheduleForm_IsCorrect( string fileName ) {
			var schedule = new ScheduleForm();
			return schedule.readCSV( fileName );
		}

		/// <summary>
		/// Opens a schedule window for a file; the window is shown even when readCSV fails, and the
		/// result of the read is returned.
		/// </summary>
		public bool ScheduleForm_Making(string fileName) {
			Cursor.Current = Cursors.WaitCursor;

			int nChildFormScheduleCnt = 0;
			foreach (Form child in this.MdiChildren) {
				if (child.GetType().FullName == "J1_Editor.BlockDiagramForm"){
					break;
				}
				else if (child.GetType().FullName == "J1_Editor.ScheduleForm"){
					nChildFormScheduleCnt++;
				}
			}
			ScheduleForm schedule = new ScheduleForm();
			schedule.MdiParent = this;
			bool retVal = schedule.readCSV(fileName);
			schedule.Activate();
			schedule.Show();
			return retVal;
		}
		#endregion

		/// <summary>
		/// The export and existing-code items are hidden each time the Edit menu opens. They are
		/// shown only for an active function code window for which isDecodeSecretCode1 or
		/// isDecodeSecretCode2 returns true. The existing-code item is disabled while
		/// TouchPanel_Connect_Check returns 1.
		/// </summary>
		private void Edit_ToolStripMenuItem_DropDownOpened(object sender, EventArgs e) {
			Export_ToolStripMenuItem.Visible = false;
			Exist_ToolStripMenuItem.Visible = false;
			if (IsActive_FuncCodeForm()) {
				FuncCodeForm fc = (FuncCodeForm)ActiveMdiChild;
				if (fc.isDecodeSecretCode1() || fc.isDecodeSecretCode2()) {
					Export_ToolStripMenuItem.Visible = true;
					Exist_ToolStripMenuItem.Visible = true;
					if (API.TouchPanel_Connect_Check() == 1) {
						Exist_ToolStripMenuItem.Enabled = false;
					}
					else {
						Exist_ToolStripMenuItem.Enabled = true;
					}
				}
			}
		}

		private void Export_ToolStripMenuItem_Click(object sender, EventArgs e) {
			if (IsActive_FuncCodeForm()) {
				((FuncCodeForm)ActiveMdiChild).ExportDefineFile();
			}
		}

		/// <summary>
		/// Compares the exact runtime type, so a subclass of FuncCodeForm would not count.
		/// </summary>
		private bool IsActive_FuncCodeForm() {
			if (ActiveMdiChild == null) {
				return false;
			}
			return ActiveMdiChild.GetType() == typeof(FuncCodeForm);
		}

		private bool IsActive_RealTimeTrace() {
			if (ActiveMdiChild == null) {
				return false;
			}
			return ActiveMdiChild.GetType() == typeof(RealTimeTraceForm);
		}

		/// <summary>
		/// Releases the function code collection first. The connection-check thread is then
		/// interrupted and joined, so it has finished before the timers stop. The timers are
		/// stopped while holding m_cComLock, which waits for any code that currently holds that
		/// lock.
		/// </summary>
		private void MainForm_FormClosed(object sender, FormClosedEventArgs e) {
			CsPcUI.CustomizableLogicGlobal.DisposeFuncCodeCollection();

			if (threadConnectionCheck != null)
			{
				threadConnectionCheck.Interrupt();
			}
			if (threadConnectionCheck != null)
			{
				threadConnectionCheck.Join();
			}
			threadConnectionCheck = null;
			lock (m_cComLock)
			{
				timerOnline.Stop();
				timerAlarm.Stop();
			}
			Dispose();
		}

		/// <summary>
		/// Takes the opening dialog out of topmost. Then, when the startup INI asks for it, shows
		/// the customizable logic startup dialog through the parameterless
		/// CustomizableLogicForm_Making.
		/// </summary>
		private void MainForm_Shown(object sender, EventArgs e) {
			Dialog_Opening.SetTopMost(false);
			if (CsPcUI.CustomizableLogicIni.STARTUP.IsStartUp)
			{
				CustomizableLogicForm_Making();
			}
		}

		private void TraceBack_ToolStripMenuItem2_Click(object sender, EventArgs e) {
			RealTimeTraceForm_Making("", RealTimeTraceForm.TRACE_MODE.TBM);
		}

		private void Exist_ToolStripMenuItem_Click(object sender, EventArgs e) {
			if (IsActive_FuncCodeForm()) {
				((FuncCodeForm)ActiveMdiChild).ExistCodeRead();
			}
		}

		/// <summary>
		/// 接続確認
		/// </summary>
		public bool CheckOpenForm_Conection()
		{
			// Returns true when any schedule, customizable logic or drive monitor window is open.
			foreach (Form child in this.MdiChildren)
			{
				if (child.GetType().FullName == "J1_Editor.ScheduleForm" ||
					 child.GetType().FullName == "J1_Editor.CustomizableLogicForm" ||
					 child.GetType().FullName == "J1_Editor.FormSource.DriveMonitor.DriveMonitorForm")
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// RealTimeTraceが動いていたらエラー表示し true で返す
		/// </summary>
		/// <returns>RealTimeTraceが動いていたらtrue</returns>
		private bool CheckRealTimeTrace()
		{
			foreach (Form child in this.MdiChildren)
			{
				if (child.GetType().FullName == "J1_Editor.RealTimeTraceForm")
				{
					if (((RealTimeTraceForm)child).GetTraceRunning())
					{
						Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Maps a persisted docking layout name back to a content instance. Only CstmLogicToolBox
		/// is known and yields the shared m_toolBox; any other name yields null.
		/// </summary>
		private IDockContent GetDockContentFromPersistString(string persistString)
		{
			IDockContent rc = null;
			if (persistString == "CstmLogicToolBox")
			{
				rc = m_toolBox;
			}
			return rc;
		}

		/// <summary>
		/// FormNameで指定したCustomizableLogicFormを開く
		/// </summary>
		/// <param name="strFormName">作成するフォーム名</param>
		/// <param name="bMakingDefault">デフォルトインバータ名で作成（あるならブロック図も作る）</param>
		private bool CustomizableLogicForm_Making(string strFilePath, bool bMakingDefault)
		{
			// A non-empty path opens that file in a form built with (false, null); an exception
			// while opening shows an error and leaves the result false. An empty path creates a
			// new form, and bMakingDefault matters only in that case.
			bool bRet = false;
			Cursor.Current = Cursors.WaitCursor;
			var cstmLogicForm = (CustomizableLogicForm)null;

			//既存ファイルから生成
			if (!string.IsNullOrEmpty(strFilePath))
			{
				try
				{
					cstmLogicForm = new CustomizableLogicForm(false, null);
					bRet = cstmLogicForm.Open(strFilePath, ref m_bShowFileOpenErrorMessage);
				}
				catch
				{
					Common.dispError(CustomizableLogicResources.InternalError_Layout_ReadXmlFailed);
				}
			}
			//新規生成
			else
			{
				bRet = CustomizableLogicForm_MakingNew(bMakingDefault, out cstmLogicForm);
			}//else --- if(!string.IsNullOrEmpty(strFilePath))

			// A form that did not read its function code collection counts as a failure, even when
			// Open or creation succeeded.
			if (null != cstmLogicForm && false == cstmLogicForm.IsFunctionCodeCollectionReaded)
			{
				bRet = false;
			}
			if (true == bRet && null != cstmLogicForm)
			{
				cstmLogicForm.MdiParent = this;
				cstmLogicForm.Activated += new EventHandler(ChangeMenu_CustomizedLogicFormActive);
				cstmLogicForm.UIMaskChange += new CustomizableLogicForm.UIMaskChangeEventHandler(CustomizableLogicForm_UIMaskChanged);
				cstmLogicForm.Activate();
				cstmLogicForm.Show();

				// The tool box is docked into dockPanel only when the form reports it as visible.
				if (cstmLogicForm.IsToolBoxVisible)
				{
					m_toolBox.Show(dockPanel);
				}
			}
			else
			{
				// On failure the form is disposed, the function code collection is closed and a
				// garbage collection is forced. The UI mask is updated after both outcomes.
				if (cstmLogicForm != null)
				{
					cstmLogicForm.Dispose();
				}
				cstmLogicForm = null;
				CsPcUI.CustomizableLogicGlobal.CloseFuncCodeCollection(null);
				GC.Collect();
			}

			updateCustomizableLogicUIMask();
			return bRet;
		}

		/// <summary>
		/// 新規カスタマイズロジックファイルを生成する
		/// </summary>
		/// <param name="bMakingDefault">起動時指示かどうか</param>
		/// <param name="form">生成されたフォーム</param>
		private bool CustomizableLogicForm_MakingNew(bool bMakingDefault, out CustomizableLogicForm form)
		{
			// With bMakingDefault the inverter comes from the startup INI without asking.
			// Otherwise the selection dialog decides, and Cancel returns false with form left
			// null.
			bool bRet = false;
			form = null;

			var invInfo = new CustomizableLogicInverterInfo();
			//生成するインバータ決定
			if (bMakingDefault)
			{
				invInfo.CopyFrom(CustomizableLogicIni.STARTUP.Inverter);
				bRet = true;
			}
			else
			{
				using (var f = new CustomizableLogicInverterSelectDialog())
				{
					if (f.ShowDialog() == DialogResult.OK)
					{
						invInfo.CopyFrom(f.InverterInfo);
						bRet = true;
					}
				}
			}

			if (bRet)
			{
				// The form is constructed under a wait cursor.
				using (new CommonParts.WaitCursor())
				{
					form = new CustomizableLogicForm(true, invInfo);
				}
				if (false == bRet || null == form)
				{
					if (form != null)
					{
						form.Dispose();
					}
					form = null;
					CsPcUI.CustomizableLogicGlobal.CloseFuncCodeCollection(null);
					GC.Collect();
				}
			}
			return bRet;
		}

		/// <summary>
		/// CustomizableLogicを起動時readIniの命令に従って起動する
		/// </summary>
		public bool CustomizableLogicForm_Making_Startup()
		{
			// Creates a new form for the startup INI's inverter without showing any dialog.
			return CustomizableLogicForm_Making(string.Empty, true);
		}

		/// <summary>
		/// ファイル選択表示でダイアログで新規か既存かを選んでカスタマイズロジックを起動する
		/// </summary>
		public bool CustomizableLogicForm_Making()
		{
			// CreateNew asks for an inverter. ReadFile opens the chosen path, and the true flag
			// passed there takes effect only if that path is empty. Any dialog result other than
			// OK returns false.
			bool bRet = false;
			using (CustomizableLogicStartupDialog f = new CustomizableLogicStartupDialog())
			{
				DialogResult result = f.ShowDialog();
				if (result == DialogResult.OK)
				{
					switch (f.SelectedMode)
					{
					case CustomizableLogicStartupDialog.Modes.CreateNew:
						bRet = CustomizableLogicForm_Making(string.Empty, false);
						break;
					case CustomizableLogicStartupDialog.Modes.ReadFile:
						bRet = CustomizableLogicForm_Making(f.SelectedFilePath, true);
						break;
					default:
						//ありえない
						break;
					}//switch
				}//DialogResult.OK
			}
			return bRet;
		}

		/// <summary>
		/// Counts only windows whose project is not locked, so a locked customizable logic window
		/// reads as not open.
		/// </summary>
		private bool IsOpen_CustomizableLogicForm()
		{
			bool bRC = false;
			foreach (Form childForm in this.MdiChildren)
			{
				if (childForm is CustomizableLogicForm && false == (childForm as CustomizableLogicForm).IsProjectLocked)
				{
					bRC = true;
					break;
				}
			}
			return bRC;
		}

		/// <summary>
		/// Returns the active child as a customizable logic form, or null when there is no active
		/// child or it is another kind of window.
		/// </summary>
		private CustomizableLogicForm GetActivateCustomizableLogicForm()
		{
			if (null != this.ActiveMdiChild && this.ActiveMdiChild is CustomizableLogicForm)
			{
				return this.ActiveMdiChild as CustomizableLogicForm;
			}
			return null;
		}

		private bool IsActive_CustomizableLogicForm()
		{
			return (null != GetActivateCustomizableLogicForm());
		}
	}//MainForm Class
}
