// Stand-in: function code writes, auto-tuning and user groups of a simulated drive (see SimDrive.cs).
using System;
using Wrap;

namespace J1_Editor
{
	public partial class SimDrive
	{
		/// <summary>The five user groups as last sent: name and codes.</summary>
		public readonly string[] UserGroupNames = new string[5];
		public readonly string[][] UserGroupCodes = new string[5][];

		/// <summary>
		/// Sets a code as the drive checks it: known, not read-only, within range and step, and
		/// with data protection (F00) off unless F00 itself is written.
		/// </summary>
		public bool WriteCode(string code, decimal value)
		{
			WrapFuncCode c = FuncCodes.Find(code);
			decimal parsed;
			if (c == null || c.ReadOnly || !c.TryParse(c.Format(value), out parsed) || parsed != value
				|| (Code("F00") == 1 && !c.Code.Equals("F00", StringComparison.OrdinalIgnoreCase)))
			{
				return false;
			}
			FuncCodes.Values[c.Code] = value;
			return true;
		}

		/// <summary>
		/// Tunes the motor from its rated data (P02 kW, P03 A, F05 V, F04 Hz): the power factor
		/// pf = 1000 P02 / (√3 F05 P03); no-load current P06 = P03 √(1 − pf²); R1 takes 3 % of
		/// the rated power as copper loss, %R1 (P07) = 100 R1 / Z with Z = F05 / (√3 P03); the
		/// leakage reactance is a tenth of the magnetizing one (F05 / (√3 P06)), so %X (P08) =
		/// 10 P03 / P06; the slip (P12) = F04 · %R1 / 100. Mode 1 (motor stopped) sets P07 and
		/// P08, mode 2 (rotating) all four. False for a rotating tuning without a direction.
		/// </summary>
		public bool AutoTune(int mode, int direction)
		{
			if (mode < 1 || mode > 2 || (mode == 2 && direction == STOP))
			{
				return false;
			}
			double kw = Code("P02"), amps = Code("P03"), volts = Code("F05"), hz = Code("F04");
			double z = volts / (Math.Sqrt(3) * amps);
			double pf = Math.Min(1, 1000 * kw / (Math.Sqrt(3) * volts * amps));
			double noLoad = amps * Math.Sqrt(1 - pf * pf);
			double r1 = 0.03 * 1000 * kw / (3 * amps * amps);
			double percentR1 = 100 * r1 / z;
			SetTuned("P07", percentR1);
			SetTuned("P08", noLoad > 0 ? 10 * amps / noLoad : double.MaxValue);
			if (mode == 2)
			{
				SetTuned("P06", noLoad);
				SetTuned("P12", hz * percentR1 / 100);
			}
			FuncCodes.Values["P04"] = mode;
			return true;
		}

		/// <summary>Keeps a tuned value within its code's range, on its step.</summary>
		private void SetTuned(string code, double value)
		{
			WrapFuncCode c = FuncCodes.Find(code);
			decimal v = double.IsNaN(value) ? c.Min : (decimal)Math.Max((double)c.Min, Math.Min((double)c.Max, value));
			FuncCodes.Values[c.Code] = Math.Round(v / c.Step) * c.Step;
		}
	}
}
