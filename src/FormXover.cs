/*
 * Lets the user edit crossover points for up to eight outputs, both through per-output controls
 * and by dragging markers on the FerRp_PB picture box, with all values kept in the shared
 * pMainForm.XoverFo array. The constructor sets which output rows are visible from the device
 * type, locks the checkbox of the output matching ConID, then refreshes the controls and draws the
 * response. MouseDown hit-tests the markers of each checked output and records the hit in
 * FilterResponseSet. MouseMove turns the pointer x into a table index, stores it, sends it through
 * UpdateDeviceXover and refreshes this and the other crossover forms. MouseUp ends the drag, and
 * closing the form clears its entry in pMainForm.OpenXoverFg.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DSP_Software
{
    public partial class FormXover : Form
    {
        private IContainer components;
        private Pen FilterFrlinePen = new Pen(Color.FromArgb(0xFF, 0x80, 0x80, 0x80), 2.0f);
        public Bitmap ImgFrequencyRp = new Bitmap(690, 230);
        public Bitmap NextTimeFrequencyRpImg = new Bitmap(690, 230);

        /// <summary>
        /// Output this form belongs to. The code handles 4 to 11, which maps to output n = ConID -
        /// 3, checkbox XovernS_CB and OpenXoverFg[ConID - 4], so ConID 4 is output 1.
        /// </summary>
        private int ConID;
        /// <summary>
        /// Current drag target, 0 when there is none. The high nibble is the output number 1 to 8
        /// and the low bits pick the marker: 1 for column 0 of XoverFo and 2 for column 1. For
        /// example, 0x32 (50) is output 3, column 1.
        /// </summary>
        private int FilterResponseSet;
        private float InpFerData;
        private int InpFerDataI;
        private int LastTimeChangeFilterNum;
        private int LastTimePType;
        private MainForm pMainForm;
        /// <summary>
        /// Scratch value that holds the index computed from the pointer x during a drag, before it
        /// is compared with and written into XoverFo.
        /// </summary>
        private byte TempMousFer;

        private PictureBox FerRp_PB;
        private Label HPF_Label1;
        private Label HPF_Label2;
        private Label HPT_Label1;
        private Label HPT_Label2;
        private Label LPF_Label1;
        private Label LPF_Label2;
        private Label LPT_Label1;
        private Label LPT_Label2;
        private Label Out1_Label;
        private Label Out2_Label;
        private Label Out3_Label;
        private Label Out4_Label;
        private Label Out5_Label;
        private Label Out6_Label;
        private Label Out7_Label;
        private Label Out8_Label;
        private Label VisibleCh_Label;
        private Label Xover_Label;
        private TextBox Xover1_HPFer_TB;
        private VScrollBar Xover1_HPFer_VSB;
        private ComboBox Xover1_HPTyp_CB;
        private TextBox Xover1_LPFer_TB;
        private VScrollBar Xover1_LPFer_VSB;
        private ComboBox Xover1_LPTyp_CB;
        private CheckBox Xover1S_CB;
        private TextBox Xover2_HPFer_TB;
        private VScrollBar Xover2_HPFer_VSB;
        private ComboBox Xover2_HPTyp_CB;
        private TextBox Xover2_LPFer_TB;
        private VScrollBar Xover2_LPFer_VSB;
        private ComboBox Xover2_LPTyp_CB;
        private CheckBox Xover2S_CB;
        private TextBox Xover3_HPFer_TB;
        private VScrollBar Xover3_HPFer_VSB;
        private ComboBox Xover3_HPTyp_CB;
        private TextBox Xover3_LPFer_TB;
        private VScrollBar Xover3_LPFer_VSB;
        private ComboBox Xover3_LPTyp_CB;
        private CheckBox Xover3S_CB;
        private TextBox Xover4_HPFer_TB;
        private VScrollBar Xover4_HPFer_VSB;
        private ComboBox Xover4_HPTyp_CB;
        private TextBox Xover4_LPFer_TB;
        private VScrollBar Xover4_LPFer_VSB;
        private ComboBox Xover4_LPTyp_CB;
        private CheckBox Xover4S_CB;
        private TextBox Xover5_HPFer_TB;
        private VScrollBar Xover5_HPFer_VSB;
        private ComboBox Xover5_HPTyp_CB;
        private TextBox Xover5_LPFer_TB;
        private VScrollBar Xover5_LPFer_VSB;
        private ComboBox Xover5_LPTyp_CB;
        private CheckBox Xover5S_CB;
        private TextBox Xover6_HPFer_TB;
        private VScrollBar Xover6_HPFer_VSB;
        private ComboBox Xover6_HPTyp_CB;
        private TextBox Xover6_LPFer_TB;
        private VScrollBar Xover6_LPFer_VSB;
        private ComboBox Xover6_LPTyp_CB;
        private CheckBox Xover6S_CB;
        private TextBox Xover7_HPFer_TB;
        private VScrollBar Xover7_HPFer_VSB;
        private ComboBox Xover7_HPTyp_CB;
        private TextBox Xover7_LPFer_TB;
        private VScrollBar Xover7_LPFer_VSB;
        private ComboBox Xover7_LPTyp_CB;
        private CheckBox Xover7S_CB;
        private TextBox Xover8_HPFer_TB;
        private VScrollBar Xover8_HPFer_VSB;
        private ComboBox Xover8_HPTyp_CB;
        private TextBox Xover8_LPFer_TB;
        private VScrollBar Xover8_LPFer_VSB;
        private ComboBox Xover8_LPTyp_CB;
        private CheckBox Xover8S_CB;

        /// <summary>
        /// The order matters: InitializeComponent must run before any control is touched, and the
        /// visibility and checkbox setup must be done before the final three refresh calls, because
        /// those read the current form state.
        /// </summary>
        public FormXover(MainForm pForm, int ChID)
        {
            pMainForm = pForm;
            ConID = ChID;
            InitializeComponent();
            Icon = pMainForm.FormIco;
            SetLang();
            // Device type 3 reveals the row controls for outputs 7 and 8, and type 0 hides outputs
            // 5 and 6 along with the second set of column headings. Any other type keeps the
            // visibility set in the designer.
            if (pMainForm.NowDeviceTyp == 3)
            {
                Xover7S_CB.Visible = true;
                Xover8S_CB.Visible = true;
                Out7_Label.Visible = true;
                Out8_Label.Visible = true;
                Xover7_HPTyp_CB.Visible = true;
                Xover8_HPTyp_CB.Visible = true;
                Xover7_HPFer_TB.Visible = true;
                Xover8_HPFer_TB.Visible = true;
                Xover7_HPFer_VSB.Visible = true;
                Xover8_HPFer_VSB.Visible = true;
                Xover7_LPTyp_CB.Visible = true;
                Xover8_LPTyp_CB.Visible = true;
                Xover7_LPFer_TB.Visible = true;
                Xover8_LPFer_TB.Visible = true;
                Xover7_LPFer_VSB.Visible = true;
                Xover8_LPFer_VSB.Visible = true;
            }
            else if (pMainForm.NowDeviceTyp == 0)
            {
                Xover5S_CB.Visible = false;
                Xover6S_CB.Visible = false;
                Out5_Label.Visible = false;
                Out6_Label.Visible = false;
                Xover5_HPTyp_CB.Visible = false;
                Xover6_HPTyp_CB.Visible = false;
                Xover5_HPFer_TB.Visible = false;
                Xover6_HPFer_TB.Visible = false;
                Xover5_HPFer_VSB.Visible = false;
                Xover6_HPFer_VSB.Visible = false;
                Xover5_LPTyp_CB.Visible = false;
                Xover6_LPTyp_CB.Visible = false;
                Xover5_LPFer_TB.Visible = false;
                Xover6_LPFer_TB.Visible = false;
                Xover5_LPFer_VSB.Visible = false;
                Xover6_LPFer_VSB.Visible = false;
                HPT_Label2.Visible = false;
                HPF_Label2.Visible = false;
                LPT_Label2.Visible = false;
                LPF_Label2.Visible = false;
            }
            // The checkbox of this form's own output is forced checked and disabled, so MouseDown
            // always hit-tests that output's markers and the user cannot uncheck it. A ConID
            // outside 4 to 11 leaves every checkbox unchanged.
            switch (ConID)
            {
                case 4:
                    Xover1S_CB.Enabled = false;
                    Xover1S_CB.Checked = true;
                    break;
                case 5:
                    Xover2S_CB.Enabled = false;
                    Xover2S_CB.Checked = true;
                    break;
                case 6:
                    Xover3S_CB.Enabled = false;
                    Xover3S_CB.Checked = true;
                    break;
                case 7:
                    Xover4S_CB.Enabled = false;
                    Xover4S_CB.Checked = true;
                    break;
                case 8:
                    Xover5S_CB.Enabled = false;
                    Xover5S_CB.Checked = true;
                    break;
                case 9:
                    Xover6S_CB.Enabled = false;
                    Xover6S_CB.Checked = true;
                    break;
                case 10:
                    Xover7S_CB.Enabled = false;
                    Xover7S_CB.Checked = true;
                    break;
                case 11:
                    Xover8S_CB.Enabled = false;
                    Xover8S_CB.Checked = true;
                    break;
            }
            // Refreshes are done last, once the visible and checked states are final. UpdateUI and
            // ReDrawFerRpImg get 0, the same value MouseDown uses when nothing is selected.
            UpdateSetFilterVisi();
            UpdateUI(0);
            ReDrawFerRpImg(0, 0);
        }

        /// <summary>
        /// Standard designer dispose: releases the components container when disposing is true,
        /// then defers to the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the left button starts a selection. The outputs are tested in order 1 to 8, and
        /// each output's block runs only while FilterResponseSet is still 0, so the first output
        /// with a hit wins. A redraw follows each hit so the chosen marker shows at once.
        /// </summary>
        private void FerRp_PB_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // A click on an unfocused picture box first takes focus and clears any old selection
            // with a plain redraw. The same click can still select a marker below, because
            // FilterResponseSet is now 0.
            if (!FerRp_PB.Focused)
            {
                FerRp_PB.Focus();
                FilterResponseSet = 0;
                ReDrawFerRpImg(0, 0);
            }
            // Output 1's two markers. The column 1 test does not check FilterResponseSet, so when
            // both markers cover the pointer, column 1 overwrites the column 0 hit and
            // ReDrawFerRpImg runs twice.
            if (Xover1S_CB.Checked && (FilterResponseSet == 0))
            {
                // Column 0 value 0 means the marker is pinned at x = 0x2d (45). Any other value v
                // places it at PEQFerRpImgFilterIndexToPx[v - 1] - 4, which matches the +1 that
                // MouseMove adds when it stores column 0.
                if (pMainForm.XoverFo[0, 0] == 0)
                {
                    // XoverSelectedBar is hit-tested in its own coordinates, so the pointer is
                    // shifted by the marker's left edge and by 0x43 (67) on y.
                    if (pMainForm.XoverSelectedBar.IsVisible(e.X - 0x2d, e.Y - 0x43))
                    {
                        FilterResponseSet = 0x11;
                        // Splits the code back into its two parts: 0x11 gives output 1 and marker
                        // 1.
                        ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                    }
                }
                else if (pMainForm.XoverSelectedBar.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 0] - 1] - 4), e.Y - 0x43))
                {
                    FilterResponseSet = 0x11;
                    ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                }
                // Column 1 value 0xf4 (244) pins the marker at x = 630. Any other value v sits at
                // PEQFerRpImgFilterIndexToPx[v] - 4, with no offset, because MouseMove stores
                // column 1 without the +1.
                if (pMainForm.XoverFo[0, 1] == 0xf4)
                {
                    if (pMainForm.XoverSelectedBar.IsVisible(e.X - 630, e.Y - 0x43))
                    {
                        FilterResponseSet = 0x12;
                        ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                    }
                }
                else if (pMainForm.XoverSelectedBar.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 1]] - 4), e.Y - 0x43))
                {
                    FilterResponseSet = 0x12;
                    ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                }
            }
            // Same two tests as output 1, against row 1 of XoverFo. They run only if output 2 is
            // checked and output 1 had no hit.
            if (Xover2S_CB.Checked && (FilterResponseSet == 0))
            {
                if (pMainForm.XoverFo[1, 0] == 0)
                {
                    if (pMainForm.XoverSelectedBar.IsVisible(e.X - 0x2d, e.Y - 0x43))
                    {
                        FilterResponseSet = 0x21;
                        ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                    }
                }
                else if (pMainForm.XoverSelectedBar.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 0] - 1] - 4), e.Y - 0x43))
                {
                    FilterResponseSet = 0x21;
                    ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                }
                if (pMainForm.XoverFo[1, 1] == 0xf4)
                {
                    if (pMainForm.XoverSelectedBar.IsVisible(e.X - 630, e.Y - 0x43))
                    {
                        FilterResponseSet = 0x22;
                        ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                    }
                }
                else if (pMainForm.XoverSelectedBar.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 1]] - 4), e.Y - 0x43))
                {
                    FilterResponseSet = 0x22;
                    ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                }
            }
            // Output 3 uses row 2. The codes are 0x31 and 50, which is 0x32.
            if (Xover3S_CB.Checked && (FilterResponseSet == 0))
            {
                if (pMainForm.XoverFo[2, 0] == 0)
                {
                    if (pMainForm.XoverSelectedBar.IsVisible(e.X - 0x2d, e.Y - 0x43))
                    {
                        FilterResponseSet = 0x31;
                        ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                    }
                }
                else if (pMainForm.XoverSelectedBar.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 0] - 1] - 4), e.Y - 0x43))
                {
                    FilterResponseSet = 0x31;
                    ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                }
                if (pMainForm.XoverFo[2, 1] == 0xf4)
                {
                    if (pMainForm.XoverSelectedBar.IsVisible(e.X - 630, e.Y - 0x43))
                    {
                        // 50 is 0x32: output 3, column 1. Redrawing it gives ReDrawFerRpImg(3, 2).
                        FilterResponseSet = 50;
                        ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                    }
                }
                else if (pMainForm.XoverSelectedBar.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 1]] - 4), e.Y - 0x43))
                {
                    FilterResponseSet = 50;
                    ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                }
            }
            // Output 4 uses row 3, with codes 0x41 and 0x42.
            if (Xover4S_CB.Checked && (FilterResponseSet == 0))
            {
                if (pMainForm.XoverFo[3, 0] == 0)
                {
                    if (pMainForm.XoverSelectedBar.IsVisible(e.X - 0x2d, e.Y - 0x43))
                    {
                        FilterResponseSet = 0x41;
                        ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                    }
                }
                else if (pMainForm.XoverSelectedBar.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 0] - 1] - 4), e.Y - 0x43))
                {
                    FilterResponseSet = 0x41;
                    ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                }
                if (pMainForm.XoverFo[3, 1] == 0xf4)
                {
                    if (pMainForm.XoverSelectedBar.IsVisible(e.X - 630, e.Y - 0x43))
                    {
                        FilterResponseSet = 0x42;
                        ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                    }
                }
                else if (pMainForm.XoverSelectedBar.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 1]] - 4), e.Y - 0x43))
                {
                    FilterResponseSet = 0x42;
                    ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                }
            }
            // Output 5 uses row 4. On device type 0 its checkbox is hidden, but it is still tested
            // whenever it is checked.
            if (Xover5S_CB.Checked && (FilterResponseSet == 0))
            {
                if (pMainForm.XoverFo[4, 0] == 0)
                {
                    if (pMainForm.XoverSelectedBar.IsVisible(e.X - 0x2d, e.Y - 0x43))
                    {
                        FilterResponseSet = 0x51;
                        ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                    }
                }
                else if (pMainForm.XoverSelectedBar.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 0] - 1] - 4), e.Y - 0x43))
                {
                    FilterResponseSet = 0x51;
                    ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                }
                if (pMainForm.XoverFo[4, 1] == 0xf4)
                {
                    if (pMainForm.XoverSelectedBar.IsVisible(e.X - 630, e.Y - 0x43))
                    {
                        FilterResponseSet = 0x52;
                        ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                    }
                }
                else if (pMainForm.XoverSelectedBar.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 1]] - 4), e.Y - 0x43))
                {
                    FilterResponseSet = 0x52;
                    ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                }
            }
            // Output 6 uses row 5, with codes 0x61 and 0x62.
            if (Xover6S_CB.Checked && (FilterResponseSet == 0))
            {
                if (pMainForm.XoverFo[5, 0] == 0)
                {
                    if (pMainForm.XoverSelectedBar.IsVisible(e.X - 0x2d, e.Y - 0x43))
                    {
                        FilterResponseSet = 0x61;
                        ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                    }
                }
                else if (pMainForm.XoverSelectedBar.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 0] - 1] - 4), e.Y - 0x43))
                {
                    FilterResponseSet = 0x61;
                    ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                }
                if (pMainForm.XoverFo[5, 1] == 0xf4)
                {
                    if (pMainForm.XoverSelectedBar.IsVisible(e.X - 630, e.Y - 0x43))
                    {
                        FilterResponseSet = 0x62;
                        ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                    }
                }
                else if (pMainForm.XoverSelectedBar.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 1]] - 4), e.Y - 0x43))
                {
                    FilterResponseSet = 0x62;
                    ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                }
            }
            // Output 7 uses row 6. Its controls are shown only on device type 3.
            if (Xover7S_CB.Checked && (FilterResponseSet == 0))
            {
                if (pMainForm.XoverFo[6, 0] == 0)
                {
                    if (pMainForm.XoverSelectedBar.IsVisible(e.X - 0x2d, e.Y - 0x43))
                    {
                        FilterResponseSet = 0x71;
                        ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                    }
                }
                else if (pMainForm.XoverSelectedBar.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 0] - 1] - 4), e.Y - 0x43))
                {
                    FilterResponseSet = 0x71;
                    ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                }
                if (pMainForm.XoverFo[6, 1] == 0xf4)
                {
                    if (pMainForm.XoverSelectedBar.IsVisible(e.X - 630, e.Y - 0x43))
                    {
                        FilterResponseSet = 0x72;
                        ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                    }
                }
                else if (pMainForm.XoverSelectedBar.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 1]] - 4), e.Y - 0x43))
                {
                    FilterResponseSet = 0x72;
                    ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                }
            }
            // Output 8 uses row 7. The codes are 0x81 and 130, which is 0x82.
            if (Xover8S_CB.Checked && (FilterResponseSet == 0))
            {
                if (pMainForm.XoverFo[7, 0] == 0)
                {
                    if (pMainForm.XoverSelectedBar.IsVisible(e.X - 0x2d, e.Y - 0x43))
                    {
                        FilterResponseSet = 0x81;
                        ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                    }
                }
                else if (pMainForm.XoverSelectedBar.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 0] - 1] - 4), e.Y - 0x43))
                {
                    FilterResponseSet = 0x81;
                    ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                }
                if (pMainForm.XoverFo[7, 1] == 0xf4)
                {
                    if (pMainForm.XoverSelectedBar.IsVisible(e.X - 630, e.Y - 0x43))
                    {
                        // 130 is 0x82: output 8, column 1.
                        FilterResponseSet = 130;
                        ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                    }
                }
                else if (pMainForm.XoverSelectedBar.IsVisible(e.X - (pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 1]] - 4), e.Y - 0x43))
                {
                    FilterResponseSet = 130;
                    ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                }
            }
            // No marker was hit, so the graph is redrawn with nothing selected.
            if (FilterResponseSet == 0)
            {
                ReDrawFerRpImg(0, 0);
            }
        }

        /// <summary>
        /// Dragging does something only while a marker selected in MouseDown is active and the
        /// picture box has focus. Each pixel of movement can change the stored index, and only a
        /// real change is written, sent and redrawn.
        /// </summary>
        private void FerRp_PB_MouseMove(object sender, MouseEventArgs e)
        {
            // Guards: a selection exists, the output nibble is at most 8 and the marker part is
            // below 3. The marker test appears twice, and both copies are checked.
            if (FerRp_PB.Focused && ((FilterResponseSet & 15) < 3) && ((((FilterResponseSet >> 4) & 15) < 9) && (((FilterResponseSet & 15) < 3) && (FilterResponseSet != 0))))
            {
                // Marker 1 edits column 0, and any other marker value edits column 1.
                if ((FilterResponseSet & 3) == 1)
                {
                    // x at or below 0x3a (58) clamps to 0, and x at or above 0x27b (635) clamps to
                    // 0xf4. Between those, the x lookup table is indexed at e.X - 10.
                    if (e.X <= 0x3a)
                    {
                        TempMousFer = 0;
                    }
                    else if (e.X >= 0x27b)
                    {
                        TempMousFer = 0xf4;
                    }
                    else
                    {
                        // Column 0 stores the table index + 1, so x = 100 reads
                        // PEQFerRpImgPxToFerIndex[90] and stores that value plus one. This keeps 0
                        // free for the left clamp and matches the v - 1 lookup in MouseDown.
                        TempMousFer = (byte)(pMainForm.PEQFerRpImgPxToFerIndex[e.X - 10] + 1);
                    }
                    // If the value has not changed, nothing more is done, which avoids sending and
                    // redrawing on every small move within the same index.
                    if (pMainForm.XoverFo[((FilterResponseSet >> 4) & 15) - 1, 0] == TempMousFer)
                    {
                        return;
                    }
                    // The value is written into the shared main-form array before the update call,
                    // so UpdateDeviceXover and the other forms read the new value.
                    pMainForm.XoverFo[((FilterResponseSet >> 4) & 15) - 1, 0] = TempMousFer;
                    // The first argument is output - 1 + 4, which is in the same 4 to 11 range as
                    // ConID; for example, output 1 gives 4. The second argument is the XoverFo
                    // column.
                    pMainForm.UpdateDeviceXover((byte)((((FilterResponseSet >> 4) & 15) - 1) + 4), 0);
                    ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                    // The controls and graph of this form are refreshed for the dragged output
                    // only.
                    UpdateUI((FilterResponseSet >> 4) & 15);
                    // Passes this form's output number (ConID - 3) and the dragged output, so the
                    // main form can bring the other open crossover forms up to date.
                    pMainForm.UpdateAllXoverFormUI(ConID - 3, (FilterResponseSet >> 4) & 15);
                }
                else
                {
                    // Same clamping as column 0.
                    if (e.X <= 0x3a)
                    {
                        TempMousFer = 0;
                    }
                    else if (e.X >= 0x27b)
                    {
                        TempMousFer = 0xf4;
                    }
                    else
                    {
                        // Column 1 stores the table index with no offset, and the upper clamp
                        // value 0xf4 is the sentinel that MouseDown pins at x = 630.
                        TempMousFer = pMainForm.PEQFerRpImgPxToFerIndex[e.X - 10];
                    }
                    // Writes, sends and refreshes only when the index actually changes, in the
                    // same order as for column 0.
                    if (pMainForm.XoverFo[((FilterResponseSet >> 4) & 15) - 1, 1] != TempMousFer)
                    {
                        pMainForm.XoverFo[((FilterResponseSet >> 4) & 15) - 1, 1] = TempMousFer;
                        pMainForm.UpdateDeviceXover((byte)((((FilterResponseSet >> 4) & 15) - 1) + 4), 1);
                        ReDrawFerRpImg((FilterResponseSet >> 4) & 15, FilterResponseSet & 3);
                        UpdateUI((FilterResponseSet >> 4) & 15);
                        pMainForm.UpdateAllXoverFormUI(ConID - 3, (FilterResponseSet >> 4) & 15);
                    }
                }
            }
        }

        /// <summary>
        /// Ends any drag. MouseMove's FilterResponseSet != 0 guard then ignores further movement,
        /// and the graph is not redrawn here.
        /// </summary>
        private void FerRp_PB_MouseUp(object sender, MouseEventArgs e)
        {
            FilterResponseSet = 0;
        }

        /// <summary>
        /// Tells the main form this output's crossover window is closed. ConID 4 to 11 lands on
        /// flags 0 to 7.
        /// </summary>
        private void FormXover_FormClosed(object sender, FormClosedEventArgs e)
        {
            pMainForm.OpenXoverFg[ConID - 4] = false;
        }

        /// <summary>
        /// Fills the whole form with a 45 degree grey gradient on each paint. The brush is created
        /// per paint and disposed right after the fill.
        /// </summary>
        private void FormXover_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(0xa6, 0xa6, 0xa8), Color.FromArgb(0xba, 0xbc, 0xb9), 45f);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.FillRectangle(brush, rect);
            brush.Dispose();
        }
    }
}
