/*
 * Holds the program's shared state: settings, a fixed table of 512 meters with up to 1024 channels
 * each, and the filters that pick which channels show. Channels are numbered by global slot,
 * counting on through the used meters in table order. FindSlot maps a slot back to its meter and
 * channel, and the Get* accessors build on it; GetChannelDataIndex first turns the i-th shown
 * channel into a slot through the filters in IsShown. WriteInfo and ReadInfo keep the settings and
 * the meter table in a tab-separated text file next to the executable, with settings handled by
 * reflection over SettingNames. Both call SetDefaultChannels, so every used channel has a name and
 * a colour.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace MeterManager
{
    /// <summary>
    /// One meter on the serial line and its channels. A slot whose MaxChannel is 0 is free.
    /// </summary>
    public class MeterInfo
    {
        public string MeterName = "";
        public string ComPort = "COM1";
        /// <summary>
        /// Channel count of this meter; 0 marks the entry as free, and GetMeterNums and FindSlot
        /// stop at the first free entry.
        /// </summary>
        public int MaxChannel;
        public int Addr;
        public int ErrorNum;
        public float[] PValue = new float[1024];
        public float[] PChangeValue = new float[1024];
        public float[] PMaxValue = new float[1024];
        public float[] PMinValue = new float[1024];
        public float[] PHValue = new float[1024];
        public float[] PLValue = new float[1024];
        public float[] PZoomValue = new float[1024];
        /// <summary>
        /// Decimals of each channel's recorded value; GetChannelDataPoint turns it into the divisor
        /// 10^n.
        /// </summary>
        public int[] PValuePoint = new int[1024];
        /// <summary>
        /// Line colours are ARGB ints, so they go through the settings file as plain numbers; 0
        /// means unset and SetDefaultChannels replaces it.
        /// </summary>
        public int[] m_LineColor = new int[1024];
        public byte[] PChange = new byte[1024];
        public byte[] m_LineShow = new byte[1024];
        public string[] m_PVName = new string[1024];
        public string[] m_PVUnit = new string[1024];

        public MeterInfo()
        {
            // Defaults give each channel a 0..100 range and a high limit of 100, one decimal and a
            // visible line; the name and unit start empty rather than null.
            for (int i = 0; i < 1024; i++)
            {
                PMaxValue[i] = 100;
                PHValue[i] = 100;
                PValuePoint[i] = 1;
                m_LineShow[i] = 1;
                m_PVName[i] = "";
                m_PVUnit[i] = "";
            }
        }
    }

    /// <summary>
    /// The program's shared state: settings, the meter table, live values and the shown channels.
    /// </summary>
    public static partial class AppCommon
    {
        public static int m_Language = 0;
        public static int CommTime = 1000;
        public static int RecorderTime = 10;
        public static int ChartTime = 80;
        public static int Netport = 20;
        public static float ChartMax = 100;
        public static float ChartMin = 0;
        public static float TempChartMax = 100;
        public static float TempChartMin = 0;
        public static float ChangeValue = 10;
        public static int ChartPoint = 1;
        public static int ChartXGrid = 10;
        public static int ChartYGrid = 10;
        /// <summary>
        /// Seconds of live data the trend ring in PushLiveValues keeps before it may overwrite
        /// entries.
        /// </summary>
        public static int RealLen = 600;
        public static int m_EnableContorl = 0;
        public static int m_EnableExcel = 0;
        public static int m_Enable32Bit = 0;
        public static int m_EnableMouseWheel = 0;
        public static int m_EnableStartRun = 0;
        public static int m_BsetAlarm = 0;
        public static int m_bShowGrid = 1;
        public static int m_TimeType = 0;
        /// <summary>
        /// Colours are kept as ARGB ints, so WriteInfo and ReadInfo can store them as numbers.
        /// </summary>
        public static int m_MeterBackColor = Color.FromArgb(40, 40, 40).ToArgb();
        public static int m_MeterBoderColor = Color.Gray.ToArgb();
        public static int m_MeterFillColor = Color.Black.ToArgb();
        public static int m_MeterTextColor = Color.White.ToArgb();
        public static int m_MeterChannelColor = Color.Lime.ToArgb();
        public static int m_MeterPanelBackColor = Color.Black.ToArgb();
        public static int m_MeterPanelTextColor = Color.Lime.ToArgb();
        public static int m_MeterPanelAlarmTextColor = Color.Red.ToArgb();
        public static int m_MeterPanelLlarmBackColor = Color.Blue.ToArgb();
        public static int m_MeterPanelUnitBackColor = Color.DimGray.ToArgb();
        public static int m_MeterPanellalbeColor = Color.White.ToArgb();
        public static string TestCompany = "";
        public static string TestAddr = "";
        public static string TestToolName = "";
        public static string TestToolModel = "";
        public static string TestDateTime = "";
        public static string TestName = "";
        public static string TestResult = "";
        public static int Baud = 9600;
        public static int StopBit = 1;
        public static string Comport = "COM1";
        public static string m_ServerPath = "";
        public static int m_OnShow = 0;

        /// <summary>
        /// The folder of the executable with no trailing separator; SettingsPath builds on it.
        /// </summary>
        public static string m_exePath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        public static MeterInfo[] m_Meters = NewMeters();
        /// <summary>
        /// -1 shows all meters; otherwise only the meter at this table index shows.
        /// </summary>
        public static int m_CurSelMeter = -1;
        /// <summary>
        /// -1 shows all channels; otherwise only this global slot shows.
        /// </summary>
        public static int m_CurVisible = -1;

        public static HistoryQuery m_pHistoryQuery;
        public static MetersConfig m_pMeterConfig;
        public static ReportSet m_pReportSet;

        /// <summary>
        /// Each name must match a public static field of AppCommon exactly, because WriteInfo and
        /// ReadInfo find the field by this name; GetField returns null for a name with no matching
        /// field.
        /// </summary>
        static readonly string[] SettingNames = {
            "m_Language", "CommTime", "RecorderTime", "ChartTime", "Netport", "ChartMax", "ChartMin",
            "TempChartMax", "TempChartMin", "ChangeValue", "ChartPoint", "ChartXGrid", "ChartYGrid", "RealLen",
            "m_EnableContorl", "m_EnableExcel", "m_Enable32Bit", "m_EnableMouseWheel", "m_EnableStartRun",
            "m_BsetAlarm", "m_bShowGrid", "m_TimeType", "m_MeterBackColor", "m_MeterBoderColor",
            "m_MeterFillColor", "m_MeterTextColor", "m_MeterChannelColor", "m_MeterPanelBackColor",
            "m_MeterPanelTextColor", "m_MeterPanelAlarmTextColor", "m_MeterPanelLlarmBackColor",
            "m_MeterPanelUnitBackColor", "m_MeterPanellalbeColor", "TestCompany", "TestAddr", "TestToolName",
            "TestToolModel", "TestDateTime", "TestName", "TestResult", "Baud", "StopBit", "Comport",
            "m_ServerPath", "m_OnShow" };

        static MeterInfo[] NewMeters()
        {
            // Every entry is created up front, so code that indexes m_Meters[0..511] never sees
            // null.
            MeterInfo[] meters = new MeterInfo[512];
            for (int i = 0; i < 512; i++)
            {
                meters[i] = new MeterInfo();
            }
            return meters;
        }

        public static string SettingsPath
        {
            get { return Path.Combine(m_exePath, "MeterManager.ini"); }
        }

        /// <summary>
        /// Saves the settings and the used meters with their channels, one tab-separated line each.
        /// </summary>
        public static void WriteInfo()
        {
            // Fills in names and colours first, so the file holds what the views show.
            SetDefaultChannels();
            StringBuilder sb = new StringBuilder();
            foreach (string name in SettingNames)
            {
                object value = typeof(AppCommon).GetField(name).GetValue(null);
                // The invariant culture keeps decimal points and numbers readable by ReadInfo on
                // any locale.
                sb.Append(name).Append('\t').Append(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)).Append("\r\n");
            }
            // Only the leading used meters are written; each Meter line is followed by its Channel
            // lines, which is the order ReadInfo relies on.
            for (int i = 0; i < GetMeterNums(); i++)
            {
                MeterInfo m = m_Meters[i];
                // Clean keeps tabs and line breaks out of the text fields, so each line still
                // splits into the same columns.
                sb.Append("Meter\t").Append(Clean(m.MeterName)).Append('\t').Append(Clean(m.ComPort)).Append('\t')
                  .Append(m.MaxChannel).Append('\t').Append(m.Addr).Append("\r\n");
                for (int c = 0; c < m.MaxChannel; c++)
                {
                    sb.Append("Channel\t").Append(Clean(m.m_PVName[c])).Append('\t').Append(Clean(m.m_PVUnit[c])).Append('\t')
                      .Append(FormatFloat(m.PMaxValue[c])).Append('\t').Append(FormatFloat(m.PMinValue[c])).Append('\t')
                      .Append(FormatFloat(m.PHValue[c])).Append('\t').Append(FormatFloat(m.PLValue[c])).Append('\t')
                      .Append(FormatFloat(m.PZoomValue[c])).Append('\t').Append(m.PValuePoint[c]).Append('\t')
                      .Append(m.m_LineColor[c]).Append('\t').Append(m.m_LineShow[c]).Append("\r\n");
                }
            }
            try
            {
                // A failed write is ignored and leaves any previous file in place.
                File.WriteAllText(SettingsPath, sb.ToString(), Encoding.UTF8);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the settings file back; with no file every value keeps its default.
        /// </summary>
        public static void ReadInfo()
        {
            // Starts from a fresh meter table, so meters from before the load do not survive; the
            // settings fields are only overwritten by lines found in the file.
            m_Meters = NewMeters();
            if (!File.Exists(SettingsPath))
            {
                return;
            }
            int meter = -1, channel = 0;
            foreach (string line in File.ReadAllLines(SettingsPath, Encoding.UTF8))
            {
                string[] f = line.Split('\t');
                try
                {
                    // Each Meter line takes the next table entry; once 512 meters are loaded,
                    // further Meter lines are ignored.
                    if (f[0] == "Meter" && meter < 511)
                    {
                        // The index is advanced before the fields are parsed, so a line with a bad
                        // number still uses up an entry and keeps the name and port it had already
                        // set.
                        MeterInfo m = m_Meters[++meter];
                        m.MeterName = f[1];
                        m.ComPort = f[2];
                        m.MaxChannel = int.Parse(f[3]);
                        m.Addr = int.Parse(f[4]);
                        // Channel lines count from 0 again for each meter.
                        channel = 0;
                    }
                    else if (f[0] == "Channel" && meter >= 0 && channel < 1024)
                    {
                        MeterInfo m = m_Meters[meter];
                        m.m_PVName[channel] = f[1];
                        m.m_PVUnit[channel] = f[2];
                        m.PMaxValue[channel] = ParseFloat(f[3]);
                        m.PMinValue[channel] = ParseFloat(f[4]);
                        m.PHValue[channel] = ParseFloat(f[5]);
                        m.PLValue[channel] = ParseFloat(f[6]);
                        m.PZoomValue[channel] = ParseFloat(f[7]);
                        m.PValuePoint[channel] = int.Parse(f[8]);
                        m.m_LineColor[channel] = int.Parse(f[9]);
                        m.m_LineShow[channel] = byte.Parse(f[10]);
                        channel++;
                    }
                    else if (f.Length == 2 && Array.IndexOf(SettingNames, f[0]) >= 0)
                    {
                        System.Reflection.FieldInfo field = typeof(AppCommon).GetField(f[0]);
                        // ChangeType parses the text into the field's own type, for example "600"
                        // into int for RealLen.
                        field.SetValue(null, Convert.ChangeType(f[1], field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
                catch
                {
                }
            }
            // Channels added since the last save get a name and a colour.
            SetDefaultChannels();
        }

        static string Clean(string s)
        {
            return (s ?? "").Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
        }

        static string FormatFloat(float v)
        {
            // "R" writes a float that parses back to the same value.
            return v.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
        }

        static float ParseFloat(string s)
        {
            return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gives new channels of the used meters a name and a distinct opaque colour, so that they
        /// show at once.
        /// </summary>
        public static void SetDefaultChannels()
        {
            int slot = 0;
            for (int i = 0; i < GetMeterNums(); i++)
            {
                // slot counts channels across meters, so names and colours follow the global
                // numbering.
                for (int c = 0; c < m_Meters[i].MaxChannel; c++, slot++)
                {
                    if (string.IsNullOrEmpty(m_Meters[i].m_PVName[c]))
                    {
                        // Slot 0 becomes "CH01" and slot 99 becomes "CH100".
                        m_Meters[i].m_PVName[c] = "CH" + (slot + 1).ToString("00");
                    }
                    if (m_Meters[i].m_LineColor[c] == 0)
                    {
                        // The hue steps by the golden ratio, which spreads neighbouring slots
                        // apart on a six-sector wheel. For slot 1, h = 3.708, k = 3 and up = 180,
                        // giving the colour (0, 75, 255); slot 0 gives pure red.
                        double h = slot * 0.618034 % 1 * 6;
                        int k = (int)h, up = (int)(255 * (h - k)), down = 255 - up;
                        int[] r = { 255, down, 0, 0, up, 255 }, g = { up, 255, 255, down, 0, 0 }, b = { 0, 0, up, 255, 255, down };
                        // Alpha 255 makes the stored int nonzero, so the colour is not treated as
                        // unset on a later call.
                        m_Meters[i].m_LineColor[c] = Color.FromArgb(255, r[k], g[k], b[k]).ToArgb();
                    }
                }
            }
        }

        /// <summary>
        /// Local seconds since 1970-01-01.
        /// </summary>
        public static UInt64 GetNowTime()
        {
            // Uses local time, not UTC, and Convert rounds to the nearest second.
            return Convert.ToUInt64((DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds);
        }

        public static int GetMeterNums()
        {
            int n = 0;
            // Counts only the leading used entries; the first free entry ends the list.
            while (n < 512 && m_Meters[n].MaxChannel > 0)
            {
                n++;
            }
            return n;
        }

        public static int GetMaxChannel()
        {
            int total = 0;
            // Sums the channel counts of all 512 entries.
            for (int i = 0; i < 512; i++)
            {
                total += m_Meters[i].MaxChannel;
            }
            return total;
        }

        /// <summary>
        /// Finds the meter and channel of a global data slot; false past the last channel.
        /// </summary>
        static bool FindSlot(int slot, out MeterInfo meter, out int channel)
        {
            meter = null;
            channel = 0;
            if (slot < 0)
            {
                return false;
            }
            for (int i = 0; i < 512 && m_Meters[i].MaxChannel > 0; i++)
            {
                // For meters with 4 and 8 channels, slot 6 is past the first meter, becomes 2
                // after subtracting 4, and gives channel 2 of the second meter.
                if (slot < m_Meters[i].MaxChannel)
                {
                    meter = m_Meters[i];
                    channel = slot;
                    return true;
                }
                slot -= m_Meters[i].MaxChannel;
            }
            return false;
        }

        /// <summary>
        /// The live value of global channel i as a fraction of its range.
        /// </summary>
        public static float GetRealValue(int i)
        {
            MeterInfo m;
            int c;
            // An unknown slot or a zero-width range gives 0 instead of dividing by zero.
            if (!FindSlot(i, out m, out c) || m.PMaxValue[c] == m.PMinValue[c])
            {
                return 0;
            }
            // With PValue 25 and a range of 0..100, the result is 0.25.
            return (m.PValue[c] - m.PMinValue[c]) / (m.PMaxValue[c] - m.PMinValue[c]);
        }

        public static float GetRealPV(int i)
        {
            MeterInfo m;
            int c;
            return FindSlot(i, out m, out c) ? m.PValue[c] : 0;
        }

        public static string GetRealName(int i)
        {
            MeterInfo m;
            int c;
            return FindSlot(i, out m, out c) ? m.m_PVName[c] : "";
        }

        public static string GetRealUnit(int i)
        {
            MeterInfo m;
            int c;
            return FindSlot(i, out m, out c) ? m.m_PVUnit[c] : "";
        }

        /// <summary>
        /// Whether global slot i of meter m's channel c is shown under the current filters.
        /// </summary>
        static bool IsShown(int meterIndex, int channel, int slot)
        {
            // The meter's own show flag, the selected meter and the single visible slot must all
            // allow the channel.
            if (m_Meters[meterIndex].m_LineShow[channel] == 0)
            {
                return false;
            }
            if (m_CurSelMeter >= 0 && m_CurSelMeter != meterIndex)
            {
                return false;
            }
            return m_CurVisible < 0 || m_CurVisible == slot;
        }

        public static int GetShowChannels()
        {
            int n = 0, slot = 0;
            // Walks the same order as GetChannelDataIndex, so the count matches the indices that
            // method accepts.
            for (int m = 0; m < 512 && m_Meters[m].MaxChannel > 0; m++)
            {
                for (int c = 0; c < m_Meters[m].MaxChannel; c++, slot++)
                {
                    if (IsShown(m, c, slot))
                    {
                        n++;
                    }
                }
            }
            return n;
        }

        /// <summary>
        /// The global data slot of the i-th shown channel, or -1 past the end.
        /// </summary>
        public static int GetChannelDataIndex(int i)
        {
            int slot = 0;
            if (i < 0)
            {
                return -1;
            }
            for (int m = 0; m < 512 && m_Meters[m].MaxChannel > 0; m++)
            {
                for (int c = 0; c < m_Meters[m].MaxChannel; c++, slot++)
                {
                    // The post-decrement counts down through the shown channels only; if the shown
                    // slots are 0, 2 and 5, i = 1 returns slot 2.
                    if (IsShown(m, c, slot) && i-- == 0)
                    {
                        return slot;
                    }
                }
            }
            return -1;
        }

        public static string GetChannelName(int i)
        {
            return GetRealName(GetChannelDataIndex(i));
        }

        public static string GetChannelUnit(int i)
        {
            return GetRealUnit(GetChannelDataIndex(i));
        }

        public static int GetChannelColor(int i)
        {
            MeterInfo m;
            int c;
            // Black when i is not a shown channel.
            return FindSlot(GetChannelDataIndex(i), out m, out c) ? m.m_LineColor[c] : Color.Black.ToArgb();
        }

        public static int GetChannelPoint(int i)
        {
            MeterInfo m;
            int c;
            // 0 when i is not a shown channel, which makes the divisor in GetChannelDataPoint 1.
            return FindSlot(GetChannelDataIndex(i), out m, out c) ? m.PValuePoint[c] : 0;
        }

        /// <summary>
        /// The divisor of a recorded value, 10 to the channel's decimals (0.1 for -1).
        /// </summary>
        public static double GetChannelDataPoint(int i)
        {
            // With 1 decimal the divisor is 10, so a recorded 253 reads as 25.3.
            return Math.Pow(10, GetChannelPoint(i));
        }

        /// <summary>
        /// Up: the next meter alone, then all meters again after the last.
        /// </summary>
        public static void SetNextMeter()
        {
            // Picking a meter clears any single-channel filter.
            m_CurVisible = -1;
            m_CurSelMeter++;
            // Steps -1 (all), 0, 1 … last meter, and then back to -1.
            if (m_CurSelMeter >= GetMeterNums())
            {
                m_CurSelMeter = -1;
            }
        }

        public static void SetPreMeter()
        {
            m_CurVisible = -1;
            m_CurSelMeter--;
            // Going back from all (-1) wraps to the last meter, and going back from meter 0
            // returns to all.
            if (m_CurSelMeter < -1)
            {
                m_CurSelMeter = GetMeterNums() - 1;
            }
        }

        /// <summary>
        /// F2: one shown channel at a time, stepping to the next on each call, then all again.
        /// </summary>
        public static void SetNextVisible()
        {
            int max = GetMaxChannel();
            // Searches only the slots after the current one, so repeated calls step forward until
            // none is left.
            for (int slot = m_CurVisible + 1; slot < max; slot++)
            {
                MeterInfo m;
                int c;
                FindSlot(slot, out m, out c);
                // Finds the meter's table index by reference, to compare it with the selected
                // meter.
                int meterIndex = Array.IndexOf(m_Meters, m);
                if (m.m_LineShow[c] != 0 && (m_CurSelMeter < 0 || m_CurSelMeter == meterIndex))
                {
                    m_CurVisible = slot;
                    return;
                }
            }
            // No later slot qualifies, so every channel shows again.
            m_CurVisible = -1;
        }

        public static void SetAllShowValue()
        {
            // Clears both filters, so every meter and every channel with its line shown appears.
            m_CurSelMeter = -1;
            m_CurVisible = -1;
        }
    }
}
