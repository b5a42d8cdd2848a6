using J1_Editor;

namespace Wrap
{
	/// <summary>
	/// The samples of a trace.
	/// </summary>
	public class WrapTraceData
	{
		public WrapTraceData(RealTimeTraceForm.TRACE_MODE mode) { }
	}

	/// <summary>
	/// The digital channels' on/off rows of a trace.
	/// </summary>
	public class WrapTraceDigitalDataArea
	{
	}

	/// <summary>
	/// The digital channels' short pulses of a trace.
	/// </summary>
	public class WrapTraceDigitalGritchArea
	{
	}
}
