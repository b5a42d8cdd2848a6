using LoaderDoc;
using Wrap;

namespace J1_Editor.FormSource.RealTimeTrace
{
	/// <summary>
	/// Reads a trace file.
	/// </summary>
	public class RealTimeTraceFileParser
	{
		public RealTimeTraceFileParser(RtmWaveInfo info, WrapTraceData data, WrapTraceDigitalDataArea dataArea, WrapTraceDigitalGritchArea gritchArea) { }

		public string[] Read(string path, RealTimeTraceForm.TRACE_MODE mode) { return new string[] { StringTable.NOTINSTALL }; }

		public static bool EqualTraceFile(string path, RealTimeTraceForm.TRACE_MODE mode) { return false; }
	}
}
