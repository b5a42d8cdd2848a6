namespace J1_Editor.Resource
{
	/// <summary>
	/// The strings and images of CustomizableLogicResources.resx.
	/// </summary>
	internal static class CustomizableLogicResources
	{
		private static System.Resources.ResourceManager resourceMan;

		internal static System.Globalization.CultureInfo Culture { get; set; }

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new System.Resources.ResourceManager("J1_Editor.Resource.CustomizableLogicResources", typeof(CustomizableLogicResources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static string Communicating_CustomizableLogic2 { get { return ResourceManager.GetString("Communicating_CustomizableLogic2", Culture); } }
		internal static string InternalError_Layout_ReadXmlFailed { get { return ResourceManager.GetString("InternalError_Layout_ReadXmlFailed", Culture); } }
		internal static string StepNoSettingDialog_Opening2 { get { return ResourceManager.GetString("StepNoSettingDialog_Opening2", Culture); } }
		internal static string UserFunctionDialog_Opening2 { get { return ResourceManager.GetString("UserFunctionDialog_Opening2", Culture); } }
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
