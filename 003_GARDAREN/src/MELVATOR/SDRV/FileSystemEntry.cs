/*
 * Holds a name and a FileSystemEntryType and converts them to and from a Record line, with field 0
 * as the name and field 1 as the type's integer value.
 */
using System;
using GARDAREN.MELVATOR.Common;

namespace GARDAREN.MELVATOR.SDRV
{
	internal class FileSystemEntry : DataObject
	{
		public FileSystemEntry()
		{
		}

		private string name;
		
		public string Name
		{
			get { return name;  }
			set 
			{ 
				// Rejects null and names longer than 235 characters; both exceptions derive from
				// ArgumentException, so Parse turns them into a FormatException carrying the line.
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				if(value.Length > 235)
				{
					throw new  ArgumentOutOfRangeException();
				}
				name = value;
			}
		}

		private FileSystemEntryType type;
		
		public FileSystemEntryType Type
		{
			get { return type;  }
			set 
			{ 
				type = value;
			}
		}

		public override string ToString()
		{
			Record record = new Record();
			
			record.SetString(0, Name);
			record.SetInteger(1, (int)Type);

			return record.ToString();
		}

		public static FileSystemEntry Parse(string line)
		{
			FileSystemEntry entry = new FileSystemEntry();
			try
			{
				Record record = Record.Parse(line);

				// Fields beyond the first two are ignored, and the integer cast to the enum is not
				// range-checked, so any number is accepted as a type.
				if(record.Count < 2)
				{
					throw new FormatException("FileSystemEntry record must have at least 2 fields");
				}

				entry.Name = record.GetString(0);
				entry.Type =  (FileSystemEntryType)record.GetInteger(1);
			}
			catch(ArgumentException e)
			{
				throw new FormatException("Line cannot be parsed to a FileSystemEntry record: " + line, e);
			}
			catch(FormatException e)
			{
				throw new FormatException("Line cannot be parsed to a FileSystemEntry record: " + line, e);
			}
			return entry;
		}
	}
}
