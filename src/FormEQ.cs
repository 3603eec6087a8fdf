/*
 * Implements a per-channel parametric EQ editor window that reads and writes band settings held in
 * arrays on the main form, indexed by channel and band. Those arrays hold, for each band, type,
 * frequency index, gain in tenths of dB and width index. Edits from text boxes, scrollbars, the
 * type list, the bypass and flatten buttons and mouse drags on the response picture follow the
 * same path: clamp the value, write it into the main form's arrays, call UpdateDeviceEQ, redraw
 * the response curve with DrawFrequencyRpImg, then refresh the controls with UpdateTextUI.
 * DrawFrequencyRpImg turns each band into six curve coefficients through CalEQCofe and ConverCofe,
 * then evaluates them with GetGain at 625 pixel columns. It caches the background and the summed
 * response of the unselected bands so that dragging one band redraws only that band.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DSP_Software
{
    public partial class FormEQ : Form
    {
        /// <summary>
        /// Pen for the markers of unselected bands, and for the total curve when the channel's EQ
        /// is disabled.
        /// </summary>
        private Pen BpFilterCurvePen = new Pen(Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, 224), 2f);
        /// <summary>
        /// Width index captured on right-button press; right-drag offsets are added to this
        /// snapshot rather than to the live value, so the result depends only on total horizontal
        /// travel since the press.
        /// </summary>
        private int BackupQVal;
        /// <summary>
        /// Channel index used as the first subscript of every per-channel array on the main form;
        /// SetLang also uses it to pick the window title.
        /// </summary>
        private int ConID;
        private MainForm pMainForm;
        /// <summary>
        /// Number of bands shown and looped over (indices 0 to MaxEqNum-1); DrawCurveCofe holds six
        /// values per band for 60 in total, so this must not exceed 10.
        /// </summary>
        private int MaxEqNum;
        /// <summary>
        /// Zero-based index of the band being edited; starts at 0 and changes only through the band
        /// buttons or a mouse press on a band marker.
        /// </summary>
        private int NowSetEQNum;
        /// <summary>
        /// False shows and parses the width as bandwidth, true as Q; it picks both the display
        /// string table and the conversion applied to typed input.
        /// </summary>
        private bool WidthQFg;
        /// <summary>
        /// Frequency index computed during a left-drag, kept in the 0 to 243 range used by the
        /// frequency scrollbar.
        /// </summary>
        private byte TempSetResponsePBoxFer;
        /// <summary>
        /// Width index that the typed bandwidth or Q value maps to.
        /// </summary>
        private byte InpBwDataB;
        /// <summary>
        /// Gain in tenths of dB computed during a left-drag, before it is compared with the stored
        /// value.
        /// </summary>
        private short FRPBTempGainVal;
        private int FRPBTempQVal;
        /// <summary>
        /// Width index computed during a right-drag, clamped to 0 to 78.
        /// </summary>
        private int TempDragQVal;
        /// <summary>
        /// X position of the last mouse press, the origin for right-drag width changes.
        /// </summary>
        private int MoustDownX;
        private float InpBwData;
        private int InpFerDataI;
        private float InpFerData;
        private int InpGainDataI;
        /// <summary>
        /// Mouse mode of the response picture: 0 is hover, 1 is dragging frequency and gain (left
        /// button), 2 is dragging width (right button); MouseDown sets it and MouseUp resets it to
        /// 0.
        /// </summary>
        private int FilterResponseSet;
        private float FRPBTempGainfVal;
        private float InpGainData;
        /// <summary>
        /// Band for which the cached background and OtherFilterFerResponse were last built; -1
        /// makes the first draw do a full rebuild.
        /// </summary>
        private int LastUpDateNum = -1;
        /// <summary>
        /// Final composited image assigned to the picture box; redrawn on every DrawFrequencyRpImg
        /// call.
        /// </summary>
        private Bitmap ResponseFilterCurveImg = new Bitmap(690, 300);
        /// <summary>
        /// Cached layer with the grid and the markers of the unselected bands; rebuilt only on a
        /// full redraw.
        /// </summary>
        private Bitmap ResponseFilterCurveImgBg = new Bitmap(690, 300);
        /// <summary>
        /// Scratch Graphics created and disposed inside each pass of DrawFrequencyRpImg; it is not
        /// kept alive between calls.
        /// </summary>
        private Graphics TempPeqcsg;

        /// <summary>
        /// Curve coefficients, six per band at offset band*6, filled by ConverCofe and read by
        /// GetGain.
        /// </summary>
        private double[] DrawCurveCofe = new double[60];
        private GraphicsPath FilterCurvePath = new GraphicsPath();
        private Pen FilterCurvePen = new Pen(Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, 0), 2f);
        /// <summary>
        /// 625 curve points at x = 10 to 634; first filled with the selected band's curve, then
        /// overwritten with the total curve.
        /// </summary>
        private PointF[] FilterCurvePoin = new PointF[625];
        private SolidBrush FilterRoleBrush = new SolidBrush(Color.FromArgb(155, 80, 110, 200));
        /// <summary>
        /// Summed dB response of every band except the selected one, one value per pixel column;
        /// valid only while LastUpDateNum equals NowSetEQNum.
        /// </summary>
        private float[] OtherFilterFerResponse = new float[625];
        /// <summary>
        /// dB response of the selected band alone, one value per pixel column.
        /// </summary>
        private float[] SelFilterFerResponse = new float[625];
        private Pen SetFilterCurvePen = new Pen(Color.FromArgb(255, 80, 110, 200), 2f);
        /// <summary>
        /// Scratch buffer for the six raw filter coefficients that the main form's filter routines
        /// return for one band.
        /// </summary>
        private double[] TempCofeBuf = new double[6];

        /// <summary>
        /// Stores the main form, channel and band count before InitializeComponent, then shows one
        /// button per band and draws the initial state.
        /// </summary>
        public FormEQ(MainForm pForm, int ChID, int MaxNum)
        {
            pMainForm = pForm;
            ConID = ChID;
            MaxEqNum = MaxNum;
            InitializeComponent();
            Icon = pMainForm.FormIco;
            // Shows the first MaxNum band buttons; any count outside 1 to 10 hides every band
            // button.
            switch (MaxNum)
        {
            case 1:
                    PEQ1_BT.Visible = true;
                    PEQ2_BT.Visible = false;
                    PEQ3_BT.Visible = false;
                    PEQ4_BT.Visible = false;
                    PEQ5_BT.Visible = false;
                    PEQ6_BT.Visible = false;
                    PEQ7_BT.Visible = false;
                    PEQ8_BT.Visible = false;
                    PEQ9_BT.Visible = false;
                    PEQ10_BT.Visible = false;
                    break;
                case 2:
                    PEQ1_BT.Visible = true;
                    PEQ2_BT.Visible = true;
                    PEQ3_BT.Visible = false;
                    PEQ4_BT.Visible = false;
                    PEQ5_BT.Visible = false;
                    PEQ6_BT.Visible = false;
                    PEQ7_BT.Visible = false;
                    PEQ8_BT.Visible = false;
                    PEQ9_BT.Visible = false;
                    PEQ10_BT.Visible = false;
                    break;
                case 3:
                    PEQ1_BT.Visible = true;
                    PEQ2_BT.Visible = true;
                    PEQ3_BT.Visible = true;
                    PEQ4_BT.Visible = false;
                    PEQ5_BT.Visible = false;
                    PEQ6_BT.Visible = false;
                    PEQ7_BT.Visible = false;
                    PEQ8_BT.Visible = false;
                    PEQ9_BT.Visible = false;
                    PEQ10_BT.Visible = false;
                    break;
                case 4:
                    PEQ1_BT.Visible = true;
                    PEQ2_BT.Visible = true;
                    PEQ3_BT.Visible = true;
                    PEQ4_BT.Visible = true;
                    PEQ5_BT.Visible = false;
                    PEQ6_BT.Visible = false;
                    PEQ7_BT.Visible = false;
                    PEQ8_BT.Visible = false;
                    PEQ9_BT.Visible = false;
                    PEQ10_BT.Visible = false;
                    break;
                case 5:
                    PEQ1_BT.Visible = true;
                    PEQ2_BT.Visible = true;
                    PEQ3_BT.Visible = true;
                    PEQ4_BT.Visible = true;
                    PEQ5_BT.Visible = true;
                    PEQ6_BT.Visible = false;
                    PEQ7_BT.Visible = false;
                    PEQ8_BT.Visible = false;
                    PEQ9_BT.Visible = false;
                    PEQ10_BT.Visible = false;
                    break;
                case 6:
                    PEQ1_BT.Visible = true;
                    PEQ2_BT.Visible = true;
                    PEQ3_BT.Visible = true;
                    PEQ4_BT.Visible = true;
                    PEQ5_BT.Visible = true;
                    PEQ6_BT.Visible = true;
                    PEQ7_BT.Visible = false;
                    PEQ8_BT.Visible = false;
                    PEQ9_BT.Visible = false;
                    PEQ10_BT.Visible = false;
                    break;
                case 7:
                    PEQ1_BT.Visible = true;
                    PEQ2_BT.Visible = true;
                    PEQ3_BT.Visible = true;
                    PEQ4_BT.Visible = true;
                    PEQ5_BT.Visible = true;
                    PEQ6_BT.Visible = true;
                    PEQ7_BT.Visible = true;
                    PEQ8_BT.Visible = false;
                    PEQ9_BT.Visible = false;
                    PEQ10_BT.Visible = false;
                    break;
                case 8:
                    PEQ1_BT.Visible = true;
                    PEQ2_BT.Visible = true;
                    PEQ3_BT.Visible = true;
                    PEQ4_BT.Visible = true;
                    PEQ5_BT.Visible = true;
                    PEQ6_BT.Visible = true;
                    PEQ7_BT.Visible = true;
                    PEQ8_BT.Visible = true;
                    PEQ9_BT.Visible = false;
                    PEQ10_BT.Visible = false;
                    break;
                case 9:
                    PEQ1_BT.Visible = true;
                    PEQ2_BT.Visible = true;
                    PEQ3_BT.Visible = true;
                    PEQ4_BT.Visible = true;
                    PEQ5_BT.Visible = true;
                    PEQ6_BT.Visible = true;
                    PEQ7_BT.Visible = true;
                    PEQ8_BT.Visible = true;
                    PEQ9_BT.Visible = true;
                    PEQ10_BT.Visible = false;
                    break;
                case 10:
                    PEQ1_BT.Visible = true;
                    PEQ2_BT.Visible = true;
                    PEQ3_BT.Visible = true;
                    PEQ4_BT.Visible = true;
                    PEQ5_BT.Visible = true;
                    PEQ6_BT.Visible = true;
                    PEQ7_BT.Visible = true;
                    PEQ8_BT.Visible = true;
                    PEQ9_BT.Visible = true;
                    PEQ10_BT.Visible = true;
                    break;
                default:
                    PEQ1_BT.Visible = false;
                    PEQ2_BT.Visible = false;
                    PEQ3_BT.Visible = false;
                    PEQ4_BT.Visible = false;
                    PEQ5_BT.Visible = false;
                    PEQ6_BT.Visible = false;
                    PEQ7_BT.Visible = false;
                    PEQ8_BT.Visible = false;
                    PEQ9_BT.Visible = false;
                    PEQ10_BT.Visible = false;
                    break;
            }

            // UpdateUI calls SetLang again, then does a full curve rebuild and fills the controls
            // for band 0.
            SetLang();
            UpdateUI();
        }

        /// <summary>
        /// Toggles the channel's EQ enable flag (1 = active, anything else = bypassed) and pushes
        /// it with update mode 2; the checkbox has AutoCheck off, so its look changes only when
        /// UpdateTextUI reads the flag back.
        /// </summary>
        private void Bp_CB_Click(object sender, EventArgs e)
        {
            if (pMainForm.EQFiltrEn[ConID] == 1)
            {
                pMainForm.EQFiltrEn[ConID] = 0;
            }
            else
            {
                pMainForm.EQFiltrEn[ConID] = 1;
            }

            // UpdateUI forces a full redraw because the total curve is drawn differently when
            // bypassed.
            pMainForm.UpdateDeviceEQ((byte) ConID, 2, (byte) NowSetEQNum);
            UpdateUI();
            pMainForm.UpdateConPalBpUI();
        }

        /// <summary>
        /// On Enter, converts the typed width to a stored width index and applies it to the
        /// selected band.
        /// </summary>
        private void BWEdit_TB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The text is parsed by the main form's filterInPutFerData; on failure nothing is
                // stored and the box is simply rewritten below.
                if (pMainForm.filterInPutFerData(BWEdit_TB.Text, out InpBwData))
                {
                    // The same number means different things in the two display modes, so the
                    // conversion must match the mode the user sees.
                    if (WidthQFg)
                    {
                        InpBwDataB = pMainForm.FindPEQQIndex(InpBwData);
                    }
                    else
                    {
                        InpBwDataB = pMainForm.FindPEQOctIndex(InpBwData);
                    }

                    // Device update and redraw happen only when the index really changes, which
                    // avoids needless device traffic when Enter is pressed repeatedly.
                    if (pMainForm.EqFiltrQ[ConID, NowSetEQNum] != InpBwDataB)
                    {
                        pMainForm.EqFiltrQ[ConID, NowSetEQNum] = InpBwDataB;
                        pMainForm.UpdateDeviceEQ((byte) ConID, 0, (byte) NowSetEQNum);
                        DrawFrequencyRpImg(false);
                    }
                }

                // Rewrites the box with the stored value's canonical text, so rejected or rounded
                // input is replaced by what was really applied.
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Same conversion as the Enter handler, run when focus leaves the box so that typed values
        /// are applied without pressing Enter.
        /// </summary>
        private void BWEdit_TB_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(BWEdit_TB.Text, out InpBwData))
            {
                if (WidthQFg)
                {
                    InpBwDataB = pMainForm.FindPEQQIndex(InpBwData);
                }
                else
                {
                    InpBwDataB = pMainForm.FindPEQOctIndex(InpBwData);
                }

                if (pMainForm.EqFiltrQ[ConID, NowSetEQNum] != InpBwDataB)
                {
                    pMainForm.EqFiltrQ[ConID, NowSetEQNum] = InpBwDataB;
                    pMainForm.UpdateDeviceEQ((byte) ConID, 0, (byte) NowSetEQNum);
                    DrawFrequencyRpImg(false);
                }
            }

            UpdateTextUI();
        }

        /// <summary>
        /// Fills DrawCurveCofe for one band, or for bands 0 to MaxEqNum-1 when ReCallAllCofeFg is
        /// set, by computing raw biquad coefficients through the main form and reshaping them with
        /// ConverCofe.
        /// </summary>
        private void CalEQCofe(int CalChID, int CalNum, bool ReCallAllCofeFg)
        {
            if (ReCallAllCofeFg)
            {
                for (int i = 0; i < MaxEqNum; i++)
                {
                    switch (pMainForm.EqFiltrTyp[CalChID, i])
                    {
                        // Type 0 (parametric) takes its frequency from the pixel tables, from the
                        // marker's x minus the 10 px left margin, and its width from PEQQValData.
                        case 0:
                            // Gain is stored in tenths of dB, so 0.1 scales it; a stored 65 passes
                            // 6.5.
                            pMainForm.PeakFilter(TempCofeBuf,
                                pMainForm.PEQFerRpImgPxToFer[
                                    pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[CalChID, i]] - 10],
                                pMainForm.EqFiltrGain[CalChID, i] * 0.1d,
                                pMainForm.PEQQValData[pMainForm.EqFiltrQ[CalChID, i]]);
                            ConverCofe(TempCofeBuf, DrawCurveCofe, i * 6);
                            break;
                        // Types 1 to 4 are shelves: 1 and 2 are low shelves with slope argument 6
                        // or 12, 3 and 4 high shelves with 6 or 12; their frequency comes straight
                        // from PEQFilterFreData and they ignore the width index.
                        case 1:
                            pMainForm.LowShelfFilter(TempCofeBuf,
                                pMainForm.PEQFilterFreData[pMainForm.EqFiltrFo[CalChID, i]],
                                pMainForm.EqFiltrGain[CalChID, i] * 0.1d, 6d);
                            ConverCofe(TempCofeBuf, DrawCurveCofe, i * 6);
                            break;
                        case 2:
                            pMainForm.LowShelfFilter(TempCofeBuf,
                                pMainForm.PEQFilterFreData[pMainForm.EqFiltrFo[CalChID, i]],
                                pMainForm.EqFiltrGain[CalChID, i] * 0.1d, 12d);
                            ConverCofe(TempCofeBuf, DrawCurveCofe, i * 6);
                            break;
                        case 3:
                            pMainForm.HighShelfFilter(TempCofeBuf,
                                pMainForm.PEQFilterFreData[pMainForm.EqFiltrFo[CalChID, i]],
                                pMainForm.EqFiltrGain[CalChID, i] * 0.1d, 6d);
                            ConverCofe(TempCofeBuf, DrawCurveCofe, i * 6);
                            break;
                        case 4:
                            pMainForm.HighShelfFilter(TempCofeBuf,
                                pMainForm.PEQFilterFreData[pMainForm.EqFiltrFo[CalChID, i]],
                                pMainForm.EqFiltrGain[CalChID, i] * 0.1d, 12d);
                            ConverCofe(TempCofeBuf, DrawCurveCofe, i * 6);
                            break;
                        // Any unknown type gets bypass coefficients so the band still contributes
                        // a well-defined curve.
                        default:
                            pMainForm.GetBypassCofe(TempCofeBuf);
                            ConverCofe(TempCofeBuf, DrawCurveCofe, i * 6);
                            break;
                    }
                }

                // Returns here so the full recompute does not fall through and recompute CalNum a
                // second time.
                return;
            }

            // Single-band path used on incremental redraws; it writes only the six slots at
            // CalNum*6 and leaves the other bands' coefficients as they were.
            switch (pMainForm.EqFiltrTyp[CalChID, CalNum])
        {
            case 0:
                    pMainForm.PeakFilter(TempCofeBuf,
                        pMainForm.PEQFerRpImgPxToFer[
                            pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[CalChID, CalNum]] - 10],
                        pMainForm.EqFiltrGain[CalChID, CalNum] * 0.1d,
                        pMainForm.PEQQValData[pMainForm.EqFiltrQ[CalChID, CalNum]]);
                    ConverCofe(TempCofeBuf, DrawCurveCofe, CalNum*6);
                    break;
                case 1:
                    pMainForm.LowShelfFilter(TempCofeBuf, pMainForm.PEQFilterFreData[pMainForm.EqFiltrFo[CalChID, CalNum]],
                        pMainForm.EqFiltrGain[CalChID, CalNum] * 0.1d, 6d);
                    ConverCofe(TempCofeBuf, DrawCurveCofe, CalNum*6);
                    break;
                case 2:
                    pMainForm.LowShelfFilter(TempCofeBuf, pMainForm.PEQFilterFreData[pMainForm.EqFiltrFo[CalChID, CalNum]],
                        pMainForm.EqFiltrGain[CalChID, CalNum] * 0.1d, 12d);
                    ConverCofe(TempCofeBuf, DrawCurveCofe, CalNum*6);
                    break;
                case 3:
                    pMainForm.HighShelfFilter(TempCofeBuf, pMainForm.PEQFilterFreData[pMainForm.EqFiltrFo[CalChID, CalNum]],
                        pMainForm.EqFiltrGain[CalChID, CalNum] * 0.1d, 6d);
                    ConverCofe(TempCofeBuf, DrawCurveCofe, CalNum*6);
                    break;
                case 4:
                    pMainForm.HighShelfFilter(TempCofeBuf, pMainForm.PEQFilterFreData[pMainForm.EqFiltrFo[CalChID, CalNum]],
                        pMainForm.EqFiltrGain[CalChID, CalNum] * 0.1d, 12d);
                    ConverCofe(TempCofeBuf, DrawCurveCofe, CalNum*6);
                    break;
                default:
                    pMainForm.GetBypassCofe(TempCofeBuf);
                    ConverCofe(TempCofeBuf, DrawCurveCofe, CalNum*6);
                    break;
            }
        }

        /// <summary>
        /// Reduces six filter coefficients to six curve terms at TrgBufIndex: even slots come from
        /// entries 0 to 2 and odd slots from entries 3 to 5, so GetGain can evaluate each group as
        /// a quadratic in two per-frequency terms.
        /// </summary>
        public void ConverCofe(double[] FilterData, double[] DrawCurveData, int TrgBufIndex)
        {
            // Squared sum of each group of three is the constant term of that group's polynomial.
            DrawCurveData[TrgBufIndex] = Math.Pow(
                FilterData[0] + FilterData[1] + FilterData[2], 2d);
            DrawCurveData[TrgBufIndex + 1] = Math.Pow(
                FilterData[3] + FilterData[4] + FilterData[5], 2d);
            // Cross-product term multiplied by PW2 in GetGain.
            DrawCurveData[TrgBufIndex + 2] = FilterData[0]*FilterData[1] +
                                             4d*FilterData[0]*FilterData[2] + FilterData[1]*FilterData[2];
            DrawCurveData[TrgBufIndex + 3] = FilterData[3]*FilterData[4] +
                                             4d*FilterData[3]*FilterData[5] + FilterData[4]*FilterData[5];
            // Outer-product term multiplied by PW4 in GetGain.
            DrawCurveData[TrgBufIndex + 4] = FilterData[0]*FilterData[2];
            DrawCurveData[TrgBufIndex + 5] = FilterData[3]*FilterData[5];
        }

        /// <summary>
        /// Renders the response picture: marker circles, the selected band's curve shaded to the 0
        /// dB line, and the total curve of every band; ReCallAllCofeFg forces a full rebuild.
        /// </summary>
        private void DrawFrequencyRpImg(bool ReCallAllCofeFg)
        {
            int PreIndex;
            int PrePxX;
            float FilterGain;

            // A full rebuild is needed when the selected band changed, since the cached background
            // draws every band but the selected one and OtherFilterFerResponse sums every band but
            // the selected one.
            if (LastUpDateNum != NowSetEQNum || ReCallAllCofeFg)
            {
                CalEQCofe(ConID, NowSetEQNum, true);
                Array.Clear(OtherFilterFerResponse, 0, OtherFilterFerResponse.Length);
                Array.Clear(SelFilterFerResponse, 0, SelFilterFerResponse.Length);
                // The background bitmap is repainted from the main form's coordinate grid, which
                // wipes the old markers before they are redrawn.
                TempPeqcsg = Graphics.FromImage(ResponseFilterCurveImgBg);
                TempPeqcsg.DrawImage(pMainForm.PEQCoordinate, 0, 0, 690, 300);
                TempPeqcsg.SmoothingMode = SmoothingMode.AntiAlias;
                int PreIndex2 = 0;
                while (PreIndex2 < MaxEqNum)
                {
                    if (PreIndex2 != NowSetEQNum)
                    {
                        // Marker is a 10 px circle centred at y = 100 - gain_dB*4.5; a stored gain
                        // of 60 (6 dB) gives a top of 95 - 27 = 68, centre 73.
                        TempPeqcsg.DrawEllipse(BpFilterCurvePen,
                            (float) (pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, PreIndex2]] - 5),
                            95f - (float) pMainForm.EqFiltrGain[ConID, PreIndex2]*0.45f, 10f, 10f);
                        PrePxX = 0;
                        while (PrePxX < 625)
                        {
                            // Responses are summed in dB, which is equivalent to multiplying the
                            // magnitudes of cascaded filters.
                            FilterGain = GetGain(DrawCurveCofe, PreIndex2*6, pMainForm.PEQRep_PW2[PrePxX],
                                pMainForm.PEQRep_PW4[PrePxX]);
                            OtherFilterFerResponse[PrePxX] += FilterGain;
                            PrePxX++;
                        }
                    }
                    else
                    {
                        // The selected band is kept apart so it can be shaded and redrawn alone
                        // during drags.
                        PrePxX = 0;
                        while (PrePxX < 625)
                        {
                            FilterGain = GetGain(DrawCurveCofe, NowSetEQNum*6, pMainForm.PEQRep_PW2[PrePxX],
                                pMainForm.PEQRep_PW4[PrePxX]);
                            SelFilterFerResponse[PrePxX] += FilterGain;
                            PrePxX++;
                        }
                    }

                    PreIndex2++;
                }

                // The scratch Graphics is disposed before being reassigned to draw onto the
                // visible image below.
                TempPeqcsg.Dispose();
            }
            else
            {
                // Incremental path: only the selected band changed, so its coefficients and curve
                // are recomputed while the cached background and other-band sum are reused.
                CalEQCofe(ConID, NowSetEQNum, false);
                Array.Clear(SelFilterFerResponse, 0, SelFilterFerResponse.Length);
                PrePxX = 0;
                while (PrePxX < 625)
                {
                    FilterGain = GetGain(DrawCurveCofe, NowSetEQNum*6, pMainForm.PEQRep_PW2[PrePxX],
                        pMainForm.PEQRep_PW4[PrePxX]);
                    SelFilterFerResponse[PrePxX] += FilterGain;
                    PrePxX++;
                }
            }

            // Each call starts the visible image from the cached background, so earlier drawings
            // of the selected band do not pile up.
            TempPeqcsg = Graphics.FromImage(ResponseFilterCurveImg);
            TempPeqcsg.DrawImage(ResponseFilterCurveImgBg, 0, 0, ResponseFilterCurveImgBg.Width,
                ResponseFilterCurveImgBg.Height);
            TempPeqcsg.SmoothingMode = SmoothingMode.AntiAlias;
            // Selected marker is 14 px, drawn 2 px further up and left than a 10 px marker so both
            // share the same centre; the mouse hit test uses this same offset.
            TempPeqcsg.DrawEllipse(SetFilterCurvePen,
                (float) (pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, NowSetEQNum]] - 7),
                93f - (float) pMainForm.EqFiltrGain[ConID, NowSetEQNum]*0.45f, 14f, 14f);
            PreIndex = 0;
            while (PreIndex < 625)
            {
                // Column i maps to x = 10 + i, and 1 dB is 4.5 px with 0 dB at y = 100; a response
                // of -4 dB lands at y = 118.
                FilterCurvePoin[PreIndex].X = 10 + PreIndex;
                FilterCurvePoin[PreIndex].Y = 100f - SelFilterFerResponse[PreIndex]*4.5f;
                PreIndex++;
            }

            // The path is the selected curve closed back along the 0 dB line from x = 635 to x =
            // 10, so the fill shades the area between the curve and 0 dB.
            FilterCurvePath.Reset();
            FilterCurvePath.AddCurve(FilterCurvePoin);
            FilterCurvePath.AddLine(635f, 100f, 10f, 100f);
            TempPeqcsg.FillPath(FilterRoleBrush, FilterCurvePath);
            TempPeqcsg.DrawCurve(SetFilterCurvePen, FilterCurvePoin);
            PreIndex = 0;
            while (PreIndex < 625)
            {
                // Points are reused for the total curve, the sum of the selected and other-band
                // responses.
                FilterCurvePoin[PreIndex].X = 10f + PreIndex;
                FilterCurvePoin[PreIndex].Y =
                    100f - (SelFilterFerResponse[PreIndex] + OtherFilterFerResponse[PreIndex])*4.5f;
                PreIndex++;
            }

            // Enabled draws the total in the active pen; bypassed draws it in the marker pen and
            // adds a flat 0 dB line in the active pen.
            if (pMainForm.EQFiltrEn[ConID] == 1)
            {
                TempPeqcsg.DrawCurve(FilterCurvePen, FilterCurvePoin);
            }
            else
            {
                TempPeqcsg.DrawCurve(BpFilterCurvePen, FilterCurvePoin);
                TempPeqcsg.DrawLine(FilterCurvePen, 10f, 100f, 635f, 100f);
            }

            TempPeqcsg.Dispose();
            // Recording the band here lets the next call with the same band take the incremental
            // path.
            LastUpDateNum = NowSetEQNum;
            FerRp_PB.Image = ResponseFilterCurveImg;
        }

        /// <summary>
        /// On Enter, converts a typed frequency to a frequency index at 24 steps per octave, with
        /// 1000 Hz at index 136.
        /// </summary>
        private void FerEdit_TB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (pMainForm.filterInPutFerData(FerEdit_TB.Text, out InpFerData))
                {
                    // Example: 2000 gives log2(2)*24 + 136.5 = 160.5, truncated to 160; 20 gives
                    // about -135.45 + 136.5 = 1.05, truncated to 1; very low input goes negative
                    // and is clamped to 0.
                    InpFerDataI = (int) (Math.Log(InpFerData*0.001d, 2d)*24d + 136d + 0.5);
                    if (InpFerDataI < 0)
                    {
                        InpFerDataI = 0;
                    }
                    else if (InpFerDataI > 243)
                    {
                        InpFerDataI = 243;
                    }
                    else if (InpFerDataI < 0 || InpFerDataI > 243)
                    {
                        InpFerDataI = pMainForm.EqFiltrFo[ConID, NowSetEQNum];
                    }

                    // High shelves (types 3, 4) cannot go below index 183 and low shelves (types
                    // 1, 2) cannot go above 160; these limits match the scrollbar ranges
                    // UpdateTextUI sets for those types.
                    if (pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 3 ||
                        pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 4)
                    {
                        if (InpFerDataI < 183)
                        {
                            InpFerDataI = 183;
                        }
                    }
                    else if ((pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 1 ||
                              pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 2) && InpFerDataI > 160)
                    {
                        InpFerDataI = 160;
                    }

                    // The byte cast is in range because the value has been clamped to 0 to 243.
                    if (pMainForm.EqFiltrFo[ConID, NowSetEQNum] != InpFerDataI)
                    {
                        pMainForm.EqFiltrFo[ConID, NowSetEQNum] = (byte) InpFerDataI;
                        pMainForm.UpdateDeviceEQ((byte) ConID, 0, (byte) NowSetEQNum);
                        DrawFrequencyRpImg(false);
                    }
                }

                UpdateTextUI();
            }
        }

        /// <summary>
        /// Same conversion and limits as the Enter handler, applied when focus leaves the box.
        /// </summary>
        private void FerEdit_TB_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(FerEdit_TB.Text, out InpFerData))
            {
                InpFerDataI = (int) (Math.Log(InpFerData*0.001d, 2d)*24d + 136d + 0.5);
                if (InpFerDataI < 0)
                {
                    InpFerDataI = 0;
                }
                else if (InpFerDataI > 243)
                {
                    InpFerDataI = 243;
                }
                else if (InpFerDataI < 0 || InpFerDataI > 243)
                {
                    InpFerDataI = pMainForm.EqFiltrFo[ConID, NowSetEQNum];
                }

                if (pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 3 || pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 4)
                {
                    if (InpFerDataI < 183)
                    {
                        InpFerDataI = 183;
                    }
                }
                else if ((pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 1 || pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 2)
                         && InpFerDataI > 160)
                {
                    InpFerDataI = 160;
                }

                if (pMainForm.EqFiltrFo[ConID, NowSetEQNum] != InpFerDataI)
                {
                    pMainForm.EqFiltrFo[ConID, NowSetEQNum] = (byte) InpFerDataI;
                    pMainForm.UpdateDeviceEQ((byte) ConID, 0, (byte) NowSetEQNum);
                    DrawFrequencyRpImg(false);
                }
            }

            UpdateTextUI();
        }

        /// <summary>
        /// Picks the band whose marker lies under the pointer and starts a drag: the left button
        /// edits frequency and gain, the right button edits width.
        /// </summary>
        private void FerRp_PB_MouseDown(object sender, MouseEventArgs e)
        {
            MoustDownX = e.X;
            if (e.Button == MouseButtons.Left)
            {
                // The loop does not stop on a hit, so when markers overlap the highest-numbered
                // band under the pointer is the one selected.
                for (int i = 0; i < MaxEqNum; i++)
                {
                    // The point is shifted into the marker's own coordinates (top-left at px-7, 93
                    // - gain*0.45), so one shared hit path on the main form serves every band.
                    if (pMainForm.FilterFerCheckPath.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[
                                                                          pMainForm.EqFiltrFo[ConID, i]] - 7),
                        e.Y - (93f - (float) pMainForm.EqFiltrGain[ConID, i]*0.45f)))
                    {
                        NowSetEQNum = i;
                        FilterResponseSet = 1;
                        Cursor = Cursors.Cross;
                        UpdateTextUI();
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Right button snapshots the current width index so the move handler can add the
                // drag distance to it.
                for (int i = 0; i < MaxEqNum; i++)
                {
                    if (pMainForm.FilterFerCheckPath.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[
                                                                          pMainForm.EqFiltrFo[ConID, i]] - 7),
                        e.Y - (93f - (float) pMainForm.EqFiltrGain[ConID, i]*0.45f)))
                    {
                        NowSetEQNum = i;
                        BackupQVal = pMainForm.EqFiltrQ[ConID, NowSetEQNum];
                        FilterResponseSet = 2;
                        Cursor = Cursors.VSplit;
                        UpdateTextUI();
                    }
                }
            }
        }

        /// <summary>
        /// Applies the active drag mode on each move, or in hover mode shows a hand cursor over any
        /// marker.
        /// </summary>
        private void FerRp_PB_MouseMove(object sender, MouseEventArgs e)
        {
            if (FilterResponseSet == 1)
            {
                // Pointer x maps to a frequency index through the main form's pixel table at x-10;
                // left of the plot gives 0 and from x = 635 on gives 243.
                if (e.X < 10)
                {
                    TempSetResponsePBoxFer = 0;
                }
                else if (e.X >= 635f)
                {
                    TempSetResponsePBoxFer = 243;
                }
                else
                {
                    TempSetResponsePBoxFer = (byte) pMainForm.PEQFerRpImgPxToFerIndex[e.X - 10];
                }

                // Inverse of the y = 100 - dB*4.5 mapping (0.2222 is about 1/4.5); y = 55 gives 10
                // dB, stored as 100.
                FRPBTempGainfVal = (100f - e.Y)*0.2222222f;
                FRPBTempGainVal = (short) (FRPBTempGainfVal*10f);
                // Gain range in tenths of dB is -300 to 150 for parametric bands; shelves are
                // further limited to -150 below.
                if (FRPBTempGainVal > 150)
                {
                    FRPBTempGainVal = 150;
                }
                else if (FRPBTempGainVal < -300)
                {
                    FRPBTempGainVal = -300;
                }

                if (pMainForm.EqFiltrTyp[ConID, NowSetEQNum] != 0 && FRPBTempGainVal < -150)
                {
                    FRPBTempGainVal = -150;
                }

                // Same shelf frequency limits as the text entry, so a drag cannot move a shelf
                // outside its allowed range.
                if (pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 4 || pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 3)
                {
                    if (TempSetResponsePBoxFer < 183)
                    {
                        TempSetResponsePBoxFer = 183;
                    }
                }
                else if ((pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 2 ||
                          pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 1) && TempSetResponsePBoxFer > 160)
                {
                    TempSetResponsePBoxFer = 160;
                }

                // Skips the device update and redraw when the pointer moved but the quantised
                // frequency and gain did not change.
                if (pMainForm.EqFiltrFo[ConID, NowSetEQNum] == TempSetResponsePBoxFer &&
                    pMainForm.EqFiltrGain[ConID, NowSetEQNum] == FRPBTempGainVal)
                {
                    return;
                }

                pMainForm.EqFiltrFo[ConID, NowSetEQNum] = TempSetResponsePBoxFer;
                pMainForm.EqFiltrGain[ConID, NowSetEQNum] = FRPBTempGainVal;
                pMainForm.UpdateDeviceEQ((byte) ConID, 0, (byte) NowSetEQNum);
                DrawFrequencyRpImg(false);
                UpdateTextUI();
            }
            else if (FilterResponseSet == 2)
            {
                // Every 10 px of horizontal travel is one width step, truncated toward zero:
                // starting at 20, +35 px gives 23 and -35 px gives 17.
                TempDragQVal = BackupQVal + (int) ((e.X - MoustDownX)*0.1f);
                if (TempDragQVal < 0)
                {
                    TempDragQVal = 0;
                }
                else if (TempDragQVal > 78)
                {
                    TempDragQVal = 78;
                }

                // Unchanged width after rounding returns early, so small moves cause no device
                // traffic.
                if (pMainForm.EqFiltrQ[ConID, NowSetEQNum] == TempDragQVal)
                {
                    return;
                }

                pMainForm.EqFiltrQ[ConID, NowSetEQNum] = (byte) TempDragQVal;
                pMainForm.UpdateDeviceEQ((byte) ConID, 0, (byte) NowSetEQNum);
                DrawFrequencyRpImg(false);
                UpdateTextUI();
            }
            else
            {
                // Resets to the default cursor, then switches to a hand if any marker is under the
                // pointer.
                Cursor = Cursors.Default;
                for (int i = 0; i < MaxEqNum; i++)
                {
                    if (pMainForm.FilterFerCheckPath.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[
                                                                          pMainForm.EqFiltrFo[ConID, i]] - 7),
                        e.Y - (93f - (float) pMainForm.EqFiltrGain[ConID, i]*0.45f)))
                    {
                        Cursor = Cursors.Hand;
                    }
                }
            }
        }

        /// <summary>
        /// Ends any drag; the next move goes back to hover mode.
        /// </summary>
        private void FerRp_PB_MouseUp(object sender, MouseEventArgs e)
        {
            FilterResponseSet = 0;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes a new filter type for the selected band; the guard also makes this handler do
        /// nothing when UpdateTextUI sets SelectedIndex to the stored type.
        /// </summary>
        private void FilterType_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(pMainForm.EqFiltrTyp[ConID, NowSetEQNum] != FilterType_CB.SelectedIndex)
            {
                switch(FilterType_CB.SelectedIndex)
               {
                    // Switching to parametric resets gain to 0 and frequency to index 136; width
                    // is kept.
                    case 0:
                        pMainForm.EqFiltrGain[ConID, NowSetEQNum] = 0;
                        pMainForm.EqFiltrFo[ConID, NowSetEQNum] = 136;
                        pMainForm.EqFiltrTyp[ConID, NowSetEQNum] = (byte) FilterType_CB.SelectedIndex;
                        break;
                    case 1:
                        // Moving between the two low-shelf slopes keeps gain and frequency; coming
                        // from any other type resets to 0 gain and index 56, inside the low-shelf
                        // limit of 160.
                        if(pMainForm.EqFiltrTyp[ConID, NowSetEQNum] != 2)
                        {
                            pMainForm.EqFiltrGain[ConID, NowSetEQNum] = 0;
                            pMainForm.EqFiltrFo[ConID, NowSetEQNum] = 56;
                        }

                        pMainForm.EqFiltrTyp[ConID, NowSetEQNum] = (byte) FilterType_CB.SelectedIndex;
                        break;
                    case 2:
                        if(pMainForm.EqFiltrTyp[ConID, NowSetEQNum] != 1)
                        {
                            pMainForm.EqFiltrGain[ConID, NowSetEQNum] = 0;
                            pMainForm.EqFiltrFo[ConID, NowSetEQNum] = 56;
                        }

                        pMainForm.EqFiltrTyp[ConID, NowSetEQNum] = (byte) FilterType_CB.SelectedIndex;
                        break;
                    case 3:
                        // Moving between the two high-shelf slopes keeps settings; otherwise gain
                        // resets to 0 and frequency to index 216, inside the high-shelf minimum of
                        // 183.
                        if(pMainForm.EqFiltrTyp[ConID, NowSetEQNum] != 4)
                        {
                            pMainForm.EqFiltrGain[ConID, NowSetEQNum] = 0;
                            pMainForm.EqFiltrFo[ConID, NowSetEQNum] = 216;
                        }

                        pMainForm.EqFiltrTyp[ConID, NowSetEQNum] = (byte) FilterType_CB.SelectedIndex;
                        break;
                    case 4:
                        if(pMainForm.EqFiltrTyp[ConID, NowSetEQNum] != 3)
                        {
                            pMainForm.EqFiltrGain[ConID, NowSetEQNum] = 0;
                            pMainForm.EqFiltrFo[ConID, NowSetEQNum] = 216;
                        }

                        pMainForm.EqFiltrTyp[ConID, NowSetEQNum] = (byte) FilterType_CB.SelectedIndex;
                        break;
                }

                // A type change is sent with update mode 1, unlike parameter edits which use mode
                // 0.
                pMainForm.UpdateDeviceEQ((byte) ConID, 1, (byte) NowSetEQNum);
                DrawFrequencyRpImg(false);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// After a Yes confirmation, sets the gain of every shown band to 0 while keeping each
        /// band's type, frequency and width.
        /// </summary>
        private void Flatten_BT_Click(object sender, EventArgs e)
        {
            string LabeTextStr = "Flatten all PEQ Filters?";
            string TitleText = "Flatten PEQ";
            if (MessageBox.Show(LabeTextStr, TitleText, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.Yes)
            {
                for (int i = 0; i < MaxEqNum; i++)
                {
                    pMainForm.EqFiltrGain[ConID, i] = 0;
                }

                // Sent with update mode 3, then UpdateUI does a full redraw because every band's
                // curve changed.
                pMainForm.UpdateDeviceEQ((byte) ConID, 3, (byte) NowSetEQNum);
                UpdateUI();
            }
        }

        /// <summary>
        /// Clears this channel's open flag on the main form when the window closes.
        /// </summary>
        private void Form8bPEQ_FormClosed(object sender, FormClosedEventArgs e)
        {
            pMainForm.OpenPEQFg[ConID] = false;
        }

        /// <summary>
        /// Paints a 45-degree grey gradient over the whole form; the brush is disposed on each
        /// paint.
        /// </summary>
        private void Form8bPEQ_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            LinearGradientBrush br =
                new LinearGradientBrush(rect, Color.FromArgb(166, 166, 168), Color.FromArgb(186, 188, 185), 45f);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.FillRectangle(br, rect);
            br.Dispose();
        }

        /// <summary>
        /// On Enter, converts typed dB to tenths of dB and applies it to the selected band.
        /// </summary>
        private void GainEdit_TB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (pMainForm.filterInPutFerData(GainEdit_TB.Text, out InpGainData))
                {
                    // Positive values are rounded to the nearest tenth by adding 0.05 before
                    // truncation (3.26 gives 33); values of zero or below are only truncated
                    // toward zero (-3.26 gives -32).
                    if (InpGainData > 0f)
                    {
                        InpGainDataI = (int) ((InpGainData + 0.05f)*10f);
                    }
                    else
                    {
                        InpGainDataI = (int) (InpGainData*10f);
                    }

                    // Clamps to the parametric range -300 to 150; shelves are clamped again to
                    // -150 below.
                    if (InpGainDataI < -300)
                    {
                        InpGainDataI = -300;
                    }
                    else if (InpGainDataI > 150)
                    {
                        InpGainDataI = 150;
                    }
                    else if (InpGainDataI < -300 || InpGainDataI > 150)
                    {
                        InpGainDataI = pMainForm.EqFiltrGain[ConID, NowSetEQNum];
                    }

                    if (pMainForm.EqFiltrTyp[ConID, NowSetEQNum] != 0 && InpGainDataI < -150)
                    {
                        InpGainDataI = -150;
                    }

                    if (pMainForm.EqFiltrGain[ConID, NowSetEQNum] != InpGainDataI)
                    {
                        pMainForm.EqFiltrGain[ConID, NowSetEQNum] = (short) InpGainDataI;
                        pMainForm.UpdateDeviceEQ((byte) ConID, 0, (byte) NowSetEQNum);
                        DrawFrequencyRpImg(false);
                    }
                }

                UpdateTextUI();
            }
        }

        /// <summary>
        /// Same conversion and limits as the Enter handler, applied when focus leaves the box.
        /// </summary>
        private void GainEdit_TB_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(GainEdit_TB.Text, out InpGainData))
            {
                if (InpGainData > 0f)
                {
                    InpGainDataI = (int) ((InpGainData + 0.05f)*10f);
                }
                else
                {
                    InpGainDataI = (int) (InpGainData*10f);
                }

                if (InpGainDataI < -300)
                {
                    InpGainDataI = -300;
                }
                else if (InpGainDataI > 150)
                {
                    InpGainDataI = 150;
                }
                else if (InpGainDataI < -300 || InpGainDataI > 150)
                {
                    InpGainDataI = pMainForm.EqFiltrGain[ConID, NowSetEQNum];
                }

                if (pMainForm.EqFiltrTyp[ConID, NowSetEQNum] != 0 && InpGainDataI < -150)
                {
                    InpGainDataI = -150;
                }

                if (pMainForm.EqFiltrGain[ConID, NowSetEQNum] != InpGainDataI)
                {
                    pMainForm.EqFiltrGain[ConID, NowSetEQNum] = (short) InpGainDataI;
                    pMainForm.UpdateDeviceEQ((byte) ConID, 0, (byte) NowSetEQNum);
                    DrawFrequencyRpImg(false);
                }
            }

            UpdateTextUI();
        }

        /// <summary>
        /// Returns one band's gain in dB at one frequency: 10*log10 of the ratio of the even-slot
        /// and odd-slot quadratics, each evaluated as c0 - PW2*c2 + PW4*c4 from the terms
        /// ConverCofe stored.
        /// </summary>
        public float GetGain(double[] DrawCurveData, int DrawCurveDataIndex, double PW2, double PW4)
        {
            float temp =
                (float)
                (10.0*
                 (Math.Log10(DrawCurveData[DrawCurveDataIndex] - PW2*DrawCurveData[DrawCurveDataIndex + 2] +
                             PW4*DrawCurveData[DrawCurveDataIndex + 4]) -
                  Math.Log10(DrawCurveData[DrawCurveDataIndex + 1] - PW2*DrawCurveData[DrawCurveDataIndex + 3] +
                             PW4*DrawCurveData[DrawCurveDataIndex + 5])));
            return temp;
        }

        /// <summary>
        /// Vertical scrollbar values grow downward, so the value is stored inverted: index 136
        /// shows as 107, and scrolling up raises the frequency.
        /// </summary>
        private void PEQFer_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (243 - pMainForm.EqFiltrFo[ConID, NowSetEQNum] != PEQFer_vsb.Value)
            {
                pMainForm.EqFiltrFo[ConID, NowSetEQNum] = (byte) (243 - PEQFer_vsb.Value);
                pMainForm.UpdateDeviceEQ((byte) ConID, 0, (byte) NowSetEQNum);
                DrawFrequencyRpImg(false);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Gain is stored negated for the same reason: a gain of 60 shows as -60, and scrolling up
        /// raises the gain.
        /// </summary>
        private void PEQGain_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (pMainForm.EqFiltrGain[ConID, NowSetEQNum] != 0 - PEQGain_vsb.Value)
            {
                pMainForm.EqFiltrGain[ConID, NowSetEQNum] = (short) (0 - PEQGain_vsb.Value);
                pMainForm.UpdateDeviceEQ((byte) ConID, 0, (byte) NowSetEQNum);
                DrawFrequencyRpImg(false);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Button Tag holds the zero-based band index as text ("00" to "09"); clicks on bands
        /// beyond MaxEqNum are ignored.
        /// </summary>
        private void PEQNum_BT_Click(object sender, EventArgs e)
        {
            int NewNowSetEQNum = Convert.ToInt32((sender as Button).Tag.ToString());
            if (NewNowSetEQNum >= MaxEqNum)
            {
                return;
            }

            NowSetEQNum = NewNowSetEQNum;
            // UpdateUI forces a full rebuild, since the cached background and other-band sum
            // depend on which band is selected.
            UpdateUI();
        }

        /// <summary>
        /// Width scrollbar is inverted as well (value = 78 - width index); only parametric bands
        /// accept the change.
        /// </summary>
        private void PEQWidth_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (pMainForm.EqFiltrQ[ConID, NowSetEQNum] != 78 - PEQWidth_vsb.Value)
            {
                if (pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 0)
                {
                    pMainForm.EqFiltrQ[ConID, NowSetEQNum] = (byte) (78 - PEQWidth_vsb.Value);
                    pMainForm.UpdateDeviceEQ((byte) ConID, 0, (byte) NowSetEQNum);
                    DrawFrequencyRpImg(false);
                }

                // UpdateTextUI runs even when nothing was stored, which snaps the scrollbar back
                // to the stored value for shelf bands.
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Sets the title and labels for LangFg 0 (English) or 1 (Chinese); any other LangFg leaves
        /// the texts unchanged.
        /// </summary>
        public void SetLang()
        {
            if (pMainForm.LangFg == 0)
            {
                // Channels 0 to 3 are titled as inputs A to D and 4 to 11 as outputs 1 to 8; any
                // other ConID leaves the title unchanged.
                switch (ConID)
                {
                    case 0:
                        Text = "Input A   " + MaxEqNum + " Band PEQ";
                        break;
                    case 1:
                        Text = "Input B   " + MaxEqNum + " Band PEQ";
                        break;
                    case 2:
                        Text = "Input C   " + MaxEqNum + " Band PEQ";
                        break;
                    case 3:
                        Text = "Input D   " + MaxEqNum + " Band PEQ";
                        break;
                    case 4:
                        Text = "Output 1   " + MaxEqNum + " Band PEQ";
                        break;
                    case 5:
                        Text = "Output 2   " + MaxEqNum + " Band PEQ";
                        break;
                    case 6:
                        Text = "Output 3   " + MaxEqNum + " Band PEQ";
                        break;
                    case 7:
                        Text = "Output 4   " + MaxEqNum + " Band PEQ";
                        break;
                    case 8:
                        Text = "Output 5   " + MaxEqNum + " Band PEQ";
                        break;
                    case 9:
                        Text = "Output 6   " + MaxEqNum + " Band PEQ";
                        break;
                    case 10:
                        Text = "Output 7   " + MaxEqNum + " Band PEQ";
                        break;
                    case 11:
                        Text = "Output 8   " + MaxEqNum + " Band PEQ";
                        break;
                }

                PEQ_Label.Text = "Parametric EQ";
                Flatten_BT.Text = "Flatten";
                Type_label.Text = "Type";
                Fer_label.Text = "Frequency";
                Level_label.Text = "Level";
                // The width label follows WidthQFg at the time of this call.
                if (!WidthQFg)
                {
                    BW_label.Text = "Bandwidth";
                }
                else
                {
                    BW_label.Text = "Q Value";
                }

                Bp_CB.Text = "Bypass";
            }
            else if (pMainForm.LangFg == 1)
            {
                switch (ConID)
                {
                    case 0:
                        Text = "输入 A   " + MaxEqNum + "段参量均衡";
                        break;
                    case 1:
                        Text = "输入 B   " + MaxEqNum + "段参量均衡";
                        break;
                    case 2:
                        Text = "输入 C   " + MaxEqNum + "段参量均衡";
                        break;
                    case 3:
                        Text = "输入 D   " + MaxEqNum + "段参量均衡";
                        break;
                    case 4:
                        Text = "输出 1   " + MaxEqNum + "段参量均衡";
                        break;
                    case 5:
                        Text = "输出 2   " + MaxEqNum + "段参量均衡";
                        break;
                    case 6:
                        Text = "输出 3   " + MaxEqNum + "段参量均衡";
                        break;
                    case 7:
                        Text = "输出 4   " + MaxEqNum + "段参量均衡";
                        break;
                    case 8:
                        Text = "输出 5   " + MaxEqNum + "段参量均衡";
                        break;
                    case 9:
                        Text = "输出 6   " + MaxEqNum + "段参量均衡";
                        break;
                    case 10:
                        Text = "输出 7   " + MaxEqNum + "段参量均衡";
                        break;
                    case 11:
                        Text = "输出 8   " + MaxEqNum + "段参量均衡";
                        break;
                }

                PEQ_Label.Text = "参量均衡";
                Flatten_BT.Text = "平直";
                Type_label.Text = "类型";
                Fer_label.Text = "频率";
                Level_label.Text = "增益";
                if (!WidthQFg)
                {
                    BW_label.Text = "带宽";
                }
                else
                {
                    BW_label.Text = "Q 值";
                }

                Bp_CB.Text = "旁通";
            }
        }

        /// <summary>
        /// Switches the width display to bandwidth; the radio buttons have AutoCheck off, so
        /// UpdateTextUI sets their checked states.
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
        /// Switches the width display to Q; the stored width index is unchanged and only its text
        /// changes.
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
        /// Double-click selects the whole text so a new value can replace it in one go.
        /// </summary>
        private void TB_DoubleClick(object sender, EventArgs e)
        {
            (sender as TextBox).SelectAll();
        }

        /// <summary>
        /// Copies the selected band's stored settings into every control without touching the
        /// device.
        /// </summary>
        private void UpdateTextUI()
        {
            // Highlights the selected band's button and clears the others; an index outside 0 to 9
            // leaves the colours as they were.
            switch (NowSetEQNum)
        {
            case 0:
                    PEQ1_BT.BackColor = Color.FromArgb(95, 95, 200);
                    PEQ2_BT.BackColor = SystemColors.Control;
                    PEQ3_BT.BackColor = SystemColors.Control;
                    PEQ4_BT.BackColor = SystemColors.Control;
                    PEQ5_BT.BackColor = SystemColors.Control;
                    PEQ6_BT.BackColor = SystemColors.Control;
                    PEQ7_BT.BackColor = SystemColors.Control;
                    PEQ8_BT.BackColor = SystemColors.Control;
                    PEQ9_BT.BackColor = SystemColors.Control;
                    PEQ10_BT.BackColor = SystemColors.Control;
                    break;
                case 1:
                    PEQ1_BT.BackColor = SystemColors.Control;
                    PEQ2_BT.BackColor = Color.FromArgb(95, 95, 200);
                    PEQ3_BT.BackColor = SystemColors.Control;
                    PEQ4_BT.BackColor = SystemColors.Control;
                    PEQ5_BT.BackColor = SystemColors.Control;
                    PEQ6_BT.BackColor = SystemColors.Control;
                    PEQ7_BT.BackColor = SystemColors.Control;
                    PEQ8_BT.BackColor = SystemColors.Control;
                    PEQ9_BT.BackColor = SystemColors.Control;
                    PEQ10_BT.BackColor = SystemColors.Control;
                    break;
                case 2:
                    PEQ1_BT.BackColor = SystemColors.Control;
                    PEQ2_BT.BackColor = SystemColors.Control;
                    PEQ3_BT.BackColor = Color.FromArgb(95, 95, 200);
                    PEQ4_BT.BackColor = SystemColors.Control;
                    PEQ5_BT.BackColor = SystemColors.Control;
                    PEQ6_BT.BackColor = SystemColors.Control;
                    PEQ7_BT.BackColor = SystemColors.Control;
                    PEQ8_BT.BackColor = SystemColors.Control;
                    PEQ9_BT.BackColor = SystemColors.Control;
                    PEQ10_BT.BackColor = SystemColors.Control;
                    break;
                case 3:
                    PEQ1_BT.BackColor = SystemColors.Control;
                    PEQ2_BT.BackColor = SystemColors.Control;
                    PEQ3_BT.BackColor = SystemColors.Control;
                    PEQ4_BT.BackColor = Color.FromArgb(95, 95, 200);
                    PEQ5_BT.BackColor = SystemColors.Control;
                    PEQ6_BT.BackColor = SystemColors.Control;
                    PEQ7_BT.BackColor = SystemColors.Control;
                    PEQ8_BT.BackColor = SystemColors.Control;
                    PEQ9_BT.BackColor = SystemColors.Control;
                    PEQ10_BT.BackColor = SystemColors.Control;
                    break;
                case 4:
                    PEQ1_BT.BackColor = SystemColors.Control;
                    PEQ2_BT.BackColor = SystemColors.Control;
                    PEQ3_BT.BackColor = SystemColors.Control;
                    PEQ4_BT.BackColor = SystemColors.Control;
                    PEQ5_BT.BackColor = Color.FromArgb(95, 95, 200);
                    PEQ6_BT.BackColor = SystemColors.Control;
                    PEQ7_BT.BackColor = SystemColors.Control;
                    PEQ8_BT.BackColor = SystemColors.Control;
                    PEQ9_BT.BackColor = SystemColors.Control;
                    PEQ10_BT.BackColor = SystemColors.Control;
                    break;
                case 5:
                    PEQ1_BT.BackColor = SystemColors.Control;
                    PEQ2_BT.BackColor = SystemColors.Control;
                    PEQ3_BT.BackColor = SystemColors.Control;
                    PEQ4_BT.BackColor = SystemColors.Control;
                    PEQ5_BT.BackColor = SystemColors.Control;
                    PEQ6_BT.BackColor = Color.FromArgb(95, 95, 200);
                    PEQ7_BT.BackColor = SystemColors.Control;
                    PEQ8_BT.BackColor = SystemColors.Control;
                    PEQ9_BT.BackColor = SystemColors.Control;
                    PEQ10_BT.BackColor = SystemColors.Control;
                    break;
                case 6:
                    PEQ1_BT.BackColor = SystemColors.Control;
                    PEQ2_BT.BackColor = SystemColors.Control;
                    PEQ3_BT.BackColor = SystemColors.Control;
                    PEQ4_BT.BackColor = SystemColors.Control;
                    PEQ5_BT.BackColor = SystemColors.Control;
                    PEQ6_BT.BackColor = SystemColors.Control;
                    PEQ7_BT.BackColor = Color.FromArgb(95, 95, 200);
                    PEQ8_BT.BackColor = SystemColors.Control;
                    PEQ9_BT.BackColor = SystemColors.Control;
                    PEQ10_BT.BackColor = SystemColors.Control;
                    break;
                case 7:
                    PEQ1_BT.BackColor = SystemColors.Control;
                    PEQ2_BT.BackColor = SystemColors.Control;
                    PEQ3_BT.BackColor = SystemColors.Control;
                    PEQ4_BT.BackColor = SystemColors.Control;
                    PEQ5_BT.BackColor = SystemColors.Control;
                    PEQ6_BT.BackColor = SystemColors.Control;
                    PEQ7_BT.BackColor = SystemColors.Control;
                    PEQ8_BT.BackColor = Color.FromArgb(95, 95, 200);
                    PEQ9_BT.BackColor = SystemColors.Control;
                    PEQ10_BT.BackColor = SystemColors.Control;
                    break;
                case 8:
                    PEQ1_BT.BackColor = SystemColors.Control;
                    PEQ2_BT.BackColor = SystemColors.Control;
                    PEQ3_BT.BackColor = SystemColors.Control;
                    PEQ4_BT.BackColor = SystemColors.Control;
                    PEQ5_BT.BackColor = SystemColors.Control;
                    PEQ6_BT.BackColor = SystemColors.Control;
                    PEQ7_BT.BackColor = SystemColors.Control;
                    PEQ8_BT.BackColor = SystemColors.Control;
                    PEQ9_BT.BackColor = Color.FromArgb(95, 95, 200);
                    PEQ10_BT.BackColor = SystemColors.Control;
                    break;
                case 9:
                    PEQ1_BT.BackColor = SystemColors.Control;
                    PEQ2_BT.BackColor = SystemColors.Control;
                    PEQ3_BT.BackColor = SystemColors.Control;
                    PEQ4_BT.BackColor = SystemColors.Control;
                    PEQ5_BT.BackColor = SystemColors.Control;
                    PEQ6_BT.BackColor = SystemColors.Control;
                    PEQ7_BT.BackColor = SystemColors.Control;
                    PEQ8_BT.BackColor = SystemColors.Control;
                    PEQ9_BT.BackColor = SystemColors.Control;
                    PEQ10_BT.BackColor = Color.FromArgb(95, 95, 200);
                    break;
            }

            // Width controls are enabled only for parametric bands; shelves show "N/A" since their
            // width is not used.
            if (WidthQFg)
            {
                SetShowBW.Checked = false;
                SetShowQ.Checked = true;
                if (pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 0)
                {
                    PEQWidth_vsb.Enabled = true;
                    BWEdit_TB.Enabled = true;
                    BWEdit_TB.Text = pMainForm.ShowPEQQStr[pMainForm.EqFiltrQ[ConID, NowSetEQNum]];
                }
                else
                {
                    PEQWidth_vsb.Enabled = false;
                    BWEdit_TB.Enabled = false;
                    BWEdit_TB.Text = "N/A";
                }
            }
            else
            {
                SetShowBW.Checked = true;
                SetShowQ.Checked = false;
                if (pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 0)
                {
                    PEQWidth_vsb.Enabled = true;
                    BWEdit_TB.Enabled = true;
                    BWEdit_TB.Text = pMainForm.ShowPEQBWStr[pMainForm.EqFiltrQ[ConID, NowSetEQNum]];
                }
                else
                {
                    PEQWidth_vsb.Enabled = false;
                    BWEdit_TB.Enabled = false;
                    BWEdit_TB.Text = "N/A";
                }
            }

            // Ranges are reset to their widest values before assigning Value, because a range
            // narrowed for the previous band could reject the new value with an out-of-range
            // exception.
            PEQFer_vsb.Minimum = 0;
            PEQFer_vsb.Maximum = 243;
            PEQGain_vsb.Minimum = -150;
            PEQGain_vsb.Maximum = 300;
            // Setting SelectedIndex raises SelectedIndexChanged, which does nothing because the
            // index already equals the stored type.
            FilterType_CB.SelectedIndex = pMainForm.EqFiltrTyp[ConID, NowSetEQNum];
            PEQFer_vsb.Value = 243 - pMainForm.EqFiltrFo[ConID, NowSetEQNum];
            // Scrollbar maximum 300 allows a parametric gain down to -300.
            PEQGain_vsb.Value = 0 - pMainForm.EqFiltrGain[ConID, NowSetEQNum];
            PEQWidth_vsb.Value = 78 - pMainForm.EqFiltrQ[ConID, NowSetEQNum];
            // Ranges are narrowed after the values are set; the shelf limits keep the values
            // inside them (low shelf index at most 160 gives a value of at least 83, high shelf
            // index at least 183 gives a value of at most 60).
            if (pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 1 || pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 2)
            {
                PEQGain_vsb.Maximum = 150;
                PEQFer_vsb.Minimum = 83;
            }
            else if (pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 3 || pMainForm.EqFiltrTyp[ConID, NowSetEQNum] == 4)
            {
                PEQGain_vsb.Maximum = 150;
                PEQFer_vsb.Maximum = 60;
            }

            // Frequency text comes from the main form; gain is shown in dB with one decimal, so a
            // stored -45 reads "-4.5 dB".
            FerEdit_TB.Text = pMainForm.GetPEQFilterFerText(pMainForm.EqFiltrFo[ConID, NowSetEQNum]);
            GainEdit_TB.Text = (pMainForm.EqFiltrGain[ConID, NowSetEQNum]*0.1f).ToString("f1") + " dB";
            // The bypass button shows pressed when the channel's enable flag is not 1.
            if (pMainForm.EQFiltrEn[ConID] == 1)
            {
                Bp_CB.Checked = false;
                Bp_CB.Image = pMainForm.Img_NoBypass;
            }
            else
            {
                Bp_CB.Checked = true;
                Bp_CB.Image = pMainForm.Img_Bypass;
            }
        }

        /// <summary>
        /// Full refresh: texts, a forced curve rebuild, then control values.
        /// </summary>
        public void UpdateUI()
        {
            SetLang();
            DrawFrequencyRpImg(true);
            UpdateTextUI();
        }
    }
}
