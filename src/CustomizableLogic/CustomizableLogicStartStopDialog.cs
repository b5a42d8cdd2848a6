/*
 * Lists each station the loader library reports and preselects the one whose number was passed in.
 * On OK it sends start (1) or stop (0) for the chosen station. A nonzero result from that call
 * warns and cancels the close, so the dialog stays open for another try.
 */
using System.Windows.Forms;
using J1_Editor.Resource;

namespace J1_Editor
{
	/// <summary>
	/// Starts or stops the logic on a station (code U00).
	/// </summary>
	public partial class CustomizableLogicStartStopDialog : Form
	{
		private readonly ComboBox stationBox = new ComboBox { Name = "stationBox", DropDownStyle = ComboBoxStyle.DropDownList, Left = 12, Top = 12, Width = 200 };
		private readonly RadioButton startButton = new RadioButton { Name = "startButton", Left = 12, Top = 42, Width = 90, Checked = true };
		private readonly RadioButton stopButton = new RadioButton { Name = "stopButton", Left = 110, Top = 42, Width = 90 };

		/// <summary>Offers the stations, <paramref name="station"/> chosen.</summary>
		public unsafe CustomizableLogicStartStopDialog(short station)
		{
			Text = CustomizableLogicResources.StartStop_Title;
			startButton.Text = CustomizableLogicResources.StartStop_Start;
			stopButton.Text = CustomizableLogicResources.StartStop_Stop;
			// The loop index i addresses both the loader's station data and the combo item just
			// added, because items are added in the same order.
			for (int i = 0; i < API.Loader_Com_StationCountGet(); i++)
			{
				int no, id;
				bool check;
				API.Loader_Com_StationInfoGet(i, &no, &id, &check);
				stationBox.Items.Add(new Station { No = (short)no, Name = no + ": " + API.Loader_Com_StationModelGet(i) });
				// If no station number matches, nothing is preselected and GetSelectedKyoku
				// returns 0.
				if (no == station)
				{
					stationBox.SelectedIndex = i;
				}
			}
			CustomizableLogicDialogs.Layout(this, 76, stationBox, startButton, stopButton);
		}

		/// <summary>The chosen station.</summary>
		public short GetSelectedKyoku()
		{
			return stationBox.SelectedItem == null ? (short)0 : ((Station)stationBox.SelectedItem).No;
		}

		/// <summary>On OK, starts or stops the chosen station's logic.</summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Only a close with OK sends the command; every other close result skips it.
			if (DialogResult == DialogResult.OK && API.Loader_Logic_StartStop(GetSelectedKyoku(), startButton.Checked ? 1 : 0) != 0)
			{
				Common.dispWarning(CustomizableLogicResources.NoDrive);
				e.Cancel = true;
			}
			base.OnFormClosing(e);
		}

		/// <summary>
		/// Pairs a station number with its display text "no: model", which the combo box shows
		/// through ToString.
		/// </summary>
		private class Station
		{
			public short No;
			public string Name;

			public override string ToString()
			{
				return Name;
			}
		}
	}
}
