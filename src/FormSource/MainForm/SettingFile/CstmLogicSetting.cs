using System.Configuration;

namespace J1_Editor.FormSource.MainForm.SettingFile
{
	/// <summary>
	/// The customizable logic windows' settings, saved per user.
	/// </summary>
	public sealed class CstmLogicSetting : ApplicationSettingsBase
	{
		private static readonly CstmLogicSetting defaultInstance = (CstmLogicSetting)Synchronized(new CstmLogicSetting());

		public static CstmLogicSetting Default
		{
			get { return defaultInstance; }
		}
	}
}
