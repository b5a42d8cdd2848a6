using System.Windows.Forms;

namespace J1_Editor
{
	/// <summary>
	/// A button for each main job.
	/// </summary>
	public partial class EasyMenuForm : Form
	{
	}
}
