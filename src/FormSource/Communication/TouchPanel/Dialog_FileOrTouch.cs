using System.Windows.Forms;

namespace J1_Editor.FormSource.Communication.TouchPanel
{
	/// <summary>
	/// Makes a function code list new, from a file or from the touch panel.
	/// </summary>
	public partial class Dialog_FileOrTouch : Form
	{
		public int ButtonState { get; private set; } = -1;
		public int ComboBox_INV_Target_index { get; private set; }

		public void SetTargetInverterList(string[] list) { }
		public void SetInvNum(int number) { }
	}
}
