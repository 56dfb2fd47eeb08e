using System;
using System.Collections.Generic;
using System.IO;

namespace MeterManager
{
    /// <summary>
    /// The read side of the history: the chosen file, the selected records, report pages and the
    /// history chart's buffers.
    /// </summary>
    public static partial class AppCommon
    {
        public static string CurFilePath = "";
        public static int hisRecordNums = 0;
        public static int m_DBType = 16;
        public static int m_Pagesize = 1;
        public static int m_Pages = 0;
        public static int m_CurQueryPage = 0;
        public static int m_CurPos = 0;
        public static UInt64 hisQueryStartTime = 0;
        public static UInt64 hisQueryEndTime = 0;
        public static DateTime m_HisChartStartTime = new DateTime(1970, 1, 1);
        public static DateTime m_HisChartEndTime = new DateTime(1970, 1, 1);
        public static DateTime[] m_HisChartShowTime = new DateTime[0];
        public static float[][] m_PHistoryShowValue = NewShowValues(0);
        public static int m_HisShowEnd = 0;
        public static int[] m_IndexList = NewIndexList();
        public static int m_CurIndex = 0;
        public static UInt64 m_CurTimeIndex = 0;
        public static int m_CurPointX = 0;
        public static int m_CurPointY = 0;
        public static int m_bRulerX = 0;
        public static int m_bRulerY = 0;
        public static int m_bZoom = 0;
        public static float m_ZoomMax = 0;
        public static float m_ZoomMin = 0;
        public static int m_bCtrl = 0;
        public static int m_bResetList = 0;
        public static int m_PrintRange1 = 1;
        public static int m_PrintRange2 = 1;

        internal static int[] NewIndexList()
        {
            int[] list = new int[20];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = -1;
            }
            return list;
        }

        static float[][] NewShowValues(int n)
        {
            float[][] values = new float[1024][];
            for (int i = 0; i < 1024; i++)
            {
                values[i] = new float[n];
            }
            return values;
        }

        // The records OpenRecord selected (block and index in it), the span they cover, the
        // base span GetChartTimes kept and the open file.
        static List<KeyValuePair<HistoryBlock, int>> m_Sel = new List<KeyValuePair<HistoryBlock, int>>();
        static string m_SelPath = "";
        static UInt64 m_SelStart, m_SelEnd, m_BaseStart, m_BaseEnd;
        static BinaryReader m_Reader;
        const int MaxShowPoints = 1000;

        /// <summary>
        /// Selects the records of the chosen file whose time lies in start..end, over all blocks.
        /// </summary>
        public static void OpenRecord(UInt64 start, UInt64 end)
        {
            m_Sel.Clear();
            m_SelPath = CurFilePath;
            m_SelStart = start;
            m_SelEnd = Math.Max(start, end);
            m_DBType = 16;
            try
            {
                using (FileStream fs = new FileStream(m_SelPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete, 16))
                using (BinaryReader r = new BinaryReader(fs))
                {
                    foreach (HistoryBlock block in HistoryFile.ReadBlocks(m_SelPath))
                    {
                        for (int i = 0; i < block.Records; i++)
                        {
                            fs.Seek(block.DataOffset + (long)i * block.RecordSize, SeekOrigin.Begin);
                            UInt64 t = r.ReadUInt64();
                            if (t < start || t > end)
                            {
                                continue;
                            }
                            if (m_Sel.Count == 0 || t < m_SelStart)
                            {
                                m_SelStart = t;
                            }
                            if (m_Sel.Count == 0 || t > m_SelEnd)
                            {
                                m_SelEnd = t;
                            }
                            m_Sel.Add(new KeyValuePair<HistoryBlock, int>(block, i));
                            // A span with 32-bit blocks is read as 32-bit: 16-bit records widen.
                            if (block.DBType != 16)
                            {
                                m_DBType = block.DBType;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            hisRecordNums = m_Sel.Count;
        }

        public static void StartRead()
        {
            EndRead();
            try
            {
                m_Reader = new BinaryReader(new FileStream(m_SelPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete));
            }
            catch
            {
            }
        }

        public static void EndRead()
        {
            if (m_Reader != null)
            {
                m_Reader.Close();
                m_Reader = null;
            }
        }

        /// <summary>
        /// Reads the n-th selected record's values and returns its time.
        /// </summary>
        public static UInt64 ReadRecordByPage32(UInt64 n, int[] data)
        {
            KeyValuePair<HistoryBlock, int> rec = m_Sel[(int)n];
            return HistoryFile.ReadRecord(m_Reader, rec.Key, rec.Value, data);
        }

        public static UInt64 ReadRecordByPage(UInt64 n, short[] data)
        {
            int[] values = new int[1025];
            UInt64 time = ReadRecordByPage32(n, values);
            for (int i = 0; i < 1025; i++)
            {
                data[i] = (short)values[i];
            }
            return time;
        }

        public static void SetRecordPageSize(int n)
        {
            m_Pagesize = Math.Max(n, 1);
            m_Pages = (hisRecordNums + m_Pagesize - 1) / m_Pagesize;
        }

        /// <summary>
        /// Fills the chart buffers with the selected records (at most MaxShowPoints of them,
        /// evenly picked), each value divided by 10^decimals of its slot's channel.
        /// </summary>
        public static void LoadToChartBuffer()
        {
            SetChartShowBuffer(MaxShowPoints);
            DateTime origin = new DateTime(1970, 1, 1, 0, 0, 0);
            m_HisChartStartTime = origin.AddSeconds(m_SelStart);
            m_HisChartEndTime = origin.AddSeconds(m_SelEnd);
            int points = m_Reader == null ? 0 : Math.Min(hisRecordNums, MaxShowPoints);
            int slots = Math.Min(GetMaxChannel(), 1024);
            float[] divisor = new float[slots];
            for (int slot = 0; slot < slots; slot++)
            {
                MeterInfo m;
                int c;
                divisor[slot] = FindSlot(slot, out m, out c) ? (float)Math.Pow(10, m.PValuePoint[c]) : 1;
            }
            int[] values = new int[1025];
            m_HisShowEnd = 0;
            for (int k = 0; k < points; k++)
            {
                long n = points == 1 ? 0 : (long)k * (hisRecordNums - 1) / (points - 1);
                m_HisChartShowTime[k] = origin.AddSeconds(ReadRecordByPage32((UInt64)n, values));
                for (int slot = 0; slot < slots; slot++)
                {
                    m_PHistoryShowValue[slot][k] = values[slot] / divisor[slot];
                }
                m_HisShowEnd = k + 1;
            }
        }

        /// <summary>
        /// Keeps the selected span as the base of the range bar.
        /// </summary>
        public static void GetChartTimes()
        {
            hisQueryStartTime = m_BaseStart = m_SelStart;
            hisQueryEndTime = m_BaseEnd = m_SelEnd;
        }

        /// <summary>
        /// Narrows the base span to half its length around time t, inside the current base.
        /// </summary>
        public static void SetZoom(UInt64 t)
        {
            UInt64 quarter = (hisQueryEndTime - hisQueryStartTime) / 4;
            hisQueryStartTime = Math.Max(hisQueryStartTime, t > quarter ? t - quarter : 0);
            hisQueryEndTime = Math.Min(hisQueryEndTime, t + quarter);
            OpenRecord(hisQueryStartTime, hisQueryEndTime);
        }

        /// <summary>
        /// Restores the base span GetChartTimes kept and reloads the chart.
        /// </summary>
        public static void SetDefaultZoom()
        {
            hisQueryStartTime = m_BaseStart;
            hisQueryEndTime = m_BaseEnd;
            OpenRecord(m_BaseStart, m_BaseEnd);
            StartRead();
            LoadToChartBuffer();
            EndRead();
        }

        /// <summary>
        /// Keeps at least n entries in the show buffers, so that a chart with no data paints.
        /// </summary>
        public static void SetChartShowBuffer(int n)
        {
            if (m_HisChartShowTime.Length < n)
            {
                m_HisChartShowTime = new DateTime[n];
                m_PHistoryShowValue = NewShowValues(n);
                m_HisShowEnd = 0;
            }
        }
    }
}
