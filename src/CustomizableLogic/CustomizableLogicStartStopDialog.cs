using System.Windows.Forms;

namespace J1_Editor
{
	/// <summary>
	/// Starts or stops the logic on a station (code U00).
	/// </summary>
	public partial class CustomizableLogicStartStopDialog : Form
	{
		private short kyoku;

		public CustomizableLogicStartStopDialog(short station)
		{
			kyoku = station;
		}

		public short GetSelectedKyoku() { return kyoku; }
	}
}
