/*
 * Switches the main window's toolbar buttons and menu items to suit the kind of MDI child in front
 * (traceback, easy menu, drive monitor, customized logic, or none), and creates MDI child windows
 * from files or from a connected inverter. FileOpen first checks that no realtime trace is running
 * and that no more than four function code windows are open, then routes the path by its extension
 * to a function code, trace or customizable logic form creator. FuncCodeForm_Making_Inv runs the
 * same checks, then uses Dialog_FileOrAmp to choose between a new list, a file, or a read from the
 * inverter. Every FuncCodeForm built here gets an Activated handler and is shown as an MDI child
 * only when its InitForm returns 0; otherwise it is disposed.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using J1_Editor.FormSource.MainForm;
using J1_Editor.FormSource.ConnectionForm;
using WeifenLuo.WinFormsUI.Docking;

namespace J1_Editor
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        //ツールストリップ、メニューに対してのアクティブ化および非アクティブ化処理
        #region　"

        //ツールストリップ、メニューに対してアクティブ化する処理
        private void ChangeMenu_TraceBackFormActive(object sender, System.EventArgs e)
        {
            // Traceback window: Save, Print and Print Preview are enabled on the toolbar, and this
            // is the only handler here that turns on all three.
            Save_ToolStripButton.Enabled = true;
            Print_ToolStripButton.Enabled = true;
            PrintPreview_ToolStripButton.Enabled = true;

            // The realtime and historical trace buttons are hidden, while the traceback button
            // stays visible but greyed out.
            FuncCodeInfo_ToolStripButton.Enabled = false;
            FuncCodeRetrieval_ToolStripButton.Enabled = false;
            RealTime_ToolStripButton.Enabled = false;
            RealTime_ToolStripButton.Visible = false;
            Historical_ToolStripButton.Enabled = false;
            Historical_ToolStripButton.Visible = false;
            TraceBack_ToolStripButton.Enabled = false;
            TraceBack_ToolStripButton.Visible = true;

            // The File menu entries are both shown and enabled here, whereas the easy menu and
            // drive monitor handlers show the same entries but disable them.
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
            // Edit, the function code menus and the new window item are hidden; every activation
            // handler in this file does the same.
            Edit_ToolStripMenuItem.Visible = false;
            FuncCodeInfo_ToolStripMenuItem.Visible = false;
            FuncCodeFont_ToolStripMenuItem.Visible = false;
            FuncCodeModeChange_ToolStripMenuItem.Visible = false;
            NewWindowToolStripMenuItem.Visible = false;

            // Cascade, tile and arrange icons stay enabled while a child window is active; only
            // ChangeMenu_NoActiveForm disables them.
            CasCadeToolStripMenuItem.Enabled = true;
            TileHorizontal_ToolStripMenuItem.Enabled = true;
            ArrangeIcons_ToolStripMenuItem.Enabled = true;
            TileVertical_ToolStripMenuItem.Enabled = true;

            // Cut, copy and paste buttons are off and the list edit menu is hidden in this state.
            Cutout_ToolStripButton.Enabled = false;
            Copy_ToolStripButton.Enabled = false;
            Putting_ToolStripButton.Enabled = false;
            ListEdit_ToolStripMenuItem.Visible = false;

            // Called last, so any toolbar or menu state it changes overrides the assignments
            // above; ChangeMenu_NoActiveForm does not call it.
            updateCustomizableLogicUIMask();
        }

        //ツールストリップ、メニューに対してアクティブ化する処理
        private void ChangeMenu_EasyMenuFormActive(object sender, System.EventArgs e)
        {
            // Easy menu window: nothing can be saved or printed, so the toolbar file buttons are
            // off.
            Save_ToolStripButton.Enabled  = false;
            Print_ToolStripButton.Enabled = false;
            PrintPreview_ToolStripButton.Enabled = false;

            FuncCodeInfo_ToolStripButton.Enabled = false;
            FuncCodeRetrieval_ToolStripButton.Enabled = false;
            // These two buttons take their enabled state from the settings flags RealTraceEnable
            // and HistTraceEnable but are hidden, so the flag matters only once they are made
            // visible elsewhere.
            RealTime_ToolStripButton.Enabled = J1_Editor.FormSource.MainForm.SettingFile.MainSetting.Default.RealTraceEnable;
            RealTime_ToolStripButton.Visible = false;
            Historical_ToolStripButton.Enabled = J1_Editor.FormSource.MainForm.SettingFile.MainSetting.Default.HistTraceEnable;
            Historical_ToolStripButton.Visible = false;
            TraceBack_ToolStripButton.Enabled = false;
            TraceBack_ToolStripButton.Visible = false;

            // The File menu entries remain visible but greyed out.
            Close_ToolStripMenuItem.Visible = true; Close_ToolStripMenuItem.Enabled = false;
            Save_ToolStripMenuItem.Visible = true; Save_ToolStripMenuItem.Enabled = false;
            SaveAs_ToolStripMenuItem.Visible = true; SaveAs_ToolStripMenuItem.Enabled = false;
            Print_ToolStripMenuItem.Visible = true; Print_ToolStripMenuItem.Enabled = false;
            PrintPreview_ToolStripMenuItem.Visible = true; PrintPreview_ToolStripMenuItem.Enabled = false;

            PageSetup_ToolStripMenuItem.Visible = true; PageSetup_ToolStripMenuItem.Enabled = false;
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

        //ツールストリップ、メニューに対してアクティブ化する処理
        private void ChangeMenu_DriveMonitorFormActive(object sender, System.EventArgs e)
        {
            // Applies exactly the same toolbar and menu state as ChangeMenu_EasyMenuFormActive,
            // and the two are kept in step only by hand.
            Save_ToolStripButton.Enabled  = false;
            Print_ToolStripButton.Enabled = false;
            PrintPreview_ToolStripButton.Enabled = false;

            FuncCodeInfo_ToolStripButton.Enabled = false;
            FuncCodeRetrieval_ToolStripButton.Enabled = false;
            RealTime_ToolStripButton.Enabled = J1_Editor.FormSource.MainForm.SettingFile.MainSetting.Default.RealTraceEnable;
            RealTime_ToolStripButton.Visible = false;
            Historical_ToolStripButton.Enabled = J1_Editor.FormSource.MainForm.SettingFile.MainSetting.Default.HistTraceEnable;
            Historical_ToolStripButton.Visible = false;
            TraceBack_ToolStripButton.Enabled = false;
            TraceBack_ToolStripButton.Visible = false;

            Close_ToolStripMenuItem.Visible = true; Close_ToolStripMenuItem.Enabled = false;
            Save_ToolStripMenuItem.Visible = true; Save_ToolStripMenuItem.Enabled = false;
            SaveAs_ToolStripMenuItem.Visible = true; SaveAs_ToolStripMenuItem.Enabled = false;
            Print_ToolStripMenuItem.Visible = true; Print_ToolStripMenuItem.Enabled = false;
            PrintPreview_ToolStripMenuItem.Visible = true; PrintPreview_ToolStripMenuItem.Enabled = false;

            PageSetup_ToolStripMenuItem.Visible = true; PageSetup_ToolStripMenuItem.Enabled = false;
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

        //ツールストリップ、メニューに対してアクティブ化する処理
        private void ChangeMenu_CustomizedLogicFormActive(object sender, System.EventArgs e)
        {
            // Customized logic window: Save is the only toolbar file button enabled, and printing
            // stays off.
            Save_ToolStripButton.Enabled  = true;
            Print_ToolStripButton.Enabled = false;
            PrintPreview_ToolStripButton.Enabled = false;

            FuncCodeInfo_ToolStripButton.Enabled = false;
            FuncCodeRetrieval_ToolStripButton.Enabled = false;
            RealTime_ToolStripButton.Enabled = J1_Editor.FormSource.MainForm.SettingFile.MainSetting.Default.RealTraceEnable;
            RealTime_ToolStripButton.Visible = false;
            Historical_ToolStripButton.Enabled = J1_Editor.FormSource.MainForm.SettingFile.MainSetting.Default.HistTraceEnable;
            Historical_ToolStripButton.Visible = false;
            TraceBack_ToolStripButton.Enabled = false;
            TraceBack_ToolStripButton.Visible = false;

            Close_ToolStripMenuItem.Visible = true; Close_ToolStripMenuItem.Enabled = false;
            // Save and Save As are usable in the File menu, while Close, Print, Print Preview and
            // Page Setup are greyed out.
            Save_ToolStripMenuItem.Visible = true; Save_ToolStripMenuItem.Enabled = true;
            SaveAs_ToolStripMenuItem.Visible = true; SaveAs_ToolStripMenuItem.Enabled = true;
            Print_ToolStripMenuItem.Visible = true; Print_ToolStripMenuItem.Enabled = false;
            PrintPreview_ToolStripMenuItem.Visible = true; PrintPreview_ToolStripMenuItem.Enabled = false;

            PageSetup_ToolStripMenuItem.Visible = true; PageSetup_ToolStripMenuItem.Enabled = false;
            Edit_ToolStripMenuItem.Visible = false;
            // Only this handler hides the Returns, InitialValue and Retrieval items; the other
            // handlers here leave them as they are.
            Returns_ToolStripMenuItem.Visible = false;
            InitialValue_ToolStripMenuItem.Visible = false;
            Retrieval_ToolStripMenuItem.Visible = false;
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

        //ツールストリップ、メニューに対して非アクティブ化する処理
        private void ChangeMenu_NoActiveForm()
        {
            // With no child active, every file and clipboard toolbar button is off.
            Save_ToolStripButton.Enabled     = false;
            Print_ToolStripButton.Enabled    = false;
            PrintPreview_ToolStripButton.Enabled = false;
            Cutout_ToolStripButton.Enabled  = false;
            Copy_ToolStripButton.Enabled    = false;
            Putting_ToolStripButton.Enabled = false;

            FuncCodeInfo_ToolStripButton.Enabled = false;
            FuncCodeRetrieval_ToolStripButton.Enabled = false;
            // As in the activation handlers, the trace buttons follow the settings flags but
            // remain hidden.
            RealTime_ToolStripButton.Enabled = J1_Editor.FormSource.MainForm.SettingFile.MainSetting.Default.RealTraceEnable;
            RealTime_ToolStripButton.Visible = false;
            Historical_ToolStripButton.Enabled = J1_Editor.FormSource.MainForm.SettingFile.MainSetting.Default.HistTraceEnable;
            Historical_ToolStripButton.Visible = false;
            TraceBack_ToolStripButton.Enabled = false;
            TraceBack_ToolStripButton.Visible = false;

            // Close, Save, Save As, Print and Print Preview are hidden entirely here, not just
            // disabled.
            Close_ToolStripMenuItem.Visible = false;       Close_ToolStripMenuItem.Enabled = false;
            Save_ToolStripMenuItem.Visible = false;        Save_ToolStripMenuItem.Enabled = false;
            SaveAs_ToolStripMenuItem.Visible = false;      SaveAs_ToolStripMenuItem.Enabled = false;
            Print_ToolStripMenuItem.Visible = false;       Print_ToolStripMenuItem.Enabled = false;
            PrintPreview_ToolStripMenuItem.Visible = false;PrintPreview_ToolStripMenuItem.Enabled = false;
            // Page Setup stays visible and enabled, the only one of these File entries left usable
            // without a child window.
            PageSetup_ToolStripMenuItem.Visible = true;    PageSetup_ToolStripMenuItem.Enabled = true;

            Edit_ToolStripMenuItem.Visible = false;
            FuncCodeInfo_ToolStripMenuItem.Visible = false;
            FuncCodeFont_ToolStripMenuItem.Visible = false;
            FuncCodeModeChange_ToolStripMenuItem.Visible = false;
            NewWindowToolStripMenuItem.Visible = false;

            // With no child window there is nothing to arrange, so all four arrangement commands
            // are disabled.
            CasCadeToolStripMenuItem.Enabled = false;      TileHorizontal_ToolStripMenuItem.Enabled = false;
            ArrangeIcons_ToolStripMenuItem.Enabled = false;TileVertical_ToolStripMenuItem.Enabled = false;

            Cutout_ToolStripButton.Enabled = false;
            Copy_ToolStripButton.Enabled = false;
            Putting_ToolStripButton.Enabled = false;
            ListEdit_ToolStripMenuItem.Visible = false;
        }

        #endregion

        private int GetVGXModeValue()
        {
            int value = -1;
            // The cast of ActiveMdiChild below is reached only after IsActive_FuncCodeForm has
            // passed.
            if (!IsActive_FuncCodeForm())
            {
                return value;
            }
            FuncCodeForm funccodeform = (FuncCodeForm)ActiveMdiChild;
            var collection = funccodeform.getFuncCodeCollection();

            return value;
        }

        /// <summary>
        /// Writes the value as decimal text to function code "n80" of the active function code
        /// window; for example, 3 is written as "3". Returns false without writing when no function
        /// code window is active, and true otherwise.
        /// </summary>
        private bool SetVGXModeValue(int value)
        {
            if (!IsActive_FuncCodeForm())
            {
                return false;
            }
            FuncCodeForm funccodeform = (FuncCodeForm)ActiveMdiChild;
            funccodeform.SetFuncCodeValue("n80", value.ToString());
            return true;
        }
		/// <summary>
		/// ファイルを開く際の共通メソッド
		/// </summary>
		/// <param name="filepath">ファイルパス</param>
		/// <returns>true:成功 false:失敗</returns>
		private bool FileOpen(string filepath)
		{
            // Reset to true on every call; only the user logic CSV branch clears it, after that
            // branch has shown its own warning.
            m_bShowFileOpenErrorMessage = true;

            //ファンクションコードフォルダ処理
            FuncCodeForm fcform;
            RealTimeTraceForm rtform;
            int cntFuncForm = 0;

            // One pass over the MDI children: a running trace in any RealTimeTraceForm stops the
            // open, and each FuncCodeForm is counted for the limit below. Types are matched by
            // their full name string, so moving or renaming these classes would stop the match.
            foreach (Form frm in this.MdiChildren)
            {
				if (frm.GetType().FullName == "J1_Editor.RealTimeTraceForm")
				{
					rtform = (RealTimeTraceForm)frm;            //トレース動作中だったら、ファンクションコードを開けない
                    if ( rtform.GetTraceRunning() )
                    {
                        Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
                        // Returns true right after the warning, without looking at filepath.
                        return (true);
                    }
                }
				else if (frm.GetType().FullName == "J1_Editor.FuncCodeForm")
				{
					fcform = (FuncCodeForm)frm;
                    cntFuncForm++;
				}
            }
            // Five or more open function code windows block the open: with four open the count is
            // 4 and opening continues, with five it stops with a warning and returns true.
            if(cntFuncForm > 4)   // 開いているファンクションコードが多すぎる場合は開かない
            {
                Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
                return (true);
            }
            bool fileOpenError = false;

            //拡張子でエディタを起動する
            string ext = System.IO.Path.GetExtension(filepath);
            if (!string.IsNullOrEmpty(ext)) {
				// Strips the leading dot, so ".fnc" becomes "fnc", and ToUpper in the switch makes
				// the match case-insensitive ("FNC"). A path with no extension skips the switch
				// and returns false without any message.
				ext = ext.Substring(".".Length, ext.Length - ".".Length);
				
                switch (ext.ToUpper())   // パス名から拡張子を調べて開くファイルを決める
                {
                    // FN1, FNC and FNL all open through FuncCodeForm_Making_Inv_OpenFile, with
                    // false as its second argument.
                    case "FN1":   // 標準ファンクションコード
                    case "FNC":  case "FNL":  // カスタマイズ版ファンクションコード
                        fileOpenError = FuncCodeForm_Making_Inv_OpenFile(filepath, false);     // 既存のファンクションコードリストからフォームを作成
                        break;
					// A CSV opens as a realtime trace unless IsCsvFile recognises it as a user
					// logic comment definition; in that case Str_NotFoundFile is shown and the
					// result is false.
					case "CSV":
						//ユーザロジックのコメント定義CSV以外は、リアルタイムトレースファイルとして開く
						if (!CustomizableLogicUserFunctionCodeList.IsCsvFile(filepath))
						{
							fileOpenError = RealTimeTraceForm_Making(filepath, RealTimeTraceForm.TRACE_MODE.RTM);
							break;
						}
						Common.dispWarning(Properties.Resources.Str_NotFoundFile);
						m_bShowFileOpenErrorMessage = false; // エラーメッセージ表示済みのため、呼出元では表示しない
                        fileOpenError = false;
						break;
					// RT1, HT1 and TB1 map to trace modes RTM, HIM and TBM respectively; a plain
					// CSV also uses RTM.
					case "RT1":   // リアルタイムトレースファイル
                        fileOpenError = RealTimeTraceForm_Making(filepath, RealTimeTraceForm.TRACE_MODE.RTM); // リアルタイムトレースファンクションコードフォーム作成
                        break;
                    case "HT1":   // 履歴トレースファイル
                        fileOpenError = RealTimeTraceForm_Making(filepath, RealTimeTraceForm.TRACE_MODE.HIM); // 履歴トレースファンクションコードフォーム作成
                        break;
                    case "TB1":   // トレースバックファイル
                        fileOpenError = RealTimeTraceForm_Making(filepath, RealTimeTraceForm.TRACE_MODE.TBM); // トレースバックファンクションコードフォーム作成
                        break;
                    // CMX and CML open through CustomizableLogicForm_Making, with true as its
                    // second argument.
                    case "CMX":  case "CML":  // カスタマイズ版回路ファイル
                        fileOpenError = CustomizableLogicForm_Making( filepath, true ); // カスタマイズ用回路フォーム作成
                        break;
                    default:
						// Unknown extension: a message box is shown and the result is false, while
						// m_bShowFileOpenErrorMessage stays true, unlike in the CSV branch.
						System.Windows.Forms.MessageBox.Show(Properties.Resources.Str_NotFoundFile, Properties.Resources.Str_Err);
                        fileOpenError = false; // 対応するファイルがありません。エラー無し。
                        break;
                }
            }
            return fileOpenError;
		}

        #region 各ファンクションフォームを作るメソッド

        //新規でファンクションフォームを作成する処理(インバータ設定のイベント)
        public unsafe bool FuncCodeForm_Making_Inv(bool flg)
        {
            // The method is unsafe because it passes the address of targetNumber to
            // API.Loader_Func_ConnectionNo_Get. It returns false when a trace is running, too many
            // windows are open, no inverter list can be obtained, or the user cancels a later
            // dialog. It returns true in every other case, including when the chosen form fails to
            // initialise.
            int count = 0;
            string[] path;
            int ret = 0;
            bool bCustomizableOnly = false;

            // Same pre-checks as FileOpen, but here a blocked open returns false.
            foreach (Form frm in this.MdiChildren)
            {
				if (frm.GetType().FullName == "J1_Editor.RealTimeTraceForm")
				{
                    RealTimeTraceForm rtform = (RealTimeTraceForm)frm;   //トレース動作中だったら、ファンクションコードを開けない
                    if (rtform.GetTraceRunning())
                    {
                        Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
                        return (false);
                    }
                }
				else if (frm.GetType().FullName == "J1_Editor.FuncCodeForm")
				{
					FuncCodeForm fcform = (FuncCodeForm)frm;
                    count++;
				}
            }
            // Same limit as FileOpen: five or more open function code windows stop the creation.
            if (count > 4)   // 開いているファンクションコードが多すぎる場合は開かない
            {
                Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
                return (false);
            }

            //接続先番号の格納用
            int targetNumber = -1;

            VGX_Dialog.Dialog_FileOrAmp diaFileOrAmp = null;


            //ファンクション新規作成フォーム Inv用
            nType = DLL_API.getType();
            dataComm = DLL_API.getSetting(nType);
            string[] IDList;

            if (dataComm.IsTPConnect())
            {
                diaFileOrAmp = new VGX_Dialog.Dialog_FileOrAmp(VGX_Dialog.Dialog_FileOrAmp.AmpOrTouch.Touch, this);
            }
            else
            {
                diaFileOrAmp = new VGX_Dialog.Dialog_FileOrAmp(VGX_Dialog.Dialog_FileOrAmp.AmpOrTouch.Amp, this);
            }
            diaFileOrAmp.StartPosition = FormStartPosition.CenterParent;

            // 接続可能なインバータをリストアップして、接続先候補リストに設定する
            try
            {
                // Any exception while listing inverters shows a warning, disposes the dialog and
                // returns false before it is shown.
                IDList = API.GetConnectionInverterList();
                diaFileOrAmp.SetTargetInverterList(IDList);
            }
            catch
            {
                Common.dispWarning(Properties.Resources.WarnMsg_TargetInverterNotFound);
                diaFileOrAmp.Dispose();
                return false;
            }

            // When the current connection number cannot be read (negative result), 0 is
            // preselected in the dialog.
            if (API.Loader_Func_ConnectionNo_Get(&targetNumber) < 0)
            {
                targetNumber = 0; //接続番号が取得できない場合は 0 を設定する
            }

            diaFileOrAmp.SetInvNum(targetNumber);

            // Modal; afterwards the chosen target index, the customizable logic check box and
            // ButtonState are read. ButtonState 0 creates a new list, 1 loads a file, and 2 reads
            // from the inverter; any other value falls through the switch, disposes the dialog and
            // returns true.
            diaFileOrAmp.ShowDialog();

            //選択された接続先番号を格納する
            targetNumber = diaFileOrAmp.ComboBox_INV_Target_index;

            //カスタマイズ対応判定結果格納する
            bCustomizableOnly = diaFileOrAmp.CheckBox_CustomizableLogic;

            switch (diaFileOrAmp.ButtonState)
            {
                //新規作成からファンクションコード作成する場合
                case 0:
                    // Type index 0 is added before InitDialog, which receives bCustomizableOnly
                    // because the offered choices depend on it.
                    VGX_Dialog.Dialog_Initialization diaInit = new VGX_Dialog.Dialog_Initialization();
                    diaInit.StartPosition = FormStartPosition.CenterParent;
                    diaInit.AddComboBox_Type(0);

                    // "カスタマイズ機能の対象となるファンクションコードかどうか"で
                    // 選択肢が変わるので bCustomizableOnly を渡して
                    // ダイアログを初期化
                    if (!diaInit.InitDialog(bCustomizableOnly))
                    {
                        // ファイルが読みだせないことを報告
                        Common.dispWarning(Properties.Resources.WarnMsg_FileNotFound);
                        // On this path only diaInit is disposed here; diaFileOrAmp is disposed at
                        // the end of the method, which then returns true.
                        diaInit.Dispose();
                        break;
                    }

                    // ダイアログを表示して入力を待つ
                    //  1. <OK> が押されたら続行
                    //  2. それ以外なら中断する
                    if (diaInit.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        diaInit.Dispose();
                        diaFileOrAmp.Dispose();
                        return false;
                    }

                    //  3. ファイルパスが無ければ中断する
                    if (diaInit.FilePath == "")
                    {
                        diaInit.Dispose();
                        diaFileOrAmp.Dispose();
                        return false;
                    }

                    //ダイアログを非表示にする
                    diaInit.Visible = false;

                    //画面を再描画する
                    diaInit.Refresh(); foreach(Form fc in MdiChildren) fc.Refresh();

                    // The Activated handler is attached before InitForm, so it is in place
                    // whenever the form is later shown.
                    FuncCodeForm frm = new FuncCodeForm();
            
                    //サブフォームが有効化となった際(最前面になった際)に一部の機能を非活性するためのイベント追加
                    frm.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);
                
                    // Model, initial setting, voltage and capacity indices come from the
                    // initialisation dialog, and NAmpNo is the target chosen in the first dialog.
                    frm.NKisyu = diaInit.InvTypeIndex;
                    frm.NInitSetVal = diaInit.SelectTikiIndex;
                    frm.NVolt = diaInit.VoltageIndex;
                    frm.NCapa = diaInit.CapacityIndex;
                    frm.NAmpNo = targetNumber;
                    frm.SaveFilePath = "";
                    // The shared counter advances even if this form is disposed below: with the
                    // counter at 3, this form is Function3 and the next created one is Function4.
                    frm.FormName = "Function" + make_funk_cnt;
                    make_funk_cnt++;

                    // The file name is the last backslash-separated segment: "C:\fc\std.fn1" gives
                    // "std.fn1".
                    path = diaInit.FilePath.Split('\\');
                    frm.FileName = path[path.Length - 1];
                    frm.FIT_Label_SaveFileData = "";
                    frm.FileNamePath = diaInit.FilePath;

                    frm.NAmpNo = targetNumber;

                    // Mode 0 builds the list from the new-list settings above.
                    ret = frm.InitForm(0, bCustomizableOnly);      //最後は新規作成からファンクションコード作成

                    // Only result 0 shows the form, marked IsSaveFile true. Results 1, 3 and 13
                    // show specific warnings, -1 and 99 dispose silently, and any other value
                    // warns of an illegal file.
                    switch (ret)
                    {
                        case 0:
                            frm.IsSaveFile = true;
                            frm.MdiParent = this;
                            frm.Show();
                            break;
                        case 1:
                            Common.dispWarning(Properties.Resources.WarnMsg_FileNotFound);
                            frm.Dispose();
                            break;
                        case 3:
                            Common.dispWarning(Properties.Resources.WarnMsg_IllegalFile);
                            frm.Dispose();
                            break;
                        case 13:
                            Common.dispWarning(Properties.Resources.WarnMsg_FailedCreateList);
                            frm.Dispose();
                            break;
                        case -1:
                        case 99:
                            frm.Dispose();
                            break;
                        default:
                            Common.dispWarning(Properties.Resources.WarnMsg_IllegalFile);
                            frm.Dispose();
                            break;
                    }
                    diaInit.Dispose();
                    break;

                //ファイルからファンクションコード作成する場合
				case 1:
                    //ファイルを開く
                    System.Windows.Forms.OpenFileDialog pDlg = new System.Windows.Forms.OpenFileDialog();
                    // Load-from-file path.
                    string _stFuncCodeFilePath = "";

					// The last folder stored in the settings is used when one is set; otherwise
					// the dialog starts in the application's startup folder.
					if (J1_Editor.FormSource.MainForm.SettingFile.MainSetting.Default.OpenDirectory != null)
					{//既に履歴が存在する場合は、そのフォルダを初期フォルダに指定する
					  pDlg.InitialDirectory = J1_Editor.FormSource.MainForm.SettingFile.MainSetting.Default.OpenDirectory;
					}
					else
					{//存在しない場合は、アプリケーションの実行パスを参照する
					  pDlg.InitialDirectory = System.Windows.Forms.Application.StartupPath;
					}
                    // The file filter depends on whether only customizable-logic function codes
                    // were requested.
                    if (bCustomizableOnly)  
                    {   // カスタマイズ機能対応ファンクションコード
	                    pDlg.Filter = Properties.Resources.OpenDlg_Filter_FBL_Files_Name + Properties.Resources.OpenDlg_Filter_FBL_Files_Filter;
                    }
                    else
                    {	// 製品版
                        pDlg.Filter = Properties.Resources.OpenDlg_Filter_FNL_Files_Name + Properties.Resources.OpenDlg_Filter_FNL_Files_Filter;
                    }
					if (pDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{//開く処理を実行する
					 _stFuncCodeFilePath = pDlg.FileName;
					}
                    else
					{
                        // Cancelling the file dialog disposes both dialogs and returns false.
                        diaFileOrAmp.Dispose();
                        pDlg.Dispose();
                        return false;
					}

					//開いたファイルのフォルダを保持する
					int ii = 0;
					string stDirRec = "";
					string[] stPath;
					// Every segment except the last is rejoined with a trailing backslash:
					// "C:\data\x.fnl" splits into "C:", "data" and "x.fnl", giving "C:\data\".
					stPath = pDlg.FileName.ToString().Split(new char[] {'\\'});
					//フォルダのパスだけを取り出す操作を行う
					for (ii = 0; ii < stPath.Length - 1; ii++)
					{
						stDirRec += stPath[ii] + "\\";
					}
					//格納して値を保持した状態にする
					J1_Editor.FormSource.MainForm.SettingFile.MainSetting.Default.OpenDirectory = stDirRec;

					pDlg.Dispose();

					// ファイル名のみの文字列
					string stFileNameOnly = _stFuncCodeFilePath;
					path = stFileNameOnly.Split('\\');
					stFileNameOnly = path[path.Length - 1];

					FuncCodeForm frmOpen = new FuncCodeForm();
					//サブフォームが有効化となった際(最前面になった際)に一部の機能を非活性するためのイベント追加
					frmOpen.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);
					// Unlike the new and inverter paths, this form is named after the file, not
					// the Function counter.
					frmOpen.FormName = stFileNameOnly;
					frmOpen.SaveFilePath = _stFuncCodeFilePath;
					frmOpen.NAmpNo = targetNumber;

					// Mode 1 loads the list from the selected file.
					ret = frmOpen.InitForm(1, bCustomizableOnly);      //最後はファイルからファンクションコード作成

					// Result 0 shows the form with IsSaveFile false and FuncCodeName set to the
					// file name. Results 1 and any unlisted value warn of an unsupported
					// extension, 3 warns that the file failed to open, and -1 disposes silently.
					switch (ret)
					{
						case 0:
							frmOpen.SaveFilePath = _stFuncCodeFilePath;
							path = _stFuncCodeFilePath.Split('\\');
							frmOpen.IsSaveFile = false;
							frmOpen.FuncCodeName = path[path.Length - 1];
							frmOpen.MdiParent = this;
							frmOpen.Show();
							break;
						case 1:
							frmOpen.Dispose();
							Common.dispWarning(Properties.Resources.WarnMsg_UncorrespondenceExtention);
							break;
						case 3:
							frmOpen.Dispose();
							Common.dispWarning(Properties.Resources.WarnMsg_FailureOpenSaveFile);
							break;
						case -1:
							frmOpen.Dispose();
							break;
						default:
							frmOpen.Dispose();
							Common.dispWarning(Properties.Resources.WarnMsg_UncorrespondenceExtention);
							break;
					}
                    break;

				//インバータから読み出して開く操作
				case 2:
                    // Read-from-inverter path: communication is started before the read and ended
                    // last.
                    PrdAdaptor.StartCommunicationWithoutPortLock(diaFileOrAmp);
                    // The target index is read again from the same dialog property that
                    // targetNumber came from.
                    var tagNum = diaFileOrAmp.ComboBox_INV_Target_index;
                    // The connection check is stopped for the duration of the read and restarted
                    // before communication is ended.
                    StopConnectionCheck();
                    CreateFuncCodeFormByInverterRead(tagNum, false, bCustomizableOnly);
                    StartConnectionCheck();
                    PrdAdaptor.EndCommunication(diaFileOrAmp);
		    break;
            }
            
            diaFileOrAmp.Dispose();
            return true;
        }

        //インバータで開く動作
        public void CreateFuncCodeFormByInverterRead(int index, bool isTraceBack, bool bCustomizableOnly)
        {
            // ReadyState is called on a fresh ConnectionApi before the form is built.
            ConnectionApi api = new ConnectionApi();
            api.ReadyState();

            FuncCodeForm frm = new FuncCodeForm();
            // Traceback forms get the traceback-specific Activated handler, and all others get the
            // normal one.
            if(isTraceBack){
                frm.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive_TraceBackMode);
            }else{
                frm.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);
            }
            // Named from the shared counter, like new lists, because there is no file name to use.
            frm.FormName = "Function" + make_funk_cnt;
            make_funk_cnt++;
            frm.SaveFilePath = "";
            frm.NAmpNo = index;
            frm.IsTraceBackMode = isTraceBack;
            // Mode 2 reads the function code list from the inverter at NAmpNo.
            int ret = frm.InitForm(2, bCustomizableOnly);  //最後はインバータからファンクションコード作成
            switch (ret)
            {
                //通常
                case 0:
                    // Traceback mode is switched on only after a successful InitForm and before
                    // the form is shown.
                    if(isTraceBack){
                        frm.ChangeTraceBackMode();
                    }
                    frm.IsSaveFile = true;
                    // With no file behind it, FuncCodeName takes the generated window name, for
                    // example "Function4".
                    frm.FuncCodeName = frm.FormName;
                    frm.MdiParent = this;
                    frm.Show();
                    break;
                case 3:
                    frm.Dispose();
                    Common.dispWarning(Properties.Resources.WarnMsg_UncorrespondenceExtention);
                    break;
                // Result 6 means the model could not be obtained, and the warning names the touch
                // panel when TouchPanel_Connect_Check returns 1, otherwise the inverter.
                case 6:
                    frm.Dispose();
                    //機種を取得できなかったことを接続先に応じて表示
                    if (API.TouchPanel_Connect_Check() == 1)
                    {
                        Common.dispWarning(Properties.Resources.WarnMsg_NotGetTPModel);
                    }
                    else
                    {
                        Common.dispWarning(Properties.Resources.WarnMsg_NotGetINVModel);
                    }
                    break;
                // Result 10 is a user cancel, reported as information rather than a warning.
                case 10:
                    frm.Dispose();
                    Common.dispInfoOK(Properties.Resources.InfoMsg_UserCancel);
                    break;
                // Results 1, -1 and any unlisted value dispose the form without a message.
                case 1:
                    frm.Dispose();
                    break;
                case -1:
                    frm.Dispose();
                    break;
                default:
                    frm.Dispose();
                    break;
            }
        }
        #endregion

	}
}
