/*
 * Keeps the main window's position, size and a window-state flag for each user in one shared
 * instance, saved by way of UserSettings.
 */
using System.Configuration;
using System.Drawing;

namespace J1_Editor.FormSource.MainForm.SettingFile
{
	/// <summary>
	/// The main window's size and place at the last close, saved per user.
	/// </summary>
	public sealed class WindowSize : UserSettings
	{
		private static readonly WindowSize defaultInstance = (WindowSize)Synchronized(new WindowSize());

		public static WindowSize Default
		{
			get { return defaultInstance; }
		}

		/// <summary>
		/// The default strings are converted to a Point and a Size; "-1, -1" gives the point (-1,
		/// -1) until a position is saved.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("-1, -1")]
		public Point MainForm_StatePos { get { return (Point)this["MainForm_StatePos"]; } set { this["MainForm_StatePos"] = value; } }

		[UserScopedSetting, DefaultSettingValue("1024, 720")]
		public Size MainForm_size { get { return (Size)this["MainForm_size"]; } set { this["MainForm_size"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool WindowState { get { return (bool)this["WindowState"]; } set { this["WindowState"] = value; } }
	}
}
