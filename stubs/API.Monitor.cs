// Stand-in: the loader library's monitor read. It answers from the simulated drives in
// SimDrive.Monitor.cs. Called members only.
namespace J1_Editor
{
	public static unsafe partial class API
	{
		/// <summary>
		/// Reads the monitor or function codes <paramref name="codes"/> of the drive at station
		/// <paramref name="no"/> into <paramref name="values"/> (NaN for a code the drive does not
		/// know). 0 on an answer, -1 when no drive answers.
		/// </summary>
		public static int Loader_Func_Monitor_Read(int no, string[] codes, double[] values)
		{
			lock (sync)
			{
				SimDrive d = SimDrive.ByNo(no);
				if (d == null)
				{
					return -1;
				}
				d.Step();
				for (int i = 0; i < codes.Length; i++)
				{
					values[i] = d.Monitor(codes[i]);
				}
				return 0;
			}
		}
	}
}
