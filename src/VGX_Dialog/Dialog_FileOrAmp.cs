using System.Windows.Forms;

namespace VGX_Dialog
{
	/// <summary>
	/// Makes a function code list new, from a file or from the drive.
	/// </summary>
	public partial class Dialog_FileOrAmp : Form
	{
		public enum AmpOrTouch
		{
			Amp,
			Touch
		}

		public Dialog_FileOrAmp(AmpOrTouch target, Form owner) { }

		/// <summary>-1 nothing chosen, 0 new, 1 file, 2 drive.</summary>
		public int ButtonState { get; private set; } = -1;
		public int ComboBox_INV_Target_index { get; private set; }
		public bool CheckBox_CustomizableLogic { get; private set; }

		public void SetTargetInverterList(string[] list) { }
		public void SetInvNum(int number) { }
	}
}
