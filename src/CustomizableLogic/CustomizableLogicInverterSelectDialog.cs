using System.Windows.Forms;

namespace J1_Editor
{
	/// <summary>
	/// Picks the drive model of a new project.
	/// </summary>
	public partial class CustomizableLogicInverterSelectDialog : Form
	{
		public CustomizableLogicInverterInfo InverterInfo { get; } = new CustomizableLogicInverterInfo();
	}
}
