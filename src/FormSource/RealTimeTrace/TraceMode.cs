namespace J1_Editor.FormSource.RealTimeTrace
{
	/// <summary>
	/// The trace modes as the file parser names them.
	/// </summary>
	public static class TraceMode
	{
		public const RealTimeTraceForm.TRACE_MODE RTM = RealTimeTraceForm.TRACE_MODE.RTM;
		public const RealTimeTraceForm.TRACE_MODE HIM = RealTimeTraceForm.TRACE_MODE.HIM;
		public const RealTimeTraceForm.TRACE_MODE TBM = RealTimeTraceForm.TRACE_MODE.TBM;
	}
}
