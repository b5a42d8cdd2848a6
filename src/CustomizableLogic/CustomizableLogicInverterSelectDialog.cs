/*
 * Lets the user pick a drive model from the list that API.GetModelList returns. The choice comes
 * back through InverterInfo as a new CustomizableLogicInverterInfo.
 */
using System.Windows.Forms;
using J1_Editor.Resource;

namespace J1_Editor
{
	/// <summary>
	/// Picks the drive model of a new project.
	/// </summary>
	public partial class CustomizableLogicInverterSelectDialog : Form
	{
		private readonly ComboBox modelBox = new ComboBox { Name = "modelBox", DropDownStyle = ComboBoxStyle.DropDownList, Left = 12, Top = 12, Width = 200 };

		public CustomizableLogicInverterSelectDialog()
		{
			Text = CustomizableLogicResources.InverterSelect_Title;
			modelBox.Items.AddRange(API.GetModelList());
			// Preselects the first model, so InverterInfo names a model unless the list is empty.
			if (modelBox.Items.Count > 0)
			{
				modelBox.SelectedIndex = 0;
			}
			CustomizableLogicDialogs.Layout(this, 48, modelBox);
		}

		public CustomizableLogicInverterInfo InverterInfo
		{
			// With nothing selected, Model is the empty string rather than null, and each read
			// builds a new object.
			get { return new CustomizableLogicInverterInfo { Model = (string)modelBox.SelectedItem ?? "" }; }
		}
	}
}
