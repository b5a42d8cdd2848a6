/*
 * Shows the drive's current clock in a picker and, on OK, writes the picked time back through the
 * loader API.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using J1_Editor;

namespace VGX_Dialog
{
	/// <summary>
	/// Sets the connected drive's clock from a date-time picker.
	/// </summary>
	public partial class Dialog_InvDateTime : Form
	{
		private readonly DateTimePicker picker = new DateTimePicker
		{
			Format = DateTimePickerFormat.Custom,
			CustomFormat = "yyyy/MM/dd HH:mm:ss",
			Location = new Point(12, 12),
			Width = 200
		};

		public Dialog_InvDateTime()
		{
			Text = "Drive clock";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(224, 80);
			Button ok = new Button { Text = "OK", Location = new Point(56, 45), DialogResult = DialogResult.OK };
			Button cancel = new Button { Text = "Cancel", Location = new Point(137, 45), DialogResult = DialogResult.Cancel };
			ok.Click += (s, e) => SetClock();
			Controls.AddRange(new Control[] { picker, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
			DateTime clock;
			// A nonzero result means the read failed, and the picker then starts at the PC's local
			// time.
			picker.Value = API.Loader_Func_DateTime_Get(out clock) == 0 ? clock : DateTime.Now;
		}

		private void SetClock()
		{
			// A failed write only shows a warning; the OK button's DialogResult still closes the
			// dialog.
			if (API.Loader_Func_DateTime_Set(picker.Value) != 0)
			{
				Common.dispWarning(J1_Editor.Properties.Resources.WarnMsg_TargetInverterNotFound);
			}
		}
	}
}
