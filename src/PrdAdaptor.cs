using System.Windows.Forms;
using VGX_Dialog;

namespace J1_Editor
{
	/// <summary>
	/// Marks the drive link busy while a window talks to the drive.
	/// </summary>
	public static class PrdAdaptor
	{
		/// <summary>Sets the drive's "processing" bit and shows the wait cursor.</summary>
		public static void StartCommunicationWithoutPortLock(Form owner)
		{
			API.Loader_Func_Busy_Set(StationOf(owner), true);
			Cursor.Current = Cursors.WaitCursor;
		}

		/// <summary>Clears the drive's "processing" bit and the wait cursor.</summary>
		public static void EndCommunication(Form owner)
		{
			API.Loader_Func_Busy_Set(StationOf(owner), false);
			Cursor.Current = Cursors.Default;
		}

		/// <summary>The station ID a window talks to: a list's drive or the drive chosen in the new/file/drive dialog.</summary>
		private static int StationOf(Form owner)
		{
			FuncCodeForm list = owner as FuncCodeForm;
			Dialog_FileOrAmp dialog = owner as Dialog_FileOrAmp;
			return list != null ? list.NAmpNo : dialog != null ? dialog.ComboBox_INV_Target_index : 0;
		}
	}
}
