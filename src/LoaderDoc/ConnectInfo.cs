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
		public CONNECTINF getConnectInfo(int stationNo)
		{
			CONNECTINF info = new CONNECTINF();
			info.nNo = stationNo;
			return info;
		}
	}
}
