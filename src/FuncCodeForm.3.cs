// The editing tools of the function code window: undo, factory values, search, the info box,
// font, setting, detailed columns, CSV, printing, user groups, error marks and the FIT tab.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Wrap;
using Err = J1_Editor.FormSource.FunctionCode.FuncCodeForm.st_Function_Err;

namespace J1_Editor
{
	public partial class FuncCodeForm
	{
		/// <summary>The code the FIT tab's current rating switch sets.</summary>
		private const string RATING_CODE = "H80";

		/// <summary>Undo steps, last on top: the codes an edit changed, each with its value and "*" before.</summary>
		private readonly Stack<List<Tuple<string, decimal, bool>>> undoSteps = new Stack<List<Tuple<string, decimal, bool>>>();
		private Dictionary<string, decimal> valuesBefore;
		private HashSet<string> changedBefore;
		private Form infoBox;

		/// <summary>Wires the menus and the edit tracking; marks the codes that came in out of range.</summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			LET_dataGridView.ContextMenuStrip = LET_DataGridView_MenuStrip;
			LET_dataGridView.CellBeginEdit += (s, e) => BeginValueEdit();
			LET_dataGridView.CellEndEdit += (s, e) => EndValueEdit();
			LET_dataGridView.SelectionChanged += (s, e) => ShowSelected();
			LET_dataGridView.CellMouseDown += LET_dataGridView_CellMouseDown;
			LET_treeView_FuncCode.AfterSelect += (s, e) => ShowSelected();
			LET_treeView_FuncCode.NodeMouseClick += LET_treeView_NodeMouseClick;
			LET_treeView_FuncCode.BeforeLabelEdit += (s, e) => e.CancelEdit = UserGroupIndex(e.Node) < 0;
			LET_treeView_FuncCode.AfterLabelEdit += LET_treeView_AfterLabelEdit;
			// The menus take no focus, so a comment saved from them would miss Validating: each change is kept.
			FIT_richTextBox_Comment.TextChanged += (s, e) => FIT_richTextBox_Comment_Validating(s, null);
			FIT_comboBoxCurrentRaitingSwitch.Items.AddRange(texts.GetString("Str_RatingItems").Split('|'));
			FIT_TabPage.Enter += (s, e) => FIT_comboBoxCurrentRaitingSwitch.SelectedIndex = FuncCodes.Find(RATING_CODE) == null ? -1 : Math.Min((int)FuncCodes.Values[RATING_CODE], FIT_comboBoxCurrentRaitingSwitch.Items.Count - 1);
			FormClosed += (s, e) => NewFuncInfoDialog(true);
			MarkErrors();
			ShowSelected();
		}

		/// <summary>The selected codes, top first (null for a row ShowGroup is still filling).</summary>
		private List<WrapFuncCode> SelectedCodes()
		{
			return LET_dataGridView.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => (WrapFuncCode)r.Tag).ToList();
		}

		/// <summary>The first selected code goes into the setting box and the info box.</summary>
		private void ShowSelected()
		{
			WrapFuncCode c = SelectedCodes().FirstOrDefault();
			LET_FuncCodeLabel.Text = c == null ? "" : c.Code;
			LET_SettingtextBox.Text = c == null ? "" : c.Format(FuncCodes.Values[c.Code]);
			LET_SettingtextBox.ReadOnly = c == null || c.ReadOnly;
			if (infoBox != null)
			{
				infoBox.Controls[0].Text = c == null ? "" : string.Format(texts.GetString("Str_Info"), c.Code, c.Name, c.Format(c.Min), c.Format(c.Max), c.Format(c.Factory), c.Unit);
			}
		}

		/// <summary>
		/// A right click selects the row under the mouse before the context menu opens; on a selected
		/// row it keeps the selection, which Mono narrows to the clicked row after this event.
		/// </summary>
		private void LET_dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && !LET_dataGridView.Rows[e.RowIndex].Selected)
			{
				LET_dataGridView.CurrentCell = LET_dataGridView.Rows[e.RowIndex].Cells[LET_NoColmun.Index];
			}
			else if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
			{
				DataGridViewRow[] rows = LET_dataGridView.SelectedRows.Cast<DataGridViewRow>().ToArray();
				BeginInvoke((Action)(() => Array.ForEach(rows, r => r.Selected = true)));
			}
		}

		private void LET_dataGridView_Enter(object sender, EventArgs e)
		{
			// Nothing to do: the selection keeps the setting box and the info box.
		}

		private void LET_dataGridView_Leave(object sender, EventArgs e)
		{
			// Nothing to do: the selection keeps the setting box and the info box.
		}

		/// <summary>Notes the values before an edit, for Undo.</summary>
		private void BeginValueEdit()
		{
			valuesBefore = new Dictionary<string, decimal>(FuncCodes.Values, StringComparer.OrdinalIgnoreCase);
			changedBefore = new HashSet<string>(Changed, StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>Keeps the codes the edit changed as one Undo step.</summary>
		private void EndValueEdit()
		{
			List<Tuple<string, decimal, bool>> step = valuesBefore.Where(v => FuncCodes.Values[v.Key] != v.Value).Select(v => Tuple.Create(v.Key, v.Value, changedBefore.Contains(v.Key))).ToList();
			if (step.Count > 0)
			{
				undoSteps.Push(step);
			}
			ShowSelected();
		}

		private void Edit(Action change)
		{
			BeginValueEdit();
			change();
			EndValueEdit();
		}

		/// <summary>Takes back the last value edit.</summary>
		public void LET_DataGridView_Undo()
		{
			if (undoSteps.Count == 0)
			{
				return;
			}
			foreach (Tuple<string, decimal, bool> value in undoSteps.Pop())
			{
				FuncCodes.Values[value.Item1] = value.Item2;
				if (value.Item3)
				{
					Changed.Add(value.Item1);
				}
				else
				{
					Changed.Remove(value.Item1);
				}
			}
			Modified = true;
			RefreshGrid();
			ShowSelected();
		}

		/// <summary>Sets codes back to their factory values (read-only ones are left) as one Undo step.</summary>
		private void SetFactory(IEnumerable<WrapFuncCode> codes)
		{
			Edit(() =>
			{
				foreach (WrapFuncCode c in codes.Where(c => !c.ReadOnly).ToList())
				{
					SetCodeValue(c.Code, c.Format(c.Factory));
				}
			});
		}

		public void LET_SetFactoryValue()
		{
			SetFactory(SelectedCodes());
		}

		private void Init_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetFactory(SelectedCodes());
		}

		private void button_Init_Click(object sender, EventArgs e)
		{
			SetFactory(GroupCodes(ShownGroup));
		}

		private void button_Shipment_Click(object sender, EventArgs e)
		{
			SetFactory(FuncCodes.Codes);
		}

		/// <summary>A find box: each Find selects the next code whose code is the text or whose name holds it.</summary>
		public void Retrieval_Preparation_FuncCodeForm()
		{
			using (Form box = new Form())
			{
				TextBox text = new TextBox { Location = new Point(12, 14), Width = 180 };
				Button find = new Button { Text = texts.GetString("Str_Find"), Location = new Point(200, 12) };
				Button close = new Button { Text = texts.GetString("button_Close.Text"), Location = new Point(280, 12), DialogResult = DialogResult.Cancel };
				find.Click += (s, e) => FindCode(text.Text.Trim());
				box.Controls.AddRange(new Control[] { text, find, close });
				box.Text = texts.GetString("Str_Search");
				box.ClientSize = new Size(368, 48);
				box.FormBorderStyle = FormBorderStyle.FixedDialog;
				box.MinimizeBox = box.MaximizeBox = box.ShowInTaskbar = false;
				box.StartPosition = FormStartPosition.CenterParent;
				box.AcceptButton = find;
				box.CancelButton = close;
				box.ShowDialog(this);
			}
		}

		/// <summary>Selects the next matching code after the selected one, showing its group; says so when none matches.</summary>
		private void FindCode(string text)
		{
			List<WrapFuncCode> codes = FuncCodes.Codes;
			int start = codes.IndexOf(SelectedCodes().FirstOrDefault()) + 1;
			WrapFuncCode found = codes.Skip(start).Concat(codes.Take(start)).FirstOrDefault(c => text != "" && (c.Code.Equals(text, StringComparison.OrdinalIgnoreCase) || c.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0));
			if (found == null)
			{
				Common.dispInfoOK(string.Format(texts.GetString("Msg_NotFound"), text));
				return;
			}
			if (!GroupCodes(ShownGroup).Contains(found))
			{
				LET_treeView_FuncCode.SelectedNode = LET_treeView_FuncCode.Nodes[0].Nodes[found.Group];
			}
			DataGridViewRow row = LET_dataGridView.Rows.Cast<DataGridViewRow>().First(r => r.Tag == found);
			LET_dataGridView.ClearSelection();
			LET_dataGridView.CurrentCell = row.Cells[LET_NoColmun.Index];
			row.Selected = true;
		}

		/// <summary>
		/// Opens the modeless info box of the selected code (true while it is open), or closes it;
		/// the main window's menu item and toolbar button are checked while it is open.
		/// </summary>
		public bool NewFuncInfoDialog(bool close)
		{
			if (close)
			{
				if (infoBox != null)
				{
					infoBox.Close();
				}
				return false;
			}
			if (infoBox == null)
			{
				infoBox = new Form { Text = texts.GetString("Str_InfoTitle"), ClientSize = new Size(340, 110), FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false };
				infoBox.Controls.Add(new Label { Dock = DockStyle.Fill, Padding = new Padding(8) });
				global::J1_Editor.MainForm main = (global::J1_Editor.MainForm)MdiParent;
				infoBox.FormClosed += (s, e) => infoBox = null;
				infoBox.FormClosed += (s, e) => main.FuncCodeInfo_ToolStripMenuItem.Checked = main.FuncCodeInfo_ToolStripButton.Checked = false;
				infoBox.Show(MdiParent);
				main.FuncCodeInfo_ToolStripMenuItem.Checked = main.FuncCodeInfo_ToolStripButton.Checked = true;
				ShowSelected();
			}
			return true;
		}

		private void button_FuncInfo_Click(object sender, EventArgs e)
		{
			NewFuncInfoDialog(false);
		}

		/// <summary>A font dialog; the grid takes the chosen size and its rows the font's height (Mono draws no text in a row too low for it).</summary>
		public void LET_DataGridView_SetFontSize()
		{
			using (FontDialog dialog = new FontDialog { Font = LET_dataGridView.DefaultCellStyle.Font ?? LET_dataGridView.Font })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					LET_dataGridView.DefaultCellStyle.Font = new Font(LET_dataGridView.Font.FontFamily, dialog.Font.Size);
					LET_dataGridView.RowTemplate.Height = LET_dataGridView.DefaultCellStyle.Font.Height + 8;
					foreach (DataGridViewRow row in LET_dataGridView.Rows)
					{
						row.Height = LET_dataGridView.RowTemplate.Height;
					}
					LET_dataGridView.AutoResizeColumns();
				}
			}
		}

		/// <summary>Sets the selected code to the setting box's value, checked as a grid edit is.</summary>
		private void button_Setting_Click(object sender, EventArgs e)
		{
			WrapFuncCode c = SelectedCodes().FirstOrDefault();
			if (c != null && !c.ReadOnly)
			{
				Edit(() => SetCodeValue(c.Code, LET_SettingtextBox.Text));
			}
		}

		/// <summary>Shows or hides the attribute columns.</summary>
		private void button_Detailed_Click(object sender, EventArgs e)
		{
			bool show = !LET_FactoryValColmun.Visible;
			foreach (DataGridViewColumn column in new DataGridViewColumn[] { LET_FactoryValColmun, LET_MinValColmun, LET_MaxValColmun, LET_CWidthColmun, LET_DriveCngColmun, LET_ReadOnlyColmun, LET_DatCpyColmun, LET_CancelFlgColmun, LET_DatFmtColmun, LET_HexadecimalColmun })
			{
				column.Visible = show;
			}
		}

		/// <summary>Asks for a file and writes the list there, one line a code: code,name,value,unit. False when writing fails.</summary>
		public bool CsvExport()
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = Properties.Resources.OpenDlg_Filter_CSV_Files_Name + Properties.Resources.OpenDlg_Filter_CSV_Files_Filter;
				dialog.InitialDirectory = FormSource.MainForm.SettingFile.MainSetting.Default.OpenDirectory;
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return true;
				}
				try
				{
					File.WriteAllLines(dialog.FileName, FuncCodes.Codes.Select(c => string.Join(",", c.Code, c.Name, c.Format(FuncCodes.Values[c.Code]), c.Unit)));
					return true;
				}
				catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Takes the values of the CSV whose path the main window put in SaveFilePath (the list then
		/// keeps its own file again) as one Undo step. A line with an unknown code or a value that
		/// fails its check is left out and makes the result err_Illegal_File.
		/// </summary>
		public int CsvImport()
		{
			string path = SaveFilePath;
			SaveFilePath = FIT_Label_SaveFileData;
			if (!File.Exists(path))
			{
				return (int)Err.err_FilePath_No_Exist;
			}
			int ret = (int)Err.err_None;
			Edit(() =>
			{
				foreach (string[] f in File.ReadAllLines(path).Where(l => l.Trim() != "").Select(l => l.Split(',')))
				{
					WrapFuncCode c = FuncCodes.Find(f[0].Trim());
					decimal value;
					if (c == null || f.Length < 3 || !c.TryParse(f[2], out value))
					{
						ret = (int)Err.err_Illegal_File;
					}
					else
					{
						ChangeValue(c, value);
					}
				}
			});
			RefreshGrid();
			return ret;
		}

		/// <summary>A print dialog, then the list printed as a table.</summary>
		public void Print(PageSettings pageSettings, PrinterSettings printerSettings)
		{
			using (PrintDocument document = ListDocument(pageSettings, printerSettings, false))
			using (PrintDialog dialog = new PrintDialog { Document = document, UseEXDialog = true })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					document.Print();
				}
			}
		}

		public void PrintPreview(PageSettings pageSettings, PrinterSettings printerSettings)
		{
			using (PrintDocument document = ListDocument(pageSettings, printerSettings, true))
			using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = document, Size = new Size(800, 600) })
			{
				dialog.ShowDialog(this);
			}
		}

		private void button_Print_Click(object sender, EventArgs e)
		{
			global::J1_Editor.MainForm main = (global::J1_Editor.MainForm)MdiParent;
			Print(main.PageSettings, main.PrinterSettings);
		}

		private PrintDocument ListDocument(PageSettings pageSettings, PrinterSettings printerSettings, bool preview)
		{
			PrintDocument document = new PrintDocument { DocumentName = FormTitle, PrinterSettings = printerSettings };
			document.DefaultPageSettings = pageSettings;
			int next = 0;
			document.BeginPrint += (s, e) => next = 0;
			document.PrintPage += (s, e) => next = PrintPage(e, next, preview);
			return document;
		}

		/// <summary>
		/// Draws the title and the rows from <paramref name="next"/> that fit the page; returns the next row.
		/// A printer's page is drawn in points, the preview's in the default unit: Mono places text in the
		/// device's own unit whatever the page unit, so each drops it in the other's.
		/// </summary>
		private int PrintPage(PrintPageEventArgs e, int next, bool preview)
		{
			DataGridViewColumn[] columns = { LET_NoColmun, LET_FunctionCodeColmun, LET_SettingColmun, LET_SetAreaColmun, LET_FactoryValColmun, LET_UnitColmun };
			float[] widths = { 1, 5, 1.5f, 2.5f, 1.5f, 1.2f };
			float k = preview ? 1 : 0.72f;
			if (!preview)
			{
				e.Graphics.PageUnit = GraphicsUnit.Point;
			}
			RectangleF area = new RectangleF(e.MarginBounds.X * k, e.MarginBounds.Y * k, e.MarginBounds.Width * k, e.MarginBounds.Height * k);
			float scale = area.Width / widths.Sum();
			using (Font font = new Font(FontFamily.GenericSansSerif, 9))
			{
				float line = font.GetHeight(e.Graphics) + 4;
				float y = area.Top;
				e.Graphics.DrawString(FormTitle + "  " + FuncCodes.Model, font, Brushes.Black, area.Left, y);
				y += line * 1.5f;
				Action<string[]> row = cells =>
				{
					float x = area.Left;
					for (int i = 0; i < cells.Length; i++)
					{
						RectangleF cell = new RectangleF(x, y, widths[i] * scale, line);
						e.Graphics.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
						e.Graphics.DrawString(cells[i], font, Brushes.Black, RectangleF.Inflate(cell, -2, -1));
						x += cell.Width;
					}
					y += line;
				};
				row(columns.Select(c => c.HeaderText).ToArray());
				for (; next < FuncCodes.Codes.Count && y + line <= area.Bottom; next++)
				{
					WrapFuncCode c = FuncCodes.Codes[next];
					row(new[] { c.Code, c.Name, c.Format(FuncCodes.Values[c.Code]), c.Format(c.Min) + " - " + c.Format(c.Max), c.Format(c.Factory), c.Unit });
				}
			}
			e.HasMorePages = next < FuncCodes.Codes.Count;
			return next;
		}

		/// <summary>Index of a user group's tree node, else -1.</summary>
		private int UserGroupIndex(TreeNode node)
		{
			for (int i = 0; i < UserGroupNames.Length; i++)
			{
				if (node.Parent != null && node.Name == UserGroupKey(i))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>Puts the selected codes into user group i.</summary>
		private void AddToUserGroup(int i)
		{
			foreach (WrapFuncCode c in SelectedCodes().Where(c => !UserGroupCodes[i].Contains(c.Code)))
			{
				UserGroupCodes[i].Add(c.Code);
				Modified = true;
			}
		}

		private void User1ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddToUserGroup(0);
		}

		private void User2ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddToUserGroup(1);
		}

		private void User3ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddToUserGroup(2);
		}

		private void User4ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddToUserGroup(3);
		}

		private void User5ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddToUserGroup(4);
		}

		/// <summary>Takes the selected codes out of the shown user group, or out of every user group elsewhere.</summary>
		private void UserReleaseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<string> codes = SelectedCodes().Select(c => c.Code).ToList();
			bool inUserGroup = UserGroupNames.Where((n, i) => ShownGroup == UserGroupKey(i)).Any();
			for (int i = 0; i < UserGroupCodes.Length; i++)
			{
				if ((!inUserGroup || ShownGroup == UserGroupKey(i)) && UserGroupCodes[i].RemoveAll(codes.Contains) > 0)
				{
					Modified = true;
				}
			}
			ShowGroup(ShownGroup);
		}

		/// <summary>A right click selects the node and opens its menu: user groups and error-marked groups have one.</summary>
		private void LET_treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
			{
				return;
			}
			LET_treeView_FuncCode.SelectedNode = e.Node;
			ContextMenuStrip menu = UserGroupIndex(e.Node) >= 0 ? LET_TreeView_MenuStrip : e.Node.ForeColor == Color.Red ? LET_TreeView_MenuStrip_Err : null;
			if (menu != null)
			{
				menu.Show(LET_treeView_FuncCode, e.Location);
			}
		}

		private void NameChange_MToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TreeNode node = LET_treeView_FuncCode.SelectedNode;
			if (node != null && UserGroupIndex(node) >= 0)
			{
				node.BeginEdit();
			}
		}

		/// <summary>A user group takes its new name; an empty one or one with the file's "|" is refused.</summary>
		private void LET_treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			if (e.Label == null)
			{
				return;
			}
			if (e.Label.Trim() == "" || e.Label.Contains("|"))
			{
				e.CancelEdit = true;
				return;
			}
			UserGroupNames[UserGroupIndex(e.Node)] = e.Label.Trim();
			Modified = true;
		}

		/// <summary>Marks in the tree the group of each code whose value fails its check.</summary>
		private void MarkErrors()
		{
			decimal parsed;
			foreach (WrapFuncCode c in FuncCodes.Codes.Where(c => !c.TryParse(c.Format(FuncCodes.Values[c.Code]), out parsed) || parsed != FuncCodes.Values[c.Code]))
			{
				LET_treeView_FuncCode.Nodes[0].Nodes[c.Group].ForeColor = Color.Red;
			}
		}

		private void ErrClear_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			foreach (TreeNode node in LET_treeView_FuncCode.Nodes[0].Nodes)
			{
				node.ForeColor = Color.Empty;
			}
		}

		private void FIT_richTextBox_Comment_Validating(object sender, CancelEventArgs e)
		{
			if (FIT_richTextBox_Comment.Text != Comment)
			{
				Comment = FIT_richTextBox_Comment.Text;
				Modified = true;
			}
		}

		/// <summary>Sets the current rating switch code to the chosen rating.</summary>
		private void FIT_button_Setting_Click(object sender, EventArgs e)
		{
			if (FIT_comboBoxCurrentRaitingSwitch.SelectedIndex >= 0)
			{
				Edit(() => SetCodeValue(RATING_CODE, FIT_comboBoxCurrentRaitingSwitch.SelectedIndex.ToString()));
			}
		}

		public WrapFuncCodeCollection getFuncCodeCollection()
		{
			return FuncCodes;
		}

		/// <summary>Sets a code by name, checked as a grid edit is; false when refused.</summary>
		public bool SetFuncCodeValue(string code, string text)
		{
			bool ok = false;
			Edit(() => ok = SetCodeValue(code, text));
			return ok;
		}

		/// <summary>No secret codes are decoded: the items behind this check stay hidden.</summary>
		public bool isDecodeSecretCode1()
		{
			return false;
		}

		/// <summary>No secret codes are decoded: the items behind this check stay hidden.</summary>
		public bool isDecodeSecretCode2()
		{
			return false;
		}

		/// <summary>Writes the list's definitions, in the definition file's format, to a file chosen in a save dialog.</summary>
		public void ExportDefineFile()
		{
			using (SaveFileDialog dialog = new SaveFileDialog { Filter = texts.GetString("Str_DefineFilter") })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				Func<decimal, string> n = v => v.ToString(CultureInfo.InvariantCulture);
				File.WriteAllLines(dialog.FileName, new[] { WrapFuncCodeCollection.DEFINITION_HEADER + "," + FuncCodes.Model }.Concat(FuncCodes.Codes.Select(c => string.Join(",",
					c.Group, c.Code, c.Name, n(c.Factory), n(c.Min), n(c.Max), n(c.Step), c.Unit, YesNo(c.DriveChange), YesNo(c.ReadOnly), YesNo(c.DataCopy), YesNo(c.CancelFlag), c.DataFormat, YesNo(c.Hexadecimal)))));
			}
		}

		/// <summary>Asks the list's drive (else the connected one) which of the list's codes it holds and tells the result.</summary>
		public unsafe void ExistCodeRead()
		{
			int no = NAmpNo;
			if (no == 0)
			{
				API.Loader_Func_ConnectionNo_Get(&no);
			}
			string[] codes = FuncCodes.Codes.Select(c => c.Code).ToArray();
			bool[] exists = new bool[codes.Length];
			if (API.Loader_Func_Code_Exist(no, codes, exists) != 0)
			{
				Common.dispWarning(string.Format(texts.GetString("Msg_NoDrive"), no));
				return;
			}
			string[] missing = codes.Where((c, i) => !exists[i]).ToArray();
			Common.dispInfoOK(string.Format(texts.GetString("Msg_Exist"), no, codes.Length - missing.Length, codes.Length, missing.Length == 0 ? "-" : string.Join(", ", missing)));
		}

		public void FuncSafeUnlock()
		{
			// No menu item reaches this (the main window's FuncSafe item is not in its menus).
		}
	}
}
