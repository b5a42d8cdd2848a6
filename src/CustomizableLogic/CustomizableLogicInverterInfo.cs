namespace J1_Editor
{
	/// <summary>
	/// The drive model a customizable logic project is for.
	/// </summary>
	public class CustomizableLogicInverterInfo
	{
		public string Model = "";

		public void CopyFrom(CustomizableLogicInverterInfo other)
		{
			Model = other.Model;
		}
	}
}
