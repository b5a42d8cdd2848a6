namespace J1_Editor
{
	/// <summary>
	/// The user function code list CSV.
	/// </summary>
	public static class CustomizableLogicUserFunctionCodeList
	{
		public static bool IsCsvFile(string path) { return false; }
	}
}
