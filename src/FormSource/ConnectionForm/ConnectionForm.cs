/*
 * Builds a fixed-layout dialog that lists the loader library's stations, each with a tick box, and
 * a drop-down of station numbers for the current station. On construction it takes a snapshot from
 * ConnectionApi.getData, which first refreshes its lines from the library, and then reads the
 * current station number. OK writes each row's tick back to the library by row index and sets the
 * chosen station number. Cancel has no handler, so it changes nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace J1_Editor.FormSource.ConnectionForm
{
	/// <summary>
	/// The stations dialog: which stations the connection check polls, and the current station.
	/// </summary>
	public partial class ConnectionForm : Form
	{
		private readonly ComponentResourceManager resources = new ComponentResourceManager(typeof(ConnectionForm));
		private readonly ListView listStations = new ListView();
		private readonly ComboBox comboCurrent = new ComboBox();

		/// <param name="isTouchPanel">The link goes through a touch panel (named in the title).</param>
		/// <param name="allChildFlag">False locks the choice of the current station.</param>
		public unsafe ConnectionForm(bool isTouchPanel, bool allChildFlag)
		{
			Button buttonOK = new Button();
			Button buttonCancel = new Button();
			Text = resources.GetString(isTouchPanel ? "TextTouchPanel" : "TextDrive");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(424, 210);
			Add(listStations, "listStations", 12, 12, 400);
			// Add sets every control 23 pixels high, so the list's height has to be set after that
			// call.
			listStations.Height = 120;
			listStations.View = View.Details;
			listStations.CheckBoxes = true;
			listStations.FullRowSelect = true;
			listStations.Columns.Add(resources.GetString("ColumnNo"), 70);
			listStations.Columns.Add(resources.GetString("ColumnID"), 50);
			listStations.Columns.Add(resources.GetString("ColumnModel"), 90);
			listStations.Columns.Add(resources.GetString("ColumnState"), 170);
			Add(new Label(), "labelCurrent", 12, 147, 110);
			Add(comboCurrent, "comboCurrent", 130, 144, 80);
			comboCurrent.DropDownStyle = ComboBoxStyle.DropDownList;
			// When the drop-down is disabled it still shows the library's current station, and OK
			// sends that same number back.
			comboCurrent.Enabled = allChildFlag;
			Add(buttonOK, "buttonOK", 256, 176, 75);
			Add(buttonCancel, "buttonCancel", 337, 176, 75);
			buttonOK.Click += buttonOK_Click;
			buttonCancel.DialogResult = DialogResult.Cancel;
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;

			// Rows are added in station order, so row i stands for station index i when
			// buttonOK_Click passes i to Loader_Com_StationCheckSet.
			foreach (ConnectViewDataLine line in new ConnectionApi().getData().dataLines)
			{
				ListViewItem item = new ListViewItem(new string[] { line.nNo.ToString(), line.nID.ToString(), line.sModel, line.getDispState() });
				item.Checked = line.bCheck;
				listStations.Items.Add(item);
				// The items are boxed station numbers (nNo), not indexes, which is why OK casts
				// SelectedItem back to int.
				comboCurrent.Items.Add(line.nNo);
			}
			int no = -1;
			API.Loader_Func_ConnectionNo_Get(&no);
			// The boxed int is matched against the items by value. A number that no station has
			// leaves the drop-down with no selection.
			comboCurrent.SelectedItem = no;
		}

		private void Add(Control control, string name, int x, int y, int width)
		{
			control.Name = name;
			// Resources are applied before SetBounds, so the fixed position and size set here win
			// over any given in resources.
			resources.ApplyResources(control, name);
			control.SetBounds(x, y, width, 23);
			Controls.Add(control);
		}

		/// <summary>
		/// Hands the ticks and the current station to the loader library.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < listStations.Items.Count; i++)
			{
				API.Loader_Com_StationCheckSet(i, listStations.Items[i].Checked);
			}
			// With no selection the library's current station is left as it was.
			if (comboCurrent.SelectedItem != null)
			{
				API.Loader_Func_ConnectionNo_Set((int)comboCurrent.SelectedItem);
			}
			DialogResult = DialogResult.OK;
		}
	}
}
