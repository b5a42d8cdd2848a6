using System.Drawing.Printing;
using System.Windows.Forms;

namespace J1_Editor
{
	/// <summary>
	/// A trace window: real-time, historical or trace-back.
	/// </summary>
	public partial class RealTimeTraceForm : Form
	{
		public enum TRACE_MODE
		{
			RTM,
			HIM,
			TBM
		}

		public TRACE_MODE TraceMode { get; private set; }

		public RealTimeTraceForm(TRACE_MODE mode, bool bComm, MainForm owner, string filePath)
		{
			TraceMode = mode;
		}

		public bool GetTraceRunning() { return false; }
		public bool TraceOpenFile(string filePath) { return false; }
		public void FileOpenFormChange() { }
		public void TraceSaveAs(bool flgTraceSave) { }
		public void TraceSaveOverWrite() { }
		public void Print(PageSettings pageSettings, PrinterSettings printerSettings) { }
		public void PrintPreview(PageSettings pageSettings, PrinterSettings printerSettings) { }
	}
}
