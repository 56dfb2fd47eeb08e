/*
 * xUnit tests of the settings round trip, the meter-add dialog, report titles, language switching,
 * channel visibility and the float clamp in MetersConfig. Each test starts from fresh settings,
 * and private controls and handlers are reached by name through TestUtil. Several tests change
 * values in memory and then call ReadInfo, so that only saved values can pass.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MeterManager;
using Xunit;

namespace MeterManager.Tests
{
    public class CoreTests
    {
        public CoreTests()
        {
            TestUtil.FreshSettings();
        }

        /// <summary>
        /// Fills the name, channel-count and address boxes, then clicks Add, just as a user would.
        /// </summary>
        static void AddMeter(MeterAdd dlg, string name, int channels, int addr)
        {
            TestUtil.Get<TextBox>(dlg, "HardName").Text = name;
            TestUtil.Get<TextBox>(dlg, "MaxChannel").Text = channels.ToString();
            TestUtil.Get<TextBox>(dlg, "Addr").Text = addr.ToString();
            TestUtil.Click(dlg, "AddHardButton_Click");
        }

        [Fact]
        public void StartBuildsMainWindowAndReadsSettings()
        {
            AppCommon.TestCompany = "Plant A";
            AppCommon.m_Meters[0].MaxChannel = 2;
            AppCommon.WriteInfo();
            // Values are cleared after saving, so the window's Load must read them back from the
            // settings.
            AppCommon.TestCompany = "";
            AppCommon.m_Meters[0].MaxChannel = 0;

            using (MainFrameWnd wnd = TestUtil.Shown(new MainFrameWnd()))
            {
                Assert.Equal(7, TestUtil.Get<TabControl>(wnd, "AppPage").TabPages.Count);
                Assert.True(TestUtil.Get<ToolStrip>(wnd, "Toolbar").Items.Count > 10);
                Assert.Equal("Plant A", AppCommon.TestCompany);
                Assert.Equal(2, AppCommon.GetMaxChannel());
                Assert.True(Directory.Exists(Path.Combine(AppCommon.m_exePath, "history")));
                // Restored, the window has its designed size, scaled to the font as designed.
                wnd.WindowState = FormWindowState.Normal;
                System.Drawing.SizeF font = wnd.CurrentAutoScaleDimensions;
                // The restored client size is the designed 1286×655 scaled by the font over 6×12.
                // A 7×14 font gives 1286·7/6 = 1500 and 655·14/12 = 764.
                Assert.Equal(new System.Drawing.Size((int)(1286 * font.Width / 6), (int)(655 * font.Height / 12)), wnd.ClientSize);
            }
        }

        [Fact]
        public void MeterAddAddsMetersSavesThemAndClears()
        {
            using (MeterAdd dlg = TestUtil.Shown(new MeterAdd()))
            {
                AddMeter(dlg, "Boiler", 4, 3);
                // After an add, the address box moves to the next address, here from 3 to 4.
                Assert.Equal("4", TestUtil.Get<TextBox>(dlg, "Addr").Text);
                AddMeter(dlg, "Tank", 3, 4);
            }
            AppCommon.ReadInfo();
            Assert.Equal(2, AppCommon.GetMeterNums());
            Assert.Equal("Tank", AppCommon.m_Meters[1].MeterName);
            Assert.Equal(3, AppCommon.m_Meters[0].Addr);
            // 4 + 3 = 7 channels in total; channel index 4 is named CH05, numbered from 1 with two
            // digits.
            Assert.Equal(7, AppCommon.GetMaxChannel());
            Assert.Equal("CH05", AppCommon.GetRealName(4));

            using (MeterAdd dlg = TestUtil.Shown(new MeterAdd()))
            {
                // Clearing is saved as well, since a fresh ReadInfo still finds 0 channels; the
                // next meter then takes slot 0.
                TestUtil.Click(dlg, "ClearMeter_Click");
                Assert.Equal(0, AppCommon.GetMaxChannel());
                AppCommon.ReadInfo();
                Assert.Equal(0, AppCommon.GetMaxChannel());
                AddMeter(dlg, "Again", 2, 1);
            }
            Assert.Equal("Again", AppCommon.m_Meters[0].MeterName);
            Assert.Equal(1, AppCommon.GetMeterNums());
        }

        [Fact]
        public void MeterAddRefusesPast1024ChannelsAndKeepsBadCountSlotFree()
        {
            using (MeterAdd dlg = TestUtil.Shown(new MeterAdd()))
            {
                AddMeter(dlg, "Big", 1020, 1);
                // 1020 + 5 would pass 1024, so the add is refused with one message and the total
                // stays 1020.
                Assert.Equal(1, TestUtil.Dismissing(() => AddMeter(dlg, "Over", 5, 2)));
                Assert.Equal(1020, AppCommon.GetMaxChannel());
                // Zero channels is refused without a message box: the name box shows the error
                // text, the address stays 2 and slot 1 stays empty.
                AddMeter(dlg, "Zero", 0, 2);
                Assert.Equal(0, AppCommon.m_Meters[1].MaxChannel);
                Assert.Equal("仪表通道数量错误!", TestUtil.Get<TextBox>(dlg, "HardName").Text);
                Assert.Equal("2", TestUtil.Get<TextBox>(dlg, "Addr").Text);
                TestUtil.Get<TextBox>(dlg, "MaxChannel").Text = "4";
                // A non-numeric address is refused with one message, and slot 1 still stays empty.
                TestUtil.Get<TextBox>(dlg, "Addr").Text = "x";
                Assert.Equal(1, TestUtil.Dismissing(() => TestUtil.Click(dlg, "AddHardButton_Click")));
                Assert.Equal(0, AppCommon.m_Meters[1].MaxChannel);
                // 1020 + 4 reaches exactly 1024, which is accepted.
                AddMeter(dlg, "Fits", 4, 3);
            }
            Assert.Equal("Fits", AppCommon.m_Meters[1].MeterName);
            Assert.Equal(1024, AppCommon.GetMaxChannel());
        }

        [Fact]
        public void ReportSetSavesTitles()
        {
            using (ReportSet dlg = TestUtil.Shown(new ReportSet()))
            {
                TestUtil.Get<TextBox>(dlg, "TestCompany").Text = "Main title";
                TestUtil.Get<TextBox>(dlg, "TestAddr").Text = "Sub title";
                TestUtil.Click(dlg, "button1_Click");
            }
            // Titles are cleared in memory, so they can only come back from the saved settings.
            AppCommon.TestCompany = AppCommon.TestAddr = "";
            AppCommon.ReadInfo();
            Assert.Equal("Main title", AppCommon.TestCompany);
            Assert.Equal("Sub title", AppCommon.TestAddr);
        }

        [Fact]
        public void LanguageSwitchRetextsWindowsAndIsSaved()
        {
            using (MainFrameWnd wnd = TestUtil.Shown(new MainFrameWnd()))
            {
                // From fresh settings one click switches to English; a second click later returns
                // to Chinese.
                TestUtil.Click(wnd, "SetSystemInfo_Click");
                Assert.Equal("Start", TestUtil.Get<ToolStripButton>(wnd, "StartRun").Text);
                Assert.Equal("Live Panels", TestUtil.Get<TabPage>(wnd, "TabMeters").Text);
                // Setting 0 in memory and reading back 1 shows that the switch was saved.
                AppCommon.m_Language = 0;
                AppCommon.ReadInfo();
                Assert.Equal(1, AppCommon.m_Language);
                using (MeterAdd add = TestUtil.Shown(new MeterAdd()))
                using (ReportSet report = TestUtil.Shown(new ReportSet()))
                using (HistoryQuery query = TestUtil.Shown(new HistoryQuery()))
                {
                    // The other dialogs take the saved language when they are shown.
                    Assert.Equal("Add Meter", add.Text);
                    Assert.Equal("MainTitle", TestUtil.Get<Label>(report, "labelTestCompany").Text);
                    Assert.Equal("History Query", query.Text);
                }
                TestUtil.Click(wnd, "SetSystemInfo_Click");
                Assert.Equal("启动采集", TestUtil.Get<ToolStripButton>(wnd, "StartRun").Text);
            }
        }

        [Fact]
        public void ShownChannelsFollowShowFlagsMeterChoiceAndSingleChannel()
        {
            AppCommon.m_Meters[0].MaxChannel = 3;
            AppCommon.m_Meters[1].MaxChannel = 2;
            AppCommon.SetDefaultChannels();
            // Meter 0 holds data channels 0–2 and meter 1 holds 3–4. Hiding data channel 1 leaves
            // 4 shown, mapped 0→0, 1→2, 2→3, 3→4, with -1 past the end. Shown channel 2 is data 3,
            // so it is named CH04, and meter 1's 2 decimals give 100.
            AppCommon.m_Meters[0].m_LineShow[1] = 0;
            AppCommon.m_Meters[1].PValuePoint[0] = 2;

            Assert.Equal(4, AppCommon.GetShowChannels());
            Assert.Equal(new[] { 0, 2, 3, 4, -1 }, new[] { 0, 1, 2, 3, 4 }.Select(AppCommon.GetChannelDataIndex));
            Assert.Equal("CH04", AppCommon.GetChannelName(2));
            Assert.Equal(100, AppCommon.GetChannelDataPoint(2));

            // After two steps only meter 1's 2 channels show, starting at data 3. A third step
            // shows all 4 again, and SetPreMeter goes back to meter 1.
            AppCommon.SetNextMeter();
            AppCommon.SetNextMeter();
            Assert.Equal(2, AppCommon.GetShowChannels());
            Assert.Equal(3, AppCommon.GetChannelDataIndex(0));
            AppCommon.SetNextMeter();
            Assert.Equal(4, AppCommon.GetShowChannels());
            AppCommon.SetPreMeter();
            Assert.Equal(2, AppCommon.GetShowChannels());

            AppCommon.SetAllShowValue();
            // Two SetNextVisible calls leave only data channel 2 shown. SetAllShowValue then gives
            // 4, not 5, so the hidden channel stays hidden.
            AppCommon.SetNextVisible();
            AppCommon.SetNextVisible();
            Assert.Equal(1, AppCommon.GetShowChannels());
            Assert.Equal(2, AppCommon.GetChannelDataIndex(0));
            AppCommon.SetAllShowValue();
            Assert.Equal(4, AppCommon.GetShowChannels());
        }

        [Fact]
        public void CheckFloatValueClampsToFloatBounds()
        {
            using (MetersConfig cfg = new MetersConfig())
            {
                // Input below the range is raised to 0.5 and input above it is cut to 9.5.
                // In-range text is kept, and unparseable text gives the minimum.
                Assert.Equal(0.5f, (float)TestUtil.Call(cfg, "CheckFloatValue", "0.2", 0.5f, 9.5f));
                Assert.Equal(9.5f, (float)TestUtil.Call(cfg, "CheckFloatValue", "12", 0.5f, 9.5f));
                Assert.Equal(-1.25f, (float)TestUtil.Call(cfg, "CheckFloatValue", "-1.25", -5f, 9.5f));
                Assert.Equal(0.5f, (float)TestUtil.Call(cfg, "CheckFloatValue", "abc", 0.5f, 9.5f));
            }
        }
    }
}
