using System;

namespace MeterManager
{
    /// <summary>
    /// The live buffer the trend view draws from.
    /// </summary>
    public static partial class AppCommon
    {
        // A ring of entries: the time (local seconds since 1970, with fractions) and the value of
        // every global channel slot. m_LiveEnd is the next entry written, m_LiveCount the entries held.
        public static double[] m_LiveTime = new double[16];
        public static float[][] m_LiveValue = new float[16][];
        public static int m_LiveEnd = 0;
        public static int m_LiveCount = 0;

        /// <summary>
        /// Acquisition calls this after each poll. When the ring is full it overwrites its oldest
        /// entry, unless that entry is still inside the last RealLen seconds: then the ring doubles,
        /// so it always keeps RealLen seconds whatever the poll period.
        /// </summary>
        public static void PushLiveValues()
        {
            double now = (DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
            int size = m_LiveTime.Length;
            if (m_LiveCount == size && now - m_LiveTime[m_LiveEnd] < RealLen)
            {
                double[] times = new double[size * 2];
                float[][] values = new float[size * 2][];
                for (int k = 0; k < size; k++)
                {
                    times[k] = m_LiveTime[(m_LiveEnd + k) % size];
                    values[k] = m_LiveValue[(m_LiveEnd + k) % size];
                }
                m_LiveTime = times;
                m_LiveValue = values;
                m_LiveEnd = size;
            }
            float[] entry = new float[GetMaxChannel()];
            for (int i = 0; i < entry.Length; i++)
            {
                entry[i] = GetRealPV(i);
            }
            m_LiveTime[m_LiveEnd] = now;
            m_LiveValue[m_LiveEnd] = entry;
            m_LiveEnd = (m_LiveEnd + 1) % m_LiveTime.Length;
            if (m_LiveCount < m_LiveTime.Length)
            {
                m_LiveCount++;
            }
        }
    }
}
