using J1_Editor.Resource;

namespace J1_Editor
{
	/// <summary>
	/// Checks shared by the customizable logic windows.
	/// </summary>
	public static class CustomizableLogicFunc
	{
		/// <summary>
		/// Whether another window may talk to the drive: not while a customizable logic window
		/// monitors it (then a warning is shown).
		/// </summary>
		public static bool IsAnyFormsInverterAccessOK()
		{
			if (CustomizableLogicForm.IsMonitoringFormExists())
			{
				Common.dispWarning(CustomizableLogicResources.Communicating_CustomizableLogic2);
				return false;
			}
			return true;
		}
	}
}
