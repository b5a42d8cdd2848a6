using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Operability;

namespace Wrap
{
	/// <summary>
	/// One function code as its model's definition file describes it.
	/// </summary>
	public class WrapFuncCode
	{
		public string Group = "";
		public string Code = "";
		public string Name = "";
		public decimal Factory;
		public decimal Min;
		public decimal Max;
		/// <summary>The smallest change of the value (the grid's CWidth column).</summary>
		public decimal Step = 1;
		public string Unit = "";
		/// <summary>May be changed while the drive runs.</summary>
		public bool DriveChange;
		public bool ReadOnly;
		/// <summary>Taken along when the list is copied to another drive.</summary>
		public bool DataCopy;
		/// <summary>Cancelled (not used) on this model.</summary>
		public bool CancelFlag;
		public string DataFormat = "";
		public bool Hexadecimal;

		public int Decimals
		{
			get { return Math.Max(0, (int)((decimal.GetBits(Step)[3] >> 16) & 0xFF)); }
		}

		public string Format(decimal value)
		{
			if (Hexadecimal)
			{
				return ((int)value).ToString("X4");
			}
			return value.ToString("F" + Decimals, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Reads a value typed for this code: a number (hexadecimal where the code is) within
		/// minimum and maximum, on the code's step.
		/// </summary>
		public bool TryParse(string text, out decimal value)
		{
			value = 0;
			if (text == null)
			{
				return false;
			}
			text = text.Trim();
			if (Hexadecimal)
			{
				int hex;
				if (!int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out hex))
				{
					return false;
				}
				value = hex;
			}
			else if (!decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				return false;
			}
			return value >= Min && value <= Max && (Step == 0 || (value - Min) % Step == 0);
		}
	}

	/// <summary>
	/// The function codes of one model, read from its definition file, and a value for each.
	/// </summary>
	public class WrapFuncCodeCollection
	{
		/// <summary>First field of a definition file's first line.</summary>
		public const string DEFINITION_HEADER = "J1 function code definition";

		/// <summary>The group of the customizable logic codes.</summary>
		public const string CUSTOMIZABLE_GROUP = "U";

		/// <summary>Culture of the definition texts.</summary>
		public static string TargetCulture = "en";

		/// <summary>0 Japan, 1 elsewhere.</summary>
		public static int TargetCountry = 1;

		public string Model = "";
		public readonly List<WrapFuncCode> Codes = new List<WrapFuncCode>();
		public readonly List<string> Groups = new List<string>();
		public readonly Dictionary<string, decimal> Values = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, WrapFuncCode> byCode = new Dictionary<string, WrapFuncCode>(StringComparer.OrdinalIgnoreCase);

		public void IniFileSwitchTargetCountry(string cultureName, int countryIndex)
		{
			TargetCulture = cultureName;
			TargetCountry = countryIndex;
		}

		/// <summary>
		/// The definition file of a model, as XLoader.ini beside the program names it.
		/// </summary>
		public static string DefinitionPath(string model)
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			string file = new CIniReadCustom(Path.Combine(dir, "XLoader.ini")).GetIniString(model, "File");
			return file == "" ? "" : Path.Combine(dir, file.Replace('\\', Path.DirectorySeparatorChar));
		}

		/// <summary>
		/// Reads a definition file, every value at its factory setting. False when the file is
		/// missing or is no definition file.
		/// </summary>
		public bool ReadDefinition(string path)
		{
			Codes.Clear();
			Groups.Clear();
			Values.Clear();
			byCode.Clear();
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
			{
				return false;
			}
			string[] lines = File.ReadAllLines(path);
			if (lines.Length == 0)
			{
				return false;
			}
			string[] head = lines[0].Split(',');
			if (head[0].Trim() != DEFINITION_HEADER || head.Length < 2)
			{
				return false;
			}
			Model = head[1].Trim();
			for (int i = 1; i < lines.Length; i++)
			{
				string line = lines[i].Trim();
				if (line.Length == 0 || line.StartsWith(";"))
				{
					continue;
				}
				string[] f = line.Split(',');
				if (f.Length < 14)
				{
					return false;
				}
				WrapFuncCode c = new WrapFuncCode();
				c.Group = f[0].Trim();
				c.Code = f[1].Trim();
				c.Name = f[2].Trim();
				c.Factory = decimal.Parse(f[3], CultureInfo.InvariantCulture);
				c.Min = decimal.Parse(f[4], CultureInfo.InvariantCulture);
				c.Max = decimal.Parse(f[5], CultureInfo.InvariantCulture);
				c.Step = decimal.Parse(f[6], CultureInfo.InvariantCulture);
				c.Unit = f[7].Trim();
				c.DriveChange = f[8].Trim() == "Y";
				c.ReadOnly = f[9].Trim() == "Y";
				c.DataCopy = f[10].Trim() == "Y";
				c.CancelFlag = f[11].Trim() == "Y";
				c.DataFormat = f[12].Trim();
				c.Hexadecimal = f[13].Trim() == "Y";
				Codes.Add(c);
				byCode[c.Code] = c;
				Values[c.Code] = c.Factory;
				if (!Groups.Contains(c.Group))
				{
					Groups.Add(c.Group);
				}
			}
			return Codes.Count > 0;
		}

		/// <summary>Leaves out every code but those of <paramref name="group"/>.</summary>
		public void KeepGroup(string group)
		{
			foreach (WrapFuncCode c in Codes.Where(c => c.Group != group))
			{
				Values.Remove(c.Code);
				byCode.Remove(c.Code);
			}
			Codes.RemoveAll(c => c.Group != group);
			Groups.RemoveAll(g => g != group);
		}

		public WrapFuncCode Find(string code)
		{
			WrapFuncCode c;
			return code != null && byCode.TryGetValue(code, out c) ? c : null;
		}
	}
}
