using System;
using System.Collections.Generic;
using System.IO;

namespace MeterManager
{
    /// <summary>
    /// One block of a history file: its header and where its records start.
    /// </summary>
    public class HistoryBlock
    {
        public long Offset;
        public int DBType;
        public UInt64 StartTime;
        public int Period;
        public int Channels;
        public int Records;

        public int RecordSize
        {
            get { return 8 + 1025 * (DBType == 16 ? 2 : 4); }
        }

        public long DataOffset
        {
            get { return Offset + HistoryFile.HeaderSize; }
        }
    }

    /// <summary>
    /// The history file format: blocks, each a header (DB type, start time, record period in
    /// seconds, channel count, record count) followed by fixed-size records of a time (seconds
    /// since 1970, local) and 1025 values, Int16 for DB type 16 and Int32 for the 32-bit types.
    /// </summary>
    public static class HistoryFile
    {
        public const int HeaderSize = 4 + 8 + 4 + 4 + 4;

        /// <summary>
        /// Appends a new empty block to the file and returns it.
        /// </summary>
        public static HistoryBlock StartBlock(string path, int dbType, UInt64 startTime, int period, int channels)
        {
            HistoryBlock block = new HistoryBlock { DBType = dbType, StartTime = startTime, Period = period, Channels = channels };
            using (FileStream fs = new FileStream(path, FileMode.Append, FileAccess.Write))
            using (BinaryWriter w = new BinaryWriter(fs))
            {
                block.Offset = fs.Position;
                w.Write(dbType);
                w.Write(startTime);
                w.Write(period);
                w.Write(channels);
                w.Write(0);
            }
            return block;
        }

        /// <summary>
        /// Appends one record to the block, the last in the file, and counts it in its header.
        /// </summary>
        public static void AppendRecord(string path, HistoryBlock block, UInt64 time, int[] values)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            using (BinaryWriter w = new BinaryWriter(fs))
            {
                fs.Seek(block.DataOffset + (long)block.Records * block.RecordSize, SeekOrigin.Begin);
                w.Write(time);
                for (int i = 0; i < 1025; i++)
                {
                    if (block.DBType == 16)
                        w.Write((Int16)values[i]);
                    else
                        w.Write(values[i]);
                }
                block.Records++;
                fs.Seek(block.Offset + HeaderSize - 4, SeekOrigin.Begin);
                w.Write(block.Records);
            }
        }

        /// <summary>
        /// The blocks of a file; reading stops at the first header that does not fit.
        /// </summary>
        public static List<HistoryBlock> ReadBlocks(string path)
        {
            List<HistoryBlock> blocks = new List<HistoryBlock>();
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (BinaryReader r = new BinaryReader(fs))
            {
                while (fs.Length - fs.Position >= HeaderSize)
                {
                    HistoryBlock block = new HistoryBlock();
                    block.Offset = fs.Position;
                    block.DBType = r.ReadInt32();
                    block.StartTime = r.ReadUInt64();
                    block.Period = r.ReadInt32();
                    block.Channels = r.ReadInt32();
                    block.Records = r.ReadInt32();
                    if ((block.DBType != 16 && block.DBType != 33 && block.DBType != 48) || block.Records < 0
                        || block.DataOffset + (long)block.Records * block.RecordSize > fs.Length)
                    {
                        break;
                    }
                    blocks.Add(block);
                    fs.Seek(block.DataOffset + (long)block.Records * block.RecordSize, SeekOrigin.Begin);
                }
            }
            return blocks;
        }

        /// <summary>
        /// Reads record n of a block from an open stream into values and returns its time.
        /// </summary>
        public static UInt64 ReadRecord(BinaryReader r, HistoryBlock block, long n, int[] values)
        {
            r.BaseStream.Seek(block.DataOffset + n * block.RecordSize, SeekOrigin.Begin);
            UInt64 time = r.ReadUInt64();
            for (int i = 0; i < 1025; i++)
            {
                values[i] = block.DBType == 16 ? r.ReadInt16() : r.ReadInt32();
            }
            return time;
        }
    }
}
