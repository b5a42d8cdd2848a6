using System;
using System.Windows.Forms;

namespace J1_Editor
{
	/// <summary>
	/// Small parts shared by the windows.
	/// </summary>
	public static class CommonParts
	{
		/// <summary>
		/// Shows the wait cursor until disposed.
		/// </summary>
		public sealed class WaitCursor : IDisposable
		{
			private readonly Cursor previous;

			public WaitCursor()
			{
				previous = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
			}

			public void Dispose()
			{
				Cursor.Current = previous;
			}
		}
	}
}
