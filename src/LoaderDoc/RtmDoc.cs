using J1_Editor;

namespace LoaderDoc
{
	/// <summary>
	/// A trace's channel settings.
	/// </summary>
	public class RtmDoc
	{
		private readonly RtmWaveInfo info;

		public RtmDoc(RealTimeTraceForm.TRACE_MODE mode, string model, bool fromDrive)
		{
			info = new RtmWaveInfo(mode, model);
		}

		public RtmWaveInfo getRtmWaveInfo() { return info; }
	}

	/// <summary>
	/// A trace's model and channels.
	/// </summary>
	public class RtmWaveInfo
	{
		public struct RTMWAVEINF
		{
			public string INVModel;
		}

		public class AnalogWaveInf
		{
			public short nInvNo = 1;
		}

		public RTMWAVEINF m_stRtmWaveInf;

		public RtmWaveInfo(RealTimeTraceForm.TRACE_MODE mode, string model)
		{
			m_stRtmWaveInf.INVModel = model;
		}

		public AnalogWaveInf getAnalogWaveInf(int index) { return new AnalogWaveInf(); }
	}
}
