using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DSP_Software
{
    public partial class Form6bPEQ : Form
    {
        #region ///////////////////以下的是PEQ中的TextEdit//////////////////////////
        /// <summary>
        /// Enter in the third frequency box writes band column 2 of channel ConID, and redraws
        /// through UpDateChFilterData(3), which is 1-based. Any other key does nothing.
        /// </summary>
        private void tb_PEQFer3_KeyDown(object sender, KeyEventArgs e)
        {
            // Parsing runs only after Return is matched, because && stops at the first false. If
            // the text does not parse, nothing is stored or sent.
            if ((e.KeyCode == Keys.Return) && pMainForm.filterInPutFerData(tb_PEQFer3.Text, out InpFerData))
            {
                // Turns Hz into a step index: 24 steps per octave, with 1000 Hz at index 136.
                // Adding 0.5 before the int cast rounds to the nearest step. For example, 1000 Hz
                // gives 136, 2000 Hz gives 160 and 20 Hz gives 1.
                this.InpFerDataI = (int)(Math.Log((double)InpFerData * 0.001, 2.0) * 24.0 + 136.0 + 0.5);
                // Clamps to the step table, 0 to 243. Index 243 is about 22 kHz, and anything
                // below roughly 19 Hz comes out negative and is held at 0.
                if (InpFerDataI < 0)
                {
                    InpFerDataI = 0;
                }
                else if (InpFerDataI > 243)
                {
                    InpFerDataI = 243;
                }
                // The band's current type sets extra limits. Types 3 and 4 may not go below index
                // 183, which is about 3.9 kHz. Types 1 and 2 may not go above index 160, which is
                // 2 kHz. Other types keep the full 0 to 243 range.
                if (pMainForm.EqFiltrTyp[ConID, 2] == 3 || pMainForm.EqFiltrTyp[ConID, 2] == 4)
                {
                    if (InpFerDataI < 183)
                    {
                        InpFerDataI = 183;
                    }
                }
                else if (pMainForm.EqFiltrTyp[ConID, 2] == 1 || pMainForm.EqFiltrTyp[ConID, 2] == 2)
                {
                    if (InpFerDataI > 160)
                    {
                        InpFerDataI = 160;
                    }
                }
                // Only a changed index is stored and sent. Leave also fires when focus moves after
                // Enter, and this check stops that second pass from sending the same value to the
                // device again.
                if (pMainForm.EqFiltrFo[ConID, 2] != InpFerDataI)
                {
                    // After the clamps the index is between 0 and 243, so the byte cast cannot
                    // wrap.
                    pMainForm.EqFiltrFo[ConID, 2] = (byte)InpFerDataI;
                    // UpdateDeviceEQ receives only channel and band indices, not the value, so the
                    // array has to be written before this call. The curve and the text are
                    // refreshed after it.
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 2);
                    UpDateChFilterData(3);
                    UpdateTextUI();
                }
            }
        }
        /// <summary>
        /// Same conversion and limits as the Enter handler, run when focus leaves the box, so a
        /// typed value applies without pressing Enter.
        /// </summary>
        private void tb_PEQFer3_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(tb_PEQFer3.Text, out InpFerData))
            {
                this.InpFerDataI = (int)(Math.Log((double)InpFerData * 0.001, 2.0) * 24.0 + 136.0 + 0.5);
                if (InpFerDataI < 0)
                {
                    InpFerDataI = 0;
                }
                else if (InpFerDataI > 243)
                {
                    InpFerDataI = 243;
                }
                if (pMainForm.EqFiltrTyp[ConID, 2] == 3 || pMainForm.EqFiltrTyp[ConID, 2] == 4)
                {
                    if (InpFerDataI < 183)
                    {
                        InpFerDataI = 183;
                    }
                }
                else if (pMainForm.EqFiltrTyp[ConID, 2] == 1 || pMainForm.EqFiltrTyp[ConID, 2] == 2)
                {
                    if (InpFerDataI > 160)
                    {
                        InpFerDataI = 160;
                    }
                }
                if (pMainForm.EqFiltrFo[ConID, 2] != InpFerDataI)
                {
                    pMainForm.EqFiltrFo[ConID, 2] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 2);
                    UpDateChFilterData(3);
                    UpdateTextUI();
                }
            }
        }
        /// <summary>
        /// Double-click selects the whole entry so it can be retyped in one go.
        /// </summary>
        private void tb_PEQFer3_MouseDoubleClick(object sender, MouseEventArgs e)
        { tb_PEQFer3.SelectAll(); }
        /// <summary>
        /// Fourth frequency box: band column 3, redrawn through UpDateChFilterData(4). The rules
        /// are the same as for the third box.
        /// </summary>
        private void tb_PEQFer4_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && pMainForm.filterInPutFerData(tb_PEQFer4.Text, out InpFerData))
            {
                this.InpFerDataI = (int)(Math.Log((double)InpFerData * 0.001, 2.0) * 24.0 + 136.0 + 0.5);
                if (InpFerDataI < 0)
                {
                    InpFerDataI = 0;
                }
                else if (InpFerDataI > 243)
                {
                    InpFerDataI = 243;
                }
                if (pMainForm.EqFiltrTyp[ConID, 3] == 3 || pMainForm.EqFiltrTyp[ConID, 3] == 4)
                {
                    if (InpFerDataI < 183)
                    {
                        InpFerDataI = 183;
                    }
                }
                else if (pMainForm.EqFiltrTyp[ConID, 3] == 1 || pMainForm.EqFiltrTyp[ConID, 3] == 2)
                {
                    if (InpFerDataI > 160)
                    {
                        InpFerDataI = 160;
                    }
                }
                if (pMainForm.EqFiltrFo[ConID, 3] != InpFerDataI)
                {
                    pMainForm.EqFiltrFo[ConID, 3] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 3);
                    UpDateChFilterData(4);
                    UpdateTextUI();
                }
            }
        }
        /// <summary>
        /// Leave version for band column 3.
        /// </summary>
        private void tb_PEQFer4_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(tb_PEQFer4.Text, out InpFerData))
            {
                this.InpFerDataI = (int)(Math.Log((double)InpFerData * 0.001, 2.0) * 24.0 + 136.0 + 0.5);
                if (InpFerDataI < 0)
                {
                    InpFerDataI = 0;
                }
                else if (InpFerDataI > 243)
                {
                    InpFerDataI = 243;
                }
                if (pMainForm.EqFiltrTyp[ConID, 3] == 3 || pMainForm.EqFiltrTyp[ConID, 3] == 4)
                {
                    if (InpFerDataI < 183)
                    {
                        InpFerDataI = 183;
                    }
                }
                else if (pMainForm.EqFiltrTyp[ConID, 3] == 1 || pMainForm.EqFiltrTyp[ConID, 3] == 2)
                {
                    if (InpFerDataI > 160)
                    {
                        InpFerDataI = 160;
                    }
                }
                if (pMainForm.EqFiltrFo[ConID, 3] != InpFerDataI)
                {
                    pMainForm.EqFiltrFo[ConID, 3] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 3);
                    UpDateChFilterData(4);
                    UpdateTextUI();
                }
            }
        }
        private void tb_PEQFer4_MouseDoubleClick(object sender, MouseEventArgs e)
        { tb_PEQFer4.SelectAll(); }
        /// <summary>
        /// Fifth frequency box: band column 4, redrawn through UpDateChFilterData(5).
        /// </summary>
        private void tb_PEQFer5_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && pMainForm.filterInPutFerData(tb_PEQFer5.Text, out InpFerData))
            {
                this.InpFerDataI = (int)(Math.Log((double)InpFerData * 0.001, 2.0) * 24.0 + 136.0 + 0.5);
                if (InpFerDataI < 0)
                {
                    InpFerDataI = 0;
                }
                else if (InpFerDataI > 243)
                {
                    InpFerDataI = 243;
                }
                if (pMainForm.EqFiltrTyp[ConID, 4] == 3 || pMainForm.EqFiltrTyp[ConID, 4] == 4)
                {
                    if (InpFerDataI < 183)
                    {
                        InpFerDataI = 183;
                    }
                }
                else if (pMainForm.EqFiltrTyp[ConID, 4] == 1 || pMainForm.EqFiltrTyp[ConID, 4] == 2)
                {
                    if (InpFerDataI > 160)
                    {
                        InpFerDataI = 160;
                    }
                }
                if (pMainForm.EqFiltrFo[ConID, 4] != InpFerDataI)
                {
                    pMainForm.EqFiltrFo[ConID, 4] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 4);
                    UpDateChFilterData(5);
                    UpdateTextUI();
                }
            }
        }
        /// <summary>
        /// Leave version for band column 4.
        /// </summary>
        private void tb_PEQFer5_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(tb_PEQFer5.Text, out InpFerData))
            {
                this.InpFerDataI = (int)(Math.Log((double)InpFerData * 0.001, 2.0) * 24.0 + 136.0 + 0.5);
                if (InpFerDataI < 0)
                {
                    InpFerDataI = 0;
                }
                else if (InpFerDataI > 243)
                {
                    InpFerDataI = 243;
                }
                if (pMainForm.EqFiltrTyp[ConID, 4] == 3 || pMainForm.EqFiltrTyp[ConID, 4] == 4)
                {
                    if (InpFerDataI < 183)
                    {
                        InpFerDataI = 183;
                    }
                }
                else if (pMainForm.EqFiltrTyp[ConID, 4] == 1 || pMainForm.EqFiltrTyp[ConID, 4] == 2)
                {
                    if (InpFerDataI > 160)
                    {
                        InpFerDataI = 160;
                    }
                }
                if (pMainForm.EqFiltrFo[ConID, 4] != InpFerDataI)
                {
                    pMainForm.EqFiltrFo[ConID, 4] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 4);
                    UpDateChFilterData(5);
                    UpdateTextUI();
                }
            }
        }
        private void tb_PEQFer5_MouseDoubleClick(object sender, MouseEventArgs e)
        { tb_PEQFer5.SelectAll(); }
        /// <summary>
        /// Sixth frequency box: band column 5, redrawn through UpDateChFilterData(6).
        /// </summary>
        private void tb_PEQFer6_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && pMainForm.filterInPutFerData(tb_PEQFer6.Text, out InpFerData))
            {
                this.InpFerDataI = (int)(Math.Log((double)InpFerData * 0.001, 2.0) * 24.0 + 136.0 + 0.5);
                if (InpFerDataI < 0)
                {
                    InpFerDataI = 0;
                }
                else if (InpFerDataI > 243)
                {
                    InpFerDataI = 243;
                }
                if (pMainForm.EqFiltrTyp[ConID, 5] == 3 || pMainForm.EqFiltrTyp[ConID, 5] == 4)
                {
                    if (InpFerDataI < 183)
                    {
                        InpFerDataI = 183;
                    }
                }
                else if (pMainForm.EqFiltrTyp[ConID, 5] == 1 || pMainForm.EqFiltrTyp[ConID, 5] == 2)
                {
                    if (InpFerDataI > 160)
                    {
                        InpFerDataI = 160;
                    }
                }
                if (pMainForm.EqFiltrFo[ConID, 5] != InpFerDataI)
                {
                    pMainForm.EqFiltrFo[ConID, 5] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 5);
                    UpDateChFilterData(6);
                    UpdateTextUI();
                }
            }
        }
        /// <summary>
        /// Leave version for band column 5.
        /// </summary>
        private void tb_PEQFer6_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(tb_PEQFer6.Text, out InpFerData))
            {
                this.InpFerDataI = (int)(Math.Log((double)InpFerData * 0.001, 2.0) * 24.0 + 136.0 + 0.5);
                if (InpFerDataI < 0)
                {
                    InpFerDataI = 0;
                }
                else if (InpFerDataI > 243)
                {
                    InpFerDataI = 243;
                }
                if (pMainForm.EqFiltrTyp[ConID, 5] == 3 || pMainForm.EqFiltrTyp[ConID, 5] == 4)
                {
                    if (InpFerDataI < 183)
                    {
                        InpFerDataI = 183;
                    }
                }
                else if (pMainForm.EqFiltrTyp[ConID, 5] == 1 || pMainForm.EqFiltrTyp[ConID, 5] == 2)
                {
                    if (InpFerDataI > 160)
                    {
                        InpFerDataI = 160;
                    }
                }
                if (pMainForm.EqFiltrFo[ConID, 5] != InpFerDataI)
                {
                    pMainForm.EqFiltrFo[ConID, 5] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 5);
                    UpDateChFilterData(6);
                    UpdateTextUI();
                }
            }
        }
        private void tb_PEQFer6_MouseDoubleClick(object sender, MouseEventArgs e)
        { tb_PEQFer6.SelectAll(); }
        /// <summary>
        /// Enter in the first gain box writes band column 0. Gain is stored as a short in tenths of
        /// a dB.
        /// </summary>
        private void tb_PEQGain1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (pMainForm.filterInPutFerData(tb_PEQGain1.Text, out InpGainData))
                {
                    // Rounds to the nearest 0.1 dB and keeps the value in tenths. Because
                    // Math.Floor rounds down, adding 0.05 first gives round-to-nearest for
                    // negative values too. For example, 4.46 becomes floor(45.1) = 45, and -1.26
                    // becomes floor(-12.1) = -13, which is -1.3 dB.
                    this.InpGainDataI = (int)Math.Floor((InpGainData + 0.05f) * 10.0f);
                    // The overall range is -30.0 to +15.0 dB, which is -300 to 150 in tenths.
                    if (InpGainDataI < -300)
                    {
                        InpGainDataI = -300;
                    }
                    else if (InpGainDataI > 150)
                    {
                        InpGainDataI = 150;
                    }
                    // Any band type other than 0 has its cut floor raised to -15.0 dB (-150). Only
                    // type 0 can reach -30.0 dB.
                    if (pMainForm.EqFiltrTyp[ConID, 0] != 0)
                    {
                        if (InpGainDataI < -150)
                        {
                            InpGainDataI = -150;
                        }
                    }
                    // Only a changed value is stored and sent, so Enter followed by Leave does not
                    // send the same value twice.
                    if (pMainForm.EqFiltrGain[ConID, 0] != InpGainDataI)
                    {
                        // After the clamps the value is between -300 and 150, well inside a short.
                        pMainForm.EqFiltrGain[ConID, 0] = (short)InpGainDataI;
                        pMainForm.UpdateDeviceEQ((byte)ConID, 0, 0);
                        UpDateChFilterData(1);
                    }
                }
                // This runs on every Enter, even if parsing failed or nothing changed, so the box
                // is always rewritten from the stored gain.
                UpdateTextUI();
            }
        }
        /// <summary>
        /// Leave version for band column 0. Its UpdateTextUI sits outside the parse check, so
        /// unparsable text is replaced by the stored gain.
        /// </summary>
        private void tb_PEQGain1_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(tb_PEQGain1.Text, out InpGainData))
            {
                this.InpGainDataI = (int)Math.Floor((InpGainData + 0.05f) * 10.0f);
                if (InpGainDataI < -300)
                {
                    InpGainDataI = -300;
                }
                else if (InpGainDataI > 150)
                {
                    InpGainDataI = 150;
                }
                if (pMainForm.EqFiltrTyp[ConID, 0] != 0)
                {
                    if (InpGainDataI < -150)
                    {
                        InpGainDataI = -150;
                    }
                }
                if (pMainForm.EqFiltrGain[ConID, 0] != InpGainDataI)
                {
                    pMainForm.EqFiltrGain[ConID, 0] = (short)InpGainDataI;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 0);
                    UpDateChFilterData(1);
                }
            }
            UpdateTextUI();
        }
        private void tb_PEQGain1_MouseDoubleClick(object sender, MouseEventArgs e)
        { tb_PEQGain1.SelectAll(); }
        /// <summary>
        /// Second gain box: band column 1, redrawn through UpDateChFilterData(2).
        /// </summary>
        private void tb_PEQGain2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (pMainForm.filterInPutFerData(tb_PEQGain2.Text, out InpGainData))
                {
                    this.InpGainDataI = (int)Math.Floor((InpGainData + 0.05f) * 10.0f);
                    if (InpGainDataI < -300)
                    {
                        InpGainDataI = -300;
                    }
                    else if (InpGainDataI > 150)
                    {
                        InpGainDataI = 150;
                    }
                    if (pMainForm.EqFiltrTyp[ConID, 1] != 0)
                    {
                        if (InpGainDataI < -150)
                        {
                            InpGainDataI = -150;
                        }
                    }
                    if (pMainForm.EqFiltrGain[ConID, 1] != InpGainDataI)
                    {
                        pMainForm.EqFiltrGain[ConID, 1] = (short)InpGainDataI;
                        pMainForm.UpdateDeviceEQ((byte)ConID, 0, 1);
                        UpDateChFilterData(2);
                    }
                }
                UpdateTextUI();
            }
        }
        /// <summary>
        /// Leave version for band column 1.
        /// </summary>
        private void tb_PEQGain2_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(tb_PEQGain2.Text, out InpGainData))
            {
                this.InpGainDataI = (int)Math.Floor((InpGainData + 0.05f) * 10.0f);
                if (InpGainDataI < -300)
                {
                    InpGainDataI = -300;
                }
                else if (InpGainDataI > 150)
                {
                    InpGainDataI = 150;
                }
                if (pMainForm.EqFiltrTyp[ConID, 1] != 0)
                {
                    if (InpGainDataI < -150)
                    {
                        InpGainDataI = -150;
                    }
                }
                if (pMainForm.EqFiltrGain[ConID, 1] != InpGainDataI)
                {
                    pMainForm.EqFiltrGain[ConID, 1] = (short)InpGainDataI;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 1);
                    UpDateChFilterData(2);
                }
            }
            UpdateTextUI();
        }
        private void tb_PEQGain2_MouseDoubleClick(object sender, MouseEventArgs e)
        { tb_PEQGain2.SelectAll(); }
        /// <summary>
        /// Third gain box: band column 2, redrawn through UpDateChFilterData(3).
        /// </summary>
        private void tb_PEQGain3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (pMainForm.filterInPutFerData(tb_PEQGain3.Text, out InpGainData))
                {
                    this.InpGainDataI = (int)Math.Floor((InpGainData + 0.05f) * 10.0f);
                    if (InpGainDataI < -300)
                    {
                        InpGainDataI = -300;
                    }
                    else if (InpGainDataI > 150)
                    {
                        InpGainDataI = 150;
                    }
                    if (pMainForm.EqFiltrTyp[ConID, 2] != 0)
                    {
                        if (InpGainDataI < -150)
                        {
                            InpGainDataI = -150;
                        }
                    }
                    if (pMainForm.EqFiltrGain[ConID, 2] != InpGainDataI)
                    {
                        pMainForm.EqFiltrGain[ConID, 2] = (short)InpGainDataI;
                        pMainForm.UpdateDeviceEQ((byte)ConID, 0, 2);
                        UpDateChFilterData(3);
                    }
                }
                UpdateTextUI();
            }
        }
        /// <summary>
        /// Leave version for band column 2.
        /// </summary>
        private void tb_PEQGain3_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(tb_PEQGain3.Text, out InpGainData))
            {
                this.InpGainDataI = (int)Math.Floor((InpGainData + 0.05f) * 10.0f);
                if (InpGainDataI < -300)
                {
                    InpGainDataI = -300;
                }
                else if (InpGainDataI > 150)
                {
                    InpGainDataI = 150;
                }
                if (pMainForm.EqFiltrTyp[ConID, 2] != 0)
                {
                    if (InpGainDataI < -150)
                    {
                        InpGainDataI = -150;
                    }
                }
                if (pMainForm.EqFiltrGain[ConID, 2] != InpGainDataI)
                {
                    pMainForm.EqFiltrGain[ConID, 2] = (short)InpGainDataI;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 2);
                    UpDateChFilterData(3);
                }
            }
            UpdateTextUI();
        }
        private void tb_PEQGain3_MouseDoubleClick(object sender, MouseEventArgs e)
        { tb_PEQGain3.SelectAll(); }
        /// <summary>
        /// Fourth gain box: band column 3, redrawn through UpDateChFilterData(4).
        /// </summary>
        private void tb_PEQGain4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (pMainForm.filterInPutFerData(tb_PEQGain4.Text, out InpGainData))
                {
                    this.InpGainDataI = (int)Math.Floor((InpGainData + 0.05f) * 10.0f);
                    if (InpGainDataI < -300)
                    {
                        InpGainDataI = -300;
                    }
                    else if (InpGainDataI > 150)
                    {
                        InpGainDataI = 150;
                    }
                    if (pMainForm.EqFiltrTyp[ConID, 3] != 0)
                    {
                        if (InpGainDataI < -150)
                        {
                            InpGainDataI = -150;
                        }
                    }
                    if (pMainForm.EqFiltrGain[ConID, 3] != InpGainDataI)
                    {
                        pMainForm.EqFiltrGain[ConID, 3] = (short)InpGainDataI;
                        pMainForm.UpdateDeviceEQ((byte)ConID, 0, 3);
                        UpDateChFilterData(4);
                    }
                }
                UpdateTextUI();
            }
        }
        /// <summary>
        /// Leave version for band column 3.
        /// </summary>
        private void tb_PEQGain4_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(tb_PEQGain4.Text, out InpGainData))
            {
                this.InpGainDataI = (int)Math.Floor((InpGainData + 0.05f) * 10.0f);
                if (InpGainDataI < -300)
                {
                    InpGainDataI = -300;
                }
                else if (InpGainDataI > 150)
                {
                    InpGainDataI = 150;
                }
                if (pMainForm.EqFiltrTyp[ConID, 3] != 0)
                {
                    if (InpGainDataI < -150)
                    {
                        InpGainDataI = -150;
                    }
                }
                if (pMainForm.EqFiltrGain[ConID, 3] != InpGainDataI)
                {
                    pMainForm.EqFiltrGain[ConID, 3] = (short)InpGainDataI;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 3);
                    UpDateChFilterData(4);
                }
            }
            UpdateTextUI();
        }
        private void tb_PEQGain4_MouseDoubleClick(object sender, MouseEventArgs e)
        { tb_PEQGain4.SelectAll(); }
        /// <summary>
        /// Fifth gain box: band column 4, redrawn through UpDateChFilterData(5).
        /// </summary>
        private void tb_PEQGain5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (pMainForm.filterInPutFerData(tb_PEQGain5.Text, out InpGainData))
                {
                    this.InpGainDataI = (int)Math.Floor((InpGainData + 0.05f) * 10.0f);
                    if (InpGainDataI < -300)
                    {
                        InpGainDataI = -300;
                    }
                    else if (InpGainDataI > 150)
                    {
                        InpGainDataI = 150;
                    }
                    if (pMainForm.EqFiltrTyp[ConID, 4] != 0)
                    {
                        if (InpGainDataI < -150)
                        {
                            InpGainDataI = -150;
                        }
                    }
                    if (pMainForm.EqFiltrGain[ConID, 4] != InpGainDataI)
                    {
                        pMainForm.EqFiltrGain[ConID, 4] = (short)InpGainDataI;
                        pMainForm.UpdateDeviceEQ((byte)ConID, 0, 4);
                        UpDateChFilterData(5);
                    }
                }
                UpdateTextUI();
            }
        }
        /// <summary>
        /// Leave version for band column 4.
        /// </summary>
        private void tb_PEQGain5_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(tb_PEQGain5.Text, out InpGainData))
            {
                this.InpGainDataI = (int)Math.Floor((InpGainData + 0.05f) * 10.0f);
                if (InpGainDataI < -300)
                {
                    InpGainDataI = -300;
                }
                else if (InpGainDataI > 150)
                {
                    InpGainDataI = 150;
                }
                if (pMainForm.EqFiltrTyp[ConID, 4] != 0)
                {
                    if (InpGainDataI < -150)
                    {
                        InpGainDataI = -150;
                    }
                }
                if (pMainForm.EqFiltrGain[ConID, 4] != InpGainDataI)
                {
                    pMainForm.EqFiltrGain[ConID, 4] = (short)InpGainDataI;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 4);
                    UpDateChFilterData(5);
                }
            }
            UpdateTextUI();
        }
        private void tb_PEQGain5_MouseDoubleClick(object sender, MouseEventArgs e)
        { tb_PEQGain5.SelectAll(); }
        /// <summary>
        /// Sixth gain box: band column 5, redrawn through UpDateChFilterData(6).
        /// </summary>
        private void tb_PEQGain6_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (pMainForm.filterInPutFerData(tb_PEQGain6.Text, out InpGainData))
                {
                    this.InpGainDataI = (int)Math.Floor((InpGainData + 0.05f) * 10.0f);
                    if (InpGainDataI < -300)
                    {
                        InpGainDataI = -300;
                    }
                    else if (InpGainDataI > 150)
                    {
                        InpGainDataI = 150;
                    }
                    if (pMainForm.EqFiltrTyp[ConID, 5] != 0)
                    {
                        if (InpGainDataI < -150)
                        {
                            InpGainDataI = -150;
                        }
                    }
                    if (pMainForm.EqFiltrGain[ConID, 5] != InpGainDataI)
                    {
                        pMainForm.EqFiltrGain[ConID, 5] = (short)InpGainDataI;
                        pMainForm.UpdateDeviceEQ((byte)ConID, 0, 5);
                        UpDateChFilterData(6);
                    }
                }
                UpdateTextUI();
            }
        }
        /// <summary>
        /// Leave version for band column 5.
        /// </summary>
        private void tb_PEQGain6_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(tb_PEQGain6.Text, out InpGainData))
            {
                this.InpGainDataI = (int)Math.Floor((InpGainData + 0.05f) * 10.0f);
                if (InpGainDataI < -300)
                {
                    InpGainDataI = -300;
                }
                else if (InpGainDataI > 150)
                {
                    InpGainDataI = 150;
                }
                if (pMainForm.EqFiltrTyp[ConID, 5] != 0)
                {
                    if (InpGainDataI < -150)
                    {
                        InpGainDataI = -150;
                    }
                }
                if (pMainForm.EqFiltrGain[ConID, 5] != InpGainDataI)
                {
                    pMainForm.EqFiltrGain[ConID, 5] = (short)InpGainDataI;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 5);
                    UpDateChFilterData(6);
                }
            }
            UpdateTextUI();
        }
        private void tb_PEQGain6_MouseDoubleClick(object sender, MouseEventArgs e)
        { tb_PEQGain6.SelectAll(); }
        #endregion

        /// <summary>
        /// Rebuilds the combined response of channel ConID from all six bands into
        /// AllFilterFerResponseData, then hands it to CalAllRpGain.
        /// </summary>
        public void UpdateAllFilterFerResponseData()
        {
            //先清空之前的回響數據
            Array.Clear(this.AllFilterFerResponseData, 0, this.AllFilterFerResponseData.Length);
            // Every call passes AllFilterFerResponseData in both array slots, so each band's call
            // is handed the buffer as the earlier calls left it. That is why the clear above has
            // to come first. Frequency goes in as the stored step index, not in Hz. Q is looked up
            // in PEQQValData through the stored index. Gain is turned from tenths back to dB, so a
            // stored 45 is passed as 4.5f.
            GetPEQFilterFerResponse(PEQ1RolePath, TempCalFilterPoin, (int)(pMainForm.EqFiltrTyp[ConID, 0]), ((pMainForm.EqFiltrFo[ConID, 0])), pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 0]], pMainForm.EqFiltrGain[ConID, 0] * 0.1f, AllFilterFerResponseData, AllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
            GetPEQFilterFerResponse(PEQ2RolePath, TempCalFilterPoin, (int)(pMainForm.EqFiltrTyp[ConID, 1]), ((pMainForm.EqFiltrFo[ConID, 1])), pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 1]], pMainForm.EqFiltrGain[ConID, 1] * 0.1f, AllFilterFerResponseData, AllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
            GetPEQFilterFerResponse(PEQ3RolePath, TempCalFilterPoin, (int)(pMainForm.EqFiltrTyp[ConID, 2]), ((pMainForm.EqFiltrFo[ConID, 2])), pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 2]], pMainForm.EqFiltrGain[ConID, 2] * 0.1f, AllFilterFerResponseData, AllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
            GetPEQFilterFerResponse(PEQ4RolePath, TempCalFilterPoin, (int)(pMainForm.EqFiltrTyp[ConID, 3]), ((pMainForm.EqFiltrFo[ConID, 3])), pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 3]], pMainForm.EqFiltrGain[ConID, 3] * 0.1f, AllFilterFerResponseData, AllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
            GetPEQFilterFerResponse(PEQ5RolePath, TempCalFilterPoin, (int)(pMainForm.EqFiltrTyp[ConID, 4]), ((pMainForm.EqFiltrFo[ConID, 4])), pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 4]], pMainForm.EqFiltrGain[ConID, 4] * 0.1f, AllFilterFerResponseData, AllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
            GetPEQFilterFerResponse(PEQ6RolePath, TempCalFilterPoin, (int)(pMainForm.EqFiltrTyp[ConID, 5]), ((pMainForm.EqFiltrFo[ConID, 5])), pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 5]], pMainForm.EqFiltrGain[ConID, 5] * 0.1f, AllFilterFerResponseData, AllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
            // This runs only after all six bands have been written into the shared buffer.
            pMainForm.CalAllRpGain(AllFilterRolePath, TempCalFilterPoin, AllFilterFerResponseData, 100f, 4.5f, 625, 10f);
        }
    }
}
