using System.Windows.Forms;

namespace VGX_Dialog
{
	/// <summary>
	/// Sets the drive's clock.
	/// </summary>
	public partial class Dialog_InvDateTime : Form
	{
	}
}
