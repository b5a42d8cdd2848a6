using System.Windows.Forms;

namespace J1_Editor
{
	/// <summary>
	/// A table of schedule rows, read from and saved to a schedule CSV.
	/// </summary>
	public partial class ScheduleForm : Form
	{
		public bool readCSV(string path) { return false; }
	}
}
