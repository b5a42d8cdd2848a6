using J1_Editor;

namespace CsPcUI
{
	/// <summary>
	/// The customizable logic INI.
	/// </summary>
	public static class CustomizableLogicIni
	{
		public class StartUpInfo
		{
			public bool IsStartUp;
			public CustomizableLogicInverterInfo Inverter = new CustomizableLogicInverterInfo();
		}

		public static readonly StartUpInfo STARTUP = new StartUpInfo();
	}
}
