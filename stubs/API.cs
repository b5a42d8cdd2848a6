// Stand-in: the loader library (the drive link). In place of a serial port it answers from the
// simulated drives in SimDrive.cs. Called members only.
using System;
using System.Collections.Generic;
using System.IO;
using Operability;

namespace J1_Editor
{
	public static unsafe partial class API
	{
		private static readonly object sync = new object();

		private static CIniReadCustom LoaderIni()
		{
			return new CIniReadCustom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XLoader.ini"));
		}

		/// <summary>Values of keys Prefix0, Prefix1, … of a section, up to the first missing one.</summary>
		private static string[] IniList(string section, string prefix)
		{
			CIniReadCustom ini = LoaderIni();
			List<string> list = new List<string>();
			for (int i = 0; ; i++)
			{
				string value = ini.GetIniString(section, prefix + i);
				if (value == "")
				{
					return list.ToArray();
				}
				list.Add(value);
			}
		}

		public static int Loader_Com_InitializeConnectInfo()
		{
			return SimDrive.Stations.Count > 0 ? 0 : -1;
		}

		/// <summary>The stations as "[ID] model", the ID right-aligned in three places.</summary>
		public static string[] GetConnectionInverterList()
		{
			lock (sync)
			{
				return SimDrive.Stations.ConvertAll(d => string.Format("[{0,3}] {1}", d.nID, d.Model)).ToArray();
			}
		}

		public static string[] GetModelList()
		{
			return IniList(StringTable.SECTION_NAME_TYPE, "Inverter");
		}

		public static string[] GetInstallRegionList()
		{
			return IniList("Region", "Region");
		}

		public static int Loader_Com_ConectCheckGet(bool* value)
		{
			*value = SimDrive.ConnectCheck;
			return 0;
		}

		public static int Loader_Com_ConectCheckSet(bool value)
		{
			SimDrive.ConnectCheck = value;
			SimDrive.SaveSettings();
			return 0;
		}

		public static int Loader_Com_ConectCheckIntervalGet(int* value)
		{
			*value = SimDrive.ConnectCheckInterval;
			return 0;
		}

		public static int Loader_Func_ConnectionNo_Get(int* no)
		{
			*no = SimDrive.CurrentNo;
			return SimDrive.ByNo(SimDrive.CurrentNo) == null ? -1 : 0;
		}

		/// <summary>1 while the link goes to a touch panel, else 0.</summary>
		public static int TouchPanel_Connect_Check()
		{
			return SimDrive.TouchPanel ? 1 : 0;
		}

		public static string Loader_Com_PortGet()
		{
			return SimDrive.Port;
		}

		public static int Loader_Com_BaudRateGet()
		{
			return SimDrive.BaudRate;
		}

		public static int Loader_Com_StationCountGet()
		{
			return SimDrive.Stations.Count;
		}

		public static int Loader_Com_StationInfoGet(int index, int* no, int* id, bool* check)
		{
			SimDrive d = SimDrive.Stations[index];
			*no = d.nNo;
			*id = d.nID;
			*check = d.Check;
			return 0;
		}

		public static string Loader_Com_StationModelGet(int index)
		{
			return SimDrive.Stations[index].Model;
		}

		/// <summary>
		/// Polls the station with ID <paramref name="id"/>: its alarm bits (0x01 alarm, 0x02 running,
		/// 0x04 processing) and status words M23, M24, M25. 0 on an answer, -1 when no drive answers.
		/// </summary>
		public static int Loader_Func_Amp_Connect_CheckJ1(int id, byte* pcAlarm, ushort* m23, ushort* m24, ushort* m25)
		{
			lock (sync)
			{
				SimDrive d = SimDrive.ByID(id);
				if (d == null)
				{
					return -1;
				}
				byte a;
				ushort w23, w24, w25;
				d.Status(out a, out w23, out w24, out w25);
				*pcAlarm = a;
				*m23 = w23;
				*m24 = w24;
				*m25 = w25;
				return 0;
			}
		}

		/// <summary>The current station's clock.</summary>
		public static int Loader_Func_DateTime_Get(out DateTime clock)
		{
			SimDrive d = SimDrive.ByNo(SimDrive.CurrentNo);
			clock = d == null ? DateTime.Now : DateTime.Now + d.ClockOffset;
			return d == null ? -1 : 0;
		}

		/// <summary>Sets the current station's clock.</summary>
		public static int Loader_Func_DateTime_Set(DateTime clock)
		{
			SimDrive d = SimDrive.ByNo(SimDrive.CurrentNo);
			if (d == null)
			{
				return -1;
			}
			d.ClockOffset = clock - DateTime.Now;
			return 0;
		}
	}
}
