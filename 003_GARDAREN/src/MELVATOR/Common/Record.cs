using System;
using System.Text;
using System.Collections;
using System.Globalization;

namespace GARDAREN.MELVATOR.Common
{
	/// <summary>
	/// One record or line (with fields numbered from 0) of EJ file or INI file.
	/// </summary>
	public class Record
	{
		/// <summary>
		/// Keys are int field indexes kept in sorted order, so the last key is the highest index. A
		/// missing key means an empty field.
		/// </summary>
		private readonly SortedList fields = new SortedList();

		/// <summary>
		/// Gets number of fields.
		/// </summary>
		/// <value>This is 0 for empty record.</value>
		public int Count
		{
			get
			{
				return fields.Count;
			}
		}

		/// <summary>
		/// Gets or sets the field with specified index.
		/// </summary>
		/// <value>The field value or null if field is empty.</value>
		public object this[int index]
		{
			get
			{
				// Reading a missing index returns null instead of throwing.
				return fields[index];
			}
			set
			{
				// Assigning null removes the field, so Count counts only the non-empty fields.
				if (value != null) fields[index] = value;
				else fields.Remove(index);
			}
		}

		/// <summary>
		/// Determines whether field is empty.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <returns><b>true</b> if field is empty; otherwise, <b>false</b></returns>
		public bool IsEmpty(int index)
		{
			return !fields.ContainsKey(index);
		}

		/// <summary>
		/// Clears the field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		public void Remove(int index)
		{
			fields.Remove(index);
		}

		/// <summary>
		/// Gets value of field which uses hexadecimal number for representing bits.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <returns>Value of field.</returns>
		public byte GetFlagByte(int index)
		{
			if (!fields.ContainsKey(index)) throw new ArgumentNullException(index.ToString(), "Field is empty");
			return Byte.Parse((string)fields[index], NumberStyles.HexNumber);
		}

		/// <summary>
		/// Sets value of field which uses hexadecimal number for representing bits.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <param name="value">Value of field.</param>
		public void SetFlagByte(int index, byte value)
		{
			// The value is stored as uppercase hex without padding, for example 10 becomes "A",
			// which GetFlagByte reads back.
			fields[index] = value.ToString("X");
		}

		/// <summary>
		/// Gets value of integer field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <returns>Value of field.</returns>
		public long GetInteger(int index)
		{
			if (!fields.ContainsKey(index)) throw new ArgumentNullException(index.ToString(), "Field is empty");
			// Convert.ToInt64 uses the current culture for string fields, unlike GetDecimal, which
			// uses the invariant culture.
			return Convert.ToInt64(fields[index]);
		}

		/// <summary>
		/// Gets value of integer field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <param name="defaultValue">Default value used when field doesn't exist</param>
		/// <returns>Value of field.</returns>
		public long GetInteger(int index, long defaultValue)
		{
			if (!fields.ContainsKey(index)) return defaultValue;
			return GetInteger(index);
		}

		/// <summary>
		/// Gets value of integer field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <param name="minValue">Minimum allowed value.</param>
		/// <param name="maxValue">Maximum allowed value.</param>
		/// <returns>Value of field.</returns>
		public long GetInteger(int index, long minValue, long maxValue)
		{
			long value = GetInteger(index);
			if (value < minValue || value > maxValue) throw new ArgumentOutOfRangeException(index.ToString(), value, "Field does not belong to allowed range");
			return value;
		}

		/// <summary>
		/// Gets value of integer field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <param name="minValue">Minimum allowed value.</param>
		/// <param name="maxValue">Maximum allowed value.</param>
		/// <param name="defaultValue">Default value used when field doesn't exist</param>
		/// <returns>Value of field.</returns>
		public long GetInteger(int index, long minValue, long maxValue, long defaultValue)
		{
			if (!fields.ContainsKey(index)) return defaultValue;
			return GetInteger(index, minValue, maxValue);
		}

		/// <summary>
		/// Sets value of integer field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <param name="value">Value of field.</param>
		public void SetInteger(int index, long value)
		{
			fields[index] = value;
		}

		/// <summary>
		/// Sets value of integer field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <param name="value">Value of field.</param>
		/// <param name="minValue">Minimum allowed value.</param>
		/// <param name="maxValue">Maximum value.</param>
		public void SetInteger(int index, long value, long minValue, long maxValue)
		{
			if (value < minValue || value > maxValue) throw new ArgumentOutOfRangeException(index.ToString(), value, "Field does not belong to allowed range");
			fields[index] = value;
		}

		/// <summary>
		/// Gets value of boolean field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <returns>Value of field.</returns>
		public bool GetBoolean(int index)
		{
			// Only 0 and 1 are accepted; any other stored value throws
			// ArgumentOutOfRangeException.
			return GetInteger(index, 0, 1) == 1;
		}

		/// <summary>
		/// Gets value of boolean field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <param name="defaultValue">Default value used when field doesn't exist</param>
		/// <returns>Value of field.</returns>
		public bool GetBoolean(int index, bool defaultValue)
		{
			return GetInteger(index, 0, 1, defaultValue ? 1 : 0) == 1;
		}

		/// <summary>
		/// Sets value of boolean field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <param name="value">Value of field.</param>
		public void SetBoolean(int index, bool value)
		{
			fields[index] = value ? 1 : 0;
		}

		/// <summary>
		/// Gets value of decimal field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <returns>Value of field.</returns>
		public decimal GetDecimal(int index)
		{
			if (!fields.ContainsKey(index)) throw new ArgumentNullException(index.ToString(), "Field is empty");
			return Convert.ToDecimal(fields[index], CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Gets value of decimal field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <param name="defaultValue">Default value used when field doesn't exist</param>
		/// <returns>Value of field.</returns>
		public decimal GetDecimal(int index, decimal defaultValue)
		{
			if (!fields.ContainsKey(index)) return defaultValue;
			return GetDecimal(index);
		}

		/// <summary>
		/// Gets value of decimal field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <param name="minValue">Minimum allowed value.</param>
		/// <param name="maxValue">Maximum allowed value.</param>
		/// <returns>Value of field.</returns>
		public decimal GetDecimal(int index, decimal minValue, decimal maxValue)
		{
			decimal value = GetDecimal(index);
			if (value < minValue || value > maxValue) throw new ArgumentOutOfRangeException(index.ToString(), value, "Field does not belong to allowed range");
			return value;
		}

		/// <summary>
		/// Gets value of decimal field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <param name="minValue">Minimum allowed value.</param>
		/// <param name="maxValue">Maximum allowed value.</param>
		/// <param name="defaultValue">Default value used when field doesn't exist</param>
		/// <returns>Value of field.</returns>
		public decimal GetDecimal(int index, decimal minValue, decimal maxValue, decimal defaultValue)
		{
			if (!fields.ContainsKey(index)) return defaultValue;
			return GetDecimal(index, minValue, maxValue);
		}

		/// <summary>
		/// Sets value of decimal field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <param name="value">Value of field.</param>
		public void SetDecimal(int index, decimal value)
		{
			fields[index] = value;
		}

		/// <summary>
		/// Sets value of decimal field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <param name="value">Value of field.</param>
		/// <param name="minValue">Minimum allowed value.</param>
		/// <param name="maxValue">Maximum allowed value.</param>
		public void SetDecimal(int index, decimal value, decimal minValue, decimal maxValue)
		{
			if (value < minValue || value > maxValue) throw new ArgumentOutOfRangeException(index.ToString(), value, "Field does not belong to allowed range");
			fields[index] = value;
		}

		/// <summary>
		/// Gets value of string field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <returns>Value of field.</returns>
		public string GetString(int index)
		{
			if (!fields.ContainsKey(index)) throw new ArgumentNullException(index.ToString(), "Field is empty");
			String value = Convert.ToString(fields[index]);
			// The outer quotes are removed, but doubled quotes inside are not collapsed, so this
			// does not reverse SetString. For example, a stored "a""b" comes back as a""b.
			if (value.StartsWith("\"") && value.EndsWith("\""))
				value = value.Substring(1, value.Length - 2);
			return value;
		}

		/// <summary>
		/// Gets value of string field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <param name="defaultValue">Default value used when field doesn't exist</param>
		/// <returns>Value of field.</returns>
		public string GetString(int index, string defaultValue)
		{
			if (!fields.ContainsKey(index)) return defaultValue;
			return GetString(index);
		}

		/// <summary>
		/// Gets value of string field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <param name="maxLength">Maximum length of string.</param>
		/// <returns>Value of field.</returns>
		public string GetString(int index, int maxLength)
		{
			string value = GetString(index);
			if (value.Length > maxLength) throw new ArgumentOutOfRangeException(index.ToString(), value, "Field is too long");
			return value;
		}

		/// <summary>
		/// Gets value of string field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <param name="defaultValue">Default value used when field doesn't exist</param>
		/// <param name="maxLength">Maximum length of string.</param>
		/// <returns>Value of field.</returns>
		public string GetString(int index, int maxLength, string defaultValue)
		{
			if (!fields.ContainsKey(index)) return defaultValue;
			return GetString(index, maxLength);
		}
		/// <summary>
		///   Sets the value.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <param name="val">Value of field.</param>
		public void SetString(int index, string val)
		{
			// Quotes are doubled and the value is wrapped in quotes. For example, a"b is stored as
			// "a""b". A null val throws here.
			val = val.Replace("\"", "\"\"");
			val = '"' + val + '"';
			fields[index] = val;
		}

		/// <summary>
		/// Sets value of string field.
		/// </summary>
		/// <param name="index">Index of field.</param>
		/// <param name="val">Value of field.</param>
		/// <param name="maxLength">Maximum length of string.</param>
		public void SetString(int index, string val, int maxLength)
		{
			if (val.Length > maxLength) throw new ArgumentOutOfRangeException(index.ToString(), val, "Field is too long");
			SetString(index, val);
		}

		/// <summary>
		///   Converts this instance to its string representation
		/// </summary>
		/// <returns><see cref="System.String"/> containing fields of this instance.</returns>
		public override String ToString()
		{
			return ToString(',');
		}

		/// <summary>
		///   Converts this instance to its string representation
		/// </summary>
		/// <returns><see cref="System.String"/> containing fields of this instance.</returns>
		public string ToString(char fieldDelimiter)
		{
			if (fields.Count == 0) return "";

			// The count is the highest index plus one, so gaps are written as empty fields between
			// delimiters.
			int lastField = (int)fields.GetKey(fields.Count - 1);
			return ToString(lastField + 1, fieldDelimiter);
		}

		/// <summary>
		///   Converts this instance to its string representation with specified minimum number of fields.
		/// </summary>
		/// <param name="count"></param>
		/// <returns><see cref="System.String"/> containing fields of this instance.</returns>
		public string ToString(int count)
		{
			return ToString(count, ',');
		}

		public string ToString(int count, char fieldDelimiter)
		{
			// construct line
			StringBuilder line = new StringBuilder();
			for (int i = 0; i < count; i++)
			{
				if (i > 0) line.Append(fieldDelimiter);
				// The invariant culture keeps decimals written with '.', whatever the current
				// culture is.
				if (fields.ContainsKey(i)) line.AppendFormat(CultureInfo.InvariantCulture, "{0}", fields[i]);
			}

			return line.ToString();
		}

		public static Record Parse(string line)
		{
			return Parse(line, ',');
		}

		/// <summary>
		/// The parser states are: 0 means the start of a field; 1 means unquoted text; 2 means
		/// inside quotes; 3 means spaces after unquoted text; 4 means a quote seen inside quotes (a
		/// close or an escape); 5 means after a closing quote. Quoted fields keep their quote
		/// characters, so GetString strips them later.
		/// </summary>
		public static Record Parse(string line, char fieldDelimiter)
		{
			Record record = new Record();

			// split line to fields
			StringBuilder field = new StringBuilder();
			int count = 0;
			int parseState = 0;
			for (int pos = 0; pos < line.Length; pos++)
				if (line[pos] == ' ')
				{
					switch (parseState)
					{
						// Once text is followed by a space, the field ends; any later non-space
						// character makes it throw. Leading spaces in state 0 are skipped.
						case 1:
							parseState = 3; break;
						case 2:
							field.Append(' '); break;
						case 4:
							parseState = 5;
							field.Append('"'); break;
					}
				}
				else if (line[pos] == '"')
					switch (parseState)
					{
						case 0:
							parseState = 2;
							field.Append('"'); break;
						case 1:
							throw new FormatException("Field contains illegal quote character");
						case 2:
							parseState = 4; break;
						case 3:
							throw new FormatException("Field contains illegal quote character");
						case 4:
							parseState = 2;
							field.Append('"'); break;
						case 5:
							throw new FormatException("Quoted field contains extra characters");
					}
				else if (line[pos] == fieldDelimiter)
					switch (parseState)
					{
						case 0:
							// A leading delimiter or an empty field such as "a,,b" leaves that field
							// empty, as ToString writes a gap.
							count++;
							break;
						case 2:
							field.Append(fieldDelimiter);
							break;
						case 1:
						case 3:
						case 5:
							parseState = 0;
							record[count++] = field.ToString();
							field.Length = 0;
							break;
						default:
							if (parseState == 4)
							{
								parseState = 0;
								field.Append('"');
								record[count++] = field.ToString();
								field.Length = 0;
							}
							break;
					}
				else
					switch (parseState)
					{
						case 0:
							parseState = 1;
							field.Append(line[pos]); break;
						case 1:
						case 2:
							field.Append(line[pos]); break;
						case 3:
						case 4:
						case 5:
							throw new FormatException("Quoted field contains extra characters");
					}
			switch (parseState)
			{
				case 1:
				case 3:
					break;
				default:
					if (parseState != 4 && parseState != 5)
						new FormatException("Unexpected end of line");
					break;
			}
			if (parseState == 4) field.Append('"');
			// The last field is always stored, even when it is empty, so "" parses to a record
			// with Count 1.
			record[count] = field.ToString();

			return record;
		}
	}
}
