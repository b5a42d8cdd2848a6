using J1_Editor;

namespace LoaderDoc
{
	/// <summary>
	/// A station's link data.
	/// </summary>
	public struct CONNECTINF
	{
		public int nNo;
		public int nID;
	}

	/// <summary>
	/// Reads a station's link data from the loader library.
	/// </summary>
	public class ConnectInfo
	{
		/// <summary>
		/// The link data of the station numbered <paramref name="stationNo"/>; its nID is 0 when the
		/// library has no such station.
		/// </summary>
		public unsafe CONNECTINF getConnectInfo(int stationNo)
		{
			CONNECTINF info = new CONNECTINF();
			info.nNo = stationNo;
			int count = API.Loader_Com_StationCountGet();
			for (int i = 0; i < count; i++)
			{
				int no, id;
				bool check;
				API.Loader_Com_StationInfoGet(i, &no, &id, &check);
				if (no == stationNo)
				{
					info.nID = id;
				}
			}
			return info;
		}
	}
}
