// Stand-in: the loader library's link setters. Each acts on the simulated line's settings in
// SimDrive.cs and saves them, so they last to the next start.
namespace J1_Editor
{
	public static unsafe partial class API
	{
		/// <summary>Whether the connection check polls the station at <paramref name="index"/>.</summary>
		public static int Loader_Com_StationCheckSet(int index, bool check)
		{
			SimDrive.Stations[index].Check = check;
			SimDrive.SaveSettings();
			return 0;
		}

		/// <summary>Makes the station numbered <paramref name="no"/> the current one; -1 when there is none.</summary>
		public static int Loader_Func_ConnectionNo_Set(int no)
		{
			if (SimDrive.ByNo(no) == null)
			{
				return -1;
			}
			SimDrive.CurrentNo = no;
			SimDrive.SaveSettings();
			return 0;
		}

		/// <summary>The connection check interval in ms.</summary>
		public static int Loader_Com_ConectCheckIntervalSet(int value)
		{
			SimDrive.ConnectCheckInterval = value;
			SimDrive.SaveSettings();
			return 0;
		}

		/// <summary>The link goes to a touch panel (true) or to the drives (false).</summary>
		public static int TouchPanel_Connect_Set(bool touchPanel)
		{
			SimDrive.TouchPanel = touchPanel;
			SimDrive.SaveSettings();
			return 0;
		}

		public static int Loader_Com_PortSet(string port)
		{
			SimDrive.Port = port;
			SimDrive.SaveSettings();
			return 0;
		}

		public static int Loader_Com_BaudRateSet(int baudRate)
		{
			SimDrive.BaudRate = baudRate;
			SimDrive.SaveSettings();
			return 0;
		}
	}
}
