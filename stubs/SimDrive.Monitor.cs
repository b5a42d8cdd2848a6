// Stand-in: the monitor values of a simulated drive (see SimDrive.cs), read by code.
using System;

namespace J1_Editor
{
	public partial class SimDrive
	{
		private static int serialCount;

		/// <summary>Voltage at the analog input terminal 12 [V].</summary>
		public double AnalogIn;

		/// <summary>The drive's serial number.</summary>
		public readonly int SerialNo = 10000 + ++serialCount;

		/// <summary>
		/// The value of a monitor code from the drive's state, or of a function code from its
		/// values; NaN for a code it does not know. M05 frequency reference, M09 output frequency,
		/// M11 output current, M13 X terminals, M15 Y terminals, M20 run hours, M22 alarm code,
		/// M30 analog input, M31 analog output FM (0-10 V over 0-F03), M99 serial number.
		/// </summary>
		public double Monitor(string code)
		{
			switch (code)
			{
				case "M05": return FreqRef;
				case "M09": return OutFreq;
				case "M11": return Current;
				case "M13": return X;
				case "M15": return Y;
				case "M20": return RunHours;
				case "M22": return Alarm;
				case "M30": return AnalogIn;
				case "M31": return Math.Abs(OutFreq) / Math.Max(Code("F03"), 1) * 10;
				case "M99": return SerialNo;
			}
			decimal v;
			return FuncCodes.Values.TryGetValue(code, out v) ? (double)v : double.NaN;
		}
	}
}
