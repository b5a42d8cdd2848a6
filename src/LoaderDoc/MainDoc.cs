using System;

namespace LoaderDoc
{
	/// <summary>
	/// The installed models that the loader library knows.
	/// </summary>
	public class MainDoc : IDisposable
	{
		public string[] getSettingInfo()
		{
			return J1_Editor.API.GetModelList();
		}

		public void Dispose()
		{
		}
	}
}
