using System.Windows.Forms;

namespace J1_Editor.Class
{
	/// <summary>
	/// The grid's Setting column.
	/// </summary>
	public class CustomColumn : DataGridViewTextBoxColumn
	{
	}
}
