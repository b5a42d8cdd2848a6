/*
 * Part of the main MDI window: it sets the UI culture and builds the window, remembers window size
 * and dock layout between runs, and switches menus and toolbars to suit the active child window.
 * The constructor reads the language from the settings and an ini file, then creates the controls,
 * restores the dock layout and prepares the connection status slots. MainForm_Load and
 * MainForm_FormClosing read and write the same window-size settings. A background loop checks one
 * selected connection per pass while holding m_cComLock and records the results in _J1Status and
 * additionalInfo. timerAlarm_Tick reads those results on the UI thread, and StopConnectionCheck
 * and StartConnectionCheck pause or resume the loop under the same lock.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;		//文字列変換(string<->char*)
using System.IO;
using Operability;
using VGX_Dialog;
using Wrap;
using J1_Editor.Resource;
using J1_Editor.FormSource.Communication;
using J1_Editor.Execute.Operation.TrialRun;

namespace J1_Editor
{
	//---------------------
	//  MainForm.cs
    //    メインメニューフォーム
	//---------------------

    public partial class MainForm : Form
	{
		/// <summary>
		/// Print settings kept for the whole window; the constructor gives _pageSettings the
		/// margins below.
		/// </summary>
		private PageSettings _pageSettings = new PageSettings();
		private PrinterSettings _printerSettings = new PrinterSettings();
		/// <summary>
		/// Margins are in hundredths of an inch, so this is 50 on each of the four sides.
		/// </summary>
		private Margins _minMargins = new Margins(50, 50, 50, 50);

		//メインフォームの非同期通信用オブジェクト
		//2011/05/24 メインフォームからの要求を非同期通信に反映するため
		private object m_cComLock = new object();

		/// <summary>
		/// Keyed by the connection's nID. The polling thread writes it and the UI timer reads it,
		/// which is why a concurrent dictionary is used. An entry exists only while the latest
		/// check of that connection succeeded; a failed check, or a pass made while checks are
		/// stopped, removes it.
		/// </summary>
		System.Collections.Concurrent.ConcurrentDictionary<int, ConnectionStatus> additionalInfo = new System.Collections.Concurrent.ConcurrentDictionary<int, ConnectionStatus>();

		/// <summary>
		/// The constructor switches this collection to the culture and country index that it
		/// chooses.
		/// </summary>
		private WrapFuncCodeCollection funcCodeCollection = new WrapFuncCodeCollection();
		/// <summary>
		/// A dockable tool box that the toolbar button shows and hides; the constructor subscribes
		/// to its VisibleChanged event.
		/// </summary>
		private CustomizableLogicToolBox m_toolBox = new CustomizableLogicToolBox();

		#region struct

		/// <summary>
		/// 接続チェック情報。
		/// </summary>
		private J1Status[] _J1Status = new MainForm.J1Status[32];

		#endregion

		/// <summary>
		/// The order matters. CurrentUICulture is set before InitializeComponent so that the
		/// localized resources are loaded when the controls are built. The controls must exist
		/// before they are handed to TrialRunGlobal, and the status slots must be filled before
		/// ConnectCheckTimerInit runs.
		/// </summary>
		public MainForm()
		{
			opForm = new VGX_Dialog.Dialog_Opening();
			opForm.Show();
			Icon = Properties.Resources.idr_main;

			string cultureName = "";
			int countryIndex = 0;

			// SelectLanguage is copied into Language at each start, so a language chosen during
			// the previous run takes effect now.
			FormSource.MainForm.SettingFile.MainSetting.Default.Language = FormSource.MainForm.SettingFile.MainSetting.Default.SelectLanguage;

			// The ini file is looked up with the language code as the key. A non-empty value is
			// used directly as the culture name, and the country index is 0 only for "ja" and 1
			// for every other code.
			CIniReadCustom iniReader = new CIniReadCustom(Path.Combine(Application.StartupPath, INI_XLOADER_PATH));
			string iniCulture = iniReader.GetIniString(INI_SECTION_LANGUAGE, FormSource.MainForm.SettingFile.MainSetting.Default.Language);
			if (iniCulture != "")
			{
				if (FormSource.MainForm.SettingFile.MainSetting.Default.Language == "ja")
				{
					countryIndex = 0;
				}
				else
				{
					countryIndex = 1;
				}
				cultureName = iniCulture;
			}
			else
			{
				// Used when the ini file has no entry. "ja" gives "ja-JP" with index 0 and "us"
				// gives "en" with index 1. Any other code also gives "en" with index 1, and
				// Language is rewritten: for example "de" becomes "en".
				switch (FormSource.MainForm.SettingFile.MainSetting.Default.Language)
				{
					case "ja":
						cultureName = "ja-JP";
						countryIndex = 0;
						break;
					case "us":
						cultureName = "en";
						countryIndex = 1;
						break;
					default:
						cultureName = "en";
						FormSource.MainForm.SettingFile.MainSetting.Default.Language = "en";
						countryIndex = 1;
						break;
				}
			}

			// The second argument keeps the user's overrides of the culture settings. A culture
			// name taken from the ini file that is not valid makes CultureInfo throw here, before
			// the window is built.
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(cultureName, true);

			InitializeComponent();

			// These controls are created by InitializeComponent, so they can be published only
			// after it has run.
			TrialRunGlobal.MainControlRef = trialRunMainControl;
			TrialRunGlobal.TerminalControlRef = trialRunTerminalControl;
			TrialRunGlobal.MainControlButton = TestOpr_ToolStripButton;
			TrialRunGlobal.DockPanelRef = dockPanel;

			// The handler is attached before the layout is loaded, so a visibility change made
			// while the layout is restored also reaches it.
			m_toolBox.VisibleChanged += new EventHandler(CustomizableLogicToolBox_VisibleChanged);
			// The dock layout that MainForm_FormClosing saved is restored.
			if (File.Exists(CustomizableLogicToolBox.LayoutFilePath))
			{
				// The callback maps each saved persist string to a content instance; the file is
				// written by SaveAsXml when the window closes.
				dockPanel.LoadFromXml(CustomizableLogicToolBox.LayoutFilePath, new WeifenLuo.WinFormsUI.Docking.DeserializeDockContent(GetDockContentFromPersistString));
			}

			funcCodeCollection.IniFileSwitchTargetCountry(cultureName, countryIndex);
			RegionMenuItem_Get();

			// Silver pixels of the toolbar bitmap become transparent.
			make_funk_cnt = 1;
			Toolbar_bmp = Properties.Resources.Toolbar;
			Toolbar_bmp.MakeTransparent(Color.Silver);

			ChangeMenu_NoActiveForm();
			MainMenuEventInit();
			ToolBarEventInit();

			// Load and FormClosing are wired here, not in the designer code.
			FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
			Load += new EventHandler(MainForm_Load);

			LatestFileInit();

			DLL_API = new CommunicationAPI();
			GetConnectInfo();

			// An easy menu window is opened at start only when EasyMenu_Flg is false.
			// EasyMenuForm_Making may still decline to open one.
			if (!FormSource.EasyMenuForm.EasyMenuFormSettings.Default.EasyMenu_Flg)
			{
				EasyMenuForm_Making();
			}

			_pageSettings.Margins = _minMargins;

			// A non-zero result counts as failure. The warning is shown, but construction goes on.
			if (API.Loader_Com_InitializeConnectInfo() != 0)
			{
				Common.dispError(Properties.Resources.WarnMsg_FileOpen);
			}

			// Fills the slots that the polling loop indexes with nNo - 1. The array has 32
			// elements, so the loop depends on LIM_LOADER_CONNECTION_MAX_NUM not being larger than
			// 32.
			for (int i = 0; i < LIM_LOADER_CONNECTION_MAX_NUM; i++)
			{
				_J1Status[i] = new MainForm.J1Status();
			}

			ConnectCheckTimerInit();
		}

		/// <summary>
		/// インストール済みの地域仕様からメニュー項目を生成します
		/// </summary>
		private void RegionMenuItem_Get()
		{
			// Makes one menu item per installed region, all sharing one click handler. ImageIndex
			// is incremented before it is assigned, so the first region gets 1 and the second gets
			// 2. An empty list shows a warning instead.
			string[] regionList = API.GetInstallRegionList();
			if (regionList.Length != 0)
			{
				int imageIndex = 0;
				foreach (string region in regionList)
				{
					ToolStripMenuItem item = new ToolStripMenuItem(region);
					imageIndex++;
					item.ImageIndex = imageIndex;
					item.Click += new EventHandler(regionSpec_ToolStripMenuItem_Click);
				}
				return;
			}
			Common.dispWarning(Properties.Resources.WarnMsg_RegionSpecGetFailure);
		}

		/// <summary>
		/// The saved size is applied first. A saved maximized state sets Location and then
		/// maximizes. A negative saved X or Y centres the window on the primary working area
		/// instead: with a width of 1920 and a form 1000 wide, Left is 460.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			TopMost = false;
			int posX = 0;
			int posY = 0;
			bool isCentering = false;

			Size = FormSource.MainForm.SettingFile.WindowSize.Default.MainForm_size;

			MdiClient mdiClient = FindMDIClient();
			if (mdiClient != null)
			{
				// Each child window that is removed from the MDI area raises
				// MainForm_MDIClient_ControlRemoved.
				mdiClient.ControlRemoved += new ControlEventHandler(MainForm_MDIClient_ControlRemoved);
				// The dock panel fills the window; the MDI area is brought in front of it so the
				// child windows show where the panel's clipping region is not honoured (Mono).
				mdiClient.BringToFront();
			}

			// If the window was maximized when it last closed, MainForm_StatePos still holds the
			// location from the last close in the Normal state, because the Maximized branch of
			// MainForm_FormClosing does not overwrite it.
			if (FormSource.MainForm.SettingFile.WindowSize.Default.WindowState)
			{
				Location = FormSource.MainForm.SettingFile.WindowSize.Default.MainForm_StatePos;
				WindowState = FormWindowState.Maximized;
				return;
			}

			if (0 <= FormSource.MainForm.SettingFile.WindowSize.Default.MainForm_StatePos.X)
			{
				posX = FormSource.MainForm.SettingFile.WindowSize.Default.MainForm_StatePos.X;
			}
			else
			{
				isCentering = true;
			}

			if (0 <= FormSource.MainForm.SettingFile.WindowSize.Default.MainForm_StatePos.Y)
			{
				posY = FormSource.MainForm.SettingFile.WindowSize.Default.MainForm_StatePos.Y;
			}
			else
			{
				isCentering = true;
			}

			if (isCentering)
			{
				int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
				int screenHeight = Screen.PrimaryScreen.WorkingArea.Height;
				this.Left = (screenWidth - this.Width) / 2;
				this.Top = (screenHeight - this.Height) / 2;
				return;
			}

			Location = new Point(posX, posY);
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// If an earlier handler has already cancelled the close, nothing is checked or saved.
			if (e.Cancel)
			{
				return;
			}

			// The trial run controls can refuse to close, and that refusal cancels the close
			// before any setting is written.
			if (!TrialRunGlobal.closeAllControls())
			{
				e.Cancel = true;
				return;
			}

			// Size and position are recorded only in the Normal state. Minimized and Maximized
			// leave the values from the last Normal close in place, so the next start restores a
			// usable size.
			switch (WindowState)
			{
				case FormWindowState.Normal:
					FormSource.MainForm.SettingFile.WindowSize.Default.MainForm_size = Size;
					FormSource.MainForm.SettingFile.WindowSize.Default.MainForm_StatePos = DesktopLocation;
					FormSource.MainForm.SettingFile.WindowSize.Default.WindowState = false;
					break;
				case FormWindowState.Minimized:
					FormSource.MainForm.SettingFile.WindowSize.Default.WindowState = false;
					break;
				case FormWindowState.Maximized:
					FormSource.MainForm.SettingFile.WindowSize.Default.WindowState = true;
					break;
			}

			// Closing from the task manager or at shutdown stops every monitor without asking. A
			// user close is refused when a monitoring window, step number dialog or user function
			// dialog is open, tested in that order with one warning for the first match. Otherwise
			// CanCloseAllForms decides. The other named reasons save both setting files. The
			// default case saves only MainSetting, so the window geometry recorded above is not
			// saved for those reasons.
			switch (e.CloseReason)
			{
				case CloseReason.ApplicationExitCall:
					FormSource.MainForm.SettingFile.MainSetting.Default.Save();
					FormSource.MainForm.SettingFile.WindowSize.Default.Save();
					break;
				case CloseReason.TaskManagerClosing:
					FormSource.MainForm.SettingFile.MainSetting.Default.Save();
					FormSource.MainForm.SettingFile.WindowSize.Default.Save();
					CustomizableLogicForm.StopAllMonitor();
					break;
				case CloseReason.UserClosing:
					if (CustomizableLogicForm.IsMonitoringFormExists())
					{
						Common.dispWarning(CustomizableLogicResources.Communicating_CustomizableLogic2);
						e.Cancel = true;
					}
					else if (CustomizableLogicForm.IsStepNoSettingDialogOpeningFormExists())
					{
						Common.dispWarning(CustomizableLogicResources.StepNoSettingDialog_Opening2);
						e.Cancel = true;
					}
					else if (CustomizableLogicForm.IsUserFunctionDialogOpeningFormExists())
					{
						Common.dispWarning(CustomizableLogicResources.UserFunctionDialog_Opening2);
						e.Cancel = true;
					}
					else
					{
						e.Cancel = !CustomizableLogicForm.CanCloseAllForms();
					}
					// These saves, and the layout and CstmLogicSetting saves below, also run when
					// this branch has just set Cancel, so they are written even though the window
					// stays open.
					FormSource.MainForm.SettingFile.MainSetting.Default.Save();
					FormSource.MainForm.SettingFile.WindowSize.Default.Save();
					break;
				case CloseReason.WindowsShutDown:
					FormSource.MainForm.SettingFile.MainSetting.Default.Save();
					FormSource.MainForm.SettingFile.WindowSize.Default.Save();
					CustomizableLogicForm.StopAllMonitor();
					break;
				case CloseReason.None:
					FormSource.MainForm.SettingFile.MainSetting.Default.Save();
					FormSource.MainForm.SettingFile.WindowSize.Default.Save();
					break;
				default:
					FormSource.MainForm.SettingFile.MainSetting.Default.Save();
					break;
			}

			// The constructor reads this file back at the next start.
			dockPanel.SaveAsXml(CustomizableLogicToolBox.LayoutFilePath);
			FormSource.MainForm.SettingFile.CstmLogicSetting.Default.Save();
		}

		/// <summary>
		/// メニューにマウスが入った時、説明をステータスラベルに表示します
		/// </summary>
		public void DispInformationToStatusLabelAtMouseEnterMenu(object sender, EventArgs e)
		{
			try
			{
				string description = string.Empty;
				// A sender that is not a ToolStripItem, or one with no description, leaves the
				// label at a single space, the same text the mouse-leave handler writes.
				// Exceptions are swallowed.
				ToolStripItem item = sender as ToolStripItem;
				if (item != null)
				{
					description = item.AccessibleDescription;
				}
				if (string.IsNullOrEmpty(description))
				{
					description = " ";
				}
				label_info.Text = description;
			}
			catch
			{
			}
		}

		/// <summary>
		/// メニューからマウスが離れた時、ステータスラベルをクリアします
		/// </summary>
		public void ClearInformationToStatusLabelAtMouseLeaveMenu(object sender, EventArgs e)
		{
			try
			{
				label_info.Text = " ";
			}
			catch
			{
			}
		}

		private bool IsExist_EasyMenuForm()
		{
			// True when any MDI child is an EasyMenuForm.
			if (Array.FindIndex(MdiChildren, delegate (Form child) { return child is EasyMenuForm; }) >= 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns false, and opens nothing, when CheckRealTimeTrace is true or an easy menu window
		/// already exists, so at most one is ever open. Its Activated event switches the menus for
		/// it.
		/// </summary>
		private bool EasyMenuForm_Making()
		{
			if (CheckRealTimeTrace())
			{
				return false;
			}
			if (IsExist_EasyMenuForm())
			{
				return false;
			}

			EasyMenuForm form = new EasyMenuForm();
			form.MdiParent = this;
			form.Activated += new EventHandler(ChangeMenu_EasyMenuFormActive);
			form.Show();
			return true;
		}

		/// <summary>
		/// Only the title changes while a child is active; the menus for each kind of child are set
		/// by handlers attached to that child's Activated event. With no active child, the menus
		/// fall back to ChangeMenu_NoActiveForm.
		/// </summary>
		private void ParentForm_MdiChildActivate(object sender, EventArgs e)
		{
			if (ActiveMdiChild != null)
			{
				this.Text = "J1 Editor - " + ActiveMdiChild.Text;
				return;
			}
			this.Text = "J1 Editor";
			ChangeMenu_NoActiveForm();
		}

		/// <summary>
		/// Menu state for a function code window. The trace buttons are hidden, but their Enabled
		/// flags still follow the trace settings. Unlike the other ChangeMenu handlers, this one
		/// does not call updateCustomizableLogicUIMask.
		/// </summary>
		private void ChangeMenu_FuncCodeFormActive(object sender, EventArgs e)
		{
			Save_ToolStripButton.Enabled = true;
			Print_ToolStripButton.Enabled = true;
			PrintPreview_ToolStripButton.Enabled = true;
			FuncCodeInfo_ToolStripButton.Enabled = true;
			FuncCodeRetrieval_ToolStripButton.Enabled = true;
			RealTime_ToolStripButton.Enabled = FormSource.MainForm.SettingFile.MainSetting.Default.RealTraceEnable;
			RealTime_ToolStripButton.Visible = false;
			Historical_ToolStripButton.Enabled = FormSource.MainForm.SettingFile.MainSetting.Default.HistTraceEnable;
			Historical_ToolStripButton.Visible = false;
			TraceBack_ToolStripButton.Enabled = false;
			TraceBack_ToolStripButton.Visible = false;

			Close_ToolStripMenuItem.Visible = true;
			Close_ToolStripMenuItem.Enabled = true;
			Save_ToolStripMenuItem.Visible = true;
			Save_ToolStripMenuItem.Enabled = true;
			SaveAs_ToolStripMenuItem.Visible = true;
			SaveAs_ToolStripMenuItem.Enabled = true;
			Print_ToolStripMenuItem.Visible = true;
			Print_ToolStripMenuItem.Enabled = true;
			PrintPreview_ToolStripMenuItem.Visible = true;
			PrintPreview_ToolStripMenuItem.Enabled = true;
			PageSetup_ToolStripMenuItem.Visible = true;
			PageSetup_ToolStripMenuItem.Enabled = true;
			Edit_ToolStripMenuItem.Visible = true;
			Returns_ToolStripMenuItem.Visible = true;
			InitialValue_ToolStripMenuItem.Visible = true;
			Retrieval_ToolStripMenuItem.Visible = true;
			FuncCodeInfo_ToolStripMenuItem.Visible = true;
			FuncCodeFont_ToolStripMenuItem.Visible = true;
			NewWindowToolStripMenuItem.Visible = false;
			CasCadeToolStripMenuItem.Enabled = true;
			TileHorizontal_ToolStripMenuItem.Enabled = true;
			ArrangeIcons_ToolStripMenuItem.Enabled = true;
			TileVertical_ToolStripMenuItem.Enabled = true;

			Cutout_ToolStripButton.Enabled = false;
			Copy_ToolStripButton.Enabled = false;
			Putting_ToolStripButton.Enabled = false;
			ListEdit_ToolStripMenuItem.Visible = true;

			// Mode 0 checks the VGX item and mode 1 checks the VG5 item. Any other value leaves
			// both check marks as they were; the mode change item is hidden in every case.
			int mode = GetVGXModeValue();
			switch (mode)
			{
				case 0:
					FuncCodeModeChange_ToolStripMenuItem.Visible = false;
					VGXMode_ToolStripMenuItem.Checked = true;
					VG5Mode_ToolStripMenuItem.Checked = false;
					break;
				case 1:
					FuncCodeModeChange_ToolStripMenuItem.Visible = false;
					VG5Mode_ToolStripMenuItem.Checked = true;
					VGXMode_ToolStripMenuItem.Checked = false;
					break;
				default:
					FuncCodeModeChange_ToolStripMenuItem.Visible = false;
					break;
			}
		}

		/// <summary>
		/// Like the function code menu state, but editing and list editing are hidden and the trace
		/// buttons are disabled. Any mode other than 1 checks the VGX item.
		/// </summary>
		private void ChangeMenu_FuncCodeFormActive_TraceBackMode(object sender, EventArgs e)
		{
			Save_ToolStripButton.Enabled = true;
			Print_ToolStripButton.Enabled = true;
			PrintPreview_ToolStripButton.Enabled = true;
			FuncCodeInfo_ToolStripButton.Enabled = true;
			FuncCodeRetrieval_ToolStripButton.Enabled = true;
			RealTime_ToolStripButton.Enabled = false;
			RealTime_ToolStripButton.Visible = false;
			Historical_ToolStripButton.Enabled = false;
			Historical_ToolStripButton.Visible = false;
			TraceBack_ToolStripButton.Enabled = false;
			TraceBack_ToolStripButton.Visible = false;

			Close_ToolStripMenuItem.Visible = true;
			Close_ToolStripMenuItem.Enabled = true;
			Save_ToolStripMenuItem.Visible = true;
			Save_ToolStripMenuItem.Enabled = true;
			SaveAs_ToolStripMenuItem.Visible = true;
			SaveAs_ToolStripMenuItem.Enabled = true;
			Print_ToolStripMenuItem.Visible = true;
			Print_ToolStripMenuItem.Enabled = true;
			PrintPreview_ToolStripMenuItem.Visible = true;
			PrintPreview_ToolStripMenuItem.Enabled = true;
			PageSetup_ToolStripMenuItem.Visible = true;
			PageSetup_ToolStripMenuItem.Enabled = true;
			Edit_ToolStripMenuItem.Visible = false;
			FuncCodeInfo_ToolStripMenuItem.Visible = true;
			FuncCodeFont_ToolStripMenuItem.Visible = true;
			NewWindowToolStripMenuItem.Visible = false;
			CasCadeToolStripMenuItem.Enabled = true;
			TileHorizontal_ToolStripMenuItem.Enabled = true;
			ArrangeIcons_ToolStripMenuItem.Enabled = true;
			TileVertical_ToolStripMenuItem.Enabled = true;

			Cutout_ToolStripButton.Enabled = false;
			Copy_ToolStripButton.Enabled = false;
			Putting_ToolStripButton.Enabled = false;
			ListEdit_ToolStripMenuItem.Visible = false;
			FuncCodeModeChange_ToolStripMenuItem.Visible = false;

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

			updateCustomizableLogicUIMask();
		}

		/// <summary>
		/// Menu state for a real-time trace window: the function code information, search, font and
		/// mode items are hidden or disabled, while file, print and window-arrangement items stay
		/// available.
		/// </summary>
		private void ChangeMenu_RealTimeTraceFormActive(object sender, EventArgs e)
		{
			Save_ToolStripButton.Enabled = true;
			Print_ToolStripButton.Enabled = true;
			PrintPreview_ToolStripButton.Enabled = true;
			FuncCodeInfo_ToolStripButton.Enabled = false;
			FuncCodeRetrieval_ToolStripButton.Enabled = false;
			RealTime_ToolStripButton.Enabled = false;
			RealTime_ToolStripButton.Visible = false;
			Historical_ToolStripButton.Enabled = false;
			Historical_ToolStripButton.Visible = false;
			TraceBack_ToolStripButton.Enabled = false;
			TraceBack_ToolStripButton.Visible = false;

			Close_ToolStripMenuItem.Visible = true;
			Close_ToolStripMenuItem.Enabled = true;
			Save_ToolStripMenuItem.Visible = true;
			Save_ToolStripMenuItem.Enabled = true;
			SaveAs_ToolStripMenuItem.Visible = true;
			SaveAs_ToolStripMenuItem.Enabled = true;
			Print_ToolStripMenuItem.Visible = true;
			Print_ToolStripMenuItem.Enabled = true;
			PrintPreview_ToolStripMenuItem.Visible = true;
			PrintPreview_ToolStripMenuItem.Enabled = true;
			PageSetup_ToolStripMenuItem.Visible = true;
			PageSetup_ToolStripMenuItem.Enabled = true;
			Edit_ToolStripMenuItem.Visible = false;
			FuncCodeInfo_ToolStripMenuItem.Visible = false;
			FuncCodeFont_ToolStripMenuItem.Visible = false;
			FuncCodeModeChange_ToolStripMenuItem.Visible = false;
			NewWindowToolStripMenuItem.Visible = false;
			CasCadeToolStripMenuItem.Enabled = true;
			TileHorizontal_ToolStripMenuItem.Enabled = true;
			ArrangeIcons_ToolStripMenuItem.Enabled = true;
			TileVertical_ToolStripMenuItem.Enabled = true;

			Cutout_ToolStripButton.Enabled = false;
			Copy_ToolStripButton.Enabled = false;
			Putting_ToolStripButton.Enabled = false;
			ListEdit_ToolStripMenuItem.Visible = false;

			updateCustomizableLogicUIMask();
		}

		/// <summary>
		/// Historical trace windows get the same menu state as real-time trace windows.
		/// </summary>
		private void ChangeMenu_HistoricalTraceFormActive(object sender, EventArgs e)
		{
			Save_ToolStripButton.Enabled = true;
			Print_ToolStripButton.Enabled = true;
			PrintPreview_ToolStripButton.Enabled = true;
			FuncCodeInfo_ToolStripButton.Enabled = false;
			FuncCodeRetrieval_ToolStripButton.Enabled = false;
			RealTime_ToolStripButton.Enabled = false;
			RealTime_ToolStripButton.Visible = false;
			Historical_ToolStripButton.Enabled = false;
			Historical_ToolStripButton.Visible = false;
			TraceBack_ToolStripButton.Enabled = false;
			TraceBack_ToolStripButton.Visible = false;

			Close_ToolStripMenuItem.Visible = true;
			Close_ToolStripMenuItem.Enabled = true;
			Save_ToolStripMenuItem.Visible = true;
			Save_ToolStripMenuItem.Enabled = true;
			SaveAs_ToolStripMenuItem.Visible = true;
			SaveAs_ToolStripMenuItem.Enabled = true;
			Print_ToolStripMenuItem.Visible = true;
			Print_ToolStripMenuItem.Enabled = true;
			PrintPreview_ToolStripMenuItem.Visible = true;
			PrintPreview_ToolStripMenuItem.Enabled = true;
			PageSetup_ToolStripMenuItem.Visible = true;
			PageSetup_ToolStripMenuItem.Enabled = true;
			Edit_ToolStripMenuItem.Visible = false;
			FuncCodeInfo_ToolStripMenuItem.Visible = false;
			FuncCodeFont_ToolStripMenuItem.Visible = false;
			FuncCodeModeChange_ToolStripMenuItem.Visible = false;
			NewWindowToolStripMenuItem.Visible = false;
			CasCadeToolStripMenuItem.Enabled = true;
			TileHorizontal_ToolStripMenuItem.Enabled = true;
			ArrangeIcons_ToolStripMenuItem.Enabled = true;
			TileVertical_ToolStripMenuItem.Enabled = true;

			Cutout_ToolStripButton.Enabled = false;
			Copy_ToolStripButton.Enabled = false;
			Putting_ToolStripButton.Enabled = false;
			ListEdit_ToolStripMenuItem.Visible = false;

			updateCustomizableLogicUIMask();
		}

		/// <summary>
		/// Each pass picks the next line whose bCheck is set, checks that one connection and then
		/// sleeps for getCheckInterval, whatever the outcome. The loop ends only when
		/// ThreadInterruptedException reaches it, for example when the thread is interrupted while
		/// it sleeps.
		/// </summary>
		private unsafe void GetConnectCheck_SubThread()
		{
			try
			{
				while (true)
				{
					J1_Editor.FormSource.ConnectionForm.ConnectViewDataLine[] nLine = Array.FindAll(connectData.getData().dataLines,
						delegate (J1_Editor.FormSource.ConnectionForm.ConnectViewDataLine line)
						{
							return line != null && line.bCheck == true;
						}
						);

					// With no selected lines there is nothing to show, and the rotation starts
					// again from the first line.
					if (nLine.Length == 0)
					{
						currentConnect = null;
						m_nInvIndex = 0;
					}
					else
					{
						if (0 > m_nInvIndex || m_nInvIndex >= nLine.Length)
						{
							currentConnect = nLine[0];
							m_nInvIndex = 1;
						}
						else
						{
							currentConnect = nLine[m_nInvIndex];
							m_nInvIndex++;
						}

						// While getCheck is false, the state is set to 0 and the device is not
						// called.
						if (getCheck() == false)
						{
							currentConnect.nState = 0;
						}
						else
						{
							Byte pcAlarm = 0;
							UInt16 ushBuff;
							UInt16 ushBuff2;
							UInt16 ushBuff3;
							int bRet = -1;

							lock (m_cComLock)
							{
								// Because StopConnectionCheck takes the same lock, it waits for a
								// running device call to finish before it sets the flag.
								if (!isLockedConnectionCheck)
								{
									//nRetは、-1で初期化されているので、0以外でエラーとする
									J1_Editor.FormSource.ConnectionForm.ConnectViewDataLine w_stLine = currentConnect;
									// currentConnect is null for the length of the device call, so
									// timerAlarm_Tick reads null then and clears the alarm label.
									currentConnect = null;
									bRet = API.Loader_Func_Amp_Connect_CheckJ1(w_stLine.nID, &pcAlarm,
										&ushBuff, &ushBuff2, &ushBuff3);
									currentConnect = w_stLine;
									// nNo counts from 1, so connection 1 uses slot 0.
									int nIndex = currentConnect.nNo - 1;

									if (bRet == 0)
									{
										_J1Status[nIndex].wM23 = ushBuff;
										_J1Status[nIndex].wM24 = ushBuff2;
										_J1Status[nIndex].wM25 = ushBuff3;
										// Success sets state 2. A failure lowers state 2 to 1 and
										// leaves any other state as it was.
										currentConnect.nState = 2;
									}
									else if (bRet != 0)
									{
										//通信失敗時は接続チェック情報をクリア
										_J1Status[nIndex].wM23 = 0;
										_J1Status[nIndex].wM24 = 0;
										_J1Status[nIndex].wM25 = 0;
										if (currentConnect.nState == 2)
										{
											currentConnect.nState = 1;
										}
									}
								}
								else
								{
									//カスタムロジック画面による接続チェック停止中
									int nIndex = currentConnect.nNo - 1;
									_J1Status[nIndex].wM23 = 0;
									_J1Status[nIndex].wM24 = 0;
									_J1Status[nIndex].wM25 = 0;

									if (additionalInfo.ContainsKey(currentConnect.nID))
									{
										additionalInfo.TryRemove(currentConnect.nID, out _);
									}
								}
							}


							//通信検査

							if (bRet == 0)
							{
								// The first success for a connection creates its entry with both
								// flags false.
								if (!additionalInfo.ContainsKey(currentConnect.nID))
								{
									ConnectionStatus newStatus = new ConnectionStatus();
									newStatus.isAlarm = false;
									newStatus.isProcessing = false;
									additionalInfo.TryAdd(currentConnect.nID, newStatus);
								}

								// Bit 0 sets isAlarm. The warning is shown only when the flag
								// changes from false to true, so an alarm that lasts across passes
								// warns once. After a failure removes the entry, a continuing
								// alarm warns again.
								if ((pcAlarm & 0x01) == 0x01)
								{
									//アラーム検出フラグが立っているかを確認
									if (!additionalInfo[currentConnect.nID].isAlarm)
									{
										//前回アラーム検出フラグが立っていない場合はアラーム発生を通知
										Common.dispWarning(String.Format(Properties.Resources.WarnMsg_AlarmFound, currentConnect.nNo));
									}

									additionalInfo[currentConnect.nID].isAlarm = true;
								}
								else
								{
									additionalInfo[currentConnect.nID].isAlarm = false;
								}

								// Bit 2 of the same byte sets isProcessing.
								if ((pcAlarm & 0x04) == 0x04)
								{
									//処理中フラグが立っているかを確認
									additionalInfo[currentConnect.nID].isProcessing = true;
								}
								else
								{
									additionalInfo[currentConnect.nID].isProcessing = false;
								}
							}
							else
							{
								// A failed check removes the entry, so the alarm label goes blank
								// and alarm tracking starts over.
								if (additionalInfo.ContainsKey(currentConnect.nID))
								{
									additionalInfo.TryRemove(currentConnect.nID, out _);
								}
							}
						}
					}
					//--------------------------------------------------------------------------------
					System.Threading.Thread.Sleep((int)getCheckInterval());
					//--------------------------------------------------------------------------------
				}
			}
			catch (System.Threading.ThreadInterruptedException)
			{
			}
		}

		private void timerAlarm_Tick(object sender, EventArgs e)
		{

			// A non-empty label is cleared on the next tick, and the text is set again on the tick
			// after that. While an alarm persists, the label alternates between text and blank on
			// each tick.
			// The polling thread changes currentConnect and additionalInfo, so each is read once.
			J1_Editor.FormSource.ConnectionForm.ConnectViewDataLine line = currentConnect;
			ConnectionStatus status;
			// TryGetValue fails when the latest check failed or checks are stopped, and the label
			// is cleared in that case too.
			if (label_AlarmStatus.Text != "" || line == null || !additionalInfo.TryGetValue(line.nID, out status))
			{
				label_AlarmStatus.Text = "";
				return;
			}

			// Without an alarm the label stays blank.
			if (status.isAlarm)
			{
				label_AlarmStatus.Text = String.Format(Properties.Resources.Str_StatusAlarmExist, line.nNo);
			}


		}

		#region カスタムロジック

		/// <summary>
		/// 接続チェックを一時的に停止させます
		/// </summary>
		public void StopConnectionCheck()
		{
			// Once this returns, no device call is running. Until StartConnectionCheck is called,
			// each pass clears the status values of the line it visits and removes its
			// additionalInfo entry.
			lock (m_cComLock)
			{
				isLockedConnectionCheck = true;
			}
		}

		/// <summary>
		/// 接続チェックを開始させます
		/// </summary>
		public void StartConnectionCheck()
		{
			lock (m_cComLock)
			{
				// The next pass of the polling loop calls the device again.
				isLockedConnectionCheck = false;
			}
		}
		#endregion

		private void CustomizableLogic_ToolBox_ToolStripButton_Click(object sender, EventArgs e)
		{
			// Show(dockPanel) docks the tool box into the panel. The customizable logic UI mask is
			// refreshed after either change.
			if (IsToolBoxVisible())
			{
				m_toolBox.Hide();
			}
			else
			{
				m_toolBox.Show(dockPanel);
			}
			updateCustomizableLogicUIMask();
		}

		private void CustomizableLogic_Tree_ToolStripButton_Click(object sender, EventArgs e)
		{
			// The window is set to the opposite of the button's current Checked state. Nothing
			// happens when no customizable logic form is active.
			CustomizableLogicForm form = GetActivateCustomizableLogicForm();
			if (form != null)
			{
				form.ProjectWindowVisible = !CustomizableLogic_Tree_ToolStripButton.Checked;
			}
		}

		private void CustomizableLogic_Output_ToolStripButton_Click(object sender, EventArgs e)
		{
			CustomizableLogicForm form = GetActivateCustomizableLogicForm();
			if (form != null)
			{
				form.OutputWindowVisible = !CustomizableLogic_Output_ToolStripButton.Checked;
			}
		}

		private void CustomizableLogic_FunctionCode_ToolStripButton_Click(object sender, EventArgs e)
		{
			CustomizableLogicForm form = GetActivateCustomizableLogicForm();
			if (form != null)
			{
				form.AssignFunctionCode();
			}
		}

		private void CustomizableLogic_StepNo_ToolStripButton_Click(object sender, EventArgs e)
		{
			CustomizableLogicForm form = GetActivateCustomizableLogicForm();
			if (form != null)
			{
				form.AssignStepNo();
			}
		}

		/// <summary>
		/// This handler and the next two make the same Compare call on the active form.
		/// </summary>
		private void CustomizableLogic_CompareToInverter_ToolStripButton_Click(object sender, EventArgs e)
		{
			CustomizableLogicForm form = GetActivateCustomizableLogicForm();
			if (form != null)
			{
				form.Compare();
			}
		}

		private void CustomizableLogic_Compare_ToolStripButton_Click(object sender, EventArgs e)
		{
			CustomizableLogicForm form = GetActivateCustomizableLogicForm();
			if (form != null)
			{
				form.Compare();
			}
		}

		private void CustomizableLogic_CompareToFile_ToolStripButton_Click(object sender, EventArgs e)
		{
			CustomizableLogicForm form = GetActivateCustomizableLogicForm();
			if (form != null)
			{
				form.Compare();
			}
		}

		private void CustomizableLogic_WriteToInverter_ToolStripButton_Click(object sender, EventArgs e)
		{
			CustomizableLogicForm form = GetActivateCustomizableLogicForm();
			if (form != null)
			{
				form.WriteToInverter();
			}
		}

		private void CustomizableLogic_Monitor_ToolStripButton_Click(object sender, EventArgs e)
		{
			CustomizableLogicForm form = GetActivateCustomizableLogicForm();
			if (form != null)
			{
				form.StartStopMonitor();
			}
		}

		/// <summary>
		/// The selection handed to the dialog as its starting value. It starts at 1 and changes
		/// only when the dialog returns OK, so Cancel keeps the previous choice.
		/// </summary>
		private short m_sCustomizableLogicStartStopKyoku = 1;
		private void CustomizableLogic_U00StartStop_ToolStripButton_Click(object sender, EventArgs e)
		{
			using (CustomizableLogicStartStopDialog dialog = new CustomizableLogicStartStopDialog(m_sCustomizableLogicStartStopKyoku))
			{
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					m_sCustomizableLogicStartStopKyoku = dialog.GetSelectedKyoku();
				}
			}
		}

		/// <summary>
		/// Like the other toolbar handlers here, this one does nothing when no customizable logic
		/// form is active.
		/// </summary>
		private void CustomizableLogic_TraceMonitor_ToolStripButton_Click(object sender, EventArgs e)
		{
			CustomizableLogicForm form = GetActivateCustomizableLogicForm();
			if (form != null)
			{
				form.SaveTraceMonitorFile();
			}
		}

		private void CustomizableLogic_Search_ToolStripButton_Click(object sender, EventArgs e)
		{
			CustomizableLogicForm form = GetActivateCustomizableLogicForm();
			if (form != null)
			{
				form.ShowSearchDialog();
			}
		}

		private void CustomizableLogic_UserFunction_ToolStripButton_Click(object sender, EventArgs e)
		{
			CustomizableLogicForm form = GetActivateCustomizableLogicForm();
			if (form != null)
			{
				form.ShowUserFunctionDialog();
			}
		}

		private void CustomizableLogic_WriteToInverter_ToolStripButton_EnabledChanged(object sender, EventArgs e)
		{
			// The tooltip is chosen again each time the button's Enabled state changes. A result
			// of exactly 1 picks the touch panel text; any other value picks the other text.
			if (API.TouchPanel_Connect_Check() == 1)
			{
				CustomizableLogic_WriteToInverter_ToolStripButton.ToolTipText = Properties.Resources.Custom_WriteToInverter_ToolTip_TP;
			}
			else
			{
				CustomizableLogic_WriteToInverter_ToolStripButton.ToolTipText = Properties.Resources.Custom_WriteToInverter_ToolTip_INV;
			}
		}
	}
}
