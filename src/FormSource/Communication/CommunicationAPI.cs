namespace J1_Editor.FormSource.Communication
{
	/// <summary>
	/// Reads the link settings that the loader library holds.
	/// </summary>
	public class CommunicationAPI
	{
		/// <summary>0 the drive, 1 the touch panel.</summary>
		public int getType()
		{
			return API.TouchPanel_Connect_Check() == 1 ? 1 : 0;
		}

		public unsafe CommunicationViewData getSetting(int type)
		{
			CommunicationViewData data = new CommunicationViewData();
			data.bTouchPanel = type == 1;
			bool check = false;
			int interval = 0;
			API.Loader_Com_ConectCheckGet(&check);
			API.Loader_Com_ConectCheckIntervalGet(&interval);
			data.bConnectCheck = check;
			data.nCheckInterval = interval;
			data.sPort = API.Loader_Com_PortGet();
			data.nBaudRate = API.Loader_Com_BaudRateGet();
			return data;
		}
	}
}
