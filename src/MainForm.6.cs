/*
 * Keeps the main window's save commands and customizable-logic toolbar buttons in step with the
 * active CustomizableLogicForm. The buttons are recomputed whenever that form raises UIMaskChange
 * or the toolbox's visibility changes. When such a form leaves the MDI client, its handlers are
 * detached and the shared function-code collection is closed. The file also exposes the toolbox
 * and reports whether it counts as visible.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using CsPcUI;

namespace J1_Editor
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// With no active logic form, save commands stay enabled and the logic buttons are disabled
        /// and unchecked. The exception is the toolbox button, which is enabled whenever any logic
        /// form is open. A locked project disables all three save commands.
        /// </summary>
        private void updateCustomizableLogicUIMask()
        {
            CustomizableLogicForm frm = GetActivateCustomizableLogicForm();
            this.Save_ToolStripButton.Enabled = ((frm != null) ? !frm.IsProjectLocked : true);
            this.Save_ToolStripMenuItem.Enabled = ((frm != null) ? !frm.IsProjectLocked : true);
            this.SaveAs_ToolStripMenuItem.Enabled = ((frm != null) ? !frm.IsProjectLocked : true);
            this.CustomizableLogic_ToolBox_ToolStripButton.Enabled = ((frm != null) ? frm.IsToolBoxVisible : IsOpen_CustomizableLogicForm());
            this.CustomizableLogic_ToolBox_ToolStripButton.Checked = IsToolBoxVisible();
            this.CustomizableLogic_Tree_ToolStripButton.Enabled = (frm != null);
            this.CustomizableLogic_Tree_ToolStripButton.Checked = ((frm != null) ? frm.ProjectWindowVisible : false);
            this.CustomizableLogic_Output_ToolStripButton.Enabled = (frm != null);
            this.CustomizableLogic_Output_ToolStripButton.Checked = ((frm != null) ? frm.OutputWindowVisible : false);
            this.CustomizableLogic_FunctionCode_ToolStripButton.Enabled = ((frm != null) ? frm.CanAssignFunctionCode : false);
            this.CustomizableLogic_StepNo_ToolStripButton.Enabled = ((frm != null) ? frm.CanAssignStepNo : false);
            this.CustomizableLogic_Compare_ToolStripButton.Enabled = ((frm != null) ? frm.CanShowCompareResult : false);
            this.CustomizableLogic_WriteToInverter_ToolStripButton.Enabled = ((frm != null) ? frm.CanWriteToInverter : false);
            // While monitoring, the button is enabled by CanStopMonitor, otherwise by
            // CanStartMonitor, so the same button both starts and stops monitoring; Checked below
            // shows which state it is in.
            this.CustomizableLogic_Monitor_ToolStripButton.Enabled = ((frm != null) ? frm.IsMonitoring ? frm.CanStopMonitor : frm.CanStartMonitor : false);
            this.CustomizableLogic_Monitor_ToolStripButton.Checked = ((frm != null) ? frm.IsMonitoring : false);
            this.CustomizableLogic_TraceMonitor_ToolStripButton.Enabled = ((frm != null) ? frm.CanSaveOffileMonitorFile : false);
            this.CustomizableLogic_Search_ToolStripButton.Enabled = ((frm == null) ? false : frm.CanShowSearchDialog);
            this.CustomizableLogic_UserFunction_ToolStripButton.Enabled = ((frm != null) ? frm.CanShowUserFunctionDialog : false);
            // The toolbox is switched to the active form before the lock check, so a locked
            // project's toolbox is hidden only after it has been switched to that project.
            if (frm != null)
            {
                m_toolBox.SwitchProject(frm);
            }
            if ((frm != null) && frm.IsProjectLocked)
            {
                m_toolBox.Hide();
            }
            // Both dialogs are updated on every pass, including when frm is null.
            CustomizableLogicUserFunctionDialog.ChangeVisible(frm);
            CustomizableLogicSearchDialog.ChangeVisible(frm);
        }
        private void CustomizableLogicForm_UIMaskChanged(object sender, EventArgs e)
        {
            this.updateCustomizableLogicUIMask();
        }
        private void CustomizableLogicToolBox_VisibleChanged(object sender, EventArgs e)
        {
            this.updateCustomizableLogicUIMask();
        }
        public CustomizableLogicToolBox GetToolBoxInstance()
        {
            return this.m_toolBox;
        }
        /// <summary>
        /// Only the form's direct child controls are searched; the first MdiClient found is
        /// returned, or null if there is none.
        /// </summary>
        private MdiClient FindMDIClient()
        {
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is MdiClient)
                {
                    return ctrl as MdiClient;
                }
            }
            return null;
        }
        /// <summary>
        /// Removed controls that are not CustomizableLogicForm instances are ignored. Each
        /// unsubscription sits in its own empty catch, so a failure in the first still lets the
        /// second run.
        /// </summary>
        private void MainForm_MDIClient_ControlRemoved(object sender, ControlEventArgs e)
        {
            CustomizableLogicForm frm = e.Control as CustomizableLogicForm;
            if (frm != null)
            {
                try
                {
                    frm.Activated -= new EventHandler(ChangeMenu_CustomizedLogicFormActive);
                }
                catch { }
                try
                {
                    frm.UIMaskChange -= new CustomizableLogicForm.UIMaskChangeEventHandler(CustomizableLogicForm_UIMaskChanged);
                }
                catch { }
                // Runs once for every removed logic form, and a full garbage collection is then
                // forced.
                CustomizableLogicGlobal.CloseFuncCodeCollection(null);
                GC.Collect();
            }
        }
        /// <summary>
        /// Any of the four auto-hide dock states counts as visible regardless of the Visible
        /// property; other states defer to Visible, and a null toolbox gives false.
        /// </summary>
        public bool IsToolBoxVisible()
        {
            bool ret = false;
            if (m_toolBox != null)
            {
                DockState ds = m_toolBox.DockState;
                if (ds == DockState.DockBottomAutoHide
                    || ds == DockState.DockLeftAutoHide
                    || ds == DockState.DockRightAutoHide
                    || ds == DockState.DockTopAutoHide)
                {
                    ret = true;
                }
                else
                {
                    ret = m_toolBox.Visible;
                }
            }
            return ret;
        }
        /// <summary>
        /// Releases designer-created components only on an explicit dispose, then lets the base
        /// form finish its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
