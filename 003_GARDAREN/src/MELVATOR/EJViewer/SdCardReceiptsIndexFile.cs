using System;
using System.Collections.Generic;
using System.IO;

namespace GARDAREN.MELVATOR.EJViewer
{
    /// <summary>
    /// Receipts index file of a Polish SD journal card: one 20-byte row per card the register has
    /// used. A row holds, little-endian, the card number (2 bytes), the open and the close time
    /// (6 bytes each: year from 2000, month, day, hour, minute, second; all zero while the card is
    /// open), the last Z report number (2 bytes) and the last receipt number (4 bytes).
    /// </summary>
    public class SdCardReceiptsIndexFile
    {
        private const int RowLength = 20;

        public class DataObject
        {
            public int SdCardNo;
            public DateTime SDopenDateTime;
            public DateTime SDcloseDateTime;
            public int LastZReportNo;
            public int LastReceiptNo;
        }

        public DataObject[] Data { get; private set; }

        public SdCardReceiptsIndexFile(string path)
        {
            byte[] bytes = File.ReadAllBytes(path);
            List<DataObject> rows = new List<DataObject>();
            for (int i = 0; i + RowLength <= bytes.Length; i += RowLength)
            {
                rows.Add(new DataObject
                {
                    SdCardNo = BitConverter.ToUInt16(bytes, i),
                    SDopenDateTime = ReadDateTime(bytes, i + 2),
                    SDcloseDateTime = ReadDateTime(bytes, i + 8),
                    LastZReportNo = BitConverter.ToUInt16(bytes, i + 14),
                    LastReceiptNo = BitConverter.ToInt32(bytes, i + 16)
                });
            }
            Data = rows.ToArray();
        }

        /// <summary>
        /// The year stays as stored (24 for 2024); all zero bytes give DateTime.MinValue.
        /// </summary>
        private static DateTime ReadDateTime(byte[] bytes, int offset)
        {
            if (bytes[offset + 1] == 0)
                return DateTime.MinValue;
            return new DateTime(bytes[offset], bytes[offset + 1], bytes[offset + 2], bytes[offset + 3], bytes[offset + 4], bytes[offset + 5]);
        }
    }
}
