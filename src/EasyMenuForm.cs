/*
 * Builds a top-down panel with one button per main job, each running its job on the MDI parent
 * cast to MainForm. Below the buttons sits a check box whose state is saved to the settings at
 * once. Texts for the buttons, the check box and the form come from the form's resources, looked
 * up by control name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using J1_Editor.Execute.Operation.TrialRun;
using J1_Editor.FormSource.EasyMenuForm;

namespace J1_Editor
{
	/// <summary>
	/// A button for each main job, each calling the main window's own method.
	/// </summary>
	public partial class EasyMenuForm : Form
	{
		private readonly ComponentResourceManager resources = new ComponentResourceManager(typeof(EasyMenuForm));
		private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };

		public EasyMenuForm()
		{
			// Buttons appear in the order they are added here, above the check box.
			AddButton("funcCodeButton", main => main.FuncCodeForm_Making_Inv(true));
			AddButton("traceBackButton", main => main.RealTimeTraceForm_Making("", RealTimeTraceForm.TRACE_MODE.TBM));
			AddButton("driveMonitorButton", main => main.DriveMonitorForm_Making());
			AddButton("trialRunButton", main => TrialRunGlobal.switchControlVisible(TrialRunDef.Control.MainControl));
			AddButton("logicButton", main => main.CustomizableLogicForm_Making());
			AddButton("scheduleButton", main => main.ScheduleForm_Making());
			AddButton("communicationButton", main => main.openCommunicationDialog());
			AddButton("connectionButton", main => main.openConnectionDialog());

			// Starts from the saved flag, and every change is saved immediately rather than on
			// close.
			CheckBox doNotShow = new CheckBox { Name = "doNotShowCheckBox", AutoSize = true, Checked = EasyMenuFormSettings.Default.EasyMenu_Flg };
			resources.ApplyResources(doNotShow, doNotShow.Name);
			doNotShow.CheckedChanged += (s, e) =>
			{
				EasyMenuFormSettings.Default.EasyMenu_Flg = doNotShow.Checked;
				EasyMenuFormSettings.Default.Save();
			};
			panel.Controls.Add(doNotShow);

			Controls.Add(panel);
			ClientSize = new Size(240, 340);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			resources.ApplyResources(this, "$this");
		}

		/// <summary>
		/// Adds a button whose text comes from the resources and whose click runs the job on the main window.
		/// </summary>
		private void AddButton(string name, Action<MainForm> job)
		{
			Button button = new Button { Name = name, Size = new Size(220, 30) };
			resources.ApplyResources(button, name);
			// MdiParent is read at each click, not at construction, so the cast needs the form to
			// be an MDI child of MainForm when it is clicked.
			button.Click += (s, e) => job((MainForm)MdiParent);
			panel.Controls.Add(button);
		}
	}
}
