/*
 * Holds a fiscal report's fields and serialises them into a seven-slot Record. Command accepts
 * only the report code.
 */
using System;

using GARDAREN.MELVATOR.Common;

namespace GARDAREN.MELVATOR.SDRV
{
    class FiscalReport : DataObject
    {
        /// <summary>
        /// Written to slot 0 as the record kind, and the only value Command accepts.
        /// </summary>
        const Int32 Report = 0x00000010;

        const Int32 Type = 0;

        private Int32 command { get; set; }

        public Int32 Command
        {
            get { return command; }
            set
            {
                // Any other value throws, so setting 0x11 raises ArgumentOutOfRangeException.
                // Until Command is assigned, it stays 0.
                if (value != Report)
                {
                    throw new ArgumentOutOfRangeException();
                }
                else
                {
                    command = value;
                }
            }
        }

        public Int32 ReceiptNumber { get; set; }

        public Int32 Result { get; set; }

        public string FisRegId { get; set; }

        public string FisSerId { get; set; }

        public override string ToString()
        {
            Record record = new Record();

            // Slot order is fixed: kind, command, type, receipt number, the two id strings, then
            // result.
            record.SetInteger(0, Report);
            record.SetInteger(1, Command);
            record.SetInteger(2, Type);
            record.SetInteger(3, ReceiptNumber);
            record.SetString(4, FisRegId);
            record.SetString(5, FisSerId);
            record.SetInteger(6, Result);

            return record.ToString();
        }
    }
}
