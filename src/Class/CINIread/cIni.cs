/*
 * Parses the whole file once in the constructor into a map of sections, each holding a map of
 * keys, with names matched regardless of case, so GetIniString only looks values up. A file that
 * does not exist leaves the map empty, so every lookup returns "".
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace J1_Editor.Class.CINIread
{
	/// <summary>
	/// Reads an INI file: [section] lines and key=value lines; ';' starts a comment line.
	/// A missing file, section or key reads as "".
	/// </summary>
	public class cIni
	{
		private readonly Dictionary<string, Dictionary<string, string>> sections =
			new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

		public cIni(string path)
		{
			if (!File.Exists(path))
			{
				return;
			}
			// Stays null until the first header, so key=value lines above any [section] fail the
			// check below and are not stored.
			Dictionary<string, string> current = null;
			foreach (string raw in File.ReadAllLines(path))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith(";"))
				{
					continue;
				}
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					string name = line.Substring(1, line.Length - 2).Trim();
					if (!sections.TryGetValue(name, out current))
					{
						current = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
						sections.Add(name, current);
					}
					continue;
				}
				int eq = line.IndexOf('=');
				if (current != null && eq > 0)
				{
					// Splits at the first '=', so "a=b=c" stores key "a" with value "b=c". A
					// repeated key keeps the last value.
					current[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
				}
			}
		}

		public string GetIniString(string section, string key)
		{
			Dictionary<string, string> keys;
			string value;
			if (sections.TryGetValue(section, out keys) && keys.TryGetValue(key, out value))
			{
				return value;
			}
			return "";
		}
	}
}
