using System.Windows.Forms;

namespace J1_Editor
{
	/// <summary>
	/// Marks the drive link busy while a window talks to the drive.
	/// </summary>
	public static class PrdAdaptor
	{
		public static void StartCommunicationWithoutPortLock(Form owner)
		{
		}

		public static void EndCommunication(Form owner)
		{
		}
	}
}
