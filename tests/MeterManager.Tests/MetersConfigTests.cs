/*
 * Tests the meter configuration dialog. Meters are set up in `AppCommon`, and `m_BsetAlarm`
 * selects display or alarm mode before the dialog opens. Controls are filled by name and the save,
 * page and copy handlers are clicked. `ReadInfo` then reloads the settings to show what was saved.
 * The constructor writes no settings, so a settings file exists only after a save succeeds.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MeterManager;
using Xunit;

namespace MeterManager.Tests
{
    public class MetersConfigTests
    {
        public MetersConfigTests()
        {
            TestUtil.FreshSettings();
            // Pump's 4 channels come first, so Boiler's default names start at CH05.
            AddMeter(0, "Pump", 4);
            AddMeter(1, "Boiler", 12);
            AppCommon.SetDefaultChannels();
        }

        static void AddMeter(int slot, string name, int channels)
        {
            AppCommon.m_Meters[slot].MeterName = name;
            AppCommon.m_Meters[slot].MaxChannel = channels;
            AppCommon.m_Meters[slot].Addr = slot + 1;
        }

        /// <summary>
        /// Opens the dialog as 界面设置 (0) or 报警设置 (1) do.
        /// </summary>
        static MetersConfig Open(int alarm)
        {
            AppCommon.m_BsetAlarm = alarm;
            return TestUtil.Shown(new MetersConfig());
        }

        static T C<T>(MetersConfig form, string name)
        {
            return TestUtil.Get<T>(form, name);
        }

        [Fact]
        public void ChannelEditsOnPageTwoAreSavedAndReadBack()
        {
            using (MetersConfig form = Open(0))
            {
                Assert.False(C<GroupBox>(form, "groupBox1").Visible);
                // Display mode hides the alarm group.
                Assert.Equal(1102, C<GroupBox>(form, "GroupBox").Width);
                C<ComboBox>(form, "Meter").SelectedIndex = 1;
                TestUtil.Click(form, "SaveNextPage_Click");
                // Pages hold eight channels, so row 2 of page 2 is Boiler's channel 10. Its
                // default name is CH14 because Pump's four channels come first.
                Assert.Equal("通道名称10", C<Label>(form, "labelName2").Text);
                Assert.Equal("CH14", C<TextBox>(form, "Name2").Text);
                C<TextBox>(form, "Name2").Text = "Temp10";
                C<TextBox>(form, "MaxValue2").Text = "250";
                C<TextBox>(form, "MinValue2").Text = "-20";
                C<ComboBox>(form, "Uint2").SelectedIndex = 1;
                C<ComboBox>(form, "Point2").SelectedIndex = 3;
                C<TextBox>(form, "IndexValue2").Text = "-0.25";
                C<CheckBox>(form, "LineShow2").Checked = false;
                C<TextBox>(form, "CommTime").Text = "500";
                TestUtil.Click(form, "SaveConfig_Click");
            }
            AppCommon.ReadInfo();
            MeterInfo m = AppCommon.m_Meters[1];
            Assert.Equal(new object[] { "Temp10", 250f, -20f, "℃", 2, 500 },
                new object[] { m.m_PVName[9], m.PMaxValue[9], m.PMinValue[9], m.m_PVUnit[9], m.PValuePoint[9], AppCommon.CommTime });
            Assert.Equal(new object[] { -0.25f, (byte)0, (byte)1 }, new object[] { m.PZoomValue[9], m.m_LineShow[9], m.m_LineShow[8] });
            // Boiler's channel 2 keeps its default, 4 + 2 = CH06, and Pump is untouched.
            Assert.Equal("CH06", m.m_PVName[1]);
            Assert.Equal(4, AppCommon.m_Meters[0].MaxChannel);
        }

        [Fact]
        public void SaveRefusesMoreThan1024ChannelsInAll()
        {
            AddMeter(1, "Big", 1000);
            using (MetersConfig form = Open(0))
            {
                C<TextBox>(form, "HardName").Text = "Pump2";
                C<TextBox>(form, "MaxChannel").Text = "25";
                // 25 + 1000 exceeds 1024, so one message appears, nothing is written and meter 0
                // keeps its 4 channels.
                Assert.Equal(1, TestUtil.Dismissing(() => TestUtil.Click(form, "SaveConfig_Click")));
                Assert.False(File.Exists(AppCommon.SettingsPath));
                Assert.Equal(4, AppCommon.m_Meters[0].MaxChannel);
                // An empty count saves as 1 channel.
                C<TextBox>(form, "MaxChannel").Text = "";
                TestUtil.Click(form, "SaveConfig_Click");
                Assert.Equal(1, AppCommon.m_Meters[0].MaxChannel);
                C<TextBox>(form, "MaxChannel").Text = "24";
                // 24 + 1000 is exactly 1024, which saves with no message.
                Assert.Equal(0, TestUtil.Dismissing(() => TestUtil.Click(form, "SaveConfig_Click")));
            }
            AppCommon.ReadInfo();
            Assert.Equal("Pump2", AppCommon.m_Meters[0].MeterName);
            Assert.Equal(1024, AppCommon.GetMaxChannel());
        }

        [Fact]
        public void PickedMeterShowsItsOwnSlot()
        {
            // An empty slot 1 sits before Tank. Picking the last list entry must still fill the
            // name box with that entry's own text.
            AddMeter(1, "", 0);
            AddMeter(2, "Tank", 3);
            using (MetersConfig form = Open(0))
            {
                ComboBox meter = C<ComboBox>(form, "Meter");
                meter.SelectedIndex = meter.Items.Count - 1;
                Assert.Equal(meter.Text, C<TextBox>(form, "HardName").Text);
            }
        }

        [Fact]
        public void PagesClampAtFirstAndWrapAfterLast()
        {
            // Index 248 is channel 249, the first row of the last page in alarm mode, shown in the
            // name box and as 上限249.
            AppCommon.m_Meters[0].m_PVName[248] = "Last";
            using (MetersConfig form = Open(1))
            {
                Assert.True(C<GroupBox>(form, "groupBox1").Visible);
                // Going back from page 0 stays on page 0, while going forward from the last page
                // wraps to page 0.
                TestUtil.Click(form, "SavePrePage_Click");
                Assert.Equal(0, form.m_CurPage);
                TestUtil.Click(form, "SaveEndPage_Click");
                Assert.Equal("Last", C<TextBox>(form, "Name1").Text);
                Assert.Equal("上限249", C<Label>(form, "labAlm1").Text);
                TestUtil.Click(form, "SaveNextPage_Click");
                Assert.Equal(0, form.m_CurPage);
                Assert.Equal("CH01", C<TextBox>(form, "Name1").Text);
            }
        }

        [Theory]
        [InlineData("CopyMaxValue_Click", "MaxValue", "PMaxValue")]
        [InlineData("CopyIndex_Click", "IndexValue", "PZoomValue")]
        [InlineData("CopyPHValue_Click", "Alm", "PHValue")]
        public void CopyFillsThisPageOnlyOrEveryChannel(string handler, string box, string values)
        {
            // Reads the named `float[]` field of meter `i` by reflection, so one test covers the
            // three copy handlers.
            Func<int, float[]> of = i => (float[])typeof(MeterInfo).GetField(values).GetValue(AppCommon.m_Meters[i]);
            using (MetersConfig form = Open(1))
            {
                // Page 2 holds indexes 8 to 15, so the page-only copy must set exactly these on
                // meter 0 and leave indexes 7 and 16 and meter 1 alone.
                TestUtil.Click(form, "SaveNextPage_Click");
                C<TextBox>(form, box + "1").Text = "42";
                C<CheckBox>(form, "CheckBoxPages").Checked = true;
                TestUtil.Click(form, handler);
                Assert.Equal("42", C<TextBox>(form, box + "8").Text);
                Assert.Equal(new float[] { 42, 42, 42 }, new float[] { of(0)[8], of(0)[11], of(0)[15] });
                Assert.NotEqual(42, of(0)[7]);
                Assert.NotEqual(42, of(0)[16]);
                Assert.NotEqual(42, of(1)[8]);
                C<CheckBox>(form, "CheckBoxPages").Checked = false;
                TestUtil.Click(form, handler);
                // With the box unchecked, the value reaches every channel of every meter slot, up
                // to slot 511 and index 1023.
                Assert.Equal(new float[] { 42, 42, 42 }, new float[] { of(0)[0], of(1)[3], of(511)[1023] });
            }
        }
    }
}
