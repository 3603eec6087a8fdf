/*
 * Provides a four-band equalizer editor for one channel. The settings (type code, centre index,
 * gain in tenths, width index and bypass flag) live in MainForm arrays indexed by ConID and band.
 * The band edit handlers share one pattern, whether the edit comes from a combo box, scroll bar,
 * text box or mouse drag on the graph: clamp the value by filter type, write it into MainForm,
 * send it with UpdateDeviceEQ, then call UpDateChFilterData for that band and UpdateTextUI to
 * resync the controls. GetPEQFilterFerResponse turns one band into a filled shape and adds its
 * curve into a 625-point sum, which MainForm.CalAllRpGain outlines. ReDrawFrequencyRpImg repaints
 * everything, while UpDateChFilterData caches the other three bands so a drag recomputes only one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DSP_Software
{
    /// <summary>
    /// An instance edits one channel, chosen by ConID, and keeps no copy of the EQ settings. Every
    /// read and write goes straight to the arrays on pMainForm, so values changed elsewhere appear
    /// at the next UpdateUI or UpdateTextUI call.
    /// </summary>
    public class Form4bPEQ : Form
    {
        /// <summary>
        /// Q index the grabbed band had at the right-button press. MouseMove adds the drag offset
        /// to this saved value rather than to the live one. Sliding the mouse back to the press
        /// point therefore restores the original Q exactly instead of drifting.
        /// </summary>
        private int BackupQVal;
        private CheckBox Bp_CB;
        private ComboBox cb_PEQT_1;
        private ComboBox cb_PEQT_2;
        private ComboBox cb_PEQT_3;
        private ComboBox cb_PEQT_4;
        private IContainer components;
        /// <summary>
        /// Channel index, used as the first subscript of the [ConID, band] arrays on pMainForm and
        /// of EQFiltrEn and OpenPEQFg. SetLang titles 0 to 3 as inputs A to D and 4 to 11 as
        /// outputs 1 to 8.
        /// </summary>
        private int ConID;
        private Label Fer_Label;
        private PictureBox FerRp_PB;
        /// <summary>
        /// Drag mode for the response graph. 0 is idle; 1 to 4 move the centre and gain of band 1
        /// to 4 (left button); 7 to 10 change the Q index of band 1 to 4 (right button). MouseDown
        /// sets it, MouseMove acts on it and MouseUp sets it back to 0.
        /// </summary>
        private int FilterResponseSet;
        private int FilterResponseSet1;
        private Button Flatten_BT;
        private Label Gain_Label;
        /// <summary>
        /// InpBwData through InpGainDataI are scratch fields for the text box handlers.
        /// filterInPutFerData fills the float through its out parameter. The byte or int beside it
        /// holds the width index, centre index or gain in tenths computed from that float, before
        /// it is compared with the stored setting.
        /// </summary>
        private float InpBwData;
        private byte InpBwDataB;
        private float InpFerData;
        private int InpFerDataI;
        private float InpGainData;
        private int InpGainDataI;
        /// <summary>
        /// Band number that LastTimeFilterBg and LastAllFilterFerResponseData were built for.
        /// UpDateChFilterData rebuilds that cache when a different band arrives or when this is 0.
        /// ReDrawFrequencyRpImg sets it to 0, so a full redraw invalidates the cache.
        /// </summary>
        private int LastTimeChangeFilterNum;
        /// <summary>
        /// Mouse x at the right-button press; the Q drag measures its horizontal offset from here.
        /// </summary>
        private int MoustDownX;
        private Label PEQ_Label;
        private VScrollBar PEQFer1_vsb;
        private VScrollBar PEQFer2_vsb;
        private VScrollBar PEQFer3_vsb;
        private VScrollBar PEQFer4_vsb;
        private VScrollBar PEQGain1_vsb;
        private VScrollBar PEQGain2_vsb;
        private VScrollBar PEQGain3_vsb;
        private VScrollBar PEQGain4_vsb;
        private VScrollBar PEQWidth1_vsb;
        private VScrollBar PEQWidth2_vsb;
        private VScrollBar PEQWidth3_vsb;
        private VScrollBar PEQWidth4_vsb;
        /// <summary>
        /// Owner of the channel settings (EqFiltrTyp, EqFiltrFo, EqFiltrGain, EqFiltrQ, EQFiltrEn).
        /// It also holds the pixel and frequency lookup tables, the brushes, pens and images, and
        /// the filter maths used to draw the responses.
        /// </summary>
        private MainForm pMainForm;
        private RadioButton SetShowBW;
        private RadioButton SetShowQ;
        private TextBox tb_PEQBW1;
        private TextBox tb_PEQBW2;
        private TextBox tb_PEQBW3;
        private TextBox tb_PEQBW4;
        private TextBox tb_PEQFer1;
        private TextBox tb_PEQFer2;
        private TextBox tb_PEQFer3;
        private TextBox tb_PEQFer4;
        private TextBox tb_PEQGain1;
        private TextBox tb_PEQGain2;
        private TextBox tb_PEQGain3;
        private TextBox tb_PEQGain4;
        /// <summary>
        /// Q index computed during a right-button drag. It is an int so a leftward drag can go
        /// below 0 before the clamp to 0..78 and the cast to byte.
        /// </summary>
        private int TempDragQVal;
        private Label Type_Label;
        private Label Width_Label;
        /// <summary>
        /// Width display mode. False shows and parses the width boxes as bandwidth through
        /// ShowPEQBWStr and FindPEQOctIndex; true uses Q through ShowPEQQStr and FindPEQQIndex. It
        /// starts false, so the form opens in bandwidth mode. It changes only how the stored Q
        /// index is shown and read, never the index itself.
        /// </summary>
        private bool WidthQFg;
        /// <summary>
        /// Summed response in dB of all four bands at each of the 625 plot columns.
        /// GetPEQFilterFerResponse adds into it and MainForm.CalAllRpGain turns it into
        /// AllFilterRolePath.
        /// </summary>
        private double[] AllFilterFerResponseData = new double[625];
        /// <summary>
        /// Outline of the summed response. It is drawn with AllEQResponsePen when EQFiltrEn is 1
        /// and with AllEQBpResponsePen otherwise.
        /// </summary>
        private GraphicsPath AllFilterRolePath = new GraphicsPath();
        /// <summary>
        /// Image composed on each redraw and assigned to FerRp_PB.Image. It is 690 by 300, the size
        /// at which PEQCoordinate is drawn as the grid. The same bitmap is drawn over each time
        /// instead of being reallocated.
        /// </summary>
        public Bitmap ImgFrequencyRp = new Bitmap(690, 300);
        /// <summary>
        /// Cached sum of the bands not being edited, or of all four after UpDateChFilterData(0).
        /// While one band is dragged, its response is added onto this cache into
        /// AllFilterFerResponseData, so the other three are not recomputed on each mouse move.
        /// </summary>
        private double[] LastAllFilterFerResponseData = new double[625];
        /// <summary>
        /// Cached layer holding the grid plus the fills and handles of the bands not being edited.
        /// UpDateChFilterData copies it into ImgFrequencyRp before drawing the edited band on top.
        /// </summary>
        private Bitmap LastTimeFilterBg = new Bitmap(690, 300);
        /// <summary>
        /// PEQ1RolePath to PEQ4RolePath each hold one band's closed region between its response
        /// curve and the 0 dB line. GetPEQFilterFerResponse rebuilds them, and they are filled with
        /// the band's brush only when the band's gain is nonzero.
        /// </summary>
        private GraphicsPath PEQ1RolePath = new GraphicsPath();
        private GraphicsPath PEQ2RolePath = new GraphicsPath();
        private GraphicsPath PEQ3RolePath = new GraphicsPath();
        private GraphicsPath PEQ4RolePath = new GraphicsPath();
        /// <summary>
        /// Scratch points shared by the GetPEQFilterFerResponse and CalAllRpGain calls. Each
        /// GetPEQFilterFerResponse call here rewrites all 625 entries, so the contents are only
        /// meaningful until the next call.
        /// </summary>
        private PointF[] TempCalFilterPoin = new PointF[625];
        private double[] TempFilterFerResponseData = new double[625];

        /// <summary>
        /// Stores the owner and channel, then builds the controls. SetLang and UpdateUI both need
        /// the controls to exist and both read pMainForm and ConID, so they must come after
        /// InitializeComponent.
        /// </summary>
        public Form4bPEQ(MainForm pForm, int ChID)
        {
            this.pMainForm = pForm;
            this.ConID = ChID;
            this.InitializeComponent();
            base.Icon = this.pMainForm.FormIco;
            this.SetLang();
            // UpdateUI draws the whole graph, then syncs the controls. Its SelectedIndex
            // assignments fire the type handlers, which do nothing because each stored type
            // already matches the new selection.
            this.UpdateUI();
        }

        /// <summary>
        /// Toggles the channel's bypass: an EQFiltrEn of 1 becomes 0 and any other value becomes 1.
        /// Bp_CB has AutoCheck off, so its Checked state and image come only from UpdateTextUI
        /// reading EQFiltrEn afterwards.
        /// </summary>
        private void Bp_CB_Click(object sender, EventArgs e)
        {
            if (this.pMainForm.EQFiltrEn[this.ConID] == 1)
            {
                this.pMainForm.EQFiltrEn[this.ConID] = 0;
            }
            else
            {
                this.pMainForm.EQFiltrEn[this.ConID] = 1;
            }
            // Sends the change with UpdateDeviceEQ arguments (1, 3). The redraw then switches the
            // summed curve to the bypass pen plus the flat 0 dB line. Finally MainForm refreshes
            // its own bypass display through UpdateConPalBpUI.
            this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)1, (byte)3);
            this.UpdateUI();
            this.pMainForm.UpdateConPalBpUI();
        }

        /// <summary>
        /// Applies a new filter type to band 1. Combo indices map straight onto type codes: 0
        /// parametric, 1 and 2 low shelf 6 and 12 dB, 3 and 4 high shelf 6 and 12 dB. These match
        /// the shelf slopes GetPEQFilterFerResponse passes for each code.
        /// </summary>
        private void cb_PEQT_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing when the stored type already equals the selection. This keeps
            // UpdateTextUI's programmatic SelectedIndex assignment from resetting the band or
            // sending it to the device again.
            if (this.pMainForm.EqFiltrTyp[this.ConID, 0] != this.cb_PEQT_1.SelectedIndex)
            {
                switch (this.cb_PEQT_1.SelectedIndex)
                {
                    // Switching to parametric always resets gain to 0 and the centre index to 0x88
                    // (136). That is the index the text entry formula yields for an input of 1000.
                    case 0:
                        this.pMainForm.EqFiltrGain[this.ConID, 0] = 0;
                        this.pMainForm.EqFiltrFo[this.ConID, 0] = 0x88;
                        break;
                    // Moving between the two low shelf slopes (codes 1 and 2) keeps gain and
                    // centre. Coming from any other type, they reset; the new centre 0x38 (56)
                    // lies inside the low shelf cap of 160 that the drag, text and scroll paths
                    // enforce.
                    case 1:
                        if (this.pMainForm.EqFiltrTyp[this.ConID, 0] != 2)
                        {
                            this.pMainForm.EqFiltrGain[this.ConID, 0] = 0;
                            this.pMainForm.EqFiltrFo[this.ConID, 0] = 0x38;
                        }
                        break;
                    case 2:
                        if (this.pMainForm.EqFiltrTyp[this.ConID, 0] != 1)
                        {
                            this.pMainForm.EqFiltrGain[this.ConID, 0] = 0;
                            this.pMainForm.EqFiltrFo[this.ConID, 0] = 0x38;
                        }
                        break;
                    // Same rule for the high shelves: only a move between codes 3 and 4 keeps the
                    // settings. Otherwise the centre goes to 0xd8 (216), above the high shelf
                    // floor of 0xb7 (183).
                    case 3:
                        if (this.pMainForm.EqFiltrTyp[this.ConID, 0] != 4)
                        {
                            this.pMainForm.EqFiltrGain[this.ConID, 0] = 0;
                            this.pMainForm.EqFiltrFo[this.ConID, 0] = 0xd8;
                        }
                        break;
                    case 4:
                        if (this.pMainForm.EqFiltrTyp[this.ConID, 0] != 3)
                        {
                            this.pMainForm.EqFiltrGain[this.ConID, 0] = 0;
                            this.pMainForm.EqFiltrFo[this.ConID, 0] = 0xd8;
                        }
                        break;
                }
                // The new type is stored only after the switch, because each case compares against
                // the old type to decide whether to keep gain and centre.
                this.pMainForm.EqFiltrTyp[this.ConID, 0] = (byte)this.cb_PEQT_1.SelectedIndex;
                // The device update uses the zero-based band 0, while UpDateChFilterData takes the
                // one-based band 1. UpdateTextUI then enables or disables the width controls and
                // narrows the scroll bar ranges for the new type.
                this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)0);
                this.UpDateChFilterData(1);
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 2 counterpart of the band 1 type handler: array index 1, device band 1, redraw of
        /// band 2. The same keep-or-reset rule applies between sibling shelf slopes.
        /// </summary>
        private void cb_PEQT_2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.pMainForm.EqFiltrTyp[this.ConID, 1] != this.cb_PEQT_2.SelectedIndex)
            {
                switch (this.cb_PEQT_2.SelectedIndex)
                {
                    case 0:
                        this.pMainForm.EqFiltrGain[this.ConID, 1] = 0;
                        this.pMainForm.EqFiltrFo[this.ConID, 1] = 0x88;
                        break;
                    case 1:
                        if (this.pMainForm.EqFiltrTyp[this.ConID, 1] != 2)
                        {
                            this.pMainForm.EqFiltrGain[this.ConID, 1] = 0;
                            this.pMainForm.EqFiltrFo[this.ConID, 1] = 0x38;
                        }
                        break;
                    case 2:
                        if (this.pMainForm.EqFiltrTyp[this.ConID, 1] != 1)
                        {
                            this.pMainForm.EqFiltrGain[this.ConID, 1] = 0;
                            this.pMainForm.EqFiltrFo[this.ConID, 1] = 0x38;
                        }
                        break;
                    case 3:
                        if (this.pMainForm.EqFiltrTyp[this.ConID, 1] != 4)
                        {
                            this.pMainForm.EqFiltrGain[this.ConID, 1] = 0;
                            this.pMainForm.EqFiltrFo[this.ConID, 1] = 0xd8;
                        }
                        break;
                    case 4:
                        if (this.pMainForm.EqFiltrTyp[this.ConID, 1] != 3)
                        {
                            this.pMainForm.EqFiltrGain[this.ConID, 1] = 0;
                            this.pMainForm.EqFiltrFo[this.ConID, 1] = 0xd8;
                        }
                        break;
                }
                this.pMainForm.EqFiltrTyp[this.ConID, 1] = (byte)this.cb_PEQT_2.SelectedIndex;
                this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)1);
                this.UpDateChFilterData(2);
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 3 counterpart: array index 2, device band 2, redraw of band 3, with the same
        /// defaults 136, 56 and 216 per target type.
        /// </summary>
        private void cb_PEQT_3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.pMainForm.EqFiltrTyp[this.ConID, 2] != this.cb_PEQT_3.SelectedIndex)
            {
                switch (this.cb_PEQT_3.SelectedIndex)
                {
                    case 0:
                        this.pMainForm.EqFiltrGain[this.ConID, 2] = 0;
                        this.pMainForm.EqFiltrFo[this.ConID, 2] = 0x88;
                        break;
                    case 1:
                        if (this.pMainForm.EqFiltrTyp[this.ConID, 2] != 2)
                        {
                            this.pMainForm.EqFiltrGain[this.ConID, 2] = 0;
                            this.pMainForm.EqFiltrFo[this.ConID, 2] = 0x38;
                        }
                        break;
                    case 2:
                        if (this.pMainForm.EqFiltrTyp[this.ConID, 2] != 1)
                        {
                            this.pMainForm.EqFiltrGain[this.ConID, 2] = 0;
                            this.pMainForm.EqFiltrFo[this.ConID, 2] = 0x38;
                        }
                        break;
                    case 3:
                        if (this.pMainForm.EqFiltrTyp[this.ConID, 2] != 4)
                        {
                            this.pMainForm.EqFiltrGain[this.ConID, 2] = 0;
                            this.pMainForm.EqFiltrFo[this.ConID, 2] = 0xd8;
                        }
                        break;
                    case 4:
                        if (this.pMainForm.EqFiltrTyp[this.ConID, 2] != 3)
                        {
                            this.pMainForm.EqFiltrGain[this.ConID, 2] = 0;
                            this.pMainForm.EqFiltrFo[this.ConID, 2] = 0xd8;
                        }
                        break;
                }
                this.pMainForm.EqFiltrTyp[this.ConID, 2] = (byte)this.cb_PEQT_3.SelectedIndex;
                this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)2);
                this.UpDateChFilterData(3);
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 4 counterpart: array index 3, device band 3, redraw of band 4.
        /// </summary>
        private void cb_PEQT_4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.pMainForm.EqFiltrTyp[this.ConID, 3] != this.cb_PEQT_4.SelectedIndex)
            {
                switch (this.cb_PEQT_4.SelectedIndex)
                {
                    case 0:
                        this.pMainForm.EqFiltrGain[this.ConID, 3] = 0;
                        this.pMainForm.EqFiltrFo[this.ConID, 3] = 0x88;
                        break;
                    case 1:
                        if (this.pMainForm.EqFiltrTyp[this.ConID, 3] != 2)
                        {
                            this.pMainForm.EqFiltrGain[this.ConID, 3] = 0;
                            this.pMainForm.EqFiltrFo[this.ConID, 3] = 0x38;
                        }
                        break;
                    case 2:
                        if (this.pMainForm.EqFiltrTyp[this.ConID, 3] != 1)
                        {
                            this.pMainForm.EqFiltrGain[this.ConID, 3] = 0;
                            this.pMainForm.EqFiltrFo[this.ConID, 3] = 0x38;
                        }
                        break;
                    case 3:
                        if (this.pMainForm.EqFiltrTyp[this.ConID, 3] != 4)
                        {
                            this.pMainForm.EqFiltrGain[this.ConID, 3] = 0;
                            this.pMainForm.EqFiltrFo[this.ConID, 3] = 0xd8;
                        }
                        break;
                    case 4:
                        if (this.pMainForm.EqFiltrTyp[this.ConID, 3] != 3)
                        {
                            this.pMainForm.EqFiltrGain[this.ConID, 3] = 0;
                            this.pMainForm.EqFiltrFo[this.ConID, 3] = 0xd8;
                        }
                        break;
                }
                this.pMainForm.EqFiltrTyp[this.ConID, 3] = (byte)this.cb_PEQT_4.SelectedIndex;
                this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)3);
                this.UpDateChFilterData(4);
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Releases the designer's component container, then defers to the base Form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Starts a drag on the response graph. The first click only gives the PictureBox focus and
        /// redraws, because handles are drawn, and MouseMove acts, only while it has focus. A later
        /// click picks a band by testing the handles in order 1 to 4, so where handles overlap the
        /// lower-numbered band wins.
        /// </summary>
        private void FerRp_PB_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (!this.FerRp_PB.Focused)
                {
                    this.FerRp_PB.Focus();
                    this.ReDrawFrequencyRpImg();
                    return;
                }
                // PEQSliderSliderPath is tested in handle-local coordinates. The click is shifted
                // by the handle's top-left: x is the centre index's column minus 12, y is 91 minus
                // gain times 0.45, the same spot where the 24 by 18 handle image is drawn. At gain
                // 0 the handle spans y 91 to 109, centred on the 0 dB row at 100. At gain 150
                // (+15.0 dB) its centre is at 32.5, which is 100 minus 15 times 4.5.
                if (this.pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 0]] - 12)), (float)(e.Y - (91f - (this.pMainForm.EqFiltrGain[this.ConID, 0] * 0.45f)))))
                {
                    // Left-button hit on band 1 sets mode 1. UpDateChFilterData(1) caches the
                    // other bands and draws band 1 with its highlighted handle. The SizeAll cursor
                    // stays until MouseUp.
                    this.FilterResponseSet = 1;
                    this.FilterResponseSet1 = 1;
                    this.UpDateChFilterData(this.FilterResponseSet);
                    this.Cursor = Cursors.SizeAll;
                    return;
                }
                // Band 2 handle, same test with array index 1; mode 2.
                if (this.pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 1]] - 12)), (float)(e.Y - (91f - (this.pMainForm.EqFiltrGain[this.ConID, 1] * 0.45f)))))
                {
                    this.FilterResponseSet = 2;
                    this.FilterResponseSet1 = 2;
                    this.UpDateChFilterData(this.FilterResponseSet);
                    this.Cursor = Cursors.SizeAll;
                    return;
                }
                // Band 3 handle, array index 2; mode 3.
                if (this.pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 2]] - 12)), (float)(e.Y - (91f - (this.pMainForm.EqFiltrGain[this.ConID, 2] * 0.45f)))))
                {
                    this.FilterResponseSet = 3;
                    this.FilterResponseSet1 = 3;
                    this.UpDateChFilterData(this.FilterResponseSet);
                    this.Cursor = Cursors.SizeAll;
                    return;
                }
                // Band 4 handle, array index 3; mode 4.
                if (this.pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 3]] - 12)), (float)(e.Y - (91f - (this.pMainForm.EqFiltrGain[this.ConID, 3] * 0.45f)))))
                {
                    this.FilterResponseSet = 4;
                    this.FilterResponseSet1 = 4;
                    this.UpDateChFilterData(this.FilterResponseSet);
                    this.Cursor = Cursors.SizeAll;
                    return;
                }
                // A click on empty graph clears any mode and calls UpDateChFilterData(0). That
                // redraws all bands with no highlighted handle and leaves LastTimeChangeFilterNum
                // at 0, so the next band edit rebuilds the cache.
                this.FilterResponseSet = 0;
                this.FilterResponseSet1 = 0;
                this.Cursor = Cursors.Default;
                this.UpDateChFilterData(this.FilterResponseSet);
            }
            else if (e.Button == MouseButtons.Right)
            {
                // The right button follows the same focus rule and hit order as the left, but
                // starts a Q drag.
                if (!this.FerRp_PB.Focused)
                {
                    this.FerRp_PB.Focus();
                    this.ReDrawFrequencyRpImg();
                    return;
                }
                if (this.pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 0]] - 12)), (float)(e.Y - (91f - (this.pMainForm.EqFiltrGain[this.ConID, 0] * 0.45f)))))
                {
                    // Modes 7 to 10 are Q drags for bands 1 to 4. The press x and the band's
                    // current Q index are saved so MouseMove can derive the new Q from horizontal
                    // distance. The band is highlighted even when it is a shelf, but MouseMove
                    // then ignores the drag.
                    this.FilterResponseSet = 7;
                    this.FilterResponseSet1 = 1;
                    this.MoustDownX = e.X;
                    this.BackupQVal = this.pMainForm.EqFiltrQ[this.ConID, 0];
                    this.UpDateChFilterData(1);
                    this.Cursor = Cursors.SizeWE;
                }
                else if (this.pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 1]] - 12)), (float)(e.Y - (91f - (this.pMainForm.EqFiltrGain[this.ConID, 1] * 0.45f)))))
                {
                    this.FilterResponseSet = 8;
                    this.FilterResponseSet1 = 2;
                    this.MoustDownX = e.X;
                    this.BackupQVal = this.pMainForm.EqFiltrQ[this.ConID, 1];
                    this.UpDateChFilterData(2);
                    this.Cursor = Cursors.SizeWE;
                }
                else if (this.pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 2]] - 12)), (float)(e.Y - (91f - (this.pMainForm.EqFiltrGain[this.ConID, 2] * 0.45f)))))
                {
                    this.FilterResponseSet = 9;
                    this.FilterResponseSet1 = 3;
                    this.MoustDownX = e.X;
                    this.BackupQVal = this.pMainForm.EqFiltrQ[this.ConID, 2];
                    this.UpDateChFilterData(3);
                    this.Cursor = Cursors.SizeWE;
                }
                else if (this.pMainForm.PEQSliderSliderPath.IsVisible((float)(e.X - (this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 3]] - 12)), (float)(e.Y - (91f - (this.pMainForm.EqFiltrGain[this.ConID, 3] * 0.45f)))))
                {
                    this.FilterResponseSet = 10;
                    this.FilterResponseSet1 = 4;
                    this.MoustDownX = e.X;
                    this.BackupQVal = this.pMainForm.EqFiltrQ[this.ConID, 3];
                    this.UpDateChFilterData(4);
                    this.Cursor = Cursors.SizeWE;
                }
                else
                {
                    // A right click that misses every handle clears the mode and redraws all bands
                    // unhighlighted, as the left-button miss does.
                    this.FilterResponseSet = 0;
                    this.FilterResponseSet1 = 0;
                    this.Cursor = Cursors.Default;
                    this.UpDateChFilterData(this.FilterResponseSet);
                }
            }
        }

        /// <summary>
        /// Applies the active drag while the pointer moves over the focused graph. The pointer is
        /// first turned into a centre index and a gain in tenths, both clamped to the plot area.
        /// The mode then picks the band and whether those values or the horizontal offset for Q are
        /// used. Buttons are not checked here: the mode set in MouseDown and cleared in MouseUp
        /// decides everything, and mode 0 changes nothing.
        /// </summary>
        private void FerRp_PB_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.FerRp_PB.Focused)
            {
                short gainVal;
                byte ferIndex;
                // Plot columns start at x 10 and span 625 points. An x of 10 or less pins the
                // index to 0, and an x of 0x27b (635) or more pins it to 0xf3 (243), the top of
                // the range. Between those, PEQFerRpImgPxToFerIndex maps column x minus 10.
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
                    ferIndex = this.pMainForm.PEQFerRpImgPxToFerIndex[e.X - 10];
                }
                // Gain uses the plot scale of 4.5 px per dB with 0 dB at y 100, so tenths = (100 -
                // y) / 0.45, written as times 2.222222. For y 55, 45 times 2.222222 gives 100,
                // i.e. +10.0 dB. A y of 32 or less pins to 150 (+15.0 dB), and 235 or more pins to
                // -300 (-30.0 dB). A y of 234 gives -297.8, which truncates to -297.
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
                    gainVal = (short)((100f - e.Y) * 2.222222f);
                }
                // Band 1 drag. High shelves (codes 3 and 4) keep the centre at 0xb7 (183) or
                // above, and low shelves (codes 1 and 2) keep it at 160 or below. Both shelf kinds
                // keep gain at -150 (-15.0 dB) or above, while a parametric band keeps the full
                // -300..150 range.
                if (this.FilterResponseSet == 1)
                {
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
                        if (ferIndex > 160)
                        {
                            ferIndex = 160;
                        }
                        if (gainVal < -150)
                        {
                            gainVal = -150;
                        }
                    }
                    // Writes and sends only when the index or gain actually changed. Many mouse
                    // moves land on the same index and tenths value; skipping them avoids repeated
                    // device updates and redraws.
                    if ((this.pMainForm.EqFiltrFo[this.ConID, 0] != ferIndex) || (this.pMainForm.EqFiltrGain[this.ConID, 0] != gainVal))
                    {
                        this.pMainForm.EqFiltrFo[this.ConID, 0] = ferIndex;
                        this.pMainForm.EqFiltrGain[this.ConID, 0] = gainVal;
                        this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)0);
                        this.UpDateChFilterData(1);
                        this.UpdateTextUI();
                    }
                }
                else if (this.FilterResponseSet == 2)
                {
                    // Band 2 drag, with the same shelf limits and change check on array index 1.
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
                        this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)1);
                        this.UpDateChFilterData(2);
                        this.UpdateTextUI();
                    }
                }
                else if (this.FilterResponseSet == 3)
                {
                    // Band 3 drag, same limits on array index 2.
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
                        this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)2);
                        this.UpDateChFilterData(3);
                        this.UpdateTextUI();
                    }
                }
                else if (this.FilterResponseSet == 4)
                {
                    // Band 4 drag, same limits on array index 3.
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
                        this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)3);
                        this.UpDateChFilterData(4);
                        this.UpdateTextUI();
                    }
                }
                else if (this.FilterResponseSet == 7)
                {
                    // Q drag applies only to parametric bands. For a shelf the mode stays set, but
                    // every move returns here with nothing changed.
                    if (this.pMainForm.EqFiltrTyp[this.ConID, 0] != 0)
                    {
                        return;
                    }
                    // Each 10 px of horizontal travel moves the Q index by one step, truncated
                    // toward zero. From a saved index 40, moving 37 px right gives 3.7, so 43;
                    // moving 25 px left gives -2.5, so 38. The result is clamped to 0..0x4e (78),
                    // the width bar's range.
                    this.TempDragQVal = this.BackupQVal + ((int)((e.X - this.MoustDownX) * 0.1f));
                    if (this.TempDragQVal < 0)
                    {
                        this.TempDragQVal = 0;
                    }
                    else if (this.TempDragQVal > 0x4e)
                    {
                        this.TempDragQVal = 0x4e;
                    }
                    // As with centre and gain, the device and graph are updated only when the Q
                    // index actually changes.
                    if (this.pMainForm.EqFiltrQ[this.ConID, 0] != this.TempDragQVal)
                    {
                        this.pMainForm.EqFiltrQ[this.ConID, 0] = (byte)this.TempDragQVal;
                        this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)0);
                        this.UpDateChFilterData(1);
                        this.UpdateTextUI();
                    }
                }
                else if (this.FilterResponseSet == 8)
                {
                    // Bands 2 to 4 repeat the band 1 Q drag on their own array index. BackupQVal
                    // and MoustDownX belong to whichever band MouseDown picked.
                    if (this.pMainForm.EqFiltrTyp[this.ConID, 1] != 0)
                    {
                        return;
                    }
                    this.TempDragQVal = this.BackupQVal + ((int)((e.X - this.MoustDownX) * 0.1f));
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
                        this.pMainForm.EqFiltrQ[this.ConID, 1] = (byte)this.TempDragQVal;
                        this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)1);
                        this.UpDateChFilterData(2);
                        this.UpdateTextUI();
                    }
                }
                else if (this.FilterResponseSet == 9)
                {
                    if (this.pMainForm.EqFiltrTyp[this.ConID, 2] != 0)
                    {
                        return;
                    }
                    this.TempDragQVal = this.BackupQVal + ((int)((e.X - this.MoustDownX) * 0.1f));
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
                        this.pMainForm.EqFiltrQ[this.ConID, 2] = (byte)this.TempDragQVal;
                        this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)2);
                        this.UpDateChFilterData(3);
                        this.UpdateTextUI();
                    }
                }
                else if (this.FilterResponseSet == 10)
                {
                    if (this.pMainForm.EqFiltrTyp[this.ConID, 3] != 0)
                    {
                        return;
                    }
                    this.TempDragQVal = this.BackupQVal + ((int)((e.X - this.MoustDownX) * 0.1f));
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
                        this.pMainForm.EqFiltrQ[this.ConID, 3] = (byte)this.TempDragQVal;
                        this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)3);
                        this.UpDateChFilterData(4);
                        this.UpdateTextUI();
                    }
                }
            }
        }

        /// <summary>
        /// Ends any drag by setting the mode back to 0, so MouseMove ignores further movement.
        /// Nothing is redrawn here, so the last highlighted handle stays until the next redraw.
        /// </summary>
        private void FerRp_PB_MouseUp(object sender, MouseEventArgs e)
        {
            this.FilterResponseSet = 0;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Asks for confirmation in the language chosen by LangFg, then zeroes the gain of all four
        /// bands. Type, centre and Q are kept, so each band returns in place when its gain is
        /// raised again.
        /// </summary>
        private void Flatten_BT_Click(object sender, EventArgs e)
        {
            string message = "Flatten all PEQ Filters?";
            string caption = "Flatten PEQ";
            if (this.pMainForm.LangFg == 1)
            {
                message = "所有参量均衡设置为平直？";
                caption = "参量均衡平直";
            }
            if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.pMainForm.EqFiltrGain[this.ConID, 0] = 0;
                this.pMainForm.EqFiltrGain[this.ConID, 1] = 0;
                this.pMainForm.EqFiltrGain[this.ConID, 2] = 0;
                this.pMainForm.EqFiltrGain[this.ConID, 3] = 0;
                // One device update with arguments (2, 3) covers the whole flatten. UpdateUI then
                // redraws the graph and resyncs the boxes and bars.
                this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)2, (byte)3);
                this.UpdateUI();
            }
        }

        /// <summary>
        /// Clears this channel's entry in MainForm's OpenPEQFg when the window closes.
        /// </summary>
        private void Form4bPEQ_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.pMainForm.OpenPEQFg[this.ConID] = false;
        }

        /// <summary>
        /// Paints the form background as a 45 degree grey gradient. It then draws the four band
        /// marker images below the graph at x 0x5f, 0xc9, 0x133 and 0x19d, which are 106 px apart
        /// like the band columns of combo and text boxes. The brush is created per paint and
        /// disposed at the end.
        /// </summary>
        private void Form4bPEQ_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, base.Width, base.Height);
            LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(0xa6, 0xa6, 0xa8), Color.FromArgb(0xba, 0xbc, 0xb9), 45f);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.FillRectangle(brush, rect);
            e.Graphics.DrawImage(this.pMainForm.Img_FRPeq1Bar_b, 0x5f, 0x15d, 0x18, 0x12);
            e.Graphics.DrawImage(this.pMainForm.Img_FRPeq2Bar_b, 0xc9, 0x15d, 0x18, 0x12);
            e.Graphics.DrawImage(this.pMainForm.Img_FRPeq3Bar_b, 0x133, 0x15d, 0x18, 0x12);
            e.Graphics.DrawImage(this.pMainForm.Img_FRPeq4Bar_b, 0x19d, 0x15d, 0x18, 0x12);
            brush.Dispose();
        }

        /// <summary>
        /// Computes one band's response at every plot column and builds its filled shape. The type
        /// picks the coefficient routine: 0 PeakFilter with the given Q; 1 and 2 LowShelfFilter; 3
        /// and 4 HighShelfFilter, with slope argument 6.0 or 12.0. For each column, the gain in dB
        /// at PEQFerRpImgPxToFer[column] becomes a point at x = column plus XCoorOffset and y =
        /// ZeroCoor minus gain times dBStep. A type outside 0..4 leaves the path and arrays
        /// untouched.
        /// </summary>
        private void GetPEQFilterFerResponse(GraphicsPath TrgPath, PointF[] TrgCalPoint, int GetPEQType, int GetPEQFerIndex, double GetPEQQ, double GetPEQGain, double[] TrgChAllResponseData, double[] SourChAllResponseData, float ZeroCoor, float dBStep, int ImagePx_X, float XCoorOffset, bool ClosePath, bool AddAllDataFg)
        {
            int index = 0;
            float x = 0f;
            // Six coefficient slots are filled by the chosen filter routine and then read by
            // GetGain for each column.
            double[] outCoefficient = new double[6];
            if (GetPEQType == 0)
            {
                // The peak centre is not read from PEQFilterFreData as the shelves' is. The index
                // is mapped to its plot column and back to that column's frequency. The peak
                // therefore falls on the point plotted at x = PEQFerRpImgFilterIndexToPx of the
                // index, the same x as the centre of its handle.
                this.pMainForm.PeakFilter(outCoefficient, this.pMainForm.PEQFerRpImgPxToFer[this.pMainForm.PEQFerRpImgFilterIndexToPx[GetPEQFerIndex] - 10], GetPEQGain, GetPEQQ);
                for (index = 0; index < ImagePx_X; index++)
                {
                    x = this.pMainForm.GetGain(outCoefficient, this.pMainForm.PEQFerRpImgPxToFer[index]);
                    TrgCalPoint[index].X = index + XCoorOffset;
                    TrgCalPoint[index].Y = ZeroCoor - (x * dBStep);
                    // Target and source may be the same array, as in
                    // UpdateAllFilterFerResponseData, which makes this an in-place running sum.
                    // UpDateChFilterData's second phase passes different arrays, so the cached sum
                    // stays unchanged.
                    if (AddAllDataFg)
                    {
                        TrgChAllResponseData[index] = SourChAllResponseData[index] + x;
                    }
                }
                // The path is reset before rebuilding, so no shape from an earlier call remains in
                // it.
                TrgPath.Reset();
                TrgPath.AddCurve(TrgCalPoint);
                // The edge segments join the curve's end points to the zero line at the right and
                // left plot edges. CloseFigure then yields a region bounded by the curve and the 0
                // dB line, and FillPath shades boosts above it and cuts below. Where an end
                // already sits on the zero line, its optional joining segment is skipped.
                if (TrgCalPoint[ImagePx_X - 1].Y != ZeroCoor)
                {
                    TrgPath.AddLine(ImagePx_X - 1 + XCoorOffset, ZeroCoor, ImagePx_X - 1 + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y);
                }
                TrgPath.AddLine(ImagePx_X - 1 + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y, ImagePx_X - 1 + XCoorOffset, ZeroCoor);
                if (TrgCalPoint[0].Y != ZeroCoor)
                {
                    TrgPath.AddLine(XCoorOffset, ZeroCoor, XCoorOffset, TrgCalPoint[0].Y);
                }
                TrgPath.CloseFigure();
            }
            else if (GetPEQType == 2)
            {
                this.pMainForm.LowShelfFilter(outCoefficient, this.pMainForm.PEQFilterFreData[GetPEQFerIndex], GetPEQGain, 12.0);
                for (index = 0; index < ImagePx_X; index++)
                {
                    x = this.pMainForm.GetGain(outCoefficient, this.pMainForm.PEQFerRpImgPxToFer[index]);
                    TrgCalPoint[index].X = index + XCoorOffset;
                    TrgCalPoint[index].Y = ZeroCoor - (x * dBStep);
                    if (AddAllDataFg)
                    {
                        TrgChAllResponseData[index] = SourChAllResponseData[index] + x;
                    }
                }
                TrgPath.Reset();
                TrgPath.AddCurve(TrgCalPoint);
                if (TrgCalPoint[ImagePx_X - 1].Y != ZeroCoor)
                {
                    TrgPath.AddLine(ImagePx_X - 1 + XCoorOffset, ZeroCoor, ImagePx_X - 1 + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y);
                }
                TrgPath.AddLine(ImagePx_X - 1 + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y, ImagePx_X - 1 + XCoorOffset, ZeroCoor);
                if (TrgCalPoint[0].Y != ZeroCoor)
                {
                    TrgPath.AddLine(XCoorOffset, ZeroCoor, XCoorOffset, TrgCalPoint[0].Y);
                }
                TrgPath.CloseFigure();
            }
            else if (GetPEQType == 4)
            {
                this.pMainForm.HighShelfFilter(outCoefficient, this.pMainForm.PEQFilterFreData[GetPEQFerIndex], GetPEQGain, 12.0);
                for (index = 0; index < ImagePx_X; index++)
                {
                    x = this.pMainForm.GetGain(outCoefficient, this.pMainForm.PEQFerRpImgPxToFer[index]);
                    TrgCalPoint[index].X = index + XCoorOffset;
                    TrgCalPoint[index].Y = ZeroCoor - (x * dBStep);
                    if (AddAllDataFg)
                    {
                        TrgChAllResponseData[index] = SourChAllResponseData[index] + x;
                    }
                }
                TrgPath.Reset();
                TrgPath.AddCurve(TrgCalPoint);
                if (TrgCalPoint[ImagePx_X - 1].Y != ZeroCoor)
                {
                    TrgPath.AddLine(ImagePx_X - 1 + XCoorOffset, ZeroCoor, ImagePx_X - 1 + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y);
                }
                TrgPath.AddLine(ImagePx_X - 1 + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y, ImagePx_X - 1 + XCoorOffset, ZeroCoor);
                if (TrgCalPoint[0].Y != ZeroCoor)
                {
                    TrgPath.AddLine(XCoorOffset, ZeroCoor, XCoorOffset, TrgCalPoint[0].Y);
                }
                TrgPath.CloseFigure();
            }
            else if (GetPEQType == 1)
            {
                this.pMainForm.LowShelfFilter(outCoefficient, this.pMainForm.PEQFilterFreData[GetPEQFerIndex], GetPEQGain, 6.0);
                for (index = 0; index < ImagePx_X; index++)
                {
                    x = this.pMainForm.GetGain(outCoefficient, this.pMainForm.PEQFerRpImgPxToFer[index]);
                    TrgCalPoint[index].X = index + XCoorOffset;
                    TrgCalPoint[index].Y = ZeroCoor - (x * dBStep);
                    if (AddAllDataFg)
                    {
                        TrgChAllResponseData[index] = SourChAllResponseData[index] + x;
                    }
                }
                TrgPath.Reset();
                TrgPath.AddCurve(TrgCalPoint);
                if (TrgCalPoint[ImagePx_X - 1].Y != ZeroCoor)
                {
                    TrgPath.AddLine(ImagePx_X - 1 + XCoorOffset, ZeroCoor, ImagePx_X - 1 + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y);
                }
                TrgPath.AddLine(ImagePx_X - 1 + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y, ImagePx_X - 1 + XCoorOffset, ZeroCoor);
                if (TrgCalPoint[0].Y != ZeroCoor)
                {
                    TrgPath.AddLine(XCoorOffset, ZeroCoor, XCoorOffset, TrgCalPoint[0].Y);
                }
                TrgPath.CloseFigure();
            }
            else if (GetPEQType == 3)
            {
                this.pMainForm.HighShelfFilter(outCoefficient, this.pMainForm.PEQFilterFreData[GetPEQFerIndex], GetPEQGain, 6.0);
                for (index = 0; index < ImagePx_X; index++)
                {
                    x = this.pMainForm.GetGain(outCoefficient, this.pMainForm.PEQFerRpImgPxToFer[index]);
                    TrgCalPoint[index].X = index + XCoorOffset;
                    TrgCalPoint[index].Y = ZeroCoor - (x * dBStep);
                    if (AddAllDataFg)
                    {
                        TrgChAllResponseData[index] = SourChAllResponseData[index] + x;
                    }
                }
                TrgPath.Reset();
                TrgPath.AddCurve(TrgCalPoint);
                if (TrgCalPoint[ImagePx_X - 1].Y != ZeroCoor)
                {
                    TrgPath.AddLine(ImagePx_X - 1 + XCoorOffset, ZeroCoor, ImagePx_X - 1 + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y);
                }
                TrgPath.AddLine(ImagePx_X - 1 + XCoorOffset, TrgCalPoint[ImagePx_X - 1].Y, ImagePx_X - 1 + XCoorOffset, ZeroCoor);
                if (TrgCalPoint[0].Y != ZeroCoor)
                {
                    TrgPath.AddLine(XCoorOffset, ZeroCoor, XCoorOffset, TrgCalPoint[0].Y);
                }
                TrgPath.CloseFigure();
            }
        }

        /// <summary>
        /// Builds the controls. Several settings must stay in step with the code. Combo items are
        /// listed in type-code order. Centre bars run 0..243, gain bars -150..300 and width bars
        /// 0..78, all with LargeChange 1, so Maximum is reachable. Bp_CB and both radio buttons
        /// have AutoCheck off, so only UpdateTextUI sets their state. The 690 by 305 PictureBox
        /// shows the 690 by 300 image and carries the three mouse handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.Bp_CB = new System.Windows.Forms.CheckBox();
            this.Flatten_BT = new System.Windows.Forms.Button();
            this.PEQ_Label = new System.Windows.Forms.Label();
            this.FerRp_PB = new System.Windows.Forms.PictureBox();
            this.tb_PEQBW4 = new System.Windows.Forms.TextBox();
            this.tb_PEQBW3 = new System.Windows.Forms.TextBox();
            this.tb_PEQBW2 = new System.Windows.Forms.TextBox();
            this.tb_PEQBW1 = new System.Windows.Forms.TextBox();
            this.tb_PEQGain4 = new System.Windows.Forms.TextBox();
            this.tb_PEQGain3 = new System.Windows.Forms.TextBox();
            this.tb_PEQGain2 = new System.Windows.Forms.TextBox();
            this.tb_PEQGain1 = new System.Windows.Forms.TextBox();
            this.tb_PEQFer4 = new System.Windows.Forms.TextBox();
            this.tb_PEQFer3 = new System.Windows.Forms.TextBox();
            this.tb_PEQFer2 = new System.Windows.Forms.TextBox();
            this.tb_PEQFer1 = new System.Windows.Forms.TextBox();
            this.cb_PEQT_4 = new System.Windows.Forms.ComboBox();
            this.cb_PEQT_3 = new System.Windows.Forms.ComboBox();
            this.cb_PEQT_2 = new System.Windows.Forms.ComboBox();
            this.cb_PEQT_1 = new System.Windows.Forms.ComboBox();
            this.PEQFer1_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQFer2_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQFer3_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQFer4_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQGain1_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQGain2_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQGain3_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQGain4_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQWidth1_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQWidth2_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQWidth3_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQWidth4_vsb = new System.Windows.Forms.VScrollBar();
            this.Width_Label = new System.Windows.Forms.Label();
            this.Type_Label = new System.Windows.Forms.Label();
            this.Gain_Label = new System.Windows.Forms.Label();
            this.Fer_Label = new System.Windows.Forms.Label();
            this.SetShowQ = new System.Windows.Forms.RadioButton();
            this.SetShowBW = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.FerRp_PB)).BeginInit();
            this.SuspendLayout();
            // 
            // Bp_CB
            // 
            this.Bp_CB.Appearance = System.Windows.Forms.Appearance.Button;
            this.Bp_CB.AutoCheck = false;
            this.Bp_CB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Bp_CB.Location = new System.Drawing.Point(609, 17);
            this.Bp_CB.Name = "Bp_CB";
            this.Bp_CB.Size = new System.Drawing.Size(62, 22);
            this.Bp_CB.TabIndex = 20;
            this.Bp_CB.Text = "Bypass";
            this.Bp_CB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Bp_CB.UseVisualStyleBackColor = true;
            this.Bp_CB.Click += new System.EventHandler(this.Bp_CB_Click);
            // 
            // Flatten_BT
            // 
            this.Flatten_BT.Location = new System.Drawing.Point(518, 17);
            this.Flatten_BT.Name = "Flatten_BT";
            this.Flatten_BT.Size = new System.Drawing.Size(78, 22);
            this.Flatten_BT.TabIndex = 21;
            this.Flatten_BT.Text = "Flatten";
            this.Flatten_BT.UseVisualStyleBackColor = true;
            this.Flatten_BT.Click += new System.EventHandler(this.Flatten_BT_Click);
            // 
            // PEQ_Label
            // 
            this.PEQ_Label.AutoSize = true;
            this.PEQ_Label.BackColor = System.Drawing.Color.Transparent;
            this.PEQ_Label.Font = new System.Drawing.Font("Calibri", 16.75F, System.Drawing.FontStyle.Bold);
            this.PEQ_Label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.PEQ_Label.Location = new System.Drawing.Point(239, 9);
            this.PEQ_Label.Name = "PEQ_Label";
            this.PEQ_Label.Size = new System.Drawing.Size(148, 28);
            this.PEQ_Label.TabIndex = 22;
            this.PEQ_Label.Text = "Parametric EQ";
            // 
            // FerRp_PB
            // 
            this.FerRp_PB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FerRp_PB.Location = new System.Drawing.Point(2, 42);
            this.FerRp_PB.Name = "FerRp_PB";
            this.FerRp_PB.Size = new System.Drawing.Size(690, 305);
            this.FerRp_PB.TabIndex = 23;
            this.FerRp_PB.TabStop = false;
            this.FerRp_PB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FerRp_PB_MouseDown);
            this.FerRp_PB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FerRp_PB_MouseMove);
            this.FerRp_PB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FerRp_PB_MouseUp);
            // 
            // tb_PEQBW4
            // 
            this.tb_PEQBW4.Location = new System.Drawing.Point(377, 446);
            this.tb_PEQBW4.MaxLength = 15;
            this.tb_PEQBW4.Multiline = true;
            this.tb_PEQBW4.Name = "tb_PEQBW4";
            this.tb_PEQBW4.Size = new System.Drawing.Size(86, 23);
            this.tb_PEQBW4.TabIndex = 56;
            this.tb_PEQBW4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_PEQBW4_KeyDown);
            this.tb_PEQBW4.Leave += new System.EventHandler(this.tb_PEQBW4_Leave);
            this.tb_PEQBW4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_PEQBW4_MouseDoubleClick);
            // 
            // tb_PEQBW3
            // 
            this.tb_PEQBW3.Location = new System.Drawing.Point(271, 446);
            this.tb_PEQBW3.MaxLength = 15;
            this.tb_PEQBW3.Multiline = true;
            this.tb_PEQBW3.Name = "tb_PEQBW3";
            this.tb_PEQBW3.Size = new System.Drawing.Size(86, 23);
            this.tb_PEQBW3.TabIndex = 55;
            this.tb_PEQBW3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_PEQBW3_KeyDown);
            this.tb_PEQBW3.Leave += new System.EventHandler(this.tb_PEQBW3_Leave);
            this.tb_PEQBW3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_PEQBW3_MouseDoubleClick);
            // 
            // tb_PEQBW2
            // 
            this.tb_PEQBW2.Location = new System.Drawing.Point(165, 446);
            this.tb_PEQBW2.MaxLength = 15;
            this.tb_PEQBW2.Multiline = true;
            this.tb_PEQBW2.Name = "tb_PEQBW2";
            this.tb_PEQBW2.Size = new System.Drawing.Size(86, 23);
            this.tb_PEQBW2.TabIndex = 54;
            this.tb_PEQBW2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_PEQBW2_KeyDown);
            this.tb_PEQBW2.Leave += new System.EventHandler(this.tb_PEQBW2_Leave);
            this.tb_PEQBW2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_PEQBW2_MouseDoubleClick);
            // 
            // tb_PEQBW1
            // 
            this.tb_PEQBW1.Location = new System.Drawing.Point(59, 446);
            this.tb_PEQBW1.MaxLength = 15;
            this.tb_PEQBW1.Multiline = true;
            this.tb_PEQBW1.Name = "tb_PEQBW1";
            this.tb_PEQBW1.Size = new System.Drawing.Size(86, 23);
            this.tb_PEQBW1.TabIndex = 53;
            this.tb_PEQBW1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_PEQBW1_KeyDown);
            this.tb_PEQBW1.Leave += new System.EventHandler(this.tb_PEQBW1_Leave);
            this.tb_PEQBW1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_PEQBW1_MouseDoubleClick);
            // 
            // tb_PEQGain4
            // 
            this.tb_PEQGain4.Location = new System.Drawing.Point(377, 419);
            this.tb_PEQGain4.MaxLength = 15;
            this.tb_PEQGain4.Multiline = true;
            this.tb_PEQGain4.Name = "tb_PEQGain4";
            this.tb_PEQGain4.Size = new System.Drawing.Size(86, 23);
            this.tb_PEQGain4.TabIndex = 50;
            this.tb_PEQGain4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_PEQGain4_KeyDown);
            this.tb_PEQGain4.Leave += new System.EventHandler(this.tb_PEQGain4_Leave);
            this.tb_PEQGain4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_PEQGain4_MouseDoubleClick);
            // 
            // tb_PEQGain3
            // 
            this.tb_PEQGain3.Location = new System.Drawing.Point(271, 419);
            this.tb_PEQGain3.MaxLength = 15;
            this.tb_PEQGain3.Multiline = true;
            this.tb_PEQGain3.Name = "tb_PEQGain3";
            this.tb_PEQGain3.Size = new System.Drawing.Size(86, 23);
            this.tb_PEQGain3.TabIndex = 49;
            this.tb_PEQGain3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_PEQGain3_KeyDown);
            this.tb_PEQGain3.Leave += new System.EventHandler(this.tb_PEQGain3_Leave);
            this.tb_PEQGain3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_PEQGain3_MouseDoubleClick);
            // 
            // tb_PEQGain2
            // 
            this.tb_PEQGain2.Location = new System.Drawing.Point(165, 419);
            this.tb_PEQGain2.MaxLength = 15;
            this.tb_PEQGain2.Multiline = true;
            this.tb_PEQGain2.Name = "tb_PEQGain2";
            this.tb_PEQGain2.Size = new System.Drawing.Size(86, 23);
            this.tb_PEQGain2.TabIndex = 48;
            this.tb_PEQGain2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_PEQGain2_KeyDown);
            this.tb_PEQGain2.Leave += new System.EventHandler(this.tb_PEQGain2_Leave);
            this.tb_PEQGain2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_PEQGain2_MouseDoubleClick);
            // 
            // tb_PEQGain1
            // 
            this.tb_PEQGain1.Location = new System.Drawing.Point(59, 419);
            this.tb_PEQGain1.MaxLength = 15;
            this.tb_PEQGain1.Multiline = true;
            this.tb_PEQGain1.Name = "tb_PEQGain1";
            this.tb_PEQGain1.Size = new System.Drawing.Size(86, 23);
            this.tb_PEQGain1.TabIndex = 47;
            this.tb_PEQGain1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_PEQGain1_KeyDown);
            this.tb_PEQGain1.Leave += new System.EventHandler(this.tb_PEQGain1_Leave);
            this.tb_PEQGain1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_PEQGain1_MouseDoubleClick);
            // 
            // tb_PEQFer4
            // 
            this.tb_PEQFer4.Location = new System.Drawing.Point(377, 392);
            this.tb_PEQFer4.MaxLength = 15;
            this.tb_PEQFer4.Multiline = true;
            this.tb_PEQFer4.Name = "tb_PEQFer4";
            this.tb_PEQFer4.Size = new System.Drawing.Size(86, 23);
            this.tb_PEQFer4.TabIndex = 35;
            this.tb_PEQFer4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_PEQFer4_KeyDown);
            this.tb_PEQFer4.Leave += new System.EventHandler(this.tb_PEQFer4_Leave);
            this.tb_PEQFer4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_PEQFer4_MouseDoubleClick);
            // 
            // tb_PEQFer3
            // 
            this.tb_PEQFer3.Location = new System.Drawing.Point(271, 392);
            this.tb_PEQFer3.MaxLength = 15;
            this.tb_PEQFer3.Multiline = true;
            this.tb_PEQFer3.Name = "tb_PEQFer3";
            this.tb_PEQFer3.Size = new System.Drawing.Size(86, 23);
            this.tb_PEQFer3.TabIndex = 40;
            this.tb_PEQFer3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_PEQFer3_KeyDown);
            this.tb_PEQFer3.Leave += new System.EventHandler(this.tb_PEQFer3_Leave);
            this.tb_PEQFer3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_PEQFer3_MouseDoubleClick);
            // 
            // tb_PEQFer2
            // 
            this.tb_PEQFer2.Location = new System.Drawing.Point(165, 392);
            this.tb_PEQFer2.MaxLength = 15;
            this.tb_PEQFer2.Multiline = true;
            this.tb_PEQFer2.Name = "tb_PEQFer2";
            this.tb_PEQFer2.Size = new System.Drawing.Size(86, 23);
            this.tb_PEQFer2.TabIndex = 39;
            this.tb_PEQFer2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_PEQFer2_KeyDown);
            this.tb_PEQFer2.Leave += new System.EventHandler(this.tb_PEQFer2_Leave);
            this.tb_PEQFer2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_PEQFer2_MouseDoubleClick);
            // 
            // tb_PEQFer1
            // 
            this.tb_PEQFer1.Location = new System.Drawing.Point(59, 392);
            this.tb_PEQFer1.MaxLength = 15;
            this.tb_PEQFer1.Multiline = true;
            this.tb_PEQFer1.Name = "tb_PEQFer1";
            this.tb_PEQFer1.Size = new System.Drawing.Size(86, 23);
            this.tb_PEQFer1.TabIndex = 38;
            this.tb_PEQFer1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_PEQFer1_KeyDown);
            this.tb_PEQFer1.Leave += new System.EventHandler(this.tb_PEQFer1_Leave);
            this.tb_PEQFer1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_PEQFer1_MouseDoubleClick);
            // 
            // cb_PEQT_4
            // 
            this.cb_PEQT_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_PEQT_4.DropDownWidth = 80;
            this.cb_PEQT_4.FormattingEnabled = true;
            this.cb_PEQT_4.Items.AddRange(new object[] {
            "Parametric",
            "L-Shelf 6 dB",
            "L-Shelf 12 dB",
            "H-Shelf 6 dB",
            "H-Shelf 12 dB"});
            this.cb_PEQT_4.Location = new System.Drawing.Point(377, 367);
            this.cb_PEQT_4.Name = "cb_PEQT_4";
            this.cb_PEQT_4.Size = new System.Drawing.Size(100, 20);
            this.cb_PEQT_4.TabIndex = 29;
            this.cb_PEQT_4.SelectedIndexChanged += new System.EventHandler(this.cb_PEQT_4_SelectedIndexChanged);
            // 
            // cb_PEQT_3
            // 
            this.cb_PEQT_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_PEQT_3.DropDownWidth = 80;
            this.cb_PEQT_3.FormattingEnabled = true;
            this.cb_PEQT_3.Items.AddRange(new object[] {
            "Parametric",
            "L-Shelf 6 dB",
            "L-Shelf 12 dB",
            "H-Shelf 6 dB",
            "H-Shelf 12 dB"});
            this.cb_PEQT_3.Location = new System.Drawing.Point(271, 367);
            this.cb_PEQT_3.Name = "cb_PEQT_3";
            this.cb_PEQT_3.Size = new System.Drawing.Size(100, 20);
            this.cb_PEQT_3.TabIndex = 34;
            this.cb_PEQT_3.SelectedIndexChanged += new System.EventHandler(this.cb_PEQT_3_SelectedIndexChanged);
            // 
            // cb_PEQT_2
            // 
            this.cb_PEQT_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_PEQT_2.DropDownWidth = 80;
            this.cb_PEQT_2.FormattingEnabled = true;
            this.cb_PEQT_2.Items.AddRange(new object[] {
            "Parametric",
            "L-Shelf 6 dB",
            "L-Shelf 12 dB",
            "H-Shelf 6 dB",
            "H-Shelf 12 dB"});
            this.cb_PEQT_2.Location = new System.Drawing.Point(165, 367);
            this.cb_PEQT_2.Name = "cb_PEQT_2";
            this.cb_PEQT_2.Size = new System.Drawing.Size(100, 20);
            this.cb_PEQT_2.TabIndex = 33;
            this.cb_PEQT_2.SelectedIndexChanged += new System.EventHandler(this.cb_PEQT_2_SelectedIndexChanged);
            // 
            // cb_PEQT_1
            // 
            this.cb_PEQT_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_PEQT_1.DropDownWidth = 80;
            this.cb_PEQT_1.FormattingEnabled = true;
            this.cb_PEQT_1.Items.AddRange(new object[] {
            "Parametric",
            "L-Shelf 6 dB",
            "L-Shelf 12 dB",
            "H-Shelf 6 dB",
            "H-Shelf 12 dB"});
            this.cb_PEQT_1.Location = new System.Drawing.Point(59, 367);
            this.cb_PEQT_1.Name = "cb_PEQT_1";
            this.cb_PEQT_1.Size = new System.Drawing.Size(100, 20);
            this.cb_PEQT_1.TabIndex = 32;
            this.cb_PEQT_1.SelectedIndexChanged += new System.EventHandler(this.cb_PEQT_1_SelectedIndexChanged);
            // 
            // PEQFer1_vsb
            // 
            this.PEQFer1_vsb.LargeChange = 1;
            this.PEQFer1_vsb.Location = new System.Drawing.Point(142, 393);
            this.PEQFer1_vsb.Maximum = 243;
            this.PEQFer1_vsb.Name = "PEQFer1_vsb";
            this.PEQFer1_vsb.Size = new System.Drawing.Size(17, 22);
            this.PEQFer1_vsb.TabIndex = 71;
            this.PEQFer1_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQFer1_vsb_Scroll);
            // 
            // PEQFer2_vsb
            // 
            this.PEQFer2_vsb.LargeChange = 1;
            this.PEQFer2_vsb.Location = new System.Drawing.Point(248, 393);
            this.PEQFer2_vsb.Maximum = 243;
            this.PEQFer2_vsb.Name = "PEQFer2_vsb";
            this.PEQFer2_vsb.Size = new System.Drawing.Size(17, 22);
            this.PEQFer2_vsb.TabIndex = 71;
            this.PEQFer2_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQFer2_vsb_Scroll);
            // 
            // PEQFer3_vsb
            // 
            this.PEQFer3_vsb.LargeChange = 1;
            this.PEQFer3_vsb.Location = new System.Drawing.Point(354, 393);
            this.PEQFer3_vsb.Maximum = 243;
            this.PEQFer3_vsb.Name = "PEQFer3_vsb";
            this.PEQFer3_vsb.Size = new System.Drawing.Size(17, 22);
            this.PEQFer3_vsb.TabIndex = 71;
            this.PEQFer3_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQFer3_vsb_Scroll);
            // 
            // PEQFer4_vsb
            // 
            this.PEQFer4_vsb.LargeChange = 1;
            this.PEQFer4_vsb.Location = new System.Drawing.Point(460, 393);
            this.PEQFer4_vsb.Maximum = 243;
            this.PEQFer4_vsb.Name = "PEQFer4_vsb";
            this.PEQFer4_vsb.Size = new System.Drawing.Size(17, 22);
            this.PEQFer4_vsb.TabIndex = 71;
            this.PEQFer4_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQFer4_vsb_Scroll);
            // 
            // PEQGain1_vsb
            // 
            this.PEQGain1_vsb.LargeChange = 1;
            this.PEQGain1_vsb.Location = new System.Drawing.Point(142, 420);
            this.PEQGain1_vsb.Maximum = 300;
            this.PEQGain1_vsb.Minimum = -150;
            this.PEQGain1_vsb.Name = "PEQGain1_vsb";
            this.PEQGain1_vsb.Size = new System.Drawing.Size(17, 22);
            this.PEQGain1_vsb.TabIndex = 71;
            this.PEQGain1_vsb.Tag = "0";
            this.PEQGain1_vsb.Value = 150;
            this.PEQGain1_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQGain1_vsb_Scroll);
            // 
            // PEQGain2_vsb
            // 
            this.PEQGain2_vsb.LargeChange = 1;
            this.PEQGain2_vsb.Location = new System.Drawing.Point(248, 420);
            this.PEQGain2_vsb.Maximum = 300;
            this.PEQGain2_vsb.Minimum = -150;
            this.PEQGain2_vsb.Name = "PEQGain2_vsb";
            this.PEQGain2_vsb.Size = new System.Drawing.Size(17, 22);
            this.PEQGain2_vsb.TabIndex = 71;
            this.PEQGain2_vsb.Value = 150;
            this.PEQGain2_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQGain2_vsb_Scroll);
            // 
            // PEQGain3_vsb
            // 
            this.PEQGain3_vsb.LargeChange = 1;
            this.PEQGain3_vsb.Location = new System.Drawing.Point(354, 420);
            this.PEQGain3_vsb.Maximum = 300;
            this.PEQGain3_vsb.Minimum = -150;
            this.PEQGain3_vsb.Name = "PEQGain3_vsb";
            this.PEQGain3_vsb.Size = new System.Drawing.Size(17, 22);
            this.PEQGain3_vsb.TabIndex = 71;
            this.PEQGain3_vsb.Value = 150;
            this.PEQGain3_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQGain3_vsb_Scroll);
            // 
            // PEQGain4_vsb
            // 
            this.PEQGain4_vsb.LargeChange = 1;
            this.PEQGain4_vsb.Location = new System.Drawing.Point(460, 420);
            this.PEQGain4_vsb.Maximum = 300;
            this.PEQGain4_vsb.Minimum = -150;
            this.PEQGain4_vsb.Name = "PEQGain4_vsb";
            this.PEQGain4_vsb.Size = new System.Drawing.Size(17, 22);
            this.PEQGain4_vsb.TabIndex = 71;
            this.PEQGain4_vsb.Value = 150;
            this.PEQGain4_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQGain4_vsb_Scroll);
            // 
            // PEQWidth1_vsb
            // 
            this.PEQWidth1_vsb.LargeChange = 1;
            this.PEQWidth1_vsb.Location = new System.Drawing.Point(142, 447);
            this.PEQWidth1_vsb.Maximum = 78;
            this.PEQWidth1_vsb.Name = "PEQWidth1_vsb";
            this.PEQWidth1_vsb.Size = new System.Drawing.Size(17, 22);
            this.PEQWidth1_vsb.TabIndex = 71;
            this.PEQWidth1_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQWidth1_vsb_Scroll);
            // 
            // PEQWidth2_vsb
            // 
            this.PEQWidth2_vsb.LargeChange = 1;
            this.PEQWidth2_vsb.Location = new System.Drawing.Point(248, 447);
            this.PEQWidth2_vsb.Maximum = 78;
            this.PEQWidth2_vsb.Name = "PEQWidth2_vsb";
            this.PEQWidth2_vsb.Size = new System.Drawing.Size(17, 22);
            this.PEQWidth2_vsb.TabIndex = 71;
            this.PEQWidth2_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQWidth2_vsb_Scroll);
            // 
            // PEQWidth3_vsb
            // 
            this.PEQWidth3_vsb.LargeChange = 1;
            this.PEQWidth3_vsb.Location = new System.Drawing.Point(354, 447);
            this.PEQWidth3_vsb.Maximum = 78;
            this.PEQWidth3_vsb.Name = "PEQWidth3_vsb";
            this.PEQWidth3_vsb.Size = new System.Drawing.Size(17, 22);
            this.PEQWidth3_vsb.TabIndex = 71;
            this.PEQWidth3_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQWidth3_vsb_Scroll);
            // 
            // PEQWidth4_vsb
            // 
            this.PEQWidth4_vsb.LargeChange = 1;
            this.PEQWidth4_vsb.Location = new System.Drawing.Point(460, 447);
            this.PEQWidth4_vsb.Maximum = 78;
            this.PEQWidth4_vsb.Name = "PEQWidth4_vsb";
            this.PEQWidth4_vsb.Size = new System.Drawing.Size(17, 22);
            this.PEQWidth4_vsb.TabIndex = 71;
            this.PEQWidth4_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQWidth4_vsb_Scroll);
            // 
            // Width_Label
            // 
            this.Width_Label.AutoSize = true;
            this.Width_Label.BackColor = System.Drawing.Color.Transparent;
            this.Width_Label.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold);
            this.Width_Label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Width_Label.Location = new System.Drawing.Point(-1, 447);
            this.Width_Label.Name = "Width_Label";
            this.Width_Label.Size = new System.Drawing.Size(56, 22);
            this.Width_Label.TabIndex = 72;
            this.Width_Label.Text = "Width";
            // 
            // Type_Label
            // 
            this.Type_Label.AutoSize = true;
            this.Type_Label.BackColor = System.Drawing.Color.Transparent;
            this.Type_Label.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold);
            this.Type_Label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Type_Label.Location = new System.Drawing.Point(-1, 368);
            this.Type_Label.Name = "Type_Label";
            this.Type_Label.Size = new System.Drawing.Size(46, 22);
            this.Type_Label.TabIndex = 72;
            this.Type_Label.Text = "Type";
            // 
            // Gain_Label
            // 
            this.Gain_Label.AutoSize = true;
            this.Gain_Label.BackColor = System.Drawing.Color.Transparent;
            this.Gain_Label.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold);
            this.Gain_Label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Gain_Label.Location = new System.Drawing.Point(-1, 420);
            this.Gain_Label.Name = "Gain_Label";
            this.Gain_Label.Size = new System.Drawing.Size(44, 22);
            this.Gain_Label.TabIndex = 72;
            this.Gain_Label.Text = "Gain";
            // 
            // Fer_Label
            // 
            this.Fer_Label.AutoSize = true;
            this.Fer_Label.BackColor = System.Drawing.Color.Transparent;
            this.Fer_Label.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold);
            this.Fer_Label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Fer_Label.Location = new System.Drawing.Point(-1, 393);
            this.Fer_Label.Name = "Fer_Label";
            this.Fer_Label.Size = new System.Drawing.Size(43, 22);
            this.Fer_Label.TabIndex = 72;
            this.Fer_Label.Text = "Freq";
            // 
            // SetShowQ
            // 
            this.SetShowQ.AutoCheck = false;
            this.SetShowQ.BackColor = System.Drawing.Color.Transparent;
            this.SetShowQ.ForeColor = System.Drawing.Color.MidnightBlue;
            this.SetShowQ.Location = new System.Drawing.Point(430, 22);
            this.SetShowQ.Name = "SetShowQ";
            this.SetShowQ.Size = new System.Drawing.Size(65, 17);
            this.SetShowQ.TabIndex = 74;
            this.SetShowQ.TabStop = true;
            this.SetShowQ.Text = "Show Q";
            this.SetShowQ.UseVisualStyleBackColor = false;
            this.SetShowQ.Click += new System.EventHandler(this.SetShowQ_Click);
            // 
            // SetShowBW
            // 
            this.SetShowBW.AutoCheck = false;
            this.SetShowBW.BackColor = System.Drawing.Color.Transparent;
            this.SetShowBW.ForeColor = System.Drawing.Color.MidnightBlue;
            this.SetShowBW.Location = new System.Drawing.Point(430, 2);
            this.SetShowBW.Name = "SetShowBW";
            this.SetShowBW.Size = new System.Drawing.Size(71, 17);
            this.SetShowBW.TabIndex = 73;
            this.SetShowBW.TabStop = true;
            this.SetShowBW.Text = "Show BW";
            this.SetShowBW.UseVisualStyleBackColor = false;
            this.SetShowBW.Click += new System.EventHandler(this.SetShowBW_Click);
            // 
            // Form4bPEQ
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(694, 472);
            this.Controls.Add(this.SetShowQ);
            this.Controls.Add(this.SetShowBW);
            this.Controls.Add(this.Fer_Label);
            this.Controls.Add(this.Gain_Label);
            this.Controls.Add(this.Type_Label);
            this.Controls.Add(this.Width_Label);
            this.Controls.Add(this.PEQFer4_vsb);
            this.Controls.Add(this.PEQFer3_vsb);
            this.Controls.Add(this.PEQFer2_vsb);
            this.Controls.Add(this.PEQGain4_vsb);
            this.Controls.Add(this.PEQGain3_vsb);
            this.Controls.Add(this.PEQGain2_vsb);
            this.Controls.Add(this.PEQWidth4_vsb);
            this.Controls.Add(this.PEQWidth3_vsb);
            this.Controls.Add(this.PEQWidth2_vsb);
            this.Controls.Add(this.PEQWidth1_vsb);
            this.Controls.Add(this.PEQGain1_vsb);
            this.Controls.Add(this.PEQFer1_vsb);
            this.Controls.Add(this.tb_PEQBW4);
            this.Controls.Add(this.tb_PEQBW3);
            this.Controls.Add(this.tb_PEQBW2);
            this.Controls.Add(this.tb_PEQBW1);
            this.Controls.Add(this.tb_PEQGain4);
            this.Controls.Add(this.tb_PEQGain3);
            this.Controls.Add(this.tb_PEQGain2);
            this.Controls.Add(this.tb_PEQGain1);
            this.Controls.Add(this.tb_PEQFer4);
            this.Controls.Add(this.tb_PEQFer3);
            this.Controls.Add(this.tb_PEQFer2);
            this.Controls.Add(this.tb_PEQFer1);
            this.Controls.Add(this.cb_PEQT_4);
            this.Controls.Add(this.cb_PEQT_3);
            this.Controls.Add(this.cb_PEQT_2);
            this.Controls.Add(this.cb_PEQT_1);
            this.Controls.Add(this.FerRp_PB);
            this.Controls.Add(this.PEQ_Label);
            this.Controls.Add(this.Flatten_BT);
            this.Controls.Add(this.Bp_CB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form4bPEQ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form4bPEQ_FormClosed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form4bPEQ_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.FerRp_PB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Band 1 centre bar. The bar is inverted so its top means the highest index: Value = 243
        /// minus the centre index, so Value 107 is index 136. Shelf limits come from the Minimum or
        /// Maximum set in UpdateTextUI, not from checks here.
        /// </summary>
        private void PEQFer1_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            // Compares in bar units, so a scroll event that lands on the current value sends
            // nothing.
            if ((0xf3 - this.pMainForm.EqFiltrFo[this.ConID, 0]) != this.PEQFer1_vsb.Value)
            {
                this.pMainForm.EqFiltrFo[this.ConID, 0] = (byte)(0xf3 - this.PEQFer1_vsb.Value);
                this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)0);
                this.UpDateChFilterData(1);
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 2 centre bar, with the same inversion and change check on array index 1.
        /// </summary>
        private void PEQFer2_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if ((0xf3 - this.pMainForm.EqFiltrFo[this.ConID, 1]) != this.PEQFer2_vsb.Value)
            {
                this.pMainForm.EqFiltrFo[this.ConID, 1] = (byte)(0xf3 - this.PEQFer2_vsb.Value);
                this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)1);
                this.UpDateChFilterData(2);
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 3 centre bar, array index 2.
        /// </summary>
        private void PEQFer3_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if ((0xf3 - this.pMainForm.EqFiltrFo[this.ConID, 2]) != this.PEQFer3_vsb.Value)
            {
                this.pMainForm.EqFiltrFo[this.ConID, 2] = (byte)(0xf3 - this.PEQFer3_vsb.Value);
                this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)2);
                this.UpDateChFilterData(3);
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 4 centre bar, array index 3.
        /// </summary>
        private void PEQFer4_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if ((0xf3 - this.pMainForm.EqFiltrFo[this.ConID, 3]) != this.PEQFer4_vsb.Value)
            {
                this.pMainForm.EqFiltrFo[this.ConID, 3] = (byte)(0xf3 - this.PEQFer4_vsb.Value);
                this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)3);
                this.UpDateChFilterData(4);
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 1 gain bar, inverted by negation so the top means boost. Value -150 is +15.0 dB, 0
        /// is 0 dB and 300 is -30.0 dB. For shelves, UpdateTextUI lowers Maximum to 150, limiting
        /// the cut to -15.0 dB.
        /// </summary>
        private void PEQGain1_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.pMainForm.EqFiltrGain[this.ConID, 0] != -this.PEQGain1_vsb.Value)
            {
                this.pMainForm.EqFiltrGain[this.ConID, 0] = (short)-this.PEQGain1_vsb.Value;
                this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)0);
                this.UpDateChFilterData(1);
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 2 gain bar, same negation on array index 1.
        /// </summary>
        private void PEQGain2_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.pMainForm.EqFiltrGain[this.ConID, 1] != -this.PEQGain2_vsb.Value)
            {
                this.pMainForm.EqFiltrGain[this.ConID, 1] = (short)-this.PEQGain2_vsb.Value;
                this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)1);
                this.UpDateChFilterData(2);
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 3 gain bar, array index 2.
        /// </summary>
        private void PEQGain3_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.pMainForm.EqFiltrGain[this.ConID, 2] != -this.PEQGain3_vsb.Value)
            {
                this.pMainForm.EqFiltrGain[this.ConID, 2] = (short)-this.PEQGain3_vsb.Value;
                this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)2);
                this.UpDateChFilterData(3);
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 4 gain bar, array index 3.
        /// </summary>
        private void PEQGain4_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.pMainForm.EqFiltrGain[this.ConID, 3] != -this.PEQGain4_vsb.Value)
            {
                this.pMainForm.EqFiltrGain[this.ConID, 3] = (short)-this.PEQGain4_vsb.Value;
                this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)3);
                this.UpDateChFilterData(4);
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 1 width bar, inverted as 78 minus Value, so Value 0 is Q index 78 and Value 78 is
        /// index 0. Only a parametric band takes the new Q. For a shelf, UpdateTextUI disables the
        /// bar, and if an event still arrives, the following UpdateTextUI puts the bar back on the
        /// stored index.
        /// </summary>
        private void PEQWidth1_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.pMainForm.EqFiltrQ[this.ConID, 0] != (0x4e - this.PEQWidth1_vsb.Value))
            {
                if (this.pMainForm.EqFiltrTyp[this.ConID, 0] == 0)
                {
                    this.pMainForm.EqFiltrQ[this.ConID, 0] = (byte)(0x4e - this.PEQWidth1_vsb.Value);
                }
                this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)0);
                this.UpDateChFilterData(1);
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 2 width bar; here the device update is sent only inside the parametric check.
        /// </summary>
        private void PEQWidth2_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.pMainForm.EqFiltrQ[this.ConID, 1] != (0x4e - this.PEQWidth2_vsb.Value))
            {
                if (this.pMainForm.EqFiltrTyp[this.ConID, 1] == 0)
                {
                    this.pMainForm.EqFiltrQ[this.ConID, 1] = (byte)(0x4e - this.PEQWidth2_vsb.Value);
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)1);
                }
                this.UpDateChFilterData(2);
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 3 width bar, array index 2.
        /// </summary>
        private void PEQWidth3_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.pMainForm.EqFiltrQ[this.ConID, 2] != (0x4e - this.PEQWidth3_vsb.Value))
            {
                if (this.pMainForm.EqFiltrTyp[this.ConID, 2] == 0)
                {
                    this.pMainForm.EqFiltrQ[this.ConID, 2] = (byte)(0x4e - this.PEQWidth3_vsb.Value);
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)2);
                }
                this.UpDateChFilterData(3);
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 4 width bar, array index 3.
        /// </summary>
        private void PEQWidth4_vsb_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.pMainForm.EqFiltrQ[this.ConID, 3] != (0x4e - this.PEQWidth4_vsb.Value))
            {
                if (this.pMainForm.EqFiltrTyp[this.ConID, 3] == 0)
                {
                    this.pMainForm.EqFiltrQ[this.ConID, 3] = (byte)(0x4e - this.PEQWidth4_vsb.Value);
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)3);
                }
                this.UpDateChFilterData(4);
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Full redraw with no cache. It recomputes every band and the sum, then draws the grid,
        /// the fills of bands with nonzero gain, the summed curve and, when the graph has focus,
        /// all four handles. Setting LastTimeChangeFilterNum to 0 makes the next band edit rebuild
        /// the cache from these fresh values.
        /// </summary>
        private void ReDrawFrequencyRpImg()
        {
            this.UpdateAllFilterFerResponseData();
            Graphics graphics = Graphics.FromImage(this.ImgFrequencyRp);
            graphics.DrawImage(this.pMainForm.PEQCoordinate, 0, 0, 690, 300);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // A band at 0 gain gets no fill, although its path is still rebuilt and its zero
            // contribution still added to the sum.
            if (this.pMainForm.EqFiltrGain[this.ConID, 0] != 0)
            {
                graphics.FillPath(this.pMainForm.Filter1RoleBrush, this.PEQ1RolePath);
            }
            if (this.pMainForm.EqFiltrGain[this.ConID, 1] != 0)
            {
                graphics.FillPath(this.pMainForm.Filter2RoleBrush, this.PEQ2RolePath);
            }
            if (this.pMainForm.EqFiltrGain[this.ConID, 2] != 0)
            {
                graphics.FillPath(this.pMainForm.Filter3RoleBrush, this.PEQ3RolePath);
            }
            if (this.pMainForm.EqFiltrGain[this.ConID, 3] != 0)
            {
                graphics.FillPath(this.pMainForm.Filter4RoleBrush, this.PEQ4RolePath);
            }
            // EQFiltrEn of 1 means active. Any other value draws the curve with the bypass pen
            // plus a flat line on the 0 dB row from x 10 to 0x27b (635), the width of the plot.
            if (this.pMainForm.EQFiltrEn[this.ConID] == 1)
            {
                graphics.DrawPath(this.pMainForm.AllEQResponsePen, this.AllFilterRolePath);
            }
            else
            {
                graphics.DrawPath(this.pMainForm.AllEQBpResponsePen, this.AllFilterRolePath);
                graphics.DrawLine(this.pMainForm.AllEQResponsePen, 10, 100, 0x27b, 100);
            }
            // Handles are drawn only while the graph has focus, matching MouseDown, which spends a
            // first click on gaining focus.
            if (this.FerRp_PB.Focused)
            {
                graphics.DrawImage(this.pMainForm.Img_FRPeq1Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 0]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 0] * 0.45f)), 24f, 18f);
                graphics.DrawImage(this.pMainForm.Img_FRPeq2Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 1]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 1] * 0.45f)), 24f, 18f);
                graphics.DrawImage(this.pMainForm.Img_FRPeq3Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 2]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 2] * 0.45f)), 24f, 18f);
                graphics.DrawImage(this.pMainForm.Img_FRPeq4Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 3]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 3] * 0.45f)), 24f, 18f);
            }
            graphics.Dispose();
            this.LastTimeChangeFilterNum = 0;
            this.FerRp_PB.Image = this.ImgFrequencyRp;
        }

        /// <summary>
        /// Sets the window title and labels from LangFg: 0 for English, 1 for Chinese. Any other
        /// LangFg value changes nothing.
        /// </summary>
        public void SetLang()
        {
            if (this.pMainForm.LangFg == 0)
            {
                // Title from ConID: 0 to 3 are inputs A to D, 4 to 11 are outputs 1 to 8. Any
                // other ConID leaves the title as it was.
                switch (this.ConID)
                {
                    case 0:
                        this.Text = "Input A   4 Band PEQ";
                        break;

                    case 1:
                        this.Text = "Input B   4 Band PEQ";
                        break;

                    case 2:
                        this.Text = "Input C   4 Band PEQ";
                        break;

                    case 3:
                        this.Text = "Input D   4 Band PEQ";
                        break;

                    case 4:
                        this.Text = "Output 1   4 Band PEQ";
                        break;

                    case 5:
                        this.Text = "Output 2   4 Band PEQ";
                        break;

                    case 6:
                        this.Text = "Output 3   4 Band PEQ";
                        break;

                    case 7:
                        this.Text = "Output 4   4 Band PEQ";
                        break;

                    case 8:
                        this.Text = "Output 5   4 Band PEQ";
                        break;

                    case 9:
                        this.Text = "Output 6   4 Band PEQ";
                        break;

                    case 10:
                        this.Text = "Output 7   4 Band PEQ";
                        break;

                    case 11:
                        this.Text = "Output 8   4 Band PEQ";
                        break;
                }
                this.PEQ_Label.Text = "Parametric EQ";
                this.Flatten_BT.Text = "Flatten";
                this.Type_Label.Text = "Type";
                this.Fer_Label.Text = "Freq";
                this.Gain_Label.Text = "Gain";
                this.Width_Label.Text = "Width";
                this.Bp_CB.Text = "Bypass";
            }
            else if (this.pMainForm.LangFg == 1)
            {
                switch (this.ConID)
                {
                    case 0:
                        this.Text = "输入 A   4段参量均衡";
                        break;

                    case 1:
                        this.Text = "输入 B   4段参量均衡";
                        break;

                    case 2:
                        this.Text = "输入 C   4段参量均衡";
                        break;

                    case 3:
                        this.Text = "输入 D   4段参量均衡";
                        break;

                    case 4:
                        this.Text = "输出 1   4段参量均衡";
                        break;

                    case 5:
                        this.Text = "输出 2   4段参量均衡";
                        break;

                    case 6:
                        this.Text = "输出 3   4段参量均衡";
                        break;

                    case 7:
                        this.Text = "输出 4   4段参量均衡";
                        break;

                    case 8:
                        this.Text = "输出 5   4段参量均衡";
                        break;

                    case 9:
                        this.Text = "输出 6   4段参量均衡";
                        break;

                    case 10:
                        this.Text = "输出 7   4段参量均衡";
                        break;

                    case 11:
                        this.Text = "输出 8   4段参量均衡";
                        break;
                }
                this.PEQ_Label.Text = "参量均衡";
                this.Flatten_BT.Text = "平直";
                this.Type_Label.Text = "类型";
                this.Fer_Label.Text = "频率";
                this.Gain_Label.Text = "增益";
                this.Width_Label.Text = "带宽";
                this.Bp_CB.Text = "旁通";
            }
        }

        /// <summary>
        /// The radio buttons have AutoCheck off. A click changes WidthQFg only when switching
        /// modes, and UpdateTextUI then sets both Checked states and rewrites the width boxes in
        /// the new format.
        /// </summary>
        private void SetShowBW_Click(object sender, EventArgs e)
        {
            if (this.WidthQFg)
            {
                this.WidthQFg = false;
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Q-mode counterpart of the bandwidth button.
        /// </summary>
        private void SetShowQ_Click(object sender, EventArgs e)
        {
            if (!this.WidthQFg)
            {
                this.WidthQFg = true;
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Commits band 1's width box on Enter. The number is read as Q or bandwidth according to
        /// WidthQFg and converted to a width index by FindPEQQIndex or FindPEQOctIndex.
        /// UpdateTextUI runs whether or not parsing succeeded, so text that cannot be read is
        /// replaced by the stored value's display string.
        /// </summary>
        private void tb_PEQBW1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.pMainForm.filterInPutFerData(this.tb_PEQBW1.Text, out this.InpBwData))
                {
                    if (this.WidthQFg)
                    {
                        this.InpBwDataB = this.pMainForm.FindPEQQIndex(this.InpBwData);
                    }
                    else
                    {
                        this.InpBwDataB = this.pMainForm.FindPEQOctIndex(this.InpBwData);
                    }
                    // Sends and redraws only when the index changes. A value that maps to the
                    // current index just reformats the box.
                    if (this.pMainForm.EqFiltrQ[this.ConID, 0] != this.InpBwDataB)
                    {
                        this.pMainForm.EqFiltrQ[this.ConID, 0] = this.InpBwDataB;
                        this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)0);
                        this.UpDateChFilterData(1);
                    }
                }
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Same commit on losing focus, so tabbing or clicking away applies the entry just as Enter
        /// does.
        /// </summary>
        private void tb_PEQBW1_Leave(object sender, EventArgs e)
        {
            if (this.pMainForm.filterInPutFerData(this.tb_PEQBW1.Text, out this.InpBwData))
            {
                if (this.WidthQFg)
                {
                    this.InpBwDataB = this.pMainForm.FindPEQQIndex(this.InpBwData);
                }
                else
                {
                    this.InpBwDataB = this.pMainForm.FindPEQOctIndex(this.InpBwData);
                }
                if (this.pMainForm.EqFiltrQ[this.ConID, 0] != this.InpBwDataB)
                {
                    this.pMainForm.EqFiltrQ[this.ConID, 0] = this.InpBwDataB;
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)0);
                    this.UpDateChFilterData(1);
                }
            }
            this.UpdateTextUI();
        }

        /// <summary>
        /// Double click selects the whole entry so it can be retyped at once.
        /// </summary>
        private void tb_PEQBW1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.tb_PEQBW1.SelectAll();
        }

        /// <summary>
        /// Band 2 width box on Enter, array index 1 and device band 1.
        /// </summary>
        private void tb_PEQBW2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.pMainForm.filterInPutFerData(this.tb_PEQBW2.Text, out this.InpBwData))
                {
                    if (this.WidthQFg)
                    {
                        this.InpBwDataB = this.pMainForm.FindPEQQIndex(this.InpBwData);
                    }
                    else
                    {
                        this.InpBwDataB = this.pMainForm.FindPEQOctIndex(this.InpBwData);
                    }
                    if (this.pMainForm.EqFiltrQ[this.ConID, 1] != this.InpBwDataB)
                    {
                        this.pMainForm.EqFiltrQ[this.ConID, 1] = this.InpBwDataB;
                        this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)1);
                        this.UpDateChFilterData(2);
                    }
                }
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 2 width box on losing focus.
        /// </summary>
        private void tb_PEQBW2_Leave(object sender, EventArgs e)
        {
            if (this.pMainForm.filterInPutFerData(this.tb_PEQBW2.Text, out this.InpBwData))
            {
                if (this.WidthQFg)
                {
                    this.InpBwDataB = this.pMainForm.FindPEQQIndex(this.InpBwData);
                }
                else
                {
                    this.InpBwDataB = this.pMainForm.FindPEQOctIndex(this.InpBwData);
                }
                if (this.pMainForm.EqFiltrQ[this.ConID, 1] != this.InpBwDataB)
                {
                    this.pMainForm.EqFiltrQ[this.ConID, 1] = this.InpBwDataB;
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)1);
                    this.UpDateChFilterData(2);
                }
            }
            this.UpdateTextUI();
        }

        private void tb_PEQBW2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.tb_PEQBW2.SelectAll();
        }

        /// <summary>
        /// Band 3 width box on Enter, array index 2.
        /// </summary>
        private void tb_PEQBW3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.pMainForm.filterInPutFerData(this.tb_PEQBW3.Text, out this.InpBwData))
                {
                    if (this.WidthQFg)
                    {
                        this.InpBwDataB = this.pMainForm.FindPEQQIndex(this.InpBwData);
                    }
                    else
                    {
                        this.InpBwDataB = this.pMainForm.FindPEQOctIndex(this.InpBwData);
                    }
                    if (this.pMainForm.EqFiltrQ[this.ConID, 2] != this.InpBwDataB)
                    {
                        this.pMainForm.EqFiltrQ[this.ConID, 2] = this.InpBwDataB;
                        this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)2);
                        this.UpDateChFilterData(3);
                    }
                }
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 3 width box on losing focus.
        /// </summary>
        private void tb_PEQBW3_Leave(object sender, EventArgs e)
        {
            if (this.pMainForm.filterInPutFerData(this.tb_PEQBW3.Text, out this.InpBwData))
            {
                if (this.WidthQFg)
                {
                    this.InpBwDataB = this.pMainForm.FindPEQQIndex(this.InpBwData);
                }
                else
                {
                    this.InpBwDataB = this.pMainForm.FindPEQOctIndex(this.InpBwData);
                }
                if (this.pMainForm.EqFiltrQ[this.ConID, 2] != this.InpBwDataB)
                {
                    this.pMainForm.EqFiltrQ[this.ConID, 2] = this.InpBwDataB;
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)2);
                    this.UpDateChFilterData(3);
                }
            }
            this.UpdateTextUI();
        }

        private void tb_PEQBW3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.tb_PEQBW3.SelectAll();
        }

        /// <summary>
        /// Band 4 width box on Enter, array index 3.
        /// </summary>
        private void tb_PEQBW4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.pMainForm.filterInPutFerData(this.tb_PEQBW4.Text, out this.InpBwData))
                {
                    if (this.WidthQFg)
                    {
                        this.InpBwDataB = this.pMainForm.FindPEQQIndex(this.InpBwData);
                    }
                    else
                    {
                        this.InpBwDataB = this.pMainForm.FindPEQOctIndex(this.InpBwData);
                    }
                    if (this.pMainForm.EqFiltrQ[this.ConID, 3] != this.InpBwDataB)
                    {
                        this.pMainForm.EqFiltrQ[this.ConID, 3] = this.InpBwDataB;
                        this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)3);
                        this.UpDateChFilterData(4);
                    }
                }
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 4 width box on losing focus.
        /// </summary>
        private void tb_PEQBW4_Leave(object sender, EventArgs e)
        {
            if (this.pMainForm.filterInPutFerData(this.tb_PEQBW4.Text, out this.InpBwData))
            {
                if (this.WidthQFg)
                {
                    this.InpBwDataB = this.pMainForm.FindPEQQIndex(this.InpBwData);
                }
                else
                {
                    this.InpBwDataB = this.pMainForm.FindPEQOctIndex(this.InpBwData);
                }
                if (this.pMainForm.EqFiltrQ[this.ConID, 3] != this.InpBwDataB)
                {
                    this.pMainForm.EqFiltrQ[this.ConID, 3] = this.InpBwDataB;
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)3);
                    this.UpDateChFilterData(4);
                }
            }
            this.UpdateTextUI();
        }

        private void tb_PEQBW4_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.tb_PEQBW4.SelectAll();
        }

        /// <summary>
        /// Commits band 1's centre on Enter. The entry becomes an index with 24 steps per doubling:
        /// index = log2(entry * 0.001) * 24 + 136, rounded by adding 0.5 before truncation. An
        /// entry of 1000 gives 136, 2000 gives 160 and 500 gives 112. The index is clamped to
        /// 0..243 before the type limits apply.
        /// </summary>
        private void tb_PEQFer1_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && this.pMainForm.filterInPutFerData(this.tb_PEQFer1.Text, out this.InpFerData))
            {
                this.InpFerDataI = (int)((((Math.Log((double)(this.InpFerData * 0.001), 2.0) * 24.0) + 136.0) + 0.5));
                if (this.InpFerDataI < 0)
                {
                    this.InpFerDataI = 0;
                }
                else if (this.InpFerDataI > 0xf3)
                {
                    this.InpFerDataI = 0xf3;
                }
                // These type limits match the drag and scroll bars. High shelves are raised to at
                // least 0xb7 (183); low shelves are capped at 160, the index an entry of 2000
                // produces.
                if ((this.pMainForm.EqFiltrTyp[this.ConID, 0] == 4) || (this.pMainForm.EqFiltrTyp[this.ConID, 0] == 3))
                {
                    if (this.InpFerDataI < 0xb7)
                    {
                        this.InpFerDataI = 0xb7;
                    }
                }
                else if (this.pMainForm.EqFiltrTyp[this.ConID, 0] == 2)
                {
                    if (this.InpFerDataI > 160)
                    {
                        this.InpFerDataI = 160;
                    }
                }
                else if ((this.pMainForm.EqFiltrTyp[this.ConID, 0] == 1) && (this.InpFerDataI > 160))
                {
                    this.InpFerDataI = 160;
                }
                // UpdateTextUI runs only inside this branch. An entry that fails to parse, or
                // lands on the current index, stays in the box as typed instead of being
                // reformatted.
                if (this.pMainForm.EqFiltrFo[this.ConID, 0] != this.InpFerDataI)
                {
                    this.pMainForm.EqFiltrFo[this.ConID, 0] = (byte)this.InpFerDataI;
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)0);
                    this.UpDateChFilterData(1);
                    this.UpdateTextUI();
                }
            }
        }

        /// <summary>
        /// Same conversion and clamps when the box loses focus.
        /// </summary>
        private void tb_PEQFer1_Leave(object sender, EventArgs e)
        {
            if (this.pMainForm.filterInPutFerData(this.tb_PEQFer1.Text, out this.InpFerData))
            {
                this.InpFerDataI = (int)((((Math.Log((double)(this.InpFerData * 0.001), 2.0) * 24.0) + 136.0) + 0.5));
                if (this.InpFerDataI < 0)
                {
                    this.InpFerDataI = 0;
                }
                else if (this.InpFerDataI > 0xf3)
                {
                    this.InpFerDataI = 0xf3;
                }
                if ((this.pMainForm.EqFiltrTyp[this.ConID, 0] == 4) || (this.pMainForm.EqFiltrTyp[this.ConID, 0] == 3))
                {
                    if (this.InpFerDataI < 0xb7)
                    {
                        this.InpFerDataI = 0xb7;
                    }
                }
                else if (this.pMainForm.EqFiltrTyp[this.ConID, 0] == 2)
                {
                    if (this.InpFerDataI > 160)
                    {
                        this.InpFerDataI = 160;
                    }
                }
                else if ((this.pMainForm.EqFiltrTyp[this.ConID, 0] == 1) && (this.InpFerDataI > 160))
                {
                    this.InpFerDataI = 160;
                }
                if (this.pMainForm.EqFiltrFo[this.ConID, 0] != this.InpFerDataI)
                {
                    this.pMainForm.EqFiltrFo[this.ConID, 0] = (byte)this.InpFerDataI;
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)0);
                    this.UpDateChFilterData(1);
                    this.UpdateTextUI();
                }
            }
        }

        private void tb_PEQFer1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.tb_PEQFer1.SelectAll();
        }

        /// <summary>
        /// Band 2 centre box on Enter, same formula and limits on array index 1.
        /// </summary>
        private void tb_PEQFer2_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && this.pMainForm.filterInPutFerData(this.tb_PEQFer2.Text, out this.InpFerData))
            {
                this.InpFerDataI = (int)((((Math.Log((double)(this.InpFerData * 0.001), 2.0) * 24.0) + 136.0) + 0.5));
                if (this.InpFerDataI < 0)
                {
                    this.InpFerDataI = 0;
                }
                else if (this.InpFerDataI > 0xf3)
                {
                    this.InpFerDataI = 0xf3;
                }
                if ((this.pMainForm.EqFiltrTyp[this.ConID, 1] == 4) || (this.pMainForm.EqFiltrTyp[this.ConID, 1] == 3))
                {
                    if (this.InpFerDataI < 0xb7)
                    {
                        this.InpFerDataI = 0xb7;
                    }
                }
                else if (this.pMainForm.EqFiltrTyp[this.ConID, 1] == 2)
                {
                    if (this.InpFerDataI > 160)
                    {
                        this.InpFerDataI = 160;
                    }
                }
                else if ((this.pMainForm.EqFiltrTyp[this.ConID, 1] == 1) && (this.InpFerDataI > 160))
                {
                    this.InpFerDataI = 160;
                }
                if (this.pMainForm.EqFiltrFo[this.ConID, 1] != this.InpFerDataI)
                {
                    this.pMainForm.EqFiltrFo[this.ConID, 1] = (byte)this.InpFerDataI;
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)1);
                    this.UpDateChFilterData(2);
                    this.UpdateTextUI();
                }
            }
        }

        /// <summary>
        /// Band 2 centre box on losing focus.
        /// </summary>
        private void tb_PEQFer2_Leave(object sender, EventArgs e)
        {
            if (this.pMainForm.filterInPutFerData(this.tb_PEQFer2.Text, out this.InpFerData))
            {
                this.InpFerDataI = (int)((((Math.Log((double)(this.InpFerData * 0.001), 2.0) * 24.0) + 136.0) + 0.5));
                if (this.InpFerDataI < 0)
                {
                    this.InpFerDataI = 0;
                }
                else if (this.InpFerDataI > 0xf3)
                {
                    this.InpFerDataI = 0xf3;
                }
                if ((this.pMainForm.EqFiltrTyp[this.ConID, 1] == 4) || (this.pMainForm.EqFiltrTyp[this.ConID, 1] == 3))
                {
                    if (this.InpFerDataI < 0xb7)
                    {
                        this.InpFerDataI = 0xb7;
                    }
                }
                else if (this.pMainForm.EqFiltrTyp[this.ConID, 1] == 2)
                {
                    if (this.InpFerDataI > 160)
                    {
                        this.InpFerDataI = 160;
                    }
                }
                else if ((this.pMainForm.EqFiltrTyp[this.ConID, 1] == 1) && (this.InpFerDataI > 160))
                {
                    this.InpFerDataI = 160;
                }
                if (this.pMainForm.EqFiltrFo[this.ConID, 1] != this.InpFerDataI)
                {
                    this.pMainForm.EqFiltrFo[this.ConID, 1] = (byte)this.InpFerDataI;
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)1);
                    this.UpDateChFilterData(2);
                    this.UpdateTextUI();
                }
            }
        }

        private void tb_PEQFer2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.tb_PEQFer2.SelectAll();
        }

        /// <summary>
        /// Band 3 centre box on Enter, array index 2.
        /// </summary>
        private void tb_PEQFer3_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && this.pMainForm.filterInPutFerData(this.tb_PEQFer3.Text, out this.InpFerData))
            {
                this.InpFerDataI = (int)((((Math.Log((double)(this.InpFerData * 0.001), 2.0) * 24.0) + 136.0) + 0.5));
                if (this.InpFerDataI < 0)
                {
                    this.InpFerDataI = 0;
                }
                else if (this.InpFerDataI > 0xf3)
                {
                    this.InpFerDataI = 0xf3;
                }
                if ((this.pMainForm.EqFiltrTyp[this.ConID, 2] == 4) || (this.pMainForm.EqFiltrTyp[this.ConID, 2] == 3))
                {
                    if (this.InpFerDataI < 0xb7)
                    {
                        this.InpFerDataI = 0xb7;
                    }
                }
                else if (this.pMainForm.EqFiltrTyp[this.ConID, 2] == 2)
                {
                    if (this.InpFerDataI > 160)
                    {
                        this.InpFerDataI = 160;
                    }
                }
                else if ((this.pMainForm.EqFiltrTyp[this.ConID, 2] == 1) && (this.InpFerDataI > 160))
                {
                    this.InpFerDataI = 160;
                }
                if (this.pMainForm.EqFiltrFo[this.ConID, 2] != this.InpFerDataI)
                {
                    this.pMainForm.EqFiltrFo[this.ConID, 2] = (byte)this.InpFerDataI;
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)2);
                    this.UpDateChFilterData(3);
                    this.UpdateTextUI();
                }
            }
        }

        /// <summary>
        /// Band 3 centre box on losing focus.
        /// </summary>
        private void tb_PEQFer3_Leave(object sender, EventArgs e)
        {
            if (this.pMainForm.filterInPutFerData(this.tb_PEQFer3.Text, out this.InpFerData))
            {
                this.InpFerDataI = (int)((((Math.Log((double)(this.InpFerData * 0.001), 2.0) * 24.0) + 136.0) + 0.5));
                if (this.InpFerDataI < 0)
                {
                    this.InpFerDataI = 0;
                }
                else if (this.InpFerDataI > 0xf3)
                {
                    this.InpFerDataI = 0xf3;
                }
                if ((this.pMainForm.EqFiltrTyp[this.ConID, 2] == 4) || (this.pMainForm.EqFiltrTyp[this.ConID, 2] == 3))
                {
                    if (this.InpFerDataI < 0xb7)
                    {
                        this.InpFerDataI = 0xb7;
                    }
                }
                else if (this.pMainForm.EqFiltrTyp[this.ConID, 2] == 2)
                {
                    if (this.InpFerDataI > 160)
                    {
                        this.InpFerDataI = 160;
                    }
                }
                else if ((this.pMainForm.EqFiltrTyp[this.ConID, 2] == 1) && (this.InpFerDataI > 160))
                {
                    this.InpFerDataI = 160;
                }
                if (this.pMainForm.EqFiltrFo[this.ConID, 2] != this.InpFerDataI)
                {
                    this.pMainForm.EqFiltrFo[this.ConID, 2] = (byte)this.InpFerDataI;
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)2);
                    this.UpDateChFilterData(3);
                    this.UpdateTextUI();
                }
            }
        }

        private void tb_PEQFer3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.tb_PEQFer3.SelectAll();
        }

        /// <summary>
        /// Band 4 centre box on Enter, array index 3.
        /// </summary>
        private void tb_PEQFer4_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && this.pMainForm.filterInPutFerData(this.tb_PEQFer4.Text, out this.InpFerData))
            {
                this.InpFerDataI = (int)((((Math.Log((double)(this.InpFerData * 0.001), 2.0) * 24.0) + 136.0) + 0.5));
                if (this.InpFerDataI < 0)
                {
                    this.InpFerDataI = 0;
                }
                else if (this.InpFerDataI > 0xf3)
                {
                    this.InpFerDataI = 0xf3;
                }
                if ((this.pMainForm.EqFiltrTyp[this.ConID, 3] == 4) || (this.pMainForm.EqFiltrTyp[this.ConID, 3] == 3))
                {
                    if (this.InpFerDataI < 0xb7)
                    {
                        this.InpFerDataI = 0xb7;
                    }
                }
                else if (this.pMainForm.EqFiltrTyp[this.ConID, 3] == 2)
                {
                    if (this.InpFerDataI > 160)
                    {
                        this.InpFerDataI = 160;
                    }
                }
                else if ((this.pMainForm.EqFiltrTyp[this.ConID, 3] == 1) && (this.InpFerDataI > 160))
                {
                    this.InpFerDataI = 160;
                }
                if (this.pMainForm.EqFiltrFo[this.ConID, 3] != this.InpFerDataI)
                {
                    this.pMainForm.EqFiltrFo[this.ConID, 3] = (byte)this.InpFerDataI;
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)3);
                    this.UpDateChFilterData(4);
                    this.UpdateTextUI();
                }
            }
        }

        /// <summary>
        /// Band 4 centre box on losing focus.
        /// </summary>
        private void tb_PEQFer4_Leave(object sender, EventArgs e)
        {
            if (this.pMainForm.filterInPutFerData(this.tb_PEQFer4.Text, out this.InpFerData))
            {
                this.InpFerDataI = (int)((((Math.Log((double)(this.InpFerData * 0.001), 2.0) * 24.0) + 136.0) + 0.5));
                if (this.InpFerDataI < 0)
                {
                    this.InpFerDataI = 0;
                }
                else if (this.InpFerDataI > 0xf3)
                {
                    this.InpFerDataI = 0xf3;
                }
                if ((this.pMainForm.EqFiltrTyp[this.ConID, 3] == 4) || (this.pMainForm.EqFiltrTyp[this.ConID, 3] == 3))
                {
                    if (this.InpFerDataI < 0xb7)
                    {
                        this.InpFerDataI = 0xb7;
                    }
                }
                else if (this.pMainForm.EqFiltrTyp[this.ConID, 3] == 2)
                {
                    if (this.InpFerDataI > 160)
                    {
                        this.InpFerDataI = 160;
                    }
                }
                else if ((this.pMainForm.EqFiltrTyp[this.ConID, 3] == 1) && (this.InpFerDataI > 160))
                {
                    this.InpFerDataI = 160;
                }
                if (this.pMainForm.EqFiltrFo[this.ConID, 3] != this.InpFerDataI)
                {
                    this.pMainForm.EqFiltrFo[this.ConID, 3] = (byte)this.InpFerDataI;
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)3);
                    this.UpDateChFilterData(4);
                    this.UpdateTextUI();
                }
            }
        }

        private void tb_PEQFer4_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.tb_PEQFer4.SelectAll();
        }

        /// <summary>
        /// Commits band 1's gain on Enter, converting the typed dB value to stored tenths.
        /// </summary>
        private void tb_PEQGain1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.pMainForm.filterInPutFerData(this.tb_PEQGain1.Text, out this.InpGainData))
                {
                    // Gain is stored in tenths of a dB. Adding 0.05 and flooring rounds input to
                    // the nearest tenth: 3.46 dB gives 3.51 * 10 = 35.1, stored as 35 (3.5 dB);
                    // -6 dB gives -5.95 * 10 = -59.5, stored as -60.
                    this.InpGainDataI = (int)Math.Floor((this.InpGainData + 0.05f) * 10f);
                    // Clamps to -300..150 tenths, i.e. -30.0 to +15.0 dB. An entry of -35 gives
                    // -350, which becomes -300; 20 gives 200, which becomes 150.
                    if (this.InpGainDataI >= -300)
                    {
                        if (this.InpGainDataI > 150)
                        {
                            this.InpGainDataI = 150;
                        }
                    }
                    else
                    {
                        this.InpGainDataI = -300;
                    }
                    // Shelves are limited to a cut of -150 (-15.0 dB), the same floor the drag and
                    // the narrowed gain bar enforce.
                    if ((this.pMainForm.EqFiltrTyp[this.ConID, 0] != 0) && (this.InpGainDataI < -150))
                    {
                        this.InpGainDataI = -150;
                    }
                    if (this.pMainForm.EqFiltrGain[this.ConID, 0] != this.InpGainDataI)
                    {
                        this.pMainForm.EqFiltrGain[this.ConID, 0] = (short)this.InpGainDataI;
                        this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)0);
                        this.UpDateChFilterData(1);
                    }
                }
                // Runs even when parsing fails, replacing the text with the stored gain.
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Same gain commit when the box loses focus.
        /// </summary>
        private void tb_PEQGain1_Leave(object sender, EventArgs e)
        {
            if (this.pMainForm.filterInPutFerData(this.tb_PEQGain1.Text, out this.InpGainData))
            {
                this.InpGainDataI = (int)Math.Floor((this.InpGainData + 0.05f) * 10f);
                if (this.InpGainDataI >= -300)
                {
                    if (this.InpGainDataI > 150)
                    {
                        this.InpGainDataI = 150;
                    }
                }
                else
                {
                    this.InpGainDataI = -300;
                }
                if ((this.pMainForm.EqFiltrTyp[this.ConID, 0] != 0) && (this.InpGainDataI < -150))
                {
                    this.InpGainDataI = -150;
                }
                if (this.pMainForm.EqFiltrGain[this.ConID, 0] != this.InpGainDataI)
                {
                    this.pMainForm.EqFiltrGain[this.ConID, 0] = (short)this.InpGainDataI;
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)0);
                    this.UpDateChFilterData(1);
                }
            }
            this.UpdateTextUI();
        }

        private void tb_PEQGain1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.tb_PEQGain1.SelectAll();
        }

        /// <summary>
        /// Band 2 gain box on Enter, array index 1.
        /// </summary>
        private void tb_PEQGain2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.pMainForm.filterInPutFerData(this.tb_PEQGain2.Text, out this.InpGainData))
                {
                    this.InpGainDataI = (int)Math.Floor((this.InpGainData + 0.05f) * 10f);
                    if (this.InpGainDataI >= -300)
                    {
                        if (this.InpGainDataI > 150)
                        {
                            this.InpGainDataI = 150;
                        }
                    }
                    else
                    {
                        this.InpGainDataI = -300;
                    }
                    if ((this.pMainForm.EqFiltrTyp[this.ConID, 1] != 0) && (this.InpGainDataI < -150))
                    {
                        this.InpGainDataI = -150;
                    }
                    if (this.pMainForm.EqFiltrGain[this.ConID, 1] != this.InpGainDataI)
                    {
                        this.pMainForm.EqFiltrGain[this.ConID, 1] = (short)this.InpGainDataI;
                        this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)1);
                        this.UpDateChFilterData(2);
                    }
                }
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 2 gain box on losing focus.
        /// </summary>
        private void tb_PEQGain2_Leave(object sender, EventArgs e)
        {
            if (this.pMainForm.filterInPutFerData(this.tb_PEQGain2.Text, out this.InpGainData))
            {
                this.InpGainDataI = (int)Math.Floor((this.InpGainData + 0.05f) * 10f);
                if (this.InpGainDataI >= -300)
                {
                    if (this.InpGainDataI > 150)
                    {
                        this.InpGainDataI = 150;
                    }
                }
                else
                {
                    this.InpGainDataI = -300;
                }
                if ((this.pMainForm.EqFiltrTyp[this.ConID, 1] != 0) && (this.InpGainDataI < -150))
                {
                    this.InpGainDataI = -150;
                }
                if (this.pMainForm.EqFiltrGain[this.ConID, 1] != this.InpGainDataI)
                {
                    this.pMainForm.EqFiltrGain[this.ConID, 1] = (short)this.InpGainDataI;
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)1);
                    this.UpDateChFilterData(2);
                }
            }
            this.UpdateTextUI();
        }

        private void tb_PEQGain2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.tb_PEQGain2.SelectAll();
        }

        /// <summary>
        /// Band 3 gain box on Enter, array index 2.
        /// </summary>
        private void tb_PEQGain3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.pMainForm.filterInPutFerData(this.tb_PEQGain3.Text, out this.InpGainData))
                {
                    this.InpGainDataI = (int)Math.Floor((this.InpGainData + 0.05f) * 10f);
                    if (this.InpGainDataI >= -300)
                    {
                        if (this.InpGainDataI > 150)
                        {
                            this.InpGainDataI = 150;
                        }
                    }
                    else
                    {
                        this.InpGainDataI = -300;
                    }
                    if ((this.pMainForm.EqFiltrTyp[this.ConID, 2] != 0) && (this.InpGainDataI < -150))
                    {
                        this.InpGainDataI = -150;
                    }
                    if (this.pMainForm.EqFiltrGain[this.ConID, 2] != this.InpGainDataI)
                    {
                        this.pMainForm.EqFiltrGain[this.ConID, 2] = (short)this.InpGainDataI;
                        this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)2);
                        this.UpDateChFilterData(3);
                    }
                }
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 3 gain box on losing focus.
        /// </summary>
        private void tb_PEQGain3_Leave(object sender, EventArgs e)
        {
            if (this.pMainForm.filterInPutFerData(this.tb_PEQGain3.Text, out this.InpGainData))
            {
                this.InpGainDataI = (int)Math.Floor((this.InpGainData + 0.05f) * 10f);
                if (this.InpGainDataI >= -300)
                {
                    if (this.InpGainDataI > 150)
                    {
                        this.InpGainDataI = 150;
                    }
                }
                else
                {
                    this.InpGainDataI = -300;
                }
                if ((this.pMainForm.EqFiltrTyp[this.ConID, 2] != 0) && (this.InpGainDataI < -150))
                {
                    this.InpGainDataI = -150;
                }
                if (this.pMainForm.EqFiltrGain[this.ConID, 2] != this.InpGainDataI)
                {
                    this.pMainForm.EqFiltrGain[this.ConID, 2] = (short)this.InpGainDataI;
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)2);
                    this.UpDateChFilterData(3);
                }
            }
            this.UpdateTextUI();
        }

        private void tb_PEQGain3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.tb_PEQGain3.SelectAll();
        }

        /// <summary>
        /// Band 4 gain box on Enter, array index 3.
        /// </summary>
        private void tb_PEQGain4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.pMainForm.filterInPutFerData(this.tb_PEQGain4.Text, out this.InpGainData))
                {
                    this.InpGainDataI = (int)Math.Floor((this.InpGainData + 0.05f) * 10f);
                    if (this.InpGainDataI >= -300)
                    {
                        if (this.InpGainDataI > 150)
                        {
                            this.InpGainDataI = 150;
                        }
                    }
                    else
                    {
                        this.InpGainDataI = -300;
                    }
                    if ((this.pMainForm.EqFiltrTyp[this.ConID, 3] != 0) && (this.InpGainDataI < -150))
                    {
                        this.InpGainDataI = -150;
                    }
                    if (this.pMainForm.EqFiltrGain[this.ConID, 3] != this.InpGainDataI)
                    {
                        this.pMainForm.EqFiltrGain[this.ConID, 3] = (short)this.InpGainDataI;
                        this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)3);
                        this.UpDateChFilterData(4);
                    }
                }
                this.UpdateTextUI();
            }
        }

        /// <summary>
        /// Band 4 gain box on losing focus.
        /// </summary>
        private void tb_PEQGain4_Leave(object sender, EventArgs e)
        {
            if (this.pMainForm.filterInPutFerData(this.tb_PEQGain4.Text, out this.InpGainData))
            {
                this.InpGainDataI = (int)Math.Floor((this.InpGainData + 0.05f) * 10f);
                if (this.InpGainDataI >= -300)
                {
                    if (this.InpGainDataI > 150)
                    {
                        this.InpGainDataI = 150;
                    }
                }
                else
                {
                    this.InpGainDataI = -300;
                }
                if ((this.pMainForm.EqFiltrTyp[this.ConID, 3] != 0) && (this.InpGainDataI < -150))
                {
                    this.InpGainDataI = -150;
                }
                if (this.pMainForm.EqFiltrGain[this.ConID, 3] != this.InpGainDataI)
                {
                    this.pMainForm.EqFiltrGain[this.ConID, 3] = (short)this.InpGainDataI;
                    this.pMainForm.UpdateDeviceEQ((byte)this.ConID, (byte)0, (byte)3);
                    this.UpDateChFilterData(4);
                }
            }
            this.UpdateTextUI();
        }

        private void tb_PEQGain4_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.tb_PEQGain4.SelectAll();
        }

        /// <summary>
        /// Recomputes the whole response from scratch. Each band call rebuilds that band's path and
        /// adds its gain into the sum in place, since target and source are the same array;
        /// CalAllRpGain then outlines the sum. With column gains of +3, -1, 0 and +2 dB, the sum at
        /// that column is +4 dB. The fixed arguments are the plot geometry: 0 dB at y 100, 4.5 px
        /// per dB, 625 columns starting at x 10.
        /// </summary>
        public void UpdateAllFilterFerResponseData()
        {
            // Clearing first is required because the band calls only add to what is already there.
            Array.Clear(this.AllFilterFerResponseData, 0, this.AllFilterFerResponseData.Length);
            // Gain in tenths times 0.1 gives dB. The Q index is looked up in PEQQValData for
            // shelves too, but the shelf branches use their fixed slopes and do not read it.
            this.GetPEQFilterFerResponse(this.PEQ1RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 0], this.pMainForm.EqFiltrFo[this.ConID, 0], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 0]], this.pMainForm.EqFiltrGain[this.ConID, 0] * 0.1f, this.AllFilterFerResponseData, this.AllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
            this.GetPEQFilterFerResponse(this.PEQ2RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 1], this.pMainForm.EqFiltrFo[this.ConID, 1], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 1]], this.pMainForm.EqFiltrGain[this.ConID, 1] * 0.1f, this.AllFilterFerResponseData, this.AllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
            this.GetPEQFilterFerResponse(this.PEQ3RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 2], this.pMainForm.EqFiltrFo[this.ConID, 2], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 2]], this.pMainForm.EqFiltrGain[this.ConID, 2] * 0.1f, this.AllFilterFerResponseData, this.AllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
            this.GetPEQFilterFerResponse(this.PEQ4RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 3], this.pMainForm.EqFiltrFo[this.ConID, 3], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 3]], this.pMainForm.EqFiltrGain[this.ConID, 3] * 0.1f, this.AllFilterFerResponseData, this.AllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
            this.pMainForm.CalAllRpGain(this.AllFilterRolePath, this.TempCalFilterPoin, this.AllFilterFerResponseData, 100f, 4.5f, 0x271, 10f);
        }

        /// <summary>
        /// Fast redraw for editing one band (1 to 4), or 0 for all. Phase one runs only when the
        /// band differs from LastTimeChangeFilterNum or that is 0: it draws the grid and the other
        /// bands' fills and handles into LastTimeFilterBg, and sums their responses into
        /// LastAllFilterFerResponseData. Phase two copies that cache into ImgFrequencyRp and draws
        /// the edited band, its sum with the cache, the total curve and the band's highlighted
        /// handle. During a drag only phase two runs.
        /// </summary>
        private void UpDateChFilterData(int UpDateNum)
        {
            Graphics graphics;
            // The cache shows the other bands as they were when it was built. It is rebuilt when
            // another band number arrives, or after ReDrawFrequencyRpImg or UpDateChFilterData(0)
            // has set the stored number to 0.
            if ((this.LastTimeChangeFilterNum == 0) || (this.LastTimeChangeFilterNum != UpDateNum))
            {
                // The cached sum starts at zero because the band calls below only add into it.
                Array.Clear(this.LastAllFilterFerResponseData, 0, this.LastAllFilterFerResponseData.Length);
                graphics = Graphics.FromImage(this.LastTimeFilterBg);
                graphics.DrawImage(this.pMainForm.PEQCoordinate, 0, 0, 690, 300);
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // For 0, all four bands, the summed curve and every handle go into the cache.
                // Phase two has no branch for 0, so the shown image is the cache itself.
                if (UpDateNum == 0)
                {
                    this.GetPEQFilterFerResponse(this.PEQ1RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 0], this.pMainForm.EqFiltrFo[this.ConID, 0], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 0]], this.pMainForm.EqFiltrGain[this.ConID, 0] * 0.1f, this.LastAllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                    this.GetPEQFilterFerResponse(this.PEQ2RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 1], this.pMainForm.EqFiltrFo[this.ConID, 1], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 1]], this.pMainForm.EqFiltrGain[this.ConID, 1] * 0.1f, this.LastAllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                    this.GetPEQFilterFerResponse(this.PEQ3RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 2], this.pMainForm.EqFiltrFo[this.ConID, 2], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 2]], this.pMainForm.EqFiltrGain[this.ConID, 2] * 0.1f, this.LastAllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                    this.GetPEQFilterFerResponse(this.PEQ4RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 3], this.pMainForm.EqFiltrFo[this.ConID, 3], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 3]], this.pMainForm.EqFiltrGain[this.ConID, 3] * 0.1f, this.LastAllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                    // The total curve is drawn into the cache only in the 0 case; for bands 1 to 4
                    // it changes with every edit and is drawn in phase two.
                    this.pMainForm.CalAllRpGain(this.AllFilterRolePath, this.TempCalFilterPoin, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f);
                    if (this.pMainForm.EqFiltrGain[this.ConID, 0] != 0)
                    {
                        graphics.FillPath(this.pMainForm.Filter1RoleBrush, this.PEQ1RolePath);
                    }
                    if (this.pMainForm.EqFiltrGain[this.ConID, 1] != 0)
                    {
                        graphics.FillPath(this.pMainForm.Filter2RoleBrush, this.PEQ2RolePath);
                    }
                    if (this.pMainForm.EqFiltrGain[this.ConID, 2] != 0)
                    {
                        graphics.FillPath(this.pMainForm.Filter3RoleBrush, this.PEQ3RolePath);
                    }
                    if (this.pMainForm.EqFiltrGain[this.ConID, 3] != 0)
                    {
                        graphics.FillPath(this.pMainForm.Filter4RoleBrush, this.PEQ4RolePath);
                    }
                    if (this.pMainForm.EQFiltrEn[this.ConID] == 1)
                    {
                        graphics.DrawPath(this.pMainForm.AllEQResponsePen, this.AllFilterRolePath);
                    }
                    else
                    {
                        graphics.DrawPath(this.pMainForm.AllEQBpResponsePen, this.AllFilterRolePath);
                        graphics.DrawLine(this.pMainForm.AllEQResponsePen, 10, 100, 0x27b, 100);
                    }
                    if (this.FerRp_PB.Focused)
                    {
                        graphics.DrawImage(this.pMainForm.Img_FRPeq1Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 0]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 0] * 0.45f)), 24f, 18f);
                        graphics.DrawImage(this.pMainForm.Img_FRPeq2Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 1]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 1] * 0.45f)), 24f, 18f);
                        graphics.DrawImage(this.pMainForm.Img_FRPeq3Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 2]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 2] * 0.45f)), 24f, 18f);
                        graphics.DrawImage(this.pMainForm.Img_FRPeq4Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 3]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 3] * 0.45f)), 24f, 18f);
                    }
                }
                else if (UpDateNum == 1)
                {
                    // For band 1, bands 2 to 4 are summed and drawn into the cache. Band 1 and the
                    // total curve are left for phase two.
                    this.GetPEQFilterFerResponse(this.PEQ2RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 1], this.pMainForm.EqFiltrFo[this.ConID, 1], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 1]], this.pMainForm.EqFiltrGain[this.ConID, 1] * 0.1f, this.LastAllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                    this.GetPEQFilterFerResponse(this.PEQ3RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 2], this.pMainForm.EqFiltrFo[this.ConID, 2], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 2]], this.pMainForm.EqFiltrGain[this.ConID, 2] * 0.1f, this.LastAllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                    this.GetPEQFilterFerResponse(this.PEQ4RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 3], this.pMainForm.EqFiltrFo[this.ConID, 3], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 3]], this.pMainForm.EqFiltrGain[this.ConID, 3] * 0.1f, this.LastAllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                    if (this.pMainForm.EqFiltrGain[this.ConID, 1] != 0)
                    {
                        graphics.FillPath(this.pMainForm.Filter2RoleBrush, this.PEQ2RolePath);
                    }
                    if (this.pMainForm.EqFiltrGain[this.ConID, 2] != 0)
                    {
                        graphics.FillPath(this.pMainForm.Filter3RoleBrush, this.PEQ3RolePath);
                    }
                    if (this.pMainForm.EqFiltrGain[this.ConID, 3] != 0)
                    {
                        graphics.FillPath(this.pMainForm.Filter4RoleBrush, this.PEQ4RolePath);
                    }
                    if (this.FerRp_PB.Focused)
                    {
                        graphics.DrawImage(this.pMainForm.Img_FRPeq2Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 1]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 1] * 0.45f)), 24f, 18f);
                        graphics.DrawImage(this.pMainForm.Img_FRPeq3Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 2]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 2] * 0.45f)), 24f, 18f);
                        graphics.DrawImage(this.pMainForm.Img_FRPeq4Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 3]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 3] * 0.45f)), 24f, 18f);
                    }
                }
                else if (UpDateNum == 2)
                {
                    // For band 2, bands 1, 3 and 4 go into the cache.
                    this.GetPEQFilterFerResponse(this.PEQ1RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 0], this.pMainForm.EqFiltrFo[this.ConID, 0], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 0]], this.pMainForm.EqFiltrGain[this.ConID, 0] * 0.1f, this.LastAllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                    this.GetPEQFilterFerResponse(this.PEQ3RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 2], this.pMainForm.EqFiltrFo[this.ConID, 2], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 2]], this.pMainForm.EqFiltrGain[this.ConID, 2] * 0.1f, this.LastAllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                    this.GetPEQFilterFerResponse(this.PEQ4RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 3], this.pMainForm.EqFiltrFo[this.ConID, 3], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 3]], this.pMainForm.EqFiltrGain[this.ConID, 3] * 0.1f, this.LastAllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                    if (this.pMainForm.EqFiltrGain[this.ConID, 0] != 0)
                    {
                        graphics.FillPath(this.pMainForm.Filter1RoleBrush, this.PEQ1RolePath);
                    }
                    if (this.pMainForm.EqFiltrGain[this.ConID, 2] != 0)
                    {
                        graphics.FillPath(this.pMainForm.Filter3RoleBrush, this.PEQ3RolePath);
                    }
                    if (this.pMainForm.EqFiltrGain[this.ConID, 3] != 0)
                    {
                        graphics.FillPath(this.pMainForm.Filter4RoleBrush, this.PEQ4RolePath);
                    }
                    if (this.FerRp_PB.Focused)
                    {
                        graphics.DrawImage(this.pMainForm.Img_FRPeq1Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 0]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 0] * 0.45f)), 24f, 18f);
                        graphics.DrawImage(this.pMainForm.Img_FRPeq3Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 2]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 2] * 0.45f)), 24f, 18f);
                        graphics.DrawImage(this.pMainForm.Img_FRPeq4Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 3]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 3] * 0.45f)), 24f, 18f);
                    }
                }
                else if (UpDateNum == 3)
                {
                    // For band 3, bands 1, 2 and 4 go into the cache.
                    this.GetPEQFilterFerResponse(this.PEQ1RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 0], this.pMainForm.EqFiltrFo[this.ConID, 0], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 0]], this.pMainForm.EqFiltrGain[this.ConID, 0] * 0.1f, this.LastAllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                    this.GetPEQFilterFerResponse(this.PEQ2RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 1], this.pMainForm.EqFiltrFo[this.ConID, 1], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 1]], this.pMainForm.EqFiltrGain[this.ConID, 1] * 0.1f, this.LastAllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                    this.GetPEQFilterFerResponse(this.PEQ4RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 3], this.pMainForm.EqFiltrFo[this.ConID, 3], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 3]], this.pMainForm.EqFiltrGain[this.ConID, 3] * 0.1f, this.LastAllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                    if (this.pMainForm.EqFiltrGain[this.ConID, 0] != 0)
                    {
                        graphics.FillPath(this.pMainForm.Filter1RoleBrush, this.PEQ1RolePath);
                    }
                    if (this.pMainForm.EqFiltrGain[this.ConID, 1] != 0)
                    {
                        graphics.FillPath(this.pMainForm.Filter2RoleBrush, this.PEQ2RolePath);
                    }
                    if (this.pMainForm.EqFiltrGain[this.ConID, 3] != 0)
                    {
                        graphics.FillPath(this.pMainForm.Filter4RoleBrush, this.PEQ4RolePath);
                    }
                    if (this.FerRp_PB.Focused)
                    {
                        graphics.DrawImage(this.pMainForm.Img_FRPeq1Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 0]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 0] * 0.45f)), 24f, 18f);
                        graphics.DrawImage(this.pMainForm.Img_FRPeq2Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 1]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 1] * 0.45f)), 24f, 18f);
                        graphics.DrawImage(this.pMainForm.Img_FRPeq4Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 3]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 3] * 0.45f)), 24f, 18f);
                    }
                }
                else if (UpDateNum == 4)
                {
                    // For band 4, bands 1 to 3 go into the cache.
                    this.GetPEQFilterFerResponse(this.PEQ1RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 0], this.pMainForm.EqFiltrFo[this.ConID, 0], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 0]], this.pMainForm.EqFiltrGain[this.ConID, 0] * 0.1f, this.LastAllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                    this.GetPEQFilterFerResponse(this.PEQ2RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 1], this.pMainForm.EqFiltrFo[this.ConID, 1], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 1]], this.pMainForm.EqFiltrGain[this.ConID, 1] * 0.1f, this.LastAllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                    this.GetPEQFilterFerResponse(this.PEQ3RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 2], this.pMainForm.EqFiltrFo[this.ConID, 2], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 2]], this.pMainForm.EqFiltrGain[this.ConID, 2] * 0.1f, this.LastAllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                    if (this.pMainForm.EqFiltrGain[this.ConID, 0] != 0)
                    {
                        graphics.FillPath(this.pMainForm.Filter1RoleBrush, this.PEQ1RolePath);
                    }
                    if (this.pMainForm.EqFiltrGain[this.ConID, 1] != 0)
                    {
                        graphics.FillPath(this.pMainForm.Filter2RoleBrush, this.PEQ2RolePath);
                    }
                    if (this.pMainForm.EqFiltrGain[this.ConID, 2] != 0)
                    {
                        graphics.FillPath(this.pMainForm.Filter3RoleBrush, this.PEQ3RolePath);
                    }
                    if (this.FerRp_PB.Focused)
                    {
                        graphics.DrawImage(this.pMainForm.Img_FRPeq1Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 0]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 0] * 0.45f)), 24f, 18f);
                        graphics.DrawImage(this.pMainForm.Img_FRPeq2Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 1]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 1] * 0.45f)), 24f, 18f);
                        graphics.DrawImage(this.pMainForm.Img_FRPeq3Bar, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 2]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 2] * 0.45f)), 24f, 18f);
                    }
                }
                // Storing the band number lets repeated edits to the same band skip phase one.
                // After a 0 call, the stored 0 forces the next call to rebuild.
                graphics.Dispose();
                this.LastTimeChangeFilterNum = UpDateNum;
            }
            // Phase two starts from the cached layer, so whatever the previous call drew into
            // ImgFrequencyRp is covered.
            graphics = Graphics.FromImage(this.ImgFrequencyRp);
            graphics.DrawImage(this.LastTimeFilterBg, 0, 0, 690, 300);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            if (UpDateNum == 1)
            {
                // The target is AllFilterFerResponseData and the source is the cached sum, so the
                // total is rebuilt as cache plus band 1 on each call, without adding band 1 twice.
                this.GetPEQFilterFerResponse(this.PEQ1RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 0], this.pMainForm.EqFiltrFo[this.ConID, 0], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 0]], this.pMainForm.EqFiltrGain[this.ConID, 0] * 0.1f, this.AllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                // Outlines the new total; the bypass test below then picks the pen, as in the full
                // redraw.
                this.pMainForm.CalAllRpGain(this.AllFilterRolePath, this.TempCalFilterPoin, this.AllFilterFerResponseData, 100f, 4.5f, 0x271, 10f);
                if (this.pMainForm.EqFiltrGain[this.ConID, 0] != 0)
                {
                    graphics.FillPath(this.pMainForm.Filter1RoleBrush, this.PEQ1RolePath);
                }
                if (this.pMainForm.EQFiltrEn[this.ConID] == 1)
                {
                    graphics.DrawPath(this.pMainForm.AllEQResponsePen, this.AllFilterRolePath);
                }
                else
                {
                    graphics.DrawPath(this.pMainForm.AllEQBpResponsePen, this.AllFilterRolePath);
                    graphics.DrawLine(this.pMainForm.AllEQResponsePen, 10, 100, 0x27b, 100);
                }
                if (this.FerRp_PB.Focused)
                {
                    // The edited band's handle uses the _s image, while the cached bands use the
                    // plain one.
                    graphics.DrawImage(this.pMainForm.Img_FRPeq1Bar_s, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 0]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 0] * 0.45f)), 24f, 18f);
                }
            }
            else if (UpDateNum == 2)
            {
                // Band 2 edited: cache plus band 2 into the total, then its fill, the curve and
                // its _s handle.
                this.GetPEQFilterFerResponse(this.PEQ2RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 1], this.pMainForm.EqFiltrFo[this.ConID, 1], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 1]], this.pMainForm.EqFiltrGain[this.ConID, 1] * 0.1f, this.AllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                this.pMainForm.CalAllRpGain(this.AllFilterRolePath, this.TempCalFilterPoin, this.AllFilterFerResponseData, 100f, 4.5f, 0x271, 10f);
                if (this.pMainForm.EqFiltrGain[this.ConID, 1] != 0)
                {
                    graphics.FillPath(this.pMainForm.Filter2RoleBrush, this.PEQ2RolePath);
                }
                if (this.pMainForm.EQFiltrEn[this.ConID] == 1)
                {
                    graphics.DrawPath(this.pMainForm.AllEQResponsePen, this.AllFilterRolePath);
                }
                else
                {
                    graphics.DrawPath(this.pMainForm.AllEQBpResponsePen, this.AllFilterRolePath);
                    graphics.DrawLine(this.pMainForm.AllEQResponsePen, 10, 100, 0x27b, 100);
                }
                if (this.FerRp_PB.Focused)
                {
                    graphics.DrawImage(this.pMainForm.Img_FRPeq2Bar_s, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 1]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 1] * 0.45f)), 24f, 18f);
                }
            }
            else if (UpDateNum == 3)
            {
                // Band 3 edited, same steps with array index 2.
                this.GetPEQFilterFerResponse(this.PEQ3RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 2], this.pMainForm.EqFiltrFo[this.ConID, 2], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 2]], this.pMainForm.EqFiltrGain[this.ConID, 2] * 0.1f, this.AllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                this.pMainForm.CalAllRpGain(this.AllFilterRolePath, this.TempCalFilterPoin, this.AllFilterFerResponseData, 100f, 4.5f, 0x271, 10f);
                if (this.pMainForm.EqFiltrGain[this.ConID, 2] != 0)
                {
                    graphics.FillPath(this.pMainForm.Filter3RoleBrush, this.PEQ3RolePath);
                }
                if (this.pMainForm.EQFiltrEn[this.ConID] == 1)
                {
                    graphics.DrawPath(this.pMainForm.AllEQResponsePen, this.AllFilterRolePath);
                }
                else
                {
                    graphics.DrawPath(this.pMainForm.AllEQBpResponsePen, this.AllFilterRolePath);
                    graphics.DrawLine(this.pMainForm.AllEQResponsePen, 10, 100, 0x27b, 100);
                }
                if (this.FerRp_PB.Focused)
                {
                    graphics.DrawImage(this.pMainForm.Img_FRPeq3Bar_s, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 2]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 2] * 0.45f)), 24f, 18f);
                }
            }
            else if (UpDateNum == 4)
            {
                // Band 4 edited, same steps with array index 3.
                this.GetPEQFilterFerResponse(this.PEQ4RolePath, this.TempCalFilterPoin, this.pMainForm.EqFiltrTyp[this.ConID, 3], this.pMainForm.EqFiltrFo[this.ConID, 3], this.pMainForm.PEQQValData[this.pMainForm.EqFiltrQ[this.ConID, 3]], this.pMainForm.EqFiltrGain[this.ConID, 3] * 0.1f, this.AllFilterFerResponseData, this.LastAllFilterFerResponseData, 100f, 4.5f, 0x271, 10f, true, true);
                this.pMainForm.CalAllRpGain(this.AllFilterRolePath, this.TempCalFilterPoin, this.AllFilterFerResponseData, 100f, 4.5f, 0x271, 10f);
                if (this.pMainForm.EqFiltrGain[this.ConID, 3] != 0)
                {
                    graphics.FillPath(this.pMainForm.Filter4RoleBrush, this.PEQ4RolePath);
                }
                if (this.pMainForm.EQFiltrEn[this.ConID] == 1)
                {
                    graphics.DrawPath(this.pMainForm.AllEQResponsePen, this.AllFilterRolePath);
                }
                else
                {
                    graphics.DrawPath(this.pMainForm.AllEQBpResponsePen, this.AllFilterRolePath);
                    graphics.DrawLine(this.pMainForm.AllEQResponsePen, 10, 100, 0x27b, 100);
                }
                if (this.FerRp_PB.Focused)
                {
                    graphics.DrawImage(this.pMainForm.Img_FRPeq4Bar_s, (float)(this.pMainForm.PEQFerRpImgFilterIndexToPx[this.pMainForm.EqFiltrFo[this.ConID, 3]] - 12), (float)(91f - (this.pMainForm.EqFiltrGain[this.ConID, 3] * 0.45f)), 24f, 18f);
                }
            }
            graphics.Dispose();
            this.FerRp_PB.Image = this.ImgFrequencyRp;
        }

        /// <summary>
        /// Pushes the stored settings into the controls: width boxes per WidthQFg, enabled only for
        /// parametric bands; bar limits by type; combo selections; bar values; centre and gain
        /// text; and the bypass button. It reads pMainForm only, so it is safe to call after any
        /// change there.
        /// </summary>
        private void UpdateTextUI()
        {
            if (this.WidthQFg)
            {
                this.SetShowBW.Checked = false;
                this.SetShowQ.Checked = true;
                if (this.pMainForm.EqFiltrTyp[this.ConID, 0] == 0)
                {
                    this.tb_PEQBW1.Enabled = true;
                    this.PEQWidth1_vsb.Enabled = true;
                    // Width text comes from the display table indexed by the Q index. Shelves show
                    // N/A and have the box and bar disabled because they do not use Q.
                    this.tb_PEQBW1.Text = this.pMainForm.ShowPEQQStr[this.pMainForm.EqFiltrQ[this.ConID, 0]];
                }
                else
                {
                    this.tb_PEQBW1.Enabled = false;
                    this.PEQWidth1_vsb.Enabled = false;
                    this.tb_PEQBW1.Text = "N/A";
                }
                if (this.pMainForm.EqFiltrTyp[this.ConID, 1] == 0)
                {
                    this.tb_PEQBW2.Enabled = true;
                    this.PEQWidth2_vsb.Enabled = true;
                    this.tb_PEQBW2.Text = this.pMainForm.ShowPEQQStr[this.pMainForm.EqFiltrQ[this.ConID, 1]];
                }
                else
                {
                    this.tb_PEQBW2.Enabled = false;
                    this.PEQWidth2_vsb.Enabled = false;
                    this.tb_PEQBW2.Text = "N/A";
                }
                if (this.pMainForm.EqFiltrTyp[this.ConID, 2] == 0)
                {
                    this.tb_PEQBW3.Enabled = true;
                    this.PEQWidth3_vsb.Enabled = true;
                    this.tb_PEQBW3.Text = this.pMainForm.ShowPEQQStr[this.pMainForm.EqFiltrQ[this.ConID, 2]];
                }
                else
                {
                    this.tb_PEQBW3.Enabled = false;
                    this.PEQWidth3_vsb.Enabled = false;
                    this.tb_PEQBW3.Text = "N/A";
                }
                if (this.pMainForm.EqFiltrTyp[this.ConID, 3] == 0)
                {
                    this.tb_PEQBW4.Enabled = true;
                    this.PEQWidth4_vsb.Enabled = true;
                    this.tb_PEQBW4.Text = this.pMainForm.ShowPEQQStr[this.pMainForm.EqFiltrQ[this.ConID, 3]];
                }
                else
                {
                    this.tb_PEQBW4.Enabled = false;
                    this.PEQWidth4_vsb.Enabled = false;
                    this.tb_PEQBW4.Text = "N/A";
                }
            }
            else
            {
                this.SetShowBW.Checked = true;
                this.SetShowQ.Checked = false;
                if (this.pMainForm.EqFiltrTyp[this.ConID, 0] == 0)
                {
                    this.tb_PEQBW1.Enabled = true;
                    this.PEQWidth1_vsb.Enabled = true;
                    this.tb_PEQBW1.Text = this.pMainForm.ShowPEQBWStr[this.pMainForm.EqFiltrQ[this.ConID, 0]];
                }
                else
                {
                    this.tb_PEQBW1.Enabled = false;
                    this.PEQWidth1_vsb.Enabled = false;
                    this.tb_PEQBW1.Text = "N/A";
                }
                if (this.pMainForm.EqFiltrTyp[this.ConID, 1] == 0)
                {
                    this.tb_PEQBW2.Enabled = true;
                    this.PEQWidth2_vsb.Enabled = true;
                    this.tb_PEQBW2.Text = this.pMainForm.ShowPEQBWStr[this.pMainForm.EqFiltrQ[this.ConID, 1]];
                }
                else
                {
                    this.tb_PEQBW2.Enabled = false;
                    this.PEQWidth2_vsb.Enabled = false;
                    this.tb_PEQBW2.Text = "N/A";
                }
                if (this.pMainForm.EqFiltrTyp[this.ConID, 2] == 0)
                {
                    this.tb_PEQBW3.Enabled = true;
                    this.PEQWidth3_vsb.Enabled = true;
                    this.tb_PEQBW3.Text = this.pMainForm.ShowPEQBWStr[this.pMainForm.EqFiltrQ[this.ConID, 2]];
                }
                else
                {
                    this.tb_PEQBW3.Enabled = false;
                    this.PEQWidth3_vsb.Enabled = false;
                    this.tb_PEQBW3.Text = "N/A";
                }
                if (this.pMainForm.EqFiltrTyp[this.ConID, 3] == 0)
                {
                    this.tb_PEQBW4.Enabled = true;
                    this.PEQWidth4_vsb.Enabled = true;
                    this.tb_PEQBW4.Text = this.pMainForm.ShowPEQBWStr[this.pMainForm.EqFiltrQ[this.ConID, 3]];
                }
                else
                {
                    this.tb_PEQBW4.Enabled = false;
                    this.PEQWidth4_vsb.Enabled = false;
                    this.tb_PEQBW4.Text = "N/A";
                }
            }
            // Bars are widened to the full range before values are set. ScrollBar.Value throws
            // when outside Minimum..Maximum, and a narrowed range left from a previous type could
            // exclude the new value.
            this.PEQFer1_vsb.Minimum = 0;
            this.PEQFer1_vsb.Maximum = 0xf3;
            this.PEQGain1_vsb.Minimum = -150;
            this.PEQGain1_vsb.Maximum = 300;
            this.PEQFer2_vsb.Minimum = 0;
            this.PEQFer2_vsb.Maximum = 0xf3;
            this.PEQGain2_vsb.Minimum = -150;
            this.PEQGain2_vsb.Maximum = 300;
            this.PEQFer3_vsb.Minimum = 0;
            this.PEQFer3_vsb.Maximum = 0xf3;
            this.PEQGain3_vsb.Minimum = -150;
            this.PEQGain3_vsb.Maximum = 300;
            this.PEQFer4_vsb.Minimum = 0;
            this.PEQFer4_vsb.Maximum = 0xf3;
            this.PEQGain4_vsb.Minimum = -150;
            this.PEQGain4_vsb.Maximum = 300;
            // These assignments fire SelectedIndexChanged, and the type handlers return at once
            // because stored type and selection now match.
            this.cb_PEQT_1.SelectedIndex = this.pMainForm.EqFiltrTyp[this.ConID, 0];
            this.cb_PEQT_2.SelectedIndex = this.pMainForm.EqFiltrTyp[this.ConID, 1];
            this.cb_PEQT_3.SelectedIndex = this.pMainForm.EqFiltrTyp[this.ConID, 2];
            this.cb_PEQT_4.SelectedIndex = this.pMainForm.EqFiltrTyp[this.ConID, 3];
            // Same inverted mappings as the scroll handlers: centre 136 gives Value 107, gain +6.0
            // dB (60) gives -60, and Q index 30 gives 48.
            this.PEQFer1_vsb.Value = 0xf3 - this.pMainForm.EqFiltrFo[this.ConID, 0];
            this.PEQFer2_vsb.Value = 0xf3 - this.pMainForm.EqFiltrFo[this.ConID, 1];
            this.PEQFer3_vsb.Value = 0xf3 - this.pMainForm.EqFiltrFo[this.ConID, 2];
            this.PEQFer4_vsb.Value = 0xf3 - this.pMainForm.EqFiltrFo[this.ConID, 3];
            this.PEQGain1_vsb.Value = -this.pMainForm.EqFiltrGain[this.ConID, 0];
            this.PEQGain2_vsb.Value = -this.pMainForm.EqFiltrGain[this.ConID, 1];
            this.PEQGain3_vsb.Value = -this.pMainForm.EqFiltrGain[this.ConID, 2];
            this.PEQGain4_vsb.Value = -this.pMainForm.EqFiltrGain[this.ConID, 3];
            this.PEQWidth1_vsb.Value = 0x4e - this.pMainForm.EqFiltrQ[this.ConID, 0];
            this.PEQWidth2_vsb.Value = 0x4e - this.pMainForm.EqFiltrQ[this.ConID, 1];
            this.PEQWidth3_vsb.Value = 0x4e - this.pMainForm.EqFiltrQ[this.ConID, 2];
            this.PEQWidth4_vsb.Value = 0x4e - this.pMainForm.EqFiltrQ[this.ConID, 3];
            // Shelf limits are applied after the values. Low shelves raise the centre bar's
            // Minimum to 0x53 (83), so the index is at most 243 minus 83 = 160. High shelves lower
            // its Maximum to 60, so the index is at least 183. Both lower the gain bar's Maximum
            // to 150, a cut of -15.0 dB.
            if ((this.pMainForm.EqFiltrTyp[this.ConID, 0] == 1) || (this.pMainForm.EqFiltrTyp[this.ConID, 0] == 2))
            {
                this.PEQGain1_vsb.Maximum = 150;
                this.PEQFer1_vsb.Minimum = 0x53;
            }
            else if ((this.pMainForm.EqFiltrTyp[this.ConID, 0] == 3) || (this.pMainForm.EqFiltrTyp[this.ConID, 0] == 4))
            {
                this.PEQGain1_vsb.Maximum = 150;
                this.PEQFer1_vsb.Maximum = 60;
            }
            if ((this.pMainForm.EqFiltrTyp[this.ConID, 1] == 1) || (this.pMainForm.EqFiltrTyp[this.ConID, 1] == 2))
            {
                this.PEQGain2_vsb.Maximum = 150;
                this.PEQFer2_vsb.Minimum = 0x53;
            }
            else if ((this.pMainForm.EqFiltrTyp[this.ConID, 1] == 3) || (this.pMainForm.EqFiltrTyp[this.ConID, 1] == 4))
            {
                this.PEQGain2_vsb.Maximum = 150;
                this.PEQFer2_vsb.Maximum = 60;
            }
            if ((this.pMainForm.EqFiltrTyp[this.ConID, 2] == 1) || (this.pMainForm.EqFiltrTyp[this.ConID, 2] == 2))
            {
                this.PEQGain3_vsb.Maximum = 150;
                this.PEQFer3_vsb.Minimum = 0x53;
            }
            else if ((this.pMainForm.EqFiltrTyp[this.ConID, 2] == 3) || (this.pMainForm.EqFiltrTyp[this.ConID, 2] == 4))
            {
                this.PEQGain3_vsb.Maximum = 150;
                this.PEQFer3_vsb.Maximum = 60;
            }
            if ((this.pMainForm.EqFiltrTyp[this.ConID, 3] == 1) || (this.pMainForm.EqFiltrTyp[this.ConID, 3] == 2))
            {
                this.PEQGain4_vsb.Maximum = 150;
                this.PEQFer4_vsb.Minimum = 0x53;
            }
            else if ((this.pMainForm.EqFiltrTyp[this.ConID, 3] == 3) || (this.pMainForm.EqFiltrTyp[this.ConID, 3] == 4))
            {
                this.PEQGain4_vsb.Maximum = 150;
                this.PEQFer4_vsb.Maximum = 60;
            }
            // Centre text comes from GetPEQFilterFerText applied to the stored index.
            this.tb_PEQFer1.Text = this.pMainForm.GetPEQFilterFerText(this.pMainForm.EqFiltrFo[this.ConID, 0]);
            this.tb_PEQFer2.Text = this.pMainForm.GetPEQFilterFerText(this.pMainForm.EqFiltrFo[this.ConID, 1]);
            this.tb_PEQFer3.Text = this.pMainForm.GetPEQFilterFerText(this.pMainForm.EqFiltrFo[this.ConID, 2]);
            this.tb_PEQFer4.Text = this.pMainForm.GetPEQFilterFerText(this.pMainForm.EqFiltrFo[this.ConID, 3]);
            // Gain is shown with one decimal: -35 tenths displays as -3.5 dB.
            this.tb_PEQGain1.Text = (this.pMainForm.EqFiltrGain[this.ConID, 0] * 0.1f).ToString("f1") + " dB";
            this.tb_PEQGain2.Text = (this.pMainForm.EqFiltrGain[this.ConID, 1] * 0.1f).ToString("f1") + " dB";
            this.tb_PEQGain3.Text = (this.pMainForm.EqFiltrGain[this.ConID, 2] * 0.1f).ToString("f1") + " dB";
            this.tb_PEQGain4.Text = (this.pMainForm.EqFiltrGain[this.ConID, 3] * 0.1f).ToString("f1") + " dB";
            // The bypass button mirrors EQFiltrEn: 1 shows unchecked with Img_NoBypass, any other
            // value checked with Img_Bypass.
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

        /// <summary>
        /// Full refresh: the graph first, then the controls. It is called by the constructor and by
        /// the bypass and flatten handlers.
        /// </summary>
        public void UpdateUI()
        {
            this.ReDrawFrequencyRpImg();
            this.UpdateTextUI();
        }
    }
}
