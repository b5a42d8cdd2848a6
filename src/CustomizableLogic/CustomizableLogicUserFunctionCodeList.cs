using System.Collections.Generic;
using System.IO;

namespace J1_Editor
{
	/// <summary>
	/// The user function code list CSV: a first line naming the kind and the model, then one line
	/// per code: code, name, comment.
	/// </summary>
	public static class CustomizableLogicUserFunctionCodeList
	{
		public const string HEADER = "J1 customizable logic user function codes";

		public static bool IsCsvFile(string path)
		{
			if (!File.Exists(path))
			{
				return false;
			}
			using (StreamReader reader = new StreamReader(path))
			{
				string first = reader.ReadLine();
				return first != null && first.Split(',')[0] == HEADER;
			}
		}

		/// <summary>Writes each code's name and comment.</summary>
		public static void Write(string path, string model, IDictionary<string, string[]> list)
		{
			List<string> lines = new List<string> { HEADER + "," + model };
			foreach (KeyValuePair<string, string[]> item in list)
			{
				lines.Add(item.Key + "," + item.Value[0].Replace(',', ' ') + "," + item.Value[1]);
			}
			File.WriteAllLines(path, lines);
		}

		/// <summary>Reads the codes' names and comments; null when the file is no such list.</summary>
		public static Dictionary<string, string[]> Read(string path)
		{
			if (!IsCsvFile(path))
			{
				return null;
			}
			Dictionary<string, string[]> list = new Dictionary<string, string[]>();
			string[] lines = File.ReadAllLines(path);
			for (int i = 1; i < lines.Length; i++)
			{
				string[] fields = lines[i].Split(new char[] { ',' }, 3);
				if (fields.Length == 3)
				{
					list[fields[0].Trim()] = new string[] { fields[1], fields[2] };
				}
			}
			return list;
		}
	}
}
