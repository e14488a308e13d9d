// Stand-in for a PC/SC card reader holding a MIFARE Classic 1K card (a device; no reader here).
// One reader, "PC/SC Stand-in Reader 0". The card lying on it is a 1024-byte image file: the path
// in the environment variable MIFARE_CARD, else MiFareCard.bin in the current directory. No file,
// no card (put a card on the reader by creating the file; a shorter or empty file is a blank card
// with factory sector trailers, key A FF FF FF FF FF FF). Blocks are 16 bytes, 4 per sector; the
// last block of each sector is its trailer, whose first 6 bytes are key A. A block is read or
// written only after Authenticate with its sector's key A, as on the real card.
using System;
using System.IO;

namespace PCSC
{
    public class CardReader
    {
        public const int BlockSize = 16;
        public const int BlockCount = 64;
        public const string StandInReaderName = "PC/SC Stand-in Reader 0";

        private readonly string name;
        private byte[] loadedKey;
        private int authenticatedSector = -1;

        /// <summary>
        /// The readers attached to this machine.
        /// </summary>
        public static string[] GetReaderNames()
        {
            return new[] { StandInReaderName };
        }

        public CardReader(string readerName)
        {
            if (readerName != StandInReaderName)
                throw new InvalidOperationException("Unknown reader: " + readerName);
            name = readerName;
        }

        public string Name { get { return name; } }

        public static string CardPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("MIFARE_CARD");
                return string.IsNullOrEmpty(path) ? Path.Combine(Environment.CurrentDirectory, "MiFareCard.bin") : path;
            }
        }

        public bool CardPresent { get { return File.Exists(CardPath); } }

        /// <summary>
        /// Loads the 6-byte key into the reader for the next Authenticate.
        /// </summary>
        public void LoadKey(byte[] key)
        {
            if (key == null || key.Length != 6) throw new ArgumentException("A MIFARE key has 6 bytes.");
            loadedKey = (byte[])key.Clone();
            authenticatedSector = -1;
        }

        /// <summary>
        /// Authenticates the sector of the block with the loaded key A.
        /// </summary>
        public void Authenticate(int block)
        {
            CheckBlock(block);
            byte[] card = ReadCard();
            int trailer = (block / 4) * 4 + 3;
            for (int i = 0; i < 6; i++)
            {
                if (loadedKey == null || card[trailer * BlockSize + i] != loadedKey[i])
                {
                    authenticatedSector = -1;
                    throw new InvalidOperationException("Authentication failed for block " + block + ".");
                }
            }
            authenticatedSector = block / 4;
        }

        public byte[] ReadBlock(int block)
        {
            CheckAccess(block);
            byte[] data = new byte[BlockSize];
            Array.Copy(ReadCard(), block * BlockSize, data, 0, BlockSize);
            return data;
        }

        public void WriteBlock(int block, byte[] data)
        {
            CheckAccess(block);
            if (block == 0) throw new InvalidOperationException("Block 0 (manufacturer block) is read-only.");
            if (data == null || data.Length != BlockSize) throw new ArgumentException("A block has 16 bytes.");
            byte[] card = ReadCard();
            Array.Copy(data, 0, card, block * BlockSize, BlockSize);
            File.WriteAllBytes(CardPath, card);
        }

        private void CheckBlock(int block)
        {
            if (block < 0 || block >= BlockCount) throw new ArgumentOutOfRangeException("block");
        }

        private void CheckAccess(int block)
        {
            CheckBlock(block);
            if (authenticatedSector != block / 4)
                throw new InvalidOperationException("Block " + block + " is not authenticated.");
        }

        private byte[] ReadCard()
        {
            if (!CardPresent) throw new InvalidOperationException("No card on the reader.");
            byte[] file = File.ReadAllBytes(CardPath);
            byte[] card = new byte[BlockCount * BlockSize];
            for (int sector = 0; sector < BlockCount / 4; sector++)
            {
                int t = (sector * 4 + 3) * BlockSize;
                byte[] trailer = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x07, 0x80, 0x69, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
                Array.Copy(trailer, 0, card, t, BlockSize);
            }
            Array.Copy(file, card, Math.Min(file.Length, card.Length));
            return card;
        }
    }
}
