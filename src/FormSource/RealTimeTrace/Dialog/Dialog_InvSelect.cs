using System;
using System.ComponentModel;
using System.Windows.Forms;
using J1_Editor.FormSource.MainForm.SettingFile;

namespace J1_Editor.FormSource.RealTimeTrace.Dialog
{
	/// <summary>
	/// Picks the model of a trace when the drive's is not known; OK sets it as the current model.
	/// </summary>
	public partial class Dialog_InvSelect : Form
	{
		private readonly ComboBox comboModel = new ComboBox();

		/// <summary>
		/// Lists the installed models, the one of the station at <paramref name="station"/> in the
		/// station list chosen first.
		/// </summary>
		public Dialog_InvSelect(int station)
		{
			ComponentResourceManager res = new ComponentResourceManager(typeof(Dialog_InvSelect));
			Text = res.GetString("Title");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(300, 110);
			Label label = new Label { Text = res.GetString("Prompt"), Left = 12, Top = 12, Width = 276 };
			comboModel.SetBounds(12, 38, 276, 21);
			comboModel.DropDownStyle = ComboBoxStyle.DropDownList;
			comboModel.Items.AddRange(API.GetModelList());
			string model = station < API.Loader_Com_StationCountGet() ? API.Loader_Com_StationModelGet(station) : "";
			comboModel.SelectedIndex = Math.Max(0, comboModel.Items.IndexOf(model));
			Button ok = new Button { Text = res.GetString("OK"), DialogResult = DialogResult.OK };
			ok.SetBounds(132, 74, 75, 23);
			ok.Click += (s, e) => MainSetting.Default.CurrentInv = (string)comboModel.SelectedItem;
			Button cancel = new Button { Text = res.GetString("Cancel"), DialogResult = DialogResult.Cancel };
			cancel.SetBounds(213, 74, 75, 23);
			Controls.AddRange(new Control[] { label, comboModel, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}
	}
}
