/*
 * Turns mouse drags on the filter-response picture box into changes to the six PEQ bands of one
 * channel, and draws the curve of a single band. The band's type, frequency index, gain and Q sit
 * in the main form's arrays, indexed by [ConID, band]. MouseMove reads FilterResponseSet to pick a
 * band and what to change. It writes the new values to those arrays, then calls UpdateDeviceEQ,
 * UpDateChFilterData and UpdateTextUI. MouseUp sets FilterResponseSet back to 0, which ends the
 * drag. GetPEQFilterFerResponse turns one band's settings into screen points, an optional running
 * channel total, and a closed GraphicsPath filled down to the 0 dB line.
 */
namespace DSP_Software
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class Form6bPEQ : Form
    {
        /// <summary>
        /// Handles dragging on FerRp_PB. FilterResponseSet 1 to 6 moves the frequency and gain of
        /// bands 0 to 5. FilterResponseSet 7 to 12 changes the Q of bands 0 to 5. Any other value,
        /// including the 0 that MouseUp sets, changes nothing.
        /// </summary>
        private void FerRp_PB_MouseMove(object sender, MouseEventArgs e)
        {
            // Nothing happens unless the picture box has focus, so a plain hover over it never
            // edits a filter.
            if (this.FerRp_PB.Focused)
            {
                short gainVal;
                byte ferIndex;
                // Maps X to a frequency index. X of 10 or less gives 0 and X of 635 (0x27b) or
                // more gives 243 (0xf3). Any X in between is looked up in a table.
                if (e.X <= 10)
                {
                    ferIndex = 0;
                }
                else if (e.X >= 0x27b)
                {
                    ferIndex = 0xf3;
                }
                else
                {
                    // X runs from 11 to 634 here, so the table index runs from 1 to 624. The table
                    // must have at least 625 entries.
                    ferIndex = this.pMainForm.PEQFerRpImgPxToFerIndex[(e.X - 10)];
                }
                // Maps Y to a gain value in which smaller Y means more gain. Y of 32 or less is
                // capped at 150 and Y of 235 or more at -300.
                if (e.Y <= 0x20)
                {
                    gainVal = 150;
                }
                else if (e.Y >= 0xeb)
                {
                    gainVal = -300;
                }
                else
                {
                    // The cast truncates toward zero. Y = 100 gives 0 and Y = 33 gives 67 ×
                    // 2.222222 ≈ 148.9, stored as 148. Y = 234 gives -134 × 2.222222 ≈ -297.8,
                    // stored as -297.
                    gainVal = (short) ((100f - ((float) e.Y)) * 2.222222f);
                }
                // Band 0 (set 1). The clamps below depend on the band's type, and type 0 gets no
                // extra clamp. Later branches repeat this logic for bands 1 to 5, using the same
                // column index on every array.
                if (this.FilterResponseSet == 1)
                {
                    // For types 3 and 4 the frequency index can't go below 183 (0xb7) and the gain
                    // can't go below -150. A drag to X = 10 (index 0) therefore ends at 183.
                    if ((this.pMainForm.EqFiltrTyp[this.ConID, 0] == 4) || (this.pMainForm.EqFiltrTyp[this.ConID, 0] == 3))
                    {
                        if (ferIndex < 0xb7)
                        {
                            ferIndex = 0xb7;
                        }
                        if (gainVal < -150)
                        {
                            gainVal = -150;
                        }
                    }
                    else if ((this.pMainForm.EqFiltrTyp[this.ConID, 0] == 2) || (this.pMainForm.EqFiltrTyp[this.ConID, 0] == 1))
                    {
                        // For types 1 and 2 the frequency index can't go above 160. The gain has
                        // the same -150 floor.
                        if (ferIndex > 160)
                        {
                            ferIndex = 160;
                        }
                        if (gainVal < -150)
                        {
                            gainVal = -150;
                        }
                    }
                    // Writes and sends only when frequency or gain really changed, so mouse moves
                    // within one pixel cell send nothing to the device.
                    if ((this.pMainForm.EqFiltrFo[this.ConID, 0] != ferIndex) || (this.pMainForm.EqFiltrGain[this.ConID, 0] != gainVal))
                    {
                        this.pMainForm.EqFiltrFo[this.ConID, 0] = ferIndex;
                        this.pMainForm.EqFiltrGain[this.ConID, 0] = gainVal;
                        // The arrays are written before this call, so UpdateDeviceEQ and the
                        // redraw read the new values. The second argument is 0 on every drag path,
                        // and the third is the band column. UpDateChFilterData takes the 1-based
                        // band number instead.
                        this.pMainForm.UpdateDeviceEQ((byte) this.ConID, 0, 0);
                        this.UpDateChFilterData(1);
                        this.UpdateTextUI();
                    }
                }
                else if (this.FilterResponseSet == 2)
                {
                    // Band 1 (set 2). Same clamps and update order as band 0, using column 1 and
                    // UpDateChFilterData(2).
                    if ((this.pMainForm.EqFiltrTyp[this.ConID, 1] == 4) || (this.pMainForm.EqFiltrTyp[this.ConID, 1] == 3))
                    {
                        if (ferIndex < 0xb7)
                        {
                            ferIndex = 0xb7;
                        }
                        if (gainVal < -150)
                        {
                            gainVal = -150;
                        }
                    }
                    else if ((this.pMainForm.EqFiltrTyp[this.ConID, 1] == 2) || (this.pMainForm.EqFiltrTyp[this.ConID, 1] == 1))
                    {
                        if (ferIndex > 160)
                        {
                            ferIndex = 160;
                        }
                        if (gainVal < -150)
                        {
                            gainVal = -150;
                        }
                    }
                    if ((this.pMainForm.EqFiltrFo[this.ConID, 1] != ferIndex) || (this.pMainForm.EqFiltrGain[this.ConID, 1] != gainVal))
                    {
                        this.pMainForm.EqFiltrFo[this.ConID, 1] = ferIndex;
                        this.pMainForm.EqFiltrGain[this.ConID, 1] = gainVal;
                        this.pMainForm.UpdateDeviceEQ((byte) this.ConID, 0, 1);
                        this.UpDateChFilterData(2);
                        this.UpdateTextUI();
                    }
                }
                else if (this.FilterResponseSet == 3)
                {
                    // Band 2 (set 3). Column 2, UpDateChFilterData(3).
                    if ((this.pMainForm.EqFiltrTyp[this.ConID, 2] == 4) || (this.pMainForm.EqFiltrTyp[this.ConID, 2] == 3))
                    {
                        if (ferIndex < 0xb7)
                        {
                            ferIndex = 0xb7;
                        }
                        if (gainVal < -150)
                        {
                            gainVal = -150;
                        }
                    }
                    else if ((this.pMainForm.EqFiltrTyp[this.ConID, 2] == 2) || (this.pMainForm.EqFiltrTyp[this.ConID, 2] == 1))
                    {
                        if (ferIndex > 160)
                        {
                            ferIndex = 160;
                        }
                        if (gainVal < -150)
                        {
                            gainVal = -150;
                        }
                    }
                    if ((this.pMainForm.EqFiltrFo[this.ConID, 2] != ferIndex) || (this.pMainForm.EqFiltrGain[this.ConID, 2] != gainVal))
                    {
                        this.pMainForm.EqFiltrFo[this.ConID, 2] = ferIndex;
                        this.pMainForm.EqFiltrGain[this.ConID, 2] = gainVal;
                        this.pMainForm.UpdateDeviceEQ((byte) this.ConID, 0, 2);
                        this.UpDateChFilterData(3);
                        this.UpdateTextUI();
                    }
                }
                else if (this.FilterResponseSet == 4)
                {
                    // Band 3 (set 4). Column 3, UpDateChFilterData(4).
                    if ((this.pMainForm.EqFiltrTyp[this.ConID, 3] == 4) || (this.pMainForm.EqFiltrTyp[this.ConID, 3] == 3))
                    {
                        if (ferIndex < 0xb7)
                        {
                            ferIndex = 0xb7;
                        }
                        if (gainVal < -150)
                        {
                            gainVal = -150;
                        }
                    }
                    else if ((this.pMainForm.EqFiltrTyp[this.ConID, 3] == 2) || (this.pMainForm.EqFiltrTyp[this.ConID, 3] == 1))
                    {
                        if (ferIndex > 160)
                        {
                            ferIndex = 160;
                        }
                        if (gainVal < -150)
                        {
                            gainVal = -150;
                        }
                    }
                    if ((this.pMainForm.EqFiltrFo[this.ConID, 3] != ferIndex) || (this.pMainForm.EqFiltrGain[this.ConID, 3] != gainVal))
                    {
                        this.pMainForm.EqFiltrFo[this.ConID, 3] = ferIndex;
                        this.pMainForm.EqFiltrGain[this.ConID, 3] = gainVal;
                        this.pMainForm.UpdateDeviceEQ((byte) this.ConID, 0, 3);
                        this.UpDateChFilterData(4);
                        this.UpdateTextUI();
                    }
                }
                else if (this.FilterResponseSet == 5)
                {
                    // Band 4 (set 5). Column 4, UpDateChFilterData(5).
                    if ((this.pMainForm.EqFiltrTyp[this.ConID, 4] == 4) || (this.pMainForm.EqFiltrTyp[this.ConID, 4] == 3))
                    {
                        if (ferIndex < 0xb7)
                        {
                            ferIndex = 0xb7;
                        }
                        if (gainVal < -150)
                        {
                            gainVal = -150;
                        }
                    }
                    else if ((this.pMainForm.EqFiltrTyp[this.ConID, 4] == 2) || (this.pMainForm.EqFiltrTyp[this.ConID, 4] == 1))
                    {
                        if (ferIndex > 160)
                        {
                            ferIndex = 160;
                        }
                        if (gainVal < -150)
                        {
                            gainVal = -150;
                        }
                    }
                    if ((this.pMainForm.EqFiltrFo[this.ConID, 4] != ferIndex) || (this.pMainForm.EqFiltrGain[this.ConID, 4] != gainVal))
                    {
                        this.pMainForm.EqFiltrFo[this.ConID, 4] = ferIndex;
                        this.pMainForm.EqFiltrGain[this.ConID, 4] = gainVal;
                        this.pMainForm.UpdateDeviceEQ((byte) this.ConID, 0, 4);
                        this.UpDateChFilterData(5);
                        this.UpdateTextUI();
                    }
                }
                else if (this.FilterResponseSet == 6)
                {
                    // Band 5 (set 6). Column 5, UpDateChFilterData(6).
                    if ((this.pMainForm.EqFiltrTyp[this.ConID, 5] == 4) || (this.pMainForm.EqFiltrTyp[this.ConID, 5] == 3))
                    {
                        if (ferIndex < 0xb7)
                        {
                            ferIndex = 0xb7;
                        }
                        if (gainVal < -150)
                        {
                            gainVal = -150;
                        }
                    }
                    else if ((this.pMainForm.EqFiltrTyp[this.ConID, 5] == 2) || (this.pMainForm.EqFiltrTyp[this.ConID, 5] == 1))
                    {
                        if (ferIndex > 160)
                        {
                            ferIndex = 160;
                        }
                        if (gainVal < -150)
                        {
                            gainVal = -150;
                        }
                    }
                    if ((this.pMainForm.EqFiltrFo[this.ConID, 5] != ferIndex) || (this.pMainForm.EqFiltrGain[this.ConID, 5] != gainVal))
                    {
                        this.pMainForm.EqFiltrFo[this.ConID, 5] = ferIndex;
                        this.pMainForm.EqFiltrGain[this.ConID, 5] = gainVal;
                        this.pMainForm.UpdateDeviceEQ((byte) this.ConID, 0, 5);
                        this.UpDateChFilterData(6);
                        this.UpdateTextUI();
                    }
                }
                else if (this.FilterResponseSet == 7)
                {
                    // The Q drag for band 0 works only when the band's type is 0. For any other
                    // type this branch ignores the drag.
                    if (this.pMainForm.EqFiltrTyp[this.ConID, 0] == 0)
                    {
                        // Q moves by one step per 10 pixels of horizontal drag from MoustDownX,
                        // starting at BackupQVal. This handler reads both fields but never sets
                        // them. With BackupQVal = 20, a drag of +35 px gives 20 + (int)3.5 = 23,
                        // and -35 px gives 20 + (int)-3.5 = 17.
                        this.TempDragQVal = this.BackupQVal + ((int) ((e.X - this.MoustDownX) * 0.1f));
                        // Keeps Q in 0 to 78 (0x4e), so the byte cast below can't wrap.
                        if (this.TempDragQVal < 0)
                        {
                            this.TempDragQVal = 0;
                        }
                        else if (this.TempDragQVal > 0x4e)
                        {
                            this.TempDragQVal = 0x4e;
                        }
                        // As with frequency and gain, the device is updated only when the stored Q
                        // differs.
                        if (this.pMainForm.EqFiltrQ[this.ConID, 0] != this.TempDragQVal)
                        {
                            this.pMainForm.EqFiltrQ[this.ConID, 0] = (byte) this.TempDragQVal;
                            this.pMainForm.UpdateDeviceEQ((byte) this.ConID, 0, 0);
                            this.UpDateChFilterData(1);
                            this.UpdateTextUI();
                        }
                    }
                }
                else if (this.FilterResponseSet == 8)
                {
                    // Q drag for band 1 (set 8), same rules as band 0.
                    if (this.pMainForm.EqFiltrTyp[this.ConID, 1] == 0)
                    {
                        this.TempDragQVal = this.BackupQVal + ((int) ((e.X - this.MoustDownX) * 0.1f));
                        if (this.TempDragQVal < 0)
                        {
                            this.TempDragQVal = 0;
                        }
                        else if (this.TempDragQVal > 0x4e)
                        {
                            this.TempDragQVal = 0x4e;
                        }
                        if (this.pMainForm.EqFiltrQ[this.ConID, 1] != this.TempDragQVal)
                        {
                            this.pMainForm.EqFiltrQ[this.ConID, 1] = (byte) this.TempDragQVal;
                            this.pMainForm.UpdateDeviceEQ((byte) this.ConID, 0, 1);
                            this.UpDateChFilterData(2);
                            this.UpdateTextUI();
                        }
                    }
                }
                else if (this.FilterResponseSet == 9)
                {
                    // Q drag for band 2 (set 9), same rules.
                    if (this.pMainForm.EqFiltrTyp[this.ConID, 2] == 0)
                    {
                        this.TempDragQVal = this.BackupQVal + ((int) ((e.X - this.MoustDownX) * 0.1f));
                        if (this.TempDragQVal < 0)
                        {
                            this.TempDragQVal = 0;
                        }
                        else if (this.TempDragQVal > 0x4e)
                        {
                            this.TempDragQVal = 0x4e;
                        }
                        if (this.pMainForm.EqFiltrQ[this.ConID, 2] != this.TempDragQVal)
                        {
                            this.pMainForm.EqFiltrQ[this.ConID, 2] = (byte) this.TempDragQVal;
                            this.pMainForm.UpdateDeviceEQ((byte) this.ConID, 0, 2);
                            this.UpDateChFilterData(3);
                            this.UpdateTextUI();
                        }
                    }
                }
                else if ((this.FilterResponseSet == 10) && (this.pMainForm.EqFiltrTyp[this.ConID, 3] == 0))
                {
                    // Sets 10 to 12 put the type-0 test into the else-if condition itself. If it
                    // fails, the else-if chain simply ends and nothing happens, the same result as
                    // the nested form above.
                    this.TempDragQVal = this.BackupQVal + ((int) ((e.X - this.MoustDownX) * 0.1f));
                    if (this.TempDragQVal < 0)
                    {
                        this.TempDragQVal = 0;
                    }
                    else if (this.TempDragQVal > 0x4e)
                    {
                        this.TempDragQVal = 0x4e;
                    }
                    if (this.pMainForm.EqFiltrQ[this.ConID, 3] != this.TempDragQVal)
                    {
                        this.pMainForm.EqFiltrQ[this.ConID, 3] = (byte) this.TempDragQVal;
                        this.pMainForm.UpdateDeviceEQ((byte) this.ConID, 0, 3);
                        this.UpDateChFilterData(4);
                        this.UpdateTextUI();
                    }
                }
                else if ((this.FilterResponseSet == 11) && (this.pMainForm.EqFiltrTyp[this.ConID, 4] == 0))
                {
                    // Q drag for band 4 (set 11), same step size and 0 to 78 range.
                    this.TempDragQVal = this.BackupQVal + ((int) ((e.X - this.MoustDownX) * 0.1f));
                    if (this.TempDragQVal < 0)
                    {
                        this.TempDragQVal = 0;
                    }
                    else if (this.TempDragQVal > 0x4e)
                    {
                        this.TempDragQVal = 0x4e;
                    }
                    if (this.pMainForm.EqFiltrQ[this.ConID, 4] != this.TempDragQVal)
                    {
                        this.pMainForm.EqFiltrQ[this.ConID, 4] = (byte) this.TempDragQVal;
                        this.pMainForm.UpdateDeviceEQ((byte) this.ConID, 0, 4);
                        this.UpDateChFilterData(5);
                        this.UpdateTextUI();
                    }
                }
                else if ((this.FilterResponseSet == 12) && (this.pMainForm.EqFiltrTyp[this.ConID, 5] == 0))
                {
                    // Q drag for band 5 (set 12), same rules.
                    this.TempDragQVal = this.BackupQVal + ((int) ((e.X - this.MoustDownX) * 0.1f));
                    if (this.TempDragQVal < 0)
                    {
                        this.TempDragQVal = 0;
                    }
                    else if (this.TempDragQVal > 0x4e)
                    {
                        this.TempDragQVal = 0x4e;
                    }
                    if (this.pMainForm.EqFiltrQ[this.ConID, 5] != this.TempDragQVal)
                    {
                        this.pMainForm.EqFiltrQ[this.ConID, 5] = (byte) this.TempDragQVal;
                        this.pMainForm.UpdateDeviceEQ((byte) this.ConID, 0, 5);
                        this.UpDateChFilterData(6);
                        this.UpdateTextUI();
                    }
                }
            }
        }

        /// <summary>
        /// Ends any drag on release.
        /// </summary>
        private void FerRp_PB_MouseUp(object sender, MouseEventArgs e)
        {
            // With FilterResponseSet at 0, later MouseMove calls match no branch and edit nothing.
            this.FilterResponseSet = 0;
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// After a Yes/No confirmation, sets the gain of all six bands of this channel to 0. Type,
        /// frequency and Q are left as they are.
        /// </summary>
        private void Flatten_BT_Click(object sender, EventArgs e)
        {
            string text = "Flatten all PEQ Filters?";
            string str2 = "Flatten PEQ";
            // LangFg == 1 selects the Chinese prompt and caption. Any other value keeps the
            // English text.
            if (this.pMainForm.LangFg == 1)
            {
                text = "所有参量均衡设置为平直？";
                str2 = "参量均衡平直";
            }
            // Any answer other than Yes leaves every value untouched.
            if (MessageBox.Show(text, str2, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // All six gains are written before the single device call below, so that call sees
                // them all together.
                this.pMainForm.EqFiltrGain[this.ConID, 0] = 0;
                this.pMainForm.EqFiltrGain[this.ConID, 1] = 0;
                this.pMainForm.EqFiltrGain[this.ConID, 2] = 0;
                this.pMainForm.EqFiltrGain[this.ConID, 3] = 0;
                this.pMainForm.EqFiltrGain[this.ConID, 4] = 0;
                this.pMainForm.EqFiltrGain[this.ConID, 5] = 0;
                // Unlike the per-band drag calls, this one passes 2 and 5 as its last two
                // arguments, then refreshes the whole form through UpdateUI.
                this.pMainForm.UpdateDeviceEQ((byte) this.ConID, 2, 5);
                this.UpdateUI();
            }
        }

        private void Form6bPEQ_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears this channel's open flag in the main form when the window closes.
            this.pMainForm.OpenPEQFg[this.ConID] = false;
        }

        private void Form6bPEQ_Paint(object sender, PaintEventArgs e)
        {
            // Covers the whole form. Width and Height include the borders, so the rectangle can be
            // larger than the client area.
            Rectangle rect = new Rectangle(0, 0, base.Width, base.Height);
            // A 45° grey-to-grey gradient fills the background before anything else is drawn.
            LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(0xa6, 0xa6, 0xa8), Color.FromArgb(0xba, 0xbc, 0xb9), 45f);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.FillRectangle(brush, rect);
            // Six 24×18 images in one row at y = 349 (0x15d). Their x positions step by 106: 95,
            // 201, 307, 413, 519, 625.
            e.Graphics.DrawImage(this.pMainForm.Img_FRPeq1Bar_b, 0x5f, 0x15d, 0x18, 0x12);
            e.Graphics.DrawImage(this.pMainForm.Img_FRPeq2Bar_b, 0xc9, 0x15d, 0x18, 0x12);
            e.Graphics.DrawImage(this.pMainForm.Img_FRPeq3Bar_b, 0x133, 0x15d, 0x18, 0x12);
            e.Graphics.DrawImage(this.pMainForm.Img_FRPeq4Bar_b, 0x19d, 0x15d, 0x18, 0x12);
            e.Graphics.DrawImage(this.pMainForm.Img_FRPeq5Bar_b, 0x207, 0x15d, 0x18, 0x12);
            e.Graphics.DrawImage(this.pMainForm.Img_FRPeq6Bar_b, 0x271, 0x15d, 0x18, 0x12);
            // The brush is created on every paint, so it is disposed here after drawing.
            brush.Dispose();
        }

        /// <summary>
        /// Builds the response of one band. It computes filter coefficients for the type, evaluates
        /// the gain at each of ImagePx_X pixel columns, and fills TrgCalPoint. It can add that gain
        /// to SourChAllResponseData, writing the sum into TrgChAllResponseData. It then rebuilds
        /// TrgPath as a closed shape bounded by the curve and the ZeroCoor line. Types 0 to 4 are
        /// handled, and any other type leaves the path and arrays unchanged.
        /// </summary>
        private void GetPEQFilterFerResponse(GraphicsPath TrgPath, PointF[] TrgCalPoint, int GetPEQType, int GetPEQFerIndex, double GetPEQQ, double GetPEQGain, double[] TrgChAllResponseData, double[] SourChAllResponseData, float ZeroCoor, float dBStep, int ImagePx_X, float XCoorOffset, bool ClosePath, bool AddAllDataFg)
        {
            int index;
            float num3;
            // Six coefficients, filled in by the main form's filter routines and read back by
            // GetGain.
            double[] vaKdFilter = new double[6];
            // Type 0 takes its frequency through the pixel tables and uses GetPEQQ. Types 1 to 4
            // look up PEQFilterFreData and use a fixed 6 or 12 in place of Q.
            if (GetPEQType == 0)
            {
                // Converts the frequency index to a pixel x with PEQFerRpImgFilterIndexToPx, then
                // subtracts the 10-pixel left margin. It reads that column's frequency from
                // PEQFerRpImgPxToFer, so the peak sits on the same scale as the plotted columns.
                this.pMainForm.PeakFilter(vaKdFilter, this.pMainForm.PEQFerRpImgPxToFer[this.pMainForm.PEQFerRpImgFilterIndexToPx[GetPEQFerIndex] - 10], GetPEQGain, GetPEQQ);
                // Column i is evaluated at PEQFerRpImgPxToFer[i]. Both that table and TrgCalPoint
                // need at least ImagePx_X entries.
                for (index = 0; index < ImagePx_X; index++)
                {
                    num3 = this.pMainForm.GetGain(vaKdFilter, (double) this.pMainForm.PEQFerRpImgPxToFer[index]);
                    TrgCalPoint[index].X = index + XCoorOffset;
                    // Screen Y grows downward, so a boost plots above ZeroCoor. For example,
                    // ZeroCoor = 100, dBStep = 2 and gain 3 give Y = 94, while gain -3 gives Y =
                    // 106.
                    TrgCalPoint[index].Y = ZeroCoor - (num3 * dBStep);
                    // The two response arrays are touched only when AddAllDataFg is set, so
                    // callers that pass false may leave them null.
                    if (AddAllDataFg)
                    {
                        TrgChAllResponseData[index] = SourChAllResponseData[index] + num3;
                    }
                }
                // The path is cleared before the curve is added. AddCurve takes every element of
                // TrgCalPoint, not only the first ImagePx_X.
                TrgPath.Reset();
                TrgPath.AddCurve(TrgCalPoint);
                // At the right edge the figure adds a vertical segment between the last point and
                // the ZeroCoor line. The conditional line runs from zero up to the point, and the
                // line that follows it always runs back down to zero.
                if (TrgCalPoint[ImagePx_X - 1].Y != ZeroCoor)
                {
                    TrgPath.AddLine((ImagePx_X - 1) + XCoorOffset, ZeroCoor, (ImagePx_X - 1) + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y);
                }
                // This always leaves the figure's current end on the zero line at the right edge.
                TrgPath.AddLine((ImagePx_X - 1) + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y, (ImagePx_X - 1) + XCoorOffset, ZeroCoor);
                // If the curve starts off the zero line, a vertical line at the left edge links
                // zero to the first point. CloseFigure then joins the right edge to it along the
                // zero line.
                if (TrgCalPoint[0].Y != ZeroCoor)
                {
                    TrgPath.AddLine((float) XCoorOffset, ZeroCoor, (float) XCoorOffset, TrgCalPoint[0].Y);
                }
                // Closing makes the figure fillable as the area between the curve and 0 dB.
                TrgPath.CloseFigure();
            }
            else if (GetPEQType == 2)
            {
                // Type 2 is a low shelf at PEQFilterFreData[GetPEQFerIndex] with 12.0 as its last
                // argument. The point and path steps are the same as for type 0.
                this.pMainForm.LowShelfFilter(vaKdFilter, this.pMainForm.PEQFilterFreData[GetPEQFerIndex], GetPEQGain, 12.0);
                for (index = 0; index < ImagePx_X; index++)
                {
                    num3 = this.pMainForm.GetGain(vaKdFilter, (double) this.pMainForm.PEQFerRpImgPxToFer[index]);
                    TrgCalPoint[index].X = index + XCoorOffset;
                    TrgCalPoint[index].Y = ZeroCoor - (num3 * dBStep);
                    if (AddAllDataFg)
                    {
                        TrgChAllResponseData[index] = SourChAllResponseData[index] + num3;
                    }
                }
                TrgPath.Reset();
                TrgPath.AddCurve(TrgCalPoint);
                if (TrgCalPoint[ImagePx_X - 1].Y != ZeroCoor)
                {
                    TrgPath.AddLine((ImagePx_X - 1) + XCoorOffset, ZeroCoor, (ImagePx_X - 1) + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y);
                }
                TrgPath.AddLine((ImagePx_X - 1) + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y, (ImagePx_X - 1) + XCoorOffset, ZeroCoor);
                if (TrgCalPoint[0].Y != ZeroCoor)
                {
                    TrgPath.AddLine((float) XCoorOffset, ZeroCoor, (float) XCoorOffset, TrgCalPoint[0].Y);
                }
                TrgPath.CloseFigure();
            }
            else if (GetPEQType == 4)
            {
                // Type 4 is a high shelf with 12.0, mirroring type 2.
                this.pMainForm.HighShelfFilter(vaKdFilter, this.pMainForm.PEQFilterFreData[GetPEQFerIndex], GetPEQGain, 12.0);
                for (index = 0; index < ImagePx_X; index++)
                {
                    num3 = this.pMainForm.GetGain(vaKdFilter, (double) this.pMainForm.PEQFerRpImgPxToFer[index]);
                    TrgCalPoint[index].X = index + XCoorOffset;
                    TrgCalPoint[index].Y = ZeroCoor - (num3 * dBStep);
                    if (AddAllDataFg)
                    {
                        TrgChAllResponseData[index] = SourChAllResponseData[index] + num3;
                    }
                }
                TrgPath.Reset();
                TrgPath.AddCurve(TrgCalPoint);
                if (TrgCalPoint[ImagePx_X - 1].Y != ZeroCoor)
                {
                    TrgPath.AddLine((ImagePx_X - 1) + XCoorOffset, ZeroCoor, (ImagePx_X - 1) + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y);
                }
                TrgPath.AddLine((ImagePx_X - 1) + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y, (ImagePx_X - 1) + XCoorOffset, ZeroCoor);
                if (TrgCalPoint[0].Y != ZeroCoor)
                {
                    TrgPath.AddLine((float) XCoorOffset, ZeroCoor, (float) XCoorOffset, TrgCalPoint[0].Y);
                }
                TrgPath.CloseFigure();
            }
            else if (GetPEQType == 1)
            {
                // Type 1 is a low shelf with 6.0 in place of the 12.0 used for type 2.
                this.pMainForm.LowShelfFilter(vaKdFilter, this.pMainForm.PEQFilterFreData[GetPEQFerIndex], GetPEQGain, 6.0);
                for (index = 0; index < ImagePx_X; index++)
                {
                    num3 = this.pMainForm.GetGain(vaKdFilter, (double) this.pMainForm.PEQFerRpImgPxToFer[index]);
                    TrgCalPoint[index].X = index + XCoorOffset;
                    TrgCalPoint[index].Y = ZeroCoor - (num3 * dBStep);
                    if (AddAllDataFg)
                    {
                        TrgChAllResponseData[index] = SourChAllResponseData[index] + num3;
                    }
                }
                TrgPath.Reset();
                TrgPath.AddCurve(TrgCalPoint);
                if (TrgCalPoint[ImagePx_X - 1].Y != ZeroCoor)
                {
                    TrgPath.AddLine((ImagePx_X - 1) + XCoorOffset, ZeroCoor, (ImagePx_X - 1) + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y);
                }
                TrgPath.AddLine((ImagePx_X - 1) + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y, (ImagePx_X - 1) + XCoorOffset, ZeroCoor);
                if (TrgCalPoint[0].Y != ZeroCoor)
                {
                    TrgPath.AddLine((float) XCoorOffset, ZeroCoor, (float) XCoorOffset, TrgCalPoint[0].Y);
                }
                TrgPath.CloseFigure();
            }
            else if (GetPEQType == 3)
            {
                // Type 3 is a high shelf with 6.0, the counterpart of type 4. Together with the
                // branches above, this covers types 0 to 4.
                this.pMainForm.HighShelfFilter(vaKdFilter, this.pMainForm.PEQFilterFreData[GetPEQFerIndex], GetPEQGain, 6.0);
                for (index = 0; index < ImagePx_X; index++)
                {
                    num3 = this.pMainForm.GetGain(vaKdFilter, (double) this.pMainForm.PEQFerRpImgPxToFer[index]);
                    TrgCalPoint[index].X = index + XCoorOffset;
                    TrgCalPoint[index].Y = ZeroCoor - (num3 * dBStep);
                    if (AddAllDataFg)
                    {
                        TrgChAllResponseData[index] = SourChAllResponseData[index] + num3;
                    }
                }
                TrgPath.Reset();
                TrgPath.AddCurve(TrgCalPoint);
                if (TrgCalPoint[ImagePx_X - 1].Y != ZeroCoor)
                {
                    TrgPath.AddLine((ImagePx_X - 1) + XCoorOffset, ZeroCoor, (ImagePx_X - 1) + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y);
                }
                TrgPath.AddLine((ImagePx_X - 1) + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y, (ImagePx_X - 1) + XCoorOffset, ZeroCoor);
                if (TrgCalPoint[0].Y != ZeroCoor)
                {
                    TrgPath.AddLine((float) XCoorOffset, ZeroCoor, (float) XCoorOffset, TrgCalPoint[0].Y);
                }
                TrgPath.CloseFigure();
            }
        }
    }
}
