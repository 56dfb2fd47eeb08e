/*
 * Tests the timed UDP upload and the mobile ID form against a listener on loopback port 8080. The
 * upload tests call the form's timer handler directly and read the resulting frames from that
 * socket. The form test checks that the generated ID matches the text box and the decoded QR
 * image, and that it is still in the settings after the form closes.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using MeterManager;
using Xunit;

namespace MeterManager.Tests
{
    /// <summary>
    /// The mobile ID form and the UDP upload. The upload goes to www.data-upload.example:8080,
    /// which must resolve to 127.0.0.1 (the hosts line .ci/run adds).
    /// </summary>
    public class RemoteTests
    {
        public RemoteTests()
        {
            // xUnit builds a new instance for each test, so every test starts from fresh settings
            // with the server path "ABC" and upload switched on.
            TestUtil.FreshSettings();
            AppCommon.m_ServerPath = "ABC";
            AppCommon.m_OnShow = 1;
        }

        static UdpClient Listen(int timeout)
        {
            // Binding to the port the upload targets means the test receives the frames the
            // program sends.
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 8080));
            // The timeout is in milliseconds, so Receive throws a SocketException instead of
            // blocking forever; the upload-off test relies on this.
            udp.Client.ReceiveTimeout = timeout;
            return udp;
        }

        // Modbus CRC-16 over the bytes and their CRC in wire order is 0.
        static int Crc(byte[] data, int from)
        {
            int crc = 0xFFFF;
            // Starting at from leaves out the text prefix, so only the binary part of the frame is
            // checked.
            for (int i = from; i < data.Length; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            return crc;
        }

        [Fact]
        public void EachTickSendsOneFramePerMeterWithTheLiveValues()
        {
            using (MainFrameWnd wnd = TestUtil.Shown(new MainFrameWnd()))
            using (UdpClient udp = Listen(5000))
            {
                MeterInfo m = AppCommon.m_Meters[0];
                m.MaxChannel = 2;
                m.Addr = 3;
                m.PValue[0] = 23.45f;
                m.PValuePoint[1] = 0;
                m.PValue[1] = -7;
                AppCommon.m_Meters[1].MaxChannel = 1;
                AppCommon.m_Meters[1].Addr = 5;
                IPEndPoint from = null;
                byte[][] frames = new byte[4][];
                // Each tick sends one frame per meter with channels, so each pass reads two
                // frames.
                for (int tick = 0; tick < 2; tick++)
                {
                    TestUtil.Click(wnd, "timeruptoServer_Tick");
                    frames[tick * 2] = udp.Receive(ref from);
                    frames[tick * 2 + 1] = udp.Receive(ref from);
                }

                byte[] f = frames[0];
                Assert.Equal("ABC", Encoding.UTF8.GetString(f, 0, 3));
                // The expected frame holds 23.45 as 234 (0x00EA) and -7 as 0xFFF9, its 16-bit
                // two's complement, because channel 1 has no decimal places.
                Assert.Equal(new byte[] { 3, 4, 0, 0, 234, 0xFF, 0xF9 }, new ArraySegment<byte>(f, 3, 7));
                // The address byte reads 3, 5, 3, 5, so each tick sends the meters in order.
                Assert.Equal(new int[] { 3, 5, 3, 5 }, Array.ConvertAll(frames, x => (int)x[3]));
                Assert.Equal(10, frames[1].Length);
                Assert.Equal(0, Crc(f, 3));
            }
        }

        [Fact]
        public void NothingIsSentWhileUploadIsOff()
        {
            using (MainFrameWnd wnd = TestUtil.Shown(new MainFrameWnd()))
            using (UdpClient udp = Listen(1500))
            {
                AppCommon.m_Meters[0].MaxChannel = 2;
                AppCommon.m_OnShow = 0;
                TestUtil.Click(wnd, "timeruptoServer_Tick");
                IPEndPoint from = null;
                // With upload off, Receive waits 1500 ms for a frame that never arrives and then
                // throws.
                Assert.Throws<SocketException>(() => udp.Receive(ref from));
            }
        }

        [Fact]
        public void WebFormMakesTheIdOnceShowsItAsQrAndSwitchesUpload()
        {
            // Clearing the ID forces the form to generate one.
            AppCommon.m_ServerPath = "";
            AppCommon.m_OnShow = 0;
            string id;
            using (WebForm form = TestUtil.Shown(new WebForm()))
            {
                id = AppCommon.m_ServerPath;
                Assert.True(id.Length > 0);
                Assert.Equal(id, TestUtil.Get<TextBox>(form, "ServerPath").Text);
                Bitmap qr = (Bitmap)TestUtil.Get<PictureBox>(form, "QrCode").Image;
                Assert.Equal(id, new ZXing.BarcodeReader().Decode(qr).Text);
                TestUtil.Get<CheckBox>(form, "OnShow").Checked = true;
            }
            // Clearing the in-memory values before ReadInfo proves that the ID and the checkbox
            // state were saved to the settings.
            AppCommon.m_ServerPath = "";
            AppCommon.m_OnShow = 0;
            AppCommon.ReadInfo();
            Assert.Equal(id, AppCommon.m_ServerPath);
            Assert.Equal(1, AppCommon.m_OnShow);
            // A second showing must reuse the saved ID, not create a new one.
            using (WebForm form = TestUtil.Shown(new WebForm()))
            {
                Assert.Equal(id, AppCommon.m_ServerPath);
                Assert.True(TestUtil.Get<CheckBox>(form, "OnShow").Checked);
            }
        }
    }
}
