/*
 * Runs the main window's acquisition loop. A start button opens the serial port, or simulation
 * skips it. StartAcquire then resets the poll state, opens a history block in a per-day file and
 * starts timer1. Each timer1 tick first decodes the reply to the request sent on the previous
 * tick, then sends a Modbus function 04 request to the next meter, so a meter has one poll
 * interval to answer. timer4 appends a scaled record of every channel to the block once the poll
 * has gone round all meters. m_RunMode gates both timers, and StopRun_Click clears it.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace MeterManager
{
    public partial class MainFrameWnd
    {
        private int m_RunMode = 0;      //0 停止, 1 串口采集, 2 硬件仿真
        /// <summary>
        /// -1 means no request is outstanding, so the next tick only sends and decodes nothing.
        /// </summary>
        private int m_PollMeter = -1;   //上次询问的仪表
        /// <summary>
        /// Counts timer4 ticks since the last record; reset when a record is written and when a run
        /// starts.
        /// </summary>
        private int m_RecordSeconds = 0;
        /// <summary>
        /// Set when the poll reaches the last meter, whether or not that reply decoded; it holds
        /// records back until every channel has had a chance to be filled.
        /// </summary>
        private bool m_AllRead = false; //本次运行每台仪表都已读过一次
        /// <summary>
        /// Chosen once in StartAcquire from the start day, so a run that continues past midnight
        /// keeps appending to the same file.
        /// </summary>
        private string m_HisPath = "";
        private HistoryBlock m_HisBlock;

        /// <summary>
        /// 启动采集: opens the port and starts a new history block and the poll.
        /// </summary>
        private void StartRun_Click(object sender, EventArgs e)
        {
            try
            {
                // Port settings come from AppCommon; data bits are fixed at 8 and the other port
                // properties are left as they are.
                Serial.PortName = AppCommon.Comport;
                Serial.BaudRate = AppCommon.Baud;
                Serial.StopBits = (StopBits)AppCommon.StopBit;
                Serial.DataBits = 8;
                Serial.Open();
            }
            catch
            {
                // Any exception from setting or opening the port lands here. The message is in
                // Chinese when m_Language is 0, and acquisition is not started.
                if (AppCommon.m_Language == 0)
                {
                    MessageBox.Show("串口" + AppCommon.Comport + "打开失败,请检查串口设置!");
                }
                else
                {
                    MessageBox.Show("Failed to open serial port " + AppCommon.Comport + ", please check the settings!");
                }
                return;
            }
            StartAcquire(1);
        }

        /// <summary>
        /// Shared by the serial and simulated starts. Resetting m_PollMeter to -1 makes the first
        /// tick only send a request, and clearing m_AllRead holds off records until the first full
        /// round.
        /// </summary>
        private void StartAcquire(int mode)
        {
            m_RunMode = mode;
            m_PollMeter = -1;
            m_RecordSeconds = 0;
            m_AllRead = false;
            // GetNowTime is treated as seconds from the Unix epoch; the day formatted as yyyyMMdd
            // names the history file.
            System.DateTime currentTime = new System.DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(AppCommon.GetNowTime());
            m_HisPath = System.IO.Path.Combine(HistoryFolder, currentTime.ToString("yyyyMMdd") + ".his");
            // The second argument is 33 when 32-bit values are enabled and 16 otherwise; the block
            // also takes the start time, RecorderTime and the channel count.
            m_HisBlock = HistoryFile.StartBlock(m_HisPath, AppCommon.m_Enable32Bit == 1 ? 33 : 16, AppCommon.GetNowTime(), AppCommon.RecorderTime, AppCommon.GetMaxChannel());
            // CommTime is the poll interval in milliseconds, which is also how long a meter has to
            // answer.
            timer1.Interval = AppCommon.CommTime;
            timer1.Enabled = true;
            StartRun.Enabled = false;
            MetersRun.Enabled = false;
            StopRun.Enabled = true;
        }

        private void StopRun_Click(object sender, EventArgs e)
        {
            // The timer stops before the port closes, and m_RunMode 0 stops timer4 from recording.
            timer1.Enabled = false;
            m_RunMode = 0;
            Serial.Close();
            StartRun.Enabled = true;
            MetersRun.Enabled = true;
            StopRun.Enabled = false;
        }

        /// <summary>
        /// 硬件仿真: the same acquisition with readings the program makes, no serial port.
        /// </summary>
        private void MetersRun_Click(object sender, EventArgs e)
        {
            StartAcquire(2);
        }

        /// <summary>
        /// One poll: decodes the answer to the last request and asks the next meter (function 04);
        /// in simulation every channel moves inside its range.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            int nMeters = AppCommon.GetMeterNums();
            if (m_RunMode == 2)
            {
                // t grows by 1 every 20 seconds of the day and drives the simulated waves.
                double t = DateTime.Now.TimeOfDay.TotalSeconds / 20;
                for (int i = 0, slot = 0; i < nMeters; i++)
                {
                    MeterInfo m = AppCommon.m_Meters[i];
                    for (int c = 0; c < m.MaxChannel; c++, slot++)
                    {
                        // The previous value is kept in PChangeValue, as ReadAnswer does.
                        m.PChangeValue[c] = m.PValue[c];
                        // Each value is min + range × (0.5 + 0.45·sin), which keeps it between 5 %
                        // and 95 % of the range. For example, with min 0, max 100 and sin 1 the
                        // value is 95. slot counts channels across all meters, so each channel has
                        // its own phase.
                        m.PValue[c] = m.PMinValue[c] + (m.PMaxValue[c] - m.PMinValue[c]) * (float)(0.5 + 0.45 * Math.Sin(t + slot * 0.7));
                    }
                }
                // Steps the bar through 1..Maximum and wraps around: with Maximum 10, a value of
                // 10 becomes 1.
                Signal.Value = Signal.Value % Signal.Maximum + 1;
                m_AllRead = true;
            }
            else if (nMeters > 0)
            {
                // The bound check skips decoding if the meter count has shrunk since the request
                // was sent.
                if (m_PollMeter >= 0 && m_PollMeter < nMeters)
                {
                    byte[] answer = new byte[0];
                    try
                    {
                        // Takes whatever has arrived. A read exception leaves the empty array,
                        // which ReadAnswer counts as an error.
                        answer = new byte[Serial.BytesToRead];
                        if (answer.Length > 0) Serial.Read(answer, 0, answer.Length);
                    }
                    catch
                    {
                    }
                    // A good reply advances the bar and a bad one drops it to 0.
                    Signal.Value = ReadAnswer(AppCommon.m_Meters[m_PollMeter], answer, answer.Length) ? Signal.Value % Signal.Maximum + 1 : 0;
                    m_AllRead |= m_PollMeter == nMeters - 1;
                }
                // Round robin: -1 becomes 0 on the first tick, and the last meter wraps back to 0.
                m_PollMeter = (m_PollMeter + 1) % nMeters;
                MeterInfo meter = AppCommon.m_Meters[m_PollMeter];
                // Register count: 32-bit values take two registers per channel, so 8 channels ask
                // for 16 registers.
                int count = meter.MaxChannel * (AppCommon.m_Enable32Bit == 1 ? 2 : 1);
                // Address, function 04, start register 0 as two bytes, register count high then
                // low, and two CRC bytes filled in below.
                byte[] ask = { (byte)meter.Addr, 0x04, 0, 0, (byte)(count >> 8), (byte)count, 0, 0 };
                UInt16 crc = CRC16Calc(ask, 6);
                ask[6] = (byte)(crc >> 8);
                ask[7] = (byte)(crc & 0xff);
                try
                {
                    // Stale bytes, such as a late reply to the previous meter, are dropped so the
                    // next tick reads only the answer to this request.
                    Serial.DiscardInBuffer();
                    Serial.Write(ask, 0, 8);
                }
                catch
                {
                }
            }
            // Runs in both modes after the values are updated.
            AppCommon.PushLiveValues();
        }

        /// <summary>
        /// Decodes a function 04 answer (address, 04, byte count, big-endian values, CRC) into the
        /// meter's values; a missing or bad answer counts in ErrorNum.
        /// </summary>
        private bool ReadAnswer(MeterInfo m, byte[] data, int len)
        {
            int size = AppCommon.m_Enable32Bit == 1 ? 4 : 2;
            int count = m.MaxChannel * size;
            // A reply holds 3 header bytes, count data bytes and 2 CRC bytes. With 4 channels of
            // 16 bits, count is 8: at least 13 bytes are needed, the CRC covers bytes 0–10 and is
            // compared with bytes 11 and 12. The length test comes first, so the indexing after it
            // stays in bounds.
            if (len < count + 5 || data[0] != m.Addr || data[1] != 0x04 || data[2] != (byte)count
                || CRC16Calc(data, count + 3) != (data[count + 3] << 8 | data[count + 4]))
            {
                m.ErrorNum++;
                return false;
            }
            for (int c = 0; c < m.MaxChannel; c++)
            {
                int k = 3 + c * size;
                // 32-bit values are signed big-endian; 16-bit values are cast to Int16 so they
                // sign-extend, e.g. 0xFFFE gives -2.
                int raw = size == 4 ? data[k] << 24 | data[k + 1] << 16 | data[k + 2] << 8 | data[k + 3] : (Int16)(data[k] << 8 | data[k + 1]);
                m.PChangeValue[c] = m.PValue[c];
                // A negative decimals count multiplies by 10; otherwise the raw value is divided
                // by 10^decimals (1234 with 2 gives 12.34). PZoomValue is then added as an offset.
                m.PValue[c] = (m.PValuePoint[c] < 0 ? raw * 10f : raw / (float)Math.Pow(10, m.PValuePoint[c])) + m.PZoomValue[c];
            }
            return true;
        }

        /// <summary>
        /// Every RecorderTime seconds while running, once every meter has been read in this run,
        /// appends one record of every channel scaled by its decimals to the nearest unit, and
        /// re-arms the daily Excel log.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            // The counter is bumped only while running and after a full round; the record is
            // written on the RecorderTime-th tick, or on every tick if RecorderTime is 1 or less.
            if (m_RunMode == 0 || !m_AllRead || ++m_RecordSeconds < AppCommon.RecorderTime)
            {
                return;
            }
            m_RecordSeconds = 0;
            // Slots 0..1023 hold channels in meter order; index 1024 is left 0 here.
            int[] values = new int[1025];
            for (int i = 0, slot = 0; i < AppCommon.GetMeterNums(); i++)
            {
                MeterInfo m = AppCommon.m_Meters[i];
                for (int c = 0; c < m.MaxChannel && slot < 1024; c++, slot++)
                {
                    // Inverts ReadAnswer's scaling, so the stored integer includes the offset:
                    // 12.34 with 2 decimals gives 1234, and a negative decimals count divides by
                    // 10 and rounds.
                    values[slot] = (int)Math.Round(m.PValuePoint[c] < 0 ? m.PValue[c] / 10.0 : m.PValue[c] * Math.Pow(10, m.PValuePoint[c]));
                }
            }
            try
            {
                // Write failures are ignored so the recording timer keeps running.
                HistoryFile.AppendRecord(m_HisPath, m_HisBlock, AppCommon.GetNowTime(), values);
            }
            catch
            {
            }
            if (AppCommon.m_EnableExcel == 1)
            {
                timer7.Enabled = true;
            }
        }

        /// <summary>
        /// Modbus CRC-16 (init 0xFFFF, poly 0xA001), bytes swapped so that writing the high byte
        /// then the low byte gives the wire order.
        /// </summary>
        public UInt16 CRC16Calc(byte[] data, int len)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            // Returns the CRC byte-swapped: a CRC of 0x1234 comes back as 0x3412, so writing the
            // high byte and then the low byte sends 0x34, then 0x12. The mask drops the bits that
            // the left shift pushes above 16.
            return (UInt16)((crc << 8 | crc >> 8) & 0xFFFF);
        }
    }
}
