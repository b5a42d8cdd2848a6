// Stand-in: the loader library's function code calls. It answers from the simulated drives in
// SimDrive.cs and SimDrive.FuncCode.cs; a touch panel link answers the same. Called members only.
namespace J1_Editor
{
	public static unsafe partial class API
	{
		/// <summary>The model of the station with ID <paramref name="id"/>. 0 on an answer, -1 when no drive answers.</summary>
		public static int Loader_Func_Model_Get(int id, out string model)
		{
			SimDrive d = SimDrive.ByID(id);
			model = d == null ? "" : d.Model;
			return d == null ? -1 : 0;
		}

		/// <summary>
		/// Reads codes <paramref name="codes"/> into <paramref name="values"/>. 0 on an answer,
		/// 1 when the drive does not know one of them, -1 when no drive answers.
		/// </summary>
		public static int Loader_Func_FuncCode_Read(int id, string[] codes, decimal[] values)
		{
			lock (sync)
			{
				SimDrive d = SimDrive.ByID(id);
				if (d == null)
				{
					return -1;
				}
				for (int i = 0; i < codes.Length; i++)
				{
					if (!d.FuncCodes.Values.TryGetValue(codes[i], out values[i]))
					{
						return 1;
					}
				}
				return 0;
			}
		}

		/// <summary>
		/// Writes one code. 0 when set, 1 when the drive refuses it (unknown, read-only, out of
		/// range, or data protection on), -1 when no drive answers.
		/// </summary>
		public static int Loader_Func_FuncCode_Write(int id, string code, decimal value)
		{
			lock (sync)
			{
				SimDrive d = SimDrive.ByID(id);
				return d == null ? -1 : d.WriteCode(code, value) ? 0 : 1;
			}
		}

		/// <summary>
		/// Tunes the motor from the rated data already written (mode 1 stopped, 2 rotating in
		/// <paramref name="direction"/>, SimDrive.FORWARD/REVERSE/STOP). 0 when done, 1 refused, -1 no answer.
		/// </summary>
		public static int Loader_Func_AutoTuning(int id, int mode, int direction)
		{
			lock (sync)
			{
				SimDrive d = SimDrive.ByID(id);
				return d == null ? -1 : d.AutoTune(mode, direction) ? 0 : 1;
			}
		}

		/// <summary>Sends user group <paramref name="index"/> (0-4). 0 on an answer, -1 when no drive answers.</summary>
		public static int Loader_Func_UserGroup_Write(int id, int index, string name, string[] codes)
		{
			lock (sync)
			{
				SimDrive d = SimDrive.ByID(id);
				if (d == null)
				{
					return -1;
				}
				d.UserGroupNames[index] = name;
				d.UserGroupCodes[index] = codes;
				return 0;
			}
		}

		/// <summary>Sets or clears the "processing" bit (0x04) of a station. -1 when no drive answers.</summary>
		public static int Loader_Func_Busy_Set(int id, bool busy)
		{
			SimDrive d = SimDrive.ByID(id);
			if (d == null)
			{
				return -1;
			}
			d.Busy = busy;
			return 0;
		}
	}
}
