// The function code window: its list, the list file, the grid and the group tree.
// For the editing tools (FuncCodeForm.3.cs) and the drive jobs (FuncCodeForm.4.cs):
//   FuncCodes       the list: the model's codes and Values (code -> value)
//   Changed         codes changed since the list was read or last written to the drive (the grid's "*")
//   UserGroupNames, UserGroupCodes   the five user groups, kept in the list file
//   Comment         the FIT tab's comment, kept in the list file
//   Modified        changes not saved yet (closing asks whether to save)
//   ShowGroup(key)  shows a group in the grid: a definition group, "" for all, UserGroupKey(i) for a user group
//   SetCodeValue(code, text)  checks and sets a value; false with a message when refused
//   RefreshGrid()   redraws the shown rows from FuncCodes; OnRowFilled(row, code) may add to each row
//   BuildTree()     rebuilds the group tree after the list or its user groups changed
//   InitFromDrive(bCustomizableOnly)  InitForm's mode 2 (FuncCodeForm.4.cs): fills FuncCodes and FileNamePath from drive NAmpNo
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VGX_Dialog;
using Wrap;
using Err = J1_Editor.FormSource.FunctionCode.FuncCodeForm.st_Function_Err;
using Mode = J1_Editor.FormSource.FunctionCode.FuncCodeForm.EditFromMode;

namespace J1_Editor
{
	public partial class FuncCodeForm
	{
		/// <summary>First line of a function code list file.</summary>
		internal const string LIST_HEADER = "J1 function code list";

		internal readonly WrapFuncCodeCollection FuncCodes = new WrapFuncCodeCollection();
		internal readonly HashSet<string> Changed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		internal readonly string[] UserGroupNames = new string[5];
		internal readonly List<string>[] UserGroupCodes = { new List<string>(), new List<string>(), new List<string>(), new List<string>(), new List<string>() };
		internal string Comment = "";
		internal bool Modified;
		internal string ShownGroup = "";

		private readonly ComponentResourceManager texts = new ComponentResourceManager(typeof(FuncCodeForm));

		public FuncCodeForm()
		{
			InitializeComponent();
			for (int i = 0; i < UserGroupNames.Length; i++)
			{
				UserGroupNames[i] = string.Format(texts.GetString("Str_UserGroup"), i + 1);
			}
			LET_dataGridView.CellDoubleClick += LET_dataGridView_CellDoubleClick;
			LET_dataGridView.CellEndEdit += LET_dataGridView_CellEndEdit;
		}

		public string FormName { get; set; } = "";
		public int FormNumber { get; set; }
		public string FormTitle { get { return FormNumber > 0 ? FormName + ":" + FormNumber : FormName; } }
		public string FuncCodeName { get; set; } = "";
		public string FileName { get; set; } = "";
		/// <summary>The definition file of the list's model.</summary>
		public string FileNamePath { get; set; } = "";
		public string SaveFilePath { get; set; } = "";
		public string FIT_Label_SaveFileData { get { return FIT_label_SaveFileData.Text; } set { FIT_label_SaveFileData.Text = value; } }
		public bool IsSaveFile { get; set; }
		public int NKisyu { get; set; }
		public int NVolt { get; set; }
		public int NCapa { get; set; }
		public int NInitSetVal { get; set; }
		public int NAmpNo { get; set; }
		public string ModelName { get { return FuncCodes.Model; } }

		/// <summary>Key of user group i (0-based) for ShowGroup and the tree.</summary>
		internal static string UserGroupKey(int i)
		{
			return "User" + (i + 1);
		}

		/// <summary>
		/// Fills the list: mode 0 the factory values of the definition file FileNamePath, mode 1 the
		/// list file SaveFilePath, mode 2 the drive NAmpNo; with <paramref name="bCustomizableOnly"/>
		/// it keeps only the customizable logic codes. Returns an st_Function_Err code.
		/// </summary>
		public int InitForm(int mode, bool bCustomizableOnly)
		{
			int ret;
			switch ((Mode)mode)
			{
			case Mode.MAKE_FUNCCODE_NEW_FILE:
				ret = FuncCodes.ReadDefinition(FileNamePath) ? (int)Err.err_None : File.Exists(FileNamePath) ? (int)Err.err_Illegal_File : (int)Err.err_FilePath_No_Exist;
				break;
			case Mode.MAKE_FUNCCODE_OPEN_FILE:
				ret = ReadList(SaveFilePath);
				FormName = Path.GetFileName(SaveFilePath);
				FIT_Label_SaveFileData = SaveFilePath;
				break;
			default:
				ret = InitFromDrive(bCustomizableOnly);
				break;
			}
			if (ret == (int)Err.err_None)
			{
				if (bCustomizableOnly)
				{
					FuncCodes.KeepGroup(WrapFuncCodeCollection.CUSTOMIZABLE_GROUP);
				}
				FIT_richTextBox_Comment.Text = Comment;
				Text = FormTitle;
				BuildTree();
			}
			return ret;
		}

		/// <summary>
		/// Reads a list file into FuncCodes. A line this list does not know is left out.
		/// </summary>
		private int ReadList(string path)
		{
			if (!File.Exists(path))
			{
				return (int)Err.err_FilePath_No_Exist;
			}
			string[] lines = File.ReadAllLines(path);
			if (lines.Length == 0 || lines[0] != LIST_HEADER)
			{
				return (int)Err.err_Illegal_File;
			}
			Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (string line in lines.Skip(1))
			{
				int eq = line.IndexOf('=');
				if (eq > 0)
				{
					fields[line.Substring(0, eq)] = line.Substring(eq + 1);
				}
			}
			string model, type, comment;
			int[] index;
			if (!fields.TryGetValue("Model", out model) || !fields.TryGetValue("Type", out type) || !TryParseInts(type, out index) || index.Length != 4)
			{
				return (int)Err.err_Illegal_File;
			}
			FileNamePath = WrapFuncCodeCollection.DefinitionPath(model);
			if (!FuncCodes.ReadDefinition(FileNamePath))
			{
				return (int)Err.err_Illegal_File;
			}
			FileName = Path.GetFileName(FileNamePath);
			NKisyu = index[0];
			NVolt = index[1];
			NCapa = index[2];
			NInitSetVal = index[3];
			Comment = fields.TryGetValue("Comment", out comment) ? comment.Replace("\\n", "\n") : "";
			for (int i = 0; i < UserGroupNames.Length; i++)
			{
				string group;
				if (fields.TryGetValue(UserGroupKey(i), out group))
				{
					string[] parts = group.Split('|');
					UserGroupNames[i] = parts[0];
					UserGroupCodes[i].AddRange(parts[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
				}
			}
			foreach (WrapFuncCode c in FuncCodes.Codes)
			{
				string text;
				decimal value;
				if (fields.TryGetValue(c.Code, out text))
				{
					if (!decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
					{
						return (int)Err.err_Illegal_File;
					}
					FuncCodes.Values[c.Code] = value;
				}
			}
			return (int)Err.err_None;
		}

		private static bool TryParseInts(string text, out int[] values)
		{
			string[] parts = text.Split(',');
			values = new int[parts.Length];
			for (int i = 0; i < parts.Length; i++)
			{
				if (!int.TryParse(parts[i], out values[i]))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Writes the list file: kind, model and its indices, comment, user groups, one code=value a line.
		/// </summary>
		private void WriteList(string path)
		{
			List<string> lines = new List<string>
			{
				LIST_HEADER,
				"Model=" + FuncCodes.Model,
				string.Format("Type={0},{1},{2},{3}", NKisyu, NVolt, NCapa, NInitSetVal),
				"Comment=" + Comment.Replace("\r", "").Replace("\n", "\\n")
			};
			for (int i = 0; i < UserGroupNames.Length; i++)
			{
				lines.Add(UserGroupKey(i) + "=" + UserGroupNames[i] + "|" + string.Join(",", UserGroupCodes[i]));
			}
			foreach (WrapFuncCode c in FuncCodes.Codes)
			{
				lines.Add(c.Code + "=" + FuncCodes.Values[c.Code].ToString(CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(path, lines);
		}

		/// <summary>True unless a value of the list fails its check (the failing codes are shown).</summary>
		public new bool Validate(bool flgDocSave)
		{
			decimal parsed;
			string[] bad = FuncCodes.Codes.Where(c => !c.TryParse(c.Format(FuncCodes.Values[c.Code]), out parsed) || parsed != FuncCodes.Values[c.Code]).Select(c => c.Code).ToArray();
			if (bad.Length > 0)
			{
				Common.dispWarning(string.Format(texts.GetString("Msg_InvalidValues"), string.Join(", ", bad)));
			}
			return bad.Length == 0;
		}

		/// <summary>Asks for a file name and writes the list there.</summary>
		public bool FileSaveToName()
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = texts.GetString("Str_SaveFilter");
				dialog.InitialDirectory = FormSource.MainForm.SettingFile.MainSetting.Default.OpenDirectory;
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return false;
				}
				SaveAs(dialog.FileName);
				return true;
			}
		}

		/// <summary>Writes the list to a new file, which the window then names and keeps.</summary>
		internal void SaveAs(string path)
		{
			OverwriteSaveFuncCode(path);
			SaveFilePath = path;
			FIT_Label_SaveFileData = path;
			FormName = Path.GetFileName(path);
			Text = FormTitle;
			global::J1_Editor.MainForm main = MdiParent as global::J1_Editor.MainForm;
			if (main != null)
			{
				main.LatestFileSet(path);
			}
		}

		public void OverwriteSaveFuncCode(string path)
		{
			WriteList(path);
			Modified = false;
		}

		/// <summary>Copies another window's list into this one; -1 when its model cannot be read.</summary>
		public int CreateNewWindow(FuncCodeForm source)
		{
			if (!FuncCodes.ReadDefinition(source.FileNamePath))
			{
				return -1;
			}
			foreach (KeyValuePair<string, decimal> value in source.FuncCodes.Values)
			{
				FuncCodes.Values[value.Key] = value.Value;
			}
			Changed.UnionWith(source.Changed);
			for (int i = 0; i < UserGroupNames.Length; i++)
			{
				UserGroupNames[i] = source.UserGroupNames[i];
				UserGroupCodes[i].AddRange(source.UserGroupCodes[i]);
			}
			Comment = source.Comment;
			FIT_richTextBox_Comment.Text = Comment;
			FileName = source.FileName;
			FileNamePath = source.FileNamePath;
			FuncCodeName = source.FuncCodeName;
			Text = FormTitle;
			BuildTree();
			return 0;
		}

		/// <summary>
		/// The root node (from the designer) holds one node per definition group, then the user groups.
		/// The first group is shown.
		/// </summary>
		internal void BuildTree()
		{
			TreeNode root = LET_treeView_FuncCode.Nodes[0];
			root.Nodes.Clear();
			foreach (string group in FuncCodes.Groups)
			{
				root.Nodes.Add(group, group);
			}
			for (int i = 0; i < UserGroupNames.Length; i++)
			{
				root.Nodes.Add(UserGroupKey(i), UserGroupNames[i]);
			}
			root.Expand();
			LET_treeView_FuncCode.SelectedNode = null;
			LET_treeView_FuncCode.SelectedNode = root.Nodes[0];
		}

		private void LET_treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ShowGroup(e.Node.Parent == null ? "" : e.Node.Name);
		}

		/// <summary>The codes of a group key (see ShowGroup).</summary>
		internal IEnumerable<WrapFuncCode> GroupCodes(string key)
		{
			for (int i = 0; i < UserGroupNames.Length; i++)
			{
				if (key == UserGroupKey(i))
				{
					return UserGroupCodes[i].Select(FuncCodes.Find).Where(c => c != null);
				}
			}
			return FuncCodes.Codes.Where(c => key == "" || c.Group == key);
		}

		internal void ShowGroup(string key)
		{
			ShownGroup = key;
			LET_dataGridView.Rows.Clear();
			foreach (WrapFuncCode c in GroupCodes(key))
			{
				DataGridViewRow row = LET_dataGridView.Rows[LET_dataGridView.Rows.Add()];
				row.Tag = c;
				row.Cells[LET_SettingColmun.Index].ReadOnly = c.ReadOnly;
			}
			RefreshGrid();
			// Mono sizes the columns to the rows only when they change size, not when rows come back.
			LET_dataGridView.AutoResizeColumns();
		}

		internal void RefreshGrid()
		{
			foreach (DataGridViewRow row in LET_dataGridView.Rows)
			{
				WrapFuncCode c = (WrapFuncCode)row.Tag;
				row.SetValues(Changed.Contains(c.Code) ? "*" : "", c.Code, c.Name, c.Format(FuncCodes.Values[c.Code]), "", "",
					c.Format(c.Min) + " - " + c.Format(c.Max), c.Format(c.Factory), c.Format(c.Min), c.Format(c.Max),
					c.Step.ToString(CultureInfo.InvariantCulture), c.Unit, YesNo(c.DriveChange), YesNo(c.ReadOnly),
					YesNo(c.DataCopy), YesNo(c.CancelFlag), c.DataFormat, YesNo(c.Hexadecimal));
				OnRowFilled(row, c);
			}
		}

		/// <summary>Lets a later part add to a grid row after RefreshGrid filled it.</summary>
		partial void OnRowFilled(DataGridViewRow row, WrapFuncCode code);

		private static string YesNo(bool flag)
		{
			return flag ? "Y" : "N";
		}

		/// <summary>
		/// Sets a code's value from its text after its check (range and step); a refused value
		/// shows a message and leaves the value as it was.
		/// </summary>
		internal bool SetCodeValue(string code, string text)
		{
			WrapFuncCode c = FuncCodes.Find(code);
			decimal value = 0;
			bool ok = c != null && c.TryParse(text, out value);
			if (!ok)
			{
				if (c != null)
				{
					Common.dispWarning(string.Format(texts.GetString("Msg_OutOfRange"), c.Code, c.Format(c.Min), c.Format(c.Max), c.Step.ToString(CultureInfo.InvariantCulture)));
				}
			}
			else
			{
				ChangeValue(c, value);
			}
			RefreshGrid();
			return ok;
		}

		/// <summary>Sets a checked value; a new value marks the code changed and the list modified.</summary>
		internal void ChangeValue(WrapFuncCode c, decimal value)
		{
			if (FuncCodes.Values[c.Code] != value)
			{
				FuncCodes.Values[c.Code] = value;
				Changed.Add(c.Code);
				Modified = true;
			}
		}

		private void LET_dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				LET_dataGridView.CurrentCell = LET_dataGridView.Rows[e.RowIndex].Cells[LET_SettingColmun.Index];
				LET_dataGridView.BeginEdit(true);
			}
		}

		private void LET_dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			DataGridViewRow row = LET_dataGridView.Rows[e.RowIndex];
			SetCodeValue(((WrapFuncCode)row.Tag).Code, Convert.ToString(row.Cells[LET_SettingColmun.Index].Value));
		}

		private void FIT_TabPage_Enter(object sender, EventArgs e)
		{
			FIT_label_FileNameData.Text = FormName;
			FIT_label_TypeData.Text = FuncCodes.Model;
			FIT_label_VoltageData.Text = Dialog_Initialization.IniItem(FuncCodes.Model, "Voltage", NVolt);
			FIT_label_CapacityData.Text = Dialog_Initialization.IniItem(FuncCodes.Model, "Capacity", NCapa);
			FIT_label_RegionData.Text = Dialog_Initialization.IniItem(FuncCodes.Model, "InitialSet", NInitSetVal);
			FIT_label_NowFileData.Text = FileNamePath;
			FIT_richTextBox_Comment.Text = Comment;
		}

		/// <summary>Fills the Drive box; a list opened from a file (not a backup) goes into the main window's recent files.</summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			FillDriveBox();
			global::J1_Editor.MainForm main = MdiParent as global::J1_Editor.MainForm;
			if (main != null && SaveFilePath != "" && !Path.GetExtension(SaveFilePath).Equals(".fbl", StringComparison.OrdinalIgnoreCase))
			{
				main.LatestFileSet(SaveFilePath);
			}
		}

		private void button_Close_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>A changed list asks whether to save: Yes saves (staying open if that fails), Cancel stays.</summary>
		private void FuncCodeForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!Modified)
			{
				return;
			}
			DialogResult answer = MessageBox.Show(string.Format(texts.GetString("Msg_SaveChanges"), FormTitle), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (answer == DialogResult.Cancel)
			{
				e.Cancel = true;
			}
			else if (answer == DialogResult.Yes)
			{
				e.Cancel = !Validate(false) || !SaveList();
			}
		}

		/// <summary>Save as the main window does it: in place, or Save As for a new or .fn1 list.</summary>
		private bool SaveList()
		{
			if (SaveFilePath == "" || Path.GetExtension(SaveFilePath).Equals(".fn1", StringComparison.OrdinalIgnoreCase))
			{
				return FileSaveToName();
			}
			OverwriteSaveFuncCode(SaveFilePath);
			return true;
		}

		private void FuncCodeForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			components.Dispose();
		}
	}
}
