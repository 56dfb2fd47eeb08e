/*
 * Tests the live view. `Poll` sets channel values as acquisition would, and `Paint` runs the
 * window's paint handlers onto an offscreen bitmap. `Has` then searches the bitmap for an exact
 * ARGB colour. The constructor empties the live buffer and gives meter 0 two channels and meter 1
 * one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MeterManager;
using Xunit;

namespace MeterManager.Tests
{
    public class LiveTests
    {
        public LiveTests()
        {
            TestUtil.FreshSettings();
            AppCommon.m_LiveCount = 0;
            AppCommon.m_LiveEnd = 0;
            AppCommon.m_Meters[0].MaxChannel = 2;
            AppCommon.m_Meters[1].MaxChannel = 1;
            AppCommon.SetDefaultChannels();
            AppCommon.WriteInfo();
        }

        // Sets a channel as acquisition does after a poll: the old value kept, the new one live.
        static void Poll(int meter, int channel, float value)
        {
            // The current value moves to the change slot before the new value is stored.
            AppCommon.m_Meters[meter].PChangeValue[channel] = AppCommon.m_Meters[meter].PValue[channel];
            AppCommon.m_Meters[meter].PValue[channel] = value;
        }

        static Bitmap Paint(MainFrameWnd wnd, string view, string handler)
        {
            Control chart = TestUtil.Get<Control>(wnd, view);
            Bitmap bmp = new Bitmap(chart.Width, chart.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                TestUtil.Call(wnd, handler, chart, new PaintEventArgs(g, chart.ClientRectangle));
            }
            return bmp;
        }

        static bool Has(Bitmap bmp, int argb, Rectangle area)
        {
            // The area is clipped to the bitmap, so callers can pass an oversized rectangle such
            // as the 2000 px square below.
            area.Intersect(new Rectangle(0, 0, bmp.Width, bmp.Height));
            for (int x = area.Left; x < area.Right; x++)
            {
                for (int y = area.Top; y < area.Bottom; y++)
                {
                    if (bmp.GetPixel(x, y).ToArgb() == argb)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        [Fact]
        public void PanelsShowAlarmColoursAndTrendDrawsFromBuffer()
        {
            using (MainFrameWnd wnd = TestUtil.Shown(new MainFrameWnd()))
            {
                Rectangle all = new Rectangle(0, 0, 2000, 2000);
                // Of these readings, 150 brings the alarm text colour, and none brings the low
                // alarm background.
                Poll(0, 0, 150);
                Poll(0, 1, 40);
                Poll(1, 0, 40);
                Bitmap panels = Paint(wnd, "MeterCenter", "MeterCenter_Paint");
                Assert.True(Has(panels, AppCommon.m_MeterPanelAlarmTextColor, all));
                Assert.False(Has(panels, AppCommon.m_MeterPanelLlarmBackColor, all));
                // A reading of -5 on meter 0's second channel brings the low alarm background.
                Poll(0, 1, -5);
                panels = Paint(wnd, "MeterCenter", "MeterCenter_Paint");
                Assert.True(Has(panels, AppCommon.m_MeterPanelLlarmBackColor, all));

                // The trend draws only what the buffer holds: two polls 60 s apart.
                int colour = AppCommon.GetChannelColor(2);
                Bitmap trend = Paint(wnd, "MeterTrend", "MeterTrend_Paint");
                // The plot rectangle leaves out the margins, where the legend or axes may use the
                // channel colour without a line being drawn.
                Rectangle plot = Rectangle.FromLTRB(90, 50, trend.Width - 115, trend.Height - 50);
                Assert.False(Has(trend, colour, plot));
                // One push gives only one point, so still no line. Moving its time back 60 s
                // before the second push gives two points 60 s apart.
                AppCommon.PushLiveValues();
                AppCommon.m_LiveTime[0] -= 60;
                Poll(1, 0, 20);
                AppCommon.PushLiveValues();
                trend = Paint(wnd, "MeterTrend", "MeterTrend_Paint");
                Assert.True(Has(trend, colour, plot));
            }
        }

        [Fact]
        public void PanelsFitEveryChannelOf1024()
        {
            using (MainFrameWnd wnd = TestUtil.Shown(new MainFrameWnd()))
            {
                wnd.WindowState = FormWindowState.Normal;
                // A fixed client size, so that all 1024 panels must fit this one layout.
                wnd.ClientSize = new Size(1286, 655);
                Application.DoEvents();
                for (int i = 0; i < 16; i++)
                {
                    // 16 meters of 64 channels each make 1024 panels. Fresh `MeterInfo` objects
                    // carry no name or unit text.
                    AppCommon.m_Meters[i] = new MeterInfo { MaxChannel = 64 };
                }
                // Each panel's unit strip (no name or unit text here) is one block of its colour: count
                // their bottom left corners, below any value text.
                Bitmap panels = Paint(wnd, "MeterCenter", "MeterCenter_Paint");
                int unit = AppCommon.m_MeterPanelUnitBackColor, strips = 0;
                for (int x = 1; x < panels.Width; x++)
                {
                    for (int y = 0; y < panels.Height - 1; y++)
                    {
                        // A pixel counts when it has the unit colour but neither its left
                        // neighbour nor the pixel below does. That is the bottom-left corner of a
                        // solid block, so each strip counts once. The loops start at `x = 1` and
                        // stop one row short so that both neighbours exist.
                        if (panels.GetPixel(x, y).ToArgb() == unit && panels.GetPixel(x - 1, y).ToArgb() != unit && panels.GetPixel(x, y + 1).ToArgb() != unit)
                        {
                            strips++;
                        }
                    }
                }
                Assert.Equal(1024, strips);
            }
        }
    }
}
