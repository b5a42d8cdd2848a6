using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using LoaderDoc;
using Wrap;

namespace J1_Editor.FormSource.RealTimeTrace
{
	/// <summary>
	/// Reads and writes a trace file: plain text, a first line naming the mode ("J1 TRACE RTM",
	/// "J1 TRACE HIM" or "J1 TRACE TBM"), then "MODEL,name:n", "PERIOD,ms", one "ANALOG,name,unit,
	/// station" and "DIGITAL,name" line per channel, and one "SAMPLE,value,...,bits" line per sample.
	/// </summary>
	public class RealTimeTraceFileParser
	{
		/// <summary>First answer of a read that succeeded.</summary>
		public const string OK = "OK";

		private readonly RtmWaveInfo info;
		private readonly WrapTraceData data;
		private readonly WrapTraceDigitalDataArea dataArea;
		private readonly WrapTraceDigitalGritchArea gritchArea;

		public RealTimeTraceFileParser(RtmWaveInfo info, WrapTraceData data, WrapTraceDigitalDataArea dataArea, WrapTraceDigitalGritchArea gritchArea)
		{
			this.info = info;
			this.data = data;
			this.dataArea = dataArea;
			this.gritchArea = gritchArea;
		}

		private static string Head(RealTimeTraceForm.TRACE_MODE mode)
		{
			return "J1 TRACE " + mode;
		}

		/// <summary>
		/// Reads the file into this parser's trace. Answers {OK}, {StringTable.NOTINSTALL} when the
		/// file's model is not installed, or the reason the file could not be read.
		/// </summary>
		public string[] Read(string path, RealTimeTraceForm.TRACE_MODE mode)
		{
			try
			{
				string[] lines = File.ReadAllLines(path);
				if (lines.Length == 0 || lines[0] != Head(mode))
				{
					return new string[] { "Not a " + mode + " trace file" };
				}
				info.Analog.Clear();
				info.Digital.Clear();
				data.Clear();
				for (int i = 1; i < lines.Length; i++)
				{
					string[] f = lines[i].Split(',');
					switch (f[0])
					{
					case "MODEL":
						info.m_stRtmWaveInf.INVModel = f[1];
						if (!API.GetModelList().Contains(f[1].Split(':')[0]))
						{
							return new string[] { StringTable.NOTINSTALL };
						}
						break;
					case "PERIOD":
						info.Period = int.Parse(f[1], CultureInfo.InvariantCulture);
						break;
					case "ANALOG":
						info.Analog.Add(new RtmWaveInfo.AnalogWaveInf { Name = f[1], Unit = f[2], nInvNo = short.Parse(f[3], CultureInfo.InvariantCulture) });
						break;
					case "DIGITAL":
						info.Digital.Add(f[1]);
						break;
					case "SAMPLE":
						double[] values = new double[info.Analog.Count];
						for (int j = 0; j < values.Length; j++)
						{
							values[j] = double.Parse(f[j + 1], CultureInfo.InvariantCulture);
						}
						data.Add(values, int.Parse(f[values.Length + 1], CultureInfo.InvariantCulture));
						break;
					default:
						throw new FormatException("Line " + (i + 1) + ": " + lines[i]);
					}
				}
				dataArea.Build(data, info.Digital.Count);
				gritchArea.Build(dataArea);
				return new string[] { OK };
			}
			catch (Exception e) when (e is IOException || e is FormatException || e is IndexOutOfRangeException || e is OverflowException || e is UnauthorizedAccessException)
			{
				return new string[] { e.Message };
			}
		}

		/// <summary>Whether the file's first line names a trace of <paramref name="mode"/>.</summary>
		public static bool EqualTraceFile(string path, RealTimeTraceForm.TRACE_MODE mode)
		{
			try
			{
				return File.ReadLines(path).FirstOrDefault() == Head(mode);
			}
			catch (IOException)
			{
				return false;
			}
		}

		/// <summary>
		/// Writes a trace; the model goes as "name:n", n its place in the installed model list.
		/// </summary>
		public static void Write(string path, RtmWaveInfo info, WrapTraceData data)
		{
			string model = info.m_stRtmWaveInf.INVModel.Split(':')[0];
			List<string> lines = new List<string> { Head(info.Mode),
				"MODEL," + model + ":" + Array.IndexOf(API.GetModelList(), model),
				"PERIOD," + info.Period };
			foreach (RtmWaveInfo.AnalogWaveInf a in info.Analog)
			{
				lines.Add("ANALOG," + a.Name + "," + a.Unit + "," + a.nInvNo);
			}
			foreach (string d in info.Digital)
			{
				lines.Add("DIGITAL," + d);
			}
			for (int i = 0; i < data.Count; i++)
			{
				lines.Add("SAMPLE," + string.Join(",", data.Analog[i].Select(v => v.ToString("0.00", CultureInfo.InvariantCulture))) + "," + data.Bits[i]);
			}
			File.WriteAllLines(path, lines);
		}
	}
}
