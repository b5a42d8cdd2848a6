using System;
using System.IO;
using J1_Editor;
using Operability;

namespace CsPcUI
{
	/// <summary>
	/// The customizable logic INI (CustomizableLogic.ini beside the program).
	/// </summary>
	public static class CustomizableLogicIni
	{
		public class StartUpInfo
		{
			/// <summary>Whether the customizable logic startup dialog shows when the program starts.</summary>
			public bool IsStartUp;
			/// <summary>The model of a project made from these settings (CustomizableLogicForm_Making_Startup).</summary>
			public CustomizableLogicInverterInfo Inverter = new CustomizableLogicInverterInfo();
		}

		public static readonly StartUpInfo STARTUP = ReadStartUp();

		private static StartUpInfo ReadStartUp()
		{
			CIniReadCustom ini = new CIniReadCustom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CustomizableLogic.ini"));
			StartUpInfo info = new StartUpInfo();
			info.IsStartUp = ini.GetIniString("STARTUP", "IsStartUp") == "1";
			info.Inverter.Model = ini.GetIniString("STARTUP", "Inverter");
			return info;
		}
	}
}
