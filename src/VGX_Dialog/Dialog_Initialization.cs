/*
 * Fills four drop-downs for a new function code list from the installed model list and
 * XLoader.ini, then stores the choices on OK for the caller to read. The caller calls
 * AddComboBox_Type, then InitDialog, then shows the form. Selecting a model reloads the voltage,
 * capacity and initial-setting lists from that model's ini section. After Cancel the result
 * properties keep their defaults.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using J1_Editor;
using Operability;
using Wrap;

namespace VGX_Dialog
{
	/// <summary>
	/// Picks the model, voltage, capacity and initial-setting set of a new function code list
	/// from XLoader.ini.
	/// </summary>
	public partial class Dialog_Initialization : Form
	{
		private readonly ComboBox comboBox_Type;
		private readonly ComboBox comboBox_Voltage;
		private readonly ComboBox comboBox_Capacity;
		private readonly ComboBox comboBox_InitialSet;

		public Dialog_Initialization()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Dialog_Initialization));
			comboBox_Type = AddRow("Type");
			comboBox_Voltage = AddRow("Voltage");
			comboBox_Capacity = AddRow("Capacity");
			comboBox_InitialSet = AddRow("InitialSet");
			Button ok = new Button { Name = "button_OK", DialogResult = DialogResult.OK };
			Button cancel = new Button { Name = "button_Cancel", DialogResult = DialogResult.Cancel };
			ok.Click += button_OK_Click;
			Controls.Add(ok);
			Controls.Add(cancel);
			foreach (Control c in Controls)
			{
				resources.ApplyResources(c, c.Name);
			}
			resources.ApplyResources(this, "$this");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			AcceptButton = ok;
			CancelButton = cancel;
			// Attached last, so only later selections refill the three dependent lists. Those
			// selections come from AddComboBox_Type, InitDialog or the user.
			comboBox_Type.SelectedIndexChanged += comboBox_Type_SelectedIndexChanged;
		}

		/// <summary>The chosen model's definition file.</summary>
		public string FilePath { get; private set; } = "";
		public int InvTypeIndex { get; private set; }
		public int VoltageIndex { get; private set; }
		public int CapacityIndex { get; private set; }
		public int SelectTikiIndex { get; private set; }

		/// <summary>Item <paramref name="index"/> of a model's comma list in XLoader.ini; "" when missing.</summary>
		public static string IniItem(string model, string key, int index)
		{
			// Example: with Voltage=200V,400V, index 1 gives "400V" and index 2 gives "".
			string[] items = IniList(model, key);
			return index >= 0 && index < items.Length ? items[index] : "";
		}

		private static string[] IniList(string model, string key)
		{
			CIniReadCustom ini = new CIniReadCustom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XLoader.ini"));
			// Empty entries are dropped, so "a,,b" lists two items and index 1 is "b".
			return ini.GetIniString(model, key).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
		}

		private ComboBox AddRow(string name)
		{
			Controls.Add(new Label { Name = "label_" + name });
			ComboBox combo = new ComboBox { Name = "comboBox_" + name, DropDownStyle = ComboBoxStyle.DropDownList };
			Controls.Add(combo);
			return combo;
		}

		/// <summary>Lists the installed models and selects the first.</summary>
		public void AddComboBox_Type(int type)
		{
			comboBox_Type.Items.Clear();
			comboBox_Type.Items.AddRange(API.GetModelList());
			if (comboBox_Type.Items.Count > 0)
			{
				comboBox_Type.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// False when no offered model's definition file can be read. With
		/// <paramref name="bCustomizableOnly"/> only the models with customizable logic codes are offered.
		/// </summary>
		public bool InitDialog(bool bCustomizableOnly)
		{
			if (bCustomizableOnly)
			{
				// Iterates a copy, because removing from Items while enumerating it would throw.
				foreach (string model in comboBox_Type.Items.Cast<string>().ToList())
				{
					WrapFuncCodeCollection codes = new WrapFuncCodeCollection();
					codes.ReadDefinition(WrapFuncCodeCollection.DefinitionPath(model));
					if (!codes.Groups.Contains(WrapFuncCodeCollection.CUSTOMIZABLE_GROUP))
					{
						comboBox_Type.Items.Remove(model);
					}
				}
				// Reselects because a removal may have taken the selected model. The index is -1
				// when no model remains.
				comboBox_Type.SelectedIndex = comboBox_Type.Items.Count > 0 ? 0 : -1;
			}
			// True when at least one remaining model's definition file reads; an empty list gives
			// false.
			return comboBox_Type.Items.Cast<string>().Any(m => new WrapFuncCodeCollection().ReadDefinition(WrapFuncCodeCollection.DefinitionPath(m)));
		}

		private void comboBox_Type_SelectedIndexChanged(object sender, EventArgs e)
		{
			string model = (string)comboBox_Type.SelectedItem;
			Fill(comboBox_Voltage, IniList(model, "Voltage"));
			Fill(comboBox_Capacity, IniList(model, "Capacity"));
			Fill(comboBox_InitialSet, IniList(model, "InitialSet"));
		}

		private static void Fill(ComboBox combo, string[] items)
		{
			combo.Items.Clear();
			combo.Items.AddRange(items);
			combo.SelectedIndex = items.Length > 0 ? 0 : -1;
		}

		private void button_OK_Click(object sender, EventArgs e)
		{
			FilePath = comboBox_Type.SelectedIndex < 0 ? "" : WrapFuncCodeCollection.DefinitionPath((string)comboBox_Type.SelectedItem);
			// This is the position in the full installed list, not in the combo. After filtering,
			// combo index 0 may be the third installed model. The value is -1 when nothing is
			// selected.
			InvTypeIndex = Array.IndexOf(API.GetModelList(), comboBox_Type.SelectedItem);
			// Each of these three indexes is -1 when its list is empty.
			VoltageIndex = comboBox_Voltage.SelectedIndex;
			CapacityIndex = comboBox_Capacity.SelectedIndex;
			SelectTikiIndex = comboBox_InitialSet.SelectedIndex;
		}
	}
}
