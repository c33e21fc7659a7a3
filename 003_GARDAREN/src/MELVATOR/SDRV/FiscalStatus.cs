/*
 * Carries a device status as seven Record fields in a fixed order. ToString writes them, and Parse
 * reads them back from a line, as FromFile does with the first line of a file. Parse also derives
 * two flags from the mode and transaction fields, and ToString does not write these flags.
 */
using System;
using System.IO;
using System.Text;
using GARDAREN.MELVATOR.Common;

namespace GARDAREN.MELVATOR.SDRV
{
	public class FiscalStatus
	{
		public const int FieldCount = 7;
		
		public FiscalStatus()
		{		
		}

		public int EcrErrorStatus{set; get;}
		public int EcrErrorCode{set;get;}
		public string EcrErrorMessage{set;get;}
		public int EcrKeylockState{set;get;}
		public int FiscalModeStatus{set;get;}
		public int TransactionStatus{set;get;}
		public int CurrentOrLastReceiptNumber{set;get;}

		/// <summary>
		/// Private setters mean only Parse sets these flags, so assigning FiscalModeStatus or
		/// TransactionStatus directly leaves them unchanged.
		/// </summary>
		public bool IsInFiscalMode {get; private set;}
		public bool IsReceiptStarted{get; private set;}

		public override string ToString()
		{
			Record record = new Record();
			record.SetInteger(0, this.EcrErrorStatus);
			record.SetInteger(1, this.EcrErrorCode);
			record.SetString(2, this.EcrErrorMessage);
			record.SetInteger(3, this.EcrKeylockState);
			record.SetInteger(4, this.FiscalModeStatus);
			record.SetInteger(5, this.TransactionStatus);
			record.SetInteger(6, this.CurrentOrLastReceiptNumber);
			return record.ToString(FieldCount);
		}

		private const string ParseFormatError = "Line cannot be parsed to a FiscalStatus record: {0}";

		public static FiscalStatus Parse(string line)
		{
			FiscalStatus fiscalStatus = new FiscalStatus();
			string formatError = String.Format(ParseFormatError, line);
			try
			{
				Record record = Record.Parse(line);			

				// This FormatException is not caught below, so it propagates without the offending
				// line; only ArgumentException and OverflowException are wrapped with it.
				if(record.Count < FieldCount)
				{
					throw new FormatException(String.Format("Line should contains at least {0} fields", FieldCount));
				}

				fiscalStatus.EcrErrorStatus = (int)record.GetInteger(0);				
				fiscalStatus.EcrErrorCode = (int)record.GetInteger(1);
				fiscalStatus.EcrErrorMessage =  record.GetString(2);
				fiscalStatus.EcrKeylockState = (int)record.GetInteger(3);
				fiscalStatus.FiscalModeStatus = (int)record.GetInteger(4);
				fiscalStatus.TransactionStatus = (int)record.GetInteger(5);
				fiscalStatus.CurrentOrLastReceiptNumber = (int)record.GetInteger(6);
				// Any positive value counts: a mode field of 0 gives false, and 1 or 2 gives true;
				// the transaction field follows the same rule.
				fiscalStatus.IsInFiscalMode = record.GetInteger(4) > 0;
				fiscalStatus.IsReceiptStarted = record.GetInteger(5) > 0;
			}
			catch(ArgumentException e)
			{
				throw new FormatException(formatError, e);
			}
			catch(OverflowException e)
			{
				throw new FormatException(formatError, e);
			}

			return fiscalStatus;
		}

		public static FiscalStatus FromFile(string filePath, Encoding encoding)
		{
			// The third argument lets a byte order mark override the given encoding; only the
			// first line is read, and an empty file returns null.
			using (StreamReader f = new StreamReader(filePath, encoding, true))
			{		
				string line = f.ReadLine();
				if(line == null)
				{
					return null;
				}
				return Parse(line);
			}
		}
	}
}
