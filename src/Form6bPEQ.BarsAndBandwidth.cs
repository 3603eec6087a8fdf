/*
 * Handles the six-band parametric EQ controls for one input channel (ConID). Scrollbars and text
 * boxes for centre frequency, gain and width edit per-band arrays held on pMainForm, send the
 * changed band to the device, and refresh the graph and the text. Each edit follows the same
 * order: compare with the stored value, write the new index into EqFiltrFo, EqFiltrGain or
 * EqFiltrQ at [ConID, band], call UpdateDeviceEQ with the zero-based band, then UpDateChFilterData
 * with the one-based band number, then UpdateTextUI. ReDrawFrequencyRpImg builds the response
 * picture, and SetLang and the Q/bandwidth click handlers set what the labels and width fields
 * show. The text handlers share the form fields InpFerData, InpFerDataI, InpBwData and InpBwDataB
 * as scratch space, so each call overwrites them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DSP_Software
{
    public partial class Form6bPEQ : Form
    {
        /// <summary>
        /// Frequency bar for band 1. The bar runs inverted against the stored index: bar value 0 is
        /// index 243 and value 243 is index 0, so the top of the vertical bar is the highest
        /// frequency. When the value already matches, nothing is stored or sent, so repeated Scroll
        /// events at one position cause no device traffic.
        /// </summary>
        private void PEQFer1_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (243 - pMainForm.EqFiltrFo[ConID, 0] != PEQFer1_vsb.Value)
            {
                // UpdateDeviceEQ gets only the channel, a 0 and the band index, not the new value,
                // so the array is written first. This handler applies no filter-type clamp of its
                // own, unlike the frequency text boxes.
                pMainForm.EqFiltrFo[ConID, 0] = (byte)(243 - PEQFer1_vsb.Value);
                pMainForm.UpdateDeviceEQ((byte)ConID, 0, 0);
                UpDateChFilterData(1);
                UpdateTextUI();
            }
        }
        /// <summary>
        /// Band 2 frequency bar: same inverted mapping (index = 243 - bar value), array column 1,
        /// UpDateChFilterData(2).
        /// </summary>
        private void PEQFer2_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (243 - pMainForm.EqFiltrFo[ConID, 1] != PEQFer2_vsb.Value)
            {
                pMainForm.EqFiltrFo[ConID, 1] = (byte)(243 - PEQFer2_vsb.Value);
                pMainForm.UpdateDeviceEQ((byte)ConID, 0, 1);
                UpDateChFilterData(2);
                UpdateTextUI();
            }
        }
        /// <summary>
        /// Band 3 frequency bar: index = 243 - bar value, column 2, one-based band number 3.
        /// </summary>
        private void PEQFer3_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (243 - pMainForm.EqFiltrFo[ConID, 2] != PEQFer3_vsb.Value)
            {
                pMainForm.EqFiltrFo[ConID, 2] = (byte)(243 - PEQFer3_vsb.Value);
                pMainForm.UpdateDeviceEQ((byte)ConID, 0, 2);
                UpDateChFilterData(3);
                UpdateTextUI();
            }
        }
        /// <summary>
        /// Band 4 frequency bar: index = 243 - bar value, column 3, one-based band number 4.
        /// </summary>
        private void PEQFer4_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (243 - pMainForm.EqFiltrFo[ConID, 3] != PEQFer4_vsb.Value)
            {
                pMainForm.EqFiltrFo[ConID, 3] = (byte)(243 - PEQFer4_vsb.Value);
                pMainForm.UpdateDeviceEQ((byte)ConID, 0, 3);
                UpDateChFilterData(4);
                UpdateTextUI();
            }
        }
        /// <summary>
        /// Band 5 frequency bar: index = 243 - bar value, column 4, one-based band number 5.
        /// </summary>
        private void PEQFer5_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (243 - pMainForm.EqFiltrFo[ConID, 4] != PEQFer5_vsb.Value)
            {
                pMainForm.EqFiltrFo[ConID, 4] = (byte)(243 - PEQFer5_vsb.Value);
                pMainForm.UpdateDeviceEQ((byte)ConID, 0, 4);
                UpDateChFilterData(5);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 6 frequency bar: index = 243 - bar value, column 5, one-based band number 6.
        /// </summary>
        private void PEQFer6_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (243 - pMainForm.EqFiltrFo[ConID, 5] != PEQFer6_vsb.Value)
            {
                pMainForm.EqFiltrFo[ConID, 5] = (byte)(243 - PEQFer6_vsb.Value);
                pMainForm.UpdateDeviceEQ((byte)ConID, 0, 5);
                UpDateChFilterData(6);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Gain bar for band 1. The bar value is the negated gain, so moving the vertical bar up (a
        /// smaller value) raises the gain: value -12 stores 12 and value 12 stores -12. Comparing
        /// against -Value first skips the device update when the position hasn't changed.
        /// </summary>
        private void PEQGain1_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (pMainForm.EqFiltrGain[ConID, 0] != -PEQGain1_vsb.Value)
            {
                // Stored as a short. ReDrawFrequencyRpImg draws each gain step as 0.45 px of
                // marker height.
                pMainForm.EqFiltrGain[ConID, 0] = (short)(-PEQGain1_vsb.Value);
                pMainForm.UpdateDeviceEQ((byte)ConID, 0, 0);
                UpDateChFilterData(1);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 2 gain bar: stored gain = -bar value, column 1, band number 2.
        /// </summary>
        private void PEQGain2_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (pMainForm.EqFiltrGain[ConID, 1] != -PEQGain2_vsb.Value)
            {
                pMainForm.EqFiltrGain[ConID, 1] = (short)(-PEQGain2_vsb.Value);
                pMainForm.UpdateDeviceEQ((byte)ConID, 0, 1);
                UpDateChFilterData(2);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 3 gain bar: stored gain = -bar value, column 2, band number 3.
        /// </summary>
        private void PEQGain3_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (pMainForm.EqFiltrGain[ConID, 2] != -PEQGain3_vsb.Value)
            {
                pMainForm.EqFiltrGain[ConID, 2] = (short)(-PEQGain3_vsb.Value);
                pMainForm.UpdateDeviceEQ((byte)ConID, 0, 2);
                UpDateChFilterData(3);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 4 gain bar: stored gain = -bar value, column 3, band number 4.
        /// </summary>
        private void PEQGain4_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (pMainForm.EqFiltrGain[ConID, 3] != -PEQGain4_vsb.Value)
            {
                pMainForm.EqFiltrGain[ConID, 3] = (short)(-PEQGain4_vsb.Value);
                pMainForm.UpdateDeviceEQ((byte)ConID, 0, 3);
                UpDateChFilterData(4);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 5 gain bar: stored gain = -bar value, column 4, band number 5.
        /// </summary>
        private void PEQGain5_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (pMainForm.EqFiltrGain[ConID, 4] != -PEQGain5_vsb.Value)
            {
                pMainForm.EqFiltrGain[ConID, 4] = (short)(-PEQGain5_vsb.Value);
                pMainForm.UpdateDeviceEQ((byte)ConID, 0, 4);
                UpDateChFilterData(5);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 6 gain bar: stored gain = -bar value, column 5, band number 6.
        /// </summary>
        private void PEQGain6_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (pMainForm.EqFiltrGain[ConID,5] != -PEQGain6_vsb.Value)
            {
                pMainForm.EqFiltrGain[ConID, 5] = (short)(-PEQGain6_vsb.Value);
                pMainForm.UpdateDeviceEQ((byte)ConID, 0, 5);
                UpDateChFilterData(6);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Width bar for band 1. The Q index is 78 - bar value, so value 0 gives index 78 and value
        /// 78 gives index 0. The change test runs before the type test, so on a non-parametric band
        /// the two keep differing and every Scroll event reruns the refresh calls.
        /// </summary>
        private void PEQWidth1_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (pMainForm.EqFiltrQ[ConID, 0] != 78 - PEQWidth1_vsb.Value)
            {
                // Only type 0 stores and sends the new width. For the shelf types 1 to 4 the Q
                // index stays as it was, but UpDateChFilterData and UpdateTextUI below still run.
                if (pMainForm.EqFiltrTyp[ConID, 0] == 0)
                {
                    pMainForm.EqFiltrQ[ConID, 0] = (byte)(78 - PEQWidth1_vsb.Value);
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 0);
                };
                UpDateChFilterData(1);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 2 width bar: Q index = 78 - bar value, stored and sent only when the band's type is
        /// 0.
        /// </summary>
        private void PEQWidth2_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (pMainForm.EqFiltrQ[ConID, 1] != 78 - PEQWidth2_vsb.Value)
            {
                if (pMainForm.EqFiltrTyp[ConID, 1] == 0)
                {
                    pMainForm.EqFiltrQ[ConID, 1] = (byte)(78 - PEQWidth2_vsb.Value);
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 1);
                };
                UpDateChFilterData(2);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 3 width bar: Q index = 78 - bar value, stored and sent only for type 0.
        /// </summary>
        private void PEQWidth3_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (pMainForm.EqFiltrQ[ConID, 2] != 78 - PEQWidth3_vsb.Value)
            {
                if (pMainForm.EqFiltrTyp[ConID, 2] == 0)
                {
                    pMainForm.EqFiltrQ[ConID, 2] = (byte)(78 - PEQWidth3_vsb.Value);
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 2);
                };
                UpDateChFilterData(3);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 4 width bar: the Q index (78 - bar value) is stored only for type 0. The unbraced
        /// if covers just that store, so UpdateDeviceEQ for band 3 runs for any type once bar and
        /// stored index differ.
        /// </summary>
        private void PEQWidth4_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (pMainForm.EqFiltrQ[ConID, 3] != 78 - PEQWidth4_vsb.Value)
            {
                if (pMainForm.EqFiltrTyp[ConID, 3] == 0)
                    pMainForm.EqFiltrQ[ConID, 3] = (byte)(78 - PEQWidth4_vsb.Value);
                pMainForm.UpdateDeviceEQ((byte)ConID, 0, 3);
                UpDateChFilterData(4);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 5 width bar: Q index = 78 - bar value, stored and sent only for type 0.
        /// </summary>
        private void PEQWidth5_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (pMainForm.EqFiltrQ[ConID, 4] != 78 - PEQWidth5_vsb.Value)
            {
                if (pMainForm.EqFiltrTyp[ConID, 4] == 0)
                {
                    pMainForm.EqFiltrQ[ConID, 4] = (byte)(78 - PEQWidth5_vsb.Value);
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 4);
                };
                UpDateChFilterData(5);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 6 width bar: Q index = 78 - bar value, stored and sent only for type 0.
        /// </summary>
        private void PEQWidth6_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (pMainForm.EqFiltrQ[ConID, 5] != 78 - PEQWidth6_vsb.Value)
            {
                if (pMainForm.EqFiltrTyp[ConID, 5] == 0)
                {
                    pMainForm.EqFiltrQ[ConID, 5] = (byte)(78 - PEQWidth6_vsb.Value);
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 5);
                };
                UpDateChFilterData(6);
                UpdateTextUI();
            }
        }


        /// <summary>
        /// Redraws the frequency-response picture for this channel into the form's ImgFrequencyRp
        /// bitmap. UpdateAllFilterFerResponseData runs before anything is drawn.
        /// </summary>
        private void ReDrawFrequencyRpImg()
        {
            UpdateAllFilterFerResponseData();
            // The background PEQCoordinate is drawn over the full 690x300 area on each call, which
            // paints over the previous curves and markers instead of clearing the bitmap.
            Graphics g2 = Graphics.FromImage(ImgFrequencyRp);
            g2.DrawImage(pMainForm.PEQCoordinate, 0, 0, 690, 300);
            // Antialiasing is set after the background is copied, so it applies only to the paths,
            // lines and markers drawn next.
            g2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // A band with gain 0 gets no filled area. Bands 1 to 6 each use their own brush and
            // path.
            if (pMainForm.EqFiltrGain[ConID, 0] != 0) g2.FillPath(pMainForm.Filter1RoleBrush, PEQ1RolePath);
            if (pMainForm.EqFiltrGain[ConID, 1] != 0) g2.FillPath(pMainForm.Filter2RoleBrush, PEQ2RolePath);
            if (pMainForm.EqFiltrGain[ConID, 2] != 0) g2.FillPath(pMainForm.Filter3RoleBrush, PEQ3RolePath);
            if (pMainForm.EqFiltrGain[ConID, 3] != 0) g2.FillPath(pMainForm.Filter4RoleBrush, PEQ4RolePath);
            if (pMainForm.EqFiltrGain[ConID, 4] != 0) g2.FillPath(pMainForm.Filter5RoleBrush, PEQ5RolePath);
            if (pMainForm.EqFiltrGain[ConID, 5] != 0) g2.FillPath(pMainForm.Filter6RoleBrush, PEQ6RolePath);

            // When EQFiltrEn is 1, the combined curve is drawn with the normal pen. Any other
            // value draws it with the bypass pen and adds a flat line at y = 100 from x 10 to 635
            // in the normal pen. That height is where a marker centre sits at zero gain.
            if (pMainForm.EQFiltrEn[ConID] == 1) g2.DrawPath(pMainForm.AllEQResponsePen, AllFilterRolePath); else { g2.DrawPath(pMainForm.AllEQBpResponsePen, AllFilterRolePath); g2.DrawLine(pMainForm.AllEQResponsePen, 10, 100, 635, 100); }
            // The band markers are drawn only while the picture box has focus.
            if (FerRp_PB.Focused)
            {
                // Each 24x18 marker is centred on its band. x is the pixel for the band's
                // frequency index from PEQFerRpImgFilterIndexToPx minus half the width (12), and y
                // is 91 minus gain times 0.45. At gain 0 the top is 91 and the centre is 100, on
                // the zero line. Gain 20 gives top 82 and centre 91, and gain -20 gives top 100
                // and centre 109.
                g2.DrawImage(pMainForm.Img_FRPeq1Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 0]] - 12, 91 - pMainForm.EqFiltrGain[ConID, 0] * 0.45f, 24, 18);
                g2.DrawImage(pMainForm.Img_FRPeq2Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 1]] - 12, 91 - pMainForm.EqFiltrGain[ConID, 1] * 0.45f, 24, 18);
                g2.DrawImage(pMainForm.Img_FRPeq3Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 2]] - 12, 91 - pMainForm.EqFiltrGain[ConID, 2] * 0.45f, 24, 18);
                g2.DrawImage(pMainForm.Img_FRPeq4Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 3]] - 12, 91 - pMainForm.EqFiltrGain[ConID, 3] * 0.45f, 24, 18);
                g2.DrawImage(pMainForm.Img_FRPeq5Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 4]] - 12, 91 - pMainForm.EqFiltrGain[ConID, 4] * 0.45f, 24, 18);
                g2.DrawImage(pMainForm.Img_FRPeq6Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 5]] - 12, 91 - pMainForm.EqFiltrGain[ConID, 5] * 0.45f, 24, 18);
            }
            // The Graphics is disposed once drawing is done, before the bitmap is handed to the
            // picture box.
            g2.Dispose();
            // LastTimeChangeFilterNum is reset to 0 after every full redraw.
            LastTimeChangeFilterNum = 0;
            FerRp_PB.Image = ImgFrequencyRp;
        }

        /// <summary>
        /// Sets label, button, checkbox and window-title text. LangFg 0 selects English and 1 the
        /// Chinese set of the same labels; any other value leaves all text as it is.
        /// </summary>
        public void SetLang()
        {
            if (pMainForm.LangFg == 0)
            {
                PEQ_Label.Text = "Parametric EQ";
                Flatten_BT.Text = "Flatten";
                Type_Label.Text = "Type";
                Fer_Label.Text = "Freq";
                Gain_Label.Text = "Gain";
                Width_Label.Text = "Width";
                Bp_CB.Text = "Bypass";
                // ConID 0 to 3 name inputs A to D in the title. Any other ConID keeps the current
                // title.
                switch (ConID)
                {
                    case 0:
                        this.Text = "Input A   6 Band PEQ";
                        break;
                    case 1:
                        this.Text = "Input B   6 Band PEQ";
                        break;
                    case 2:
                        this.Text = "Input C   6 Band PEQ";
                        break;
                    case 3:
                        this.Text = "Input D   6 Band PEQ";
                        break;
                }


            }
            else if (pMainForm.LangFg == 1)
            {
                PEQ_Label.Text = "参量均衡";
                Flatten_BT.Text = "平直";
                Type_Label.Text = "类型";
                Fer_Label.Text = "频率";
                Gain_Label.Text = "增益";
                Width_Label.Text = "带宽";
                Bp_CB.Text = "旁通";
                // Same ConID to input A–D mapping as the English branch.
                switch (ConID)
                {
                    case 0:
                        this.Text = "输入 A   6段参量均衡";
                        break;
                    case 1:
                        this.Text = "输入 B   6段参量均衡";
                        break;
                    case 2:
                        this.Text = "输入 C   6段参量均衡";
                        break;
                    case 3:
                        this.Text = "输入 D   6段参量均衡";
                        break;
                }
            }


        }

        /// <summary>
        /// Switches width display to bandwidth (WidthQFg false). The refresh runs only on a real
        /// change, so clicking the mode already shown does nothing.
        /// </summary>
        private void SetShowBW_Click(object sender, EventArgs e)
        {
            if (WidthQFg)
            {
                WidthQFg = false;
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Switches width display to Q (WidthQFg true). The flag also decides how typed width text
        /// is converted: FindPEQQIndex in Q mode, FindPEQOctIndex otherwise.
        /// </summary>
        private void SetShowQ_Click(object sender, EventArgs e)
        {
            if (!WidthQFg)
            {
                WidthQFg = true;
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 1 width text box, on Enter. filterInPutFerData parses the text into InpBwData and
        /// its result decides whether anything is stored. The number is then turned into an index
        /// by the converter for the current mode, so the same typed number can give different
        /// indexes in Q and bandwidth modes. Unlike the width bar, there is no filter-type check,
        /// so any band type takes the new index.
        /// </summary>
        private void tb_PEQBW1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (pMainForm.filterInPutFerData(tb_PEQBW1.Text, out InpBwData))
                {
                    if (WidthQFg)
                        InpBwDataB = pMainForm.FindPEQQIndex(InpBwData);
                    else
                        InpBwDataB = pMainForm.FindPEQOctIndex(InpBwData);
                    if (pMainForm.EqFiltrQ[ConID, 0] != InpBwDataB)
                    {
                        pMainForm.EqFiltrQ[ConID, 0] = (byte)InpBwDataB;
                        pMainForm.UpdateDeviceEQ((byte)ConID, 0, 0);
                        UpDateChFilterData(1);
                    }
                }
                // UpdateTextUI runs on every Enter, including when parsing failed or the index was
                // unchanged.
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 1 width box losing focus: the same parse, convert and store as the Enter handler,
        /// without the key check.
        /// </summary>
        private void tb_PEQBW1_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(tb_PEQBW1.Text, out InpBwData))
            {
                if (WidthQFg)
                    InpBwDataB = pMainForm.FindPEQQIndex(InpBwData);
                else
                    InpBwDataB = pMainForm.FindPEQOctIndex(InpBwData);
                if (pMainForm.EqFiltrQ[ConID, 0] != InpBwDataB)
                {
                    pMainForm.EqFiltrQ[ConID, 0] = (byte)InpBwDataB;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 0);
                    UpDateChFilterData(1);
                }
            }
            UpdateTextUI();
        }

        /// <summary>
        /// Double-click selects the whole text so a new value can be typed over it.
        /// </summary>
        private void tb_PEQBW1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tb_PEQBW1.SelectAll();
        }

        /// <summary>
        /// Band 2 width box on Enter: same parse and mode-based conversion, column 1, band number
        /// 2.
        /// </summary>
        private void tb_PEQBW2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (pMainForm.filterInPutFerData(tb_PEQBW2.Text, out InpBwData))
                {
                    if (WidthQFg)
                        InpBwDataB = pMainForm.FindPEQQIndex(InpBwData);
                    else
                        InpBwDataB = pMainForm.FindPEQOctIndex(InpBwData);
                    if (pMainForm.EqFiltrQ[ConID, 1] != InpBwDataB)
                    {
                        pMainForm.EqFiltrQ[ConID, 1] = (byte)InpBwDataB;
                        pMainForm.UpdateDeviceEQ((byte)ConID, 0, 1);
                        UpDateChFilterData(2);
                    }
                }
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 2 width box on leave: same as its Enter handler without the key check.
        /// </summary>
        private void tb_PEQBW2_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(tb_PEQBW2.Text, out InpBwData))
            {
                if (WidthQFg)
                    InpBwDataB = pMainForm.FindPEQQIndex(InpBwData);
                else
                    InpBwDataB = pMainForm.FindPEQOctIndex(InpBwData);
                if (pMainForm.EqFiltrQ[ConID, 1] != InpBwDataB)
                {
                    pMainForm.EqFiltrQ[ConID, 1] = (byte)InpBwDataB;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 1);
                    UpDateChFilterData(2);
                }
            }
            UpdateTextUI();
        }

        /// <summary>
        /// Selects all band 2 width text on double-click.
        /// </summary>
        private void tb_PEQBW2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tb_PEQBW2.SelectAll();
        }

        /// <summary>
        /// Band 3 width box on Enter: column 2, band number 3.
        /// </summary>
        private void tb_PEQBW3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (pMainForm.filterInPutFerData(tb_PEQBW3.Text, out InpBwData))
                {
                    if (WidthQFg)
                        InpBwDataB = pMainForm.FindPEQQIndex(InpBwData);
                    else
                        InpBwDataB = pMainForm.FindPEQOctIndex(InpBwData);
                    if (pMainForm.EqFiltrQ[ConID, 2] != InpBwDataB)
                    {
                        pMainForm.EqFiltrQ[ConID, 2] = (byte)InpBwDataB;
                        pMainForm.UpdateDeviceEQ((byte)ConID, 0, 2);
                        UpDateChFilterData(3);
                    }
                }
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 3 width box on leave, same steps as on Enter.
        /// </summary>
        private void tb_PEQBW3_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(tb_PEQBW3.Text, out InpBwData))
            {
                if (WidthQFg)
                    InpBwDataB = pMainForm.FindPEQQIndex(InpBwData);
                else
                    InpBwDataB = pMainForm.FindPEQOctIndex(InpBwData);
                if (pMainForm.EqFiltrQ[ConID, 2] != InpBwDataB)
                {
                    pMainForm.EqFiltrQ[ConID, 2] = (byte)InpBwDataB;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 2);
                    UpDateChFilterData(3);
                }
            }
            UpdateTextUI();
        }

        /// <summary>
        /// Selects all band 3 width text on double-click.
        /// </summary>
        private void tb_PEQBW3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tb_PEQBW3.SelectAll();
        }

        /// <summary>
        /// Band 4 width box on Enter: column 3, band number 4.
        /// </summary>
        private void tb_PEQBW4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (pMainForm.filterInPutFerData(tb_PEQBW4.Text, out InpBwData))
                {
                    if (WidthQFg)
                        InpBwDataB = pMainForm.FindPEQQIndex(InpBwData);
                    else
                        InpBwDataB = pMainForm.FindPEQOctIndex(InpBwData);
                    if (pMainForm.EqFiltrQ[ConID, 3] != InpBwDataB)
                    {
                        pMainForm.EqFiltrQ[ConID, 3] = (byte)InpBwDataB;
                        pMainForm.UpdateDeviceEQ((byte)ConID, 0, 3);
                        UpDateChFilterData(4);
                    }
                }
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 4 width box on leave, same steps as on Enter.
        /// </summary>
        private void tb_PEQBW4_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(tb_PEQBW4.Text, out InpBwData))
            {
                if (WidthQFg)
                    InpBwDataB = pMainForm.FindPEQQIndex(InpBwData);
                else
                    InpBwDataB = pMainForm.FindPEQOctIndex(InpBwData);
                if (pMainForm.EqFiltrQ[ConID, 3] != InpBwDataB)
                {
                    pMainForm.EqFiltrQ[ConID, 3] = (byte)InpBwDataB;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 3);
                    UpDateChFilterData(4);
                }
            }
            UpdateTextUI();
        }

        /// <summary>
        /// Selects all band 4 width text on double-click.
        /// </summary>
        private void tb_PEQBW4_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tb_PEQBW4.SelectAll();
        }

        /// <summary>
        /// Band 5 width box on Enter: column 4, band number 5.
        /// </summary>
        private void tb_PEQBW5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (pMainForm.filterInPutFerData(tb_PEQBW5.Text, out InpBwData))
                {
                    if (WidthQFg)
                        InpBwDataB = pMainForm.FindPEQQIndex(InpBwData);
                    else
                        InpBwDataB = pMainForm.FindPEQOctIndex(InpBwData);
                    if (pMainForm.EqFiltrQ[ConID, 4] != InpBwDataB)
                    {
                        pMainForm.EqFiltrQ[ConID, 4] = (byte)InpBwDataB;
                        pMainForm.UpdateDeviceEQ((byte)ConID, 0, 4);
                        UpDateChFilterData(5);
                    }
                }
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 5 width box on leave, same steps as on Enter.
        /// </summary>
        private void tb_PEQBW5_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(tb_PEQBW5.Text, out InpBwData))
            {
                if (WidthQFg)
                    InpBwDataB = pMainForm.FindPEQQIndex(InpBwData);
                else
                    InpBwDataB = pMainForm.FindPEQOctIndex(InpBwData);
                if (pMainForm.EqFiltrQ[ConID, 4] != InpBwDataB)
                {
                    pMainForm.EqFiltrQ[ConID, 4] = (byte)InpBwDataB;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 4);
                    UpDateChFilterData(5);
                }
            }
            UpdateTextUI();
        }

        /// <summary>
        /// Selects all band 5 width text on double-click.
        /// </summary>
        private void tb_PEQBW5_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tb_PEQBW5.SelectAll();
        }

        /// <summary>
        /// Band 6 width box on Enter: column 5, band number 6.
        /// </summary>
        private void tb_PEQBW6_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (pMainForm.filterInPutFerData(tb_PEQBW6.Text, out InpBwData))
                {
                    if (WidthQFg)
                        InpBwDataB = pMainForm.FindPEQQIndex(InpBwData);
                    else
                        InpBwDataB = pMainForm.FindPEQOctIndex(InpBwData);
                    if (pMainForm.EqFiltrQ[ConID, 5] != InpBwDataB)
                    {
                        pMainForm.EqFiltrQ[ConID, 5] = (byte)InpBwDataB;
                        pMainForm.UpdateDeviceEQ((byte)ConID, 0, 5);
                        UpDateChFilterData(6);
                    }
                }
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 6 width box on leave, same steps as on Enter.
        /// </summary>
        private void tb_PEQBW6_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(tb_PEQBW6.Text, out InpBwData))
            {
                if (WidthQFg)
                    InpBwDataB = pMainForm.FindPEQQIndex(InpBwData);
                else
                    InpBwDataB = pMainForm.FindPEQOctIndex(InpBwData);
                if (pMainForm.EqFiltrQ[ConID, 5] != InpBwDataB)
                {
                    pMainForm.EqFiltrQ[ConID, 5] = (byte)InpBwDataB;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 5);
                    UpDateChFilterData(6);
                }
            }
            UpdateTextUI();
        }

        /// <summary>
        /// Selects all band 6 width text on double-click.
        /// </summary>
        private void tb_PEQBW6_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tb_PEQBW6.SelectAll();
        }

        /// <summary>
        /// Band 1 frequency text box. The &amp;&amp; short-circuits, so the text is parsed only
        /// when the key is Return.
        /// </summary>
        private void tb_PEQFer1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && pMainForm.filterInPutFerData(tb_PEQFer1.Text, out InpFerData))
            {
                // Converts a frequency into a step index with 24 steps per octave and 1 kHz at
                // index 136. Adding 0.5 before the int cast rounds positive results to the nearest
                // step. 1000 Hz gives 136.5, so 136. 2000 Hz gives 160. 20 Hz gives log2(0.02) ≈
                // -5.64, times 24 ≈ -135.5, plus 136.5 ≈ 1.0, so 1.
                InpFerDataI = (int)(Math.Log(InpFerData * 0.001, 2) * 24 + 136 + 0.5);
                // Clamped to 0..243, the same span the frequency bars cover through 243 - value.
                // Index 0 is about 19.7 Hz and 243 about 22 kHz.
                if (InpFerDataI < 0) InpFerDataI = 0;
                else if (InpFerDataI > 243) InpFerDataI = 243;
                // High shelves (types 3 and 4) are held at index 183 or above (about 3.9 kHz,
                // 2^(47/24) kHz), and low shelves (types 1 and 2) at 160 or below (2 kHz), as in
                // dragging and the bar ranges. Parametric keeps the full range. This clamp runs
                // after the range clamp, so it has the last word.
                if ((pMainForm.EqFiltrTyp[ConID, 0] == 3) || (pMainForm.EqFiltrTyp[ConID, 0] == 4))
                {
                    if (InpFerDataI < 183) InpFerDataI = 183;
                }
                else if ((pMainForm.EqFiltrTyp[ConID, 0] == 1) || (pMainForm.EqFiltrTyp[ConID, 0] == 2))
                    if (InpFerDataI > 160) InpFerDataI = 160;
                // Writes and refreshes only when the index changed. UpdateTextUI is inside this
                // block, so an unchanged or unparsable entry skips the text refresh, unlike the
                // width boxes.
                if (pMainForm.EqFiltrFo[ConID, 0] != InpFerDataI)
                {
                    pMainForm.EqFiltrFo[ConID, 0] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 0);
                    UpDateChFilterData(1);
                    UpdateTextUI();
                }
            }
        }

        /// <summary>
        /// Band 1 frequency box losing focus: the same conversion, range clamp and shelf clamps as
        /// the Enter handler.
        /// </summary>
        private void tb_PEQFer1_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(tb_PEQFer1.Text, out InpFerData))
            {
                InpFerDataI = (int)(Math.Log(InpFerData * 0.001, 2) * 24 + 136 + 0.5);
                if (InpFerDataI < 0) InpFerDataI = 0;
                else if (InpFerDataI > 243) InpFerDataI = 243;
                if ((pMainForm.EqFiltrTyp[ConID, 0] == 3) || (pMainForm.EqFiltrTyp[ConID, 0] == 4))
                {
                    if (InpFerDataI < 183) InpFerDataI = 183;
                }
                else if ((pMainForm.EqFiltrTyp[ConID, 0] == 1) || (pMainForm.EqFiltrTyp[ConID, 0] == 2))
                    if (InpFerDataI > 160) InpFerDataI = 160;

                // Stores the index, sends band 0 and refreshes only on a change.
                if (pMainForm.EqFiltrFo[ConID, 0] != InpFerDataI)
                {
                    pMainForm.EqFiltrFo[ConID, 0] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 0);
                    UpDateChFilterData(1);
                    UpdateTextUI();
                }
            }
        }

        /// <summary>
        /// Selects all band 1 frequency text on double-click.
        /// </summary>
        private void tb_PEQFer1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tb_PEQFer1.SelectAll();
        }

        /// <summary>
        /// Band 2 frequency box on Enter: same log conversion, range clamp and shelf clamps, based
        /// on band 2's type in column 1.
        /// </summary>
        private void tb_PEQFer2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && pMainForm.filterInPutFerData(tb_PEQFer2.Text, out InpFerData))
            {
                InpFerDataI = (int)(Math.Log(InpFerData * 0.001, 2) * 24 + 136 + 0.5);
                if (InpFerDataI < 0) InpFerDataI = 0;
                else if (InpFerDataI > 243) InpFerDataI = 243;
                // Type 3 or 4 raises the index to at least 183; type 1 or 2 lowers it to at most
                // 160.
                if ((pMainForm.EqFiltrTyp[ConID, 1] == 3) || (pMainForm.EqFiltrTyp[ConID, 1] == 4))
                {
                    if (InpFerDataI < 183) InpFerDataI = 183;
                }
                else if ((pMainForm.EqFiltrTyp[ConID, 1] == 1) || (pMainForm.EqFiltrTyp[ConID, 1] == 2))
                    if (InpFerDataI > 160) InpFerDataI = 160;
                if (pMainForm.EqFiltrFo[ConID, 1] != InpFerDataI)
                {
                    pMainForm.EqFiltrFo[ConID, 1] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 1);
                    UpDateChFilterData(2);
                    UpdateTextUI();
                }
            }
        }

        /// <summary>
        /// Band 2 frequency box on leave, same steps as its Enter handler.
        /// </summary>
        private void tb_PEQFer2_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(tb_PEQFer2.Text, out InpFerData))
            {
                InpFerDataI = (int)(Math.Log(InpFerData * 0.001, 2) * 24 + 136 + 0.5);
                if (InpFerDataI < 0) InpFerDataI = 0;
                else if (InpFerDataI > 243) InpFerDataI = 243;
                if ((pMainForm.EqFiltrTyp[ConID, 1] == 3) || (pMainForm.EqFiltrTyp[ConID, 1] == 4))
                {
                    if (InpFerDataI < 183) InpFerDataI = 183;
                }
                else if ((pMainForm.EqFiltrTyp[ConID, 1] == 1) || (pMainForm.EqFiltrTyp[ConID, 1] == 2))
                    if (InpFerDataI > 160) InpFerDataI = 160;
                if (pMainForm.EqFiltrFo[ConID, 1] != InpFerDataI)
                {
                    pMainForm.EqFiltrFo[ConID, 1] = (byte)InpFerDataI;
                    pMainForm.UpdateDeviceEQ((byte)ConID, 0, 1);
                    UpDateChFilterData(2);
                    UpdateTextUI();
                }
            }
        }

        /// <summary>
        /// Selects all band 2 frequency text on double-click.
        /// </summary>
        private void tb_PEQFer2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tb_PEQFer2.SelectAll();
        }

    }
}
