/*
 * Holds one per-user flag for the easy menu, false by default, through a single shared instance;
 * saving goes through UserSettings, which sets every value again first.
 */
using System.Configuration;

namespace J1_Editor.FormSource.EasyMenuForm
{
	/// <summary>
	/// The easy menu's settings, saved per user.
	/// </summary>
	public sealed class EasyMenuFormSettings : J1_Editor.FormSource.MainForm.SettingFile.UserSettings
	{
		private static readonly EasyMenuFormSettings defaultInstance = (EasyMenuFormSettings)Synchronized(new EasyMenuFormSettings());

		public static EasyMenuFormSettings Default
		{
			get { return defaultInstance; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool EasyMenu_Flg { get { return (bool)this["EasyMenu_Flg"]; } set { this["EasyMenu_Flg"] = value; } }
	}
}
