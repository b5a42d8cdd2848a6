namespace J1_Editor
{
	/// <summary>
	/// Checks shared by the customizable logic windows.
	/// </summary>
	public static class CustomizableLogicFunc
	{
		public static bool IsAnyFormsInverterAccessOK() { return true; }
	}
}
