/*
 * Serves the strings and images of the embedded resource table "J1_Editor.Properties.Resources" as
 * static read-only properties. Each property looks up its own key through one shared
 * ResourceManager, using the culture held in Culture. The manager is created on the first property
 * read and kept for the rest of the run. Apart from that manager nothing is cached, so every
 * property read performs a fresh lookup.
 */
namespace J1_Editor.Properties
{
	/// <summary>
	/// The strings and images of Resources.resx.
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// Stays null until the ResourceManager getter first runs, and from then on is reused by
		/// every property in this class.
		/// </summary>
		private static System.Resources.ResourceManager resourceMan;

		/// <summary>
		/// When null, ResourceManager looks values up in the thread's current UI culture. Setting
		/// it switches every property below to that culture's resources, falling back to the
		/// neutral resources for keys the culture lacks. It has to be set before the properties are
		/// read, because each read uses the value held at that moment.
		/// </summary>
		internal static System.Globalization.CultureInfo Culture { get; set; }

		/// <summary>
		/// Every property goes through this getter, so the manager exists before any lookup is
		/// made.
		/// </summary>
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				// The null check makes creation happen once in the normal case; later reads return
				// the stored manager.
				if (resourceMan == null)
				{
					// The base name must match the name of the .resources file embedded in this
					// class's assembly, or lookups throw MissingManifestResourceException.
					// Satellite assemblies for other cultures are searched relative to this
					// assembly.
					resourceMan = new System.Resources.ResourceManager("J1_Editor.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// Each string property passes its own name as the key. GetString returns null when the key
		/// is missing from every culture searched, and throws InvalidOperationException when the
		/// entry is not a string.
		/// </summary>
		internal static string Custom_WriteToInverter_ToolTip_INV { get { return ResourceManager.GetString("Custom_WriteToInverter_ToolTip_INV", Culture); } }
		internal static string Custom_WriteToInverter_ToolTip_TP { get { return ResourceManager.GetString("Custom_WriteToInverter_ToolTip_TP", Culture); } }
		internal static string InfoMsg_UserCancel { get { return ResourceManager.GetString("InfoMsg_UserCancel", Culture); } }
		/// <summary>
		/// The file-type entries from here on come in pairs: a _Name string and a matching _Filter
		/// string for each file kind. Besides these there are two single entries, one for all files
		/// and one for all loader files.
		/// </summary>
		internal static string OpenDlg_Filter_All_Files { get { return ResourceManager.GetString("OpenDlg_Filter_All_Files", Culture); } }
		internal static string OpenDlg_Filter_All_Loader_Files { get { return ResourceManager.GetString("OpenDlg_Filter_All_Loader_Files", Culture); } }
		internal static string OpenDlg_Filter_CSV_Files_Name { get { return ResourceManager.GetString("OpenDlg_Filter_CSV_Files_Name", Culture); } }
		internal static string OpenDlg_Filter_CSV_Files_Filter { get { return ResourceManager.GetString("OpenDlg_Filter_CSV_Files_Filter", Culture); } }
		internal static string OpenDlg_Filter_FBL_Files_Name { get { return ResourceManager.GetString("OpenDlg_Filter_FBL_Files_Name", Culture); } }
		internal static string OpenDlg_Filter_FBL_Files_Filter { get { return ResourceManager.GetString("OpenDlg_Filter_FBL_Files_Filter", Culture); } }
		internal static string OpenDlg_Filter_FNL_Files_Name { get { return ResourceManager.GetString("OpenDlg_Filter_FNL_Files_Name", Culture); } }
		internal static string OpenDlg_Filter_FNL_Files_Filter { get { return ResourceManager.GetString("OpenDlg_Filter_FNL_Files_Filter", Culture); } }
		/// <summary>
		/// The Str_State entries (unknown, error, online, online processing) are separate keys, so
		/// each state can be translated on its own.
		/// </summary>
		internal static string Str_Err { get { return ResourceManager.GetString("Str_Err", Culture); } }
		internal static string Str_NotFoundFile { get { return ResourceManager.GetString("Str_NotFoundFile", Culture); } }
		internal static string Str_StatusAlarmExist { get { return ResourceManager.GetString("Str_StatusAlarmExist", Culture); } }
		internal static string Str_StatusConnectedAndProcessing { get { return ResourceManager.GetString("Str_StatusConnectedAndProcessing", Culture); } }
		internal static string Str_StatusHeader { get { return ResourceManager.GetString("Str_StatusHeader", Culture); } }
		internal static string Str_Version { get { return ResourceManager.GetString("Str_Version", Culture); } }
		internal static string Str_StateUnknown { get { return ResourceManager.GetString("Str_StateUnknown", Culture); } }
		internal static string Str_StateError { get { return ResourceManager.GetString("Str_StateError", Culture); } }
		internal static string Str_StateOnline { get { return ResourceManager.GetString("Str_StateOnline", Culture); } }
		internal static string Str_StateOnlineProcessing { get { return ResourceManager.GetString("Str_StateOnlineProcessing", Culture); } }
		/// <summary>
		/// The WarnMsg entries are plain strings with no formatting applied here, so any
		/// placeholders they contain are returned unfilled.
		/// </summary>
		internal static string WarnMsg_AlarmFound { get { return ResourceManager.GetString("WarnMsg_AlarmFound", Culture); } }
		internal static string WarnMsg_DefineFileNotMatchVersion_End { get { return ResourceManager.GetString("WarnMsg_DefineFileNotMatchVersion_End", Culture); } }
		internal static string WarnMsg_FailedCreateList { get { return ResourceManager.GetString("WarnMsg_FailedCreateList", Culture); } }
		internal static string WarnMsg_FailureExport { get { return ResourceManager.GetString("WarnMsg_FailureExport", Culture); } }
		internal static string WarnMsg_FailureImport { get { return ResourceManager.GetString("WarnMsg_FailureImport", Culture); } }
		internal static string WarnMsg_FailureOpenSaveFile { get { return ResourceManager.GetString("WarnMsg_FailureOpenSaveFile", Culture); } }
		internal static string WarnMsg_FileNotFound { get { return ResourceManager.GetString("WarnMsg_FileNotFound", Culture); } }
		internal static string WarnMsg_FileOpen { get { return ResourceManager.GetString("WarnMsg_FileOpen", Culture); } }
		internal static string WarnMsg_FunccodeOpenDialog { get { return ResourceManager.GetString("WarnMsg_FunccodeOpenDialog", Culture); } }
		internal static string WarnMsg_IllegalFile { get { return ResourceManager.GetString("WarnMsg_IllegalFile", Culture); } }
		internal static string WarnMsg_NotGetINVModel { get { return ResourceManager.GetString("WarnMsg_NotGetINVModel", Culture); } }
		internal static string WarnMsg_NotGetTPModel { get { return ResourceManager.GetString("WarnMsg_NotGetTPModel", Culture); } }
		internal static string WarnMsg_NotScheduleFile { get { return ResourceManager.GetString("WarnMsg_NotScheduleFile", Culture); } }
		internal static string WarnMsg_RTM_NotInstall { get { return ResourceManager.GetString("WarnMsg_RTM_NotInstall", Culture); } }
		internal static string WarnMsg_RegionSpecGetFailure { get { return ResourceManager.GetString("WarnMsg_RegionSpecGetFailure", Culture); } }
		internal static string WarnMsg_SelectNotConnectCheck { get { return ResourceManager.GetString("WarnMsg_SelectNotConnectCheck", Culture); } }
		internal static string WarnMsg_TargetInverterNotFound { get { return ResourceManager.GetString("WarnMsg_TargetInverterNotFound", Culture); } }
		internal static string WarnMsg_TraceNotOpen { get { return ResourceManager.GetString("WarnMsg_TraceNotOpen", Culture); } }
		internal static string WarnMsg_TraceRunningStart { get { return ResourceManager.GetString("WarnMsg_TraceRunningStart", Culture); } }
		internal static string WarnMsg_UncorrespondenceExtention { get { return ResourceManager.GetString("WarnMsg_UncorrespondenceExtention", Culture); } }
		/// <summary>
		/// The image properties fetch the entry with GetObject and cast it to Bitmap. A missing key
		/// gives null, and an entry stored with another type throws InvalidCastException.
		/// </summary>
		internal static System.Drawing.Bitmap ConnectSet { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ConnectSet", Culture); } }
		internal static System.Drawing.Bitmap ConnectedRetrieval { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ConnectedRetrieval", Culture); } }
		internal static System.Drawing.Bitmap Copy { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Copy", Culture); } }
		internal static System.Drawing.Bitmap CutOut { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CutOut", Culture); } }
		internal static System.Drawing.Bitmap EasyMenu { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("EasyMenu", Culture); } }
		internal static System.Drawing.Bitmap FVR_ComSet { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FVR_ComSet", Culture); } }
		internal static System.Drawing.Bitmap FVR_ConnectedCheck { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FVR_ConnectedCheck", Culture); } }
		internal static System.Drawing.Bitmap FVR_Exit { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FVR_Exit", Culture); } }
		internal static System.Drawing.Bitmap FVR_File { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FVR_File", Culture); } }
		internal static System.Drawing.Bitmap FVR_FuncCode { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FVR_FuncCode", Culture); } }
		internal static System.Drawing.Bitmap FVR_FuncCodeInfo { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FVR_FuncCodeInfo", Culture); } }
		internal static System.Drawing.Bitmap FVR_FuncCodeRetrieval { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FVR_FuncCodeRetrieval", Culture); } }
		internal static System.Drawing.Bitmap FVR_New { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FVR_New", Culture); } }
		internal static System.Drawing.Bitmap FVR_Print { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FVR_Print", Culture); } }
		internal static System.Drawing.Bitmap FVR_PrintPreview { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FVR_PrintPreview", Culture); } }
		internal static System.Drawing.Bitmap FVR_Save { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FVR_Save", Culture); } }
		internal static System.Drawing.Bitmap FVR_Version { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FVR_Version", Culture); } }
		internal static System.Drawing.Bitmap Historical { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Historical", Culture); } }
		internal static System.Drawing.Bitmap Logic { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Logic", Culture); } }
		internal static System.Drawing.Bitmap MultiMonitor { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MultiMonitor", Culture); } }
		internal static System.Drawing.Bitmap OprMonitor { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("OprMonitor", Culture); } }
		internal static System.Drawing.Bitmap Paint { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Paint", Culture); } }
		internal static System.Drawing.Bitmap RealTime { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RealTime", Culture); } }
		internal static System.Drawing.Bitmap Schedule { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Schedule", Culture); } }
		internal static System.Drawing.Bitmap TestOpr { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("TestOpr", Culture); } }
		internal static System.Drawing.Bitmap Toolbar { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Toolbar", Culture); } }
		internal static System.Drawing.Bitmap TraceBack { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("TraceBack", Culture); } }
		/// <summary>
		/// This entry is cast to Icon rather than Bitmap, so the resource must have been stored as
		/// an icon. The same null and cast rules as for the bitmaps apply.
		/// </summary>
		internal static System.Drawing.Icon idr_main { get { return (System.Drawing.Icon)ResourceManager.GetObject("idr_main", Culture); } }
	}
}
