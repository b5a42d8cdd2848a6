// Stand-in: the loader library's trace calls, answered from the simulated drives' samples
// (output frequency, current, run/alarm bits) in SimDrive.cs.
namespace J1_Editor
{
	public static unsafe partial class API
	{
		/// <summary>
		/// Copies the trace-back record of station <paramref name="no"/>, oldest first, into
		/// <paramref name="buffer"/> (three doubles a sample: output frequency, current, bits), at
		/// most <paramref name="size"/> samples. 0 on an answer, -1 when no drive answers.
		/// </summary>
		public static int Loader_Trace_TraceBackGet(int no, double* buffer, int size, int* count)
		{
			lock (sync)
			{
				SimDrive d = SimDrive.ByNo(no);
				if (d == null)
				{
					return -1;
				}
				int n = System.Math.Min(size, d.Samples.Count);
				for (int i = 0; i < n; i++)
				{
					double[] s = d.Samples[d.Samples.Count - n + i];
					buffer[i * 3] = s[0];
					buffer[i * 3 + 1] = s[1];
					buffer[i * 3 + 2] = s[2];
				}
				*count = n;
				return 0;
			}
		}

		/// <summary>
		/// Takes one live sample of station <paramref name="no"/>. 0 on an answer, -1 when no drive
		/// answers.
		/// </summary>
		public static int Loader_Trace_SampleGet(int no, double* freq, double* current, int* bits)
		{
			lock (sync)
			{
				SimDrive d = SimDrive.ByNo(no);
				if (d == null)
				{
					return -1;
				}
				d.Step();
				double[] s = d.Sample();
				*freq = s[0];
				*current = s[1];
				*bits = (int)s[2];
				return 0;
			}
		}
	}
}
