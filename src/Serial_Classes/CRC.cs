using System;
using System.Linq;

namespace GrassTrack.Serial_Classes
{
    internal static class CRC
    {
        /// <summary>
        /// Updates a 16-bit CRC with one byte using byte-swap and shift-xor steps, with no lookup
        /// table.
        /// </summary>
        public static UInt16 crc_calculate_byte(UInt16 crc, byte data)
        {
            //from: http://www.avrfreaks.net/forum/need-help-crc-calculation-routine-avr-code
            //CRC here is calculated for the given byte (data) and passed crc
            crc = (ushort)(((crc >> 8) & 0xff) | ((crc << 8) & 0xff00)); // swap bytes
            crc ^= data;
            crc ^= (ushort)((crc & 0xff) >> 4);
            crc ^= (ushort)((crc << 8) << 4);
            crc ^= (ushort)(((crc & 0xff) << 4) << 1);

            return crc;
        }
        /// <summary>
        /// Starts from 0 with no final xor. The loop counter is UInt16, so input longer than 65535
        /// bytes would never end the loop.
        /// </summary>
        public static UInt16 crc16(byte[] data_p) //parameter is bytes to calculate crc for
        {
            UInt16 i;
            UInt16 crc = 0;

            for (i = 0; i < data_p.Length; i++)
            {
                crc = crc_calculate_byte(crc, data_p[i]);
            }

            return crc;
        }
    }
}
