/*
 * Uses the same six-field Record layout as FiscalReportByDateEntry, but Start and End are numbers
 * instead of dates.
 */
using System;
using GARDAREN.MELVATOR.Common;

namespace GARDAREN.MELVATOR.SDRV
{
	internal class FiscalReportByNumEntry : DataObject
	{
		public FiscalReportByNumEntry()
		{			
		}

		private int command{get;set;}
		
		public int Command
		{
			get { return command; }
			set
			{
				// Only 50 and 52 are accepted; other values throw and keep the previous one, and a
				// Command never set is written as 0.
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

		private int start;
		
		public int Start
		{
			get { return start;  }
			set 
			{ 
				// The range 0 to 9999 is inclusive, so 9999 is kept while 10000 or -1 throws
				// ArgumentOutOfRangeException.
				if(value < 0 || value > 9999)
				{
					throw new ArgumentOutOfRangeException();
				}
				start = value;
			}
		}

		private int end;
		
		public int End
		{
			get { return end;  }
			set 
			{ 
				if(value < 0 || value > 9999)
				{
					throw new ArgumentOutOfRangeException();
				}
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
			record.SetInteger(3, Start);
			record.SetInteger(4, End);
			record.SetBoolean(5, PrintToFile);

			return record.ToString();
		}
	}
}
