// Stand-in: the drives on the RS-485 line. No drive can be had here, so each station is a small
// simulated drive that works on its own state (function code values, run state, frequencies,
// terminals, alarm, recent samples). A fresh start gives fresh drives; only the link settings are
// kept, in a file of the stand-in's own.
using System;
using System.Collections.Generic;
using System.IO;
using Operability;
using Wrap;

namespace J1_Editor
{
	public partial class SimDrive
	{
		/// <summary>Stop, forward, reverse.</summary>
		public const int STOP = 0, FORWARD = 1, REVERSE = 2;

		/// <summary>Alarm code of a run whose reference is above the maximum frequency (F03).</summary>
		public const int ALARM_OVER_FREQUENCY = 1;

		/// <summary>Samples kept for trace-back.</summary>
		public const int SAMPLE_COUNT = 200;

		/// <summary>Time between trace-back samples in ms: the period the record declares (RtmWaveInfo.Period).</summary>
		public const int SAMPLE_PERIOD = 100;

		public int nNo;
		public int nID;
		public string Model = "";
		/// <summary>Whether the connection check polls this station.</summary>
		public bool Check = true;
		public readonly WrapFuncCodeCollection FuncCodes = new WrapFuncCodeCollection();

		public int RunState;
		public double FreqRef;
		public double OutFreq;
		public int X;
		public int Y;
		public int Alarm;
		/// <summary>Set while a window has a request in progress (the 0x04 status bit).</summary>
		public bool Busy;
		public TimeSpan ClockOffset;
		public double RunHours;

		/// <summary>Last samples: output frequency, current, run/alarm bits.</summary>
		public readonly List<double[]> Samples = new List<double[]>();

		private DateTime lastStep = DateTime.Now;
		private DateTime nextSample = DateTime.Now.AddMilliseconds(SAMPLE_PERIOD);

		public static readonly List<SimDrive> Stations = new List<SimDrive>();

		/// <summary>Connection check on or off, its interval in ms, the current station.</summary>
		public static bool ConnectCheck = true;
		public static int ConnectCheckInterval = 300;
		public static int CurrentNo = 1;
		public static bool TouchPanel;
		public static string Port = "COM1";
		public static int BaudRate = 19200;

		public static string SettingsPath = Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "J1_Editor", "SimDrive.ini");

		static SimDrive()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			CIniReadCustom ini = new CIniReadCustom(Path.Combine(dir, "XLoader.ini"));
			for (int i = 0; i < 2; i++)
			{
				string model = ini.GetIniString(StringTable.SECTION_NAME_TYPE, "Inverter" + i);
				if (model == "")
				{
					break;
				}
				SimDrive d = new SimDrive();
				d.nNo = i + 1;
				d.nID = i + 1;
				d.Model = model;
				d.FuncCodes.ReadDefinition(WrapFuncCodeCollection.DefinitionPath(model));
				Stations.Add(d);
			}
			LoadSettings();
		}

		public static SimDrive ByNo(int no)
		{
			return Stations.Find(d => d.nNo == no);
		}

		public static SimDrive ByID(int id)
		{
			return Stations.Find(d => d.nID == id);
		}

		public double Code(string code)
		{
			decimal v;
			return FuncCodes.Values.TryGetValue(code, out v) ? (double)v : 0;
		}

		/// <summary>Output current: a no-load part and a part that follows the frequency.</summary>
		public double Current
		{
			get { return RunState == STOP && OutFreq == 0 ? 0 : Code("P06") + Math.Abs(OutFreq) * 0.05; }
		}

		/// <summary>
		/// Starts a run toward the reference; a reference above F03 trips the drive.
		/// </summary>
		public void Run(int direction)
		{
			Step();
			RunState = direction;
			if (FreqRef > Code("F03"))
			{
				Alarm = ALARM_OVER_FREQUENCY;
				RunState = STOP;
			}
		}

		public void Stop()
		{
			Step();
			RunState = STOP;
			Alarm = 0;
		}

		/// <summary>
		/// Moves the drive on to now, recording a sample at each sample period on the way.
		/// </summary>
		public void Step()
		{
			DateTime now = DateTime.Now;
			for (; nextSample <= now; nextSample = nextSample.AddMilliseconds(SAMPLE_PERIOD))
			{
				Step(nextSample);
				Samples.Add(Sample());
				if (Samples.Count > SAMPLE_COUNT)
				{
					Samples.RemoveAt(0);
				}
			}
			Step(now);
		}

		/// <summary>The present sample: output frequency, current, run/alarm bits.</summary>
		public double[] Sample()
		{
			return new double[] { OutFreq, Current, (RunState != STOP ? 1 : 0) | (Alarm != 0 ? 2 : 0) };
		}

		/// <summary>
		/// Trips a running drive whose reference is above F03 and moves the output frequency toward
		/// its target, up to <paramref name="now"/>, at the rate F07 and F08 give (the time from 0 to F03).
		/// </summary>
		private void Step(DateTime now)
		{
			double dt = (now - lastStep).TotalSeconds;
			lastStep = now;
			if (RunState != STOP && FreqRef > Code("F03"))
			{
				Alarm = ALARM_OVER_FREQUENCY;
				RunState = STOP;
			}
			double target = RunState == FORWARD ? FreqRef : RunState == REVERSE ? -FreqRef : 0;
			double max = Math.Max(Code("F03"), 1);
			double accel = Math.Abs(target) > Math.Abs(OutFreq) ? Code("F07") : Code("F08");
			double rate = accel <= 0 ? double.MaxValue : max / accel;
			double delta = rate * dt;
			if (Math.Abs(target - OutFreq) <= delta)
			{
				OutFreq = target;
			}
			else
			{
				OutFreq += Math.Sign(target - OutFreq) * delta;
			}
			if (RunState != STOP)
			{
				RunHours += dt / 3600;
			}
			Y = (RunState != STOP ? 0x01 : 0) | (Alarm != 0 ? 0x02 : 0) | (OutFreq != 0 && OutFreq == target ? 0x04 : 0);
		}

		/// <summary>Status word M23 (run/alarm bits), M24 (output frequency x100), M25 (input terminals).</summary>
		public void Status(out byte alarmBits, out ushort m23, out ushort m24, out ushort m25)
		{
			Step();
			alarmBits = (byte)((Alarm != 0 ? 0x01 : 0) | (RunState != STOP ? 0x02 : 0) | (Busy ? 0x04 : 0));
			m23 = (ushort)((RunState == FORWARD ? 0x01 : 0) | (RunState == REVERSE ? 0x02 : 0) | (Alarm != 0 ? 0x80 : 0));
			m24 = (ushort)Math.Round(Math.Abs(OutFreq) * 100);
			m25 = (ushort)X;
		}

		public static void LoadSettings()
		{
			CIniReadCustom file = new CIniReadCustom(SettingsPath);
			Func<string, string> get = key => file.GetIniString("SimDrive", key);
			bool b;
			int n;
			if (bool.TryParse(get("ConnectCheck"), out b)) ConnectCheck = b;
			if (int.TryParse(get("ConnectCheckInterval"), out n)) ConnectCheckInterval = n;
			if (int.TryParse(get("CurrentNo"), out n)) CurrentNo = n;
			if (bool.TryParse(get("TouchPanel"), out b)) TouchPanel = b;
			if (get("Port") != "") Port = get("Port");
			if (int.TryParse(get("BaudRate"), out n)) BaudRate = n;
			foreach (SimDrive d in Stations)
			{
				if (bool.TryParse(get("Check" + d.nNo), out b)) d.Check = b;
			}
		}

		public static void SaveSettings()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(SettingsPath));
			List<string> lines = new List<string> { "[SimDrive]",
				"ConnectCheck=" + ConnectCheck, "ConnectCheckInterval=" + ConnectCheckInterval,
				"CurrentNo=" + CurrentNo, "TouchPanel=" + TouchPanel, "Port=" + Port, "BaudRate=" + BaudRate };
			foreach (SimDrive d in Stations)
			{
				lines.Add("Check" + d.nNo + "=" + d.Check);
			}
			File.WriteAllLines(SettingsPath, lines);
		}
	}
}
