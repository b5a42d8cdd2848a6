/*
 * A dialog that lists the model's U-group function codes except U00, shows the current value of
 * the selected code, and on OK parses the typed text into Value. The combo box items are "code
 * name" strings, so Selected recovers the code by splitting at the first space and looking it up
 * again in the collection.
 */
using System.Linq;
using System.Windows.Forms;
using J1_Editor.Resource;
using Wrap;

namespace J1_Editor
{
	/// <summary>
	/// Picks a user function code (U01…) and its value for a step's parameter.
	/// </summary>
	internal class CustomizableLogicFunctionCodeDialog : Form
	{
		private readonly WrapFuncCodeCollection codes;
		private readonly ComboBox codeBox = new ComboBox { Name = "codeBox", DropDownStyle = ComboBoxStyle.DropDownList, Left = 12, Top = 12, Width = 300 };
		private readonly TextBox valueBox = new TextBox { Name = "valueBox", Left = 12, Top = 42, Width = 100 };

		public CustomizableLogicFunctionCodeDialog(WrapFuncCodeCollection codes)
		{
			this.codes = codes;
			Text = CustomizableLogicResources.FunctionCode_Title;
			codeBox.Items.AddRange(codes.Codes.Where(c => c.Group == "U" && c.Code != "U00").Select(c => (object)(c.Code + " " + c.Name)).ToArray());
			codeBox.SelectedIndexChanged += (s, e) => valueBox.Text = Selected.Format(codes.Values[Selected.Code]);
			if (codeBox.Items.Count > 0)
			{
				codeBox.SelectedIndex = 0;
			}
			CustomizableLogicDialogs.Layout(this, 76, codeBox, valueBox);
		}

		/// <summary>The chosen code.</summary>
		public string Code
		{
			get { return Selected.Code; }
		}

		/// <summary>The value typed for it.</summary>
		public decimal Value { get; private set; }

		private WrapFuncCode Selected
		{
			get { return codes.Find(((string)codeBox.SelectedItem).Split(' ')[0]); }
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			decimal value;
			// OK is refused while nothing is selected or the text does not parse, and cancelling
			// the close keeps the dialog open for correction. Cancel skips both checks.
			if (DialogResult == DialogResult.OK && (codeBox.SelectedItem == null || !Selected.TryParse(valueBox.Text, out value)))
			{
				Common.dispWarning(CustomizableLogicResources.InvalidValue);
				e.Cancel = true;
			}
			else if (DialogResult == DialogResult.OK)
			{
				// The text is parsed again because value is not definitely assigned on this
				// branch.
				Selected.TryParse(valueBox.Text, out value);
				Value = value;
			}
			base.OnFormClosing(e);
		}
	}
}
