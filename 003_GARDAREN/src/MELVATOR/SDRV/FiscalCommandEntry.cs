/*
 * Writes a one-field Record whose field 0 is the FiscalCommand value as an integer.
 */
using GARDAREN.MELVATOR.Common;

namespace GARDAREN.MELVATOR.SDRV
{
	internal class FiscalCommandEntry : DataObject
	{
		public FiscalCommandEntry()
		{
		}

		public FiscalCommand Command{get;set;}
	
		public override string ToString()
		{
			Record record = new Record();
			record.SetInteger(0, (int)Command);

			return record.ToString();
		}
	}
}
