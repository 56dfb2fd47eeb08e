using System;

namespace MeterManager
{
    /// <summary>
    /// The read side of the history: the chosen file, the selected records, report pages and the
    /// history chart's buffers.
    /// </summary>
    public static partial class AppCommon
    {
        public static string CurFilePath = "";
        public static int hisReCordNums = 0;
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

        static int[] NewIndexList()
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

        // PLACEHOLDER (history issue): selects no records.
        public static void OpenRecord(UInt64 start, UInt64 end)
        {
            hisReCordNums = 0;
        }

        // PLACEHOLDER (history issue)
        public static void StartRead()
        {
        }

        // PLACEHOLDER (history issue)
        public static void EndRead()
        {
        }

        // PLACEHOLDER (history issue)
        public static UInt64 ReadRecordByPage(UInt64 n, short[] data)
        {
            return 0;
        }

        // PLACEHOLDER (history issue)
        public static UInt64 ReadRecordByPage32(UInt64 n, int[] data)
        {
            return 0;
        }

        // PLACEHOLDER (history issue)
        public static void SetRecordPageSize(int n)
        {
            m_Pagesize = n;
            m_Pages = 0;
        }

        // PLACEHOLDER (history issue): an empty chart.
        public static void LoadToChartBuffer()
        {
            m_HisShowEnd = 0;
        }

        // PLACEHOLDER (history issue)
        public static void GetChartTimes()
        {
        }

        // PLACEHOLDER (history issue)
        public static void SetZoom(UInt64 t)
        {
        }

        // PLACEHOLDER (history issue)
        public static void SetDefualtZoom()
        {
        }

        // PLACEHOLDER (history issue)
        public static void SetChartShowBuffer(int n)
        {
        }
    }
}
