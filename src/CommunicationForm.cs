using System.Windows.Forms;

namespace J1_Editor
{
	/// <summary>
	/// The link settings dialog.
	/// </summary>
	public partial class CommunicationForm : Form
	{
		public CommunicationForm(bool allChildFlag)
		{
		}
	}
}
