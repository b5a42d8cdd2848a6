using System;

namespace LoaderDoc
{
	/// <summary>
	/// The stations that the loader library knows.
	/// </summary>
	public class ConnectDoc : IDisposable
	{
		public string[] getConnectInfo()
		{
			return J1_Editor.API.GetConnectionInverterList();
		}

		public void Dispose()
		{
		}
	}
}
