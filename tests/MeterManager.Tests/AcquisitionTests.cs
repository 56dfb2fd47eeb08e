/*
 * xUnit tests that drive MainFrameWnd's acquisition through TestUtil's reflection helpers. They
 * decode answer frames with the private ReadAnswer, poll with timer1_Tick, write history records
 * with timer4_Tick and write the Excel log with timer7_Tick. The constructor starts from fresh
 * settings and a shown window. Dispose puts back the static RecorderTime, 32-bit and Excel flags,
 * because these are shared by later tests.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MeterManager;
using Xunit;

namespace MeterManager.Tests
{
    public class AcquisitionTests : IDisposable
    {
        MainFrameWnd wnd;

        public AcquisitionTests()
        {
            TestUtil.FreshSettings();
            wnd = TestUtil.Shown(new MainFrameWnd());
            AppCommon.RecorderTime = 1;
        }

        public void Dispose()
        {
            wnd.Dispose();
            AppCommon.RecorderTime = 10;
            AppCommon.m_Enable32Bit = 0;
            AppCommon.m_EnableExcel = 0;
        }

        static MeterInfo Meter(int index, int addr, int channels)
        {
            // Sets the address and channel count of one meter slot, then rebuilds the channel
            // defaults so the channel tables follow the new counts.
            MeterInfo m = AppCommon.m_Meters[index];
            m.Addr = addr;
            m.MaxChannel = channels;
            AppCommon.SetDefaultChannels();
            return m;
        }

        byte[] Answer(params byte[] body)
        {
            // The frame is the body plus two CRC bytes, high byte first: a 5-byte body becomes 7
            // bytes, with the CRC at indexes 5 and 6.
            byte[] frame = new byte[body.Length + 2];
            body.CopyTo(frame, 0);
            UInt16 crc = wnd.CRC16Calc(body, body.Length);
            frame[body.Length] = (byte)(crc >> 8);
            frame[body.Length + 1] = (byte)(crc & 0xff);
            return frame;
        }

        bool Decode(MeterInfo m, byte[] frame)
        {
            // Calls the private decoder with the whole frame as its length; the result says
            // whether the answer was accepted.
            return (bool)TestUtil.Call(wnd, "ReadAnswer", m, frame, frame.Length);
        }

        /// <summary>
        /// Serial acquisition, and the poll once round every meter with no answer on the closed
        /// port, so the meters keep the values given.
        /// </summary>
        void StartPolledRound()
        {
            TestUtil.Call(wnd, "StartAcquire", 1);
            // The condition uses <=, so the loop runs one more tick than the meter count.
            for (int i = 0; i <= AppCommon.GetMeterNums(); i++)
            {
                TestUtil.Click(wnd, "timer1_Tick");
            }
        }

        /// <summary>
        /// One beat of the record timer, then the last record of the file read back.
        /// </summary>
        int[] Record(out HistoryBlock block)
        {
            TestUtil.Click(wnd, "timer4_Tick");
            string path = TestUtil.Get<string>(wnd, "m_HisPath");
            var blocks = HistoryFile.ReadBlocks(path);
            block = blocks[blocks.Count - 1];
            // The buffer has 1025 slots, so slot 1024 is there for the test below to check.
            int[] values = new int[1025];
            using (BinaryReader r = new BinaryReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                // The record's timestamp must fall within 2 of the current time, so it was written
                // by this tick.
                Assert.True(HistoryFile.ReadRecord(r, block, block.Records - 1, values) >= AppCommon.GetNowTime() - 2);
            }
            return values;
        }

        [Fact]
        public void PollAnswerDecodedAndRecorded()
        {
            // Meter 0 has one channel and meter 1 has two, so meter 1's values become data
            // channels 1 and 2.
            Meter(0, 1, 1);
            MeterInfo m = Meter(1, 7, 2);
            m.PValuePoint[1] = 2;
            m.PValue[0] = 5;
            // The answer is address 7, function 4 and 4 data bytes holding 0x00FB = 251 and 0x0069
            // = 105. These decode to 25.1 and, at two decimals, 1.05, while PChangeValue[0] keeps
            // the earlier value 5.
            Assert.True(Decode(m, Answer(7, 4, 4, 0x00, 0xFB, 0x00, 0x69)));
            Assert.Equal(25.1f, m.PValue[0]);
            Assert.Equal(1.05f, m.PValue[1]);
            Assert.Equal(5f, m.PChangeValue[0]);

            TestUtil.Call(wnd, "StartAcquire", 1);
            Assert.False(TestUtil.Get<ToolStripButton>(wnd, "StartRun").Enabled);
            TestUtil.Click(wnd, "timer1_Tick");
            TestUtil.Click(wnd, "timer1_Tick");
            // A record tick after only two polls adds no record; the record appears only after the
            // third poll below.
            TestUtil.Click(wnd, "timer4_Tick");
            Assert.Equal(0, HistoryFile.ReadBlocks(TestUtil.Get<string>(wnd, "m_HisPath")).FindLast(b => true).Records);
            TestUtil.Click(wnd, "timer1_Tick");
            HistoryBlock block;
            int[] values = Record(out block);
            Assert.Equal(16, block.DBType);
            Assert.Equal(1, block.Records);
            Assert.Equal(3, block.Channels);
            // Records hold raw integers (251, not 25.1) across 1 + 2 = 3 channels, and unused slot
            // 1024 stays 0.
            Assert.Equal(new[] { 0, 251, 105, 0 }, new[] { values[0], values[1], values[2], values[1024] });
        }

        [Fact]
        public void SimulationMovesInsideRangesAndRecords()
        {
            MeterInfo m = Meter(0, 1, 3);
            m.PMinValue[1] = -50;
            m.PMaxValue[1] = -40;
            m.PMinValue[2] = 200;
            m.PMaxValue[2] = 300;
            // Simulation must keep each channel inside its own range, including the negative range
            // on channel 1.
            TestUtil.Click(wnd, "MetersRun_Click");
            TestUtil.Click(wnd, "timer1_Tick");
            for (int c = 0; c < 3; c++)
            {
                Assert.InRange(m.PValue[c], m.PMinValue[c], m.PMaxValue[c]);
            }
            HistoryBlock block;
            int[] values = Record(out block);
            // The recorded integer is the simulated value times 10, rounded.
            Assert.Equal((int)Math.Round(m.PValue[2] * 10.0), values[2]);

            TestUtil.Click(wnd, "StopRun_Click");
            // Once stopped, simulation can be started again and a further record tick adds
            // nothing, so the count stays at 1.
            Assert.True(TestUtil.Get<ToolStripButton>(wnd, "MetersRun").Enabled);
            TestUtil.Click(wnd, "timer4_Tick");
            Assert.Equal(1, HistoryFile.ReadBlocks(TestUtil.Get<string>(wnd, "m_HisPath")).FindLast(b => true).Records);
        }

        [Fact]
        public void ExcelLogGainsHeaderThenRow()
        {
            AppCommon.m_EnableExcel = 1;
            Meter(0, 1, 2).PValue[1] = 3.5f;
            // The log is named after today's date as yyMMdd.xls in the excel folder; it is deleted
            // first so the header is written fresh.
            string path = Path.Combine(AppCommon.m_exePath, "excel", DateTime.Now.ToString("yyMMdd") + ".xls");
            File.Delete(path);
            StartPolledRound();
            // Each record tick enables timer7 and its tick writes the file: the first pass writes
            // the header and the second a row with three decimals.
            for (int i = 0; i < 2; i++)
            {
                TestUtil.Click(wnd, "timer4_Tick");
                Assert.True(TestUtil.Get<Timer>(wnd, "timer7").Enabled);
                TestUtil.Click(wnd, "timer7_Tick");
            }
            string[] lines = File.ReadAllLines(path);
            Assert.Equal("时间\tCH01\tCH02\t", lines[0]);
            Assert.EndsWith("\t0.000\t3.500", lines[1]);
            Assert.Equal(2, lines.Length);
        }

        [Fact]
        public void CrcAndBadAnswersAreCounted()
        {
            // A fixed 6-byte frame must give this exact CRC value.
            Assert.Equal(0x71CB, wnd.CRC16Calc(new byte[] { 1, 4, 0, 0, 0, 2 }, 6));
            MeterInfo m = Meter(0, 1, 1);
            byte[] good = Answer(1, 4, 2, 0, 9);
            byte[] badCrc = (byte[])good.Clone();
            // Flips one bit of the last CRC byte, at index 6 of the 7-byte frame.
            badCrc[6] ^= 1;
            Assert.False(Decode(m, badCrc));
            // Wrong address (2 for meter 1) and an empty frame are also refused. The three
            // rejections raise ErrorNum to 3 and leave PValue at 0, and an accepted answer does
            // not raise it further.
            Assert.False(Decode(m, Answer(2, 4, 2, 0, 9)));
            Assert.False(Decode(m, new byte[0]));
            Assert.Equal(0f, m.PValue[0]);
            Assert.Equal(3, m.ErrorNum);
            Assert.True(Decode(m, good));
            Assert.Equal(3, m.ErrorNum);
        }

        [Fact]
        public void DecimalsCorrectionAnd32BitDecodeAndRecord()
        {
            AppCommon.m_Enable32Bit = 1;
            MeterInfo m = Meter(0, 3, 3);
            m.PValuePoint[0] = -1;
            m.PValuePoint[1] = 3;
            m.PValuePoint[2] = 0;
            m.PZoomValue[1] = -1.5f;
            // With 32-bit values enabled, 12 data bytes are three 4-byte big-endian integers: 7,
            // 0x000186A0 = 100000 and 0xFFFFFFFE = -2. Point -1 gives 70, point 3 gives 100.000,
            // which PZoomValue -1.5 brings to 98.5, and point 0 gives -2.
            Assert.True(Decode(m, Answer(3, 4, 12, 0, 0, 0, 7, 0, 1, 0x86, 0xA0, 0xFF, 0xFF, 0xFF, 0xFE)));
            Assert.Equal(70f, m.PValue[0]);
            Assert.Equal(98.5f, m.PValue[1]);
            Assert.Equal(-2f, m.PValue[2]);

            StartPolledRound();
            HistoryBlock block;
            int[] values = Record(out block);
            Assert.Equal(33, block.DBType);
            // The record stores 7, 98500 and -2 rather than the shown 70, 98.5 and -2.
            Assert.Equal(new[] { 7, 98500, -2 }, new[] { values[0], values[1], values[2] });
        }
    }
}
