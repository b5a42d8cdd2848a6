using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CsPcUI;
using J1_Editor.Resource;
using Wrap;

namespace J1_Editor
{
	/// <summary>
	/// A customizable logic project window: the numbered steps of one drive model's logic as a
	/// table, with a project tree pane and an output pane.
	/// </summary>
	public partial class CustomizableLogicForm : Form
	{
		public delegate void UIMaskChangeEventHandler(object sender, EventArgs e);

		/// <summary>Raised whenever a Can…, Is… or …Visible value may have changed.</summary>
		public event UIMaskChangeEventHandler UIMaskChange;

		/// <summary>The blocks a step can hold.</summary>
		public static readonly string[] Blocks = { "AND", "OR", "NOT", "ON-DELAY", "OFF-DELAY", "CMP>", "CMP<" };

		/// <summary>Grid columns: step number, block, inputs 1 and 2, parameter, output.</summary>
		internal const int COL_BLOCK = 1, COL_IN1 = 2, COL_IN2 = 3, COL_PARAM = 4, COL_OUTPUT = 5;

		private const string ROOT = "CustomizableLogic";
		private const string TRACE_HEADER = "J1 customizable logic monitor trace";

		private static readonly List<CustomizableLogicForm> forms = new List<CustomizableLogicForm>();
		private static bool stepNoDialogOpen;

		private string model = "";
		private WrapFuncCodeCollection funcCodes;
		private string filePath = "";
		private bool locked;
		private bool modified;
		private bool loading;
		private bool projectWindowVisible = true;
		private bool outputWindowVisible = true;
		private readonly Timer monitorTimer = new Timer { Interval = 200 };
		private int monitorStation;
		/// <summary>What the monitor recorded: time and each step's output, one line a poll.</summary>
		private readonly List<string> trace = new List<string>();

		/// <summary>Values of the function codes the logic uses.</summary>
		internal readonly SortedDictionary<string, decimal> CodeValues = new SortedDictionary<string, decimal>();
		/// <summary>Name and comment of each named user function code.</summary>
		internal readonly SortedDictionary<string, string[]> UserFunctions = new SortedDictionary<string, string[]>();

		internal readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersWidth = 24, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
		private readonly TreeView tree = new TreeView { Dock = DockStyle.Left, Width = 180 };
		private readonly Splitter treeSplitter = new Splitter { Dock = DockStyle.Left };
		internal readonly TextBox Output = new TextBox { Dock = DockStyle.Bottom, Height = 100, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
		private readonly Splitter outputSplitter = new Splitter { Dock = DockStyle.Bottom };

		public CustomizableLogicForm(bool isNew, CustomizableLogicInverterInfo inverterInfo)
		{
			Width = 700;
			Height = 450;
			Grid.Columns.Add("No", CustomizableLogicResources.Column_Step);
			Grid.Columns.Add(new DataGridViewComboBoxColumn { HeaderText = CustomizableLogicResources.Column_Block, DataSource = Blocks, FlatStyle = FlatStyle.Flat });
			Grid.Columns.Add("In1", CustomizableLogicResources.Column_Input1);
			Grid.Columns.Add("In2", CustomizableLogicResources.Column_Input2);
			Grid.Columns.Add("Param", CustomizableLogicResources.Column_Parameter);
			Grid.Columns.Add("Out", CustomizableLogicResources.Column_Output);
			Grid.Columns[0].ReadOnly = true;
			Grid.Columns[COL_OUTPUT].ReadOnly = true;
			Grid.CellValueChanged += Grid_CellValueChanged;
			Grid.RowsAdded += (s, e) => Changed();
			Grid.RowsRemoved += (s, e) => Changed();
			Grid.CurrentCellChanged += (s, e) => RaiseUIMaskChange();
			monitorTimer.Tick += MonitorTimer_Tick;
			Controls.AddRange(new Control[] { Grid, treeSplitter, tree, outputSplitter, Output });
			forms.Add(this);
			if (isNew)
			{
				SetModel(inverterInfo.Model);
				UpdateView();
			}
		}

		/// <summary>The drive model of the project.</summary>
		public string Model
		{
			get { return model; }
		}

		public bool IsFunctionCodeCollectionReaded
		{
			get { return funcCodes != null; }
		}

		/// <summary>The function codes of the project's model.</summary>
		internal WrapFuncCodeCollection FuncCodes
		{
			get { return funcCodes; }
		}

		/// <summary>A .cml project: nothing may be changed or saved.</summary>
		public bool IsProjectLocked
		{
			get { return locked; }
		}

		public bool IsToolBoxVisible
		{
			get { return !locked; }
		}

		public bool ProjectWindowVisible
		{
			get { return projectWindowVisible; }
			set
			{
				projectWindowVisible = value;
				tree.Visible = treeSplitter.Visible = value;
				RaiseUIMaskChange();
			}
		}

		public bool OutputWindowVisible
		{
			get { return outputWindowVisible; }
			set
			{
				outputWindowVisible = value;
				Output.Visible = outputSplitter.Visible = value;
				RaiseUIMaskChange();
			}
		}

		public bool CanAssignFunctionCode
		{
			get { return !locked && Grid.CurrentRow != null; }
		}

		public bool CanAssignStepNo
		{
			get { return !locked && Grid.CurrentRow != null; }
		}

		public bool CanShowCompareResult
		{
			get { return Grid.Rows.Count > 0 && !IsMonitoring; }
		}

		public bool CanWriteToInverter
		{
			get { return Grid.Rows.Count > 0 && !IsMonitoring; }
		}

		public bool CanStartMonitor
		{
			get { return Grid.Rows.Count > 0; }
		}

		public bool CanStopMonitor
		{
			get { return true; }
		}

		public bool IsMonitoring
		{
			get { return monitorTimer.Enabled; }
		}

		/// <summary>Whether the monitor recorded anything to save.</summary>
		public bool CanSaveOffileMonitorFile
		{
			get { return trace.Count > 0; }
		}

		public bool CanShowSearchDialog
		{
			get { return Grid.Rows.Count > 0; }
		}

		public bool CanShowUserFunctionDialog
		{
			get { return true; }
		}

		/// <summary>
		/// Opens a project file (.cml opens locked). A file that is no project: false, with its
		/// own warning, and <paramref name="showErrorFlag"/> cleared.
		/// </summary>
		public bool Open(string path, ref bool showErrorFlag)
		{
			XElement root;
			try
			{
				root = XDocument.Load(path).Root;
			}
			catch (Exception)
			{
				root = null;
			}
			if (root == null || root.Name != ROOT)
			{
				Common.dispWarning(CustomizableLogicResources.NotProjectFile);
				showErrorFlag = false;
				return false;
			}
			SetModel((string)root.Attribute("model") ?? "");
			loading = true;
			foreach (XElement step in root.Elements("Step"))
			{
				Grid.Rows.Add("", (string)step.Attribute("block"), (string)step.Attribute("in1"), (string)step.Attribute("in2"), (string)step.Attribute("param"));
			}
			foreach (XElement code in root.Elements("Code"))
			{
				string name = (string)code.Attribute("code");
				if (code.Attribute("value") != null)
				{
					CodeValues[name] = decimal.Parse((string)code.Attribute("value"), CultureInfo.InvariantCulture);
				}
				if (code.Attribute("name") != null)
				{
					UserFunctions[name] = new string[] { (string)code.Attribute("name"), (string)code.Attribute("comment") ?? "" };
				}
			}
			loading = false;
			filePath = path;
			locked = Path.GetExtension(path).ToLowerInvariant() == ".cml";
			Grid.ReadOnly = locked;
			Grid.AllowUserToDeleteRows = !locked;
			UpdateView();
			return true;
		}

		/// <summary>Saves in place; a new project asks for a file name.</summary>
		public bool Save()
		{
			if (filePath == "" || locked)
			{
				return SaveAs();
			}
			return SaveAs(filePath);
		}

		/// <summary>Asks for a .cmx file name and saves there.</summary>
		public bool SaveAs()
		{
			if (locked)
			{
				Common.dispWarning(CustomizableLogicResources.ProjectLocked);
				return false;
			}
			using (SaveFileDialog dialog = new SaveFileDialog { Filter = CustomizableLogicResources.Filter_Project, DefaultExt = "cmx" })
			{
				return dialog.ShowDialog(this) == DialogResult.OK && SaveAs(dialog.FileName);
			}
		}

		/// <summary>Saves the project as XML to <paramref name="path"/>.</summary>
		public bool SaveAs(string path)
		{
			XElement root = new XElement(ROOT, new XAttribute("model", model));
			List<string[]> steps = Steps;
			for (int i = 0; i < steps.Count; i++)
			{
				root.Add(new XElement("Step", new XAttribute("no", i + 1), new XAttribute("block", steps[i][0]),
					new XAttribute("in1", steps[i][1]), new XAttribute("in2", steps[i][2]), new XAttribute("param", steps[i][3])));
			}
			foreach (string code in CodeValues.Keys.Union(UserFunctions.Keys).Distinct().OrderBy(c => c))
			{
				XElement element = new XElement("Code", new XAttribute("code", code));
				if (CodeValues.ContainsKey(code))
				{
					element.Add(new XAttribute("value", CodeValues[code].ToString(CultureInfo.InvariantCulture)));
				}
				if (UserFunctions.ContainsKey(code))
				{
					element.Add(new XAttribute("name", UserFunctions[code][0]), new XAttribute("comment", UserFunctions[code][1]));
				}
				root.Add(element);
			}
			new XDocument(root).Save(path);
			filePath = path;
			modified = false;
			UpdateView();
			return true;
		}

		/// <summary>Each step as block, input 1, input 2, parameter.</summary>
		internal List<string[]> Steps
		{
			get
			{
				List<string[]> steps = new List<string[]>();
				foreach (DataGridViewRow row in Grid.Rows)
				{
					steps.Add(new string[] { Cell(row, COL_BLOCK), Cell(row, COL_IN1), Cell(row, COL_IN2), Cell(row, COL_PARAM) });
				}
				return steps;
			}
		}

		/// <summary>Adds a step with <paramref name="block"/> at the end (the tool box's double-click).</summary>
		internal void AddStep(string block)
		{
			if (locked)
			{
				return;
			}
			Grid.Rows.Add("", block, "", "", "");
			Grid.CurrentCell = Grid.Rows[Grid.Rows.Count - 1].Cells[COL_IN1];
		}

		/// <summary>Assigns a function code and its value to the selected step's parameter.</summary>
		public void AssignFunctionCode()
		{
			if (!CanAssignFunctionCode)
			{
				return;
			}
			using (CustomizableLogicFunctionCodeDialog dialog = new CustomizableLogicFunctionCodeDialog(funcCodes))
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					CodeValues[dialog.Code] = dialog.Value;
					Grid.CurrentRow.Cells[COL_PARAM].Value = dialog.Code;
				}
			}
		}

		/// <summary>Gives the selected step a new number; the steps between move up or down.</summary>
		public void AssignStepNo()
		{
			if (!CanAssignStepNo)
			{
				return;
			}
			int from = Grid.CurrentRow.Index;
			using (CustomizableLogicStepNoDialog dialog = new CustomizableLogicStepNoDialog(from + 1, Grid.Rows.Count))
			{
				stepNoDialogOpen = true;
				DialogResult result = dialog.ShowDialog(this);
				stepNoDialogOpen = false;
				if (result == DialogResult.OK)
				{
					MoveStep(from, dialog.StepNo - 1);
				}
			}
		}

		/// <summary>Moves a step; inputs that name a step (S1…) follow the new numbers.</summary>
		private void MoveStep(int from, int to)
		{
			List<string[]> steps = Steps;
			List<int> order = Enumerable.Range(0, steps.Count).ToList();
			order.RemoveAt(from);
			order.Insert(to, from);
			Func<string, string> renumber = input =>
			{
				int no;
				if (input.StartsWith("S") && int.TryParse(input.Substring(1), out no) && no >= 1 && no <= steps.Count)
				{
					return "S" + (order.IndexOf(no - 1) + 1);
				}
				return input;
			};
			loading = true;
			for (int i = 0; i < steps.Count; i++)
			{
				string[] step = steps[order[i]];
				Grid.Rows[i].SetValues("", step[0], renumber(step[1]), renumber(step[2]), step[3], "");
			}
			loading = false;
			Grid.CurrentCell = Grid.Rows[to].Cells[COL_BLOCK];
			Changed();
		}

		/// <summary>Writes the steps and the codes they use to the connected station.</summary>
		public void WriteToInverter()
		{
			int no = ConnectedStation();
			if (no == 0)
			{
				return;
			}
			List<string> codes = CodeValues.Select(c => c.Key + "=" + c.Value.ToString(CultureInfo.InvariantCulture)).ToList();
			API.Loader_Logic_Write(no, Steps.Select(step => string.Join(",", step)).ToArray(), codes.ToArray());
			WriteOutput(string.Format(CustomizableLogicResources.Written, no));
		}

		/// <summary>Lists in the output pane each step that differs from the connected station's logic.</summary>
		public void Compare()
		{
			int no = ConnectedStation();
			string[] driveSteps;
			if (no == 0 || API.Loader_Logic_Read(no, out driveSteps) != 0)
			{
				return;
			}
			string[] steps = Steps.Select(step => string.Join(",", step)).ToArray();
			OutputWindowVisible = true;
			int differences = 0;
			for (int i = 0; i < Math.Max(steps.Length, driveSteps.Length); i++)
			{
				string mine = i < steps.Length ? steps[i] : "-";
				string drive = i < driveSteps.Length ? driveSteps[i] : "-";
				if (mine != drive)
				{
					WriteOutput(string.Format(CustomizableLogicResources.CompareDifference, i + 1, mine, drive));
					differences++;
				}
			}
			if (differences == 0)
			{
				WriteOutput(string.Format(CustomizableLogicResources.CompareSame, no));
			}
		}

		/// <summary>
		/// Starts polling each step's output from the connected station (the main window's
		/// connection check pauses meanwhile), or stops it.
		/// </summary>
		public void StartStopMonitor()
		{
			MainForm main = MdiParent as MainForm;
			if (IsMonitoring)
			{
				monitorTimer.Stop();
				if (main != null)
				{
					main.StartConnectionCheck();
				}
			}
			else
			{
				monitorStation = ConnectedStation();
				if (monitorStation == 0)
				{
					return;
				}
				if (main != null)
				{
					main.StopConnectionCheck();
				}
				trace.Clear();
				monitorTimer.Start();
			}
			Grid.ReadOnly = locked || IsMonitoring;
			RaiseUIMaskChange();
		}

		private unsafe void MonitorTimer_Tick(object sender, EventArgs e)
		{
			double[] outputs = new double[Grid.Rows.Count];
			int count;
			fixed (double* p = outputs)
			{
				count = API.Loader_Logic_Monitor(monitorStation, p, outputs.Length);
			}
			for (int i = 0; i < outputs.Length; i++)
			{
				Grid.Rows[i].Cells[COL_OUTPUT].Value = i < count ? outputs[i].ToString(CultureInfo.InvariantCulture) : "";
			}
			trace.Add(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + "," + string.Join(",", outputs.Select(v => v.ToString(CultureInfo.InvariantCulture))));
			if (trace.Count == 1)
			{
				RaiseUIMaskChange();
			}
		}

		/// <summary>Asks for a file name and saves what the monitor recorded there.</summary>
		public void SaveTraceMonitorFile()
		{
			using (SaveFileDialog dialog = new SaveFileDialog { Filter = CustomizableLogicResources.Filter_Csv, DefaultExt = "csv" })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					List<string> lines = new List<string> { TRACE_HEADER + "," + model + "," + monitorStation };
					lines.Add("Time," + string.Join(",", Enumerable.Range(1, Grid.Rows.Count).Select(n => "S" + n)));
					File.WriteAllLines(dialog.FileName, lines.Concat(trace));
				}
			}
		}

		/// <summary>
		/// The connected station when its model is the project's; else 0, with a message.
		/// </summary>
		private unsafe int ConnectedStation()
		{
			int no;
			string driveModel;
			if (API.Loader_Func_ConnectionNo_Get(&no) != 0 || API.Loader_Logic_ModelGet(no, out driveModel) != 0)
			{
				Common.dispWarning(CustomizableLogicResources.NoDrive);
				return 0;
			}
			if (driveModel != model)
			{
				Common.dispWarning(string.Format(CustomizableLogicResources.ModelDiffers, driveModel, model));
				return 0;
			}
			return no;
		}

		public void ShowSearchDialog()
		{
			CustomizableLogicSearchDialog.ShowFor(this);
		}

		public void ShowUserFunctionDialog()
		{
			CustomizableLogicUserFunctionDialog.ShowFor(this);
		}

		/// <summary>Adds a line to the output pane.</summary>
		internal void WriteOutput(string line)
		{
			Output.AppendText(line + Environment.NewLine);
		}

		/// <summary>Marks the project changed and redraws what follows the steps.</summary>
		internal void Changed()
		{
			if (loading)
			{
				return;
			}
			modified = true;
			UpdateView();
		}

		/// <summary>
		/// Asks whether to save a changed project. False when the user cancels (or the save fails).
		/// </summary>
		private bool AskSave()
		{
			if (!modified || locked)
			{
				return true;
			}
			Activate();
			switch (MessageBox.Show(string.Format(CustomizableLogicResources.SaveChanges, ProjectName), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				case DialogResult.Yes:
					return Save();
				case DialogResult.No:
					modified = false;
					return true;
				default:
					return false;
			}
		}

		/// <summary>Asks for each changed project whether to save it; false when one is cancelled.</summary>
		public static bool CanCloseAllForms()
		{
			foreach (CustomizableLogicForm form in forms.ToArray())
			{
				if (!form.AskSave())
				{
					return false;
				}
			}
			return true;
		}

		public static void StopAllMonitor()
		{
			foreach (CustomizableLogicForm form in forms.Where(f => f.IsMonitoring).ToArray())
			{
				form.StartStopMonitor();
			}
		}

		public static bool IsMonitoringFormExists()
		{
			return forms.Any(f => f.IsMonitoring);
		}

		public static bool IsStepNoSettingDialogOpeningFormExists()
		{
			return stepNoDialogOpen;
		}

		public static bool IsUserFunctionDialogOpeningFormExists()
		{
			return CustomizableLogicUserFunctionDialog.IsOpen;
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// On exit the main window asks for all projects at once (CanCloseAllForms).
			if (e.CloseReason != CloseReason.MdiFormClosing && !AskSave())
			{
				e.Cancel = true;
			}
			base.OnFormClosing(e);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (IsMonitoring)
			{
				StartStopMonitor();
			}
			base.OnFormClosed(e);
		}

		protected override void Dispose(bool disposing)
		{
			// The grid's rows go away with it: no change to report.
			loading = true;
			forms.Remove(this);
			CustomizableLogicGlobal.CloseFuncCodeCollection(this);
			base.Dispose(disposing);
		}

		private string ProjectName
		{
			get { return filePath == "" ? CustomizableLogicResources.NewProject : Path.GetFileName(filePath); }
		}

		private void SetModel(string newModel)
		{
			model = newModel;
			funcCodes = CustomizableLogicGlobal.GetFuncCodeCollection(model, this);
		}

		private static string Cell(DataGridViewRow row, int column)
		{
			return Convert.ToString(row.Cells[column].Value);
		}

		/// <summary>An edited input or parameter is kept in capitals (x1 becomes X1).</summary>
		private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex < COL_BLOCK || e.ColumnIndex == COL_OUTPUT)
			{
				return;
			}
			DataGridViewCell cell = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
			string text = Convert.ToString(cell.Value);
			if (e.ColumnIndex != COL_BLOCK && text != text.Trim().ToUpperInvariant())
			{
				cell.Value = text.Trim().ToUpperInvariant();
				return;
			}
			Changed();
		}

		/// <summary>Step numbers, title and tree after a change; then the UI mask.</summary>
		private void UpdateView()
		{
			Text = ProjectName + " - " + model + (modified ? " *" : "");
			tree.BeginUpdate();
			tree.Nodes.Clear();
			TreeNode root = tree.Nodes.Add(ProjectName);
			TreeNode stepsNode = root.Nodes.Add(CustomizableLogicResources.Tree_Steps);
			TreeNode codesNode = root.Nodes.Add(CustomizableLogicResources.Tree_FunctionCodes);
			foreach (DataGridViewRow row in Grid.Rows)
			{
				row.Cells[0].Value = "S" + (row.Index + 1);
				stepsNode.Nodes.Add("S" + (row.Index + 1) + " " + Cell(row, COL_BLOCK));
			}
			foreach (KeyValuePair<string, decimal> code in CodeValues)
			{
				codesNode.Nodes.Add(code.Key + " = " + code.Value.ToString(CultureInfo.InvariantCulture));
			}
			tree.ExpandAll();
			tree.EndUpdate();
			RaiseUIMaskChange();
		}

		private void RaiseUIMaskChange()
		{
			if (UIMaskChange != null)
			{
				UIMaskChange(this, EventArgs.Empty);
			}
		}
	}
}
