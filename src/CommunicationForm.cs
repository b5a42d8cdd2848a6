/*
 * Builds the link settings dialog in code, placing each control and loading its text from the
 * form's resources, then fills it from the current setting read through CommunicationAPI. On OK,
 * the interval is validated and every value is pushed through the API calls, and the touch panel
 * flag is also saved to MainSetting. Cancel closes without writing anything. The constructor
 * argument only enables or disables the link controls, while the connection check options stay
 * editable.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using J1_Editor.FormSource.Communication;
using J1_Editor.FormSource.MainForm.SettingFile;

namespace J1_Editor
{
	/// <summary>
	/// The link settings dialog: drive or touch panel, port, baud rate, and the connection check.
	/// </summary>
	public partial class CommunicationForm : Form
	{
		/// <summary>
		/// These are added to the list as boxed ints, so the stored nBaudRate can select its match
		/// and OK can read the selection back with an int cast.
		/// </summary>
		private static readonly int[] baudRates = { 9600, 19200, 38400, 57600, 115200 };

		private readonly ComponentResourceManager resources = new ComponentResourceManager(typeof(CommunicationForm));
		private readonly RadioButton radioDrive = new RadioButton();
		private readonly RadioButton radioTouchPanel = new RadioButton();
		private readonly ComboBox comboPort = new ComboBox();
		private readonly ComboBox comboBaudRate = new ComboBox();
		private readonly CheckBox checkConnect = new CheckBox();
		private readonly TextBox textInterval = new TextBox();

		/// <param name="allChildFlag">False locks the link itself (drive or touch panel, port, baud rate).</param>
		public CommunicationForm(bool allChildFlag)
		{
			Button buttonOK = new Button();
			Button buttonCancel = new Button();
			resources.ApplyResources(this, "$this");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(330, 210);
			Add(new Label(), "labelLink", 12, 15, 100);
			Add(radioDrive, "radioDrive", 120, 12, 80);
			Add(radioTouchPanel, "radioTouchPanel", 200, 12, 120);
			Add(new Label(), "labelPort", 12, 48, 100);
			Add(comboPort, "comboPort", 120, 45, 100);
			Add(new Label(), "labelBaudRate", 12, 78, 100);
			Add(comboBaudRate, "comboBaudRate", 120, 75, 100);
			Add(checkConnect, "checkConnect", 12, 105, 250);
			Add(new Label(), "labelInterval", 12, 138, 100);
			Add(textInterval, "textInterval", 120, 135, 100);
			Add(buttonOK, "buttonOK", 162, 175, 75);
			Add(buttonCancel, "buttonCancel", 243, 175, 75);
			comboPort.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
			buttonOK.Click += buttonOK_Click;
			buttonCancel.DialogResult = DialogResult.Cancel;
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;

			CommunicationAPI api = new CommunicationAPI();
			CommunicationViewData data = api.getSetting(api.getType());
			radioDrive.Checked = !data.IsTPConnect();
			radioTouchPanel.Checked = data.IsTPConnect();
			// Offers COM1 to COM8 only, and the saved sPort string is selected by matching one of
			// these items.
			for (int i = 1; i <= 8; i++)
			{
				comboPort.Items.Add("COM" + i);
			}
			comboPort.SelectedItem = data.sPort;
			foreach (int rate in baudRates)
			{
				comboBaudRate.Items.Add(rate);
			}
			comboBaudRate.SelectedItem = data.nBaudRate;
			checkConnect.Checked = data.bConnectCheck;
			textInterval.Text = data.nCheckInterval.ToString();
			// The chained assignment gives all four link controls the same allChildFlag, while the
			// connection check and interval fields stay editable either way.
			radioDrive.Enabled = radioTouchPanel.Enabled = comboPort.Enabled = comboBaudRate.Enabled = allChildFlag;
		}

		/// <summary>
		/// Applies the resources stored under the given name, then SetBounds sets the position and
		/// a fixed height of 23, replacing any location or size the resources set.
		/// </summary>
		private void Add(Control control, string name, int x, int y, int width)
		{
			control.Name = name;
			resources.ApplyResources(control, name);
			control.SetBounds(x, y, width, 23);
			Controls.Add(control);
		}

		/// <summary>
		/// Refuses an interval that is not a positive number; else hands every setting to the
		/// loader library, and the link type to the main window's settings too.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			int interval;
			// Empty or non-numeric text fails TryParse, and 0 or a negative number fails the
			// second test. Since DialogResult is not set on that path, the dialog stays open.
			if (!int.TryParse(textInterval.Text, out interval) || interval <= 0)
			{
				Common.dispWarning(resources.GetString("Msg_Interval"));
				return;
			}
			API.TouchPanel_Connect_Set(radioTouchPanel.Checked);
			MainSetting.Default.TouchPanelFlg = radioTouchPanel.Checked;
			MainSetting.Default.Save();
			API.Loader_Com_PortSet((string)comboPort.SelectedItem);
			API.Loader_Com_BaudRateSet((int)comboBaudRate.SelectedItem);
			API.Loader_Com_ConectCheckSet(checkConnect.Checked);
			API.Loader_Com_ConectCheckIntervalSet(interval);
			DialogResult = DialogResult.OK;
		}
	}
}
