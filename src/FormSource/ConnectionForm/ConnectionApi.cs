using System.Collections.Generic;

namespace J1_Editor.FormSource.ConnectionForm
{
	/// <summary>
	/// The stations of the loader library, kept as lines whose connection state lasts between
	/// polls.
	/// </summary>
	public class ConnectionApi
	{
		private static readonly List<ConnectViewDataLine> lines = new List<ConnectViewDataLine>();

		/// <summary>
		/// Brings the lines in step with the stations the library knows.
		/// </summary>
		public unsafe void ReadyState()
		{
			lock (lines)
			{
				int count = API.Loader_Com_StationCountGet();
				while (lines.Count > count)
				{
					lines.RemoveAt(lines.Count - 1);
				}
				for (int i = 0; i < count; i++)
				{
					if (i == lines.Count)
					{
						lines.Add(new ConnectViewDataLine());
					}
					int no, id;
					bool check;
					API.Loader_Com_StationInfoGet(i, &no, &id, &check);
					lines[i].nNo = no;
					lines[i].nID = id;
					lines[i].bCheck = check;
					lines[i].sModel = API.Loader_Com_StationModelGet(i);
				}
			}
		}

		public ConnectViewData getData()
		{
			ReadyState();
			ConnectViewData data = new ConnectViewData();
			lock (lines)
			{
				data.dataLines = lines.ToArray();
			}
			return data;
		}

		/// <summary>
		/// The state of the station at <paramref name="index"/>, and its model.
		/// </summary>
		public int getState(int index, ref string model)
		{
			lock (lines)
			{
				if (index < 0 || index >= lines.Count)
				{
					return 0;
				}
				model = lines[index].sModel;
				return lines[index].nState;
			}
		}
	}
}
