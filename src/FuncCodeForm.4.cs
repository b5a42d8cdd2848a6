using System;
using System.Windows.Forms;
using Err = J1_Editor.FormSource.FunctionCode.FuncCodeForm.st_Function_Err;

namespace J1_Editor
{
	// The drive jobs of the function code window (compile-only until they are written).
	public partial class FuncCodeForm
	{
		public bool IsTraceBackMode { get; set; }

		/// <summary>InitForm's mode 2: reads the list from drive NAmpNo.</summary>
		private int InitFromDrive(bool bCustomizableOnly)
		{
			// Reading from the drive is not written yet: answered as "model could not be read".
			return (int)Err.err_Amp_Functin_Cancel;
		}

		public void ChangeTraceBackMode() { }

		private void ATT_button_Start_Click(object sender, EventArgs e) { }
		private void ATT_tabPage_Enter(object sender, EventArgs e) { }
		private void ATT_tabPage_Leave(object sender, EventArgs e) { }
		private void LET_button_Comp_Click(object sender, EventArgs e) { }
		private void SPD_button_Apply_Click(object sender, EventArgs e) { }
		private void SPD_button_Setting_Click(object sender, EventArgs e) { }
		private void SPD_comboBox_Suspension_SelectedIndexChanged(object sender, EventArgs e) { }
		private void SPD_radioButton_CheckedChanged(object sender, EventArgs e) { }
		private void SPD_textBoxt_TextChanged(object sender, EventArgs e) { }
		private void SPD_textBox_KeyPress(object sender, KeyPressEventArgs e) { }
		private void SendUserDef_MToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void button_AllSave_Click(object sender, EventArgs e) { }
		private void button_Read_Click(object sender, EventArgs e) { }
		private void button_Writ_Click(object sender, EventArgs e) { }
	}
}
