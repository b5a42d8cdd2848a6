// Stand-in: the loader library's customizable logic calls, answered by the simulated drives
// (SimDrive.Logic.cs).
using System.Collections.Generic;
using System.Globalization;

namespace J1_Editor
{
	public static unsafe partial class API
	{
		/// <summary>The model of station <paramref name="no"/>. 0, or -1 when no drive answers.</summary>
		public static int Loader_Logic_ModelGet(int no, out string model)
		{
			SimDrive d = SimDrive.ByNo(no);
			model = d == null ? "" : d.Model;
			return d == null ? -1 : 0;
		}

		/// <summary>
		/// Writes the steps ("block,input 1,input 2,parameter" each) and the codes they use
		/// ("code=value" each). 0, or -1 when no drive answers.
		/// </summary>
		public static int Loader_Logic_Write(int no, string[] steps, string[] codes)
		{
			lock (sync)
			{
				SimDrive d = SimDrive.ByNo(no);
				if (d == null)
				{
					return -1;
				}
				Dictionary<string, decimal> values = new Dictionary<string, decimal>();
				foreach (string code in codes)
				{
					string[] pair = code.Split('=');
					values[pair[0]] = decimal.Parse(pair[1], CultureInfo.InvariantCulture);
				}
				d.WriteLogic(System.Array.ConvertAll(steps, s => s.Split(',')), values);
				return 0;
			}
		}

		/// <summary>Reads the station's steps as Loader_Logic_Write takes them. 0, or -1.</summary>
		public static int Loader_Logic_Read(int no, out string[] steps)
		{
			lock (sync)
			{
				SimDrive d = SimDrive.ByNo(no);
				steps = d == null ? new string[0] : d.Logic.ConvertAll(s => string.Join(",", s)).ToArray();
				return d == null ? -1 : 0;
			}
		}

		/// <summary>
		/// Scans the station's logic and reads up to <paramref name="count"/> step outputs. The
		/// number of steps, or -1 when no drive answers.
		/// </summary>
		public static int Loader_Logic_Monitor(int no, double* outputs, int count)
		{
			lock (sync)
			{
				SimDrive d = SimDrive.ByNo(no);
				if (d == null)
				{
					return -1;
				}
				d.ScanLogic();
				for (int i = 0; i < count && i < d.LogicOutputs.Length; i++)
				{
					outputs[i] = d.LogicOutputs[i];
				}
				return d.LogicOutputs.Length;
			}
		}

		/// <summary>Starts (1) or stops (0) the station's logic: writes U00. 0, or -1.</summary>
		public static int Loader_Logic_StartStop(int no, int start)
		{
			lock (sync)
			{
				SimDrive d = SimDrive.ByNo(no);
				if (d == null)
				{
					return -1;
				}
				d.FuncCodes.Values["U00"] = start;
				return 0;
			}
		}
	}
}
