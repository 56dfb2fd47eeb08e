/*
 * Displays the mobile ID as read-only text and as a QR code, and toggles whether live data is
 * uploaded. On Load the form sets its texts for the current language, creates the ID if the
 * settings have none and saves it, then draws its QR code. The checkbox writes m_OnShow and saves
 * the settings each time it changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;

namespace MeterManager
{
    /// <summary>
    /// 手机远程: shows the ID a phone uses (m_ServerPath) as text and QR code, and switches the
    /// upload (m_OnShow) on and off.
    /// </summary>
    public class WebForm : Form
    {
        private Label labelID;
        private TextBox ServerPath;
        private PictureBox QrCode;
        private CheckBox OnShow;

        public WebForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelID = new Label();
            this.ServerPath = new TextBox();
            this.QrCode = new PictureBox();
            this.OnShow = new CheckBox();
            this.labelID.Location = new Point(12, 12);
            this.labelID.Size = new Size(256, 18);
            this.ServerPath.Location = new Point(12, 32);
            this.ServerPath.Size = new Size(256, 21);
            this.ServerPath.ReadOnly = true;
            this.QrCode.Location = new Point(20, 62);
            this.QrCode.Size = new Size(240, 240);
            this.OnShow.Location = new Point(12, 310);
            this.OnShow.Size = new Size(256, 22);
            this.OnShow.CheckedChanged += new EventHandler(this.OnShow_CheckedChanged);
            this.ClientSize = new Size(280, 342);
            this.Controls.AddRange(new Control[] { this.labelID, this.ServerPath, this.QrCode, this.OnShow });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.WebForm_Load);
        }

        /// <summary>
        /// Makes the ID once (kept in the settings) and draws its QR code.
        /// </summary>
        private void WebForm_Load(object sender, EventArgs e)
        {
            if (AppCommon.m_Language == 0)    //中文显示
            {
                this.Text = "手机远程";
                this.labelID.Text = "手机识别码(扫描二维码)";
                this.OnShow.Text = "上传实时数据";
            }
            else                              //英文显示
            {
                this.Text = "Mobile Remote";
                this.labelID.Text = "Mobile ID (scan the QR code)";
                this.OnShow.Text = "Upload live data";
            }
            if (string.IsNullOrEmpty(AppCommon.m_ServerPath))
            {
                // The GUID's "N" form is 32 hex digits; the first 16 are kept in upper case.
                // Because the ID is saved, later openings reuse it instead of making a new one.
                AppCommon.m_ServerPath = Guid.NewGuid().ToString("N").Substring(0, 16).ToUpper();
                AppCommon.WriteInfo();
            }
            this.ServerPath.Text = AppCommon.m_ServerPath;
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.QR_CODE;
            // The 240×240 size matches the PictureBox, so the code fills it without scaling.
            writer.Options = new EncodingOptions { Width = 240, Height = 240, Margin = 1 };
            // Mono draws ZXing's own 24-bit bitmap as nothing; a copy of it draws.
            this.QrCode.Image = new Bitmap(writer.Write(AppCommon.m_ServerPath));
            // When this sets Checked to true, CheckedChanged fires and saves the same value again.
            this.OnShow.Checked = AppCommon.m_OnShow == 1;
        }

        private void OnShow_CheckedChanged(object sender, EventArgs e)
        {
            // Checked maps to 1 and unchecked to 0, saved at once so the setting persists without
            // a separate save.
            AppCommon.m_OnShow = this.OnShow.Checked ? 1 : 0;
            AppCommon.WriteInfo();
        }
    }
}
