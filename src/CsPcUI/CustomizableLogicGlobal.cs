namespace CsPcUI
{
	/// <summary>
	/// The function codes that the open customizable logic windows share.
	/// </summary>
	public static class CustomizableLogicGlobal
	{
		public static void CloseFuncCodeCollection(object owner) { }
		public static void DisposeFuncCodeCollection() { }
	}
}
