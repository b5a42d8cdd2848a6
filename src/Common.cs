/*
 * Static helpers that show one-button message boxes and return the pressed result. Errors take
 * their caption from a resource string, while warnings and information use the application's
 * product name.
 */
using System.Windows.Forms;

namespace J1_Editor
{
	/// <summary>
	/// The program's message boxes.
	/// </summary>
	public static class Common
	{
		public static DialogResult dispError(string message)
		{
			return MessageBox.Show(message, Properties.Resources.Str_Err, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static DialogResult dispWarning(string message)
		{
			return MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public static DialogResult dispInfoOK(string message)
		{
			return MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
