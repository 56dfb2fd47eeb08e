/*
 * Event handlers of the meter settings form that write what the user enters into shared state in
 * AppCommon. Alarm limits go into the PHValue and PLValue arrays of the meter chosen in Meter, at
 * index slot + m_CurPage * 8, so each page spans eight consecutive slots. The copy buttons spread
 * one field's value over many slots and then call LoadDefault. Option checkboxes become 1 or 0
 * flags, and colour buttons store an ARGB integer and repaint their own button from it. Each
 * numeric entry for a meter passes through CheckFloatValue with the bounds -30000 and 30000.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;



namespace MeterManager
{
    public partial class MetersConfig : Form
    {
        /// <summary>
        /// Copies the zoom factor in IndexValue1 to the zoom slots, then reloads the form. With
        /// CheckBoxPages unticked, it writes every slot of every meter. Otherwise it writes only the
        /// current page of the selected meter.
        /// </summary>
        private void CopyIndex_Click(object sender, EventArgs e)
        {

            // c walks meters and b walks slots in the loops below; both start at zero and are
            // reassigned by each loop header.
            int c = 0;
            int b = 0;

            // Nothing is copied when no meter is selected. LoadDefault still runs below either
            // way.
            if (Meter.SelectedIndex != -1)
            {
                // The unticked branch uses fixed counts of 512 meters by 1024 slots, 524,288
                // writes in all. Each write parses IndexValue1.Text again, and the counts must
                // stay within the lengths of m_Meters and PZoomValue or the indexing throws.
                if (CheckBoxPages.Checked == false)
                {
                    for (c = 0; c < 512; c++)
                    {
                        for (b = 0; b < 1024; b++)
                        {
                            AppCommon.m_Meters[c].PZoomValue[b] = CheckFloatValue(IndexValue1.Text, -30000, 30000);
                        }
                    }
                }
                else
                {
                    // b runs from 1 to 7, so with m_CurPage at 2 this writes indexes 17 through
                    // 23, and index 16, the page's first slot, keeps its old value.
                    for (b = 0+1; b < 8; b++)
                    {
                        AppCommon.m_Meters[Meter.SelectedIndex].PZoomValue[b + m_CurPage * 8] = CheckFloatValue(IndexValue1.Text, -30000, 30000);
                    }
                }
        }
        // Runs after either branch, and also when no meter is selected.
        LoadDefault();

        }

        /// <summary>
        /// Alm1 to Alm8 each write one high-limit slot of the current page, Alm n to slot n-1. For
        /// example, Alm3 with m_CurPage at 2 writes PHValue[2 + 16], which is PHValue[18].
        /// </summary>
        private void Alm1_TextChanged(object sender, EventArgs e)
        {
            // The guard keeps SelectedIndex -1 from being used as an array index while nothing is
            // selected in Meter.
            if (Meter.SelectedIndex != -1)
            {
                // Text is passed to CheckFloatValue together with the bounds -30000 and 30000
                // before it is stored.
                AppCommon.m_Meters[Meter.SelectedIndex].PHValue[0 + m_CurPage * 8] = CheckFloatValue(Alm1.Text, -30000, 30000);
            }
        }

        private void Alm2_TextChanged(object sender, EventArgs e)
        {
            if (Meter.SelectedIndex != -1)
            {
                AppCommon.m_Meters[Meter.SelectedIndex].PHValue[1 + m_CurPage * 8] = CheckFloatValue(Alm2.Text, -30000, 30000);
            }
        }

        private void Alm3_TextChanged(object sender, EventArgs e)
        {
            if (Meter.SelectedIndex != -1)
            {
                AppCommon.m_Meters[Meter.SelectedIndex].PHValue[2 + m_CurPage * 8] = CheckFloatValue(Alm3.Text, -30000, 30000);
            }
        }

        private void Alm4_TextChanged(object sender, EventArgs e)
        {
            if (Meter.SelectedIndex != -1)
            {
                AppCommon.m_Meters[Meter.SelectedIndex].PHValue[3 + m_CurPage * 8] = CheckFloatValue(Alm4.Text, -30000, 30000);
            }
        }

        private void Alm5_TextChanged(object sender, EventArgs e)
        {
            if (Meter.SelectedIndex != -1)
            {
                AppCommon.m_Meters[Meter.SelectedIndex].PHValue[4 + m_CurPage * 8] = CheckFloatValue(Alm5.Text, -30000, 30000);
            }
        }

        private void Alm6_TextChanged(object sender, EventArgs e)
        {
            if (Meter.SelectedIndex != -1)
            {
                AppCommon.m_Meters[Meter.SelectedIndex].PHValue[5 + m_CurPage * 8] = CheckFloatValue(Alm6.Text, -30000, 30000);
            }
        }

        private void Alm7_TextChanged(object sender, EventArgs e)
        {
            if (Meter.SelectedIndex != -1)
            {
                AppCommon.m_Meters[Meter.SelectedIndex].PHValue[6 + m_CurPage * 8] = CheckFloatValue(Alm7.Text, -30000, 30000);
            }
        }

        private void Alm8_TextChanged(object sender, EventArgs e)
        {
            if (Meter.SelectedIndex != -1)
            {
                AppCommon.m_Meters[Meter.SelectedIndex].PHValue[7 + m_CurPage * 8] = CheckFloatValue(Alm8.Text, -30000, 30000);
            }
        }

        /// <summary>
        /// LAlm1 to LAlm8 repeat the Alm handlers' index math but write low limits into PLValue.
        /// For example, LAlm8 on page 0 writes PLValue[7].
        /// </summary>
        private void LAlm1_TextChanged(object sender, EventArgs e)
        {
            if (Meter.SelectedIndex != -1)
            {
                AppCommon.m_Meters[Meter.SelectedIndex].PLValue[0 + m_CurPage * 8] = CheckFloatValue(LAlm1.Text, -30000, 30000);
            }
        }

        private void LAlm2_TextChanged(object sender, EventArgs e)
        {
            if (Meter.SelectedIndex != -1)
            {
                AppCommon.m_Meters[Meter.SelectedIndex].PLValue[1 + m_CurPage * 8] = CheckFloatValue(LAlm2.Text, -30000, 30000);
            }
        }

        private void LAlm3_TextChanged(object sender, EventArgs e)
        {
            if (Meter.SelectedIndex != -1)
            {
                AppCommon.m_Meters[Meter.SelectedIndex].PLValue[2 + m_CurPage * 8] = CheckFloatValue(LAlm3.Text, -30000, 30000);
            }
        }

        private void LAlm4_TextChanged(object sender, EventArgs e)
        {
            if (Meter.SelectedIndex != -1)
            {
                AppCommon.m_Meters[Meter.SelectedIndex].PLValue[3 + m_CurPage * 8] = CheckFloatValue(LAlm4.Text, -30000, 30000);
            }
        }

        private void LAlm5_TextChanged(object sender, EventArgs e)
        {
            if (Meter.SelectedIndex != -1)
            {
                AppCommon.m_Meters[Meter.SelectedIndex].PLValue[4 + m_CurPage * 8] = CheckFloatValue(LAlm5.Text, -30000, 30000);
            }
        }

        private void LAlm6_TextChanged(object sender, EventArgs e)
        {
            if (Meter.SelectedIndex != -1)
            {
                AppCommon.m_Meters[Meter.SelectedIndex].PLValue[5 + m_CurPage * 8] = CheckFloatValue(LAlm6.Text, -30000, 30000);
            }
        }

        private void LAlm7_TextChanged(object sender, EventArgs e)
        {
            if (Meter.SelectedIndex != -1)
            {
                AppCommon.m_Meters[Meter.SelectedIndex].PLValue[6 + m_CurPage * 8] = CheckFloatValue(LAlm7.Text, -30000, 30000);
            }
        }

        private void LAlm8_TextChanged(object sender, EventArgs e)
        {
            if (Meter.SelectedIndex != -1)
            {
                AppCommon.m_Meters[Meter.SelectedIndex].PLValue[7 + m_CurPage * 8] = CheckFloatValue(LAlm8.Text, -30000, 30000);
            }
        }

        /// <summary>
        /// Copies the high limit from Alm1. Here an unticked CheckBoxPages selects all meters and
        /// all 1024 slots, and a ticked box selects only the current page of the selected meter.
        /// </summary>
        private void CopyPHValue_Click(object sender, EventArgs e)
        {
            // Both counters are reset by their loop headers, so these initial values are never
            // read.
            int c = 0;
            int b = 0;

            if (Meter.SelectedIndex != -1)
            {
                if (CheckBoxPages.Checked == false)
                {
                    for (c = 0; c < 512; c++)
                    {
                        for (b = 0; b < 1024; b++)
                        {
                            // Every meter gets the same value in every slot, whatever page or
                            // meter is showing, so any per-page high limits are overwritten.
                            AppCommon.m_Meters[c].PHValue[b] = CheckFloatValue(Alm1.Text, -30000, 30000);
                        }
                    }
                }
                else
                {
                    // As in CopyIndex_Click, the page copy starts at b = 1. Slot 0 of the page is
                    // the one Alm1_TextChanged writes from the same Alm1 text.
                    for (b = 0+1; b < 8; b++)
                    {
                        AppCommon.m_Meters[Meter.SelectedIndex].PHValue[b + m_CurPage * 8] = CheckFloatValue(Alm1.Text, -30000, 30000);
                    }
                }
            }
            // Runs after the copy, or on its own when no meter is selected.
            LoadDefault();
        }

        /// <summary>
        /// Same steps as CopyPHValue_Click, but the source is LAlm1 and the target is PLValue, so
        /// the branches and index ranges match that method.
        /// </summary>
        private void CopyPLValue_Click(object sender, EventArgs e)
        {

            int c = 0;
            int b = 0;

            if (Meter.SelectedIndex != -1)
            {
                if (CheckBoxPages.Checked == false)
                {
                    for (c = 0; c < 512; c++)
                    {
                        for (b = 0; b < 1024; b++)
                        {
                            // 512 by 1024 writes, each parsing LAlm1.Text again through
                            // CheckFloatValue.
                            AppCommon.m_Meters[c].PLValue[b] = CheckFloatValue(LAlm1.Text, -30000, 30000);
                        }
                    }
                }
                else
                {
                    for (b = 0+1; b < 8; b++)
                    {
                        // With m_CurPage at 1 this fills PLValue[9] through PLValue[15].
                        // PLValue[8] is the slot LAlm1_TextChanged writes.
                        AppCommon.m_Meters[Meter.SelectedIndex].PLValue[b + m_CurPage * 8] = CheckFloatValue(LAlm1.Text, -30000, 30000);
                    }
                }
            }
            LoadDefault();
        }

        private void ChartPoint_TextChanged(object sender, EventArgs e)
        {

        }

        private void EnableControl_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state becomes an integer flag, 1 for ticked and 0 for unticked, and the
            // other option checkboxes below follow the same mapping.
            if (EnableControl.Checked == true)
            {
                AppCommon.m_EnableContorl = 1;
            }
            else
            {
                AppCommon.m_EnableContorl = 0;
            }
        }

        private void ChangeAlarm_TextChanged(object sender, EventArgs e)
        {
            float szValue = 0;
            // float.TryParse sets szValue to 0 when parsing fails, so empty or non-numeric text
            // sets ChangeValue to 0. It reads the text with the current culture and applies no
            // range bounds, unlike CheckFloatValue.
            float.TryParse(ChangeAlarm.Text, out szValue);
            // Stored on every keystroke, so partly typed text such as "1." is parsed and stored as
            // it stands at each change.
            AppCommon.ChangeValue = szValue;
        }

        private void EnableMouseWheel_CheckedChanged(object sender, EventArgs e)
        {
            // Ticked stores 1 in m_EnableMouseWheel and unticked stores 0.
            if (EnableMouseWheel.Checked == true)
            {
                AppCommon.m_EnableMouseWheel = 1;
            }
            else
            {
                AppCommon.m_EnableMouseWheel = 0;
            }
        }

        private void EnableStartRun_CheckedChanged(object sender, EventArgs e)
        {
            // Ticked stores 1 in m_EnableStartRun and unticked stores 0.
            if (EnableStartRun.Checked == true)
            {
                AppCommon.m_EnableStartRun = 1;
            }
            else
            {
                AppCommon.m_EnableStartRun = 0;
            }
        }

        private void RealLen_TextChanged(object sender, EventArgs e)
        {

        }

        private void ChartXGrid_TextChanged(object sender, EventArgs e)
        {

        }

        private void ExcelOut_CheckedChanged(object sender, EventArgs e)
        {
            // Ticked stores 1 in m_EnableExcel and unticked stores 0.
            if (ExcelOut.Checked == true)
            {
                AppCommon.m_EnableExcel = 1;
            }
            else
            {
                AppCommon.m_EnableExcel = 0;
            }
        }





        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        private void Enable32Bit_CheckedChanged(object sender, EventArgs e)
        {
            // Ticked stores 1 in m_Enable32Bit and unticked stores 0.
            if (Enable32Bit.Checked == true)
            {
                AppCommon.m_Enable32Bit = 1;
            }
            else
            {
                AppCommon.m_Enable32Bit = 0;
            }
        }

        private void FillColor_Paint(object sender, PaintEventArgs e)
        {

        }

        private void MeterBack_Click(object sender, EventArgs e)
        {

        }

        private void MeterText_Click(object sender, EventArgs e)
        {

        }

        private void MeterBack_Click_1(object sender, EventArgs e)
        {
            // The colour handlers share colorDialog1. A cancelled dialog leaves both the stored
            // colour and the button unchanged.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // ToArgb packs alpha, red, green and blue into one int. FromArgb on the next line
                // rebuilds the Color from that stored int, so the button shows exactly what was
                // saved.
                AppCommon.m_MeterPanelBackColor = colorDialog1.Color.ToArgb();
                MeterBack.BackColor = System.Drawing.Color.FromArgb(AppCommon.m_MeterPanelBackColor);
            }
        }

        private void MeterText_ChangeUICues(object sender, UICuesEventArgs e)
        {

        }

        private void MeterText_Click_1(object sender, EventArgs e)
        {
            // The chosen text colour is shown as the MeterText button's background, so the button
            // serves as a colour swatch.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                AppCommon.m_MeterPanelTextColor = colorDialog1.Color.ToArgb();
                MeterText.BackColor = System.Drawing.Color.FromArgb(AppCommon.m_MeterPanelTextColor );
            }
        }

        private void MeterLabel_Click(object sender, EventArgs e)
        {
            // The label colour is stored in m_MeterPanellalbeColor and shown on MeterLabel in the
            // same way.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                AppCommon.m_MeterPanellalbeColor = colorDialog1.Color.ToArgb();
                MeterLabel.BackColor = System.Drawing.Color.FromArgb(AppCommon.m_MeterPanellalbeColor);
            }
        }

        private void MeterUnit_Click(object sender, EventArgs e)
        {
            // The unit background colour is stored and then shown on the MeterUnit button.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                AppCommon.m_MeterPanelUnitBackColor = colorDialog1.Color.ToArgb();
                MeterUnit.BackColor = System.Drawing.Color.FromArgb(AppCommon.m_MeterPanelUnitBackColor);
            }
        }

        private void MeterAlarm_Click(object sender, EventArgs e)
        {
            // The alarm text colour is stored and then shown on MeterAlarm as its background.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                AppCommon.m_MeterPanelAlarmTextColor = colorDialog1.Color.ToArgb();
                MeterAlarm.BackColor = System.Drawing.Color.FromArgb(AppCommon.m_MeterPanelAlarmTextColor);
            }
        }

        private void MeterLAlarm_Click(object sender, EventArgs e)
        {
            // The colour is stored in m_MeterPanelLlarmBackColor and shown on MeterLAlarm.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                AppCommon.m_MeterPanelLlarmBackColor = colorDialog1.Color.ToArgb();
                MeterLAlarm.BackColor = System.Drawing.Color.FromArgb(AppCommon.m_MeterPanelLlarmBackColor);
            }
        }

        private void labelMeterUnit_Click(object sender, EventArgs e)
        {

        }

        private void labelMeterAlarm_Click(object sender, EventArgs e)
        {

        }
    }
}
