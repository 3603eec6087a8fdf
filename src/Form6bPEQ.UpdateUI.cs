using System.Windows.Forms;

namespace DSP_Software
{
    public partial class Form6bPEQ : Form
    {
#region PEQ Main

        /// <summary>
        /// Full refresh: the graph without a highlighted band, then all controls.
        /// </summary>
        public void UpdateUI()
        {
            this.ReDrawFrequencyRpImg();
            this.UpdateTextUI();
        }

        /// <summary>
        /// Writes the stored settings of the six bands into the controls, as Form4bPEQ does for
        /// its four. Each band's bar ranges are first widened to the full range, then the values
        /// set, then the ranges narrowed for shelves: setting a Value outside Minimum..Maximum
        /// throws, and a range still narrowed for the band's previous type could exclude it.
        /// </summary>
        private void UpdateTextUI()
        {
            ComboBox[] types = { this.cb_PEQT_1, this.cb_PEQT_2, this.cb_PEQT_3, this.cb_PEQT_4, this.cb_PEQT_5, this.cb_PEQT_6 };
            TextBox[] fers = { this.tb_PEQFer1, this.tb_PEQFer2, this.tb_PEQFer3, this.tb_PEQFer4, this.tb_PEQFer5, this.tb_PEQFer6 };
            TextBox[] gains = { this.tb_PEQGain1, this.tb_PEQGain2, this.tb_PEQGain3, this.tb_PEQGain4, this.tb_PEQGain5, this.tb_PEQGain6 };
            TextBox[] widths = { this.tb_PEQBW1, this.tb_PEQBW2, this.tb_PEQBW3, this.tb_PEQBW4, this.tb_PEQBW5, this.tb_PEQBW6 };
            VScrollBar[] ferBars = { this.PEQFer1_vsb, this.PEQFer2_vsb, this.PEQFer3_vsb, this.PEQFer4_vsb, this.PEQFer5_vsb, this.PEQFer6_vsb };
            VScrollBar[] gainBars = { this.PEQGain1_vsb, this.PEQGain2_vsb, this.PEQGain3_vsb, this.PEQGain4_vsb, this.PEQGain5_vsb, this.PEQGain6_vsb };
            VScrollBar[] widthBars = { this.PEQWidth1_vsb, this.PEQWidth2_vsb, this.PEQWidth3_vsb, this.PEQWidth4_vsb, this.PEQWidth5_vsb, this.PEQWidth6_vsb };
            // The radio buttons have AutoCheck off, so their state is set only here from
            // WidthQFg: true shows the widths as Q, false as octaves.
            this.SetShowBW.Checked = !this.WidthQFg;
            this.SetShowQ.Checked = this.WidthQFg;
            for (int i = 0; i < 6; i++)
            {
                byte type = this.pMainForm.EqFiltrTyp[this.ConID, i];
                // Shelves do not use a width, so their box and bar are disabled and show "N/A".
                widths[i].Enabled = type == 0;
                widthBars[i].Enabled = type == 0;
                if (type != 0)
                {
                    widths[i].Text = "N/A";
                }
                else if (this.WidthQFg)
                {
                    widths[i].Text = this.pMainForm.ShowPEQQStr[this.pMainForm.EqFiltrQ[this.ConID, i]];
                }
                else
                {
                    widths[i].Text = this.pMainForm.ShowPEQBWStr[this.pMainForm.EqFiltrQ[this.ConID, i]];
                }
                ferBars[i].Minimum = 0;
                ferBars[i].Maximum = 243;
                gainBars[i].Minimum = -150;
                gainBars[i].Maximum = 300;
                // Raises SelectedIndexChanged, whose handler finds the stored type and returns.
                types[i].SelectedIndex = type;
                // The bars run opposite to the stored values, so up raises each setting.
                ferBars[i].Value = 243 - this.pMainForm.EqFiltrFo[this.ConID, i];
                gainBars[i].Value = -this.pMainForm.EqFiltrGain[this.ConID, i];
                widthBars[i].Value = 78 - this.pMainForm.EqFiltrQ[this.ConID, i];
                // Low shelves keep index 160 or below (Minimum 83), high shelves 183 or above
                // (Maximum 60), and both -15.0 dB or above: the limits of dragging and typing.
                if (type == 1 || type == 2)
                {
                    gainBars[i].Maximum = 150;
                    ferBars[i].Minimum = 83;
                }
                else if (type == 3 || type == 4)
                {
                    gainBars[i].Maximum = 150;
                    ferBars[i].Maximum = 60;
                }
                fers[i].Text = this.pMainForm.GetPEQFilterFerText(this.pMainForm.EqFiltrFo[this.ConID, i]);
                gains[i].Text = (this.pMainForm.EqFiltrGain[this.ConID, i] * 0.1f).ToString("f1") + " dB";
            }
            // Bp_CB has AutoCheck off; its look follows EQFiltrEn, where 1 means active.
            if (this.pMainForm.EQFiltrEn[this.ConID] == 1)
            {
                this.Bp_CB.Checked = false;
                this.Bp_CB.Image = this.pMainForm.Img_NoBypass;
            }
            else
            {
                this.Bp_CB.Checked = true;
                this.Bp_CB.Image = this.pMainForm.Img_Bypass;
            }
        }

#endregion
#region Form Initialization & Handlers

#endregion
#region Graphing Procedures

#endregion
#region Control Handlers
#endregion
#region Loadpreset
#endregion
    }
}
