namespace J1_Editor
{
	/// <summary>
	/// What the connection check last saw of a station: an alarm, a request in progress.
	/// </summary>
	public class ConnectionStatus
	{
		public bool isAlarm;
		public bool isProcessing;
	}
}
