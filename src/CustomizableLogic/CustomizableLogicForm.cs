using System;
using System.Windows.Forms;

namespace J1_Editor
{
	/// <summary>
	/// A customizable logic project window.
	/// </summary>
	public partial class CustomizableLogicForm : Form
	{
		public delegate void UIMaskChangeEventHandler(object sender, EventArgs e);

		public event UIMaskChangeEventHandler UIMaskChange;

		public CustomizableLogicForm(bool isNew, CustomizableLogicInverterInfo inverterInfo)
		{
		}

		public bool IsFunctionCodeCollectionReaded { get { return false; } }
		public bool IsProjectLocked { get { return false; } }
		public bool IsToolBoxVisible { get { return false; } }
		public bool ProjectWindowVisible { get; set; }
		public bool OutputWindowVisible { get; set; }
		public bool CanAssignFunctionCode { get { return false; } }
		public bool CanAssignStepNo { get { return false; } }
		public bool CanShowCompareResult { get { return false; } }
		public bool CanWriteToInverter { get { return false; } }
		public bool CanStartMonitor { get { return false; } }
		public bool CanStopMonitor { get { return false; } }
		public bool IsMonitoring { get { return false; } }
		public bool CanSaveOffileMonitorFile { get { return false; } }
		public bool CanShowSearchDialog { get { return false; } }
		public bool CanShowUserFunctionDialog { get { return false; } }

		public bool Open(string path, ref bool showErrorFlag) { return false; }
		public bool Save() { return false; }
		public bool SaveAs() { return false; }
		public void AssignFunctionCode() { }
		public void AssignStepNo() { }
		public void Compare() { }
		public void WriteToInverter() { }
		public void StartStopMonitor() { }
		public void SaveTraceMonitorFile() { }
		public void ShowSearchDialog() { }
		public void ShowUserFunctionDialog() { }

		public static bool CanCloseAllForms() { return true; }
		public static void StopAllMonitor() { }
		public static bool IsMonitoringFormExists() { return false; }
		public static bool IsStepNoSettingDialogOpeningFormExists() { return false; }
		public static bool IsUserFunctionDialogOpeningFormExists() { return false; }
	}
}
