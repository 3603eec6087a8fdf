/*
 * Keeps the crossover window's eight output channels in step with the high-pass and low-pass
 * settings held on pMainForm. Each channel has a filter type in XoverTyp[ch, 0 or 1] and a
 * frequency index in XoverFo[ch, 0 or 1], where column 0 is high pass and column 1 is low pass.
 * UpdateUI copies those shared arrays into the combo boxes, vertical scroll bars and text boxes.
 * The event handlers go the other way: they turn user input into a new index or type, store it on
 * pMainForm, call UpdateDeviceXover and ReDrawFerRpImg, then call UpdateUI to show the stored
 * value again. SetLang retitles the form in English or Chinese, and UpdateSetFilterVisi enables
 * each channel's editing controls from its visibility checkbox.
 */
using System;
using System.Windows.Forms;


namespace DSP_Software
{
    public partial class FormXover : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets the caption and the static label texts from pMainForm.LangFg, where 0 selects
        /// English and 1 selects Chinese; any other LangFg value leaves every text as it is. The
        /// window title depends on ConID, with 4 through 11 mapping to Output 1 through Output 8;
        /// for any other ConID the title is left untouched while the labels still change.
        /// </summary>
        public void SetLang()
        {
            if (pMainForm.LangFg == 0)//英文
            {
                // ConID 4 is the first output, so the shown output number is ConID minus 3; for
                // example, ConID 7 gives "Output 4".
                switch ((byte)ConID)
                {
                    case 4:
                        this.Text = "Output 1   High Pass / Low Pass Filter";
                        break;
                    case 5:
                        this.Text = "Output 2   High Pass / Low Pass Filter";
                        break;
                    case 6:
                        this.Text = "Output 3   High Pass / Low Pass Filter";
                        break;
                    case 7:
                        this.Text = "Output 4   High Pass / Low Pass Filter";
                        break;
                    case 8:
                        this.Text = "Output 5   High Pass / Low Pass Filter";
                        break;
                    case 9:
                        this.Text = "Output 6   High Pass / Low Pass Filter";
                        break;
                    case 10:
                        this.Text = "Output 7   High Pass / Low Pass Filter";
                        break;
                    case 11:
                        this.Text = "Output 8   High Pass / Low Pass Filter";
                        break;
                }
                // These label and checkbox texts are the same for every ConID, so they are set
                // after the switch whichever case matched, including none.
                this.Xover_Label.Text = "High Pass / Low Pass Filter";
                this.Out1_Label.Text = "Output1";
                this.Out2_Label.Text = "Output2";
                this.Out3_Label.Text = "Output3";
                this.Out4_Label.Text = "Output4";
                this.Out5_Label.Text = "Output5";
                this.Out6_Label.Text = "Output6";
                this.Out7_Label.Text = "Output7";
                this.Out8_Label.Text = "Output8";
                this.HPT_Label1.Text = "HPF Type";
                this.HPF_Label1.Text = "HPF Freq";
                this.LPT_Label1.Text = "LPF Type";
                this.LPF_Label1.Text = "LPF Freq";
                this.HPT_Label2.Text = "HPF Type";
                this.HPF_Label2.Text = "HPF Freq";
                this.LPT_Label2.Text = "LPF Type";
                this.LPF_Label2.Text = "LPF Freq";
                this.VisibleCh_Label.Text = "Visible Channels";
                this.Xover1S_CB.Text = "Output 1";
                this.Xover2S_CB.Text = "Output 2";
                this.Xover3S_CB.Text = "Output 3";
                this.Xover4S_CB.Text = "Output 4";
                this.Xover5S_CB.Text = "Output 5";
                this.Xover6S_CB.Text = "Output 6";
                this.Xover7S_CB.Text = "Output 7";
                this.Xover8S_CB.Text = "Output 8";
            }
            else if (pMainForm.LangFg == 1)//中文
            {
                // Same ConID-to-output mapping as the English branch, 4 through 11 giving outputs
                // 1 through 8.
                switch ((byte)ConID)
                {
                    case 4:
                        this.Text = "输出 1   高通 / 低通滤波器";
                        break;
                    case 5:
                        this.Text = "输出 2   高通 / 低通滤波器";
                        break;
                    case 6:
                        this.Text = "输出 3   高通 / 低通滤波器";
                        break;
                    case 7:
                        this.Text = "输出 4   高通 / 低通滤波器";
                        break;
                    case 8:
                        this.Text = "输出 5   高通 / 低通滤波器";
                        break;
                    case 9:
                        this.Text = "输出 6   高通 / 低通滤波器";
                        break;
                    case 10:
                        this.Text = "输出 7   高通 / 低通滤波器";
                        break;
                    case 11:
                        this.Text = "输出 8   高通 / 低通滤波器";
                        break;
                }
                // The Chinese texts mirror the English ones control by control, so a control whose
                // text is set in one branch needs its text set in the other branch too.
                this.Xover_Label.Text = "高通 / 低通滤波器";
                this.Out1_Label.Text = "输出1";
                this.Out2_Label.Text = "输出2";
                this.Out3_Label.Text = "输出3";
                this.Out4_Label.Text = "输出4";
                this.Out5_Label.Text = "输出5";
                this.Out6_Label.Text = "输出6";
                this.Out7_Label.Text = "输出7";
                this.Out8_Label.Text = "输出8";
                this.HPT_Label1.Text = "高通类型";
                this.HPF_Label1.Text = "高通频率";
                this.LPT_Label1.Text = "低通类型";
                this.LPF_Label1.Text = "低通频率";
                this.HPT_Label2.Text = "高通类型";
                this.HPF_Label2.Text = "高通频率";
                this.LPT_Label2.Text = "低通类型";
                this.LPF_Label2.Text = "低通频率";
                this.VisibleCh_Label.Text = "显示通道";
                this.Xover1S_CB.Text = "输出 1";
                this.Xover2S_CB.Text = "输出 2";
                this.Xover3S_CB.Text = "输出 3";
                this.Xover4S_CB.Text = "输出 4";
                this.Xover5S_CB.Text = "输出 5";
                this.Xover6S_CB.Text = "输出 6";
                this.Xover7S_CB.Text = "输出 7";
                this.Xover8S_CB.Text = "输出 8";
            }
        }
        /// <summary>
        /// For each of the eight channels, enables the two type combo boxes, the two frequency text
        /// boxes and the two frequency scroll bars when that channel's visibility checkbox is
        /// checked, and disables all six when it is not. It only changes Enabled and never a stored
        /// setting or the device, and it reads nothing but the eight checkboxes, so it can be
        /// called at any time.
        /// </summary>
        private void UpdateSetFilterVisi()
        {
            // Channel 1 block; the seven blocks below repeat it for channels 2 through 8 with the
            // same six controls each.
            if (this.Xover1S_CB.Checked == true)
            {
                this.Xover1_HPTyp_CB.Enabled = true;
                this.Xover1_LPTyp_CB.Enabled = true;
                this.Xover1_HPFer_TB.Enabled = true;
                this.Xover1_LPFer_TB.Enabled = true;
                this.Xover1_HPFer_VSB.Enabled = true;
                this.Xover1_LPFer_VSB.Enabled = true;
            }
            else
            {
                this.Xover1_HPTyp_CB.Enabled = false;
                this.Xover1_LPTyp_CB.Enabled = false;
                this.Xover1_HPFer_TB.Enabled = false;
                this.Xover1_LPFer_TB.Enabled = false;
                this.Xover1_HPFer_VSB.Enabled = false;
                this.Xover1_LPFer_VSB.Enabled = false;
            }
            if (this.Xover2S_CB.Checked)
            {
                Xover2_HPTyp_CB.Enabled = true;
                this.Xover2_LPTyp_CB.Enabled = true;
                this.Xover2_HPFer_TB.Enabled = true;
                this.Xover2_LPFer_TB.Enabled = true;
                this.Xover2_HPFer_VSB.Enabled = true;
                this.Xover2_LPFer_VSB.Enabled = true;
            }
            else
            {
                this.Xover2_HPTyp_CB.Enabled = false;
                this.Xover2_LPTyp_CB.Enabled = false;
                this.Xover2_HPFer_TB.Enabled = false;
                this.Xover2_LPFer_TB.Enabled = false;
                this.Xover2_HPFer_VSB.Enabled = false;
                this.Xover2_LPFer_VSB.Enabled = false;
            }
            if (this.Xover3S_CB.Checked == true)
            {
                this.Xover3_HPTyp_CB.Enabled = true;
                this.Xover3_LPTyp_CB.Enabled = true;
                this.Xover3_HPFer_TB.Enabled = true;
                this.Xover3_LPFer_TB.Enabled = true;
                this.Xover3_HPFer_VSB.Enabled = true;
                this.Xover3_LPFer_VSB.Enabled = true;
            }
            else
            {
                this.Xover3_HPTyp_CB.Enabled = false;
                this.Xover3_LPTyp_CB.Enabled = false;
                this.Xover3_HPFer_TB.Enabled = false;
                this.Xover3_LPFer_TB.Enabled = false;
                this.Xover3_HPFer_VSB.Enabled = false;
                this.Xover3_LPFer_VSB.Enabled = false;
            }
            if (this.Xover4S_CB.Checked == true)
            {
                this.Xover4_HPTyp_CB.Enabled = true;
                this.Xover4_LPTyp_CB.Enabled = true;
                this.Xover4_HPFer_TB.Enabled = true;
                this.Xover4_LPFer_TB.Enabled = true;
                this.Xover4_HPFer_VSB.Enabled = true;
                this.Xover4_LPFer_VSB.Enabled = true;
            }
            else
            {
                this.Xover4_HPTyp_CB.Enabled = false;
                this.Xover4_LPTyp_CB.Enabled = false;
                this.Xover4_HPFer_TB.Enabled = false;
                this.Xover4_LPFer_TB.Enabled = false;
                this.Xover4_HPFer_VSB.Enabled = false;
                this.Xover4_LPFer_VSB.Enabled = false;
            }
            if (this.Xover5S_CB.Checked == true)
            {
                this.Xover5_HPTyp_CB.Enabled = true;
                this.Xover5_LPTyp_CB.Enabled = true;
                this.Xover5_HPFer_TB.Enabled = true;
                this.Xover5_LPFer_TB.Enabled = true;
                this.Xover5_HPFer_VSB.Enabled = true;
                this.Xover5_LPFer_VSB.Enabled = true;
            }
            else
            {
                this.Xover5_HPTyp_CB.Enabled = false;
                this.Xover5_LPTyp_CB.Enabled = false;
                this.Xover5_HPFer_TB.Enabled = false;
                this.Xover5_LPFer_TB.Enabled = false;
                this.Xover5_HPFer_VSB.Enabled = false;
                this.Xover5_LPFer_VSB.Enabled = false;
            }
            if (this.Xover6S_CB.Checked == true)
            {
                this.Xover6_HPTyp_CB.Enabled = true;
                this.Xover6_LPTyp_CB.Enabled = true;
                this.Xover6_HPFer_TB.Enabled = true;
                this.Xover6_LPFer_TB.Enabled = true;
                this.Xover6_HPFer_VSB.Enabled = true;
                this.Xover6_LPFer_VSB.Enabled = true;
            }
            else
            {
                this.Xover6_HPTyp_CB.Enabled = false;
                this.Xover6_LPTyp_CB.Enabled = false;
                this.Xover6_HPFer_TB.Enabled = false;
                this.Xover6_LPFer_TB.Enabled = false;
                this.Xover6_HPFer_VSB.Enabled = false;
                this.Xover6_LPFer_VSB.Enabled = false;
            }
            if (this.Xover7S_CB.Checked == true)
            {
                this.Xover7_HPTyp_CB.Enabled = true;
                this.Xover7_LPTyp_CB.Enabled = true;
                this.Xover7_HPFer_TB.Enabled = true;
                this.Xover7_LPFer_TB.Enabled = true;
                this.Xover7_HPFer_VSB.Enabled = true;
                this.Xover7_LPFer_VSB.Enabled = true;
            }
            else
            {
                this.Xover7_HPTyp_CB.Enabled = false;
                this.Xover7_LPTyp_CB.Enabled = false;
                this.Xover7_HPFer_TB.Enabled = false;
                this.Xover7_LPFer_TB.Enabled = false;
                this.Xover7_HPFer_VSB.Enabled = false;
                this.Xover7_LPFer_VSB.Enabled = false;
            }
            if (this.Xover8S_CB.Checked == true)
            {
                this.Xover8_HPTyp_CB.Enabled = true;
                this.Xover8_LPTyp_CB.Enabled = true;
                this.Xover8_HPFer_TB.Enabled = true;
                this.Xover8_LPFer_TB.Enabled = true;
                this.Xover8_HPFer_VSB.Enabled = true;
                this.Xover8_LPFer_VSB.Enabled = true;
            }
            else
            {
                this.Xover8_HPTyp_CB.Enabled = false;
                this.Xover8_LPTyp_CB.Enabled = false;
                this.Xover8_HPFer_TB.Enabled = false;
                this.Xover8_LPFer_TB.Enabled = false;
                this.Xover8_HPFer_VSB.Enabled = false;
                this.Xover8_LPFer_VSB.Enabled = false;
            }
        }
        /// <summary>
        /// Pushes stored crossover settings from pMainForm into the controls. An argument of 0
        /// refreshes all eight channels, 1 through 8 refresh only that channel, and any other value
        /// does nothing. For each channel it sets both type selections, then both scroll bar
        /// positions, then both frequency texts. Setting SelectedIndex raises SelectedIndexChanged,
        /// but the type handlers then find the control equal to XoverTyp and skip the write.
        /// Setting a scroll bar's Value raises no Scroll event, so no device update is sent from
        /// here.
        /// </summary>
        public void UpdateUI(int UpDateTrgCh)
        {
            if (UpDateTrgCh == 0)
            {
                // The stored type byte is used directly as the combo box index, so it must be
                // below the item count or the SelectedIndex setter throws.
                this.Xover1_HPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[0, 0];
                this.Xover2_HPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[1, 0];
                this.Xover3_HPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[2, 0];
                this.Xover4_HPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[3, 0];
                this.Xover5_HPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[4, 0];
                this.Xover6_HPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[5, 0];
                this.Xover7_HPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[6, 0];
                this.Xover8_HPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[7, 0];
                this.Xover1_LPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[0, 1];
                this.Xover2_LPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[1, 1];
                this.Xover3_LPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[2, 1];
                this.Xover4_LPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[3, 1];
                this.Xover5_LPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[4, 1];
                this.Xover6_LPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[5, 1];
                this.Xover7_LPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[6, 1];
                this.Xover8_LPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[7, 1];
                // Scroll bar positions are inverted against the stored index: Value = 244 -
                // XoverFo, so index 0 shows at 244 and index 244 shows at 0. The result must lie
                // within the bar's Minimum and Maximum or the Value setter throws. The Scroll
                // handlers undo this by storing 244 - Value.
                this.Xover1_HPFer_VSB.Value = 244 - pMainForm.XoverFo[0, 0];
                this.Xover2_HPFer_VSB.Value = 244 - pMainForm.XoverFo[1, 0];
                this.Xover3_HPFer_VSB.Value = 244 - pMainForm.XoverFo[2, 0];
                this.Xover4_HPFer_VSB.Value = 244 - pMainForm.XoverFo[3, 0];
                this.Xover5_HPFer_VSB.Value = 244 - pMainForm.XoverFo[4, 0];
                this.Xover6_HPFer_VSB.Value = 244 - pMainForm.XoverFo[5, 0];
                this.Xover7_HPFer_VSB.Value = 244 - pMainForm.XoverFo[6, 0];
                this.Xover8_HPFer_VSB.Value = 244 - pMainForm.XoverFo[7, 0];
                this.Xover1_LPFer_VSB.Value = 244 - pMainForm.XoverFo[0, 1];
                this.Xover2_LPFer_VSB.Value = 244 - pMainForm.XoverFo[1, 1];
                this.Xover3_LPFer_VSB.Value = 244 - pMainForm.XoverFo[2, 1];
                this.Xover4_LPFer_VSB.Value = 244 - pMainForm.XoverFo[3, 1];
                this.Xover5_LPFer_VSB.Value = 244 - pMainForm.XoverFo[4, 1];
                this.Xover6_LPFer_VSB.Value = 244 - pMainForm.XoverFo[5, 1];
                this.Xover7_LPFer_VSB.Value = 244 - pMainForm.XoverFo[6, 1];
                this.Xover8_LPFer_VSB.Value = 244 - pMainForm.XoverFo[7, 1];
                // The second argument tells GetXoverFilterFerText whether it is formatting a
                // high-pass (0) or low-pass (1) index, matching the column read from XoverFo.
                this.Xover1_HPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[0, 0], (byte)0);
                this.Xover2_HPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[1, 0], (byte)0);
                this.Xover3_HPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[2, 0], (byte)0);
                this.Xover4_HPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[3, 0], (byte)0);
                this.Xover5_HPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[4, 0], (byte)0);
                this.Xover6_HPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[5, 0], (byte)0);
                this.Xover7_HPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[6, 0], (byte)0);
                this.Xover8_HPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[7, 0], (byte)0);
                this.Xover1_LPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[0, 1], (byte)1);
                this.Xover2_LPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[1, 1], (byte)1);
                this.Xover3_LPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[2, 1], (byte)1);
                this.Xover4_LPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[3, 1], (byte)1);
                this.Xover5_LPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[4, 1], (byte)1);
                this.Xover6_LPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[5, 1], (byte)1);
                this.Xover7_LPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[6, 1], (byte)1);
                this.Xover8_LPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[7, 1], (byte)1);
            }
            else if (UpDateTrgCh == 1)
            {
                // Single-channel refresh used after an edit of output 1; row 0 of XoverTyp and
                // XoverFo belongs to channel 1, so channel n always reads row n - 1.
                this.Xover1_HPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[0, 0];
                this.Xover1_LPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[0, 1];
                this.Xover1_HPFer_VSB.Value = 244 - pMainForm.XoverFo[0, 0];
                this.Xover1_LPFer_VSB.Value = 244 - pMainForm.XoverFo[0, 1];
                this.Xover1_HPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[0, 0], (byte)0);
                this.Xover1_LPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[0, 1], (byte)1);
            }
            else if (UpDateTrgCh == 2)
            {
                this.Xover2_HPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[1, 0];
                this.Xover2_LPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[1, 1];
                this.Xover2_HPFer_VSB.Value = 244 - pMainForm.XoverFo[1, 0];
                this.Xover2_LPFer_VSB.Value = 244 - pMainForm.XoverFo[1, 1];
                this.Xover2_HPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[1, 0], (byte)0);
                this.Xover2_LPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[1, 1], (byte)1);
            }
            else if (UpDateTrgCh == 3)
            {
                this.Xover3_HPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[2, 0];
                this.Xover3_LPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[2, 1];
                this.Xover3_HPFer_VSB.Value = 244 - pMainForm.XoverFo[2, 0];
                this.Xover3_LPFer_VSB.Value = 244 - pMainForm.XoverFo[2, 1];
                this.Xover3_HPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[2, 0], (byte)0);
                this.Xover3_LPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[2, 1], (byte)1);
            }
            else if (UpDateTrgCh == 4)
            {
                this.Xover4_HPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[3, 0];
                this.Xover4_LPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[3, 1];
                this.Xover4_HPFer_VSB.Value = 244 - pMainForm.XoverFo[3, 0];
                this.Xover4_LPFer_VSB.Value = 244 - pMainForm.XoverFo[3, 1];
                this.Xover4_HPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[3, 0], (byte)0);
                this.Xover4_LPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[3, 1], (byte)1);
            }
            else if (UpDateTrgCh == 5)
            {
                this.Xover5_HPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[4, 0];
                this.Xover5_LPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[4, 1];
                this.Xover5_HPFer_VSB.Value = 244 - pMainForm.XoverFo[4, 0];
                this.Xover5_LPFer_VSB.Value = 244 - pMainForm.XoverFo[4, 1];
                this.Xover5_HPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[4, 0], (byte)0);
                this.Xover5_LPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[4, 1], (byte)1);
            }
            else if (UpDateTrgCh == 6)
            {
                this.Xover6_HPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[5, 0];
                this.Xover6_LPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[5, 1];
                this.Xover6_HPFer_VSB.Value = 244 - pMainForm.XoverFo[5, 0];
                this.Xover6_LPFer_VSB.Value = 244 - pMainForm.XoverFo[5, 1];
                this.Xover6_HPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[5, 0], (byte)0);
                this.Xover6_LPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[5, 1], (byte)1);
            }
            else if (UpDateTrgCh == 7)
            {
                this.Xover7_HPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[6, 0];
                this.Xover7_LPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[6, 1];
                this.Xover7_HPFer_VSB.Value = 244 - pMainForm.XoverFo[6, 0];
                this.Xover7_LPFer_VSB.Value = 244 - pMainForm.XoverFo[6, 1];
                this.Xover7_HPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[6, 0], (byte)0);
                this.Xover7_LPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[6, 1], (byte)1);
            }
            else if (UpDateTrgCh == 8)
            {
                // Last branch; values above 8 or below 0 match no test and leave every control
                // unchanged.
                this.Xover8_HPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[7, 0];
                this.Xover8_LPTyp_CB.SelectedIndex = (int)pMainForm.XoverTyp[7, 1];
                this.Xover8_HPFer_VSB.Value = 244 - pMainForm.XoverFo[7, 0];
                this.Xover8_LPFer_VSB.Value = 244 - pMainForm.XoverFo[7, 1];
                this.Xover8_HPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[7, 0], (byte)0);
                this.Xover8_LPFer_TB.Text = pMainForm.GetXoverFilterFerText(pMainForm.XoverFo[7, 1], (byte)1);
            }
        }

        #region [ 高低通事件 ]

        /// <summary>
        /// Commits a typed high-pass frequency for output 1 when Enter is pressed; other keys are
        /// ignored so the box can be edited freely. Text "off" in any letter case stores index 0.
        /// Otherwise filterInPutFerData parses the text into the shared InpFerData field. On
        /// success the frequency is mapped to an index, and only a changed index is stored, sent
        /// with UpdateDeviceXover(4, 0) and redrawn. UpdateUI(1) then runs in every case, so text
        /// that cannot be parsed is replaced by the stored value.
        /// </summary>
        private void Xover1_HPFer_TB_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)//Xover1_HPFer_TB
        {
            if (e.KeyCode == Keys.Enter)
            {
                // ToLower makes "OFF", "Off" and "off" all match. Index 0 is the high-pass off
                // value; the low-pass handlers use 244 instead.
                if (this.Xover1_HPFer_TB.Text.ToLower() == "off")
                {
                    // Skips the device write and redraw when the filter is already off, so
                    // repeated Enter presses cause no device traffic.
                    if (pMainForm.XoverFo[0, 0] != 0)
                    {
                        pMainForm.XoverFo[0, 0] = 0;
                        // The first argument 4 is output 1 in the same 4-based numbering that
                        // SetLang uses for ConID, and the second argument 0 picks the high-pass
                        // column.
                        pMainForm.UpdateDeviceXover(4, 0);
                        // Redraws channel 1's response curve; the second argument is 1 for a
                        // high-pass change and 2 for a low-pass change throughout this file.
                        this.ReDrawFerRpImg(1, 1);
                    }
                }
                else if (pMainForm.filterInPutFerData(this.Xover1_HPFer_TB.Text, out this.InpFerData))
                {
                    // Maps frequency to a log-scale index with 24 steps per octave and 1000 Hz at
                    // 136, rounding by adding 0.5 before the truncating int cast. For example,
                    // 1000 Hz gives 136.5, which becomes 136; 2000 Hz gives 160.5, which becomes
                    // 160; 20 Hz gives about 1.05, which becomes 1; 20000 Hz gives about 240.2,
                    // which becomes 240.
                    this.InpFerDataI = (int)((Math.Log(this.InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                    // Clamps the index into 0 through 243, so frequencies below about 19.4 Hz land
                    // on 0 and those from about 22.3 kHz up land on 243.
                    if (this.InpFerDataI < 0)
                    {
                        this.InpFerDataI = 0;
                    }
                    else if (this.InpFerDataI > 243)
                    {
                        this.InpFerDataI = 243;
                    }
                    else if (this.InpFerDataI < 0 || this.InpFerDataI > 243)
                    {
                        this.InpFerDataI = pMainForm.EqFiltrFo[0, 0];
                    }
                    // Shifts the high-pass index up by one so a parsed frequency is stored in 1
                    // through 244 and never equals 0, the value that "off" uses. 1000 Hz is
                    // therefore stored as 137. The low-pass handlers do not shift, since their off
                    // value is 244.
                    this.InpFerDataI++;
                    // Compares before writing so that re-entering the value already shown sends
                    // nothing to the device.
                    if (pMainForm.XoverFo[0, 0] != this.InpFerDataI)
                    {
                        // The cast fits in a byte because the index is at most 244 at this point.
                        pMainForm.XoverFo[0, 0] = (byte)this.InpFerDataI;
                        pMainForm.UpdateDeviceXover(4, 0);
                        this.ReDrawFerRpImg(1, 1);
                    }
                }
                // Runs even when parsing failed or nothing changed, putting the text for the
                // stored index back into the box.
                this.UpdateUI(1);
            }
        }
        /// <summary>
        /// Same commit logic as the KeyDown handler, but run when focus leaves the box, so a typed
        /// value is kept even without pressing Enter. After an Enter commit, this pass parses the
        /// text that UpdateUI wrote and writes only if the resulting index differs from the stored
        /// one.
        /// </summary>
        private void Xover1_HPFer_TB_Leave(object sender, EventArgs e)//Xover1_HPFer_TB
        {
            if (this.Xover1_HPFer_TB.Text.ToLower() == "off")
            {
                if (pMainForm.XoverFo[0, 0] != 0)
                {
                    pMainForm.XoverFo[0, 0] = 0;
                    pMainForm.UpdateDeviceXover(4, 0);
                    this.ReDrawFerRpImg(1, 1);
                }
            }
            else if (pMainForm.filterInPutFerData(this.Xover1_HPFer_TB.Text, out this.InpFerData))
            {
                // Same frequency-to-index mapping as on Enter: 24 steps per octave, with 1000 Hz
                // at 136.
                this.InpFerDataI = (int)((Math.Log(this.InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                if (this.InpFerDataI < 0)
                {
                    this.InpFerDataI = 0;
                }
                else if (this.InpFerDataI > 243)
                {
                    this.InpFerDataI = 243;
                }
                else if (this.InpFerDataI < 0 || this.InpFerDataI > 243)
                {
                    this.InpFerDataI = pMainForm.EqFiltrFo[0, 0];
                }
                // Same one-step shift as on Enter, keeping 0 free for "off".
                this.InpFerDataI++;
                if (pMainForm.XoverFo[0, 0] != this.InpFerDataI)
                {
                    pMainForm.XoverFo[0, 0] = (byte)this.InpFerDataI;
                    pMainForm.UpdateDeviceXover(4, 0);
                    this.ReDrawFerRpImg(1, 1);
                }
            }
            // Refreshes channel 1 even when nothing changed, restoring the displayed text.
            this.UpdateUI(1);
        }
        /// <summary>
        /// Double-click selects the whole text so a new frequency can be typed over it.
        /// </summary>
        private void Xover1_HPFer_TB_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) { this.Xover1_HPFer_TB.SelectAll(); }
        /// <summary>
        /// Handles user movement of output 1's high-pass bar. The bar is inverted, so the stored
        /// index is 244 - Value; for example, Value 108 stores 136. Only a changed index is stored,
        /// sent with UpdateDeviceXover(4, 0), redrawn, and shown in the text box by UpdateUI(1).
        /// </summary>
        private void Xover1_HPFer_VSB_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)//Xover1_HPFer_VSB
        {
            // Skips the update when the bar already matches the stored index, for example when a
            // Scroll event fires at the end of a drag with no net move.
            if (this.Xover1_HPFer_VSB.Value != 244 - pMainForm.XoverFo[0, 0])
            {
                pMainForm.XoverFo[0, 0] = (byte)(244 - this.Xover1_HPFer_VSB.Value);
                pMainForm.UpdateDeviceXover(4, 0);
                this.ReDrawFerRpImg(1, 1);
                this.UpdateUI(1);
            }
        }
        /// <summary>
        /// Stores a newly chosen high-pass type for output 1. The -1 test ignores the event raised
        /// when the selection is cleared. Comparing with XoverTyp skips the event raised when
        /// UpdateUI sets SelectedIndex to the already stored value, which stops an endless loop of
        /// device writes.
        /// </summary>
        private void Xover1_HPTyp_CB_SelectedIndexChanged(object sender, System.EventArgs e)//Xover1_HPTyp_CB
        {
            if (this.Xover1_HPTyp_CB.SelectedIndex != pMainForm.XoverTyp[0, 0] && this.Xover1_HPTyp_CB.SelectedIndex != -1)
            {
                pMainForm.XoverTyp[0, 0] = (byte)this.Xover1_HPTyp_CB.SelectedIndex;
                pMainForm.UpdateDeviceXover(4, 0);
                this.ReDrawFerRpImg(1, 1);
                this.UpdateUI(1);
            }
        }

        /// <summary>
        /// Low-pass counterpart of the output 1 high-pass Enter handler. It works on column 1 of
        /// XoverFo, sends UpdateDeviceXover(4, 1) and redraws with kind 2. Here "off" stores 244,
        /// the top of the index range, rather than 0.
        /// </summary>
        private void Xover1_LPFer_TB_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)//Xover1_LPFer_TB
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (this.Xover1_LPFer_TB.Text.ToLower() == "off")
                {
                    // Already off when the stored low-pass index is 244, so nothing is sent again.
                    if (pMainForm.XoverFo[0, 1] != 244)
                    {
                        pMainForm.XoverFo[0, 1] = 244;
                        pMainForm.UpdateDeviceXover(4, 1);
                        this.ReDrawFerRpImg(1, 2);
                    }
                }
                else if (pMainForm.filterInPutFerData(this.Xover1_LPFer_TB.Text, out this.InpFerData))
                {
                    // Same mapping as high pass, 24 steps per octave with 1000 Hz at 136; for
                    // example, 500 Hz gives 112.5, which becomes 112.
                    this.InpFerDataI = (int)((Math.Log(this.InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                    if (this.InpFerDataI < 0)
                    {
                        this.InpFerDataI = 0;
                    }
                    else if (this.InpFerDataI > 243)
                    {
                        this.InpFerDataI = 243;
                    }
                    else if (this.InpFerDataI < 0 || this.InpFerDataI > 243)
                    {
                        this.InpFerDataI = pMainForm.EqFiltrFo[0, 1];
                    }
                    // No one-step shift here: the clamped index 0 through 243 is stored as it is,
                    // so it never equals the off value 244. 1000 Hz is stored as 136, one below
                    // the high-pass value for the same frequency.
                    if (pMainForm.XoverFo[0, 1] != this.InpFerDataI)
                    {
                        pMainForm.XoverFo[0, 1] = (byte)this.InpFerDataI;
                        pMainForm.UpdateDeviceXover(4, 1);
                        this.ReDrawFerRpImg(1, 2);
                    }
                }
                // Always refreshes channel 1, so invalid text is replaced by the stored low-pass
                // value.
                this.UpdateUI(1);
            }
        }
        /// <summary>
        /// Focus-loss twin of the low-pass Enter handler, with the same off value of 244, the same
        /// mapping without the shift, and the same change check.
        /// </summary>
        private void Xover1_LPFer_TB_Leave(object sender, EventArgs e)//Xover1_LPFer_TB
        {
            if (this.Xover1_LPFer_TB.Text.ToLower() == "off")
            {
                if (pMainForm.XoverFo[0, 1] != 244)
                {
                    pMainForm.XoverFo[0, 1] = 244;
                    pMainForm.UpdateDeviceXover(4, 1);
                    this.ReDrawFerRpImg(1, 2);
                }
            }
            else if (pMainForm.filterInPutFerData(this.Xover1_LPFer_TB.Text, out this.InpFerData))
            {
                this.InpFerDataI = (int)((Math.Log(this.InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                if (this.InpFerDataI < 0)
                {
                    this.InpFerDataI = 0;
                }
                else if (this.InpFerDataI > 243)
                {
                    this.InpFerDataI = 243;
                }
                else if (this.InpFerDataI < 0 || this.InpFerDataI > 243)
                {
                    this.InpFerDataI = pMainForm.EqFiltrFo[0, 1];
                }
                if (pMainForm.XoverFo[0, 1] != this.InpFerDataI)
                {
                    pMainForm.XoverFo[0, 1] = (byte)this.InpFerDataI;
                    pMainForm.UpdateDeviceXover(4, 1);
                    this.ReDrawFerRpImg(1, 2);
                }
            }
            this.UpdateUI(1);
        }
        private void Xover1_LPFer_TB_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) { this.Xover1_LPFer_TB.SelectAll(); }
        /// <summary>
        /// Inverted like the high-pass bar: stored index = 244 - Value, so Value 0 stores 244, the
        /// low-pass off value, and Value 108 stores 136.
        /// </summary>
        private void Xover1_LPFer_VSB_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)//Xover1_LPFer_VSB
        {
            if (this.Xover1_LPFer_VSB.Value != 244 - pMainForm.XoverFo[0, 1])
            {
                pMainForm.XoverFo[0, 1] = (byte)(244 - this.Xover1_LPFer_VSB.Value);
                pMainForm.UpdateDeviceXover(4, 1);
                this.ReDrawFerRpImg(1, 2);
                this.UpdateUI(1);
            }
        }
        /// <summary>
        /// Low-pass type counterpart of the high-pass type handler. It writes XoverTyp[0, 1] and
        /// redraws with kind 2, and the same -1 and equality guards block echo writes caused by
        /// UpdateUI.
        /// </summary>
        private void Xover1_LPTyp_CB_SelectedIndexChanged(object sender, System.EventArgs e)//Xover1_LPTyp_CB
        {
            if (this.Xover1_LPTyp_CB.SelectedIndex != pMainForm.XoverTyp[0, 1] && this.Xover1_LPTyp_CB.SelectedIndex != -1)
            {
                pMainForm.XoverTyp[0, 1] = (byte)this.Xover1_LPTyp_CB.SelectedIndex;
                pMainForm.UpdateDeviceXover(4, 1);
                this.ReDrawFerRpImg(1, 2);
                this.UpdateUI(1);
            }
        }

        /// <summary>
        /// Toggling output 1's visibility only re-evaluates which controls are enabled and redraws
        /// the response plot; no setting is stored and nothing is sent to the device.
        /// UpdateSetFilterVisi walks all eight channels, so any checkbox change refreshes every
        /// channel's Enabled state.
        /// </summary>
        private void Xover1S_CB_CheckedChanged(object sender, System.EventArgs e)//Xover1S_CB
        {
            this.UpdateSetFilterVisi();
            this.ReDrawFerRpImg(1, 1);
        }
        #endregion
        #region [ 高低通事件 ]

        /// <summary>
        /// Output 2 version of the high-pass Enter handler: row 1 of XoverFo, device call
        /// UpdateDeviceXover(5, 0), a redraw of channel 2 and UpdateUI(2). Text "off" again stores
        /// 0, and parsed frequencies are stored one above their mapped index.
        /// </summary>
        private void Xover2_HPFer_TB_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)//Xover2_HPFer_TB
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (this.Xover2_HPFer_TB.Text.ToLower() == "off")
                {
                    if (pMainForm.XoverFo[1, 0] != 0)
                    {
                        pMainForm.XoverFo[1, 0] = 0;
                        // 5 is output 2 in the 4-based numbering, one more than output 1's 4; the
                        // 0 again selects the high-pass column.
                        pMainForm.UpdateDeviceXover(5, 0);
                        this.ReDrawFerRpImg(2, 1);
                    }
                }
                else if (pMainForm.filterInPutFerData(this.Xover2_HPFer_TB.Text, out this.InpFerData))
                {
                    // Same mapping as for output 1; for example, 100 Hz gives about 56.8, which
                    // becomes 56, and then the shift below stores 57.
                    this.InpFerDataI = (int)((Math.Log(this.InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                    if (this.InpFerDataI < 0)
                    {
                        this.InpFerDataI = 0;
                    }
                    else if (this.InpFerDataI > 243)
                    {
                        this.InpFerDataI = 243;
                    }
                    else if (this.InpFerDataI < 0 || this.InpFerDataI > 243)
                    {
                        this.InpFerDataI = pMainForm.EqFiltrFo[1, 0];
                    }
                    // Keeps parsed high-pass indices in 1 through 244 so they never collide with
                    // the off value 0.
                    this.InpFerDataI++;
                    if (pMainForm.XoverFo[1, 0] != this.InpFerDataI)
                    {
                        pMainForm.XoverFo[1, 0] = (byte)this.InpFerDataI;
                        pMainForm.UpdateDeviceXover(5, 0);
                        this.ReDrawFerRpImg(2, 1);
                    }
                }
                // Refreshes only channel 2's controls, restoring its text even when the input was
                // rejected.
                this.UpdateUI(2);
            }
        }
        /// <summary>
        /// Focus-loss counterpart of the output 2 high-pass Enter handler, with the same off value,
        /// mapping, shift and change check.
        /// </summary>
        private void Xover2_HPFer_TB_Leave(object sender, EventArgs e)//Xover2_HPFer_TB
        {
            if (this.Xover2_HPFer_TB.Text.ToLower() == "off")
            {
                if (pMainForm.XoverFo[1, 0] != 0)
                {
                    pMainForm.XoverFo[1, 0] = 0;
                    pMainForm.UpdateDeviceXover(5, 0);
                    this.ReDrawFerRpImg(2, 1);
                }
            }
            else if (pMainForm.filterInPutFerData(this.Xover2_HPFer_TB.Text, out this.InpFerData))
            {
                this.InpFerDataI = (int)((Math.Log(this.InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                if (this.InpFerDataI < 0)
                {
                    this.InpFerDataI = 0;
                }
                else if (this.InpFerDataI > 243)
                {
                    this.InpFerDataI = 243;
                }
                else if (this.InpFerDataI < 0 || this.InpFerDataI > 243)
                {
                    this.InpFerDataI = pMainForm.EqFiltrFo[1, 0];
                }
                this.InpFerDataI++;
                if (pMainForm.XoverFo[1, 0] != this.InpFerDataI)
                {
                    pMainForm.XoverFo[1, 0] = (byte)this.InpFerDataI;
                    pMainForm.UpdateDeviceXover(5, 0);
                    this.ReDrawFerRpImg(2, 1);
                }
            }
            // Runs in every case, so the box always ends up showing the stored channel 2 high-pass
            // value.
            this.UpdateUI(2);
        }
        /// <summary>
        /// Double-click selects the whole output 2 high-pass text for overtyping.
        /// </summary>
        private void Xover2_HPFer_TB_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) { this.Xover2_HPFer_TB.SelectAll(); }
        #endregion
    }
}
