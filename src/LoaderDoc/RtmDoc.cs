using System.Collections.Generic;
using J1_Editor;

namespace LoaderDoc
{
	/// <summary>
	/// A trace's channel settings.
	/// </summary>
	public class RtmDoc
	{
		private readonly RtmWaveInfo info;

		/// <summary>
		/// With <paramref name="fromDrive"/>, the channels are those of the drive's trace record, on
		/// the station the library is linked to.
		/// </summary>
		public unsafe RtmDoc(RealTimeTraceForm.TRACE_MODE mode, string model, bool fromDrive)
		{
			info = new RtmWaveInfo(mode, model);
			if (fromDrive)
			{
				int no;
				API.Loader_Func_ConnectionNo_Get(&no);
				info.SetDriveChannels((short)no);
			}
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

		/// <summary>An analog channel: its name, unit and station.</summary>
		public class AnalogWaveInf
		{
			public string Name = "";
			public string Unit = "";
			public short nInvNo = 1;
		}

		public RTMWAVEINF m_stRtmWaveInf;

		public readonly RealTimeTraceForm.TRACE_MODE Mode;

		/// <summary>Time between samples, in ms.</summary>
		public int Period = 100;

		public readonly List<AnalogWaveInf> Analog = new List<AnalogWaveInf>();

		/// <summary>Names of the digital channels; channel i is bit i of a sample's bits.</summary>
		public readonly List<string> Digital = new List<string>();

		public RtmWaveInfo(RealTimeTraceForm.TRACE_MODE mode, string model)
		{
			Mode = mode;
			m_stRtmWaveInf.INVModel = model;
		}

		public AnalogWaveInf getAnalogWaveInf(int index) { return Analog[index]; }

		/// <summary>
		/// Sets the channels of the drive's trace record of station <paramref name="no"/>: output
		/// frequency, output current, and the run and alarm bits.
		/// </summary>
		public void SetDriveChannels(short no)
		{
			Analog.Clear();
			Digital.Clear();
			Analog.Add(new AnalogWaveInf { Name = "Output frequency", Unit = "Hz", nInvNo = no });
			Analog.Add(new AnalogWaveInf { Name = "Output current", Unit = "A", nInvNo = no });
			Digital.Add("RUN");
			Digital.Add("ALM");
		}
	}
}
