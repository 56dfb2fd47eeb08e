namespace MeterManager
{
    partial class ReportSet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportSet));
            this.labelTestCompany = new System.Windows.Forms.Label();
            this.labelTestAddr = new System.Windows.Forms.Label();
            this.TestCompany = new System.Windows.Forms.TextBox();
            this.TestAddr = new System.Windows.Forms.TextBox();
            this.TestToolName = new System.Windows.Forms.TextBox();
            this.labelTestToolName = new System.Windows.Forms.Label();
            this.TestToolModel = new System.Windows.Forms.TextBox();
            this.labelTestToolModel = new System.Windows.Forms.Label();
            this.TestDateTime = new System.Windows.Forms.TextBox();
            this.labelTestDateTime = new System.Windows.Forms.Label();
            this.TestName = new System.Windows.Forms.TextBox();
            this.labelTestName = new System.Windows.Forms.Label();
            this.TestResult = new System.Windows.Forms.TextBox();
            this.labelTestResult = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTestCompany
            // 
            this.labelTestCompany.AutoSize = true;
            this.labelTestCompany.Location = new System.Drawing.Point(30, 33);
            this.labelTestCompany.Name = "labelTestCompany";
            this.labelTestCompany.Size = new System.Drawing.Size(53, 12);
            this.labelTestCompany.TabIndex = 0;
            this.labelTestCompany.Text = "使用单位";
            // 
            // labelTestAddr
            // 
            this.labelTestAddr.AutoSize = true;
            this.labelTestAddr.Location = new System.Drawing.Point(30, 72);
            this.labelTestAddr.Name = "labelTestAddr";
            this.labelTestAddr.Size = new System.Drawing.Size(53, 12);
            this.labelTestAddr.TabIndex = 1;
            this.labelTestAddr.Text = "标题设置";
            // 
            // TestCompany
            // 
            this.TestCompany.Location = new System.Drawing.Point(126, 30);
            this.TestCompany.Name = "TestCompany";
            this.TestCompany.Size = new System.Drawing.Size(223, 21);
            this.TestCompany.TabIndex = 2;
            this.TestCompany.TextChanged += new System.EventHandler(this.TestCompany_TextChanged);
            // 
            // TestAddr
            // 
            this.TestAddr.Location = new System.Drawing.Point(126, 69);
            this.TestAddr.Name = "TestAddr";
            this.TestAddr.Size = new System.Drawing.Size(223, 21);
            this.TestAddr.TabIndex = 3;
            this.TestAddr.TextChanged += new System.EventHandler(this.TestAddr_TextChanged);
            // 
            // TestToolName
            // 
            this.TestToolName.Location = new System.Drawing.Point(126, 360);
            this.TestToolName.Name = "TestToolName";
            this.TestToolName.Size = new System.Drawing.Size(223, 21);
            this.TestToolName.TabIndex = 5;
            this.TestToolName.Visible = false;
            this.TestToolName.TextChanged += new System.EventHandler(this.TestToolName_TextChanged);
            // 
            // labelTestToolName
            // 
            this.labelTestToolName.AutoSize = true;
            this.labelTestToolName.Location = new System.Drawing.Point(30, 363);
            this.labelTestToolName.Name = "labelTestToolName";
            this.labelTestToolName.Size = new System.Drawing.Size(53, 12);
            this.labelTestToolName.TabIndex = 4;
            this.labelTestToolName.Text = "工具名称";
            this.labelTestToolName.Visible = false;
            // 
            // TestToolModel
            // 
            this.TestToolModel.Location = new System.Drawing.Point(126, 399);
            this.TestToolModel.Name = "TestToolModel";
            this.TestToolModel.Size = new System.Drawing.Size(223, 21);
            this.TestToolModel.TabIndex = 7;
            this.TestToolModel.Visible = false;
            this.TestToolModel.TextChanged += new System.EventHandler(this.TestToolModel_TextChanged);
            // 
            // labelTestToolModel
            // 
            this.labelTestToolModel.AutoSize = true;
            this.labelTestToolModel.Location = new System.Drawing.Point(30, 402);
            this.labelTestToolModel.Name = "labelTestToolModel";
            this.labelTestToolModel.Size = new System.Drawing.Size(53, 12);
            this.labelTestToolModel.TabIndex = 6;
            this.labelTestToolModel.Text = "工具型号";
            this.labelTestToolModel.Visible = false;
            // 
            // TestDateTime
            // 
            this.TestDateTime.Location = new System.Drawing.Point(126, 438);
            this.TestDateTime.Name = "TestDateTime";
            this.TestDateTime.Size = new System.Drawing.Size(223, 21);
            this.TestDateTime.TabIndex = 9;
            this.TestDateTime.Visible = false;
            this.TestDateTime.TextChanged += new System.EventHandler(this.TestDateTime_TextChanged);
            // 
            // labelTestDateTime
            // 
            this.labelTestDateTime.AutoSize = true;
            this.labelTestDateTime.Location = new System.Drawing.Point(30, 441);
            this.labelTestDateTime.Name = "labelTestDateTime";
            this.labelTestDateTime.Size = new System.Drawing.Size(53, 12);
            this.labelTestDateTime.TabIndex = 8;
            this.labelTestDateTime.Text = "试验时间";
            this.labelTestDateTime.Visible = false;
            // 
            // TestName
            // 
            this.TestName.Location = new System.Drawing.Point(126, 477);
            this.TestName.Name = "TestName";
            this.TestName.Size = new System.Drawing.Size(223, 21);
            this.TestName.TabIndex = 11;
            this.TestName.Visible = false;
            this.TestName.TextChanged += new System.EventHandler(this.TestName_TextChanged);
            // 
            // labelTestName
            // 
            this.labelTestName.AutoSize = true;
            this.labelTestName.Location = new System.Drawing.Point(30, 480);
            this.labelTestName.Name = "labelTestName";
            this.labelTestName.Size = new System.Drawing.Size(53, 12);
            this.labelTestName.TabIndex = 10;
            this.labelTestName.Text = "试验人员";
            this.labelTestName.Visible = false;
            // 
            // TestResult
            // 
            this.TestResult.Location = new System.Drawing.Point(126, 516);
            this.TestResult.Name = "TestResult";
            this.TestResult.Size = new System.Drawing.Size(223, 21);
            this.TestResult.TabIndex = 13;
            this.TestResult.Visible = false;
            this.TestResult.TextChanged += new System.EventHandler(this.TestResult_TextChanged);
            // 
            // labelTestResult
            // 
            this.labelTestResult.AutoSize = true;
            this.labelTestResult.Location = new System.Drawing.Point(30, 519);
            this.labelTestResult.Name = "labelTestResult";
            this.labelTestResult.Size = new System.Drawing.Size(53, 12);
            this.labelTestResult.TabIndex = 12;
            this.labelTestResult.Text = "试验结论";
            this.labelTestResult.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(138, 121);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(87, 31);
            this.button1.TabIndex = 14;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ReportSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 174);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.TestResult);
            this.Controls.Add(this.labelTestResult);
            this.Controls.Add(this.TestName);
            this.Controls.Add(this.labelTestName);
            this.Controls.Add(this.TestDateTime);
            this.Controls.Add(this.labelTestDateTime);
            this.Controls.Add(this.TestToolModel);
            this.Controls.Add(this.labelTestToolModel);
            this.Controls.Add(this.TestToolName);
            this.Controls.Add(this.labelTestToolName);
            this.Controls.Add(this.TestAddr);
            this.Controls.Add(this.TestCompany);
            this.Controls.Add(this.labelTestAddr);
            this.Controls.Add(this.labelTestCompany);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报表显示设置";
            this.Load += new System.EventHandler(this.ReportSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelTestCompany;
        private System.Windows.Forms.Label labelTestAddr;
        private System.Windows.Forms.TextBox TestCompany;
        private System.Windows.Forms.TextBox TestAddr;
        private System.Windows.Forms.TextBox TestToolName;
        private System.Windows.Forms.Label labelTestToolName;
        private System.Windows.Forms.TextBox TestToolModel;
        private System.Windows.Forms.Label labelTestToolModel;
        private System.Windows.Forms.TextBox TestDateTime;
        private System.Windows.Forms.Label labelTestDateTime;
        private System.Windows.Forms.TextBox TestName;
        private System.Windows.Forms.Label labelTestName;
        private System.Windows.Forms.TextBox TestResult;
        private System.Windows.Forms.Label labelTestResult;
        private System.Windows.Forms.Button button1;
    }
}
