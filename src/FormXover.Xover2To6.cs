/*
 * Keeps the high-pass and low-pass settings of crossovers 2 to 6 in step with the form's text
 * boxes, scroll bars and type combo boxes. Those handlers write a byte into pMainForm.XoverFo or
 * pMainForm.XoverTyp at [crossover number minus one, 0 for high-pass or 1 for low-pass]. After a
 * change they call pMainForm.UpdateDeviceXover with the crossover number plus three and the same
 * side index, then ReDrawFerRpImg with the crossover number and 1 or 2, then UpdateUI with the
 * crossover number. Typed values become a 0..243 index on a logarithmic scale; high-pass indexes
 * are shifted up by one so 0 can mean off, while low-pass uses 244 for off.
 */
using System;
using System.Windows.Forms;

namespace DSP_Software
{
    /// <summary>
    /// Xover.
    /// </summary>
    public partial class FormXover : Form
    {
        ///////////////////////////////////////////////////////////////////////
        // Xover2_Hp.
        private void Xover2_HPFer_VSB_Scroll(object sender, ScrollEventArgs e)
        {
            // The scroll bar runs opposite to the stored index, stored = 244 - Value: Value 0
            // stores 244 and Value 100 stores 144. The comparison skips the write when the thumb
            // reports the position it already holds, as happens across the several Scroll events
            // raised by one drag.
            if (Xover2_HPFer_VSB.Value != 244 - pMainForm.XoverFo[1, 0])
            {
                // The byte is stored before the calls below, which receive only indices and no
                // value.
                pMainForm.XoverFo[1, 0] = (byte)(244 - Xover2_HPFer_VSB.Value);
                // 5 is crossover 2 plus three, and 0 selects the high-pass side; every high-pass
                // change of crossover 2 sends this same pair.
                pMainForm.UpdateDeviceXover(5, 0);
                // Second argument 1 selects the high-pass curve; the low-pass handlers pass 2.
                ReDrawFerRpImg(2, 1);
                // Here UpdateUI runs only after an actual change, unlike the text box handlers,
                // which call it every time.
                UpdateUI(2);
            }
        }

        /// <summary>
        /// Stores the combo box position itself as the type byte, so the item order in
        /// Xover2_HPTyp_CB must match the codes XoverTyp holds.
        /// </summary>
        private void Xover2_HPTyp_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // WinForms reports -1 when nothing is selected, so clearing the selection never stores
            // a type. The equality test also turns an assignment of the already stored index into
            // a no-op.
            if (Xover2_HPTyp_CB.SelectedIndex != pMainForm.XoverTyp[1, 0] && Xover2_HPTyp_CB.SelectedIndex != -1)
            {
                pMainForm.XoverTyp[1, 0] = (byte)Xover2_HPTyp_CB.SelectedIndex;
                pMainForm.UpdateDeviceXover(5, 0);
                ReDrawFerRpImg(2, 1);
                UpdateUI(2);
            }
        }
        
        ///////////////////////////////////////////////////////////////////////
        // Xover2_Lp.
        private void Xover2_LPFer_TB_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return commits here; other keys leave the typed text pending until the box
            // loses focus and the Leave handler commits it.
            if (e.KeyCode == Keys.Return)
            {
                // ToLower lets "OFF" or "Off" match, but text with surrounding spaces does not and
                // goes on to filterInPutFerData instead.
                if (Xover2_LPFer_TB.Text.ToLower() == "off")
                {
                    // For a low-pass filter 244 is the off code, one past the largest index a
                    // typed value can produce.
                    if (pMainForm.XoverFo[1, 1] != 244)
                    {
                        pMainForm.XoverFo[1, 1] = 244;
                        pMainForm.UpdateDeviceXover(5, 1);
                        ReDrawFerRpImg(2, 2);
                    }
                }
                else if (pMainForm.filterInPutFerData(Xover2_LPFer_TB.Text, out InpFerData))
                {
                    // Index = log2(value / 1000) * 24 + 136, rounded by adding 0.5 before the int
                    // cast: 24 steps per doubling, with 1000 landing on 136. 1000 gives 136.5 and
                    // so 136, 2000 gives 160, 500 gives 112.
                    InpFerDataI = (int)((Math.Log(InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                    // The clamp keeps the index in 0..243, so the byte cast cannot wrap and 244
                    // stays reserved for off. 24000 computes 246 and is stored as 243; 10 computes
                    // -22.95, truncates to -22 and is stored as 0.
                    if (InpFerDataI < 0) InpFerDataI = 0;
                    else if (InpFerDataI > 243) InpFerDataI = 243;
                    // InpFerData and InpFerDataI are form members shared by all these handlers,
                    // not locals; their values matter only right after this computation.
                    if (pMainForm.XoverFo[1, 1] != InpFerDataI)
                    {
                        pMainForm.XoverFo[1, 1] = (byte)InpFerDataI;
                        pMainForm.UpdateDeviceXover(5, 1);
                        ReDrawFerRpImg(2, 2);
                    }
                }
                // Runs whether the text was "off", was parsed, or was rejected, and whether or not
                // the byte changed.
                UpdateUI(2);
            }
        }

        /// <summary>
        /// Same commit logic as the Return handler, run when focus leaves the box. If the text has
        /// not changed since a Return, the recomputed index equals the stored one and nothing is
        /// resent.
        /// </summary>
        private void Xover2_LPFer_TB_Leave(object sender, EventArgs e)
        {
            if (Xover2_LPFer_TB.Text.ToLower() == "off")
            {
                if (pMainForm.XoverFo[1, 1] != 244)
                {
                    pMainForm.XoverFo[1, 1] = 244;
                    pMainForm.UpdateDeviceXover(5, 1);
                    ReDrawFerRpImg(2, 2);
                }
            }
            else if (pMainForm.filterInPutFerData(Xover2_LPFer_TB.Text, out InpFerData))
            {
                // For example 3000 gives log2(3) * 24 + 136.5 = 174.54, stored as 174.
                InpFerDataI = (int)((Math.Log(InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                if (InpFerDataI < 0) InpFerDataI = 0;
                else if (InpFerDataI > 243) InpFerDataI = 243;
                // With an unchanged index, neither the device nor the curve is touched.
                if (pMainForm.XoverFo[1, 1] != InpFerDataI)
                {
                    pMainForm.XoverFo[1, 1] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceXover(5, 1);
                    ReDrawFerRpImg(2, 2);
                }
            }
            // Called on every Leave, including when the text was rejected.
            UpdateUI(2);
        }

        /// <summary>
        /// Selecting the whole text on double-click lets the next keystrokes replace the value
        /// outright.
        /// </summary>
        private void Xover2_LPFer_TB_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Xover2_LPFer_TB.SelectAll();
        }

        private void Xover2_LPFer_VSB_Scroll(object sender, ScrollEventArgs e)
        {
            // On this low-pass bar, Value 0 stores 244, the same byte a typed "off" writes.
            if (Xover2_LPFer_VSB.Value != 244 - pMainForm.XoverFo[1, 1])
            {
                pMainForm.XoverFo[1, 1] = (byte)(244 - Xover2_LPFer_VSB.Value);
                // Side index 1 sends the low-pass setting of crossover 2.
                pMainForm.UpdateDeviceXover(5, 1);
                ReDrawFerRpImg(2, 2);
                UpdateUI(2);
            }
        }

        /// <summary>
        /// Low-pass counterpart of the type handler above, writing XoverTyp[1, 1] and sending side
        /// 1.
        /// </summary>
        private void Xover2_LPTyp_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A -1 index, meaning no selection, is ignored as on the high-pass side.
            if (Xover2_LPTyp_CB.SelectedIndex != pMainForm.XoverTyp[1, 1] && Xover2_LPTyp_CB.SelectedIndex != -1)
            {
                pMainForm.XoverTyp[1, 1] = (byte)Xover2_LPTyp_CB.SelectedIndex;
                pMainForm.UpdateDeviceXover(5, 1);
                ReDrawFerRpImg(2, 2);
                UpdateUI(2);
            }
        }
        /// <summary>
        /// Changes only which filter controls are visible and redraws the curve; it stores nothing
        /// and sends nothing to the device.
        /// </summary>
        private void Xover2S_CB_CheckedChanged(object sender, EventArgs e)
        {
            // Visibility is updated before the redraw.
            UpdateSetFilterVisi();
            ReDrawFerRpImg(2, 1);
        }

        ///////////////////////////////////////////////////////////////////////
        // Xover3_Hp.
        private void Xover3_HPFer_TB_KeyDown(object sender, KeyEventArgs e)
        {
            // Crossover 3's high-pass box commits on Return; the stored byte lives in XoverFo[2,
            // 0].
            if (e.KeyCode == Keys.Return)
            {
                if (Xover3_HPFer_TB.Text.ToLower() == "off")
                {
                    // High-pass off is 0, the opposite end of the range from the low-pass off code
                    // 244.
                    if (pMainForm.XoverFo[2, 0] != 0)
                    {
                        pMainForm.XoverFo[2, 0] = 0;
                        // 6 is crossover 3 plus three.
                        pMainForm.UpdateDeviceXover(6, 0);
                        ReDrawFerRpImg(3, 1);
                    }
                }
                else if (pMainForm.filterInPutFerData(Xover3_HPFer_TB.Text, out InpFerData))
                {
                    // For example 100 gives log2(0.1) * 24 + 136.5 = 56.77, truncated to 56 before
                    // the shift below.
                    InpFerDataI = (int)((Math.Log(InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                    if (InpFerDataI < 0) InpFerDataI = 0;
                    else if (InpFerDataI > 243) InpFerDataI = 243;
                    // Shifts high-pass indexes to 1..244 so 0 stays free for off. 100 therefore
                    // stores 57, and any typed value stores one more here than it would in a
                    // low-pass box.
                    InpFerDataI++;
                    if (pMainForm.XoverFo[2, 0] != InpFerDataI)
                    {
                        pMainForm.XoverFo[2, 0] = (byte)InpFerDataI;
                        pMainForm.UpdateDeviceXover(6, 0);
                        ReDrawFerRpImg(3, 1);
                    }
                }
                // Refreshes crossover 3's controls regardless of the outcome above.
                UpdateUI(3);
            }
        }

        /// <summary>
        /// Leave commit for crossover 3's high-pass box; it mirrors the Return handler, including
        /// the shift by one.
        /// </summary>
        private void Xover3_HPFer_TB_Leave(object sender, EventArgs e)
        {
            if (Xover3_HPFer_TB.Text.ToLower() == "off")
            {
                if (pMainForm.XoverFo[2, 0] != 0)
                {
                    pMainForm.XoverFo[2, 0] = 0;
                    pMainForm.UpdateDeviceXover(6, 0);
                    ReDrawFerRpImg(3, 1);
                }
            }
            else if (pMainForm.filterInPutFerData(Xover3_HPFer_TB.Text, out InpFerData))
            {
                // For example 250 gives -48 + 136.5 = 88.5 and so 88.
                InpFerDataI = (int)((Math.Log(InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                if (InpFerDataI < 0) InpFerDataI = 0;
                else if (InpFerDataI > 243) InpFerDataI = 243;
                // The shift turns 88 into 89, and a clamped 0 into 1, so a typed value never
                // produces the off code 0.
                InpFerDataI++;
                if (pMainForm.XoverFo[2, 0] != InpFerDataI)
                {
                    pMainForm.XoverFo[2, 0] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceXover(6, 0);
                    ReDrawFerRpImg(3, 1);
                }
            }
            UpdateUI(3);
        }

        /// <summary>
        /// Selects all text for quick replacement, as in the other boxes.
        /// </summary>
        private void Xover3_HPFer_TB_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Xover3_HPFer_TB.SelectAll();
        }

        private void Xover3_HPFer_VSB_Scroll(object sender, ScrollEventArgs e)
        {
            // On a high-pass bar, Value 244 stores 0, the same byte a typed "off" writes, and
            // Value 0 stores 244.
            if (Xover3_HPFer_VSB.Value != 244 - pMainForm.XoverFo[2, 0])
            {
                // The scroll bar path applies no shift, so its stored byte is simply 244 minus the
                // bar position.
                pMainForm.XoverFo[2, 0] = (byte)(244 - Xover3_HPFer_VSB.Value);
                pMainForm.UpdateDeviceXover(6, 0);
                ReDrawFerRpImg(3, 1);
                UpdateUI(3);
            }
        }

        private void Xover3_HPTyp_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores crossover 3's high-pass type only for a real selection that differs from
            // XoverTyp[2, 0].
            if (Xover3_HPTyp_CB.SelectedIndex != pMainForm.XoverTyp[2, 0] && Xover3_HPTyp_CB.SelectedIndex != -1)
            {
                pMainForm.XoverTyp[2, 0] = (byte)Xover3_HPTyp_CB.SelectedIndex;
                pMainForm.UpdateDeviceXover(6, 0);
                ReDrawFerRpImg(3, 1);
                UpdateUI(3);
            }
        }

        ///////////////////////////////////////////////////////////////////////
        // Xover3_Lp.
        private void Xover3_LPFer_TB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Crossover 3's low-pass box; "off" writes 244 into XoverFo[2, 1].
                if (Xover3_LPFer_TB.Text.ToLower() == "off")
                {
                    if (pMainForm.XoverFo[2, 1] != 244)
                    {
                        pMainForm.XoverFo[2, 1] = 244;
                        pMainForm.UpdateDeviceXover(6, 1);
                        ReDrawFerRpImg(3, 2);
                    }
                }
                else if (pMainForm.filterInPutFerData(Xover3_LPFer_TB.Text, out InpFerData))
                {
                    // For example 8000 gives 72 + 136.5 = 208.5, stored as 208.
                    InpFerDataI = (int)((Math.Log(InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                    if (InpFerDataI < 0) InpFerDataI = 0;
                    else if (InpFerDataI > 243) InpFerDataI = 243;
                    // Low-pass keeps the clamped index without the high-pass shift.
                    if (pMainForm.XoverFo[2, 1] != InpFerDataI)
                    {
                        pMainForm.XoverFo[2, 1] = (byte)InpFerDataI;
                        pMainForm.UpdateDeviceXover(6, 1);
                        ReDrawFerRpImg(3, 2);
                    }
                }
                UpdateUI(3);
            }
        }

        private void Xover3_LPFer_TB_Leave(object sender, EventArgs e)
        {
            // Leave commit for crossover 3's low-pass box.
            if (Xover3_LPFer_TB.Text.ToLower() == "off")
            {
                if (pMainForm.XoverFo[2, 1] != 244)
                {
                    pMainForm.XoverFo[2, 1] = 244;
                    pMainForm.UpdateDeviceXover(6, 1);
                    ReDrawFerRpImg(3, 2);
                }
            }
            else if (pMainForm.filterInPutFerData(Xover3_LPFer_TB.Text, out InpFerData))
            {
                // For example 1414 gives about 11.99 + 136.5 = 148.49, stored as 148.
                InpFerDataI = (int)((Math.Log(InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                if (InpFerDataI < 0) InpFerDataI = 0;
                else if (InpFerDataI > 243) InpFerDataI = 243;
                if (pMainForm.XoverFo[2, 1] != InpFerDataI)
                {
                    pMainForm.XoverFo[2, 1] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceXover(6, 1);
                    ReDrawFerRpImg(3, 2);
                }
            }
            // Runs on every Leave.
            UpdateUI(3);
        }

        private void Xover3_LPFer_TB_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Selects all text on double-click.
            Xover3_LPFer_TB.SelectAll();
        }

        private void Xover3_LPFer_VSB_Scroll(object sender, ScrollEventArgs e)
        {
            // Same inverted mapping as the other bars, writing XoverFo[2, 1].
            if (Xover3_LPFer_VSB.Value != 244 - pMainForm.XoverFo[2, 1])
            {
                pMainForm.XoverFo[2, 1] = (byte)(244 - Xover3_LPFer_VSB.Value);
                pMainForm.UpdateDeviceXover(6, 1);
                ReDrawFerRpImg(3, 2);
                UpdateUI(3);
            }
        }

        private void Xover3_LPTyp_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Crossover 3's low-pass type goes to XoverTyp[2, 1] and is sent with side 1.
            if (Xover3_LPTyp_CB.SelectedIndex != pMainForm.XoverTyp[2, 1] && Xover3_LPTyp_CB.SelectedIndex != -1)
            {
                pMainForm.XoverTyp[2, 1] = (byte)Xover3_LPTyp_CB.SelectedIndex;
                pMainForm.UpdateDeviceXover(6, 1);
                ReDrawFerRpImg(3, 2);
                UpdateUI(3);
            }
        }

        private void Xover3S_CB_CheckedChanged(object sender, EventArgs e)
        {
            // Crossover 3's checkbox: visibility update and redraw only, with no device traffic.
            UpdateSetFilterVisi();
            ReDrawFerRpImg(3, 1);
        }

        ///////////////////////////////////////////////////////////////////////
        // Xover4_Hp.
        private void Xover4_HPFer_TB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Crossover 4 high-pass: XoverFo[3, 0], device index 7.
                if (Xover4_HPFer_TB.Text.ToLower() == "off")
                {
                    if (pMainForm.XoverFo[3, 0] != 0)
                    {
                        pMainForm.XoverFo[3, 0] = 0;
                        pMainForm.UpdateDeviceXover(7, 0);
                        ReDrawFerRpImg(4, 1);
                    }
                }
                else if (pMainForm.filterInPutFerData(Xover4_HPFer_TB.Text, out InpFerData))
                {
                    // For example 5000 gives 55.73 + 136.5 = 192.23, so 192, which the shift makes
                    // 193.
                    InpFerDataI = (int)((Math.Log(InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                    if (InpFerDataI < 0) InpFerDataI = 0;
                    else if (InpFerDataI > 243) InpFerDataI = 243;
                    // At the top end, 24000 clamps to 243 and the shift makes 244. On the
                    // high-pass side that byte is a valid frequency, not off.
                    InpFerDataI++;
                    if (pMainForm.XoverFo[3, 0] != InpFerDataI)
                    {
                        pMainForm.XoverFo[3, 0] = (byte)InpFerDataI;
                        pMainForm.UpdateDeviceXover(7, 0);
                        ReDrawFerRpImg(4, 1);
                    }
                }
                // Refreshes crossover 4's controls whatever the result.
                UpdateUI(4);
            }
        }

        /// <summary>
        /// Leave commit for crossover 4's high-pass box.
        /// </summary>
        private void Xover4_HPFer_TB_Leave(object sender, EventArgs e)
        {
            if (Xover4_HPFer_TB.Text.ToLower() == "off")
            {
                if (pMainForm.XoverFo[3, 0] != 0)
                {
                    pMainForm.XoverFo[3, 0] = 0;
                    pMainForm.UpdateDeviceXover(7, 0);
                    ReDrawFerRpImg(4, 1);
                }
            }
            else if (pMainForm.filterInPutFerData(Xover4_HPFer_TB.Text, out InpFerData))
            {
                // A tiny value such as 10 computes about -22.95; the int cast truncates toward
                // zero to -22 and the clamp raises it to 0.
                InpFerDataI = (int)((Math.Log(InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                if (InpFerDataI < 0) InpFerDataI = 0;
                else if (InpFerDataI > 243) InpFerDataI = 243;
                // After the shift that tiny value stores 1, the lowest high-pass setting rather
                // than off.
                InpFerDataI++;
                if (pMainForm.XoverFo[3, 0] != InpFerDataI)
                {
                    pMainForm.XoverFo[3, 0] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceXover(7, 0);
                    ReDrawFerRpImg(4, 1);
                }
            }
            // Called on every Leave.
            UpdateUI(4);
        }

        private void Xover4_HPFer_TB_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Selects all text on double-click.
            Xover4_HPFer_TB.SelectAll();
        }

        private void Xover4_HPFer_VSB_Scroll(object sender, ScrollEventArgs e)
        {
            // Compared in stored-byte terms, so the write is skipped when 244 minus the position
            // already equals XoverFo[3, 0].
            if (Xover4_HPFer_VSB.Value != 244 - pMainForm.XoverFo[3, 0])
            {
                pMainForm.XoverFo[3, 0] = (byte)(244 - Xover4_HPFer_VSB.Value);
                pMainForm.UpdateDeviceXover(7, 0);
                ReDrawFerRpImg(4, 1);
                UpdateUI(4);
            }
        }

        private void Xover4_HPTyp_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Crossover 4's high-pass type is stored in XoverTyp[3, 0] and sent with 7, 0.
            if (Xover4_HPTyp_CB.SelectedIndex != pMainForm.XoverTyp[3, 0] && Xover4_HPTyp_CB.SelectedIndex != -1)
            {
                pMainForm.XoverTyp[3, 0] = (byte)Xover4_HPTyp_CB.SelectedIndex;
                pMainForm.UpdateDeviceXover(7, 0);
                ReDrawFerRpImg(4, 1);
                UpdateUI(4);
            }
        }

        ///////////////////////////////////////////////////////////////////////
        // Xover4_Lp.
        private void Xover4_LPFer_TB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Crossover 4 low-pass: "off" writes 244 into XoverFo[3, 1].
                if (Xover4_LPFer_TB.Text.ToLower() == "off")
                {
                    if (pMainForm.XoverFo[3, 1] != 244)
                    {
                        pMainForm.XoverFo[3, 1] = 244;
                        pMainForm.UpdateDeviceXover(7, 1);
                        ReDrawFerRpImg(4, 2);
                    }
                }
                else if (pMainForm.filterInPutFerData(Xover4_LPFer_TB.Text, out InpFerData))
                {
                    // For example 12000 gives 86.04 + 136.5 = 222.54, stored as 222.
                    InpFerDataI = (int)((Math.Log(InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                    if (InpFerDataI < 0) InpFerDataI = 0;
                    else if (InpFerDataI > 243) InpFerDataI = 243;
                    if (pMainForm.XoverFo[3, 1] != InpFerDataI)
                    {
                        pMainForm.XoverFo[3, 1] = (byte)InpFerDataI;
                        pMainForm.UpdateDeviceXover(7, 1);
                        ReDrawFerRpImg(4, 2);
                    }
                }
                // Refreshes crossover 4's controls regardless.
                UpdateUI(4);
            }
        }

        /// <summary>
        /// Leave commit for crossover 4's low-pass box.
        /// </summary>
        private void Xover4_LPFer_TB_Leave(object sender, EventArgs e)
        {
            if (Xover4_LPFer_TB.Text.ToLower() == "off")
            {
                if (pMainForm.XoverFo[3, 1] != 244)
                {
                    pMainForm.XoverFo[3, 1] = 244;
                    pMainForm.UpdateDeviceXover(7, 1);
                    ReDrawFerRpImg(4, 2);
                }
            }
            else if (pMainForm.filterInPutFerData(Xover4_LPFer_TB.Text, out InpFerData))
            {
                // For example 150 gives -65.69 + 136.5 = 70.81, stored as 70.
                InpFerDataI = (int)((Math.Log(InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                if (InpFerDataI < 0) InpFerDataI = 0;
                else if (InpFerDataI > 243) InpFerDataI = 243;
                if (pMainForm.XoverFo[3, 1] != InpFerDataI)
                {
                    pMainForm.XoverFo[3, 1] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceXover(7, 1);
                    ReDrawFerRpImg(4, 2);
                }
            }
            // Called on every Leave.
            UpdateUI(4);
        }

        private void Xover4_LPFer_TB_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Selects all text on double-click.
            Xover4_LPFer_TB.SelectAll();
        }

        private void Xover4_LPFer_VSB_Scroll(object sender, ScrollEventArgs e)
        {
            // Low-pass bar for crossover 4: Value 0 stores 244, the off code.
            if (Xover4_LPFer_VSB.Value != 244 - pMainForm.XoverFo[3, 1])
            {
                pMainForm.XoverFo[3, 1] = (byte)(244 - Xover4_LPFer_VSB.Value);
                pMainForm.UpdateDeviceXover(7, 1);
                ReDrawFerRpImg(4, 2);
                UpdateUI(4);
            }
        }

        private void Xover4_LPTyp_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Crossover 4's low-pass type goes to XoverTyp[3, 1] and is sent with 7, 1.
            if (Xover4_LPTyp_CB.SelectedIndex != pMainForm.XoverTyp[3, 1] && Xover4_LPTyp_CB.SelectedIndex != -1)
            {
                pMainForm.XoverTyp[3, 1] = (byte)Xover4_LPTyp_CB.SelectedIndex;
                pMainForm.UpdateDeviceXover(7, 1);
                ReDrawFerRpImg(4, 2);
                UpdateUI(4);
            }
        }

        private void Xover4S_CB_CheckedChanged(object sender, EventArgs e)
        {
            // Crossover 4's checkbox: visibility update and a redraw of its curve with argument 1.
            UpdateSetFilterVisi();
            ReDrawFerRpImg(4, 1);
        }

        ///////////////////////////////////////////////////////////////////////
        // Xover5_Hp.
        private void Xover5_HPFer_TB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Crossover 5 high-pass: "off" stores 0 in XoverFo[4, 0] and sends with device
                // index 8.
                if (Xover5_HPFer_TB.Text.ToLower() == "off")
                {
                    if (pMainForm.XoverFo[4, 0] != 0)
                    {
                        pMainForm.XoverFo[4, 0] = 0;
                        pMainForm.UpdateDeviceXover(8, 0);
                        ReDrawFerRpImg(5, 1);
                    }
                }
                else if (pMainForm.filterInPutFerData(Xover5_HPFer_TB.Text, out InpFerData))
                {
                    // For example 20 gives about -135.45 + 136.5 = 1.05, so 1, which the shift
                    // makes 2.
                    InpFerDataI = (int)((Math.Log(InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                    if (InpFerDataI < 0) InpFerDataI = 0;
                    else if (InpFerDataI > 243) InpFerDataI = 243;
                    InpFerDataI++;
                    if (pMainForm.XoverFo[4, 0] != InpFerDataI)
                    {
                        pMainForm.XoverFo[4, 0] = (byte)InpFerDataI;
                        pMainForm.UpdateDeviceXover(8, 0);
                        ReDrawFerRpImg(5, 1);
                    }
                }
                // Refreshes crossover 5's controls in every Return case.
                UpdateUI(5);
            }
        }

        /// <summary>
        /// Leave commit for crossover 5's high-pass box.
        /// </summary>
        private void Xover5_HPFer_TB_Leave(object sender, EventArgs e)
        {
            if (Xover5_HPFer_TB.Text.ToLower() == "off")
            {
                if (pMainForm.XoverFo[4, 0] != 0)
                {
                    pMainForm.XoverFo[4, 0] = 0;
                    pMainForm.UpdateDeviceXover(8, 0);
                    ReDrawFerRpImg(5, 1);
                }
            }
            else if (pMainForm.filterInPutFerData(Xover5_HPFer_TB.Text, out InpFerData))
            {
                InpFerDataI = (int)((Math.Log(InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                if (InpFerDataI < 0) InpFerDataI = 0;
                else if (InpFerDataI > 243) InpFerDataI = 243;
                // Applies the same one-step high-pass shift as the Return handler, keeping both
                // paths in agreement.
                InpFerDataI++;
                if (pMainForm.XoverFo[4, 0] != InpFerDataI)
                {
                    pMainForm.XoverFo[4, 0] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceXover(8, 0);
                    ReDrawFerRpImg(5, 1);
                }
            }
            // Called on every Leave.
            UpdateUI(5);
        }

        private void Xover5_HPFer_TB_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Selects all text on double-click.
            Xover5_HPFer_TB.SelectAll();
        }

        private void Xover5_HPFer_VSB_Scroll(object sender, ScrollEventArgs e)
        {
            // Inverted bar mapping for XoverFo[4, 0].
            if (Xover5_HPFer_VSB.Value != 244 - pMainForm.XoverFo[4, 0])
            {
                pMainForm.XoverFo[4, 0] = (byte)(244 - Xover5_HPFer_VSB.Value);
                pMainForm.UpdateDeviceXover(8, 0);
                ReDrawFerRpImg(5, 1);
                UpdateUI(5);
            }
        }

        private void Xover5_HPTyp_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Crossover 5's high-pass type is stored in XoverTyp[4, 0] and sent with 8, 0.
            if (Xover5_HPTyp_CB.SelectedIndex != pMainForm.XoverTyp[4, 0] && Xover5_HPTyp_CB.SelectedIndex != -1)
            {
                pMainForm.XoverTyp[4, 0] = (byte)Xover5_HPTyp_CB.SelectedIndex;
                pMainForm.UpdateDeviceXover(8, 0);
                ReDrawFerRpImg(5, 1);
                UpdateUI(5);
            }
        }

        ///////////////////////////////////////////////////////////////////////
        // Xover5_Lp.
        private void Xover5_LPFer_TB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Crossover 5 low-pass: "off" writes 244 into XoverFo[4, 1].
                if (Xover5_LPFer_TB.Text.ToLower() == "off")
                {
                    if (pMainForm.XoverFo[4, 1] != 244)
                    {
                        pMainForm.XoverFo[4, 1] = 244;
                        pMainForm.UpdateDeviceXover(8, 1);
                        ReDrawFerRpImg(5, 2);
                    }
                }
                else if (pMainForm.filterInPutFerData(Xover5_LPFer_TB.Text, out InpFerData))
                {
                    // For example 20000 gives 103.73 + 136.5 = 240.23, stored as 240.
                    InpFerDataI = (int)((Math.Log(InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                    if (InpFerDataI < 0) InpFerDataI = 0;
                    else if (InpFerDataI > 243) InpFerDataI = 243;
                    if (pMainForm.XoverFo[4, 1] != InpFerDataI)
                    {
                        pMainForm.XoverFo[4, 1] = (byte)InpFerDataI;
                        pMainForm.UpdateDeviceXover(8, 1);
                        ReDrawFerRpImg(5, 2);
                    }
                }
                // Refreshes crossover 5's controls regardless.
                UpdateUI(5);
            }
        }

        /// <summary>
        /// Leave commit for crossover 5's low-pass box.
        /// </summary>
        private void Xover5_LPFer_TB_Leave(object sender, EventArgs e)
        {
            if (Xover5_LPFer_TB.Text.ToLower() == "off")
            {
                if (pMainForm.XoverFo[4, 1] != 244)
                {
                    pMainForm.XoverFo[4, 1] = 244;
                    pMainForm.UpdateDeviceXover(8, 1);
                    ReDrawFerRpImg(5, 2);
                }
            }
            else if (pMainForm.filterInPutFerData(Xover5_LPFer_TB.Text, out InpFerData))
            {
                // For example 2828 gives about 36 + 136.5 = 172.5, stored as 172.
                InpFerDataI = (int)((Math.Log(InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                if (InpFerDataI < 0) InpFerDataI = 0;
                else if (InpFerDataI > 243) InpFerDataI = 243;
                if (pMainForm.XoverFo[4, 1] != InpFerDataI)
                {
                    pMainForm.XoverFo[4, 1] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceXover(8, 1);
                    ReDrawFerRpImg(5, 2);
                }
            }
            // Called on every Leave.
            UpdateUI(5);
        }

        private void Xover5_LPFer_TB_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Selects all text on double-click.
            Xover5_LPFer_TB.SelectAll();
        }

        private void Xover5_LPFer_VSB_Scroll(object sender, ScrollEventArgs e)
        {
            // Low-pass bar for crossover 5, writing XoverFo[4, 1].
            if (Xover5_LPFer_VSB.Value != 244 - pMainForm.XoverFo[4, 1])
            {
                pMainForm.XoverFo[4, 1] = (byte)(244 - Xover5_LPFer_VSB.Value);
                pMainForm.UpdateDeviceXover(8, 1);
                ReDrawFerRpImg(5, 2);
                UpdateUI(5);
            }
        }

        private void Xover5_LPTyp_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Crossover 5's low-pass type goes to XoverTyp[4, 1] and is sent with 8, 1.
            if (Xover5_LPTyp_CB.SelectedIndex != pMainForm.XoverTyp[4, 1] && Xover5_LPTyp_CB.SelectedIndex != -1)
            {
                pMainForm.XoverTyp[4, 1] = (byte)Xover5_LPTyp_CB.SelectedIndex;
                pMainForm.UpdateDeviceXover(8, 1);
                ReDrawFerRpImg(5, 2);
                UpdateUI(5);
            }
        }

        private void Xover5S_CB_CheckedChanged(object sender, EventArgs e)
        {
            // Crossover 5's checkbox: visibility update and redraw only.
            UpdateSetFilterVisi();
            ReDrawFerRpImg(5, 1);
        }

        ///////////////////////////////////////////////////////////////////////
        // Xover6_Hp.
        private void Xover6_HPFer_TB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Crossover 6 high-pass: "off" stores 0 in XoverFo[5, 0] and sends with device
                // index 9.
                if (Xover6_HPFer_TB.Text.ToLower() == "off")
                {
                    if (pMainForm.XoverFo[5, 0] != 0)
                    {
                        pMainForm.XoverFo[5, 0] = 0;
                        pMainForm.UpdateDeviceXover(9, 0);
                        ReDrawFerRpImg(6, 1);
                    }
                }
                else if (pMainForm.filterInPutFerData(Xover6_HPFer_TB.Text, out InpFerData))
                {
                    // Same logarithmic index as the other boxes; 1000 gives 136 here, and 137
                    // after the shift.
                    InpFerDataI = (int)((Math.Log(InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                    if (InpFerDataI < 0) InpFerDataI = 0;
                    else if (InpFerDataI > 243) InpFerDataI = 243;
                    // The shift keeps 0 reserved for off on crossover 6 as well.
                    InpFerDataI++;
                    if (pMainForm.XoverFo[5, 0] != InpFerDataI)
                    {
                        pMainForm.XoverFo[5, 0] = (byte)InpFerDataI;
                        pMainForm.UpdateDeviceXover(9, 0);
                        ReDrawFerRpImg(6, 1);
                    }
                }
                // Refreshes crossover 6's controls regardless.
                UpdateUI(6);
            }
        }

        /// <summary>
        /// Leave commit for crossover 6's high-pass box.
        /// </summary>
        private void Xover6_HPFer_TB_Leave(object sender, EventArgs e)
        {
            if (Xover6_HPFer_TB.Text.ToLower() == "off")
            {
                if (pMainForm.XoverFo[5, 0] != 0)
                {
                    pMainForm.XoverFo[5, 0] = 0;
                    pMainForm.UpdateDeviceXover(9, 0);
                    ReDrawFerRpImg(6, 1);
                }
            }
            else if (pMainForm.filterInPutFerData(Xover6_HPFer_TB.Text, out InpFerData))
            {
                // For example 500 gives 112.5, so 112, and 113 after the shift below.
                InpFerDataI = (int)((Math.Log(InpFerData * 0.001, 2) * 24) + 136 + 0.5);
                if (InpFerDataI < 0) InpFerDataI = 0;
                else if (InpFerDataI > 243) InpFerDataI = 243;
                InpFerDataI++;
                if (pMainForm.XoverFo[5, 0] != InpFerDataI)
                {
                    pMainForm.XoverFo[5, 0] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceXover(9, 0);
                    ReDrawFerRpImg(6, 1);
                }
            }
            // Called on every Leave.
            UpdateUI(6);
        }

        private void Xover6_HPFer_TB_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Selects all text on double-click.
            Xover6_HPFer_TB.SelectAll();
        }

        private void Xover6_HPFer_VSB_Scroll(object sender, ScrollEventArgs e)
        {
            // Inverted bar mapping for XoverFo[5, 0]; Value 244 stores 0, the high-pass off code.
            if (Xover6_HPFer_VSB.Value != 244 - pMainForm.XoverFo[5, 0])
            {
                pMainForm.XoverFo[5, 0] = (byte)(244 - Xover6_HPFer_VSB.Value);
                pMainForm.UpdateDeviceXover(9, 0);
                ReDrawFerRpImg(6, 1);
                UpdateUI(6);
            }
        }

        private void Xover6_HPTyp_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Crossover 6's high-pass type is stored in XoverTyp[5, 0] and sent with 9, 0; -1 and
            // unchanged selections are ignored.
            if (Xover6_HPTyp_CB.SelectedIndex != pMainForm.XoverTyp[5, 0] && Xover6_HPTyp_CB.SelectedIndex != -1)
            {
                pMainForm.XoverTyp[5, 0] = (byte)Xover6_HPTyp_CB.SelectedIndex;
                pMainForm.UpdateDeviceXover(9, 0);
                ReDrawFerRpImg(6, 1);
                UpdateUI(6);
            }
        }
    }
}
