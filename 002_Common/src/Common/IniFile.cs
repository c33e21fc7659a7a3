/*
 * Keeps an INI-style document in memory and reads and writes it as text. Load fills the ordered
 * section list and the per-section key lists from cached text or the file. Save rebuilds the text
 * from them and overwrites the file. Getters and setters touch only the in-memory copy, so changes
 * persist only after Save. CreateSection, RemoveSection, Load and Clear keep sectionList and data
 * in step, and sectionList fixes the output order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common
{
	public class IniFile
	{
		private readonly string filePath;
		/// <summary>
		/// Last text loaded or saved; when it is set, Load(false) parses it instead of reading the
		/// file.
		/// </summary>
		private string fileContent;
		/// <summary>
		/// A list per section, rather than a dictionary, keeps key order for Save and allows
		/// repeated keys from a loaded file, where lookups return the first match.
		/// </summary>
		private readonly Dictionary<string, List<KeyValuePair<string, string>>> data = new Dictionary<string, List<KeyValuePair<string, string>>>();
		private readonly List<string> sectionList = new List<string>();
		private readonly Encoding encoding = Encoding.Default;

		/// <summary>
		/// Used only by FromFileContent, so filePath stays null and the instance parses the text it
		/// was given.
		/// </summary>
		private IniFile()
		{

		}

		public IniFile(string filePath)
		{
			this.filePath = filePath;
		}

		public IniFile(string filePath, Encoding encoding)
		{
			this.filePath = filePath;
			this.encoding = encoding;
		}

		/// <summary>
		/// Loads the file at once when it exists; a missing file reads as empty.
		/// </summary>
		public IniFile(string filePath, bool clearContent)
		{
			this.filePath = filePath;
			if (File.Exists(filePath))
				Load(clearContent);
		}

		public static IniFile FromFileContent(string fileContent)
		{
			IniFile iniFile = new IniFile { fileContent = fileContent };
			iniFile.Load(false);
			return iniFile;
		}

		public string[] GetSectionNames()
		{
			return sectionList.ToArray();
		}

		public bool SectionExists(string section)
		{
			return sectionList.Contains(section);
		}

		public void CreateSection(string section)
		{
			if (sectionList.Contains(section))
				throw new ApplicationException(String.Format(Strings.IniFile_SectionXAlreadyExists, section));

			sectionList.Add(section);
			data.Add(section, new List<KeyValuePair<string, string>>());
		}

		public void RemoveSection(string section)
		{
			if (!sectionList.Contains(section))
				throw new ApplicationException(String.Format(Strings.IniFile_SectionXDoesNotExist, section));

			sectionList.Remove(section);
			data.Remove(section);
		}

		public string[] GetKeyNames(string section)
		{
			CheckSectionName(section);
			string[] result = new string[data[section].Count];
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = data[section][i].Key;
			}
			return result;
		}

		public bool KeyExists(string section, string keyName)
		{
			CheckSectionName(section);
			foreach (KeyValuePair<string, string> keyPair in data[section])
			{
				if (keyPair.Key == keyName)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Linear search by exact, case-sensitive key; it returns null both for a missing key and
		/// for a key stored with a null value, such as one cleared by SetValue with its default.
		/// </summary>
		public string GetValue(string section, string keyName)
		{
			CheckSectionName(section);

			foreach (KeyValuePair<string, string> keyPair in data[section])
			{
				if (keyPair.Key == keyName)
					return keyPair.Value;
			}

			return null;
		}

		public string GetValue(string section, string keyName, string defaultValue)
		{
			return GetValue(section, keyName) ?? defaultValue;
		}

		/// <summary>
		/// Like GetValue with a default, but a missing section also gives the default, and a null
		/// default gives an empty string.
		/// </summary>
		public string ReadString(string section, string keyName, string defaultValue)
		{
			return (SectionExists(section) ? GetValue(section, keyName, defaultValue) : defaultValue) ?? "";
		}

		/// <summary>
		/// Empty or missing gives null, but text that is not an integer, such as "abc", makes
		/// Convert.ToInt32 throw rather than return null.
		/// </summary>
		public int? GetValueAsInt(string section, string keyName)
		{
			string v = GetValue(section, keyName);
			if (v == null || v == "")
				return null;
			return Convert.ToInt32(v);
		}

		public int GetValueAsInt(string section, string keyName, int defaultValue)
		{
			return GetValueAsInt(section, keyName) ?? defaultValue;
		}

		public DateTime? GetValueAsDate(string section, string keyName, string format, IFormatProvider provider)
		{
			string v = GetValue(section, keyName);
			if (v == null || v == "")
				return null;
			return DateTime.ParseExact(v, format, provider);
		}

		public bool? GetValueAsBool(string section, string keyName)
		{
			string v = GetValue(section, keyName);
			if (v == null || v == "")
				return null;
			return Convert.ToBoolean(v);
		}

		public bool GetValueAsBool(string section, string keyName, bool defaultValue)
		{
			return GetValueAsBool(section, keyName) ?? defaultValue;
		}

		public void Clear()
		{
			fileContent = null;
			sectionList.Clear();
			data.Clear();
		}

		public void SetValue(string section, string keyName, string value)
		{
			SetValue(section, keyName, value, null);
		}

		public void SetValue(string section, string keyName, string value, string defaultValue)
		{
			CheckSectionName(section);

			// remove value when value is equal to default value
			string v = value;
			// For example, SetValue("s", "k", "5", "5") stores k with a null value, which Save
			// then omits unless saveKeysWithoutValue is true.
			if (defaultValue != null && value == defaultValue)
				v = null;

			KeyValuePair<string, string> kp = new KeyValuePair<string, string>(keyName, v);
			// Replacing in place keeps the key's position, so Save writes it where it was; a new
			// key goes at the end.
			for (int i = 0; i < data[section].Count; i++)
			{
				if (data[section][i].Key == keyName)
				{
					data[section][i] = kp;
					return;
				}
			}
			data[section].Add(kp);
		}

		public void SetValue(string section, string keyName, int value)
		{
			SetValue(section, keyName, value, null);
		}

		public void SetValue(string section, string keyName, int value, int? defaultValue)
		{
			// For example, value 8 with default 8 compares "8" to "8" and clears the key.
			SetValue(section, keyName, value.ToString(), defaultValue != null ? defaultValue.ToString() : null);
		}

		public void SetValue(string section, string keyName, bool value)
		{
			SetValue(section, keyName, value, null);
		}

		public void SetValue(string section, string keyName, bool value, bool? defaultValue)
		{
			// TrueString and bool?.ToString() both give "True" or "False", so the default
			// comparison matches.
			string v = value ? Boolean.TrueString : Boolean.FalseString;
			SetValue(section, keyName, v, defaultValue != null ? defaultValue.ToString() : null);
		}

		public void Save()
		{
			Save(false);
		}

		public void Save(bool saveKeysWithoutValue)
		{
			// CRLF on every platform, since Load splits on CRLF only.
			StringWriter sw = new StringWriter { NewLine = "\r\n" };
			// Puts a blank line between sections but none before the first.
			bool sectionWritten = false;
			foreach (string section in sectionList)
			{
				if (sectionWritten)
					sw.WriteLine();
				sw.WriteLine("[{0}]", section);

				// A null value written with saveKeysWithoutValue appears as "k = " and is read
				// back by Load as an empty string, not null.
				foreach (KeyValuePair<string, string> kp in data[section])
					if (saveKeysWithoutValue || kp.Value != null)
						sw.WriteLine("{0} = {1}", kp.Key, kp.Value);

				sectionWritten = true;
			}
			fileContent = sw.ToString();
			// Overwrites the file (append false) with the chosen encoding, Encoding.Default unless
			// another was given.
			using (StreamWriter writer = new StreamWriter(filePath, false, encoding))
				writer.Write(fileContent);
		}

		public void Load(bool clearContent)
		{
			string currentSection = null;
			if (clearContent)
				fileContent = null;
			// Existing sections are dropped before parsing, so Load replaces rather than merges.
			sectionList.Clear();
			data.Clear();
			if (fileContent == null)
				using (StreamReader sr = new StreamReader(filePath, encoding))
					fileContent = sr.ReadToEnd();
			foreach (string rawLine in fileContent.Split(new[] { "\r\n" }, StringSplitOptions.None))
			{
				string line = rawLine;
				// Lines starting with # after trimming are not stored, so they are lost on the
				// next Save.
				if (line == null || line.Trim().Length == 0 || line.Trim().StartsWith("#"))
					continue;

				line = line.Trim();

				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					// "[main]" gives section name "main"; inner spaces are kept, so "[ main ]"
					// gives " main ".
					currentSection = line.Substring(1, line.Length - 2);
					if (data.ContainsKey(currentSection))
						throw new ApplicationException(String.Format(Strings.IniFile_SectionXIsDefinedTwice, currentSection));
					sectionList.Add(currentSection);
					data.Add(currentSection, new List<KeyValuePair<string, string>>());
				}
				else
				{
					if (currentSection == null)
						throw new ApplicationException(Strings.IniFile_NoSectionIsDefinedInTheFile);

					// Splits at the first equals sign, so "a = b=c" gives key "a" and value "b=c".
					int equalSignInd = line.IndexOf("=");
					if (equalSignInd == -1)
						throw new ApplicationException(Strings.IniFile_IncorrectFileFormatEqualSignMissing + " " + line);

					string keyName = line.Substring(0, equalSignInd).Trim();
					string value = line.Substring(equalSignInd + 1, line.Length - equalSignInd - 1).Trim();

					data[currentSection].Add(new KeyValuePair<string, string>(keyName, value));
				}
			}
		}

		private void CheckSectionName(string section)
		{
			if (!data.ContainsKey(section))
				throw new ApplicationException(String.Format(Strings.IniFile_SectionXIsNotFound, section));
		}
	}
}
