/*
 * Edits the six filter bands of one channel's equalizer through band type combo boxes, a bypass
 * check box and a frequency-response picture box. All band settings live in arrays on the MainForm
 * passed to the constructor. Those arrays are indexed by the channel number ConID and a zero-based
 * band index, so this form keeps no copy of the settings. A type change first rewrites the arrays,
 * then calls UpdateDeviceEQ for that channel and band, then refreshes the band data and text. A
 * mouse press on the picture works out which band handle was hit and with which button, and
 * records the result in FilterResponseSet and FilterResponseSet1.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DSP_Software
{
    public partial class Form6bPEQ : Form
    {
        /// <summary>
        /// Set on a right-button press to the Q the hit band had at that moment.
        /// </summary>
        private int BackupQVal;
        private CheckBox Bp_CB;
        private ComboBox cb_PEQT_1;
        private ComboBox cb_PEQT_2;
        private ComboBox cb_PEQT_3;
        private ComboBox cb_PEQT_4;
        private ComboBox cb_PEQT_5;
        private ComboBox cb_PEQT_6;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Channel index. It is the first index into every MainForm EQ array used here and the
        /// first argument of every UpdateDeviceEQ call.
        /// </summary>
        private int ConID;
        private Label Fer_Label;
        private PictureBox FerRp_PB;
        /// <summary>
        /// Set by the mouse-down handler: 0 when no band was hit, 1 to 6 for a left press on bands
        /// 1 to 6, and 7 to 12 for a right press on bands 1 to 6 (band number plus 6).
        /// </summary>
        private int FilterResponseSet;
        /// <summary>
        /// Band number 1 to 6 of the last hit handle, whichever button was used, or 0 when the
        /// press missed every handle.
        /// </summary>
        private int FilterResponseSet1;
        private Button Flatten_BT;
        private Label Gain_Label;
        private float InpBwData;
        private byte InpBwDataB;
        private float InpFerData;
        private int InpFerDataI;
        private float InpGainData;
        private int InpGainDataI;
        private int LastTimeChangeFilterNum;
        /// <summary>
        /// X position of the mouse at the right-button press that picked a band.
        /// </summary>
        private int MoustDownX;
        private Label PEQ_Label;
        private VScrollBar PEQFer1_vsb;
        private VScrollBar PEQFer2_vsb;
        private VScrollBar PEQFer3_vsb;
        private VScrollBar PEQFer4_vsb;
        private VScrollBar PEQFer5_vsb;
        private VScrollBar PEQFer6_vsb;
        private VScrollBar PEQGain1_vsb;
        private VScrollBar PEQGain2_vsb;
        private VScrollBar PEQGain3_vsb;
        private VScrollBar PEQGain4_vsb;
        private VScrollBar PEQGain5_vsb;
        private VScrollBar PEQGain6_vsb;
        private VScrollBar PEQWidth1_vsb;
        private VScrollBar PEQWidth2_vsb;
        private VScrollBar PEQWidth3_vsb;
        private VScrollBar PEQWidth4_vsb;
        private VScrollBar PEQWidth5_vsb;
        private VScrollBar PEQWidth6_vsb;
        private MainForm pMainForm;
        private RadioButton SetShowBW;
        private RadioButton SetShowQ;
        private TextBox tb_PEQBW1;
        private TextBox tb_PEQBW2;
        private TextBox tb_PEQBW3;
        private TextBox tb_PEQBW4;
        private TextBox tb_PEQBW5;
        private TextBox tb_PEQBW6;
        private TextBox tb_PEQFer1;
        private TextBox tb_PEQFer2;
        private TextBox tb_PEQFer3;
        private TextBox tb_PEQFer4;
        private TextBox tb_PEQFer5;
        private TextBox tb_PEQFer6;
        private TextBox tb_PEQGain1;
        private TextBox tb_PEQGain2;
        private TextBox tb_PEQGain3;
        private TextBox tb_PEQGain4;
        private TextBox tb_PEQGain5;
        private TextBox tb_PEQGain6;
        private int TempDragQVal;
        private Label Type_Label;
        private Label Width_Label;
        private bool WidthQFg;
        /// <summary>
        /// This buffer has 625 entries, the same length as the other response buffers and the point
        /// array below, so code filling them in step must keep to that length.
        /// </summary>
        private double[] AllFilterFerResponseData = new double[625];
        private GraphicsPath AllFilterRolePath = new GraphicsPath();
        /// <summary>
        /// Public 690 by 300 bitmap, the same size as LastTimeFilterBg below.
        /// </summary>
        public Bitmap ImgFrequencyRp = new Bitmap(690, 300);
        private double[] LastAllFilterFerResponseData = new double[625];
        private Bitmap LastTimeFilterBg = new Bitmap(690, 300);
        /// <summary>
        /// One path per band, paths 1 to 6 matching combo boxes cb_PEQT_1 to cb_PEQT_6.
        /// </summary>
        private GraphicsPath PEQ1RolePath = new GraphicsPath();
        private GraphicsPath PEQ2RolePath = new GraphicsPath();
        private GraphicsPath PEQ3RolePath = new GraphicsPath();
        private GraphicsPath PEQ4RolePath = new GraphicsPath();
        private GraphicsPath PEQ5RolePath = new GraphicsPath();
        private GraphicsPath PEQ6RolePath = new GraphicsPath();
        private PointF[] TempCalFilterPoin = new PointF[625];
        private double[] TempFilterFerResponseData = new double[625];

        /// <summary>
        /// pForm must not be null, because the icon line reads pMainForm.FormIco and would throw
        /// NullReferenceException. ChID selects the channel for the whole life of the form.
        /// </summary>
        public Form6bPEQ(MainForm pForm, int ChID)
        {
            // Both fields are assigned before InitializeComponent and the calls after it, so any
            // of those steps that reads pMainForm or ConID finds them set.
            pMainForm = pForm;
            this.ConID = ChID;
            InitializeComponent();
            Icon = pMainForm.FormIco;
            SetLang();
            UpdateUI();
        }

        /// <summary>
        /// 数据写入
        /// </summary>

        #region 数据写入

        private void Bp_CB_Click(System.Object sender, System.EventArgs e)
        {
            // Toggles the channel's enable flag. Only the value 1 becomes 0; any other value, not
            // just 0, becomes 1.
            if (pMainForm.EQFiltrEn[ConID] == 1)
                pMainForm.EQFiltrEn[ConID] = 0;
            else
                pMainForm.EQFiltrEn[ConID] = 1;

            // The flag is already flipped when this runs. The second argument is 1 here, while
            // every band type change below passes 0 together with a zero-based band index.
            pMainForm.UpdateDeviceEQ((byte)ConID, (byte)1, (byte)5); // 通道旁路
            UpdateUI();

            // The main window is told last, after this form's own UI refresh.
            pMainForm.UpdateConPalBpUI();
        }

        /// <summary>
        /// Handles the type combo box of band 1, which is array column 0. The same steps are
        /// repeated for bands 2 to 6 below, each with its own column.
        /// </summary>
        private void cb_PEQT_1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // The guard stops the handler when the combo already shows the stored type, for
            // example when a UI refresh sets SelectedIndex from the arrays. Without it, such a
            // refresh would reset gain and frequency and resend the band.
            if (pMainForm.EqFiltrTyp[ConID, 0] != cb_PEQT_1.SelectedIndex)
            {
                // Switching to Parametric always resets gain to 0 and the frequency index to 136.
                // Switching between the 6 dB and 12 dB shelf of the same side (1 and 2, or 3 and
                // 4) keeps the band's gain and frequency. Any other switch to a shelf resets gain
                // to 0 and the frequency index to 56 for low shelves or 216 for high shelves. An
                // index above 4 resets nothing, but it is still stored below.
                switch (cb_PEQT_1.SelectedIndex)
                {
                    // 滤波器类型 参量, 低架 6 dB, 低架 12 dB, 高架 6 dB, 高架 12 dB
                    case 0:
                        {
                            // The gain and frequency index are written before the type, so the
                            // device call further down receives all three values together.
                            pMainForm.EqFiltrGain[ConID, 0] = 0;
                            pMainForm.EqFiltrFo[ConID, 0] = 136;
                            break;
                        }

                    case 1:
                        {
                            // Coming from the 12 dB low shelf keeps the current gain and
                            // frequency.
                            if (pMainForm.EqFiltrTyp[ConID, 0] != 2)
                            {
                                // Example: a band at type 3 (6 dB high shelf) with frequency index
                                // 216 switched to type 1 lands here, and its gain becomes 0 and
                                // its frequency index 56.
                                pMainForm.EqFiltrGain[ConID, 0] = 0;
                                pMainForm.EqFiltrFo[ConID, 0] = 56;
                            }

                            break;
                        }

                    case 2:
                        {
                            // Mirror of case 1. Coming from type 1 (6 dB low shelf) keeps the gain
                            // and frequency, and any other old type resets them to 0 and 56.
                            if (pMainForm.EqFiltrTyp[ConID, 0] != 1)
                            {
                                pMainForm.EqFiltrGain[ConID, 0] = 0;
                                pMainForm.EqFiltrFo[ConID, 0] = 56;
                            }

                            break;
                        }

                    case 3:
                        {
                            // Coming from the 12 dB high shelf keeps the current gain and
                            // frequency.
                            if (pMainForm.EqFiltrTyp[ConID, 0] != 4)
                            {
                                pMainForm.EqFiltrGain[ConID, 0] = 0;
                                pMainForm.EqFiltrFo[ConID, 0] = 216;
                            }

                            break;
                        }

                    case 4:
                        {
                            // Mirror of case 3. Only an old type of 3 keeps the values, and every
                            // other old type gets gain 0 and frequency index 216.
                            if (pMainForm.EqFiltrTyp[ConID, 0] != 3)
                            {
                                pMainForm.EqFiltrGain[ConID, 0] = 0;
                                pMainForm.EqFiltrFo[ConID, 0] = 216;
                            }

                            break;
                        }
                }

                // The type is stored after the switch because every shelf case reads the old type
                // to decide whether to keep gain and frequency. Storing it first would make those
                // checks compare the new type with itself.
                pMainForm.EqFiltrTyp[ConID, 0] = (byte)(cb_PEQT_1.SelectedIndex);

                // The band is passed zero-based here (0 for band 1), while UpDateChFilterData on
                // the next line takes the one-based band number.
                pMainForm.UpdateDeviceEQ((byte)ConID, (byte)0, (byte)0);
                // One-based band number, the same numbering the mouse handler stores in
                // FilterResponseSet1.
                UpDateChFilterData(1);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 2 (array column 1). It keeps the same reset and keep rules as band 1: a switch
        /// between types 1 and 2, or between 3 and 4, keeps the gain and frequency.
        /// </summary>
        private void cb_PEQT_2_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (pMainForm.EqFiltrTyp[ConID, 1] != cb_PEQT_2.SelectedIndex)
            {
                switch (cb_PEQT_2.SelectedIndex)
                {
                    case 0:
                        {
                            pMainForm.EqFiltrGain[ConID, 1] = 0;
                            pMainForm.EqFiltrFo[ConID, 1] = 136;
                            break;
                        }

                    case 1:
                        {
                            // Example: switching from type 2 to type 1 with gain 6 and frequency
                            // index 80 skips this block and keeps 6 and 80.
                            if (pMainForm.EqFiltrTyp[ConID, 1] != 2)
                            {
                                pMainForm.EqFiltrGain[ConID, 1] = 0;
                                pMainForm.EqFiltrFo[ConID, 1] = 56;
                            }

                            break;
                        }

                    case 2:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 1] != 1)
                            {
                                pMainForm.EqFiltrGain[ConID, 1] = 0;
                                pMainForm.EqFiltrFo[ConID, 1] = 56;
                            }

                            break;
                        }

                    case 3:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 1] != 4)
                            {
                                pMainForm.EqFiltrGain[ConID, 1] = 0;
                                pMainForm.EqFiltrFo[ConID, 1] = 216;
                            }

                            break;
                        }

                    case 4:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 1] != 3)
                            {
                                pMainForm.EqFiltrGain[ConID, 1] = 0;
                                pMainForm.EqFiltrFo[ConID, 1] = 216;
                            }

                            break;
                        }
                }

                pMainForm.EqFiltrTyp[ConID, 1] = (byte)(cb_PEQT_2.SelectedIndex);

                // Zero-based column 1 goes to the device, while the refresh call below uses band
                // number 2.
                pMainForm.UpdateDeviceEQ((byte)ConID, (byte)0, (byte)1);
                UpDateChFilterData(2);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 3 (array column 2), with the same rules as band 1.
        /// </summary>
        private void cb_PEQT_3_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (pMainForm.EqFiltrTyp[ConID, 2] != cb_PEQT_3.SelectedIndex)
            {
                switch (cb_PEQT_3.SelectedIndex)
                {
                    case 0:
                        {
                            pMainForm.EqFiltrGain[ConID, 2] = 0;
                            pMainForm.EqFiltrFo[ConID, 2] = 136;
                            break;
                        }

                    case 1:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 2] != 2)
                            {
                                pMainForm.EqFiltrGain[ConID, 2] = 0;
                                pMainForm.EqFiltrFo[ConID, 2] = 56;
                            }

                            break;
                        }

                    case 2:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 2] != 1)
                            {
                                pMainForm.EqFiltrGain[ConID, 2] = 0;
                                pMainForm.EqFiltrFo[ConID, 2] = 56;
                            }

                            break;
                        }

                    case 3:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 2] != 4)
                            {
                                pMainForm.EqFiltrGain[ConID, 2] = 0;
                                pMainForm.EqFiltrFo[ConID, 2] = 216;
                            }

                            break;
                        }

                    case 4:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 2] != 3)
                            {
                                pMainForm.EqFiltrGain[ConID, 2] = 0;
                                pMainForm.EqFiltrFo[ConID, 2] = 216;
                            }

                            break;
                        }
                }

                pMainForm.EqFiltrTyp[ConID, 2] = (byte)(cb_PEQT_3.SelectedIndex);

                // Zero-based 2 for the device call, one-based 3 for the data refresh.
                pMainForm.UpdateDeviceEQ((byte)ConID, (byte)0, (byte)2);
                UpDateChFilterData(3);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 4 (array column 3), with the same rules as band 1.
        /// </summary>
        private void cb_PEQT_4_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (pMainForm.EqFiltrTyp[ConID, 3] != cb_PEQT_4.SelectedIndex)
            {
                switch (cb_PEQT_4.SelectedIndex)
                {
                    case 0:
                        {
                            pMainForm.EqFiltrGain[ConID, 3] = 0;
                            pMainForm.EqFiltrFo[ConID, 3] = 136;
                            break;
                        }

                    case 1:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 3] != 2)
                            {
                                pMainForm.EqFiltrGain[ConID, 3] = 0;
                                pMainForm.EqFiltrFo[ConID, 3] = 56;
                            }

                            break;
                        }

                    case 2:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 3] != 1)
                            {
                                pMainForm.EqFiltrGain[ConID, 3] = 0;
                                pMainForm.EqFiltrFo[ConID, 3] = 56;
                            }

                            break;
                        }

                    case 3:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 3] != 4)
                            {
                                pMainForm.EqFiltrGain[ConID, 3] = 0;
                                pMainForm.EqFiltrFo[ConID, 3] = 216;
                            }

                            break;
                        }

                    case 4:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 3] != 3)
                            {
                                pMainForm.EqFiltrGain[ConID, 3] = 0;
                                pMainForm.EqFiltrFo[ConID, 3] = 216;
                            }

                            break;
                        }
                }

                pMainForm.EqFiltrTyp[ConID, 3] = (byte)(cb_PEQT_4.SelectedIndex);

                // Zero-based 3 for the device call, one-based 4 for the data refresh.
                pMainForm.UpdateDeviceEQ((byte)ConID, (byte)0, (byte)3);
                UpDateChFilterData(4);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 5 (array column 4), with the same rules as band 1.
        /// </summary>
        private void cb_PEQT_5_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (pMainForm.EqFiltrTyp[ConID, 4] != cb_PEQT_5.SelectedIndex)
            {
                switch (cb_PEQT_5.SelectedIndex)
                {
                    case 0:
                        {
                            pMainForm.EqFiltrGain[ConID, 4] = 0;
                            pMainForm.EqFiltrFo[ConID, 4] = 136;
                            break;
                        }

                    case 1:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 4] != 2)
                            {
                                pMainForm.EqFiltrGain[ConID, 4] = 0;
                                pMainForm.EqFiltrFo[ConID, 4] = 56;
                            }

                            break;
                        }

                    case 2:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 4] != 1)
                            {
                                pMainForm.EqFiltrGain[ConID, 4] = 0;
                                pMainForm.EqFiltrFo[ConID, 4] = 56;
                            }

                            break;
                        }

                    case 3:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 4] != 4)
                            {
                                pMainForm.EqFiltrGain[ConID, 4] = 0;
                                pMainForm.EqFiltrFo[ConID, 4] = 216;
                            }

                            break;
                        }

                    case 4:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 4] != 3)
                            {
                                pMainForm.EqFiltrGain[ConID, 4] = 0;
                                pMainForm.EqFiltrFo[ConID, 4] = 216;
                            }

                            break;
                        }
                }

                pMainForm.EqFiltrTyp[ConID, 4] = (byte)(cb_PEQT_5.SelectedIndex);

                // Zero-based 4 for the device call, one-based 5 for the data refresh.
                pMainForm.UpdateDeviceEQ((byte)ConID, (byte)0, (byte)4);
                UpDateChFilterData(5);
                UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 6 (array column 5), with the same rules as band 1.
        /// </summary>
        private void cb_PEQT_6_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (pMainForm.EqFiltrTyp[ConID, 5] != cb_PEQT_6.SelectedIndex)
            {
                switch (cb_PEQT_6.SelectedIndex)
                {
                    case 0:
                        {
                            pMainForm.EqFiltrGain[ConID, 5] = 0;
                            pMainForm.EqFiltrFo[ConID, 5] = 136;
                            break;
                        }

                    case 1:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 5] != 2)
                            {
                                pMainForm.EqFiltrGain[ConID, 5] = 0;
                                pMainForm.EqFiltrFo[ConID, 5] = 56;
                            }

                            break;
                        }

                    case 2:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 5] != 1)
                            {
                                pMainForm.EqFiltrGain[ConID, 5] = 0;
                                pMainForm.EqFiltrFo[ConID, 5] = 56;
                            }

                            break;
                        }

                    case 3:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 5] != 4)
                            {
                                pMainForm.EqFiltrGain[ConID, 5] = 0;
                                pMainForm.EqFiltrFo[ConID, 5] = 216;
                            }

                            break;
                        }

                    case 4:
                        {
                            if (pMainForm.EqFiltrTyp[ConID, 5] != 3)
                            {
                                pMainForm.EqFiltrGain[ConID, 5] = 0;
                                pMainForm.EqFiltrFo[ConID, 5] = 216;
                            }

                            break;
                        }
                }

                pMainForm.EqFiltrTyp[ConID, 5] = (byte)(cb_PEQT_6.SelectedIndex);

                // Zero-based 5 for the device call, one-based 6 for the data refresh.
                pMainForm.UpdateDeviceEQ((byte)ConID, (byte)0, (byte)5);
                UpDateChFilterData(6);
                UpdateTextUI();
            }
        }
        #endregion

        /// <summary>
        /// Releases the designer's component container only on an explicit Dispose, not during
        /// finalization, then lets Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Hit-tests the press against the six band handles in order 1 to 6 and returns at the
        /// first hit. Where handles overlap, the lowest-numbered band wins. A press with any other
        /// button, such as the middle one, changes nothing.
        /// </summary>
        private void FerRp_PB_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // When the picture does not have focus, the first press only focuses it and
                // redraws the image. No band is picked, so the user must press again to grab a
                // handle.
                if (!FerRp_PB.Focused)
                {
                    FerRp_PB.Focus();
                    ReDrawFrequencyRpImg();
                    return;
                }
                // The shared handle path is tested by shifting the mouse point into the handle's
                // own coordinates. The x origin is the pixel for the band's frequency index minus
                // 12. The y origin is 91 minus gain times 0.45. Example: gain 20 gives origin y 91
                // - 9 = 82, gain 0 gives 91, and gain -20 gives 100. A higher gain therefore
                // places the handle higher on the image.
                if (pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[(int)pMainForm.EqFiltrFo[ConID, 0]] - 12)), (float)(e.Y - (91F - pMainForm.EqFiltrGain[ConID, 0] * 0.45F))))
                {
                    // On a left press both fields hold the band number, which tells a left press
                    // apart from the right-press values 7 to 12.
                    FilterResponseSet = 1;
                    FilterResponseSet1 = 1; // Response为滤波器响应， Set 设置
                    UpDateChFilterData(FilterResponseSet);
                    // The four-way cursor marks a drag that can move in both directions.
                    Cursor = Cursors.SizeAll;
                    return;
                }
                // The same test for band 2, reached only when band 1's handle was missed.
                if (pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[(int)pMainForm.EqFiltrFo[ConID, 1]] - 12)), (float)(e.Y - (91F - pMainForm.EqFiltrGain[ConID, 1] * 0.45F))))
                {
                    FilterResponseSet = 2;
                    FilterResponseSet1 = 2; // Response为滤波器响应， Set 设置
                    UpDateChFilterData(FilterResponseSet);
                    Cursor = Cursors.SizeAll;
                    return;
                }
                if (pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[(int)pMainForm.EqFiltrFo[ConID, 2]] - 12)), (float)(e.Y - (91F - pMainForm.EqFiltrGain[ConID, 2] * 0.45F))))
                {
                    FilterResponseSet = 3;
                    FilterResponseSet1 = 3; // Response为滤波器响应， Set 设置
                    UpDateChFilterData(FilterResponseSet);
                    Cursor = Cursors.SizeAll;
                    return;
                }
                if (pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[(int)pMainForm.EqFiltrFo[ConID, 3]] - 12)), (float)(e.Y - (91F - pMainForm.EqFiltrGain[ConID, 3] * 0.45F))))
                {
                    FilterResponseSet = 4;
                    FilterResponseSet1 = 4; // Response为滤波器响应， Set 设置
                    UpDateChFilterData(FilterResponseSet);
                    Cursor = Cursors.SizeAll;
                    return;
                }
                if (pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[(int)pMainForm.EqFiltrFo[ConID, 4]] - 12)), (float)(e.Y - (91F - pMainForm.EqFiltrGain[ConID, 4] * 0.45F))))
                {
                    FilterResponseSet = 5;
                    FilterResponseSet1 = 5; // Response为滤波器响应， Set 设置
                    UpDateChFilterData(FilterResponseSet);
                    Cursor = Cursors.SizeAll;
                    return;
                }
                // Band 6 is the last handle tested. A press that misses it falls through to the
                // reset below.
                if (pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[(int)pMainForm.EqFiltrFo[ConID, 5]] - 12)), (float)(e.Y - (91F - pMainForm.EqFiltrGain[ConID, 5] * 0.45F))))
                {
                    FilterResponseSet = 6;
                    FilterResponseSet1 = 6; // Response为滤波器响应， Set 设置
                    UpDateChFilterData(FilterResponseSet);
                    Cursor = Cursors.SizeAll;
                    return;
                }

                // A press on empty space clears the selection: both fields become 0, the cursor
                // returns to default, and UpDateChFilterData receives 0, the same value stored for
                // no band.
                FilterResponseSet = 0;
                FilterResponseSet1 = 0; // Response为滤波器响应， Set 设置
                Cursor = Cursors.Default;
                UpDateChFilterData(FilterResponseSet);
            }
            else
            {
                // Right-button presses use the same focus rule and the same hit test, but they
                // record a horizontal drag instead.
                if (e.Button == MouseButtons.Right)
                {
                    // As with the left button, an unfocused picture only takes focus on this press
                    // and redraws.
                    if (!FerRp_PB.Focused)
                    {
                        FerRp_PB.Focus();
                        ReDrawFrequencyRpImg();
                        return;
                    }
                    // The same handle hit test as the left-button branch for band 1. Bands are
                    // again tested in order, so the lowest-numbered overlapping band wins.
                    if (pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[(int)pMainForm.EqFiltrFo[ConID, 0]] - 12)), (float)(e.Y - (91F - pMainForm.EqFiltrGain[ConID, 0] * 0.45F))))
                    {
                        // The right-press code is the band number plus 6, here 7 for band 1.
                        // FilterResponseSet1 keeps the plain band number.
                        FilterResponseSet = 7;
                        FilterResponseSet1 = 1; // Response为滤波器响应， Set 设置
                        // The press x and the band's current Q are recorded as the starting point
                        // for the horizontal drag shown by the SizeWE cursor.
                        MoustDownX = e.X;
                        BackupQVal = pMainForm.EqFiltrQ[ConID, 0];
                        // The band is passed by its literal number here, not through
                        // FilterResponseSet, because FilterResponseSet now holds 7 to 12.
                        UpDateChFilterData(1);
                        Cursor = Cursors.SizeWE;
                        return;
                    }
                    if (pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[(int)pMainForm.EqFiltrFo[ConID, 1]] - 12)), (float)(e.Y - (91F - pMainForm.EqFiltrGain[ConID, 1] * 0.45F))))
                    {
                        // Band 2 gets right-press code 8 and the Q from array column 1.
                        FilterResponseSet = 8;
                        FilterResponseSet1 = 2; // Response为滤波器响应， Set 设置
                        MoustDownX = e.X;
                        BackupQVal = pMainForm.EqFiltrQ[ConID, 1];
                        UpDateChFilterData(2);
                        Cursor = Cursors.SizeWE;
                        return;
                    }
                    if (pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[(int)pMainForm.EqFiltrFo[ConID, 2]] - 12)), (float)(e.Y - (91F - pMainForm.EqFiltrGain[ConID, 2] * 0.45F))))
                    {
                        FilterResponseSet = 9;
                        FilterResponseSet1 = 3; // Response为滤波器响应， Set 设置
                        MoustDownX = e.X;
                        BackupQVal = pMainForm.EqFiltrQ[ConID, 2];
                        UpDateChFilterData(3); // 鼠标按下的滤波器
                        Cursor = Cursors.SizeWE;
                        return;
                    }
                    if (pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[(int)pMainForm.EqFiltrFo[ConID, 3]] - 12)), (float)(e.Y - (91F - pMainForm.EqFiltrGain[ConID, 3] * 0.45F))))
                    {
                        // Band 4 gets right-press code 10 and the Q from array column 3.
                        FilterResponseSet = 10;
                        FilterResponseSet1 = 4; // Response为滤波器响应， Set 设置
                        MoustDownX = e.X;
                        BackupQVal = pMainForm.EqFiltrQ[ConID, 3];
                        UpDateChFilterData(4);
                        Cursor = Cursors.SizeWE;
                        return;
                    }
                    if (pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[(int)pMainForm.EqFiltrFo[ConID, 4]] - 12)), (float)(e.Y - (91F - pMainForm.EqFiltrGain[ConID, 4] * 0.45F))))
                    {
                        FilterResponseSet = 11;
                        FilterResponseSet1 = 5; // Response为滤波器响应， Set 设置
                        MoustDownX = e.X;
                        BackupQVal = pMainForm.EqFiltrQ[ConID, 4];
                        UpDateChFilterData(5);
                        Cursor = Cursors.SizeWE;
                        return;
                    }
                    if (pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[(int)pMainForm.EqFiltrFo[ConID, 5]] - 12)), (float)(e.Y - (91F - pMainForm.EqFiltrGain[ConID, 5] * 0.45F))))
                    {
                        // Band 6 gets right-press code 12, the highest value FilterResponseSet can
                        // take.
                        FilterResponseSet = 12;
                        FilterResponseSet1 = 6; // Response为滤波器响应， Set 设置
                        MoustDownX = e.X;
                        BackupQVal = pMainForm.EqFiltrQ[ConID, 5];
                        UpDateChFilterData(6);
                        Cursor = Cursors.SizeWE;
                        return;
                    }

                    // A right press on empty space resets the fields the same way as a left miss.
                    // MoustDownX and BackupQVal keep their values from the last hit.
                    FilterResponseSet = 0;
                    FilterResponseSet1 = 0; // Response为滤波器响应， Set 设置
                    Cursor = Cursors.Default;
                    UpDateChFilterData(FilterResponseSet);
                }
            }
        }
    }
}
