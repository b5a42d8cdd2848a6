namespace J1_Editor
{
	public partial class MainForm
	{
		/// <summary>
		/// The status words M23, M24 and M25 that the connection check last read from a station.
		/// </summary>
		public class J1Status
		{
			public ushort wM23;
			public ushort wM24;
			public ushort wM25;
		}
	}
}
