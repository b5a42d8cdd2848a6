using System.Windows.Forms;

namespace J1_Editor
{
	/// <summary>
	/// Finds steps by block, input or code in the active project.
	/// </summary>
	public partial class CustomizableLogicSearchDialog : Form
	{
		public static void ChangeVisible(CustomizableLogicForm form) { }
	}
}
