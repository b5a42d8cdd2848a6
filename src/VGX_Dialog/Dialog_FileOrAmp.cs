using System.ComponentModel;
using System.Windows.Forms;

namespace VGX_Dialog
{
	/// <summary>
	/// Makes a function code list new, from a file or from the drive (or touch panel).
	/// </summary>
	public partial class Dialog_FileOrAmp : Form
	{
		public enum AmpOrTouch
		{
			Amp,
			Touch
		}

		private readonly ComboBox comboBox_Target = new ComboBox();
		private readonly CheckBox checkBox_Customizable = new CheckBox();

		public Dialog_FileOrAmp(AmpOrTouch target, Form owner)
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Dialog_FileOrAmp));
			Button[] buttons = { new Button(), new Button(), new Button(), new Button() };
			string[] names = { "button_New", "button_File", target == AmpOrTouch.Amp ? "button_Amp" : "button_Touch", "button_Cancel" };
			for (int i = 0; i < buttons.Length; i++)
			{
				int state = i;
				buttons[i].Name = names[i];
				buttons[i].Click += (s, e) =>
				{
					ButtonState = state;
					DialogResult = state < 3 ? DialogResult.OK : DialogResult.Cancel;
				};
				Controls.Add(buttons[i]);
			}
			Controls.Add(new Label { Name = "label_Target" });
			comboBox_Target.Name = "comboBox_Target";
			comboBox_Target.DropDownStyle = ComboBoxStyle.DropDownList;
			Controls.Add(comboBox_Target);
			checkBox_Customizable.Name = "checkBox_Customizable";
			Controls.Add(checkBox_Customizable);
			foreach (Control c in Controls)
			{
				resources.ApplyResources(c, c.Name);
			}
			resources.ApplyResources(this, "$this");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			CancelButton = buttons[3];
			Owner = owner;
		}

		/// <summary>-1 nothing chosen, 0 new, 1 file, 2 drive.</summary>
		public int ButtonState { get; private set; } = -1;

		/// <summary>The station ID of the chosen drive; 0 with none.</summary>
		public int ComboBox_INV_Target_index
		{
			get { return comboBox_Target.SelectedIndex < 0 ? 0 : StationID((string)comboBox_Target.SelectedItem); }
		}

		public bool CheckBox_CustomizableLogic
		{
			get { return checkBox_Customizable.Checked; }
		}

		/// <summary>The drives as the loader library lists them ("[ID] model").</summary>
		public void SetTargetInverterList(string[] list)
		{
			comboBox_Target.Items.Clear();
			comboBox_Target.Items.AddRange(list);
			if (list.Length > 0)
			{
				comboBox_Target.SelectedIndex = 0;
			}
		}

		/// <summary>Selects the drive with this station ID, when listed.</summary>
		public void SetInvNum(int number)
		{
			for (int i = 0; i < comboBox_Target.Items.Count; i++)
			{
				if (StationID((string)comboBox_Target.Items[i]) == number)
				{
					comboBox_Target.SelectedIndex = i;
				}
			}
		}

		/// <summary>The station ID of a listed drive ("[ID] model"); 0 when it has none.</summary>
		internal static int StationID(string item)
		{
			int id;
			return int.TryParse(item.Split('[', ']')[1], out id) ? id : 0;
		}
	}
}
