/*
 * A Windows Forms dialog that collects serial settings and a meter's name, station number and
 * channel count, and stores them in the shared AppCommon meter table. On load it picks the label
 * language from AppCommon.m_Language and fills the baud and stop-bit lists. It then tries to open
 * COM1 to COM30 through one SerialPort and lists only the ports that opened. Adding a meter fills
 * the first slot whose MaxChannel is zero, and clearing zeroes MaxChannel in every slot; both
 * buttons then call AppCommon.WriteInfo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
namespace MeterManager
{
    public class MeterAdd : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each probe closes this port before reconfiguring it, because SerialPort refuses a
        /// PortName change while it is open.
        /// </summary>
        private SerialPort serialPort;
        private TextBox Addr;
        private Label LabelAddr;
        private ComboBox Stopbit;
        private ComboBox Baud;
        private Button Close;
        private Button AddHardButton;
        private ComboBox ComPort;
        private TextBox MaxChannel;
        private Label DriverMaxChannel;
        private TextBox HardName;
        private Label labelHardName;
        private Label labelStopBit;
        private Label labelBaud;
        private Label labelComPort;
        public MeterAdd()
        {
            InitializeComponent();
        }
        public void SetEn()
        {
            this.labelComPort.Text = "Serial port";
            this.labelBaud.Text = "Baud Rate";
            this.labelStopBit.Text = "Stop Bit";
            this.labelHardName.Text = "Name";
            this.DriverMaxChannel.Text = "Max Channel";
            this.AddHardButton.Text = "Add";
            this.Close.Text = "Close";
            this.Text = "Add Meter";
            this.LabelAddr.Text = "Station number";
            this.ClearMeter.Text = "Clear Meters";

        }
        public void SetCn()
        {
            this.labelComPort.Text = "串口端口";
            this.labelBaud.Text = "波特率";
            this.labelStopBit.Text = "停止位";
            this.labelHardName.Text = "硬件名称";
            this.DriverMaxChannel.Text = "最大通道";
            this.LabelAddr.Text = "设备地址";
            this.AddHardButton.Text = "添加硬件";
            this.Close.Text = "关闭窗口";
            this.Text = "添加仪表";
            this.ClearMeter.Text = "清空硬件";


        }
        private void MeterAdd_Load(object sender, EventArgs e)
        {
            int i, o;
            // A value of 0 selects Chinese and 1 selects English; any other value keeps the
            // designer's Chinese text.
            switch (AppCommon.m_Language)
            {
                case 0:
                    SetCn();
                    break;
                case 1:
                    SetEn();
                    break;

            }

            this.Baud.Items.Insert(0, 19200);
            this.Baud.Items.Insert(1, 115200);
            this.Baud.Items.Insert(2, 9600);
            // Baud is a DropDownList, so setting Text selects the matching item, here the int 9600
            // inserted at index 2.
            this.Baud.Text = "9600";

            this.ComPort.Items.Clear();
            for (i = 0; i < 30; i++)
            {
                // o stays 1 only if Close, the settings and Open all succeed; any exception marks
                // the port as unavailable.
                o = 1;

                try
                {
                    serialPort.Close();
                    serialPort.BaudRate = 9600;
                    serialPort.PortName = "COM" + (i + 1);

                    serialPort.DataBits = 8;

                    serialPort.StopBits = StopBits.One;

                    serialPort.Open();
                }
                catch
                {
                    o = 0;
                }
                if (o == 1)
                {

                    ComPort.Items.Add("COM" + (i + 1));
                    // The selection ends on the highest-numbered port that opened.
                    ComPort.Text = "COM" + (i + 1);

                }
            }

            Stopbit.Items.Insert(0, 1);
            Stopbit.Items.Insert(1, 2);
            // AddHard and ClearMeter_Click read this text back with int.Parse.
            Stopbit.Text = "1";


            this.HardName.Text = "仪表1";
            if (AppCommon.m_Language == 1)
                this.HardName.Text = "Meter1";
        }
        private void Close_Click(object sender, EventArgs e)
        {
            // base is needed because the Button field named Close hides the inherited Form.Close
            // method.
            base.Close();
        }
        private void Stopbit_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void AddHard()
        {
            // A non-numeric entry throws during parsing; the catch below tells the user, and
            // nothing is added.
            try
            {
                int i;

                // These settings are stored before the slot search, so they are kept even when the
                // add is refused.
                AppCommon.Baud = int.Parse(this.Baud.Text);
                AppCommon.StopBit = int.Parse(this.Stopbit.Text);
                AppCommon.Comport = this.ComPort.Text;


                // A MaxChannel of 0 marks a free slot, so the first such slot out of 512 receives
                // the new meter.
                for (i = 0; i < 512; i++)
                {
                    if (AppCommon.m_Meters[i].MaxChannel == 0)
                    {

                        // The total is the value of AppCommon.GetMaxChannel plus the new count;
                        // for example, 1000 plus 30 gives 1030, which is over 1024, so the add is
                        // refused.
                        if ((AppCommon.GetMaxChannel() + int.Parse(this.MaxChannel.Text)) > 1024)
                        {
                            if (AppCommon.m_Language == 1)
                            {
                                MessageBox.Show("The current channel number exceeds the maximum channel number of 1024, adding failed!");
                            }
                            else
                            {
                                MessageBox.Show("通道数量总共不能超过255通道，添加失败，请修改!");
                            }
                            return;

                        }
                        // Counts of 0 or less pass the total check above but are rejected here,
                        // and the error text replaces the name.
                        if ((int.Parse(this.MaxChannel.Text) > 0) && (int.Parse(this.MaxChannel.Text) <= 1024))
                        {
                            AppCommon.m_Meters[i].MeterName = this.HardName.Text;
                            AppCommon.m_Meters[i].ErrorNum = 0;
                            AppCommon.m_Meters[i].Addr = int.Parse(this.Addr.Text);
                            AppCommon.m_Meters[i].MaxChannel = int.Parse(this.MaxChannel.Text);
                            AppCommon.m_Meters[i].ComPort = this.ComPort.Text;
                        }
                        else
                        {
                            if (AppCommon.m_Language == 1)
                                this.HardName.Text = "Instrument channel number error.";
                            else
                                this.HardName.Text = "仪表通道数量错误!";
                            return;
                        }
                        // Prepares the form for the next meter: station 3 becomes 4 and the name
                        // becomes Meter4, or 仪表4. This step is skipped when the meter went into
                        // the last slot, 511.
                        if (i < 511)
                        {
                            this.Addr.Text = (AppCommon.m_Meters[i].Addr + 1).ToString();
                            if (AppCommon.m_Language == 1)
                            {
                                this.HardName.Text = "Meter" + int.Parse(this.Addr.Text).ToString();
                            }
                            else
                            {
                                this.HardName.Text = "仪表" + int.Parse(this.Addr.Text).ToString();
                            }
                        }
                        return;
                    }
                }
                // Reached only when all 512 slots already have a nonzero MaxChannel.
                if (AppCommon.m_Language == 1)
                    MessageBox.Show("The number of meters reached the upper limit");
                else
                    MessageBox.Show("不能添加仪表了,已达到数量上限!");
            }
            catch
            {
                if (AppCommon.m_Language == 1)
                    MessageBox.Show("Please enter numbers for the channel number and the station number!");
                else
                    MessageBox.Show("最大通道和设备地址请输入数字!");
            }
        }
        private void AddHardButton_Click(object sender, EventArgs e)
        {
            // When no port opened during load, COM1 is added so that a port name is still stored.
            if (this.ComPort.Text.Length == 0)
            {
                this.ComPort.Items.Add("COM1");
                this.ComPort.Text = "COM1";

            }
            AddHard();
            // WriteInfo runs whether or not AddHard stored a meter.
            AppCommon.WriteInfo();
        }
        private void ClearMeter_Click(object sender, EventArgs e)
        {
            try
            {
                // If the Baud or Stopbit text fails to parse, no slots are cleared and no message
                // is shown.
                int i;

                AppCommon.Baud = int.Parse(this.Baud.Text);
                AppCommon.StopBit = int.Parse(this.Stopbit.Text);
                AppCommon.Comport = this.ComPort.Text;

                // Frees slots 0 to 511 by zeroing MaxChannel, the marker AddHard tests.
                for (i = 0; i < 512; i++)
                {

                    AppCommon.m_Meters[i].MaxChannel = 0;

                }
                // Station numbering restarts at 1 for the next meter.
                this.Addr.Text = "1";
                AppCommon.WriteInfo();
            }
            catch
            { }
        }

        /// <summary>
        /// serialPort was created with this container, so disposing components also disposes the
        /// port.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// This creates ClearMeter along with the other controls, so it must run before SetEn or
        /// SetCn touches them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager
            (typeof(MeterAdd));
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.Addr = new System.Windows.Forms.TextBox();
            this.LabelAddr = new System.Windows.Forms.Label();
            this.Stopbit = new System.Windows.Forms.ComboBox();
            this.Baud = new System.Windows.Forms.ComboBox();
            this.Close = new System.Windows.Forms.Button();
            this.AddHardButton = new System.Windows.Forms.Button();
            this.ComPort = new System.Windows.Forms.ComboBox();
            this.MaxChannel = new System.Windows.Forms.TextBox();
            this.DriverMaxChannel = new System.Windows.Forms.Label();
            this.HardName = new System.Windows.Forms.TextBox();
            this.labelHardName = new System.Windows.Forms.Label();
            this.labelStopBit = new System.Windows.Forms.Label();
            this.labelBaud = new System.Windows.Forms.Label();
            this.labelComPort = new System.Windows.Forms.Label();
            this.ClearMeter = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Addr
            // 
            this.Addr.Location = new System.Drawing.Point(196, 243);
            this.Addr.Name = "Addr";
            this.Addr.Size = new System.Drawing.Size(280, 21);
            this.Addr.TabIndex = 36;
            this.Addr.Text = "1";
            // 
            // LabelAddr
            // 
            this.LabelAddr.AutoSize = true;
            this.LabelAddr.Location = new System.Drawing.Point(48, 246);
            this.LabelAddr.Name = "LabelAddr";
            this.LabelAddr.Size = new System.Drawing.Size(53, 12);
            this.LabelAddr.TabIndex = 35;
            this.LabelAddr.Text = "设备地址";
            // 
            // Stopbit
            // 
            this.Stopbit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Stopbit.FormattingEnabled = true;
            this.Stopbit.Location = new System.Drawing.Point(196, 121);
            this.Stopbit.Name = "Stopbit";
            this.Stopbit.Size = new System.Drawing.Size(280, 20);
            this.Stopbit.TabIndex = 34;
            this.Stopbit.SelectedIndexChanged += new System.EventHandler(this.Stopbit_SelectedIndexChanged);
            // 
            // Baud
            // 
            this.Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Baud.FormattingEnabled = true;
            this.Baud.Location = new System.Drawing.Point(196, 83);
            this.Baud.Name = "Baud";
            this.Baud.Size = new System.Drawing.Size(280, 20);
            this.Baud.TabIndex = 33;
            // 
            // Close
            // 
            this.Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close.Location = new System.Drawing.Point(399, 303);
            this.Close.Name = "Close";
            this.Close.Size = new System.Drawing.Size(120, 46);
            this.Close.TabIndex = 32;
            this.Close.Text = "关闭窗口";
            this.Close.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Close.UseVisualStyleBackColor = true;
            this.Close.Click += new System.EventHandler(this.Close_Click);
            // 
            // AddHardButton
            // 
            this.AddHardButton.ForeColor = System.Drawing.Color.Black;
            this.AddHardButton.Location = new System.Drawing.Point(231, 303);
            this.AddHardButton.Name = "AddHardButton";
            this.AddHardButton.Size = new System.Drawing.Size(120, 46);
            this.AddHardButton.TabIndex = 31;
            this.AddHardButton.Text = "添加硬件";
            this.AddHardButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.AddHardButton.UseVisualStyleBackColor = true;
            this.AddHardButton.Click += new System.EventHandler(this.AddHardButton_Click);
            // 
            // ComPort
            // 
            this.ComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComPort.FormattingEnabled = true;
            this.ComPort.Items.AddRange(new object[] {
            "9600",
            "19200",
            "115200"});
            this.ComPort.Location = new System.Drawing.Point(196, 40);
            this.ComPort.Name = "ComPort";
            this.ComPort.Size = new System.Drawing.Size(281, 20);
            this.ComPort.TabIndex = 30;
            // 
            // MaxChannel
            // 
            this.MaxChannel.Location = new System.Drawing.Point(196, 203);
            this.MaxChannel.Name = "MaxChannel";
            this.MaxChannel.Size = new System.Drawing.Size(280, 21);
            this.MaxChannel.TabIndex = 28;
            this.MaxChannel.Text = "2";
            // 
            // DriverMaxChannel
            // 
            this.DriverMaxChannel.AutoSize = true;
            this.DriverMaxChannel.Location = new System.Drawing.Point(48, 206);
            this.DriverMaxChannel.Name = "DriverMaxChannel";
            this.DriverMaxChannel.Size = new System.Drawing.Size(53, 12);
            this.DriverMaxChannel.TabIndex = 27;
            this.DriverMaxChannel.Text = "最大通道";
            // 
            // HardName
            // 
            this.HardName.Location = new System.Drawing.Point(196, 162);
            this.HardName.Name = "HardName";
            this.HardName.Size = new System.Drawing.Size(280, 21);
            this.HardName.TabIndex = 26;
            // 
            // labelHardName
            // 
            this.labelHardName.AutoSize = true;
            this.labelHardName.Location = new System.Drawing.Point(48, 165);
            this.labelHardName.Name = "labelHardName";
            this.labelHardName.Size = new System.Drawing.Size(53, 12);
            this.labelHardName.TabIndex = 25;
            this.labelHardName.Text = "硬件名称";
            // 
            // labelStopBit
            // 
            this.labelStopBit.AutoSize = true;
            this.labelStopBit.Location = new System.Drawing.Point(48, 124);
            this.labelStopBit.Name = "labelStopBit";
            this.labelStopBit.Size = new System.Drawing.Size(41, 12);
            this.labelStopBit.TabIndex = 24;
            this.labelStopBit.Text = "停止位";
            // 
            // labelBaud
            // 
            this.labelBaud.AutoSize = true;
            this.labelBaud.Location = new System.Drawing.Point(48, 83);
            this.labelBaud.Name = "labelBaud";
            this.labelBaud.Size = new System.Drawing.Size(41, 12);
            this.labelBaud.TabIndex = 23;
            this.labelBaud.Text = "波特率";
            // 
            // labelComPort
            // 
            this.labelComPort.AutoSize = true;
            this.labelComPort.Location = new System.Drawing.Point(48, 42);
            this.labelComPort.Name = "labelComPort";
            this.labelComPort.Size = new System.Drawing.Size(53, 12);
            this.labelComPort.TabIndex = 22;
            this.labelComPort.Text = "串口端口";
            // 
            // ClearMeter
            // 
            this.ClearMeter.ForeColor = System.Drawing.Color.Red;
            this.ClearMeter.Location = new System.Drawing.Point(60, 303);
            this.ClearMeter.Name = "ClearMeter";
            this.ClearMeter.Size = new System.Drawing.Size(120, 46);
            this.ClearMeter.TabIndex = 37;
            this.ClearMeter.Text = "清空硬件";
            this.ClearMeter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ClearMeter.UseVisualStyleBackColor = true;
            this.ClearMeter.Click += new System.EventHandler(this.ClearMeter_Click);
            // 
            // MeterAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 386);
            this.Controls.Add(this.ClearMeter);
            this.Controls.Add(this.Addr);
            this.Controls.Add(this.LabelAddr);
            this.Controls.Add(this.Stopbit);
            this.Controls.Add(this.Baud);
            this.Controls.Add(this.Close);
            this.Controls.Add(this.AddHardButton);
            this.Controls.Add(this.ComPort);
            this.Controls.Add(this.MaxChannel);
            this.Controls.Add(this.DriverMaxChannel);
            this.Controls.Add(this.HardName);
            this.Controls.Add(this.labelHardName);
            this.Controls.Add(this.labelStopBit);
            this.Controls.Add(this.labelBaud);
            this.Controls.Add(this.labelComPort);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MeterAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加仪表";
            this.Load += new System.EventHandler(this.MeterAdd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Button ClearMeter;
    }
}
