// Stand-in: the customizable logic of a simulated drive. The drive keeps the logic written to it
// and, while U00 is 1, runs it on each scan: every step in order, on its X terminals, its
// function codes and the other steps' outputs.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace J1_Editor
{
	public partial class SimDrive
	{
		/// <summary>The written logic: each step's block, input 1, input 2, parameter.</summary>
		public readonly List<string[]> Logic = new List<string[]>();

		/// <summary>Each step's output after the last scan.</summary>
		public double[] LogicOutputs = new double[0];

		/// <summary>Per step, since when a timer's input has been on (on-delay) or off (off-delay).</summary>
		private DateTime?[] logicSince = new DateTime?[0];

		/// <summary>Keeps the steps and sets the codes they use.</summary>
		public void WriteLogic(IEnumerable<string[]> steps, IDictionary<string, decimal> codes)
		{
			Logic.Clear();
			Logic.AddRange(steps);
			LogicOutputs = new double[Logic.Count];
			logicSince = new DateTime?[Logic.Count];
			foreach (KeyValuePair<string, decimal> code in codes)
			{
				FuncCodes.Values[code.Key] = code.Value;
			}
		}

		/// <summary>One scan of the logic, while U00 is 1. Timer parameters are seconds.</summary>
		public void ScanLogic()
		{
			if (Code("U00") != 1)
			{
				return;
			}
			DateTime now = DateTime.Now;
			for (int i = 0; i < Logic.Count; i++)
			{
				string[] step = Logic[i];
				double a = LogicInput(step[1]), b = LogicInput(step[2]), p = LogicInput(step[3]);
				bool on;
				switch (step[0])
				{
					case "AND":
						on = a != 0 && (step[2] == "" || b != 0);
						break;
					case "OR":
						on = a != 0 || b != 0;
						break;
					case "NOT":
						on = a == 0;
						break;
					case "ON-DELAY":
						logicSince[i] = a != 0 ? logicSince[i] ?? now : (DateTime?)null;
						on = a != 0 && (now - logicSince[i].Value).TotalSeconds >= p;
						break;
					case "OFF-DELAY":
						logicSince[i] = a != 0 ? (DateTime?)null : logicSince[i] ?? now;
						on = a != 0 || (LogicOutputs[i] != 0 && (now - logicSince[i].Value).TotalSeconds < p);
						break;
					case "CMP>":
						on = a > p;
						break;
					case "CMP<":
						on = a < p;
						break;
					default:
						on = false;
						break;
				}
				LogicOutputs[i] = on ? 1 : 0;
			}
		}

		/// <summary>An input: empty 0, X1… a terminal, S1… a step's output, a number, or a code's value.</summary>
		private double LogicInput(string name)
		{
			int n;
			double value;
			if (name.Length > 1 && name[0] == 'X' && int.TryParse(name.Substring(1), out n))
			{
				return (X >> (n - 1)) & 1;
			}
			if (name.Length > 1 && name[0] == 'S' && int.TryParse(name.Substring(1), out n) && n >= 1 && n <= LogicOutputs.Length)
			{
				return LogicOutputs[n - 1];
			}
			if (double.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				return value;
			}
			return Code(name);
		}
	}
}
