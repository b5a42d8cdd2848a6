using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Wrap;

namespace J1_Editor
{
	// The editing tools of the function code window (compile-only until they are written).
	public partial class FuncCodeForm
	{
		public bool CsvExport() { return false; }
		public int CsvImport() { return -1; }
		public void Print(PageSettings pageSettings, PrinterSettings printerSettings) { }
		public void PrintPreview(PageSettings pageSettings, PrinterSettings printerSettings) { }
		public void LET_DataGridView_Undo() { }
		public void LET_SetFactoryValue() { }
		public void LET_DataGridView_SetFontSize() { }
		public bool NewFuncInfoDialog(bool close) { return false; }
		public void Retrieval_Preparation_FuncCodeForm() { }
		public void FuncSafeUnlock() { }
		public WrapFuncCodeCollection getFuncCodeCollection() { return null; }
		public bool SetFuncCodeValue(string code, string text) { return false; }
		public bool isDecodeSecretCode1() { return false; }
		public bool isDecodeSecretCode2() { return false; }
		public void ExportDefineFile() { }
		public void ExistCodeRead() { }

		private void ErrClear_ToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void FIT_button_Setting_Click(object sender, EventArgs e) { }
		private void FIT_richTextBox_Comment_Validating(object sender, System.ComponentModel.CancelEventArgs e) { }
		private void Init_ToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void LET_dataGridView_Enter(object sender, EventArgs e) { }
		private void LET_dataGridView_Leave(object sender, EventArgs e) { }
		private void NameChange_MToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void User1ToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void User2ToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void User3ToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void User4ToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void User5ToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void UserReleaseToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void button_Detailed_Click(object sender, EventArgs e) { }
		private void button_FuncInfo_Click(object sender, EventArgs e) { }
		private void button_Init_Click(object sender, EventArgs e) { }
		private void button_Print_Click(object sender, EventArgs e) { }
		private void button_Setting_Click(object sender, EventArgs e) { }
		private void button_Shipment_Click(object sender, EventArgs e) { }
	}
}
