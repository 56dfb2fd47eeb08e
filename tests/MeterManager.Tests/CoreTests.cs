using System;
using System.IO;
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

        [Fact]
        public void J1_StartBuildsMainWindowAndReadsSettings()
        {
            AppCommon.TestCompany = "Plant A";
            AppCommon.m_Meters[0].MaxChannel = 2;
            AppCommon.WriteInfo();
            AppCommon.TestCompany = "";
            AppCommon.m_Meters[0].MaxChannel = 0;

            using (MainFrameWnd wnd = TestUtil.Shown(new MainFrameWnd()))
            {
                Assert.Equal(7, TestUtil.Get<TabControl>(wnd, "AppPage").TabPages.Count);
                Assert.True(TestUtil.Get<ToolStrip>(wnd, "Toolbar").Items.Count > 10);
                Assert.Equal("Plant A", AppCommon.TestCompany);
                Assert.Equal(2, AppCommon.GetMaxChannel());
                Assert.True(Directory.Exists(Path.Combine(AppCommon.m_exePath, "history")));
            }
        }
    }
}
