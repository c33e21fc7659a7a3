/*
 * Builds a six-field Record line for a report over a date range, in the order Report, Command,
 * Type, Start, End, PrintToFile.
 */
using System;
using GARDAREN.MELVATOR.Common;

namespace GARDAREN.MELVATOR.SDRV
{
	internal class FiscalReportByDateEntry : DataObject
	{
		public FiscalReportByDateEntry()
		{
		}

		private int command{get;set;}
		
		public int Command
		{
			get { return command; }
			set
			{
				// Only 50 and 52 are stored; any other value throws and leaves the previous
				// command.
				switch(value)
				{
					case 50:
					case 52:
						command = value;
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		private const int Report = 16; 
		private const int Type = 1;

		private string start;
		
		public string Start
		{
			get { return start;  }
			set 
			{ 
				// ParseExact is called only to validate; a value not in yyyy.MM.dd form throws
				// FormatException, and null throws ArgumentNullException, before assignment, so
				// the old value stays.
				DateTime.ParseExact(value, "yyyy.MM.dd",null);
				start = value;
			}
		}

		private string end;
		
		public string End
		{
			get { return end;  }
			set 
			{ 
				DateTime.ParseExact(value, "yyyy.MM.dd",null);
				end = value;
			}
		}

		public bool PrintToFile;

		public override string ToString()
		{
			Record record = new Record();
			record.SetInteger(0, Report);
			record.SetInteger(1, Command);
			record.SetInteger(2, Type);
			record.SetString(3, Start);
			record.SetString(4, End);
			record.SetBoolean(5, PrintToFile);

			return record.ToString();
		}
	}
}
