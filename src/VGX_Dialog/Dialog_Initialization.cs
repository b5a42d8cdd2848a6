using System.Windows.Forms;

namespace VGX_Dialog
{
	/// <summary>
	/// Picks the model, voltage, capacity and initial-setting set of a new function code list.
	/// </summary>
	public partial class Dialog_Initialization : Form
	{
		public string FilePath { get; private set; } = "";
		public int InvTypeIndex { get; private set; }
		public int VoltageIndex { get; private set; }
		public int CapacityIndex { get; private set; }
		public int SelectTikiIndex { get; private set; }

		public void AddComboBox_Type(int type) { }
		public bool InitDialog(bool bCustomizableOnly) { return false; }
	}
}
