// Stand-in: the loader library's check of which function codes a drive holds. It answers from the
// definitions of the simulated drives in SimDrive.cs.
namespace J1_Editor
{
	public static unsafe partial class API
	{
		/// <summary>
		/// Sets exists[i] when the drive at station <paramref name="no"/> holds codes[i]. 0 on an
		/// answer, -1 when no drive answers.
		/// </summary>
		public static int Loader_Func_Code_Exist(int no, string[] codes, bool[] exists)
		{
			lock (sync)
			{
				SimDrive d = SimDrive.ByNo(no);
				if (d == null)
				{
					return -1;
				}
				for (int i = 0; i < codes.Length; i++)
				{
					exists[i] = d.FuncCodes.Find(codes[i]) != null;
				}
				return 0;
			}
		}
	}
}
