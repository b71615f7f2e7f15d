/*
 * Programs a device's flash over a serial bootloader from an Intel HEX file, then checks the
 * result. WriteHexFileToApplicationMemory fills the shared FLASHMEMORY image and, block by block,
 * calls EraseFlashMemory, WriteFlashMemory and VerifyFlashMemory. Each of those three builds a
 * body of command byte, 24-bit little-endian address, a zero byte and a count, appends a CRC16 of
 * the body low byte first, puts DLE before any STX, ETX or DLE byte, and wraps the result in STX
 * and ETX. ReadResponse reads a reply up to its unescaped ETX, removes the escapes and can check
 * the CRC. LoadBootloaderInfo sets BOOTLOADER_START and BOOTLOADER_SIZE, which decide the blocks
 * the hex write skips, and VerifyCRCs compares device CRCs with the FLASHMEMORY image a prior hex
 * load left behind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Threading;

namespace GrassTrack.Serial_Classes
{
    public static class Bootloader //DO NOT CHANGE THIS CLASS
    {
        // Same code used in pic32mx-bootloader
        private static byte STX = 0x0F;
        private static byte ETX = 0x04;
        /// <summary>
        /// A DLE goes before any STX, ETX or DLE byte inside a frame body, so only the outer STX
        /// and ETX act as frame delimiters.
        /// </summary>
        private static byte DLE = 0x05;
        //-------------------

        private static byte CMD_RBI = 0;
        /// <summary>
        /// Each command code is the first body byte after STX; EraseFlashMemory and
        /// WriteFlashMemory accept a reply only if it echoes their code right after STX.
        /// </summary>
        private static byte CMD_RFM = 1;
        private static byte CMD_RCFM = 2;
        private static byte CMD_EFM = 3;
        private static byte CMD_WFM = 4;
        private static byte CMD_REP = 5;
        private static byte CMD_WEP = 6;
        private static byte CMD_WCF = 7;
        private static byte CMD_RAF = 8;

        /// <summary>
        /// Set by LoadBootloaderInfo as major plus minor/100, so version bytes 1 and 5 give 1.05.
        /// </summary>
        private static double BOOTLOADER_VERSION = 0;
        private static double BOOTLOADER_COMMANDMASK = 0;
        /// <summary>
        /// Both stay zero until LoadBootloaderInfo runs; a zero size makes the overlap test in
        /// WriteHexFileToApplicationMemory false for every block, so no block is skipped.
        /// </summary>
        private static int BOOTLOADER_SIZE = 0;
        private static uint BOOTLOADER_START = 0;

        private static UInt32 FLASHMEMORY_SIZE = 131072; //131072 Bytes
        /// <summary>
        /// Write and erase block sizes are equal, so the inner write loop runs once per erased
        /// block; 131072 / 64 gives 2048 blocks.
        /// </summary>
        private static UInt32 WRITE_FLASH_BLOCKSIZE = 64; // 64 bytes
        private static UInt32 ERASE_FLASH_BLOCKSIZE = 64; // 64 bytes
        private static UInt32 BOOTLOADER_END_GPR = 0xF60;

        /// <summary>
        /// Image built by WriteHexFileToApplicationMemory and read again by VerifyCRCs, so it is
        /// null until a hex file has been loaded.
        /// </summary>
        private static byte[] FLASHMEMORY;
        /// <summary>
        /// Cursor used only by VerifyCRCs while it walks the image in 64-byte chunks.
        /// </summary>
        private static UInt32 FLASHMEMORY_INDEX = 0;

        /// <summary>
        /// Percentage from 0 to 100, set after each finished block and read through
        /// FirmwareUpdateProgress.
        /// </summary>
        private static int updateProgress = 0;
        public static int FirmwareUpdateProgress()
        {
            return updateProgress;
        }

        /// <summary>
        /// Returned cast to int, so NONE is 0 and means success.
        /// </summary>
        public enum BOOTLOADER_ECODES { NONE, INVALID_HEX_RECORD_TYPE, ERASE, WRITE, VERIFY }

        /// <summary>
        /// Reads an Intel HEX file into FLASHMEMORY, then erases, writes and verifies each flash
        /// block that the file fills, leaving out the bootloader's own area. Returns a
        /// BOOTLOADER_ECODES value; a record type other than data, end of file or extended address
        /// returns before anything is erased.
        /// </summary>
        public static int WriteHexFileToApplicationMemory(string HexFile)
        {
            // Progress is reset before parsing, so a call that fails early leaves it at 0.
            updateProgress = 0;
            // Bytes the file does not set stay 0xFF, so a partly filled block is written with 0xFF
            // padding.
            FLASHMEMORY = Enumerable.Repeat((byte)0xFF, (int)FLASHMEMORY_SIZE).ToArray();
            // One flag per erase block (2048 of them); only flagged blocks are erased and written.
            bool[] blockFilled = new bool[FLASHMEMORY_SIZE / ERASE_FLASH_BLOCKSIZE];
            uint extendedAddress = 0;

            // Each record is :LLAAAATT<data>CC, with LL data bytes at address AAAA and record type TT.
            foreach (string line in System.IO.File.ReadLines(HexFile).Where(l => l.StartsWith(":")))
            {
                // After the colon, byte 0 is the data count, bytes 1 and 2 the big-endian address,
                // byte 3 the type and data starts at byte 4; an odd number of hex digits yields
                // null, and indexing it throws.
                byte[] record = ConvertHexStringToByteArray(line.Trim().Substring(1));
                byte recordType = record[3];
                if (recordType == 0x01) // end of file
                {
                    break;
                }
                if (recordType == 0x02 || recordType == 0x04) // extended segment or linear address
                {
                    // Type 04 shifts by 16 and type 02 by 4: type 04 with 00 01 gives 0x10000, and
                    // type 02 with 10 00 gives 0x10000 as well.
                    extendedAddress = (uint)((record[4] << 8) | record[5]) << (recordType == 0x02 ? 4 : 16);
                }
                else if (recordType == 0x00) // data
                {
                    // The base applies to every data record until the next address record: base
                    // 0x10000 plus record address 0x0100 gives 0x10100.
                    uint address = extendedAddress + (uint)((record[1] << 8) | record[2]);
                    // Bytes at or past FLASHMEMORY_SIZE are dropped: 16 bytes at 0x1FFF8 store
                    // only the first 8.
                    for (uint i = 0; i < record[0] && address + i < FLASHMEMORY_SIZE; i++)
                    {
                        FLASHMEMORY[address + i] = record[4 + i];
                        // The block index is the address divided by 64, so 0x1FFF8 marks block
                        // 2047.
                        blockFilled[(address + i) / ERASE_FLASH_BLOCKSIZE] = true;
                    }
                }
                else
                {
                    // Returns before any erase, with FLASHMEMORY already partly filled from
                    // earlier records.
                    return (int)BOOTLOADER_ECODES.INVALID_HEX_RECORD_TYPE;
                }
            }

            List<uint> blockAddresses = new List<uint>();
            for (uint block = 0; block < blockFilled.Length; block++)
            {
                uint address = block * ERASE_FLASH_BLOCKSIZE;
                // True when the block [address, address+64) overlaps [START, START+SIZE); with
                // START 0 and SIZE 0x800, blocks 0 to 31 are skipped.
                bool insideBootloader = address < BOOTLOADER_START + BOOTLOADER_SIZE && address + ERASE_FLASH_BLOCKSIZE > BOOTLOADER_START;
                if (blockFilled[block] && !insideBootloader)
                {
                    blockAddresses.Add(address);
                }
            }

            // Each block is erased as one page, then written and read back; the first failure
            // returns, and blocks already done stay programmed.
            for (int x = 0; x < blockAddresses.Count; x++)
            {
                if (EraseFlashMemory(blockAddresses[x], 1) != 0)
                {
                    return (int)BOOTLOADER_ECODES.ERASE;
                }
                for (uint offset = 0; offset < ERASE_FLASH_BLOCKSIZE; offset += WRITE_FLASH_BLOCKSIZE)
                {
                    uint address = blockAddresses[x] + offset;
                    // Copies the 64 bytes at this address out of the image; the same array is sent
                    // and then compared.
                    byte[] data = FLASHMEMORY.Skip((int)address).Take((int)WRITE_FLASH_BLOCKSIZE).ToArray();
                    if (WriteFlashMemory(address, data) != 0)
                    {
                        return (int)BOOTLOADER_ECODES.WRITE;
                    }
                    if (VerifyFlashMemory(address, data) != 0)
                    {
                        return (int)BOOTLOADER_ECODES.VERIFY;
                    }
                }
                // Integer percentage of blocks done: after the 3rd of 10 blocks it is 30.
                updateProgress = (x + 1) * 100 / blockAddresses.Count;
            }
            // Also reached when no block was filled, where the loop never divides by the zero
            // count.
            updateProgress = 100;
            return (int)BOOTLOADER_ECODES.NONE;
        }

        /// <summary>
        /// Up to three attempts, each clearing the buffers, sending three STX bytes and reading one
        /// byte back; an echoed STX means responsive. Any exception, such as a read timeout,
        /// returns false at once without a further attempt.
        /// </summary>
        public static bool IsResponsive()
        {
            for (int x = 0; x < 3; x++)
            {
                try
                {
                    SerialManager.ClearSerialBuffers();
                    Bootloader.Write(STX);
                    Bootloader.Write(STX);
                    Bootloader.Write(STX);
                    // Waits for the echo; with Write's own 50 ms pauses, one attempt lasts at
                    // least 250 ms.
                    System.Threading.Thread.Sleep(100);
                    if (GT_Manager.GrassMaster_SerialPort.ReadByte() == STX)
                    {
                        Console.WriteLine("GT: Bootloader is responsive.");
                        return true;
                    }
                }
                catch
                {
                    Console.WriteLine("GT: Bootloader is unresponsive.");
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Every send is followed by a 50 ms pause, which every caller inherits.
        /// </summary>
        private static void Write(params byte[] bytes)
        {
            GT_Manager.GrassMaster_SerialPort.Write(bytes, 0, bytes.Length);
            System.Threading.Thread.Sleep(50);
        }

        /// <summary>
        /// Returns 0 once the reply arrives with a matching CRC and 1 on no reply; only then are
        /// BOOTLOADER_SIZE, BOOTLOADER_VERSION and BOOTLOADER_START set.
        /// </summary>
        public static int LoadBootloaderInfo()
        {
            SerialManager.ClearSerialBuffers();
            Bootloader.Write(STX, CMD_RBI, 0, 0, ETX);
            byte[] response = ReadResponse(true);
            if (response == null)
            {
                Console.Write("GT: Bootloader information request FAILED.       Response timed out.");
                return 1;
            }

            // Indexes are into the unescaped reply, where index 0 is STX; size is little-endian,
            // so bytes 00 10 give 0x1000.
            BOOTLOADER_SIZE = (response[1] | (response[2] << 8));
            BOOTLOADER_VERSION = response[3] + ((response[4]) / 100.0);
            // Bytes 7 to 9 form a 24-bit little-endian address, so 00 00 01 gives 0x10000.
            BOOTLOADER_START = (uint)(response[7] | response[8] << 8 | response[9] << 16); // Combines the address bytes to get the address
            Console.WriteLine("GT: Bootloader information request successful.");
            return 0;
        }

        /// <summary>
        /// Reads one byte at a time until an unescaped ETX, removes the escaping DLEs, and with
        /// CheckCRCs compares the CRC16 of the body with the two bytes before ETX. Returns null on
        /// any read exception or CRC mismatch, which callers report as no response.
        /// </summary>
        private static byte[] ReadResponse(bool CheckCRCs)
        {
            List<byte> sequence = new List<byte>();
            bool Sequence_done = false;
            while (!Sequence_done)
            {
                try
                {
                    sequence.Add((byte)GT_Manager.GrassMaster_SerialPort.ReadByte());
                }
                catch (Exception ex)
                {
                    return null;
                }

                // A frame needs at least two bytes, so an ETX read as the very first byte is kept
                // as data.
                if (sequence.Count > 1)
                {
                    // An ETX is escaped only by an odd run of DLEs before it: DLE DLE is an
                    // escaped DLE data byte, and an ETX after it ends the frame.
                    int precedingDLEs = 0;
                    for (int x = sequence.Count - 2; x >= 0 && sequence[x] == DLE; x--)
                    {
                        precedingDLEs++;
                    }
                    if (sequence[sequence.Count - 1] == ETX && precedingDLEs % 2 == 0)
                    {
                        Sequence_done = true;
                    }
                }
            }

            // Removing index x-1 shifts the list left, so the byte after an escaped byte is not
            // examined at its new position; it is still read as the next byte's predecessor, so
            // escaped bytes in a row are all unescaped.
            for (int x = 0; x < sequence.Count; x++)
            {
                // Only STX, ETX and DLE can be escaped; a DLE in front of any other byte is kept.
                if (sequence[x] == STX || sequence[x] == ETX || sequence[x] == DLE)
                {
                    if (x > 0)
                    {
                        if (sequence[x - 1] == DLE)
                        {
                            sequence.RemoveAt(x - 1);
                        }
                    }
                }
            }

            if (CheckCRCs)
            {
                List<byte> payload = new List<byte>(sequence); //need to remove the two crc bytes and ETX byte, and STX at start of sequence.          
                // Drops the last three bytes, CRC low, CRC high and ETX: a 9-byte frame loses
                // indexes 6 to 8. A frame under four bytes makes this throw.
                payload.RemoveRange(payload.Count - 1 - 2, 3);
                payload.RemoveAt(0);
                ushort calculated_crc = CRC.crc16(payload.ToArray());
                // The CRC arrives low byte first, so 0x34 then 0x12 is 0x1234.
                int received_crc = sequence[(sequence.Count - 1) - 2] + sequence[(sequence.Count - 1) - 1] * 256;

                if (calculated_crc != received_crc)
                {
                    Console.WriteLine("GT: Bootloader response error --> The calculated CRC and the received CRC of the bootloader response packet do not match.");
                    return null;
                }
            }
            return sequence.ToArray();
        }

        /// <summary>
        /// Erases PAGESL pages of 64 bytes from ADDRESS; returns 0 only for a reply of STX,
        /// CMD_EFM, two more bytes and ETX, otherwise 1.
        /// </summary>
        public static int EraseFlashMemory(UInt32 ADDRESS, byte PAGESL)
        {
            List<byte> packet = new List<byte>();
            byte ADDR0 = (byte)ADDRESS;
            byte ADDR1 = (byte)(ADDRESS >> 8);
            byte ADDR2 = (byte)(ADDRESS >> 16);

            packet.Add(CMD_EFM);
            packet.Add(ADDR0);
            packet.Add(ADDR1);
            packet.Add(ADDR2);
            packet.Add(0x0);
            packet.Add(PAGESL);

            // The CRC covers the unescaped body without STX, the same span ReadResponse checks on
            // replies.
            ushort calculated_crc = CRC.crc16(packet.ToArray());

            packet.Add((byte)(calculated_crc & 0xFF));
            packet.Add((byte)(calculated_crc >> 8));

            // Escape positions are collected first and shifted by the number of DLEs already
            // inserted (escapePositions[x]+x), so each DLE lands directly before its original byte.
            List<int> escapePositions = new List<int>();
            for (int x = 0; x < packet.Count; x++)
            {
                if (packet[x] == STX || packet[x] == ETX || packet[x] == DLE)
                {
                    escapePositions.Add(x);
                }
            }
            
            // Example: special bytes at 2 and 5 get DLEs inserted at 2 and then 6, since the first
            // insert pushed the second byte to index 6.
            for (int x = 0; x < escapePositions.Count(); x++)
            {
                packet.Insert(escapePositions[x] + x, DLE);
            }

            // Added after escaping, so these two stay unescaped delimiters.
            packet.Insert(0, STX);
            packet.Add(ETX);

            // The address is logged high byte first, unlike its order in the packet.
            Console.Write("GT: Bootloader ERASING FLASH MEMORY AT 0x" + BitConverter.ToString(new byte[] { ADDR2, ADDR1, ADDR0 }) + " (" + (PAGESL * (ERASE_FLASH_BLOCKSIZE)) + " bytes) : ");
            // Clears stale bytes so they are not read as this command's reply.
            SerialManager.ClearSerialBuffers();
            Bootloader.Write(packet.ToArray());

            byte[] response = ReadResponse(true);

            if (response == null)
            {
                Console.Write("FAILED!!!" + "            NO RESPONSE          " + "TIMED OUT\n");
                return 1;
            }
            // Indexes 0, 1 and 4 fit a five-byte unescaped reply: STX, echoed command, two CRC
            // bytes, ETX.
            if (response[0] == STX && response[1] == CMD_EFM && response[4] == ETX)
            {
                Console.Write("SUCCESSFUL\n");
                return 0;
            }
            else
            {
                Console.Write("FAILED!!!" + "     Bootloader did not respond as expected. CMD_EFM\n");
                return 1;
            }
        }

        public static int WriteFlashMemory(UInt32 ADDRESS, byte[] DATA)
        {
            // Rounded up to whole 64-byte pages: 64 bytes give 1 and 65 give 2.
            byte PAGESL = (byte)System.Math.Ceiling((DATA.Length / (float)WRITE_FLASH_BLOCKSIZE));
            List<byte> packet = new List<byte>();

            packet.Add(CMD_WFM);
            packet.Add((byte)(ADDRESS));
            packet.Add((byte)(ADDRESS >> 8));
            packet.Add((byte)(ADDRESS >> 16));
            packet.Add(0x0);
            packet.Add(PAGESL);

            // Data is part of the CRC and is escaped along with the rest of the body.
            foreach (byte b in DATA) { packet.Add(b); }

            ushort calculated_crc = CRC.crc16(packet.ToArray());

            packet.Add((byte)(calculated_crc & 0xFF));
            packet.Add((byte)(calculated_crc >> 8));

            List<int> escapePositions = new List<int>();
            for (int x = 0; x < packet.Count; x++)
            {
                if (packet[x] == STX || packet[x] == ETX || packet[x] == DLE)
                {
                    escapePositions.Add(x);
                }
            }

            for (int x = 0; x < escapePositions.Count(); x++)
            {
                packet.Insert(escapePositions[x] + x, DLE);
            }

            packet.Insert(0, STX);
            packet.Add(ETX);

            // Logs the size as PAGESL*64, which can exceed the actual data length.
            Console.Write("GT: Bootloader WRITING FLASH MEMORY AT 0x" + BitConverter.ToString(new byte[] { (byte)(ADDRESS >> 16), (byte)(ADDRESS >> 8), (byte)ADDRESS }) + " (" + PAGESL * WRITE_FLASH_BLOCKSIZE + " bytes) : ");
            SerialManager.ClearSerialBuffers();
            Bootloader.Write(packet.ToArray());

            byte[] response = ReadResponse(true);

            if (response == null)
            {
                Console.Write("FAILED!!!" + "            NO RESPONSE          " + "TIMED OUT\n");
                return 1;
            }
            if (response[0] == STX && response[1] == CMD_WFM && response[4] == ETX)
            {
                Console.Write("SUCCESSFUL\n");
                return 0;
            }
            else
            {
                Console.Write("FAILED!!!" + "     Bootloader did not respond as expected. CMD_WFM\n");
                return 1;
            }
        }

        /// <summary>
        /// Reads back bytesToCompare.Length bytes at ADDRESS and compares them word by word,
        /// printing both sides; returns 1 on no reply or any mismatch, 0 otherwise.
        /// </summary>
        public static int VerifyFlashMemory(UInt32 ADDRESS, byte[] bytesToCompare)
        {
            List<byte> packet = new List<byte>();

            packet.Add(CMD_RFM);
            packet.Add((byte)(ADDRESS));
            packet.Add((byte)(ADDRESS >> 8));
            packet.Add((byte)(ADDRESS >> 16));
            packet.Add(0x0);
            // The byte count is 16-bit little-endian: 64 gives 0x40, 0x00.
            packet.Add((byte)(bytesToCompare.Length & 0xFF));
            packet.Add((byte)((bytesToCompare.Length >> 8) & 0xFF));

            ushort calculated_crc = CRC.crc16(packet.ToArray());

            packet.Add((byte)(calculated_crc & 0xFF));
            packet.Add((byte)(calculated_crc >> 8));

            List<int> escapePositions = new List<int>();
            for (int x = 0; x < packet.Count; x++)
            {
                if (packet[x] == STX || packet[x] == ETX || packet[x] == DLE)
                {
                    escapePositions.Add(x);
                }
            }

            for (int x = 0; x < escapePositions.Count(); x++)
            {
                packet.Insert(escapePositions[x] + x, DLE);
            }

            packet.Insert(0, STX);
            packet.Add(ETX);

            Console.Write("GT: Bootloader VERIFYING FLASH MEMORY AT 0x" + BitConverter.ToString(new byte[] { (byte)(ADDRESS >> 16), (byte)(ADDRESS >> 8), (byte)ADDRESS }) + " (" + bytesToCompare.Length + " bytes): \nExpected:\n");
            // Expected bytes print as 16-bit words, high byte first, one address line per 16
            // bytes, so the length must be even.
            for (int x = 0; x < bytesToCompare.Count(); x += 2)
            {
                if (x % 16 == 0)
                {
                    Console.Write("\n" + BitConverter.ToString(new byte[] { (byte)((ADDRESS + x) >> 16), (byte)((ADDRESS + x) >> 8), (byte)(ADDRESS + x) }) + ": ");
                }
                Console.Write(BitConverter.ToString(bytesToCompare, x + 1, 1) + BitConverter.ToString(bytesToCompare, x, 1) + "  ");
            }
                    
            Bootloader.Write(packet.ToArray());
            // Gives the device 400 ms before the first read.
            System.Threading.Thread.Sleep(400);

            // A null response is read again, up to numTries attempts in all.
            int numTries = 5;
            byte[] response = new byte[0];

            // Stops at the first non-null reply; only the fifth null gives up.
            for (int x = 0; x != numTries; x++)
            {
                response = ReadResponse(true);
                if (response == null && x == numTries - 1)
                {
                    Console.Write("\nFAILED!!!" + "            NO RESPONSE          " + "TIMED OUT\n");
                    return 1;
                }
                if (response != null) { break; }
            }

            // Strips STX at the front, then ETX and the two CRC bytes at the end, leaving only the
            // data read back.
            List<byte> responseList = response.ToList<byte>();
            responseList.RemoveAt(0);
            responseList.RemoveAt(responseList.Count - 1);
            responseList.RemoveAt(responseList.Count - 1);
            responseList.RemoveAt(responseList.Count - 1);
            // ReadResponse has already taken out the DLEs that escaped STX, ETX and DLE bytes in
            // the data, so what is left is compared as it is.

            bool printMismatchChars = false;

            Console.Write("\n\nReceived:");
            for (int x = 0; x < responseList.Count(); x += 2)
            {
                if (x % 16 == 0)
                {
                    Console.Write("\n" + BitConverter.ToString(new byte[] { (byte)((ADDRESS + x) >> 16), (byte)((ADDRESS + x) >> 8), (byte)(ADDRESS + x) }) + ": ");
                }

                // Compares both bytes of each 16-bit word.
                if (bytesToCompare[x] != responseList[x] || bytesToCompare[x + 1] != responseList[x + 1])
                {
                    Console.Write("[");
                    // A mismatched word prints in brackets, high byte then low, so it stands out
                    // beside the expected dump.
                    if (x + 1 < responseList.Count()) { Console.Write(BitConverter.ToString(responseList.ToArray(), x + 1, 1)); } // DO NOT SWAP BYTE ORDER SO CAN SEE DIFFS
                    Console.Write(BitConverter.ToString(responseList.ToArray(), x, 1) + "] ");
                    printMismatchChars = true;
                }
                else
                {
                    Console.Write(BitConverter.ToString(responseList.ToArray(), x + 1, 1) + BitConverter.ToString(responseList.ToArray(), x, 1) + "  ");
                }
            }
            Console.WriteLine();

            // Every word is printed before the result is decided.
            if (printMismatchChars)
            {
                return 1;
            }
            else
            {
                Console.Write("SUCCESSFUL\n\n");
                return 0;
            }
        }

        /// <summary>
        /// Sends CMD_RCFM and compares each two-byte CRC in the reply with the CRC16 of the
        /// matching 64-byte chunk of FLASHMEMORY; returns 1 on no reply or the first mismatch.
        /// </summary>
        public static int VerifyCRCs()
        {
            List<byte> packet = new List<byte>() { CMD_RCFM, 0x0, 0x0, 0x0, 0x0, 0xF4, 0x7 };
            ushort calculated_crc = CRC.crc16(packet.ToArray());

            packet.Add((byte)(calculated_crc & 0xFF));
            packet.Add((byte)(calculated_crc >> 8));

            // The body goes out without DLE escaping, unlike the erase, write and verify packets.
            packet.Insert(0, STX);
            packet.Add(ETX);

            SerialManager.ClearSerialBuffers();
            Bootloader.Write(packet.ToArray());

            Console.Write("GT: Bootloader VERIFYING CRCS OF FLASH MEMORY : ");

            // The CRC check is off, so every byte between STX and ETX is taken as CRC data.
            byte[] response = ReadResponse(false);
            if (response == null)
            {
                Console.Write("FAILED!!!" + "            NO RESPONSE          " + "TIMED OUT\n");
                return 1;
            }
            List<byte> crcs = response.ToList<byte>();
            crcs.RemoveAt(0);
            crcs.RemoveAt(crcs.Count - 1);
            List<uint> deviceCRCs = new List<uint>();                       //generated with serial bytes from bootloader
            for (int x = 0; x < crcs.Count; x++)
            {
                if (((x + 1) % 2) == 0) //remainder is zero, 2's list
                {
                    // Pairs are low byte then high: 0x34 at x-1 and 0x12 at x give 0x1234; an odd
                    // trailing byte is ignored.
                    deviceCRCs.Add(crcs[x] * 256u + crcs[x - 1]);
                }
            }
            List<uint> generatedCRCs = new List<uint>();                    //generated with flash memory
            FLASHMEMORY_INDEX = 0;
            // 131072 / 64 gives 2048 chunk CRCs from the image the last hex load built.
            while (FLASHMEMORY_INDEX < FLASHMEMORY.Length)
            {
                List<byte> data = FLASHMEMORY.ToList<byte>().GetRange((int)FLASHMEMORY_INDEX, (int)WRITE_FLASH_BLOCKSIZE);
                generatedCRCs.Add(CRC.crc16(data.ToArray()));
                FLASHMEMORY_INDEX += WRITE_FLASH_BLOCKSIZE;
            }

            // Only as many chunks as the device returned are compared.
            for (int x = 0; x < deviceCRCs.Count; x++)
            {
                if (deviceCRCs[x] != generatedCRCs[x])
                {
                    Console.Write("FAILED!!!" + "            CRC MISMATCH OCCURED\n");
                    return 1;
                }
            }
            Console.Write("SUCCESSFUL\n");
            return 0;
        }

        /// <summary>
        /// Sends STX, CMD_RAF, CRC low, CRC high and ETX without reading a reply; returns 1 only if
        /// the write throws.
        /// </summary>
        public static int StartApplicationFirmware()
        {
            try
            {
                ushort calculated_crc = CRC.crc16(new byte[] { CMD_RAF });
                Bootloader.Write(STX, CMD_RAF, (byte)(calculated_crc & 0xFF), (byte)(calculated_crc >> 8), ETX);
            }
            catch
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Two hex digits per byte, so "0A1B" gives 0x0A, 0x1B; an odd length returns null, and a
        /// non-hex digit makes byte.Parse throw.
        /// </summary>
        public static byte[] ConvertHexStringToByteArray(string hexString)
        {
            if (hexString.Length % 2 != 0)
            {
                return null;
            }

            byte[] data = new byte[hexString.Length / 2];
            for (int index = 0; index < data.Length; index++)
            {
                string byteValue = hexString.Substring(index * 2, 2);
                data[index] = byte.Parse(byteValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }

            return data;
        }
    }
}
