/*
 * Asks for a step's new number in the range 1 to count, starting at the current number.
 */
using System.Windows.Forms;
using J1_Editor.Resource;

namespace J1_Editor
{
	/// <summary>
	/// Asks for a step's new number.
	/// </summary>
	internal class CustomizableLogicStepNoDialog : Form
	{
		private readonly NumericUpDown numberBox = new NumericUpDown { Name = "numberBox", Left = 12, Top = 36, Width = 80, Minimum = 1 };

		public CustomizableLogicStepNoDialog(int stepNo, int count)
		{
			Text = CustomizableLogicResources.StepNo_Title;
			Label label = new Label { Left = 12, Top = 12, Width = 300, Text = string.Format(CustomizableLogicResources.StepNo_Label, stepNo) };
			// Maximum is set before Value because NumericUpDown throws when Value lies outside
			// Minimum to Maximum, and its default maximum is 100.
			numberBox.Maximum = count;
			numberBox.Value = stepNo;
			CustomizableLogicDialogs.Layout(this, 72, label, numberBox);
		}

		/// <summary>The new number.</summary>
		public int StepNo
		{
			// Always a whole number, since DecimalPlaces stays at 0.
			get { return (int)numberBox.Value; }
		}
	}
}
