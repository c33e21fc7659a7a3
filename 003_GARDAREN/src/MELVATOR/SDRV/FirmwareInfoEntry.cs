/*
 * Parses a Record line for DataObject.ReadFromFile, keeping only the Ecr and Country fields.
 */
using System;
using GARDAREN.MELVATOR.Common;

namespace GARDAREN.MELVATOR.SDRV
{
	internal class FirmwareInfoEntry : DataObject
	{
		string Version;
		public string Ecr;
		string country;
		string Date;
		string Time;
		string Revision;

		public string Country
		{
			get { return country;  }
			set 
			{ 
				// Null and values longer than 235 characters are rejected, and Parse reports
				// either case as a FormatException with the line.
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				if(value.Length > 235)
				{
					throw new  ArgumentOutOfRangeException();
				}
				country = value;
			}
		}

		public override string ToString()
		{
			Record record = new Record();
			return record.ToString();
		}

		public static FirmwareInfoEntry Parse(string line)
		{
			FirmwareInfoEntry entry = new FirmwareInfoEntry();
			try
			{
				Record record = Record.Parse(line);

				// A line needs at least seven fields even though only fields 1 and 2 are read;
				// fields 0 and 3 to 6 are skipped.
				if(record.Count < 7)
				{
					throw new FormatException("FirmwareInfoEntry record must have 7 fields");
				}

				entry.Ecr= record.GetString(1);
				entry.Country= record.GetString(2);
			}
			catch(ArgumentException e)
			{
				throw new FormatException("Line cannot be parsed to a FirmwareInfoEntry record: " + line, e);
			}
			catch(FormatException e)
			{
				throw new FormatException("Line cannot be parsed to a FirmwareInfoEntry record: " + line, e);
			}
			return entry;
		}
	}
}
