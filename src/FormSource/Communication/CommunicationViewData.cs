namespace J1_Editor.FormSource.Communication
{
	/// <summary>
	/// The link settings of one link type.
	/// </summary>
	public class CommunicationViewData
	{
		public bool bTouchPanel;
		public string sPort = "COM1";
		public int nBaudRate = 19200;
		public bool bConnectCheck;
		public int nCheckInterval;

		public bool IsTPConnect()
		{
			return bTouchPanel;
		}
	}
}
