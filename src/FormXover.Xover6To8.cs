/*
 * Handlers that set the crossover filters for speaker 6's low-pass and for both filters of
 * speakers 7 and 8, from a typed frequency, a vertical scroll bar or a list choice. Each turns its
 * input into a frequency step and writes it into the main form's XoverFo or XoverTyp table. The
 * table row is the speaker number minus one, and the column is 0 for high-pass and 1 for low-pass.
 * The handler then calls UpdateDeviceXover with the speaker number plus three and the same column,
 * redraws the response curve and calls UpdateUI for that speaker. A write and its device update
 * happen only when the new value differs from the stored one. High-pass slots keep step 0 for
 * "off" and use 1 to 244, while low-pass slots use 0 to 243 and keep 244 for "off", so both share
 * one scroll-bar mapping.
 */
namespace DSP_Software
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Crossover面板
    /// </summary>
    public partial class FormXover : Form
    {
        // Speaker 6 LPF频率
        private void Xover6_LPFer_TB_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter commits the typed text; other keys fall through to the text box's normal
            // editing.
            if (e.KeyCode == Keys.Return)
            {
                // The word off is matched in any letter case and maps to step 244, the value a
                // low-pass slot keeps for a disabled filter.
                if (Xover6_LPFer_TB.Text.ToLower() == "off")
                {
                    // The stored value is compared before writing, so re-entering the current
                    // setting causes no device update or redraw.
                    if (pMainForm.XoverFo[5, 1] != 244)
                    {
                        pMainForm.XoverFo[5, 1] = 244;
                        pMainForm.UpdateDeviceXover(9, 1);
                        ReDrawFerRpImg(6, 2);
                    }
                }
                else
                {
                    // filterInPutFerData parses the text into InpFerData; when it returns false
                    // the stored value is left as it was.
                    if (pMainForm.filterInPutFerData(Xover6_LPFer_TB.Text, out InpFerData))
                    {
                        // Converts hertz to a step on a logarithmic grid of 24 steps per octave
                        // with 1000 Hz at step 136, rounding by adding 0.5 before the int cast;
                        // for example 2000 Hz gives 1*24+136 = 160 and 500 Hz gives -24+136 = 112.
                        // InpFerData and InpFerDataI are members of the form rather than locals,
                        // so every handler reuses them as scratch.
                        InpFerDataI = (int)(Math.Log((double)InpFerData * 0.001, 2.0) * 24.0 + 136.0 + 0.5);
                        // The clamp to 0..243 keeps the step inside the low-pass range and off the
                        // reserved 244; frequencies below roughly 19 Hz land on 0 and those above
                        // roughly 22 kHz on 243.
                        if (InpFerDataI < 0)
                            InpFerDataI = 0;
                        else if (InpFerDataI > 243)
                            InpFerDataI = 243;
                        if (pMainForm.XoverFo[5, 1] != InpFerDataI)
                        {
                            // The byte cast loses nothing because the clamp above holds the value
                            // within 0..243.
                            pMainForm.XoverFo[5, 1] = (byte)InpFerDataI;
                            // Channel 9 with column 1 addresses speaker 6's low-pass filter, and
                            // the curve is redrawn with 6 and 2, the pairing every speaker 6
                            // low-pass change here uses.
                            pMainForm.UpdateDeviceXover(9, 1);
                            ReDrawFerRpImg(6, 2);
                        }
                    }
                }
                // UpdateUI runs after every Enter, including when the text was rejected or matched
                // the stored value.
                UpdateUI(6);
            }
        }

        /// <summary>
        /// Losing focus applies the same rules as pressing Enter, so a value typed and then tabbed
        /// away from still reaches the device; keep this handler and the KeyDown handler in step
        /// when changing either.
        /// </summary>
        private void Xover6_LPFer_TB_Leave(object sender, EventArgs e)
        {
            if (Xover6_LPFer_TB.Text.ToLower() == "off")
            {
                if (pMainForm.XoverFo[5, 1] != 244)
                {
                    pMainForm.XoverFo[5, 1] = 244;
                    pMainForm.UpdateDeviceXover(9, 1);
                    ReDrawFerRpImg(6, 2);
                }
            }
            else
            {
                if (pMainForm.filterInPutFerData(Xover6_LPFer_TB.Text, out InpFerData))
                {
                    InpFerDataI = (int)(Math.Log((double)InpFerData * 0.001, 2.0) * 24.0 + 136.0 + 0.5);
                    if (InpFerDataI < 0)
                        InpFerDataI = 0;
                    else if (InpFerDataI > 243)
                        InpFerDataI = 243;
                    if (pMainForm.XoverFo[5, 1] != InpFerDataI)
                    {
                        pMainForm.XoverFo[5, 1] = (byte)InpFerDataI;
                        pMainForm.UpdateDeviceXover(9, 1);
                        ReDrawFerRpImg(6, 2);
                    }
                }
            }
            // As with Enter, UpdateUI runs whether or not anything was written.
            UpdateUI(6);
        }

        private void Xover6_LPFer_TB_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking selects the whole entry so a new frequency or off can be typed over
            // it.
            Xover6_LPFer_TB.SelectAll();
        }

        private void Xover6_LPFer_VSB_Scroll(object sender, ScrollEventArgs e)
        {
            // The scroll bar value runs opposite to the step, value = 244 - step, so a low-pass
            // step of 160 (2000 Hz) shows as 84 and value 0 gives step 244, which is off.
            if (Xover6_LPFer_VSB.Value != 244 - pMainForm.XoverFo[5, 1])
            {
                pMainForm.XoverFo[5, 1] = (byte)(244 - Xover6_LPFer_VSB.Value);
                pMainForm.UpdateDeviceXover(9, 1);
                ReDrawFerRpImg(6, 2);
                // Unlike the text handlers, UpdateUI is called here only when the step actually
                // changed.
                UpdateUI(6);
            }
        }

        private void Xover6_LPTyp_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while no entry is chosen, and that must not be written as a
            // filter type; otherwise the list position itself is stored as the type code.
            if (Xover6_LPTyp_CB.SelectedIndex != pMainForm.XoverTyp[5, 1] && Xover6_LPTyp_CB.SelectedIndex != -1)
            {
                pMainForm.XoverTyp[5, 1] = (byte)Xover6_LPTyp_CB.SelectedIndex;
                pMainForm.UpdateDeviceXover(9, 1);
                ReDrawFerRpImg(6, 2);
                UpdateUI(6);
            }
        }

        /// <summary>
        /// Toggling the check box changes no stored setting; it only refreshes filter-control
        /// visibility and redraws with speaker 6 and 1.
        /// </summary>
        private void Xover6S_CB_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSetFilterVisi();
            ReDrawFerRpImg(6, 1);
        }
        // Speaker 6 LPF频率

        // Speaker 7 HPF频率
        private void Xover7_HPFer_TB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // For a high-pass slot off is step 0, the opposite end of the range from the
                // low-pass slots.
                if (Xover7_HPFer_TB.Text.ToLower() == "off")
                {
                    if (pMainForm.XoverFo[6, 0] != 0)
                    {
                        pMainForm.XoverFo[6, 0] = 0;
                        pMainForm.UpdateDeviceXover(10, 0);
                        ReDrawFerRpImg(7, 1);
                    }
                }
                else
                {
                    if (pMainForm.filterInPutFerData(Xover7_HPFer_TB.Text, out InpFerData))
                    {
                        InpFerDataI = (int)(Math.Log((double)InpFerData * 0.001, 2.0) * 24.0 + 136.0 + 0.5);
                        if (InpFerDataI < 0)
                            InpFerDataI = 0;
                        else if (InpFerDataI > 243)
                            InpFerDataI = 243;
                        // Adding one moves the clamped 0..243 range to 1..244 so step 0 stays free
                        // for off; 1000 Hz is thus stored as 137 here but as 136 in a low-pass
                        // slot.
                        InpFerDataI++;
                        if (pMainForm.XoverFo[6, 0] != InpFerDataI)
                        {
                            pMainForm.XoverFo[6, 0] = (byte)InpFerDataI;
                            // Channel 10 with column 0 addresses speaker 7's high-pass filter, and
                            // the curve is redrawn with 7 and 1.
                            pMainForm.UpdateDeviceXover(10, 0);
                            ReDrawFerRpImg(7, 1);
                        }
                    }
                }
                UpdateUI(7);
            }
        }

        private void Xover7_HPFer_TB_Leave(object sender, EventArgs e)
        {
            if (Xover7_HPFer_TB.Text.ToLower() == "off")
            {
                if (pMainForm.XoverFo[6, 0] != 0)
                {
                    pMainForm.XoverFo[6, 0] = 0;
                    pMainForm.UpdateDeviceXover(10, 0);
                    ReDrawFerRpImg(7, 1);
                }
            }
            else
            {
                if (pMainForm.filterInPutFerData(Xover7_HPFer_TB.Text, out InpFerData))
                {
                    InpFerDataI = (int)(Math.Log((double)InpFerData * 0.001, 2.0) * 24.0 + 136.0 + 0.5);
                    if (InpFerDataI < 0)
                        InpFerDataI = 0;
                    else if (InpFerDataI > 243)
                        InpFerDataI = 243;
                    // This is the same shift by one as on the Enter path; if only one path had it,
                    // the same text would store different steps depending on how it was committed.
                    InpFerDataI++;
                    if (pMainForm.XoverFo[6, 0] != InpFerDataI)
                    {
                        pMainForm.XoverFo[6, 0] = (byte)InpFerDataI;
                        pMainForm.UpdateDeviceXover(10, 0);
                        ReDrawFerRpImg(7, 1);
                    }
                }
            }
            UpdateUI(7);
        }

        private void Xover7_HPFer_TB_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Xover7_HPFer_TB.SelectAll();
        }

        private void Xover7_HPFer_VSB_Scroll(object sender, ScrollEventArgs e)
        {
            // Since high-pass steps are already shifted by one, value 244 gives step 0 (off) and
            // value 0 gives 244, the top of the range; 2000 Hz, stored as 161, shows as 83.
            if (Xover7_HPFer_VSB.Value != 244 - pMainForm.XoverFo[6, 0])
            {
                pMainForm.XoverFo[6, 0] = (byte)(244 - Xover7_HPFer_VSB.Value);
                pMainForm.UpdateDeviceXover(10, 0);
                ReDrawFerRpImg(7, 1);
                UpdateUI(7);
            }
        }

        private void Xover7_HPTyp_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Column 0 holds speaker 7's high-pass type, kept apart from the low-pass type in
            // column 1, though both go to device channel 10.
            if (Xover7_HPTyp_CB.SelectedIndex != pMainForm.XoverTyp[6, 0] && Xover7_HPTyp_CB.SelectedIndex != -1)
            {
                pMainForm.XoverTyp[6, 0] = (byte)Xover7_HPTyp_CB.SelectedIndex;
                pMainForm.UpdateDeviceXover(10, 0);
                ReDrawFerRpImg(7, 1);
                UpdateUI(7);
            }
        }
        // Speaker 7 HPF频率

        // Speaker 7 LPF频率
        private void Xover7_LPFer_TB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (Xover7_LPFer_TB.Text.ToLower() == "off")
                {
                    if (pMainForm.XoverFo[6, 1] != 244)
                    {
                        // Speaker 7 low-pass uses row 6, one below the speaker number, and device
                        // channel 10 with column 1.
                        pMainForm.XoverFo[6, 1] = 244;
                        pMainForm.UpdateDeviceXover(10, 1);
                        ReDrawFerRpImg(7, 2);
                    }
                }
                else
                {
                    if (pMainForm.filterInPutFerData(Xover7_LPFer_TB.Text, out InpFerData))
                    {
                        InpFerDataI = (int)(Math.Log((double)InpFerData * 0.001, 2.0) * 24.0 + 136.0 + 0.5);
                        if (InpFerDataI < 0)
                            InpFerDataI = 0;
                        else if (InpFerDataI > 243)
                            InpFerDataI = 243;
                        // Low-pass steps get no shift, so the clamped 0..243 value is stored as
                        // is.
                        if (pMainForm.XoverFo[6, 1] != InpFerDataI)
                        {
                            pMainForm.XoverFo[6, 1] = (byte)InpFerDataI;
                            pMainForm.UpdateDeviceXover(10, 1);
                            ReDrawFerRpImg(7, 2);
                        }
                    }
                }
                UpdateUI(7);
            }
        }

        private void Xover7_LPFer_TB_Leave(object sender, EventArgs e)
        {
            if (Xover7_LPFer_TB.Text.ToLower() == "off")
            {
                if (pMainForm.XoverFo[6, 1] != 244)
                {
                    pMainForm.XoverFo[6, 1] = 244;
                    pMainForm.UpdateDeviceXover(10, 1);
                    ReDrawFerRpImg(7, 2);
                }
            }
            else
            {
                if (pMainForm.filterInPutFerData(Xover7_LPFer_TB.Text, out InpFerData))
                {
                    InpFerDataI = (int)(Math.Log((double)InpFerData * 0.001, 2.0) * 24.0 + 136.0 + 0.5);
                    if (InpFerDataI < 0)
                        InpFerDataI = 0;
                    else if (InpFerDataI > 243)
                        InpFerDataI = 243;
                    // Comparing the int with the stored byte works because the byte widens to int
                    // for the comparison.
                    if (pMainForm.XoverFo[6, 1] != InpFerDataI)
                    {
                        pMainForm.XoverFo[6, 1] = (byte)InpFerDataI;
                        pMainForm.UpdateDeviceXover(10, 1);
                        ReDrawFerRpImg(7, 2);
                    }
                }
            }
            UpdateUI(7);
        }

        private void Xover7_LPFer_TB_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Xover7_LPFer_TB.SelectAll();
        }

        private void Xover7_LPFer_VSB_Scroll(object sender, ScrollEventArgs e)
        {
            if (Xover7_LPFer_VSB.Value != 244 - pMainForm.XoverFo[6, 1])
            {
                // Dragging the bar to value 0 turns speaker 7's low-pass off by storing 244.
                pMainForm.XoverFo[6, 1] = (byte)(244 - Xover7_LPFer_VSB.Value);
                pMainForm.UpdateDeviceXover(10, 1);
                ReDrawFerRpImg(7, 2);
                UpdateUI(7);
            }
        }

        private void Xover7_LPTyp_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The type index goes to the same row and column as the low-pass frequency, so both
            // are resent together through UpdateDeviceXover(10, 1).
            if (Xover7_LPTyp_CB.SelectedIndex != pMainForm.XoverTyp[6, 1] && Xover7_LPTyp_CB.SelectedIndex != -1)
            {
                pMainForm.XoverTyp[6, 1] = (byte)Xover7_LPTyp_CB.SelectedIndex;
                pMainForm.UpdateDeviceXover(10, 1);
                ReDrawFerRpImg(7, 2);
                UpdateUI(7);
            }
        }

        private void Xover7S_CB_CheckedChanged(object sender, EventArgs e)
        {
            // As for speaker 6, only visibility and the curve change, here redrawn with 7 and 1.
            UpdateSetFilterVisi();
            ReDrawFerRpImg(7, 1);
        }
        // Speaker 7 LPF频率

        // Speaker 8 HPF频率
        private void Xover8_HPFer_TB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Speaker 8 high-pass off is step 0, sent on device channel 11 with column 0.
                if (Xover8_HPFer_TB.Text.ToLower() == "off")
                {
                    if (pMainForm.XoverFo[7, 0] != 0)
                    {
                        pMainForm.XoverFo[7, 0] = 0;
                        pMainForm.UpdateDeviceXover(11, 0);
                        ReDrawFerRpImg(8, 1);
                    }
                }
                else if (pMainForm.filterInPutFerData(Xover8_HPFer_TB.Text, out InpFerData))
                {
                    // The else-if layout differs from the speaker 7 handlers, but the conversion,
                    // clamp and shift are the same.
                    InpFerDataI = (int)(Math.Log((double)InpFerData * 0.001, 2.0) * 24.0 + 136.0 + 0.5);
                    if (InpFerDataI < 0)
                        InpFerDataI = 0;
                    else if (InpFerDataI > 243)
                        InpFerDataI = 243;
                    // Without this shift a 20 Hz entry would clamp to step 0 and be stored as off.
                    InpFerDataI++;
                    if (pMainForm.XoverFo[7, 0] != InpFerDataI)
                    {
                        pMainForm.XoverFo[7, 0] = (byte)InpFerDataI;
                        pMainForm.UpdateDeviceXover(11, 0);
                        ReDrawFerRpImg(8, 1);
                    }
                }
                // UpdateUI runs for every Enter, even when parsing failed.
                UpdateUI(8);
            }
        }

        private void Xover8_HPFer_TB_Leave(object sender, EventArgs e)
        {
            if (Xover8_HPFer_TB.Text.ToLower() == "off")
            {
                if (pMainForm.XoverFo[7, 0] != 0)
                {
                    pMainForm.XoverFo[7, 0] = 0;
                    pMainForm.UpdateDeviceXover(11, 0);
                    ReDrawFerRpImg(8, 1);
                }
            }
            else if (pMainForm.filterInPutFerData(Xover8_HPFer_TB.Text, out InpFerData))
            {
                InpFerDataI = (int)(Math.Log((double)InpFerData * 0.001, 2.0) * 24.0 + 136.0 + 0.5);
                if (InpFerDataI < 0)
                    InpFerDataI = 0;
                else if (InpFerDataI > 243)
                    InpFerDataI = 243;
                // The Leave path repeats the shift by one; both paths must stay identical.
                InpFerDataI++;
                if (pMainForm.XoverFo[7, 0] != InpFerDataI)
                {
                    pMainForm.XoverFo[7, 0] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceXover(11, 0);
                    ReDrawFerRpImg(8, 1);
                }
            }
            UpdateUI(8);
        }

        private void Xover8_HPFer_TB_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Xover8_HPFer_TB.SelectAll();
        }

        private void Xover8_HPFer_VSB_Scroll(object sender, ScrollEventArgs e)
        {
            // At value 244 this stores step 0, switching speaker 8's high-pass off.
            if (Xover8_HPFer_VSB.Value != 244 - pMainForm.XoverFo[7, 0])
            {
                pMainForm.XoverFo[7, 0] = (byte)(244 - Xover8_HPFer_VSB.Value);
                pMainForm.UpdateDeviceXover(11, 0);
                ReDrawFerRpImg(8, 1);
                UpdateUI(8);
            }
        }

        private void Xover8_HPTyp_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A choice equal to the stored type or an empty selection (-1) changes nothing and
            // skips the device update.
            if (Xover8_HPTyp_CB.SelectedIndex != pMainForm.XoverTyp[7, 0] && Xover8_HPTyp_CB.SelectedIndex != -1)
            {
                pMainForm.XoverTyp[7, 0] = (byte)Xover8_HPTyp_CB.SelectedIndex;
                pMainForm.UpdateDeviceXover(11, 0);
                ReDrawFerRpImg(8, 1);
                UpdateUI(8);
            }
        }
        // Speaker 8 HPF频率

        // Speaker 8 LPF频率
        private void Xover8_LPFer_TB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (Xover8_LPFer_TB.Text.ToLower() == "off")
                {
                    // Speaker 8 low-pass off is 244 in row 7, column 1, on device channel 11.
                    if (pMainForm.XoverFo[7, 1] != 244)
                    {
                        pMainForm.XoverFo[7, 1] = 244;
                        pMainForm.UpdateDeviceXover(11, 1);
                        ReDrawFerRpImg(8, 2);
                    }
                }
                else
                {
                    if (pMainForm.filterInPutFerData(Xover8_LPFer_TB.Text, out InpFerData))
                    {
                        // 4000 Hz, for example, converts to 2*24+136 = 184 and is stored unshifted
                        // in this low-pass slot.
                        InpFerDataI = (int)(Math.Log((double)InpFerData * 0.001, 2.0) * 24.0 + 136.0 + 0.5);
                        if (InpFerDataI < 0)
                            InpFerDataI = 0;
                        else if (InpFerDataI > 243)
                            InpFerDataI = 243;
                        if (pMainForm.XoverFo[7, 1] != InpFerDataI)
                        {
                            pMainForm.XoverFo[7, 1] = (byte)InpFerDataI;
                            pMainForm.UpdateDeviceXover(11, 1);
                            // The curve is redrawn with 8 and 2, matching the pairing used for the
                            // other low-pass handlers.
                            ReDrawFerRpImg(8, 2);
                        }
                    }
                }
                UpdateUI(8);
            }
        }

        private void Xover8_LPFer_TB_Leave(object sender, EventArgs e)
        {
            if (Xover8_LPFer_TB.Text.ToLower() == "off")
            {
                if (pMainForm.XoverFo[7, 1] != 244)
                {
                    pMainForm.XoverFo[7, 1] = 244;
                    pMainForm.UpdateDeviceXover(11, 1);
                    ReDrawFerRpImg(8, 2);
                }
            }
            else
            {
                if (pMainForm.filterInPutFerData(Xover8_LPFer_TB.Text, out InpFerData))
                {
                    InpFerDataI = (int)(Math.Log((double)InpFerData * 0.001, 2.0) * 24.0 + 136.0 + 0.5);
                    if (InpFerDataI < 0)
                        InpFerDataI = 0;
                    else if (InpFerDataI > 243)
                        InpFerDataI = 243;
                    if (pMainForm.XoverFo[7, 1] != InpFerDataI)
                    {
                        pMainForm.XoverFo[7, 1] = (byte)InpFerDataI;
                        pMainForm.UpdateDeviceXover(11, 1);
                        ReDrawFerRpImg(8, 2);
                    }
                }
            }
            // Focus loss ends with UpdateUI(8) even when nothing was written.
            UpdateUI(8);
        }

        private void Xover8_LPFer_TB_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Xover8_LPFer_TB.SelectAll();
        }

        private void Xover8_LPFer_VSB_Scroll(object sender, ScrollEventArgs e)
        {
            // A low-pass step of 184 (4000 Hz) corresponds to scroll value 60.
            if (Xover8_LPFer_VSB.Value != 244 - pMainForm.XoverFo[7, 1])
            {
                pMainForm.XoverFo[7, 1] = (byte)(244 - Xover8_LPFer_VSB.Value);
                pMainForm.UpdateDeviceXover(11, 1);
                ReDrawFerRpImg(8, 2);
                UpdateUI(8);
            }
        }

        private void Xover8_LPTyp_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Xover8_LPTyp_CB.SelectedIndex != pMainForm.XoverTyp[7, 1] && Xover8_LPTyp_CB.SelectedIndex != -1)
            {
                // The selected index is stored directly as speaker 8's low-pass type code.
                pMainForm.XoverTyp[7, 1] = (byte)Xover8_LPTyp_CB.SelectedIndex;
                pMainForm.UpdateDeviceXover(11, 1);
                ReDrawFerRpImg(8, 2);
                UpdateUI(8);
            }
        }

        private void Xover8S_CB_CheckedChanged(object sender, EventArgs e)
        {
            // Only visibility and the curve are refreshed, redrawn with 8 and 1.
            UpdateSetFilterVisi();
            ReDrawFerRpImg(8, 1);
        }
        // Speaker 8 LPF频率
    }
}
