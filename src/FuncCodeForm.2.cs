using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Wrap;

namespace J1_Editor
{
	public partial class FuncCodeForm
	{
		public FuncCodeForm()
		{
			InitializeComponent();
		}

		public string FormName { get; set; } = "";
		public int FormNumber { get; set; }
		public string FormTitle { get { return FormNumber > 0 ? FormName + ":" + FormNumber : FormName; } }
		public string FuncCodeName { get; set; } = "";
		public string FileName { get; set; } = "";
		public string FileNamePath { get; set; } = "";
		public string SaveFilePath { get; set; } = "";
		public string FIT_Label_SaveFileData { get; set; } = "";
		public bool IsSaveFile { get; set; }
		public bool IsTraceBackMode { get; set; }
		public int NKisyu { get; set; }
		public int NVolt { get; set; }
		public int NCapa { get; set; }
		public int NInitSetVal { get; set; }
		public int NAmpNo { get; set; }
		public string ModelName { get { return ""; } }

		public int InitForm(int mode, bool bCustomizableOnly) { return -1; }
		public new bool Validate(bool flgDocSave) { return true; }
		public bool FileSaveToName() { return false; }
		public void OverwriteSaveFuncCode(string path) { }
		public int CreateNewWindow(FuncCodeForm source) { return -1; }
		public void ChangeTraceBackMode() { }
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

		private void ATT_button_Start_Click(object sender, EventArgs e) { }
		private void ATT_tabPage_Enter(object sender, EventArgs e) { }
		private void ATT_tabPage_Leave(object sender, EventArgs e) { }
		private void ErrClear_ToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void FIT_TabPage_Enter(object sender, EventArgs e) { }
		private void FIT_button_Setting_Click(object sender, EventArgs e) { }
		private void FIT_richTextBox_Comment_Validating(object sender, System.ComponentModel.CancelEventArgs e) { }
		private void Init_ToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void LET_button_Comp_Click(object sender, EventArgs e) { }
		private void LET_dataGridView_Enter(object sender, EventArgs e) { }
		private void LET_dataGridView_Leave(object sender, EventArgs e) { }
		private void LET_treeView_AfterSelect(object sender, TreeViewEventArgs e) { }
		private void NameChange_MToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void SPD_button_Apply_Click(object sender, EventArgs e) { }
		private void SPD_button_Setting_Click(object sender, EventArgs e) { }
		private void SPD_comboBox_Suspension_SelectedIndexChanged(object sender, EventArgs e) { }
		private void SPD_radioButton_CheckedChanged(object sender, EventArgs e) { }
		private void SPD_textBoxt_TextChanged(object sender, EventArgs e) { }
		private void SPD_textBox_KeyPress(object sender, KeyPressEventArgs e) { }
		private void SendUserDef_MToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void User1ToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void User2ToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void User3ToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void User4ToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void User5ToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void UserReleaseToolStripMenuItem_Click(object sender, EventArgs e) { }
		private void button_AllSave_Click(object sender, EventArgs e) { }
		private void button_Close_Click(object sender, EventArgs e) { }
		private void button_Detailed_Click(object sender, EventArgs e) { }
		private void button_FuncInfo_Click(object sender, EventArgs e) { }
		private void button_Init_Click(object sender, EventArgs e) { }
		private void button_Print_Click(object sender, EventArgs e) { }
		private void button_Read_Click(object sender, EventArgs e) { }
		private void button_Setting_Click(object sender, EventArgs e) { }
		private void button_Shipment_Click(object sender, EventArgs e) { }
		private void button_Writ_Click(object sender, EventArgs e) { }
		private void FuncCodeForm_FormClosing(object sender, FormClosingEventArgs e) { }
		private void FuncCodeForm_FormClosed(object sender, FormClosedEventArgs e) { }
	}
}
