namespace J1_Editor.FormSource.ConnectionForm
{
	/// <summary>
	/// One station on the line: its number, ID, model, connection state and whether the
	/// connection check polls it.
	/// </summary>
	public class ConnectViewDataLine
	{
		public int nNo;
		public int nID;
		public string sModel = "";
		/// <summary>0 unknown, 1 error, 2 online, 3 online with a request in progress.</summary>
		public int nState;
		public bool bCheck;

		public string getDispState()
		{
			switch (nState)
			{
			case 1:
				return Properties.Resources.Str_StateError;
			case 2:
				return Properties.Resources.Str_StateOnline;
			case 3:
				return Properties.Resources.Str_StateOnlineProcessing;
			default:
				return Properties.Resources.Str_StateUnknown;
			}
		}
	}

	/// <summary>
	/// The stations as the connection check sees them.
	/// </summary>
	public class ConnectViewData
	{
		public ConnectViewDataLine[] dataLines = new ConnectViewDataLine[0];
	}
}
