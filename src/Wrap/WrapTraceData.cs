using System.Collections.Generic;
using J1_Editor;

namespace Wrap
{
	/// <summary>
	/// The samples of a trace: per sample the analog values and the digital bits.
	/// </summary>
	public class WrapTraceData
	{
		public readonly List<double[]> Analog = new List<double[]>();
		public readonly List<int> Bits = new List<int>();

		public WrapTraceData(RealTimeTraceForm.TRACE_MODE mode)
		{
		}

		public int Count
		{
			get { return Bits.Count; }
		}

		public void Add(double[] values, int bits)
		{
			Analog.Add(values);
			Bits.Add(bits);
		}

		public void Clear()
		{
			Analog.Clear();
			Bits.Clear();
		}
	}

	/// <summary>
	/// The digital channels' on/off rows of a trace: each area is {channel, first sample, last
	/// sample} of a run of samples in which the channel is on.
	/// </summary>
	public class WrapTraceDigitalDataArea
	{
		public readonly List<int[]> Areas = new List<int[]>();

		public void Build(WrapTraceData data, int channels)
		{
			Areas.Clear();
			for (int ch = 0; ch < channels; ch++)
			{
				int first = -1;
				for (int i = 0; i <= data.Count; i++)
				{
					bool on = i < data.Count && (data.Bits[i] >> ch & 1) != 0;
					if (on && first < 0)
					{
						first = i;
					}
					else if (!on && first >= 0)
					{
						Areas.Add(new int[] { ch, first, i - 1 });
						first = -1;
					}
				}
			}
		}
	}

	/// <summary>
	/// The digital channels' short pulses of a trace: the on areas one sample long, which the
	/// chart marks so that they are seen at any scale.
	/// </summary>
	public class WrapTraceDigitalGritchArea
	{
		public readonly List<int[]> Pulses = new List<int[]>();

		public void Build(WrapTraceDigitalDataArea dataArea)
		{
			Pulses.Clear();
			Pulses.AddRange(dataArea.Areas.FindAll(a => a[1] == a[2]));
		}
	}
}
