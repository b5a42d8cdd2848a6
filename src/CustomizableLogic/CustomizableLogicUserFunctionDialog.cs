using System.Windows.Forms;

namespace J1_Editor
{
	/// <summary>
	/// The user function codes' names and comments.
	/// </summary>
	public partial class CustomizableLogicUserFunctionDialog : Form
	{
		public static void ChangeVisible(CustomizableLogicForm form) { }
	}
}
