/*
 * Gives typed, read-only access to the strings and bitmaps of one embedded resource set. Every
 * property asks one shared ResourceManager for its own key and passes Culture, so all lookups
 * share that manager and that culture. The manager is built on the first property read and kept
 * after that. Setting Culture before reading changes the language of every later lookup; leaving
 * it null lets the manager use the current UI culture.
 */
namespace J1_Editor.Resource
{
	/// <summary>
	/// The strings and images of CustomizableLogicResources.resx.
	/// </summary>
	internal static class CustomizableLogicResources
	{
		/// <summary>
		/// Set by the ResourceManager getter on first use and reused from then on; nothing else
		/// assigns it.
		/// </summary>
		private static System.Resources.ResourceManager resourceMan;

		/// <summary>
		/// Passed to every lookup. Null, the default, makes ResourceManager use the thread's
		/// CurrentUICulture, so a set value overrides the UI language for this resource set only. A
		/// culture with no satellite set falls back through its parent cultures to the neutral
		/// resources.
		/// </summary>
		internal static System.Globalization.CultureInfo Culture { get; set; }

		/// <summary>
		/// The single entry point for every property below; reading any property first goes through
		/// here.
		/// </summary>
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				// Only the first call finds null; later calls return the stored manager, so the
				// resource set is located once rather than on each read.
				if (resourceMan == null)
				{
					// The base name must match the manifest name of the embedded .resources set in
					// this assembly. If the namespace or the .resx location changes and this
					// string does not, the first lookup throws MissingManifestResourceException.
					resourceMan = new System.Resources.ResourceManager("J1_Editor.Resource.CustomizableLogicResources", typeof(CustomizableLogicResources).Assembly);
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// Each string property runs a fresh lookup on every read, keyed by its own name. A key
		/// absent from the set gives null rather than an exception, so a caller that shows the text
		/// gets an empty or null value instead of a failure.
		/// </summary>
		internal static string Communicating_CustomizableLogic2 { get { return ResourceManager.GetString("Communicating_CustomizableLogic2", Culture); } }
		internal static string InternalError_Layout_ReadXmlFailed { get { return ResourceManager.GetString("InternalError_Layout_ReadXmlFailed", Culture); } }
		internal static string StepNoSettingDialog_Opening2 { get { return ResourceManager.GetString("StepNoSettingDialog_Opening2", Culture); } }
		internal static string UserFunctionDialog_Opening2 { get { return ResourceManager.GetString("UserFunctionDialog_Opening2", Culture); } }
		internal static string NotProjectFile { get { return ResourceManager.GetString("NotProjectFile", Culture); } }
		internal static string ProjectLocked { get { return ResourceManager.GetString("ProjectLocked", Culture); } }
		internal static string SaveChanges { get { return ResourceManager.GetString("SaveChanges", Culture); } }
		internal static string NewProject { get { return ResourceManager.GetString("NewProject", Culture); } }
		internal static string InvalidValue { get { return ResourceManager.GetString("InvalidValue", Culture); } }
		internal static string NotUserFunctionFile { get { return ResourceManager.GetString("NotUserFunctionFile", Culture); } }
		internal static string Column_Step { get { return ResourceManager.GetString("Column_Step", Culture); } }
		internal static string Column_Block { get { return ResourceManager.GetString("Column_Block", Culture); } }
		internal static string Column_Input1 { get { return ResourceManager.GetString("Column_Input1", Culture); } }
		internal static string Column_Input2 { get { return ResourceManager.GetString("Column_Input2", Culture); } }
		internal static string Column_Parameter { get { return ResourceManager.GetString("Column_Parameter", Culture); } }
		internal static string Column_Output { get { return ResourceManager.GetString("Column_Output", Culture); } }
		internal static string Column_Code { get { return ResourceManager.GetString("Column_Code", Culture); } }
		internal static string Column_Name { get { return ResourceManager.GetString("Column_Name", Culture); } }
		internal static string Column_Comment { get { return ResourceManager.GetString("Column_Comment", Culture); } }
		internal static string Tree_Steps { get { return ResourceManager.GetString("Tree_Steps", Culture); } }
		internal static string Tree_FunctionCodes { get { return ResourceManager.GetString("Tree_FunctionCodes", Culture); } }
		internal static string ToolBox_Title { get { return ResourceManager.GetString("ToolBox_Title", Culture); } }
		internal static string Startup_Title { get { return ResourceManager.GetString("Startup_Title", Culture); } }
		internal static string Startup_New { get { return ResourceManager.GetString("Startup_New", Culture); } }
		internal static string Startup_File { get { return ResourceManager.GetString("Startup_File", Culture); } }
		internal static string InverterSelect_Title { get { return ResourceManager.GetString("InverterSelect_Title", Culture); } }
		internal static string FunctionCode_Title { get { return ResourceManager.GetString("FunctionCode_Title", Culture); } }
		internal static string StepNo_Title { get { return ResourceManager.GetString("StepNo_Title", Culture); } }
		internal static string StepNo_Label { get { return ResourceManager.GetString("StepNo_Label", Culture); } }
		internal static string Search_Title { get { return ResourceManager.GetString("Search_Title", Culture); } }
		internal static string Search_Find { get { return ResourceManager.GetString("Search_Find", Culture); } }
		internal static string Search_Found { get { return ResourceManager.GetString("Search_Found", Culture); } }
		internal static string Search_NotFound { get { return ResourceManager.GetString("Search_NotFound", Culture); } }
		internal static string UserFunction_Title { get { return ResourceManager.GetString("UserFunction_Title", Culture); } }
		/// <summary>
		/// Like every property here, the value reflects Culture at the moment of reading. Text
		/// already copied into a control keeps its old language after Culture changes, until the
		/// property is read again.
		/// </summary>
		internal static string Button_OK { get { return ResourceManager.GetString("Button_OK", Culture); } }
		internal static string Button_Cancel { get { return ResourceManager.GetString("Button_Cancel", Culture); } }
		internal static string Button_Browse { get { return ResourceManager.GetString("Button_Browse", Culture); } }
		internal static string Button_Import { get { return ResourceManager.GetString("Button_Import", Culture); } }
		internal static string Button_Export { get { return ResourceManager.GetString("Button_Export", Culture); } }
		internal static string Filter_Project { get { return ResourceManager.GetString("Filter_Project", Culture); } }
		internal static string Filter_Open { get { return ResourceManager.GetString("Filter_Open", Culture); } }
		internal static string Filter_Csv { get { return ResourceManager.GetString("Filter_Csv", Culture); } }
		internal static string NoDrive { get { return ResourceManager.GetString("NoDrive", Culture); } }
		internal static string ModelDiffers { get { return ResourceManager.GetString("ModelDiffers", Culture); } }
		internal static string Written { get { return ResourceManager.GetString("Written", Culture); } }
		internal static string CompareDifference { get { return ResourceManager.GetString("CompareDifference", Culture); } }
		internal static string CompareSame { get { return ResourceManager.GetString("CompareSame", Culture); } }
		internal static string StartStop_Title { get { return ResourceManager.GetString("StartStop_Title", Culture); } }
		internal static string StartStop_Start { get { return ResourceManager.GetString("StartStop_Start", Culture); } }
		internal static string StartStop_Stop { get { return ResourceManager.GetString("StartStop_Stop", Culture); } }
		/// <summary>
		/// The bitmap properties use GetObject and a direct cast. A missing key gives null, while
		/// an entry of another type throws InvalidCastException when the property is read.
		/// </summary>
		internal static System.Drawing.Bitmap Compare { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Compare", Culture); } }
		internal static System.Drawing.Bitmap FunctionCode { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FunctionCode", Culture); } }
		internal static System.Drawing.Bitmap Monitor { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Monitor", Culture); } }
		internal static System.Drawing.Bitmap Output { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Output", Culture); } }
		internal static System.Drawing.Bitmap Search { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Search", Culture); } }
		internal static System.Drawing.Bitmap StepNo { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("StepNo", Culture); } }
		internal static System.Drawing.Bitmap ToolBox { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ToolBox", Culture); } }
		internal static System.Drawing.Bitmap TraceMonitor { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("TraceMonitor", Culture); } }
		internal static System.Drawing.Bitmap Tree { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Tree", Culture); } }
		internal static System.Drawing.Bitmap U00Start { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("U00Start", Culture); } }
		internal static System.Drawing.Bitmap UserFunction { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("UserFunction", Culture); } }
		internal static System.Drawing.Bitmap WriteToInverter { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("WriteToInverter", Culture); } }
	}
}
