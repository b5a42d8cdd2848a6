using System.Windows.Forms;
using J1_Editor.Resource;

namespace J1_Editor
{
	/// <summary>
	/// Lays out the small modal dialogs of the customizable logic windows.
	/// </summary>
	internal static class CustomizableLogicDialogs
	{
		/// <summary>
		/// Puts <paramref name="controls"/> on <paramref name="dialog"/> with OK and Cancel buttons
		/// at <paramref name="buttonTop"/>.
		/// </summary>
		public static void Layout(Form dialog, int buttonTop, params Control[] controls)
		{
			Button ok = new Button { Name = "okButton", Text = CustomizableLogicResources.Button_OK, Left = 156, Top = buttonTop, Width = 76, DialogResult = DialogResult.OK };
			Button cancel = new Button { Text = CustomizableLogicResources.Button_Cancel, Left = 238, Top = buttonTop, Width = 76, DialogResult = DialogResult.Cancel };
			dialog.Controls.AddRange(controls);
			dialog.Controls.Add(ok);
			dialog.Controls.Add(cancel);
			dialog.AcceptButton = ok;
			dialog.CancelButton = cancel;
			dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
			dialog.MaximizeBox = false;
			dialog.MinimizeBox = false;
			dialog.ShowInTaskbar = false;
			dialog.StartPosition = FormStartPosition.CenterParent;
			dialog.ClientSize = new System.Drawing.Size(326, buttonTop + 36);
		}
	}
}
