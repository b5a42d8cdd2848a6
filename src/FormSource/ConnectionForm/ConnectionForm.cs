using System.Windows.Forms;

namespace J1_Editor.FormSource.ConnectionForm
{
	/// <summary>
	/// The stations dialog.
	/// </summary>
	public partial class ConnectionForm : Form
	{
		public ConnectionForm(bool isTouchPanel, bool allChildFlag)
		{
		}
	}
}
