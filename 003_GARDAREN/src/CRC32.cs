/*
 * Computes a reflected CRC-32 over byte arrays in one static running value shared by all callers.
 * Start builds the table once and resets the value, Append folds in bytes, and Finish returns the
 * result, so calls go in that order, one checksum at a time.
 */
using System;

namespace GARDAREN 
{
    internal class CRC32
    {
        private const UInt32 CRC32_POLYNOMIAL = 0x04c11db7;
        private static readonly UInt32[] m_Table = new UInt32[256];

        private static UInt32 crc; 
        static bool m_intialized;
        
        private static void Initialize()
        {
            for (UInt32 i = 0; i <= 0xFF; i++)
            {
                // Reflecting the index, shifting MSB-first, then reflecting back yields the table
                // for the LSB-first update in Append.
                m_Table[i] = Reflect(i, 8) << 24;
                for (int j = 0; j < 8; j++)
                    m_Table[i] = (m_Table[i] << 1) ^ ((m_Table[i] & 0x80000000u) > 0 ? CRC32_POLYNOMIAL : 0);
                m_Table[i] = Reflect(m_Table[i], 32);
            }
        }

        /// <summary>
        /// Reverses the low bitCount bits, e.g. Reflect(1, 8) gives 0x80.
        /// </summary>
        private static UInt32 Reflect(UInt32 inValue, int bitCount)
        {
            UInt32 retval = 0;

            for (int i = 1; i < (bitCount + 1); i++)
            {
	            if ((inValue & 1) != 0)
		            retval |= (uint)(1 << (bitCount -i));
                inValue >>= 1;
            }
            return retval;
        }


        internal static void Start()
        {
            if (!m_intialized)
            {
                Initialize();
                m_intialized = true;
            }
	        crc = 0xffffffff;
        }

        internal static void Append(byte[] data)
        {
	        foreach (byte b in data) 
	        {
		        crc = (crc >> 8) ^ m_Table[(crc & 0xff) ^ b];
	        }
        }

        internal static UInt32 Finish()
        {
	        return crc ^ 0xffffffff;
        }        
    }
}
