/*
 * Edits report title settings that live in static AppCommon fields. On load the two visible labels
 * follow the language setting, and all seven text boxes, five of them hidden, are filled from
 * AppCommon. Each edit is copied straight back through its TextChanged handler. The button saves
 * the values with AppCommon.WriteInfo and closes the form.
 */
using System;
using System.Windows.Forms;

namespace MeterManager
{
    public partial class ReportSet : Form
    {
        public ReportSet()
        {
            InitializeComponent();
        }

        private void ReportSet_Load(object sender, EventArgs e)
        {
            // Language 0 gives Chinese labels and 1 gives English; any other value keeps the
            // designer's label text.
            if (AppCommon.m_Language == 0)
            {
                this.labelTestCompany.Text = "主标题设置";
                this.labelTestAddr.Text = "副标题设置";
            }
            else if (AppCommon.m_Language == 1)
            {
                this.labelTestCompany.Text = "MainTitle";
                this.labelTestAddr.Text = "SubTitle";
            }
            // Setting Text here raises each TextChanged handler, which writes the box's text back
            // to the AppCommon field before any user edit.
            this.TestCompany.Text = AppCommon.TestCompany;
            this.TestAddr.Text = AppCommon.TestAddr;
            this.TestToolName.Text = AppCommon.TestToolName;
            this.TestToolModel.Text = AppCommon.TestToolModel;
            this.TestDateTime.Text = AppCommon.TestDateTime;
            this.TestName.Text = AppCommon.TestName;
            this.TestResult.Text = AppCommon.TestResult;
        } 

        /// <summary>
        /// Edits reach AppCommon at once, so closing the form without the button keeps them in
        /// memory but skips WriteInfo.
        /// </summary>
        private void TestCompany_TextChanged(object sender, EventArgs e)
        {
            AppCommon.TestCompany = this.TestCompany.Text;
        }

        private void TestAddr_TextChanged(object sender, EventArgs e)
        {
            AppCommon.TestAddr = this.TestAddr.Text;
        }

        private void TestToolName_TextChanged(object sender, EventArgs e)
        {
            AppCommon.TestToolName = this.TestToolName.Text;
        }

        private void TestToolModel_TextChanged(object sender, EventArgs e)
        {
            AppCommon.TestToolModel = this.TestToolModel.Text;
        }

        private void TestDateTime_TextChanged(object sender, EventArgs e)
        {
            AppCommon.TestDateTime = this.TestDateTime.Text;
        }

        private void TestName_TextChanged(object sender, EventArgs e)
        {
            AppCommon.TestName = this.TestName.Text;
        }

        private void TestResult_TextChanged(object sender, EventArgs e)
        {
            AppCommon.TestResult = this.TestResult.Text;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            AppCommon.WriteInfo();
            this.Close();
        }
    }
}
