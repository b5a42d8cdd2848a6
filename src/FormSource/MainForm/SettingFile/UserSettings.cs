using System.Configuration;

namespace J1_Editor.FormSource.MainForm.SettingFile
{
	/// <summary>
	/// Settings saved per user. Mono writes a setting that was only read, never set, as empty, so
	/// each value is set again before a save: what is saved is its value, or its default.
	/// </summary>
	public abstract class UserSettings : ApplicationSettingsBase
	{
		public override void Save()
		{
			foreach (SettingsPropertyValue value in PropertyValues)
			{
				value.PropertyValue = value.PropertyValue;
			}
			base.Save();
		}
	}
}
