/*
 * Implements the panel control for a four-input, eight-output processor. A painted background
 * holds per-channel function icons, a picture box holds a routing matrix, and small buttons toggle
 * mutes or open copy/paste menus. Routing lives in pMainForm.RotMixerData, one byte per output,
 * where bit j means input j feeds that output. MixerData mirrors those bits for drawing,
 * MixerLineS marks selected lines and MixerPointS colours the twelve matrix nodes. Mouse and key
 * handlers on pb_ShowRot edit the bytes, report changes through UpdateDeviceRot and redraw
 * MixerImage, while icon clicks on the control open or focus the matching editor window held by
 * the main form.
 */
#define DEBUG
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DSP_Software
{
    /// <summary>
    /// Channel numbering is shared with the main form's arrays: 0–3 are inputs A–D and 4–11 are
    /// outputs 1–8. Arrays that exist only for outputs (crossover, limiter, polarity, crossover and
    /// limiter window flags) are indexed by channel minus 4, so output 1 is index 0 there. Matrix
    /// nodes use the same 0–11 numbers, with 12 meaning no node.
    /// </summary>
    public class UC48ConPal : UserControl
    {

        /// <summary>
        /// Owner of every channel parameter, mute flag, routing byte, meter byte, image and editor
        /// window this control touches. Values are read and written there directly; the only local
        /// copies are the matrix drawing state below, which must be rebuilt from RotMixerData when
        /// it changes elsewhere.
        /// </summary>
        private MainForm pMainForm;
        /// <summary>
        /// Off-screen background as wide as the control. GetConPalBg redraws it completely and it
        /// is assigned to BackgroundImage, so icons and bypass marks cost nothing on ordinary
        /// repaints but only change when the background is rebuilt.
        /// </summary>
        private Bitmap ConPalBg = new Bitmap(726, 387);
        /// <summary>
        /// A 30×24 hit box at the origin. The handlers test Contains(e.X - x0, e.Y - y0), which is
        /// the same as testing a 30×24 box placed at (x0, y0). Example: a press at (140, 110)
        /// becomes (8, 12) against the input A delay icon at (132, 98), which is inside, so it is a
        /// hit.
        /// </summary>
        private Rectangle FunSetRs = new Rectangle(0, 0, 30, 24);
        /// <summary>
        /// Icon under the left press, packed as channel &lt;&lt; 4 | function, where function 1
        /// opens FormDelay, 2 FormGain, 3 a PEQ form, 4 FormXover and 5 FormLimiter. Zero means no
        /// icon; it cannot clash with a real code because every real code has a nonzero low nibble,
        /// even channel 0 delay, which is 0x01.
        /// </summary>
        private int MousDownFunCMD = 0;
        /// <summary>
        /// Hover flag per mute button, indexed by channel 0–11. MouseEnter sets it, MouseLeave
        /// clears it, and the Paint handlers choose the stronger colour while it is set.
        /// </summary>
        private bool[] MoustInBTFg = new bool[12];
        //
        private Bitmap Img_Meters = new Bitmap(699, 146);
        //
        private Bitmap MixerImage = new Bitmap(114, 290);
        /// <summary>
        /// True from a left press in pb_ShowRot until the matching left release. MouseMove only
        /// draws the drag line while it is set, and a second left press is ignored until the
        /// release clears it.
        /// </summary>
        private bool RotpbMouseLDown;
        /// <summary>
        /// Armed by any press in pb_ShowRot, left or right. The right-button release handler runs
        /// only while it is set and clears it, so a right release without a preceding press shows
        /// no menu.
        /// </summary>
        private bool RotpbMouseRDown;
        /// <summary>
        /// True when the left press began on a node, meaning the release may add a route. When
        /// false, the release instead tries to select an existing line under the cursor.
        /// </summary>
        private bool RotDrawLine;
        /// <summary>
        /// Node fill colours indexed by the values in MixerPointS: 0 idle grey, 1 orange for the
        /// pressed node, 2 white for the node currently under a drag.
        /// </summary>
        private Brush[] br_RotNote = new Brush[] { Brushes.DarkGray, Brushes.DarkOrange, Brushes.White };
        /// <summary>
        /// Set only by ReSetRotInNode or ReSetRotOutNode when the pressed node already has at least
        /// one route. Delete Route does nothing while it is false, and the node context menu is
        /// offered only while it is true.
        /// </summary>
        private bool RotSetNodeCfg;//是否进行了交换输出配置变更
        /// <summary>
        /// Node last pressed with the left button: 0–3 inputs, 4–11 outputs, 12 none yet. A press
        /// on empty matrix space leaves the old value in place, which the right-click menu check
        /// then still sees.
        /// </summary>
        private byte RotSetNode = 12;
        /// <summary>
        /// Input node boxes for A–D in picture-box pixels, assigned in InitMixerRes. Each is 11×11
        /// at x 1, centred close to the row anchor in MixerDrwLineInpY, e.g. A spans y 84–94 around
        /// anchor 89.
        /// </summary>
        private Rectangle RotAPoit;
        private Rectangle RotBPoit;
        private Rectangle RotCPoit ;
        private Rectangle RotDPoit;
        /// <summary>
        /// Output node boxes for outputs 1–8 at x 102, also assigned in InitMixerRes. Rows are 36
        /// px apart except a 41 px step between outputs 4 and 5, the same gap the background leaves
        /// between its two groups of output strips.
        /// </summary>
        private Rectangle Rot1Poit;
        private Rectangle Rot2Poit; 
        private Rectangle Rot3Poit;
        private Rectangle Rot4Poit;
        private Rectangle Rot5Poit;
        private Rectangle Rot6Poit;
        private Rectangle Rot7Poit; 
        private Rectangle Rot8Poit;
        /// <summary>
        /// Node under the cursor during a drag. MouseMove only assigns nodes from the side opposite
        /// RotSetNode, so an input-to-input or output-to-output route cannot be formed; 12 means no
        /// target and makes the release add nothing.
        /// </summary>
        private byte RotSetTrgNode = 12;
        private PointF RotDrawPoin;
        /// <summary>
        /// Thin quadrilaterals, 2 px thick, from an input line end to an output line end, used only
        /// for hit-testing clicks on drawn lines. The letter is the input row and the digit the
        /// output; the y ranges bracket the anchors, e.g. A_1 spans 88–90 at the input end around
        /// 89 and 14–16 at the output end around 15.
        /// </summary>
        private Point[] LineA_1Poin = { new Point(12 , 88 ), new Point( 102, 14), new Point( 102, 16), new Point( 12 , 90 ) };
        private Point[] LineA_2Poin = { new Point(12, 88 ), new Point( 102, 50 ), new Point( 102, 52 ), new Point( 12, 90 ) };
        private Point[] LineA_3Poin = { new Point(12, 88 ), new Point( 102, 86), new Point( 102, 88 ), new Point( 12 , 90 ) };
        private Point[] LineA_4Poin = { new Point(12 , 88 ), new Point( 102, 122 ), new Point( 102, 124 ), new Point( 12 , 90 ) };
        private Point[] LineA_5Poin = { new Point(12, 88), new Point( 102, 163 ), new Point( 102, 165 ), new Point( 12, 90 ) };
        private Point[] LineA_6Poin = { new Point(12, 88 ), new Point( 102, 199 ), new Point( 102, 201 ), new Point( 12, 90 ) };
        private Point[] LineA_7Poin = { new Point(12, 88 ), new Point( 102, 235), new Point( 102, 237 ), new Point( 12 , 90 ) };
        private Point[] LineA_8Poin = { new Point(12, 88 ), new Point( 102, 271), new Point( 102, 273 ), new Point( 12, 90 ) };
        private Point[] LineB_1Poin = { new Point(12, 124 ), new Point( 102, 14), new Point( 102, 16 ), new Point( 12, 126 ) };
        private Point[] LineB_2Poin = { new Point(12, 124 ), new Point( 102, 50 ), new Point( 102, 52 ), new Point( 12, 126 ) };
        private Point[] LineB_3Poin = { new Point(12, 124 ), new Point( 102, 86 ), new Point( 102, 88 ), new Point( 12, 126 ) };
        private Point[] LineB_4Poin = { new Point(12, 124 ), new Point( 102, 122), new Point( 102, 124 ), new Point( 12, 126 ) };
        private Point[] LineB_5Poin = { new Point(12, 124 ), new Point( 102, 163 ), new Point( 102, 165 ), new Point( 12, 126 ) };
        private Point[] LineB_6Poin = { new Point(12, 124 ), new Point( 102, 199 ), new Point( 102, 201 ), new Point( 12, 126 ) };
        private Point[] LineB_7Poin = { new Point(12, 124 ), new Point( 102, 235 ), new Point( 102, 237 ), new Point( 12, 126 ) };
        private Point[] LineB_8Poin = { new Point(12, 124 ), new Point( 102, 271 ), new Point( 102, 273 ), new Point( 12, 126 ) };
        private Point[] LineC_1Poin = { new Point(12, 160 ), new Point( 102, 14 ), new Point( 102, 16 ), new Point( 12, 162 ) };
        private Point[] LineC_2Poin = { new Point(12, 160 ), new Point( 102, 50 ), new Point( 102, 52 ), new Point( 12, 162 ) };
        private Point[] LineC_3Poin = { new Point(12, 160 ), new Point( 102, 86 ), new Point( 102, 88 ), new Point( 12, 162 ) };
        private Point[] LineC_4Poin = { new Point(12, 160 ), new Point( 102, 122 ), new Point( 102, 124 ), new Point( 12, 162 ) };
        private Point[] LineC_5Poin = { new Point(12, 160 ), new Point( 102, 163 ), new Point( 102, 165 ), new Point( 12, 162 ) };
        private Point[] LineC_6Poin = { new Point(12, 160 ), new Point( 102, 199 ), new Point( 102, 201 ), new Point( 12, 162 ) };
        private Point[] LineC_7Poin = { new Point(12, 160 ), new Point( 102, 235 ), new Point( 102, 237 ), new Point( 12, 162 ) };
        private Point[] LineC_8Poin = { new Point(12, 160 ), new Point( 102, 271 ), new Point( 102, 273 ), new Point( 12, 162 ) };
        private Point[] LineD_1Poin = { new Point(12, 196 ), new Point( 102, 14 ), new Point( 102, 16 ), new Point( 12, 198 ) };
        private Point[] LineD_2Poin = { new Point(12, 196 ), new Point( 102, 50), new Point( 102, 52 ), new Point( 12, 198 ) };
        private Point[] LineD_3Poin = { new Point(12, 196 ), new Point( 102, 86 ), new Point( 102, 88 ), new Point( 12, 198 ) };
        private Point[] LineD_4Poin = { new Point(12, 196 ), new Point( 102, 122 ), new Point( 102, 124 ), new Point( 12, 198 ) };
        private Point[] LineD_5Poin = { new Point(12, 196 ), new Point( 102, 163 ), new Point( 102, 165), new Point( 12, 198 ) };
        private Point[] LineD_6Poin = { new Point(12, 196 ), new Point( 102, 199), new Point( 102, 201 ), new Point( 12, 198 ) };
        private Point[] LineD_7Poin = { new Point(12, 196), new Point( 102, 235 ), new Point( 102, 237), new Point( 12, 198 ) };
        private Point[] LineD_8Poin = { new Point(12, 196), new Point( 102, 271 ), new Point( 102, 273 ), new Point( 12, 198 ) };
        /// <summary>
        /// Hit-test regions filled from the point arrays in InitMixerRes and tested with IsVisible
        /// in pb_ShowRot_MouseUp. Each is built once, since adding the points again would append a
        /// second figure to the same path.
        /// </summary>
        private GraphicsPath LineA_1Path = new GraphicsPath();
        private GraphicsPath LineA_2Path = new GraphicsPath();
        private GraphicsPath LineA_3Path = new GraphicsPath();
        private GraphicsPath LineA_4Path = new GraphicsPath();
        private GraphicsPath LineA_5Path = new GraphicsPath();
        private GraphicsPath LineA_6Path = new GraphicsPath();
        private GraphicsPath LineA_7Path = new GraphicsPath();
        private GraphicsPath LineA_8Path = new GraphicsPath();
        private GraphicsPath LineB_1Path = new GraphicsPath();
        private GraphicsPath LineB_2Path = new GraphicsPath();
        private GraphicsPath LineB_3Path = new GraphicsPath();
        private GraphicsPath LineB_4Path = new GraphicsPath();
        private GraphicsPath LineB_5Path = new GraphicsPath();
        private GraphicsPath LineB_6Path = new GraphicsPath();
        private GraphicsPath LineB_7Path = new GraphicsPath();
        private GraphicsPath LineB_8Path = new GraphicsPath();
        private GraphicsPath LineC_1Path = new GraphicsPath();
        private GraphicsPath LineC_2Path = new GraphicsPath();
        private GraphicsPath LineC_3Path = new GraphicsPath();
        private GraphicsPath LineC_4Path = new GraphicsPath();
        private GraphicsPath LineC_5Path = new GraphicsPath();
        private GraphicsPath LineC_6Path = new GraphicsPath();
        private GraphicsPath LineC_7Path = new GraphicsPath();
        private GraphicsPath LineC_8Path = new GraphicsPath();
        private GraphicsPath LineD_1Path = new GraphicsPath();
        private GraphicsPath LineD_2Path = new GraphicsPath();
        private GraphicsPath LineD_3Path = new GraphicsPath();
        private GraphicsPath LineD_4Path = new GraphicsPath();
        private GraphicsPath LineD_5Path = new GraphicsPath();
        private GraphicsPath LineD_6Path = new GraphicsPath();
        private GraphicsPath LineD_7Path = new GraphicsPath();
        private GraphicsPath LineD_8Path = new GraphicsPath();
        /// <summary>
        /// Route presence per [input, output]: MixerData[j, i] mirrors bit j of RotMixerData[i].
        /// MixerDraw paints only routed lines, and line clicks are accepted only where this is
        /// true, so a click on an unrouted path selects nothing.
        /// </summary>
        private bool[,] MixerData = new bool[4, 8];
        /// <summary>
        /// Selected route lines, indexed like MixerData. Selected lines draw thicker in DarkOrange,
        /// and the Delete key removes every selected line from RotMixerData.
        /// </summary>
        private bool[,] MixerLineS = new bool[4, 8];
        /// <summary>
        /// Colour state per node 0–11, used as an index into br_RotNote, so only 0, 1 or 2 may be
        /// stored.
        /// </summary>
        private byte[] MixerPointS = new byte[12];
        /// <summary>
        /// Line anchors: every route line starts at x 12 on the input side and ends at x 102 on the
        /// output side. The y arrays below give one anchor per input row and per output row and
        /// must agree with the node boxes and the hit-test quadrilaterals.
        /// </summary>
        private int MixerDrwLineInpX = 12;
        private int[] MixerDrwLineInpY = { 89, 125, 161, 197 };
        private int MixerDrwLineOpX = 102;
        private int[] MixerDrwLineOpY = { 15, 51, 87, 123, 164, 200, 236, 272 };
        /// <summary>
        /// Three-pixel pens for the background signal strips. They are created in the constructor
        /// before anything paints, because GetConPalBg uses them the first time UpdateUI runs.
        /// </summary>
        private Pen InALinePen;
        private Pen InBLinePen;
        private Pen InCLinePen;
        private Pen InDLinePen;
        private Pen OutLinePen;
        //
        private int NowClickChID = 0;
        //
        private int TempClearRotNoteC = 0;
        //
        private IContainer components = null;
        /// <summary>
        /// Channel letter buttons; each records its channel in NowClickChID and opens the input
        /// copy/paste menu. The C and D buttons are made invisible at the end of
        /// InitializeComponent.
        /// </summary>
        private Button InAChMenu;
        private Button InBChMenu;
        private Button InCChMenu;
        private Button InDChMenu;
        /// <summary>
        /// Owner-painted mute toggles. Each Paint handler overwrites the whole face with a colour
        /// chosen from its channel's ChMuteFlag and hover flag, so the designer's look does not
        /// show.
        /// </summary>
        private Button InAMuted_BT;
        private Button InBMuted_BT;
        private Button InCMuted_BT;
        private Button InDMuted_BT;
        private Button Out1Muted_BT;
        private Button Out2Muted_BT;
        private Button Out3Muted_BT;
        private Button Out4Muted_BT;
        private Button Out5Muted_BT;
        private Button Out6Muted_BT;
        private Button Out7Muted_BT;
        private Button Out8Muted_BT;
        /// <summary>
        /// Output number buttons; each sets NowClickChID to 4–11 and opens the output copy/paste
        /// menu.
        /// </summary>
        private Button Out2ChMenu;
        private Button Out3ChMenu;
        private Button Out4ChMenu;
        private Button Out5ChMenu;
        private Button Out7ChMenu;
        private Button Out6ChMenu;
        private Button Out8ChMenu;
        private Button Out1ChMenu;
        /// <summary>
        /// Matrix menu with Clear Matrix, Route All and Route 1-1, shown on a right release
        /// anywhere except over a selected node that has routes.
        /// </summary>
        private ContextMenuStrip RotMrMenu;
        private ToolStripMenuItem Clear_Matrix;
        /// <summary>
        /// Node menu with Delete Route and Clear Matrix, shown on a right release over the last
        /// pressed node when RotSetNodeCfg is true.
        /// </summary>
        private ContextMenuStrip RotMrNSMenu;
        private ToolStripMenuItem Delete_Route;
        private ToolStripMenuItem Route_All;
        private ToolStripMenuItem Route_etc;
        private ToolStripMenuItem LineClear_Matrix;
        /// <summary>
        /// Input and output channel menus. Their paste items start hidden and become visible only
        /// after the matching copy item has filled the main form's clipboard fields.
        /// </summary>
        private ContextMenuStrip InpChMenu;
        private ToolStripMenuItem copyInputChannelToolStripMenuItem;
        private ToolStripMenuItem pasteInputChannelToolStripMenuItem;
        private ContextMenuStrip OutpChMenu;
        private ToolStripMenuItem copyOutputChannelToolStripMenuItem;
        private ToolStripMenuItem pasteOutputChannelToolStripMenuItem;
        /// <summary>
        /// Routing matrix surface, placed at (262, 20) on the control. Its image is MixerImage, and
        /// node and line coordinates are all relative to its top-left corner.
        /// </summary>
        private PictureBox pb_ShowRot;
        /// <summary>
        /// Meter display; RefreshLed replaces its designer image with Img_Meters on every call.
        /// </summary>
        private PictureBox Meters_PB;//电平表

        /// <summary>
        /// The call order in this constructor matters: pens must exist before UpdateUI paints the
        /// background, texts are set once controls exist, and InitMixerRes must run before UpdateUI
        /// so MixerDraw fills the real node rectangles instead of default empty ones. The Delete
        /// key handler on pb_ShowRot is hooked here rather than in InitializeComponent.
        /// </summary>
        public UC48ConPal(MainForm pForm)
        {
            InALinePen = new Pen(Color.Firebrick,3);
            InBLinePen = new Pen(Color.Green,3);
            InCLinePen = new Pen(Color.Blue,3);
            InDLinePen = new Pen(Color.Black,3);
            OutLinePen = new Pen(Color.Black,3);
            //
            pMainForm = pForm;
            //
            InitializeComponent();
            //
            SetLang();
            //
            InitMixerRes();
            // Builds the background and the matrix from the main form's current state; the
            // RefreshLed call that follows then paints the meters from LedData.
            UpdateUI();
            //
            RefreshLed();
            //
            this.pb_ShowRot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pb_ShowRot_KeyDown);
        }
        /// <summary>
        /// 清除原有数据,进行重新配置
        /// </summary>
        private void Clear_Matrix_Click(object sender, EventArgs e)
        {
            // Wired to both Clear Matrix menu items. The local loops reset input rows 0 and 1, the
            // rows MixerDraw paints, before the output bytes are zeroed.
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    MixerLineS[i, j] = false;
                    MixerData[i, j] = false;
                }
            }
            for (int i = 0; i < 8; i++)
            {
                // Zeroing each of the eight output bytes removes every input bit, so afterwards no
                // output is fed by any input.
                pMainForm.RotMixerData[i] = 0;
            }
            // Argument 11 is also what the drag-add, Route All and Route 1-1 paths pass after a
            // change; only single-output deletions pass another channel number.
            pMainForm.UpdateDeviceRot(11);
            // No node has routes any more, so the node menu must not offer Delete Route until a
            // node with routes is pressed again.
            RotSetNodeCfg = false;
            //
            Graphics Mixerg = Graphics.FromImage(MixerImage);
            // Redraw into the shared bitmap and reassign it so the picture box shows the cleared
            // matrix.
            MixerDraw(Mixerg);
            //
            this.pb_ShowRot.Image = MixerImage;
            Mixerg.Dispose();
        }
        /// <summary>
        /// 复制输入通道参数
        /// </summary>
        private void copyInputChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // NowClickChID was set by the A–D button that opened InpChMenu, so it is 0–3 here.
            // Volume, delay and the EQ enable flag come from per-channel arrays on the main form.
            pMainForm.InpClipboard_ChVolume = pMainForm.ChVolume[NowClickChID];
            pMainForm.InpClipboard_ChDelayTime = pMainForm.ChDelayTime[NowClickChID];
            pMainForm.InpClipboard_EQFiltrEn = pMainForm.EQFiltrEn[NowClickChID];
            // Six bands are copied, the band count of the Form6bPEQ editor used for inputs. Each
            // band carries gain, type, Q and Fo, and all four go to the input clipboard at the
            // same band index.
            for (int i = 0; i < 6; i++)
            {
                pMainForm.InpClipboard_EqFiltrGain[i] = pMainForm.EqFiltrGain[NowClickChID, i];
                pMainForm.InpClipboard_EqFiltrTyp[i] = pMainForm.EqFiltrTyp[NowClickChID, i];
                pMainForm.InpClipboard_EqFiltrQ[i] = pMainForm.EqFiltrQ[NowClickChID, i];
                pMainForm.InpClipboard_EqFiltrFo[i] = pMainForm.EqFiltrFo[NowClickChID, i];
            }
            //
            this.pasteInputChannelToolStripMenuItem.Visible = true;
        }


        /// <summary>
        /// 复制输出通道参数
        /// </summary>
        private void copyOutputChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Called from OutpChMenu, so NowClickChID is 4–11. Per-channel arrays use it directly,
            // while the output-only arrays further down use NowClickChID - 4.
            pMainForm.OutpClipboard_ChVolume = pMainForm.ChVolume[NowClickChID];
            pMainForm.OutpClipboard_ChDelayTime = pMainForm.ChDelayTime[NowClickChID];
            pMainForm.OutpClipboard_EQFiltrEn = pMainForm.EQFiltrEn[NowClickChID];
            // All six EQ slots are copied even though outputs open the four-band editor, so a
            // paste restores every stored slot, not only the four the editor shows.
            for (int i = 0; i < 6; i++)
            {
                pMainForm.OutpClipboard_EqFiltrGain[i] = pMainForm.EqFiltrGain[NowClickChID, i];
                pMainForm.OutpClipboard_EqFiltrTyp[i] = pMainForm.EqFiltrTyp[NowClickChID, i];
                pMainForm.OutpClipboard_EqFiltrQ[i] = pMainForm.EqFiltrQ[NowClickChID, i];
                pMainForm.OutpClipboard_EqFiltrFo[i] = pMainForm.EqFiltrFo[NowClickChID, i];
            }
            // Two crossover slots, type and frequency each. Example: copying from output 3 means
            // NowClickChID 6, so the values come from XoverTyp[2, 0..1] and XoverFo[2, 0..1].
            pMainForm.OutpClipboard_XoverTyp[0] = pMainForm.XoverTyp[NowClickChID - 4, 0];
            pMainForm.OutpClipboard_XoverTyp[1] = pMainForm.XoverTyp[NowClickChID - 4, 1];
            pMainForm.OutpClipboard_XoverFo[0] = pMainForm.XoverFo[NowClickChID - 4, 0];
            pMainForm.OutpClipboard_XoverFo[1] = pMainForm.XoverFo[NowClickChID - 4, 1];
            //
            pMainForm.OutpClipboard_Limthreshold = pMainForm.Limthreshold[NowClickChID - 4];
            // Limiter settings and output polarity are per output, indexed 0–7 like the crossover
            // arrays.
            pMainForm.OutpClipboard_LimRatio = pMainForm.LimRatio[NowClickChID - 4];
            pMainForm.OutpClipboard_Limattack = pMainForm.Limattack[NowClickChID - 4];
            pMainForm.OutpClipboard_LimDecay = pMainForm.LimDecay[NowClickChID - 4];
            pMainForm.OutpClipboard_Limstatus = pMainForm.Limstatus[NowClickChID - 4];
            pMainForm.OutpClipboard_OutPol = pMainForm.OutPol[NowClickChID - 4];
            //
            this.pasteOutputChannelToolStripMenuItem.Visible = true;
        }

        /// <summary>
        /// 删除指定通道的路由配置
        /// </summary>
        private void Delete_Route_Click(object sender, EventArgs e)
        {
            // Each branch handles one pressed node and runs only when that node had routes at
            // press time. Input branches clear that input's bit in all eight output bytes; output
            // branches zero one output byte. Example: with RotMixerData[i] = 0x03, deleting input
            // B masks with 0xFD and leaves 0x01.
            if ((RotSetNode == 0) && RotSetNodeCfg)//清数组，设输出，更新显示，清Line状态位
            {
                for (int i = 0; i < 8; i++)
                {
                    MixerData[0, i] = false;
                    MixerLineS[0, i] = false;
                    // 0xFE keeps every bit except bit 0, which belongs to input A; the branches
                    // for B, C and D mask with 0xFD, 0xFB and 0xF7.
                    pMainForm.RotMixerData[i] =(byte)((pMainForm.RotMixerData[i] & 0xFE));//路由关闭
                }
                // Removing an input changes all eight outputs, so the multi-output argument 11 is
                // used.
                pMainForm.UpdateDeviceRot(11);
            }
            else if ((RotSetNode == 1) && RotSetNodeCfg)
            {
                // Input B: row 1 and bit 1.
                for (int i = 0; i < 8; i++)
                {
                    MixerData[1, i] = false;
                    MixerLineS[1, i] = false;
                    pMainForm.RotMixerData[i] =(byte)((pMainForm.RotMixerData[i] & 0xFD));
                }
                pMainForm.UpdateDeviceRot(11);
            }
            else if ((RotSetNode == 2) && RotSetNodeCfg)
            {
                // Input C: row 2 and bit 2, mask 0xFB.
                for (int i = 0; i < 8; i++)
                {
                    MixerData[2, i] = false;
                    MixerLineS[2, i] = false;
                    pMainForm.RotMixerData[i] =(byte)((pMainForm.RotMixerData[i] & 0xFB));
                }
                pMainForm.UpdateDeviceRot(11);
            }
            else if ((RotSetNode == 3) && RotSetNodeCfg)
            {
                // Input D: row 3 and bit 3, mask 0xF7.
                for (int i = 0; i < 8; i++)
                {
                    MixerData[3, i] = false;
                    MixerLineS[3, i] = false;
                    pMainForm.RotMixerData[i] =(byte)((pMainForm.RotMixerData[i] & 0xF7));
                }
                pMainForm.UpdateDeviceRot(11);
            }
            else if ((RotSetNode == 4) && RotSetNodeCfg)
            {
                // Output 1 is node 4: every input feeding it is dropped by clearing column 0
                // locally and its whole byte on the main form.
                for (int i = 0; i < 4; i++)
                {
                    MixerData[i, 0] = false;
                    MixerLineS[i, 0] = false;
                }
                pMainForm.RotMixerData[0] =(byte) 0;
                // The node number passed here equals the output's channel number, 4 for output 1.
                pMainForm.UpdateDeviceRot(4);
            }
            else if ((RotSetNode == 5) && RotSetNodeCfg)
            {
                // Output 2 is node 5, column 1 and byte 1. The same pattern repeats for outputs
                // 3–8: node n uses column and byte n - 4 and passes n to UpdateDeviceRot.
                for (int i = 0; i < 4; i++)
                {
                    MixerData[i, 1] = false;
                    MixerLineS[i, 1] = false;
                }
                pMainForm.RotMixerData[1] =(byte) 0;
                pMainForm.UpdateDeviceRot(5);
            }
            else if ((RotSetNode == 6) && RotSetNodeCfg)
            {
                for (int i = 0; i < 4; i++)
                {
                    MixerData[i, 2] = false;
                    MixerLineS[i, 2] = false;
                }
                pMainForm.RotMixerData[2] =(byte) 0;
                pMainForm.UpdateDeviceRot(6);
            }
            else if ((RotSetNode == 7) && RotSetNodeCfg)
            {
                for (int i = 0; i < 4; i++)
                {
                    MixerData[i, 3] = false;
                    MixerLineS[i, 3] = false;
                }
                pMainForm.RotMixerData[3] =(byte) 0;
                pMainForm.UpdateDeviceRot(7);
            }
            else if ((RotSetNode == 8) && RotSetNodeCfg)
            {
                for (int i = 0; i < 4; i++)
                {
                    MixerData[i, 4] = false;
                    MixerLineS[i, 4] = false;
                }
                pMainForm.RotMixerData[4] =(byte) 0;
                pMainForm.UpdateDeviceRot(8);
            }
            else if ((RotSetNode == 9) && RotSetNodeCfg)
            {
                for (int i = 0; i < 4; i++)
                {
                    MixerData[i, 5] = false;
                    MixerLineS[i, 5] = false;
                }
                pMainForm.RotMixerData[5] =(byte) 0;
                pMainForm.UpdateDeviceRot(9);
            }
            else if ((RotSetNode == 10) && RotSetNodeCfg)
            {
                for (int i = 0; i < 4; i++)
                {
                    MixerData[i, 6] = false;
                    MixerLineS[i, 6] = false;
                }
                pMainForm.RotMixerData[6] =(byte) 0;
                pMainForm.UpdateDeviceRot(10);
            }
            else if ((RotSetNode == 11) && RotSetNodeCfg)
            {
                for (int i = 0; i < 4; i++)
                {
                    MixerData[i, 7] = false;
                    MixerLineS[i, 7] = false;
                }
                pMainForm.RotMixerData[7] =(byte) 0;
                // For output 8 the node number and the multi-output argument are both 11.
                pMainForm.UpdateDeviceRot(11);
            }
            //
            RotSetNodeCfg = false;
            //
            Graphics Mixerg = Graphics.FromImage(MixerImage);
            // Whichever branch ran, the selection flag is cleared and the matrix is redrawn from
            // the updated MixerData and MixerLineS.
            MixerDraw(Mixerg);
            //
            this.pb_ShowRot.Image = MixerImage;
            Mixerg.Dispose();
        }

        /// <summary>
        /// Disposes the container that owns the four context menus, then lets the base class
        /// dispose the child controls.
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
        /// 绘制背景图
        /// </summary>
        private void GetConPalBg()
        {
            // Repaints the whole background from the main form's current flags. Bypass marks for
            // EQ and limiter change only when this runs, through UpdateUI or UpdateBpUI.
            Graphics ConPalg = Graphics.FromImage(ConPalBg);
            ConPalg.Clear(Color.DarkGray);
            // Input panel box, then output panel box; the matrix picture box occupies x 262–376
            // between them.
            ConPalg.FillRectangle(Brushes.DarkGray, 15, 96, 242, 154);
            ConPalg.DrawRectangle(Pens.Black, 15, 96, 242, 154);
            ConPalg.FillRectangle(Brushes.DarkGray,  380, 22, 332, 305);
            ConPalg.DrawRectangle(Pens.Black,  380, 22, 332, 305);
            //
            ConPalg.DrawLine(InALinePen, new Point(112, 110), new Point(263, 110));
            ConPalg.FillEllipse(Brushes.White, new Rectangle(107, 106, 8, 8));
            ConPalg.DrawLine(InBLinePen, new Point(112, 145), new Point(263, 145));
            ConPalg.FillEllipse(Brushes.White, new Rectangle(107, 141, 8, 8));
            // i runs 0–3. Inputs use i as the channel; output rows 1–4 read EQ flags at i + 4 and
            // limiter flags at i, and rows 5–8 read EQ flags at i + 8 and limiter flags at i + 4.
            for (int i = 0; i < 4; i++)
            {
                // Icons are drawn for the first two input rows. Their bordered boxes at x 132, 177
                // and 226, y 98 + 36i, are the same areas the mouse handlers test with FunSetRs,
                // so moving an icon means changing both places.
                if (i < 2)
                {
                    ConPalg.DrawImage(pMainForm.Img_Delay_BT, 133, 99 + 36 * i, 28, 22);
                    ConPalg.DrawRectangle(Pens.Black, 132, 98 + 36 * i, 29, 23);
                    ConPalg.DrawImage(pMainForm.Img_Gain_BT, 178, 99 + 36 * i, 28, 22);
                    ConPalg.DrawRectangle(Pens.Black, 177, 98 + 36 * i, 29, 23);
                    ConPalg.DrawImage(pMainForm.Img_PEQ6_BT, 227, 99 + 36 * i, 28, 22);
                    ConPalg.DrawRectangle(Pens.Black, 226, 98 + 36 * i, 29, 23);
                }
                //
                if (pMainForm.EQFiltrEn[i] == 0)
                {
                    ConPalg.DrawImage(pMainForm.Img_Bypass, 226, 122 + 36 * i, 14, 11);
                }
                #region 右侧通道参数设置Form跳转图标
                //
                ConPalg.DrawLine(OutLinePen, new Point(376, 36 + 36  * i), new Point(622, 36 + 36 * i));
                ConPalg.FillEllipse(Brushes.White, new Rectangle(620, 32 + 36 * i, 8, 8));
                ConPalg.DrawImage(pMainForm.Img_hpflpf_BT, 383, 25 + 36 * i, 28, 22);
                ConPalg.DrawRectangle(Pens.Black, 382, 24 + 36 * i, 29, 23);
                ConPalg.DrawImage(pMainForm.Img_PEQ4_BT, 433, 25 + 36 * i, 28, 22);
                ConPalg.DrawRectangle(Pens.Black,432, 24 + 36 * i, 29, 23);
                ConPalg.DrawImage(pMainForm.Img_Delay_BT, 480, 25 + 36 * i, 28, 22);
                ConPalg.DrawRectangle(Pens.Black, 479, 24 + 36 * i, 29, 23);
                ConPalg.DrawImage(pMainForm.Img_Gain_BT, 526, 25 + 36 * i, 28, 22);
                ConPalg.DrawRectangle(Pens.Black,525, 24 + 36 * i, 29, 23);
                ConPalg.DrawImage(pMainForm.Img_Limiter_BT, 575, 25 + 36 * i, 28, 22);
                ConPalg.DrawRectangle(Pens.Black,574, 24 + 36 * i, 29, 23);

                // Output EQ enable is per channel (i + 4) while limiter status is per output (i),
                // the same split as in the output copy handler.
                if (pMainForm.EQFiltrEn[i+4] == 0)
                {
                    ConPalg.DrawImage(pMainForm.Img_Bypass, 432, 48 + 36 * i, 14, 11);
                }
                if (pMainForm.Limstatus[i] == 0)
                {
                    ConPalg.DrawImage(pMainForm.Img_Bypass, 574, 48 + 36 * i, 14, 11);
                }

                // Rows 5–8 start at y 185, five pixels lower than a plain 36 px step from 36 would
                // give (180), following the wider gap between output nodes 4 and 5 in the matrix.
                ConPalg.DrawLine(OutLinePen, new Point(376, 185 + 36 * i), new Point(622, 185 + 36 * i));
                ConPalg.FillEllipse(Brushes.White, new Rectangle(620, 181 + 36 * i, 8, 8));
                ConPalg.DrawImage(pMainForm.Img_hpflpf_BT, 383, 176 + 36 * i, 28, 22);
                ConPalg.DrawRectangle(Pens.Black, 382, 175 + 36 * i, 29, 23);
                ConPalg.DrawImage(pMainForm.Img_PEQ4_BT, 433, 176 + 36 * i, 28, 22);
                ConPalg.DrawRectangle(Pens.Black, 432, 175 + 36 * i, 29, 23);
                ConPalg.DrawImage(pMainForm.Img_Delay_BT, 480, 176 + 36 * i, 28, 22);
                ConPalg.DrawRectangle(Pens.Black, 479, 175 + 36 * i, 29, 23);
                ConPalg.DrawImage(pMainForm.Img_Gain_BT, 526, 176 + 36 * i, 28, 22);
                ConPalg.DrawRectangle(Pens.Black, 525, 175 + 36 * i, 29, 23);
                // Outputs 5–8 are channels i + 8 for the EQ flag and outputs i + 4 for the limiter
                // flag.
                if (pMainForm.EQFiltrEn[i+8] == 0)
                {
                    ConPalg.DrawImage(pMainForm.Img_Bypass, 432, 199 + 36 * i, 14, 11);
                }
                if (pMainForm.Limstatus[i+4] == 0)
                {
                    ConPalg.DrawImage(pMainForm.Img_Bypass, 574, 199 + 36 * i, 14, 11);
                }
                ConPalg.DrawImage(pMainForm.Img_Limiter_BT, 575, 176 + 36 * i, 28, 22);
                ConPalg.DrawRectangle(Pens.Black, 574, 175 + 36 * i, 29, 23);

                #endregion
            }
            // Only the Graphics is released; ConPalBg itself is kept and drawn over again on the
            // next rebuild.
            ConPalg.Dispose();
        }

        /// <summary>
        /// Only SystemLock 0 or 1 allows the menu. NowClickChID records the channel that the copy
        /// and paste items will act on.
        /// </summary>
        private void InAChMenu_Click(object sender, EventArgs e)
        {
            if ((pMainForm.SystemLock == 0) || (pMainForm.SystemLock == 1))
            {
                NowClickChID = 0;
                // MousePosition is in screen coordinates, which is what this Show overload takes,
                // so the menu opens at the cursor.
                InpChMenu.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        /// <summary>
        /// Input B is channel 1.
        /// </summary>
        private void InBChMenu_Click(object sender, EventArgs e)
        {
            if ((pMainForm.SystemLock == 0) || (pMainForm.SystemLock == 1))
            {
                NowClickChID = 1;
                InpChMenu.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        /// <summary>
        /// Input C is channel 2; its button is set invisible at the end of InitializeComponent.
        /// </summary>
        private void InCChMenu_Click(object sender, EventArgs e)
        {
            if ((pMainForm.SystemLock == 0) || (pMainForm.SystemLock == 1))
            {
                NowClickChID = 2;
                InpChMenu.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        /// <summary>
        /// Input D is channel 3, also set invisible at the end of InitializeComponent.
        /// </summary>
        private void InDChMenu_Click(object sender, EventArgs e)
        {
            if ((pMainForm.SystemLock == 0) || (pMainForm.SystemLock == 1))
            {
                NowClickChID = 3;
                InpChMenu.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        /// <summary>
        /// Toggles input A's mute: 1 becomes 0 and any other value becomes 1. UpdateDeviceMuted is
        /// then called with 250, the argument all twelve mute handlers pass.
        /// </summary>
        private void InAMuted_BT_Click(object sender, EventArgs e)
        {
            if (pMainForm.ChMuteFlag[0] == 1)
            {
                pMainForm.ChMuteFlag[0] = 0;
            }
            else
            {
                pMainForm.ChMuteFlag[0] = 1;
            }
            pMainForm.UpdateDeviceMuted(250);
        }

        /// <summary>
        /// Hover flag for channel 0; Paint reads it to choose the stronger colour.
        /// </summary>
        private void InAMuted_BT_MouseEnter(object sender, EventArgs e)
        {
            MoustInBTFg[0] = true;
        }

        /// <summary>
        /// Clearing the flag lets the next paint return to the lighter colour.
        /// </summary>
        private void InAMuted_BT_MouseLeave(object sender, EventArgs e)
        {
            MoustInBTFg[0] = false;
        }

        /// <summary>
        /// Refresh repaints at once so the face shows the current mute flag and hover state without
        /// waiting for a later invalidation.
        /// </summary>
        private void InAMuted_BT_MouseUp(object sender, MouseEventArgs e)
        {
            InAMuted_BT.Refresh();
        }
        /// <summary>
        /// Four states: muted and hovered (229, 0, 0), muted (255, 128, 128), unmuted and hovered
        /// Gainsboro, unmuted white. Clear fills the whole face before the border and text are
        /// drawn.
        /// </summary>
        private void InAMuted_BT_Paint(object sender, PaintEventArgs e)
        {
            if (MoustInBTFg[0])
            {
                if (pMainForm.ChMuteFlag[0] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(229, 0, 0));
                }
                else
                {
                    e.Graphics.Clear(Color.Gainsboro);
                }
            }
            else
            {
                if (pMainForm.ChMuteFlag[0] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(255, 128, 128));
                }
                else
                {
                    e.Graphics.Clear(Color.White);
                }
            }
            // The border is inset by one pixel on the right and bottom so it stays inside the
            // client area.
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, InAMuted_BT.Width-1, InAMuted_BT.Height-1);
            // Text is drawn at a fixed (6, 3) with the control's font rather than the button's own
            // Font, so long captions would overrun the 40×18 face.
            e.Graphics.DrawString(InAMuted_BT.Text, this.Font, Brushes.Black, 6, 3);
            // The focus box is a fixed 30×13 rectangle sized for the 40×18 button.
            if (InAMuted_BT.Focused)
            {
                e.Graphics.DrawRectangle(Pens.Black, 5, 2, 30, 13);
            }
        }

        /// <summary>
        /// Channel 1 toggle, with the same 0/1 rule and mute call as input A.
        /// </summary>
        private void InBMuted_BT_Click(object sender, EventArgs e)
        {
            if (pMainForm.ChMuteFlag[1] == 1)
            {
                pMainForm.ChMuteFlag[1] = 0;
            }
            else
            {
                pMainForm.ChMuteFlag[1] = 1;
            }
            pMainForm.UpdateDeviceMuted(250);
        }

        /// <summary>
        /// Index 1 in MoustInBTFg matches InBMuted_BT's channel.
        /// </summary>
        private void InBMuted_BT_MouseEnter(object sender, EventArgs e)
        {
            MoustInBTFg[1] = true;
        }

        private void InBMuted_BT_MouseLeave(object sender, EventArgs e)
        {
            MoustInBTFg[1] = false;
        }

        /// <summary>
        /// Immediate repaint after release, as for input A.
        /// </summary>
        private void InBMuted_BT_MouseUp(object sender, MouseEventArgs e)
        {
            InBMuted_BT.Refresh();
        }

        /// <summary>
        /// Same colour table as input A, keyed on ChMuteFlag[1] and MoustInBTFg[1]; when copying
        /// this handler the flag index and hover index must both equal the button's channel.
        /// </summary>
        private void InBMuted_BT_Paint(object sender, PaintEventArgs e)
        {
            if (MoustInBTFg[1])
            {
                if (pMainForm.ChMuteFlag[1] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(229, 0, 0));
                }
                else
                {
                    e.Graphics.Clear(Color.Gainsboro);
                }
            }
            else
            {
                if (pMainForm.ChMuteFlag[1] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(255, 128, 128));
                }
                else
                {
                    e.Graphics.Clear(Color.White);
                }
            }
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, InBMuted_BT.Width-1, InBMuted_BT.Height-1);
            e.Graphics.DrawString(InBMuted_BT.Text, this.Font, Brushes.Black, 6, 3);
            if (InBMuted_BT.Focused)
            {
                e.Graphics.DrawRectangle(Pens.Black, 5, 2, 30, 13);
            }
        }

        /// <summary>
        /// Channel 2 toggle for input C.
        /// </summary>
        private void InCMuted_BT_Click(object sender, EventArgs e)
        {
            if (pMainForm.ChMuteFlag[2] == 1)
            {
                pMainForm.ChMuteFlag[2] = 0;
            }
            else
            {
                pMainForm.ChMuteFlag[2] = 1;
            }
            pMainForm.UpdateDeviceMuted(250);
        }

        /// <summary>
        /// Hover index 2 for input C.
        /// </summary>
        private void InCMuted_BT_MouseEnter(object sender, EventArgs e)
        {
            MoustInBTFg[2] = true;
        }

        private void InCMuted_BT_MouseLeave(object sender, EventArgs e)
        {
            MoustInBTFg[2] = false;
        }

        private void InCMuted_BT_MouseUp(object sender, MouseEventArgs e)
        {
            InCMuted_BT.Refresh();
        }

        /// <summary>
        /// Input C's face, keyed on channel 2 in both arrays.
        /// </summary>
        private void InCMuted_BT_Paint(object sender, PaintEventArgs e)
        {
            if (MoustInBTFg[2])
            {
                if (pMainForm.ChMuteFlag[2] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(229, 0, 0));
                }
                else
                {
                    e.Graphics.Clear(Color.Gainsboro);
                }
            }
            else
            {
                if (pMainForm.ChMuteFlag[2] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(255, 128, 128));
                }
                else
                {
                    e.Graphics.Clear(Color.White);
                }
            }
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, InCMuted_BT.Width-1, InCMuted_BT.Height-1);
            e.Graphics.DrawString(InCMuted_BT.Text, this.Font, Brushes.Black, 6, 3);
            if (InCMuted_BT.Focused)
            {
                e.Graphics.DrawRectangle(Pens.Black, 5, 2, 30, 13);
            }
        }

        /// <summary>
        /// Channel 3 toggle for input D.
        /// </summary>
        private void InDMuted_BT_Click(object sender, EventArgs e)
        {
            if (pMainForm.ChMuteFlag[3] == 1)
            {
                pMainForm.ChMuteFlag[3] = 0;
            }
            else
            {
                pMainForm.ChMuteFlag[3] = 1;
            }
            pMainForm.UpdateDeviceMuted(250);
        }

        /// <summary>
        /// Hover index 3 for input D.
        /// </summary>
        private void InDMuted_BT_MouseEnter(object sender, EventArgs e)
        {
            MoustInBTFg[3] = true;
        }

        private void InDMuted_BT_MouseLeave(object sender, EventArgs e)
        {
            MoustInBTFg[3] = false;
        }

        private void InDMuted_BT_MouseUp(object sender, MouseEventArgs e)
        {
            InDMuted_BT.Refresh();
        }

        /// <summary>
        /// Input D's face, keyed on channel 3 in both arrays.
        /// </summary>
        private void InDMuted_BT_Paint(object sender, PaintEventArgs e)
        {
            if (MoustInBTFg[3])
            {
                if (pMainForm.ChMuteFlag[3] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(229, 0, 0));
                }
                else
                {
                    e.Graphics.Clear(Color.Gainsboro);
                }
            }
            else
            {
                if (pMainForm.ChMuteFlag[3] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(255, 128, 128));
                }
                else
                {
                    e.Graphics.Clear(Color.White);
                }
            }
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, InDMuted_BT.Width-1, InDMuted_BT.Height-1);
            e.Graphics.DrawString(InDMuted_BT.Text, this.Font, Brushes.Black, 6, 3);
            if (InDMuted_BT.Focused)
            {
                e.Graphics.DrawRectangle(Pens.Black, 5, 2, 30, 13);
            }
        }
        #region 控件创建
        /// <summary>
        /// Creates the controls and menus, sets their layout and wires the handlers; both Clear
        /// Matrix items share Clear_Matrix_Click. After layout resumes, the input C and D buttons
        /// are set invisible. Language-dependent texts are set here and again by SetLang.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.RotMrMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Clear_Matrix = new System.Windows.Forms.ToolStripMenuItem();
            this.Route_All = new System.Windows.Forms.ToolStripMenuItem();
            this.Route_etc = new System.Windows.Forms.ToolStripMenuItem();
            this.RotMrNSMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Delete_Route = new System.Windows.Forms.ToolStripMenuItem();
            this.LineClear_Matrix = new System.Windows.Forms.ToolStripMenuItem();
            this.InAChMenu = new System.Windows.Forms.Button();
            this.InBChMenu = new System.Windows.Forms.Button();
            this.InCChMenu = new System.Windows.Forms.Button();
            this.InDChMenu = new System.Windows.Forms.Button();
            this.InAMuted_BT = new System.Windows.Forms.Button();
            this.InBMuted_BT = new System.Windows.Forms.Button();
            this.InCMuted_BT = new System.Windows.Forms.Button();
            this.InDMuted_BT = new System.Windows.Forms.Button();
            this.Out1Muted_BT = new System.Windows.Forms.Button();
            this.Out2Muted_BT = new System.Windows.Forms.Button();
            this.Out3Muted_BT = new System.Windows.Forms.Button();
            this.Out4Muted_BT = new System.Windows.Forms.Button();
            this.Out5Muted_BT = new System.Windows.Forms.Button();
            this.Out6Muted_BT = new System.Windows.Forms.Button();
            this.Out7Muted_BT = new System.Windows.Forms.Button();
            this.Out8Muted_BT = new System.Windows.Forms.Button();
            this.Out2ChMenu = new System.Windows.Forms.Button();
            this.Out3ChMenu = new System.Windows.Forms.Button();
            this.Out4ChMenu = new System.Windows.Forms.Button();
            this.Out5ChMenu = new System.Windows.Forms.Button();
            this.Out7ChMenu = new System.Windows.Forms.Button();
            this.Out6ChMenu = new System.Windows.Forms.Button();
            this.Out8ChMenu = new System.Windows.Forms.Button();
            this.Out1ChMenu = new System.Windows.Forms.Button();
            this.InpChMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyInputChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteInputChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OutpChMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyOutputChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteOutputChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pb_ShowRot = new System.Windows.Forms.PictureBox();
            this.Meters_PB = new PictureBox();
            this.RotMrMenu.SuspendLayout();
            this.RotMrNSMenu.SuspendLayout();
            this.InpChMenu.SuspendLayout();
            this.OutpChMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_ShowRot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Meters_PB)).BeginInit();
            this.SuspendLayout();
            // 
            // RotMrMenu
            // 
            this.RotMrMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Clear_Matrix,
            this.Route_All,
            this.Route_etc});
            this.RotMrMenu.Name = "RotMrMenu";
            this.RotMrMenu.Size = new System.Drawing.Size(176, 70);
            // 
            // Clear_Matrix
            // 
            this.Clear_Matrix.Name = "Clear_Matrix";
            this.Clear_Matrix.Size = new System.Drawing.Size(175, 22);
            this.Clear_Matrix.Text = "Clear Matrix";
            this.Clear_Matrix.Click += new System.EventHandler(this.Clear_Matrix_Click);
            // 
            // Route_All
            // 
            this.Route_All.Name = "Route_All";
            this.Route_All.Size = new System.Drawing.Size(175, 22);
            this.Route_All.Text = "Route All";
            this.Route_All.Click += new System.EventHandler(this.Route_All_Click);
            // 
            // Route_etc
            // 
            this.Route_etc.Name = "Route_etc";
            this.Route_etc.Size = new System.Drawing.Size(175, 22);
            this.Route_etc.Text = "Route 1-1,2-2,etc";
            this.Route_etc.Click += new System.EventHandler(this.Route_etc_Click);
            // 
            // RotMrNSMenu
            // 
            this.RotMrNSMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Delete_Route,
            this.LineClear_Matrix});
            this.RotMrNSMenu.Name = "RotMrNSMenu";
            this.RotMrNSMenu.Size = new System.Drawing.Size(152, 48);
            // 
            // Delete_Route
            // 
            this.Delete_Route.Name = "Delete_Route";
            this.Delete_Route.Size = new System.Drawing.Size(151, 22);
            this.Delete_Route.Text = "Delete Route";
            this.Delete_Route.Click += new System.EventHandler(this.Delete_Route_Click);
            // 
            // LineClear_Matrix
            // 
            this.LineClear_Matrix.Name = "LineClear_Matrix";
            this.LineClear_Matrix.Size = new System.Drawing.Size(151, 22);
            this.LineClear_Matrix.Text = "Clear Matrix";
            this.LineClear_Matrix.Click += new System.EventHandler(this.Clear_Matrix_Click);
            // 
            // InAChMenu
            // 
            this.InAChMenu.Location = new System.Drawing.Point(17, 101);
            this.InAChMenu.Name = "InAChMenu";
            this.InAChMenu.Size = new System.Drawing.Size(25, 18);
            this.InAChMenu.TabIndex = 8;
            this.InAChMenu.Text = "A";
            this.InAChMenu.UseVisualStyleBackColor = true;
            this.InAChMenu.Click += new System.EventHandler(this.InAChMenu_Click);
            // 
            // InBChMenu
            // 
            this.InBChMenu.Location = new System.Drawing.Point(17, 136);
            this.InBChMenu.Name = "InBChMenu";
            this.InBChMenu.Size = new System.Drawing.Size(25, 18);
            this.InBChMenu.TabIndex = 9;
            this.InBChMenu.Text = "B";
            this.InBChMenu.UseVisualStyleBackColor = true;
            this.InBChMenu.Click += new System.EventHandler(this.InBChMenu_Click);
            // 
            // InCChMenu
            // 
            this.InCChMenu.Location = new System.Drawing.Point(17, 171);
            this.InCChMenu.Name = "InCChMenu";
            this.InCChMenu.Size = new System.Drawing.Size(25, 18);
            this.InCChMenu.TabIndex = 9;
            this.InCChMenu.Text = "C";
            this.InCChMenu.UseVisualStyleBackColor = true;
            this.InCChMenu.Click += new System.EventHandler(this.InCChMenu_Click);
            // 
            // InDChMenu
            // 
            this.InDChMenu.Location = new System.Drawing.Point(17, 206);
            this.InDChMenu.Name = "InDChMenu";
            this.InDChMenu.Size = new System.Drawing.Size(25, 18);
            this.InDChMenu.TabIndex = 9;
            this.InDChMenu.Text = "D";
            this.InDChMenu.UseVisualStyleBackColor = true;
            this.InDChMenu.Click += new System.EventHandler(this.InDChMenu_Click);
            // 
            // InAMuted_BT
            // 
            this.InAMuted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InAMuted_BT.Font = new System.Drawing.Font("宋体", 9F);
            this.InAMuted_BT.Location = new System.Drawing.Point(62, 101);
            this.InAMuted_BT.Name = "InAMuted_BT";
            this.InAMuted_BT.Size = new System.Drawing.Size(40, 18);
            this.InAMuted_BT.TabIndex = 10;
            this.InAMuted_BT.Text = "Mute";
            this.InAMuted_BT.UseVisualStyleBackColor = true;
            this.InAMuted_BT.Click += new System.EventHandler(this.InAMuted_BT_Click);
            this.InAMuted_BT.MouseEnter += new System.EventHandler(this.InAMuted_BT_MouseEnter);
            this.InAMuted_BT.MouseLeave += new System.EventHandler(this.InAMuted_BT_MouseLeave);
            this.InAMuted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.InAMuted_BT_Paint);
            this.InAMuted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.InAMuted_BT_MouseUp);
            // 
            // InBMuted_BT
            // 
            this.InBMuted_BT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.InBMuted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InBMuted_BT.Location = new System.Drawing.Point(62, 136);
            this.InBMuted_BT.Name = "InBMuted_BT";
            this.InBMuted_BT.Size = new System.Drawing.Size(40, 18);
            this.InBMuted_BT.TabIndex = 11;
            this.InBMuted_BT.Text = "Mute";
            this.InBMuted_BT.UseVisualStyleBackColor = true;
            this.InBMuted_BT.Click += new System.EventHandler(this.InBMuted_BT_Click);
            this.InBMuted_BT.MouseEnter += new System.EventHandler(this.InBMuted_BT_MouseEnter);
            this.InBMuted_BT.MouseLeave += new System.EventHandler(this.InBMuted_BT_MouseLeave);
            this.InBMuted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.InBMuted_BT_Paint);
            this.InBMuted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.InBMuted_BT_MouseUp);
            // 
            // InCMuted_BT
            // 
            this.InCMuted_BT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.InCMuted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InCMuted_BT.Location = new System.Drawing.Point(62, 171);
            this.InCMuted_BT.Name = "InCMuted_BT";
            this.InCMuted_BT.Size = new System.Drawing.Size(40, 18);
            this.InCMuted_BT.TabIndex = 11;
            this.InCMuted_BT.Text = "Mute";
            this.InCMuted_BT.UseVisualStyleBackColor = true;
            this.InCMuted_BT.Click += new System.EventHandler(this.InCMuted_BT_Click);
            this.InCMuted_BT.MouseEnter += new System.EventHandler(this.InCMuted_BT_MouseEnter);
            this.InCMuted_BT.MouseLeave += new System.EventHandler(this.InCMuted_BT_MouseLeave);
            this.InCMuted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.InCMuted_BT_Paint);
            this.InCMuted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.InCMuted_BT_MouseUp);
            // 
            // InDMuted_BT
            // 
            this.InDMuted_BT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.InDMuted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InDMuted_BT.Location = new System.Drawing.Point(62, 206);
            this.InDMuted_BT.Name = "InDMuted_BT";
            this.InDMuted_BT.Size = new System.Drawing.Size(40, 18);
            this.InDMuted_BT.TabIndex = 11;
            this.InDMuted_BT.Text = "Mute";
            this.InDMuted_BT.UseVisualStyleBackColor = true;
            this.InDMuted_BT.Click += new System.EventHandler(this.InDMuted_BT_Click);
            this.InDMuted_BT.MouseEnter += new System.EventHandler(this.InDMuted_BT_MouseEnter);
            this.InDMuted_BT.MouseLeave += new System.EventHandler(this.InDMuted_BT_MouseLeave);
            this.InDMuted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.InDMuted_BT_Paint);
            this.InDMuted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.InDMuted_BT_MouseUp);
            // 
            // Out1Muted_BT
            // 
            this.Out1Muted_BT.BackColor = System.Drawing.Color.White;
            this.Out1Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out1Muted_BT.Location = new System.Drawing.Point(637, 27);
            this.Out1Muted_BT.Name = "Out1Muted_BT";
            this.Out1Muted_BT.Size = new System.Drawing.Size(40, 18);
            this.Out1Muted_BT.TabIndex = 14;
            this.Out1Muted_BT.Text = "Mute";
            this.Out1Muted_BT.UseVisualStyleBackColor = false;
            this.Out1Muted_BT.Click += new System.EventHandler(this.Out1Muted_BT_Click);
            this.Out1Muted_BT.MouseEnter += new System.EventHandler(this.Out1Muted_BT_MouseEnter);
            this.Out1Muted_BT.MouseLeave += new System.EventHandler(this.Out1Muted_BT_MouseLeave);
            this.Out1Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Out1Muted_BT_Paint);
            this.Out1Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Out1Muted_BT_MouseUp);
            // 
            // Out2Muted_BT
            // 
            this.Out2Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out2Muted_BT.Location = new System.Drawing.Point(637, 63);
            this.Out2Muted_BT.Name = "Out2Muted_BT";
            this.Out2Muted_BT.Size = new System.Drawing.Size(40, 18);
            this.Out2Muted_BT.TabIndex = 15;
            this.Out2Muted_BT.Text = "Mute";
            this.Out2Muted_BT.UseVisualStyleBackColor = true;
            this.Out2Muted_BT.Click += new System.EventHandler(this.Out2Muted_BT_Click);
            this.Out2Muted_BT.MouseEnter += new System.EventHandler(this.Out2Muted_BT_MouseEnter);
            this.Out2Muted_BT.MouseLeave += new System.EventHandler(this.Out2Muted_BT_MouseLeave);
            this.Out2Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Out2Muted_BT_Paint);
            this.Out2Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Out2Muted_BT_MouseUp);
            // 
            // Out3Muted_BT
            // 
            this.Out3Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out3Muted_BT.Location = new System.Drawing.Point(637, 99);
            this.Out3Muted_BT.Name = "Out3Muted_BT";
            this.Out3Muted_BT.Size = new System.Drawing.Size(40, 18);
            this.Out3Muted_BT.TabIndex = 12;
            this.Out3Muted_BT.Text = "Mute";
            this.Out3Muted_BT.UseVisualStyleBackColor = true;
            this.Out3Muted_BT.Click += new System.EventHandler(this.Out3Muted_BT_Click);
            this.Out3Muted_BT.MouseEnter += new System.EventHandler(this.Out3Muted_BT_MouseEnter);
            this.Out3Muted_BT.MouseLeave += new System.EventHandler(this.Out3Muted_BT_MouseLeave);
            this.Out3Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Out3Muted_BT_Paint);
            this.Out3Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Out3Muted_BT_MouseUp);
            // 
            // Out4Muted_BT
            // 
            this.Out4Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out4Muted_BT.Location = new System.Drawing.Point(637, 135);
            this.Out4Muted_BT.Name = "Out4Muted_BT";
            this.Out4Muted_BT.Size = new System.Drawing.Size(40, 18);
            this.Out4Muted_BT.TabIndex = 13;
            this.Out4Muted_BT.Text = "Mute";
            this.Out4Muted_BT.UseVisualStyleBackColor = true;
            this.Out4Muted_BT.Click += new System.EventHandler(this.Out4Muted_BT_Click);
            this.Out4Muted_BT.MouseEnter += new System.EventHandler(this.Out4Muted_BT_MouseEnter);
            this.Out4Muted_BT.MouseLeave += new System.EventHandler(this.Out4Muted_BT_MouseLeave);
            this.Out4Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Out4Muted_BT_Paint);
            this.Out4Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Out4Muted_BT_MouseUp);
            // 
            // Out5Muted_BT
            // 
            this.Out5Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out5Muted_BT.Location = new System.Drawing.Point(637, 178);
            this.Out5Muted_BT.Name = "Out5Muted_BT";
            this.Out5Muted_BT.Size = new System.Drawing.Size(40, 18);
            this.Out5Muted_BT.TabIndex = 17;
            this.Out5Muted_BT.Text = "Mute";
            this.Out5Muted_BT.UseVisualStyleBackColor = true;
            this.Out5Muted_BT.Click += new System.EventHandler(this.Out5Muted_BT_Click);
            this.Out5Muted_BT.MouseEnter += new System.EventHandler(this.Out5Muted_BT_MouseEnter);
            this.Out5Muted_BT.MouseLeave += new System.EventHandler(this.Out5Muted_BT_MouseLeave);
            this.Out5Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Out5Muted_BT_Paint);
            this.Out5Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Out5Muted_BT_MouseUp);
            // 
            // Out6Muted_BT
            // 
            this.Out6Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out6Muted_BT.Location = new System.Drawing.Point(637, 214);
            this.Out6Muted_BT.Name = "Out6Muted_BT";
            this.Out6Muted_BT.Size = new System.Drawing.Size(40, 18);
            this.Out6Muted_BT.TabIndex = 16;
            this.Out6Muted_BT.Text = "Mute";
            this.Out6Muted_BT.UseVisualStyleBackColor = true;
            this.Out6Muted_BT.Click += new System.EventHandler(this.Out6Muted_BT_Click);
            this.Out6Muted_BT.MouseEnter += new System.EventHandler(this.Out6Muted_BT_MouseEnter);
            this.Out6Muted_BT.MouseLeave += new System.EventHandler(this.Out6Muted_BT_MouseLeave);
            this.Out6Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Out6Muted_BT_Paint);
            this.Out6Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Out6Muted_BT_MouseUp);
            // 
            // Out7Muted_BT
            // 
            this.Out7Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out7Muted_BT.Location = new System.Drawing.Point(637, 250);
            this.Out7Muted_BT.Name = "Out7Muted_BT";
            this.Out7Muted_BT.Size = new System.Drawing.Size(40, 18);
            this.Out7Muted_BT.TabIndex = 17;
            this.Out7Muted_BT.Text = "Mute";
            this.Out7Muted_BT.UseVisualStyleBackColor = true;
            this.Out7Muted_BT.Click += new System.EventHandler(this.Out7Muted_BT_Click);
            this.Out7Muted_BT.MouseEnter += new System.EventHandler(this.Out7Muted_BT_MouseEnter);
            this.Out7Muted_BT.MouseLeave += new System.EventHandler(this.Out7Muted_BT_MouseLeave);
            this.Out7Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Out7Muted_BT_Paint);
            this.Out7Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Out7Muted_BT_MouseUp);
            // 
            // Out8Muted_BT
            // 
            this.Out8Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out8Muted_BT.Location = new System.Drawing.Point(637, 286);
            this.Out8Muted_BT.Name = "Out8Muted_BT";
            this.Out8Muted_BT.Size = new System.Drawing.Size(40, 18);
            this.Out8Muted_BT.TabIndex = 16;
            this.Out8Muted_BT.Text = "Mute";
            this.Out8Muted_BT.UseVisualStyleBackColor = true;
            this.Out8Muted_BT.Click += new System.EventHandler(this.Out8Muted_BT_Click);
            this.Out8Muted_BT.MouseEnter += new System.EventHandler(this.Out8Muted_BT_MouseEnter);
            this.Out8Muted_BT.MouseLeave += new System.EventHandler(this.Out8Muted_BT_MouseLeave);
            this.Out8Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Out8Muted_BT_Paint);
            this.Out8Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Out8Muted_BT_MouseUp);
            // 
            // Out2ChMenu
            // 
            this.Out2ChMenu.Location = new System.Drawing.Point(684, 63);
            this.Out2ChMenu.Name = "Out2ChMenu";
            this.Out2ChMenu.Size = new System.Drawing.Size(25, 18);
            this.Out2ChMenu.TabIndex = 22;
            this.Out2ChMenu.Text = "2";
            this.Out2ChMenu.UseVisualStyleBackColor = true;
            this.Out2ChMenu.Click += new System.EventHandler(this.Out2ChMenu_Click);
            // 
            // Out3ChMenu
            // 
            this.Out3ChMenu.Location = new System.Drawing.Point(684, 99);
            this.Out3ChMenu.Name = "Out3ChMenu";
            this.Out3ChMenu.Size = new System.Drawing.Size(25, 18);
            this.Out3ChMenu.TabIndex = 23;
            this.Out3ChMenu.Text = "3";
            this.Out3ChMenu.UseVisualStyleBackColor = true;
            this.Out3ChMenu.Click += new System.EventHandler(this.Out3ChMenu_Click);
            // 
            // Out4ChMenu
            // 
            this.Out4ChMenu.Location = new System.Drawing.Point(683, 135);
            this.Out4ChMenu.Name = "Out4ChMenu";
            this.Out4ChMenu.Size = new System.Drawing.Size(25, 18);
            this.Out4ChMenu.TabIndex = 18;
            this.Out4ChMenu.Text = "4";
            this.Out4ChMenu.UseVisualStyleBackColor = true;
            this.Out4ChMenu.Click += new System.EventHandler(this.Out4ChMenu_Click);
            // 
            // Out5ChMenu
            // 
            this.Out5ChMenu.Location = new System.Drawing.Point(683, 178);
            this.Out5ChMenu.Name = "Out5ChMenu";
            this.Out5ChMenu.Size = new System.Drawing.Size(25, 18);
            this.Out5ChMenu.TabIndex = 19;
            this.Out5ChMenu.Text = "5";
            this.Out5ChMenu.UseVisualStyleBackColor = true;
            this.Out5ChMenu.Click += new System.EventHandler(this.Out5ChMenu_Click);
            // 
            // Out7ChMenu
            // 
            this.Out7ChMenu.Location = new System.Drawing.Point(683, 250);
            this.Out7ChMenu.Name = "Out7ChMenu";
            this.Out7ChMenu.Size = new System.Drawing.Size(25, 18);
            this.Out7ChMenu.TabIndex = 19;
            this.Out7ChMenu.Text = "7";
            this.Out7ChMenu.UseVisualStyleBackColor = true;
            this.Out7ChMenu.Click += new System.EventHandler(this.Out7ChMenu_Click);
            // 
            // Out6ChMenu
            // 
            this.Out6ChMenu.Location = new System.Drawing.Point(683, 214);
            this.Out6ChMenu.Name = "Out6ChMenu";
            this.Out6ChMenu.Size = new System.Drawing.Size(25, 18);
            this.Out6ChMenu.TabIndex = 20;
            this.Out6ChMenu.Text = "6";
            this.Out6ChMenu.UseVisualStyleBackColor = true;
            this.Out6ChMenu.Click += new System.EventHandler(this.Out6ChMenu_Click);
            // 
            // Out8ChMenu
            // 
            this.Out8ChMenu.Location = new System.Drawing.Point(683, 286);
            this.Out8ChMenu.Name = "Out8ChMenu";
            this.Out8ChMenu.Size = new System.Drawing.Size(25, 18);
            this.Out8ChMenu.TabIndex = 20;
            this.Out8ChMenu.Text = "8";
            this.Out8ChMenu.UseVisualStyleBackColor = true;
            this.Out8ChMenu.Click += new System.EventHandler(this.Out8ChMenu_Click);
            // 
            // Out1ChMenu
            // 
            this.Out1ChMenu.Location = new System.Drawing.Point(684, 27);
            this.Out1ChMenu.Name = "Out1ChMenu";
            this.Out1ChMenu.Size = new System.Drawing.Size(25, 18);
            this.Out1ChMenu.TabIndex = 22;
            this.Out1ChMenu.Text = "1";
            this.Out1ChMenu.UseVisualStyleBackColor = true;
            this.Out1ChMenu.Click += new System.EventHandler(this.Out1ChMenu_Click);
            // 
            // InpChMenu
            // 
            this.InpChMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyInputChannelToolStripMenuItem,
            this.pasteInputChannelToolStripMenuItem});
            this.InpChMenu.Name = "InpChMenu";
            this.InpChMenu.Size = new System.Drawing.Size(192, 48);
            // 
            // copyInputChannelToolStripMenuItem
            // 
            this.copyInputChannelToolStripMenuItem.Name = "copyInputChannelToolStripMenuItem";
            this.copyInputChannelToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.copyInputChannelToolStripMenuItem.Text = "Copy Input Channel";
            this.copyInputChannelToolStripMenuItem.Click += new System.EventHandler(this.copyInputChannelToolStripMenuItem_Click);
            // 
            // pasteInputChannelToolStripMenuItem
            // 
            this.pasteInputChannelToolStripMenuItem.Name = "pasteInputChannelToolStripMenuItem";
            this.pasteInputChannelToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.pasteInputChannelToolStripMenuItem.Text = "Paste Input Channel";
            this.pasteInputChannelToolStripMenuItem.Visible = false;
            this.pasteInputChannelToolStripMenuItem.Click += new System.EventHandler(this.pasteInputChannelToolStripMenuItem_Click);
            // 
            // OutpChMenu
            // 
            this.OutpChMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyOutputChannelToolStripMenuItem,
            this.pasteOutputChannelToolStripMenuItem});
            this.OutpChMenu.Name = "OutpChMenu";
            this.OutpChMenu.Size = new System.Drawing.Size(202, 48);
            // 
            // copyOutputChannelToolStripMenuItem
            // 
            this.copyOutputChannelToolStripMenuItem.Name = "copyOutputChannelToolStripMenuItem";
            this.copyOutputChannelToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.copyOutputChannelToolStripMenuItem.Text = "Copy Output Channel";
            this.copyOutputChannelToolStripMenuItem.Click += new System.EventHandler(this.copyOutputChannelToolStripMenuItem_Click);
            // 
            // pasteOutputChannelToolStripMenuItem
            // 
            this.pasteOutputChannelToolStripMenuItem.Name = "pasteOutputChannelToolStripMenuItem";
            this.pasteOutputChannelToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.pasteOutputChannelToolStripMenuItem.Text = "Paste Output Channel";
            this.pasteOutputChannelToolStripMenuItem.Visible = false;
            this.pasteOutputChannelToolStripMenuItem.Click += new System.EventHandler(this.pasteOutputChannelToolStripMenuItem_Click);
            // 
            // pb_ShowRot
            // 
            this.pb_ShowRot.Location = new System.Drawing.Point(262, 20);
            this.pb_ShowRot.Name = "pb_ShowRot";
            this.pb_ShowRot.Size = new System.Drawing.Size(114, 290);
            this.pb_ShowRot.TabIndex = 53;
            this.pb_ShowRot.TabStop = false;
            this.pb_ShowRot.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_ShowRot_MouseDown);
            this.pb_ShowRot.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pb_ShowRot_MouseMove);
            this.pb_ShowRot.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pb_ShowRot_MouseUp);
            // 
            // Meters_PB
            // 
            this.Meters_PB.BackColor = System.Drawing.Color.Transparent;
            this.Meters_PB.Image = global::DSP_Software.ResourceData.led_424;
            this.Meters_PB.Location = new System.Drawing.Point(15, 348);
            this.Meters_PB.Name = "Meters_PB";
            this.Meters_PB.Size = new System.Drawing.Size(699, 146);
            this.Meters_PB.TabIndex = 56;
            this.Meters_PB.TabStop = false;
            // 
            // UC48ConPal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
          
            this.Controls.Add(this.pb_ShowRot);
            this.Controls.Add(this.Out8ChMenu);
            this.Controls.Add(this.Out6ChMenu);
            this.Controls.Add(this.Out7ChMenu);
            this.Controls.Add(this.Meters_PB);
            this.Controls.Add(this.Out5ChMenu);
            this.Controls.Add(this.Out4ChMenu);
            this.Controls.Add(this.Out3ChMenu);
            this.Controls.Add(this.Out2ChMenu);
            this.Controls.Add(this.Out8Muted_BT);
            this.Controls.Add(this.Out1ChMenu);
            this.Controls.Add(this.Out7Muted_BT);
            this.Controls.Add(this.Out6Muted_BT);
            this.Controls.Add(this.Out5Muted_BT);
            this.Controls.Add(this.Out4Muted_BT);
            this.Controls.Add(this.Out3Muted_BT);
            this.Controls.Add(this.Out2Muted_BT);
            this.Controls.Add(this.Out1Muted_BT);
            this.Controls.Add(this.InBMuted_BT);
            this.Controls.Add(this.InAMuted_BT);
            this.Controls.Add(this.InBChMenu);
            this.Controls.Add(this.InAChMenu);
            this.DoubleBuffered = true;
            this.Name = "UC48ConPal";
            this.Size = new System.Drawing.Size(726, 500);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UC48ConPal_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UC48ConPal_MouseUp);
            this.RotMrMenu.ResumeLayout(false);
            this.RotMrNSMenu.ResumeLayout(false);
            this.InpChMenu.ResumeLayout(false);
            this.OutpChMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_ShowRot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Meters_PB)).EndInit();
            this.ResumeLayout(false);
            this.InCChMenu.Visible = false;
            this.InDChMenu.Visible = false;
            this.InCMuted_BT.Visible = false;
            this.InDMuted_BT.Visible = false;
        }
        #endregion 
        //
        /// <summary>
        /// 初始化矩阵元素
        /// </summary>
        private void InitMixerRes()
        {
            // Input boxes in picture-box pixels, 36 px apart, each 11×11 and centred close to its
            // anchor, e.g. A covers y 84–94 around anchor 89.
            RotAPoit = new Rectangle(1, 84, 11, 11);
            RotBPoit = new Rectangle(1, 120, 11, 11);
            RotCPoit = new Rectangle(1, 156, 11, 11);
            RotDPoit = new Rectangle(1, 192, 11, 11);
            // Output boxes at x 102–112 on the right edge of the 114 px image; their tops 10, 46,
            // 82, 118, 159, 195, 231 and 267 are each five pixels above the matching
            // MixerDrwLineOpY anchor.
            Rot1Poit = new Rectangle(102, 10, 11, 11);
            Rot2Poit = new Rectangle(102, 46, 11, 11);
            Rot3Poit = new Rectangle(102, 82, 11, 11);
            Rot4Poit = new Rectangle(102, 118, 11, 11);
            Rot5Poit = new Rectangle(102, 159, 11, 11);
            Rot6Poit = new Rectangle(102, 195, 11, 11);
            Rot7Poit = new Rectangle(102, 231, 11, 11);
            Rot8Poit = new Rectangle(102, 267, 11, 11);
            //
            LineA_1Path.AddLines(LineA_1Poin);
            // CloseFigure joins the last point back to the first, so each path is a closed
            // quadrilateral and IsVisible reports points inside the thin band.
            LineA_1Path.CloseFigure();
            LineA_2Path.AddLines(LineA_2Poin);
            LineA_2Path.CloseFigure();
            LineA_3Path.AddLines(LineA_3Poin);
            LineA_3Path.CloseFigure();
            LineA_4Path.AddLines(LineA_4Poin);
            LineA_4Path.CloseFigure();
            LineA_5Path.AddLines(LineA_5Poin);
            LineA_5Path.CloseFigure();
            LineA_6Path.AddLines(LineA_6Poin);
            LineA_6Path.CloseFigure();
            LineA_7Path.AddLines(LineA_7Poin);
            LineA_7Path.CloseFigure();
            LineA_8Path.AddLines(LineA_8Poin);
            LineA_8Path.CloseFigure();
            // B paths share the output ends of the A paths, with the input end at y 124–126 around
            // anchor 125.
            LineB_1Path.AddLines(LineB_1Poin);
            LineB_1Path.CloseFigure();
            LineB_2Path.AddLines(LineB_2Poin);
            LineB_2Path.CloseFigure();
            LineB_3Path.AddLines(LineB_3Poin);
            LineB_3Path.CloseFigure();
            LineB_4Path.AddLines(LineB_4Poin);
            LineB_4Path.CloseFigure();
            LineB_5Path.AddLines(LineB_5Poin);
            LineB_5Path.CloseFigure();
            LineB_6Path.AddLines(LineB_6Poin);
            LineB_6Path.CloseFigure();
            LineB_7Path.AddLines(LineB_7Poin);
            LineB_7Path.CloseFigure();
            LineB_8Path.AddLines(LineB_8Poin);
            LineB_8Path.CloseFigure();
        }
        /// <summary>
        /// 从主窗体获取源通道列表配置
        /// </summary>
        private void LoadSourMixeData()
        {
            // Rebuilds MixerData from the output bytes: bit i of RotMixerData[j] means input i
            // feeds output j. The loop reads bits 0 and 1.
            for (int j = 0; j < 8; j++)
            {
                for (int i = 0; i < 2; i++)
                {
                    // Example: RotMixerData[5] = 0x02 clears MixerData[0, 5] and sets MixerData[1,
                    // 5], a route from B to output 6.
                    MixerData[i, j] = ((pMainForm.RotMixerData[j] >> i) & 0x01) == 1;
                }
            }
        }
        /// <summary>
        /// 绘制 Mixer Method
        /// </summary>
        private void MixerDraw(Graphics MixerDrawg)
        {
            // Antialiasing smooths the diagonal route lines, and clearing first wipes any drag
            // line MouseMove left in the bitmap.
            MixerDrawg.SmoothingMode = SmoothingMode.AntiAlias;
            MixerDrawg.Clear(Color.DarkGray);
            // Rows are walked for inputs 0 and 1. An unselected route is drawn 1 px in its input's
            // colour and a selected one 2 px in DarkOrange, from (12, input anchor) to (102,
            // output anchor).
            for (int j = 0; j < 2; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (MixerData[j, i])
                    {
                        // 0xB2, 0x22, 0x22 is the RGB value of Firebrick, the colour of input A's
                        // background strip.
                        if (j == 0)
                        {
                            if (!MixerLineS[j, i])
                                MixerDrawg.DrawLine(new Pen(Color.FromArgb(0xb2, 0x22, 0x22), 1), new Point(MixerDrwLineInpX, MixerDrwLineInpY[j]), new Point(MixerDrwLineOpX, MixerDrwLineOpY[i]));
                            else
                                MixerDrawg.DrawLine(new Pen(Color.DarkOrange, 2), new Point(MixerDrwLineInpX, MixerDrwLineInpY[j]), new Point(MixerDrwLineOpX, MixerDrwLineOpY[i]));
                        }
                        else if (j == 1)
                        {
                            // 0x00, 0x80, 0x00 is the RGB value of Green, matching input B's
                            // strip.
                            if (!MixerLineS[j, i])
                                MixerDrawg.DrawLine(new Pen(Color.FromArgb(0x00, 0x80, 0x00), 1), new Point(MixerDrwLineInpX, MixerDrwLineInpY[j]), new Point(MixerDrwLineOpX, MixerDrwLineOpY[i]));
                            else
                                MixerDrawg.DrawLine(new Pen(Color.DarkOrange, 2), new Point(MixerDrwLineInpX, MixerDrwLineInpY[j]), new Point(MixerDrwLineOpX, MixerDrwLineOpY[i]));
                        }
                        else if (j == 2)
                        {
                            if (!MixerLineS[j, i])
                                MixerDrawg.DrawLine(new Pen(Color.FromArgb(0x00, 0x00, 0xFF), 1), new Point(MixerDrwLineInpX, MixerDrwLineInpY[j]), new Point(MixerDrwLineOpX, MixerDrwLineOpY[i]));
                            else
                                MixerDrawg.DrawLine(new Pen(Color.DarkOrange, 2), new Point(MixerDrwLineInpX, MixerDrwLineInpY[j]), new Point(MixerDrwLineOpX, MixerDrwLineOpY[i]));
                        }
                        else if (j == 3)
                        {
                            if (!MixerLineS[j, i])
                                MixerDrawg.DrawLine(new Pen(Color.FromArgb(0x00, 0x00, 0x00), 1), new Point(MixerDrwLineInpX, MixerDrwLineInpY[j]), new Point(MixerDrwLineOpX, MixerDrwLineOpY[i]));
                            else
                                MixerDrawg.DrawLine(new Pen(Color.DarkOrange, 2), new Point(MixerDrwLineInpX, MixerDrwLineInpY[j]), new Point(MixerDrwLineOpX, MixerDrwLineOpY[i]));
                        }
                    }
                }
            }
            // Node fills come from MixerPointS through br_RotNote and are drawn after the lines,
            // so the boxes sit on top of the line ends.
            MixerDrawg.FillRectangle(br_RotNote[MixerPointS[0]], RotAPoit);
            MixerDrawg.FillRectangle(br_RotNote[MixerPointS[1]], RotBPoit);
            MixerDrawg.FillRectangle(br_RotNote[MixerPointS[4]], Rot1Poit);
            MixerDrawg.FillRectangle(br_RotNote[MixerPointS[5]], Rot2Poit);
            MixerDrawg.FillRectangle(br_RotNote[MixerPointS[6]], Rot3Poit);
            MixerDrawg.FillRectangle(br_RotNote[MixerPointS[7]], Rot4Poit);
            MixerDrawg.FillRectangle(br_RotNote[MixerPointS[8]], Rot5Poit);
            MixerDrawg.FillRectangle(br_RotNote[MixerPointS[9]], Rot6Poit);
            MixerDrawg.FillRectangle(br_RotNote[MixerPointS[10]], Rot7Poit);
            MixerDrawg.FillRectangle(br_RotNote[MixerPointS[11]], Rot8Poit);
            // Outlines are drawn last so every node stays framed whatever its fill colour.
            MixerDrawg.DrawRectangle(Pens.Black, RotAPoit);
            MixerDrawg.DrawRectangle(Pens.Black, RotBPoit);
            MixerDrawg.DrawRectangle(Pens.Black, Rot1Poit);
            MixerDrawg.DrawRectangle(Pens.Black, Rot2Poit);
            MixerDrawg.DrawRectangle(Pens.Black, Rot3Poit);
            MixerDrawg.DrawRectangle(Pens.Black, Rot4Poit);
            MixerDrawg.DrawRectangle(Pens.Black, Rot5Poit);
            MixerDrawg.DrawRectangle(Pens.Black, Rot6Poit);
            MixerDrawg.DrawRectangle(Pens.Black, Rot7Poit);
            MixerDrawg.DrawRectangle(Pens.Black, Rot8Poit);
        }

        /// <summary>
        /// Output 1 is channel 4; the lock rule matches the input menus.
        /// </summary>
        private void Out1ChMenu_Click(object sender, EventArgs e)
        {
            if ((pMainForm.SystemLock == 0) || (pMainForm.SystemLock == 1))
            {
                NowClickChID = 4;
                // The output copy and paste items index output-only arrays with NowClickChID - 4,
                // so this menu must only be opened with NowClickChID at 4 or more.
                OutpChMenu.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        /// <summary>
        /// Channel 4 toggle, with the same 0/1 rule and mute call as the input buttons.
        /// </summary>
        private void Out1Muted_BT_Click(object sender, EventArgs e)
        {
            if (pMainForm.ChMuteFlag[4] == 1)
            {
                pMainForm.ChMuteFlag[4] = 0;
            }
            else
            {
                pMainForm.ChMuteFlag[4] = 1;
            }
            pMainForm.UpdateDeviceMuted(250);
        }

        /// <summary>
        /// Hover index 4 maps output 1 to its channel.
        /// </summary>
        private void Out1Muted_BT_MouseEnter(object sender, EventArgs e)
        {
            MoustInBTFg[4] = true;
        }

        private void Out1Muted_BT_MouseLeave(object sender, EventArgs e)
        {
            MoustInBTFg[4] = false;
        }

        /// <summary>
        /// Immediate repaint after release.
        /// </summary>
        private void Out1Muted_BT_MouseUp(object sender, MouseEventArgs e)
        {
            Out1Muted_BT.Refresh();
        }

        /// <summary>
        /// Same colour table as the input buttons, keyed on channel 4.
        /// </summary>
        private void Out1Muted_BT_Paint(object sender, PaintEventArgs e)
        {
            if (MoustInBTFg[4])
            {
                if (pMainForm.ChMuteFlag[4] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(229, 0, 0));
                }
                else
                {
                    e.Graphics.Clear(Color.Gainsboro);
                }
            }
            else
            {
                if (pMainForm.ChMuteFlag[4] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(255, 128, 128));
                }
                else
                {
                    e.Graphics.Clear(Color.White);
                }
            }
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, Out1Muted_BT.Width-1, Out1Muted_BT.Height-1);
            e.Graphics.DrawString(Out1Muted_BT.Text, this.Font, Brushes.Black, 6, 3);
            if (Out1Muted_BT.Focused)
            {
                e.Graphics.DrawRectangle(Pens.Black, 5, 2, 30, 13);
            }
        }

        /// <summary>
        /// Output 2 is channel 5.
        /// </summary>
        private void Out2ChMenu_Click(object sender, EventArgs e)
        {
            if ((pMainForm.SystemLock == 0) || (pMainForm.SystemLock == 1))
            {
                NowClickChID = 5;
                OutpChMenu.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        /// <summary>
        /// Channel 5 toggle.
        /// </summary>
        private void Out2Muted_BT_Click(object sender, EventArgs e)
        {
            if (pMainForm.ChMuteFlag[5] == 1)
            {
                pMainForm.ChMuteFlag[5] = 0;
            }
            else
            {
                pMainForm.ChMuteFlag[5] = 1;
            }
            pMainForm.UpdateDeviceMuted(250);
        }

        /// <summary>
        /// Hover index 5 for output 2.
        /// </summary>
        private void Out2Muted_BT_MouseEnter(object sender, EventArgs e)
        {
            MoustInBTFg[5] = true;
        }

        private void Out2Muted_BT_MouseLeave(object sender, EventArgs e)
        {
            MoustInBTFg[5] = false;
        }

        private void Out2Muted_BT_MouseUp(object sender, MouseEventArgs e)
        {
            Out2Muted_BT.Refresh();
        }

        /// <summary>
        /// Output 2's face, keyed on channel 5 in both arrays.
        /// </summary>
        private void Out2Muted_BT_Paint(object sender, PaintEventArgs e)
        {
            if (MoustInBTFg[5])
            {
                if (pMainForm.ChMuteFlag[5] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(229, 0, 0));
                }
                else
                {
                    e.Graphics.Clear(Color.Gainsboro);
                }
            }
            else
            {
                if (pMainForm.ChMuteFlag[5] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(255, 128, 128));
                }
                else
                {
                    e.Graphics.Clear(Color.White);
                }
            }
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, Out2Muted_BT.Width-1, Out2Muted_BT.Height-1);
            e.Graphics.DrawString(Out2Muted_BT.Text, this.Font, Brushes.Black, 6, 3);
            if (Out2Muted_BT.Focused)
            {
                e.Graphics.DrawRectangle(Pens.Black, 5, 2, 30, 13);
            }
        }

        /// <summary>
        /// Output 3 is channel 6.
        /// </summary>
        private void Out3ChMenu_Click(object sender, EventArgs e)
        {
            if ((pMainForm.SystemLock == 0) || (pMainForm.SystemLock == 1))
            {
                NowClickChID = 6;
                OutpChMenu.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        /// <summary>
        /// Channel 6 toggle.
        /// </summary>
        private void Out3Muted_BT_Click(object sender, EventArgs e)
        {
            if (pMainForm.ChMuteFlag[6] == 1)
            {
                pMainForm.ChMuteFlag[6] = 0;
            }
            else
            {
                pMainForm.ChMuteFlag[6] = 1;
            }
            pMainForm.UpdateDeviceMuted(250);
        }

        private void Out3Muted_BT_MouseEnter(object sender, EventArgs e)
        {
            MoustInBTFg[6] = true;
        }

        private void Out3Muted_BT_MouseLeave(object sender, EventArgs e)
        {
            MoustInBTFg[6] = false;
        }

        private void Out3Muted_BT_MouseUp(object sender, MouseEventArgs e)
        {
            Out3Muted_BT.Refresh();
        }

        /// <summary>
        /// Output 3's face, keyed on channel 6.
        /// </summary>
        private void Out3Muted_BT_Paint(object sender, PaintEventArgs e)
        {
            if (MoustInBTFg[6])
            {
                if (pMainForm.ChMuteFlag[6] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(229, 0, 0));
                }
                else
                {
                    e.Graphics.Clear(Color.Gainsboro);
                }
            }
            else
            {
                if (pMainForm.ChMuteFlag[6] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(255, 128, 128));
                }
                else
                {
                    e.Graphics.Clear(Color.White);
                }
            }
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, Out3Muted_BT.Width - 1, Out3Muted_BT.Height - 1);
            e.Graphics.DrawString(Out3Muted_BT.Text, this.Font, Brushes.Black, 6, 3);
            if (Out3Muted_BT.Focused)
            {
                e.Graphics.DrawRectangle(Pens.Black, 5, 2, 30, 13);
            }
        }

        /// <summary>
        /// Output 4 is channel 7, the last output in the upper group.
        /// </summary>
        private void Out4ChMenu_Click(object sender, EventArgs e)
        {
            if ((pMainForm.SystemLock == 0) || (pMainForm.SystemLock == 1))
            {
                NowClickChID = 7;
                OutpChMenu.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        /// <summary>
        /// Channel 7 toggle.
        /// </summary>
        private void Out4Muted_BT_Click(object sender, EventArgs e)
        {
            if (pMainForm.ChMuteFlag[7] == 1)
            {
                pMainForm.ChMuteFlag[7] = 0;
            }
            else
            {
                pMainForm.ChMuteFlag[7] = 1;
            }
            pMainForm.UpdateDeviceMuted(250);
        }

        private void Out4Muted_BT_MouseEnter(object sender, EventArgs e)
        {
            MoustInBTFg[7] = true;
        }

        private void Out4Muted_BT_MouseLeave(object sender, EventArgs e)
        {
            MoustInBTFg[7] = false;
        }

        private void Out4Muted_BT_MouseUp(object sender, MouseEventArgs e)
        {
            Out4Muted_BT.Refresh();
        }

        /// <summary>
        /// Output 4's face, keyed on channel 7.
        /// </summary>
        private void Out4Muted_BT_Paint(object sender, PaintEventArgs e)
        {
            if (MoustInBTFg[7])
            {
                if (pMainForm.ChMuteFlag[7] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(229, 0, 0));
                }
                else
                {
                    e.Graphics.Clear(Color.Gainsboro);
                }
            }
            else
            {
                if (pMainForm.ChMuteFlag[7] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(255, 128, 128));
                }
                else
                {
                    e.Graphics.Clear(Color.White);
                }
            }
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, Out4Muted_BT.Width-1, Out4Muted_BT.Height-1);
            e.Graphics.DrawString(Out4Muted_BT.Text, this.Font, Brushes.Black, 6, 3);
            if (Out4Muted_BT.Focused)
            {
                e.Graphics.DrawRectangle(Pens.Black, 5, 2, 30, 13);
            }
        }

        /// <summary>
        /// Output 5 is channel 8; outputs 5–8 sit below the wider gap on screen but keep
        /// consecutive channel numbers.
        /// </summary>
        private void Out5ChMenu_Click(object sender, EventArgs e)
        {
            if ((pMainForm.SystemLock == 0) || (pMainForm.SystemLock == 1))
            {
                NowClickChID = 8;
                OutpChMenu.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        /// <summary>
        /// Channel 8 toggle.
        /// </summary>
        private void Out5Muted_BT_Click(object sender, EventArgs e)
        {
            if (pMainForm.ChMuteFlag[8] == 1)
            {
                pMainForm.ChMuteFlag[8] = 0;
            }
            else
            {
                pMainForm.ChMuteFlag[8] = 1;
            }
            pMainForm.UpdateDeviceMuted(250);
        }

        private void Out5Muted_BT_MouseEnter(object sender, EventArgs e)
        {
            MoustInBTFg[8] = true;
        }

        private void Out5Muted_BT_MouseLeave(object sender, EventArgs e)
        {
            MoustInBTFg[8] = false;
        }

        private void Out5Muted_BT_MouseUp(object sender, MouseEventArgs e)
        {
            Out5Muted_BT.Refresh();
        }

        /// <summary>
        /// Output 5's face, keyed on channel 8.
        /// </summary>
        private void Out5Muted_BT_Paint(object sender, PaintEventArgs e)
        {
            if (MoustInBTFg[8])
            {
                if (pMainForm.ChMuteFlag[8] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(229, 0, 0));
                }
                else
                {
                    e.Graphics.Clear(Color.Gainsboro);
                }
            }
            else
            {
                if (pMainForm.ChMuteFlag[8] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(255, 128, 128));
                }
                else
                {
                    e.Graphics.Clear(Color.White);
                }
            }
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, Out5Muted_BT.Width-1, Out5Muted_BT.Height-1);
            e.Graphics.DrawString(Out5Muted_BT.Text, this.Font, Brushes.Black, 6, 3);
            if (Out5Muted_BT.Focused)
            {
                e.Graphics.DrawRectangle(Pens.Black, 5, 2, 30, 13);
            }
        }

        /// <summary>
        /// Output 6 is channel 9.
        /// </summary>
        private void Out6ChMenu_Click(object sender, EventArgs e)
        {
            if ((pMainForm.SystemLock == 0) || (pMainForm.SystemLock == 1))
            {
                NowClickChID = 9;
                OutpChMenu.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        /// <summary>
        /// Channel 9 toggle.
        /// </summary>
        private void Out6Muted_BT_Click(object sender, EventArgs e)
        {
            if (pMainForm.ChMuteFlag[9] == 1)
            {
                pMainForm.ChMuteFlag[9] = 0;
            }
            else
            {
                pMainForm.ChMuteFlag[9] = 1;
            }
            pMainForm.UpdateDeviceMuted(250);
        }

        private void Out6Muted_BT_MouseEnter(object sender, EventArgs e)
        {
            MoustInBTFg[9] = true;
        }

        private void Out6Muted_BT_MouseLeave(object sender, EventArgs e)
        {
            MoustInBTFg[9] = false;
        }

        private void Out6Muted_BT_MouseUp(object sender, MouseEventArgs e)
        {
            Out6Muted_BT.Refresh();
        }

        /// <summary>
        /// Output 6's face, keyed on channel 9.
        /// </summary>
        private void Out6Muted_BT_Paint(object sender, PaintEventArgs e)
        {
            if (MoustInBTFg[9])
            {
                if (pMainForm.ChMuteFlag[9] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(229, 0, 0));
                }
                else
                {
                    e.Graphics.Clear(Color.Gainsboro);
                }
            }
            else
            {
                if (pMainForm.ChMuteFlag[9] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(255, 128, 128));
                }
                else
                {
                    e.Graphics.Clear(Color.White);
                }
            }
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, Out6Muted_BT.Width-1, Out6Muted_BT.Height-1);
            e.Graphics.DrawString(Out6Muted_BT.Text, this.Font, Brushes.Black, 6, 3);
            if (Out6Muted_BT.Focused)
            {
                e.Graphics.DrawRectangle(Pens.Black, 5, 2, 30, 13);
            }
        }

        /// <summary>
        /// Output 7 is channel 10.
        /// </summary>
        private void Out7ChMenu_Click(object sender, EventArgs e)
        {
            if ((pMainForm.SystemLock == 0) || (pMainForm.SystemLock == 1))
            {
                NowClickChID = 10;
                OutpChMenu.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        /// <summary>
        /// Channel 10 toggle.
        /// </summary>
        private void Out7Muted_BT_Click(object sender, EventArgs e)
        {
            if (pMainForm.ChMuteFlag[10] == 1)
            {
                pMainForm.ChMuteFlag[10] = 0;
            }
            else
            {
                pMainForm.ChMuteFlag[10] = 1;
            }
            pMainForm.UpdateDeviceMuted(250);
        }

        private void Out7Muted_BT_MouseEnter(object sender, EventArgs e)
        {
            MoustInBTFg[10] = true;
        }

        private void Out7Muted_BT_MouseLeave(object sender, EventArgs e)
        {
            MoustInBTFg[10] = false;
        }

        private void Out7Muted_BT_MouseUp(object sender, MouseEventArgs e)
        {
            Out7Muted_BT.Refresh();
        }

        /// <summary>
        /// Output 7's face, keyed on channel 10.
        /// </summary>
        private void Out7Muted_BT_Paint(object sender, PaintEventArgs e)
        {
            if (MoustInBTFg[10])
            {
                if (pMainForm.ChMuteFlag[10] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(229, 0, 0));
                }
                else
                {
                    e.Graphics.Clear(Color.Gainsboro);
                }
            }
            else
            {
                if (pMainForm.ChMuteFlag[10] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(255, 128, 128));
                }
                else
                {
                    e.Graphics.Clear(Color.White);
                }
            }
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, Out7Muted_BT.Width-1, Out7Muted_BT.Height-1);
            e.Graphics.DrawString(Out7Muted_BT.Text, this.Font, Brushes.Black, 6, 3);
            if (Out7Muted_BT.Focused)
            {
                e.Graphics.DrawRectangle(Pens.Black, 5, 2, 30, 13);
            }
        }

        /// <summary>
        /// Output 8 is channel 11, the highest channel number.
        /// </summary>
        private void Out8ChMenu_Click(object sender, EventArgs e)
        {
            if ((pMainForm.SystemLock == 0) || (pMainForm.SystemLock == 1))
            {
                NowClickChID = 11;
                OutpChMenu.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        /// <summary>
        /// Channel 11 toggle, the last entry of ChMuteFlag used here.
        /// </summary>
        private void Out8Muted_BT_Click(object sender, EventArgs e)
        {
            if (pMainForm.ChMuteFlag[11] == 1)
            {
                pMainForm.ChMuteFlag[11] = 0;
            }
            else
            {
                pMainForm.ChMuteFlag[11] = 1;
            }
            pMainForm.UpdateDeviceMuted(250);
        }

        private void Out8Muted_BT_MouseEnter(object sender, EventArgs e)
        {
            MoustInBTFg[11] = true;
        }

        private void Out8Muted_BT_MouseLeave(object sender, EventArgs e)
        {
            MoustInBTFg[11] = false;
        }

        private void Out8Muted_BT_MouseUp(object sender, MouseEventArgs e)
        {
            Out8Muted_BT.Refresh();
        }

        /// <summary>
        /// Output 8's face, keyed on channel 11.
        /// </summary>
        private void Out8Muted_BT_Paint(object sender, PaintEventArgs e)
        {
            if (MoustInBTFg[11])
            {
                if (pMainForm.ChMuteFlag[11] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(229, 0, 0));
                }
                else
                {
                    e.Graphics.Clear(Color.Gainsboro);
                }
            }
            else
            {
                if (pMainForm.ChMuteFlag[11] == 1)
                {
                    e.Graphics.Clear(Color.FromArgb(255, 128, 128));
                }
                else
                {
                    e.Graphics.Clear(Color.White);
                }
            }
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, Out8Muted_BT.Width-1, Out8Muted_BT.Height-1);
            e.Graphics.DrawString(Out8Muted_BT.Text, this.Font, Brushes.Black, 6, 3);
            if (Out8Muted_BT.Focused)
            {
                e.Graphics.DrawRectangle(Pens.Black, 5, 2, 30, 13);
            }
        }

        /// <summary>
        /// Writes the input clipboard into the channel chosen when InpChMenu opened. The item is
        /// hidden until a copy has run, so the clipboard fields have been filled at least once by
        /// then.
        /// </summary>
        private void pasteInputChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pMainForm.ChVolume[NowClickChID] = pMainForm.InpClipboard_ChVolume;
            pMainForm.ChDelayTime[NowClickChID] = pMainForm.InpClipboard_ChDelayTime;
            pMainForm.EQFiltrEn[NowClickChID] = pMainForm.InpClipboard_EQFiltrEn;
            // All six bands are restored at the same band index they were copied from.
            for (int i = 0; i < 6; i++)
            {
                pMainForm.EqFiltrGain[NowClickChID, i] = pMainForm.InpClipboard_EqFiltrGain[i];
                pMainForm.EqFiltrTyp[NowClickChID, i] = pMainForm.InpClipboard_EqFiltrTyp[i];
                pMainForm.EqFiltrQ[NowClickChID, i] = pMainForm.InpClipboard_EqFiltrQ[i];
                pMainForm.EqFiltrFo[NowClickChID, i] = pMainForm.InpClipboard_EqFiltrFo[i];
            }

            // Online (OnlineFg 1), the whole program is packed with Pack_424C_Data and sent with
            // UpdateDeviceProgm, with a wait cursor, a progress bar reset to 0 and ProTimer
            // started at 50 ms around it. Otherwise no device call is made and only
            // UpdateAllFormUI runs.
            if (pMainForm.OnlineFg == 1)
            {
                // The pack is built after the arrays were updated above, so it already holds the
                // pasted values.
                pMainForm.SendDeviceProgmPack = pMainForm.Pack_424C_Data();
                //
                pMainForm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                //
                pMainForm.MainProgressBar.Value = 0;
                pMainForm.ProTimer.Interval = 50;
                pMainForm.ProTimer.Start();
                //
                pMainForm.RecallFg = true;
                // RecallFg is set just before this call, after the timer has started.
                pMainForm.UpdateDeviceProgm(250);
            }
            else
            {
                pMainForm.UpdateAllFormUI();
            }
        }


        /// <summary>
        /// Mirror of the output copy: per-channel arrays use NowClickChID, while crossover, limiter
        /// and polarity use NowClickChID - 4. Example: pasting onto output 8 (channel 11) writes
        /// XoverTyp[7, 0..1], Limthreshold[7] and OutPol[7].
        /// </summary>
        private void pasteOutputChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pMainForm.ChVolume[NowClickChID] = pMainForm.OutpClipboard_ChVolume;
            pMainForm.ChDelayTime[NowClickChID] = pMainForm.OutpClipboard_ChDelayTime;
            pMainForm.EQFiltrEn[NowClickChID] = pMainForm.OutpClipboard_EQFiltrEn;
            // All six EQ slots are written, matching the six that the output copy stores.
            for (int i = 0; i < 6; i++)
            {
                pMainForm.EqFiltrGain[NowClickChID, i] = pMainForm.OutpClipboard_EqFiltrGain[i];
                pMainForm.EqFiltrTyp[NowClickChID, i] = pMainForm.OutpClipboard_EqFiltrTyp[i];
                pMainForm.EqFiltrQ[NowClickChID, i] = pMainForm.OutpClipboard_EqFiltrQ[i];
                pMainForm.EqFiltrFo[NowClickChID, i] = pMainForm.OutpClipboard_EqFiltrFo[i];
            }
            // Crossover slots for the target output, index NowClickChID - 4.
            pMainForm.XoverTyp[NowClickChID - 4, 0] = pMainForm.OutpClipboard_XoverTyp[0];
            pMainForm.XoverTyp[NowClickChID - 4, 1] = pMainForm.OutpClipboard_XoverTyp[1];
            pMainForm.XoverFo[NowClickChID - 4, 0] = pMainForm.OutpClipboard_XoverFo[0];
            pMainForm.XoverFo[NowClickChID - 4, 1] = pMainForm.OutpClipboard_XoverFo[1];
            //
            pMainForm.Limthreshold[NowClickChID - 4] = pMainForm.OutpClipboard_Limthreshold;
            // Limiter values and polarity for the target output, same index.
            pMainForm.LimRatio[NowClickChID - 4] = pMainForm.OutpClipboard_LimRatio;
            pMainForm.Limattack[NowClickChID - 4] = pMainForm.OutpClipboard_Limattack;
            pMainForm.LimDecay[NowClickChID - 4] = pMainForm.OutpClipboard_LimDecay;
            pMainForm.Limstatus[NowClickChID - 4] = pMainForm.OutpClipboard_Limstatus;
            pMainForm.OutPol[NowClickChID - 4] = pMainForm.OutpClipboard_OutPol;
            // Same online and offline split as the input paste.
            if (pMainForm.OnlineFg == 1)
            {
                pMainForm.SendDeviceProgmPack =  pMainForm.Pack_424C_Data();
                //
                pMainForm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                //
                pMainForm.MainProgressBar.Value = 0;
                pMainForm.ProTimer.Interval = 50;
                pMainForm.ProTimer.Start();
                //
                pMainForm.RecallFg = true;
                pMainForm.UpdateDeviceProgm(250);
            }
            else
            {
                pMainForm.UpdateAllFormUI();
            }
        }
        /// <summary>
        /// 记录按下的功能图标
        /// </summary>
        private void UC48ConPal_MouseDown(object sender, MouseEventArgs e)
        {
            // Reset first, so a press outside every icon leaves 0 and the following MouseUp does
            // nothing.
            MousDownFunCMD = 0;
            // Each row i is tested in turn: input icons first, then the output 1–4 icons, then the
            // output 5–8 icons, and the first hit wins. Example: a press at (490, 60) fails every
            // test for i = 0, then matches the delay box at (479, 24 + 36) for i = 1, giving ((1 +
            // 4) << 4) | 1 = 0x51, the delay editor for channel 5, output 2.
            for (int i = 0; i < 4; i++)
            {
                if (FunSetRs.Contains(e.X - 132, e.Y - (98 + i * 36)))
                {
                    // Input icons: delay 1, gain 2, PEQ 3, with the row number as the channel.
                    MousDownFunCMD = (i << 4) | 1;
                    break;
                }
                else if (FunSetRs.Contains(e.X - 177, e.Y - (98 + i * 36)))
                {
                    MousDownFunCMD = (i << 4) | 2;
                    break;
                }
                else if (FunSetRs.Contains(e.X - 226, e.Y - (98 + i * 36)))
                {
                    MousDownFunCMD = (i << 4) | 3;
                    break;
                }
                else if (FunSetRs.Contains(e.X -479, e.Y - (24 + i * 36)))
                {
                    // Outputs 1–4 are channels i + 4; the boxes at x 479, 525, 432, 382 and 574
                    // give functions 1 to 5 in that order.
                    MousDownFunCMD = ((i + 4) << 4) | 1;
                    break;
                }
                else if (FunSetRs.Contains(e.X - 525, e.Y - (24 + i * 36)))
                {
                    MousDownFunCMD = ((i + 4) << 4) | 2;
                    break;
                }
                else if (FunSetRs.Contains(e.X - 432, e.Y - (24 + i * 36)))
                {
                    MousDownFunCMD = ((i + 4) << 4) | 3;
                    break;
                }
                else if (FunSetRs.Contains(e.X - 382, e.Y - (24 + i * 36)))
                {
                    MousDownFunCMD = ((i + 4) << 4) | 4;
                    break;
                }
                else if (FunSetRs.Contains(e.X - 574, e.Y - (24 + i * 36)))
                {
                    MousDownFunCMD = ((i + 4) << 4) | 5;
                    break;
                }
                //
                else if (FunSetRs.Contains(e.X - 479, e.Y - (175 + i * 36)))
                {
                    // Outputs 5–8 start at y 175 and are channels i + 8, with the same x to
                    // function mapping.
                    MousDownFunCMD = ((i + 8) << 4) | 1;
                    break;
                }
                else if (FunSetRs.Contains(e.X - 525, e.Y - (175 + i * 36)))
                {
                    MousDownFunCMD = ((i + 8) << 4) | 2;
                    break;
                }
                else if (FunSetRs.Contains(e.X - 432, e.Y - (175 + i * 36)))
                {
                    MousDownFunCMD = ((i + 8) << 4) | 3;
                    break;
                }
                else if (FunSetRs.Contains(e.X - 382, e.Y - (175 + i * 36)))
                {
                    MousDownFunCMD = ((i + 8) << 4) | 4;
                    break;
                }
                else if (FunSetRs.Contains(e.X - 574, e.Y - (175 + i * 36)))
                {
                    MousDownFunCMD = ((i + 8) << 4) | 5;
                    break;
                }
                //
            }
        }

        private void UC48ConPal_MouseUp(object sender, MouseEventArgs e)
        {
            // The release point is decoded with the same table as MouseDown. An editor opens only
            // when press and release land on the same icon with the left button, so sliding off an
            // icon before releasing cancels it.
            int FunSetNo = 0x00;
            if (MousDownFunCMD != 0x00)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (FunSetRs.Contains(e.X - 132, e.Y - (98 + i * 36)))
                    {
                        FunSetNo = (i << 4) | 1;
                        break;
                    }
                    else if (FunSetRs.Contains(e.X - 177, e.Y - (98 + i * 36)))
                    {
                        FunSetNo = (i << 4) | 2;
                        break;
                    }
                    else if (FunSetRs.Contains(e.X - 226, e.Y - (98 + i * 36)))
                    {
                        FunSetNo = (i << 4) | 3;
                        break;
                    }
                    else if (FunSetRs.Contains(e.X -479, e.Y - (24 + i * 36)))
                    {
                        FunSetNo = ((i + 4) << 4) | 1;
                        break;
                    }
                    else if ( FunSetRs.Contains(e.X - 525, e.Y - (24 + i * 36)))
                    {
                        FunSetNo = ((i + 4) << 4) | 2;
                        break;
                    }
                    else if (FunSetRs.Contains(e.X - 432, e.Y - (24 + i * 36)))
                    {
                        FunSetNo = ((i + 4) << 4) | 3;
                        break;
                    }
                    else if (FunSetRs.Contains(e.X - 382, e.Y - (24 + i * 36)))
                    {
                        FunSetNo = ((i + 4) << 4) | 4;
                        break;
                    }
                    else if (FunSetRs.Contains(e.X - 574, e.Y - (24 + i * 36)))
                    {
                        FunSetNo = ((i + 4) << 4) | 5;
                        break;
                    }
                    //
                    else if (FunSetRs.Contains(e.X - 479, e.Y - (175 + i * 36)))
                    {
                        FunSetNo = ((i + 8) << 4) | 1;
                        break;
                    }
                    else if (FunSetRs.Contains(e.X - 525, e.Y - (175 + i * 36)))
                    {
                        FunSetNo = ((i + 8) << 4) | 2;
                        break;
                    }
                    else if (FunSetRs.Contains(e.X - 432, e.Y - (175 + i * 36)))
                    {
                        FunSetNo = ((i + 8) << 4) | 3;
                        break;
                    }
                    else if (FunSetRs.Contains(e.X - 382, e.Y - (175 + i * 36)))
                    {
                        FunSetNo = ((i + 8) << 4) | 4;
                        break;
                    }
                    else if (FunSetRs.Contains(e.X - 574, e.Y - (175 + i * 36)))
                    {
                        FunSetNo = ((i + 8) << 4) | 5;
                        break;
                    }
                    //
                }
                // Lock values other than 0 and 1 skip every editor, but MousDownFunCMD is still
                // cleared at the end.
                if ((pMainForm.SystemLock == 0) || (pMainForm.SystemLock == 1))
                {
                    if ((MousDownFunCMD == FunSetNo) && (e.Button == MouseButtons.Left))
                    {
                        // Function 1 is the delay editor. The high nibble, 0–11, selects both the
                        // OpenDelayFormFg slot and the main form's window field for that channel.
                        if ((MousDownFunCMD & 0x0F) == 0x01)
                        {
                            switch ((MousDownFunCMD >> 4) & 0X0F)
                            {
                               
                                case 0x00:
                                    {
                                        // OpenDelayFormFg[channel] prevents a second window: while
                                        // it is set, the existing form is only brought into focus.
                                        if (!pMainForm.OpenDelayFormFg[0])
                                        {
                                            // The form gets the main form and its channel number;
                                            // the flag is set before Show, and Focus brings the
                                            // new window forward.
                                            pMainForm.InADelayForm = new FormDelay(pMainForm, 0);
                                            pMainForm.OpenDelayFormFg[0] = true;
                                            pMainForm.InADelayForm.Show();
                                            pMainForm.InADelayForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.InADelayForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                               
                                case 0x01:
                                    {
                                        if (!pMainForm.OpenDelayFormFg[1])
                                        {
                                            pMainForm.InBDelayForm = new FormDelay(pMainForm, 1);
                                            pMainForm.OpenDelayFormFg[1] = true;
                                            pMainForm.InBDelayForm.Show();
                                            pMainForm.InBDelayForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.InBDelayForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                
                                case 0x02:
                                    {
                                        if (!pMainForm.OpenDelayFormFg[2])
                                        {
                                            pMainForm.InCDelayForm = new FormDelay(pMainForm, 2);
                                            pMainForm.OpenDelayFormFg[2] = true;
                                            pMainForm.InCDelayForm.Show();
                                            pMainForm.InCDelayForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.InCDelayForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                
                                case 0x03:
                                    {
                                        if (!pMainForm.OpenDelayFormFg[3])
                                        {
                                            pMainForm.InDDelayForm = new FormDelay(pMainForm, 3);
                                            pMainForm.OpenDelayFormFg[3] = true;
                                            pMainForm.InDDelayForm.Show();
                                            pMainForm.InDDelayForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.InDDelayForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                
                                // Channel 4 (output 1) uses Out1DelayForm; outputs share the same
                                // channel-indexed flag array as inputs.
                                case 0x04:
                                    {
                                        if (!pMainForm.OpenDelayFormFg[4])
                                        {
                                            pMainForm.Out1DelayForm = new FormDelay(pMainForm, 4);
                                            pMainForm.OpenDelayFormFg[4] = true;
                                            pMainForm.Out1DelayForm.Show();
                                            pMainForm.Out1DelayForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out1DelayForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x05:
                                    {
                                        if (!pMainForm.OpenDelayFormFg[5])
                                        {
                                            pMainForm.Out2DelayForm = new FormDelay(pMainForm, 5);
                                            pMainForm.OpenDelayFormFg[5] = true;
                                            pMainForm.Out2DelayForm.Show();
                                            pMainForm.Out2DelayForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out2DelayForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                               
                                case 0x06:
                                    {
                                        if (!pMainForm.OpenDelayFormFg[6])
                                        {
                                            pMainForm.Out3DelayForm = new FormDelay(pMainForm, 6);
                                            pMainForm.OpenDelayFormFg[6] = true;
                                            pMainForm.Out3DelayForm.Show();
                                            pMainForm.Out3DelayForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out3DelayForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                
                                case 0x07:
                                    {
                                        if (!pMainForm.OpenDelayFormFg[7])
                                        {
                                            pMainForm.Out4DelayForm = new FormDelay(pMainForm, 7);
                                            pMainForm.OpenDelayFormFg[7] = true;
                                            pMainForm.Out4DelayForm.Show();
                                            pMainForm.Out4DelayForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out4DelayForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                
                                case 0x08:
                                    {
                                        if (!pMainForm.OpenDelayFormFg[8])
                                        {
                                            pMainForm.Out5DelayForm = new FormDelay(pMainForm, 8);
                                            pMainForm.OpenDelayFormFg[8] = true;
                                            pMainForm.Out5DelayForm.Show();
                                            pMainForm.Out5DelayForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out5DelayForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                
                                case 0x09:
                                    {
                                        if (!pMainForm.OpenDelayFormFg[9])
                                        {
                                            pMainForm.Out6DelayForm = new FormDelay(pMainForm, 9);
                                            pMainForm.OpenDelayFormFg[9] = true;
                                            pMainForm.Out6DelayForm.Show();
                                            pMainForm.Out6DelayForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out6DelayForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                
                                case 0x0a:
                                    {
                                        if (!pMainForm.OpenDelayFormFg[10])
                                        {
                                            pMainForm.Out7DelayForm = new FormDelay(pMainForm, 10);
                                            pMainForm.OpenDelayFormFg[10] = true;
                                            pMainForm.Out7DelayForm.Show();
                                            pMainForm.Out7DelayForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out7DelayForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                
                                case 0x0b:
                                    {
                                        if (!pMainForm.OpenDelayFormFg[11])
                                        {
                                            pMainForm.Out8DelayForm = new FormDelay(pMainForm, 11);
                                            pMainForm.OpenDelayFormFg[11] = true;
                                            pMainForm.Out8DelayForm.Show();
                                            pMainForm.Out8DelayForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out8DelayForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                // The hit table only produces channels 0–11, so other high nibbles
                                // do not reach this point.
                                default:
                                    break;
                            }
                        }
                        // Function 2 is the gain editor, with its open flags indexed by channel in
                        // the same way.
                        if ((MousDownFunCMD & 0x0F) == 0x02)
                        {
                            switch ((MousDownFunCMD >> 4) & 0X0F)
                            {
                                case 0x00:
                                    {
                                        if (!pMainForm.OpenGainFormFg[0])
                                        {
                                            // FormGain also gets the channel number, 0 here for
                                            // input A.
                                            pMainForm.InAGainForm = new FormGain(pMainForm,0);
                                            pMainForm.OpenGainFormFg[0] = true;
                                            pMainForm.InAGainForm.Show();
                                            pMainForm.InAGainForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.InAGainForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                case 0x01:
                                    {
                                        if (!pMainForm.OpenGainFormFg[1])
                                        {
                                            pMainForm.InBGainForm = new FormGain(pMainForm,1);
                                            pMainForm.OpenGainFormFg[1] = true;
                                            pMainForm.InBGainForm.Show();
                                            pMainForm.InBGainForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.InBGainForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                case 0x02:
                                    {
                                        if (!pMainForm.OpenGainFormFg[2])
                                        {
                                            pMainForm.InCGainForm = new FormGain(pMainForm,2);
                                            pMainForm.OpenGainFormFg[2] = true;
                                            pMainForm.InCGainForm.Show();
                                            pMainForm.InCGainForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.InCGainForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                case 0x03:
                                    {
                                        if (!pMainForm.OpenGainFormFg[3])
                                        {
                                            pMainForm.InDGainForm = new FormGain(pMainForm,3);
                                            pMainForm.OpenGainFormFg[3] = true;
                                            pMainForm.InDGainForm.Show();
                                            pMainForm.InDGainForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.InDGainForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x04:
                                    {
                                        if (!pMainForm.OpenGainFormFg[4])
                                        {
                                            // Output 1 (channel 4) gets its own FormGain slot.
                                            pMainForm.Out1GainForm = new FormGain(pMainForm,4);
                                            pMainForm.OpenGainFormFg[4] = true;
                                            pMainForm.Out1GainForm.Show();
                                            pMainForm.Out1GainForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out1GainForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x05:
                                    {
                                        if (!pMainForm.OpenGainFormFg[5])
                                        {
                                            pMainForm.Out2GainForm = new FormGain(pMainForm,5);
                                            pMainForm.OpenGainFormFg[5] = true;
                                            pMainForm.Out2GainForm.Show();
                                            pMainForm.Out2GainForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out2GainForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x06:
                                    {
                                        if (!pMainForm.OpenGainFormFg[6])
                                        {
                                            pMainForm.Out3GainForm = new FormGain(pMainForm,6);
                                            pMainForm.OpenGainFormFg[6] = true;
                                            pMainForm.Out3GainForm.Show();
                                            pMainForm.Out3GainForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out3GainForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x07:
                                    {
                                        if (!pMainForm.OpenGainFormFg[7])
                                        {
                                            pMainForm.Out4GainForm = new FormGain(pMainForm,7);
                                            pMainForm.OpenGainFormFg[7] = true;
                                            pMainForm.Out4GainForm.Show();
                                            pMainForm.Out4GainForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out4GainForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x08:
                                    {
                                        if (!pMainForm.OpenGainFormFg[8])
                                        {
                                            pMainForm.Out5GainForm = new FormGain(pMainForm,8);
                                            pMainForm.OpenGainFormFg[8] = true;
                                            pMainForm.Out5GainForm.Show();
                                            pMainForm.Out5GainForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out5GainForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x09:
                                    {
                                        if (!pMainForm.OpenGainFormFg[9])
                                        {
                                            pMainForm.Out6GainForm = new FormGain(pMainForm,9);
                                            pMainForm.OpenGainFormFg[9] = true;
                                            pMainForm.Out6GainForm.Show();
                                            pMainForm.Out6GainForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out6GainForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x0a:
                                    {
                                        if (!pMainForm.OpenGainFormFg[10])
                                        {
                                            pMainForm.Out7GainForm = new FormGain(pMainForm,10);
                                            pMainForm.OpenGainFormFg[10] = true;
                                            pMainForm.Out7GainForm.Show();
                                            pMainForm.Out7GainForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out7GainForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x0b:
                                    {
                                        if (!pMainForm.OpenGainFormFg[11])
                                        {
                                            pMainForm.Out8GainForm = new FormGain(pMainForm,11);
                                            pMainForm.OpenGainFormFg[11] = true;
                                            pMainForm.Out8GainForm.Show();
                                            pMainForm.Out8GainForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out8GainForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Function 3: inputs open Form6bPEQ and outputs Form4bPEQ, but both use
                        // channel-indexed OpenPEQFg slots.
                        if ((MousDownFunCMD & 0x0F) == 0x03)
                        {
                            switch ((MousDownFunCMD >> 4) & 0X0F)
                            {
                                case 0x00:
                                    {
                                        if (!pMainForm.OpenPEQFg[0])
                                        {
                                            // Input A's six-band editor.
                                            pMainForm.InAPEQForm = new Form6bPEQ(pMainForm,0);
                                            pMainForm.OpenPEQFg[0] = true;
                                            pMainForm.InAPEQForm.Show();
                                            pMainForm.InAPEQForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.InAPEQForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                case 0x01:
                                    {
                                        if (!pMainForm.OpenPEQFg[1])
                                        {
                                            pMainForm.InBPEQForm = new Form6bPEQ(pMainForm,1);
                                            pMainForm.OpenPEQFg[1] = true;
                                            pMainForm.InBPEQForm.Show();
                                            pMainForm.InBPEQForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.InBPEQForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                case 0x02:
                                    {
                                        if (!pMainForm.OpenPEQFg[2])
                                        {
                                            pMainForm.InCPEQForm = new Form6bPEQ(pMainForm,2);
                                            pMainForm.OpenPEQFg[2] = true;
                                            pMainForm.InCPEQForm.Show();
                                            pMainForm.InCPEQForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.InCPEQForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                case 0x03:
                                    {
                                        if (!pMainForm.OpenPEQFg[3])
                                        {
                                            pMainForm.InDPEQForm = new Form6bPEQ(pMainForm,3);
                                            pMainForm.OpenPEQFg[3] = true;
                                            pMainForm.InDPEQForm.Show();
                                            pMainForm.InDPEQForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.InDPEQForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x04:
                                    {
                                        if (!pMainForm.OpenPEQFg[4])
                                        {
                                            // From channel 4 onward the four-band editor is used.
                                            pMainForm.Out1PEQForm = new Form4bPEQ(pMainForm,4);
                                            pMainForm.OpenPEQFg[4] = true;
                                            pMainForm.Out1PEQForm.Show();
                                            pMainForm.Out1PEQForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out1PEQForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x05:
                                    {
                                        if (!pMainForm.OpenPEQFg[5])
                                        {
                                            pMainForm.Out2PEQForm = new Form4bPEQ(pMainForm,5);
                                            pMainForm.OpenPEQFg[5] = true;
                                            pMainForm.Out2PEQForm.Show();
                                            pMainForm.Out2PEQForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out2PEQForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x06:
                                    {
                                        if (!pMainForm.OpenPEQFg[6])
                                        {
                                            pMainForm.Out3PEQForm = new Form4bPEQ(pMainForm,6);
                                            pMainForm.OpenPEQFg[6] = true;
                                            pMainForm.Out3PEQForm.Show();
                                            pMainForm.Out3PEQForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out3PEQForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x07:
                                    {
                                        if (!pMainForm.OpenPEQFg[7])
                                        {
                                            pMainForm.Out4PEQForm = new Form4bPEQ(pMainForm,7);
                                            pMainForm.OpenPEQFg[7] = true;
                                            pMainForm.Out4PEQForm.Show();
                                            pMainForm.Out4PEQForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out4PEQForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x08:
                                    {
                                        if (!pMainForm.OpenPEQFg[8])
                                        {
                                            pMainForm.Out5PEQForm = new Form4bPEQ(pMainForm,8);
                                            pMainForm.OpenPEQFg[8] = true;
                                            pMainForm.Out5PEQForm.Show();
                                            pMainForm.Out5PEQForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out5PEQForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x09:
                                    {
                                        if (!pMainForm.OpenPEQFg[9])
                                        {
                                            pMainForm.Out6PEQForm = new Form4bPEQ(pMainForm,9);
                                            pMainForm.OpenPEQFg[9] = true;
                                            pMainForm.Out6PEQForm.Show();
                                            pMainForm.Out6PEQForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out6PEQForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x0a:
                                    {
                                        if (!pMainForm.OpenPEQFg[10])
                                        {
                                            pMainForm.Out7PEQForm = new Form4bPEQ(pMainForm,10);
                                            pMainForm.OpenPEQFg[10] = true;
                                            pMainForm.Out7PEQForm.Show();
                                            pMainForm.Out7PEQForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out7PEQForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x0b:
                                    {
                                        if (!pMainForm.OpenPEQFg[11])
                                        {
                                            pMainForm.Out8PEQForm = new Form4bPEQ(pMainForm,11);
                                            pMainForm.OpenPEQFg[11] = true;
                                            pMainForm.Out8PEQForm.Show();
                                            pMainForm.Out8PEQForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out8PEQForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Function 4 lists channels 4–11 only, because the hit table gives code 4
                        // only to output icons. The open flag is per output (OpenXoverFg[channel -
                        // 4]) while the form still gets the channel number. Example: output 3 is
                        // channel 6, flag index 2, FormXover(pMainForm, 6).
                        if ((MousDownFunCMD & 0x0F) == 0x04)
                        {
                            switch ((MousDownFunCMD >> 4) & 0X0F)
                            {
                                case 0x04:
                                    {
                                        if (!pMainForm.OpenXoverFg[0])
                                        {
                                            // Flag index 0 with channel 4: the four-apart offset
                                            // holds for every case in this switch.
                                            pMainForm.Out1XoverForm = new FormXover(pMainForm,4);
                                            pMainForm.OpenXoverFg[0] = true;
                                            pMainForm.Out1XoverForm.Show();
                                            pMainForm.Out1XoverForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out1XoverForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                case 0x05:
                                    {
                                        if (!pMainForm.OpenXoverFg[1])
                                        {
                                            pMainForm.Out2XoverForm = new FormXover(pMainForm,5);
                                            pMainForm.OpenXoverFg[1] = true;
                                            pMainForm.Out2XoverForm.Show();
                                            pMainForm.Out2XoverForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out2XoverForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                case 0x06:
                                    {
                                        if (!pMainForm.OpenXoverFg[2])
                                        {
                                            pMainForm.Out3XoverForm = new FormXover(pMainForm,6);
                                            pMainForm.OpenXoverFg[2] = true;
                                            pMainForm.Out3XoverForm.Show();
                                            pMainForm.Out3XoverForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out3XoverForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                case 0x07:
                                    {
                                        if (!pMainForm.OpenXoverFg[3])
                                        {
                                            pMainForm.Out4XoverForm = new FormXover(pMainForm,7);
                                            pMainForm.OpenXoverFg[3] = true;
                                            pMainForm.Out4XoverForm.Show();
                                            pMainForm.Out4XoverForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out4XoverForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x08:
                                    {
                                        if (!pMainForm.OpenXoverFg[4])
                                        {
                                            pMainForm.Out5XoverForm = new FormXover(pMainForm,8);
                                            pMainForm.OpenXoverFg[4] = true;
                                            pMainForm.Out5XoverForm.Show();
                                            pMainForm.Out5XoverForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out5XoverForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x09:
                                    {
                                        if (!pMainForm.OpenXoverFg[5])
                                        {
                                            pMainForm.Out6XoverForm = new FormXover(pMainForm,9);
                                            pMainForm.OpenXoverFg[5] = true;
                                            pMainForm.Out6XoverForm.Show();
                                            pMainForm.Out6XoverForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out6XoverForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x0a:
                                    {
                                        if (!pMainForm.OpenXoverFg[6])
                                        {
                                            pMainForm.Out7XoverForm = new FormXover(pMainForm,10);
                                            pMainForm.OpenXoverFg[6] = true;
                                            pMainForm.Out7XoverForm.Show();
                                            pMainForm.Out7XoverForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out7XoverForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x0b:
                                    {
                                        if (!pMainForm.OpenXoverFg[7])
                                        {
                                            pMainForm.Out8XoverForm = new FormXover(pMainForm,11);
                                            pMainForm.OpenXoverFg[7] = true;
                                            pMainForm.Out8XoverForm.Show();
                                            pMainForm.Out8XoverForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out8XoverForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Function 5 uses the same per-output flag scheme with OpenLimiterFg, e.g.
                        // output 8 is channel 11 and flag index 7.
                        if ((MousDownFunCMD & 0x0F) == 0x05)
                        {
                            switch ((MousDownFunCMD >> 4) & 0X0F)
                            {
                                case 0x04:
                                    {
                                        if (!pMainForm.OpenLimiterFg[0])
                                        {
                                            // Output 1's limiter: flag index 0, channel 4.
                                            pMainForm.Out1LimiterForm = new FormLimiter(pMainForm,4);
                                            pMainForm.OpenLimiterFg[0] = true;
                                            pMainForm.Out1LimiterForm.Show();
                                            pMainForm.Out1LimiterForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out1LimiterForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                case 0x05:
                                    {
                                        if (!pMainForm.OpenLimiterFg[1])
                                        {
                                            pMainForm.Out2LimiterForm = new FormLimiter(pMainForm,5);
                                            pMainForm.OpenLimiterFg[1] = true;
                                            pMainForm.Out2LimiterForm.Show();
                                            pMainForm.Out2LimiterForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out2LimiterForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                case 0x06:
                                    {
                                        if (!pMainForm.OpenLimiterFg[2])
                                        {
                                            pMainForm.Out3LimiterForm = new FormLimiter(pMainForm,6);
                                            pMainForm.OpenLimiterFg[2] = true;
                                            pMainForm.Out3LimiterForm.Show();
                                            pMainForm.Out3LimiterForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out3LimiterForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                case 0x07:
                                    {
                                        if (!pMainForm.OpenLimiterFg[3])
                                        {
                                            pMainForm.Out4LimiterForm = new FormLimiter(pMainForm,7);
                                            pMainForm.OpenLimiterFg[3] = true;
                                            pMainForm.Out4LimiterForm.Show();
                                            pMainForm.Out4LimiterForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out4LimiterForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x08:
                                    {
                                        if (!pMainForm.OpenLimiterFg[4])
                                        {
                                            pMainForm.Out5LimiterForm = new FormLimiter(pMainForm,8);
                                            pMainForm.OpenLimiterFg[4] = true;
                                            pMainForm.Out5LimiterForm.Show();
                                            pMainForm.Out5LimiterForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out5LimiterForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x09:
                                    {
                                        if (!pMainForm.OpenLimiterFg[5])
                                        {
                                            pMainForm.Out6LimiterForm = new FormLimiter(pMainForm,9);
                                            pMainForm.OpenLimiterFg[5] = true;
                                            pMainForm.Out6LimiterForm.Show();
                                            pMainForm.Out6LimiterForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out6LimiterForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x0a:
                                    {
                                        if (!pMainForm.OpenLimiterFg[6])
                                        {
                                            pMainForm.Out7LimiterForm = new FormLimiter(pMainForm,10);
                                            pMainForm.OpenLimiterFg[6] = true;
                                            pMainForm.Out7LimiterForm.Show();
                                            pMainForm.Out7LimiterForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out7LimiterForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;

                                case 0x0b:
                                    {
                                        if (!pMainForm.OpenLimiterFg[7])
                                        {
                                            pMainForm.Out8LimiterForm = new FormLimiter(pMainForm,11);
                                            pMainForm.OpenLimiterFg[7] = true;
                                            pMainForm.Out8LimiterForm.Show();
                                            pMainForm.Out8LimiterForm.Focus();
                                        }
                                        else
                                        {
                                            pMainForm.Out8LimiterForm.Focus();//焦点置顶
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            // Cleared after every release, so the next release acts only after a fresh press on an
            // icon.
            MousDownFunCMD = 0;
        }

        /// <summary>
        /// 更新背景图、左右声道控件图表
        /// </summary>
        public void UpdateBpUI()
        {
            // Rebuilds only the background (icons and bypass marks) and repaints; the matrix image
            // and its selection are left unchanged.
            GetConPalBg();
            this.BackgroundImage = ConPalBg;
            this.Refresh();
        }

        /// <summary>
        /// 更新矩阵节点状态
        /// </summary>
        private void UpdateRotNode(byte TgNod)
        {
            // The pressed node gets 1, the drag target 2 and every other node 0; with
            // RotSetTrgNode at 12 no node is white, and with RotSetNode at 12 none is orange.
            for (int i = 0; i < 12; i++)
            {
                if (RotSetNode == i)
                {
                    MixerPointS[i] = 1;
                }
                else if (RotSetTrgNode == i)
                {
                    MixerPointS[i] = 2;
                }
                else
                {
                    MixerPointS[i] = 0;
                }
            }
        }
        /// <summary>
        /// 更新界面: UI
        /// </summary>
        public void UpdateUI()
        {
            // Full refresh from the main form: background with its bypass marks, route bits into
            // MixerData, the matrix image, then a synchronous repaint of the control. MixerLineS
            // is not reset, so a selection survives unless its route is gone.
            GetConPalBg();
            this.BackgroundImage = ConPalBg;
            //
            LoadSourMixeData();
            Graphics Mixerg = Graphics.FromImage(MixerImage);
            MixerDraw(Mixerg);
            Mixerg.Dispose();
            // Reassigning the image makes the picture box repaint with the new matrix.
            pb_ShowRot.Image = MixerImage;
            this.Refresh();
        }

        public void UpdatrRotUI()
        {
            // Matrix-only refresh for route changes made elsewhere; the background is not rebuilt.
            LoadSourMixeData();
            Graphics Mixerg = Graphics.FromImage(MixerImage);
            MixerDraw(Mixerg);
            Mixerg.Dispose();
            // Setting the image invalidates the picture box, so no explicit Refresh is needed
            // here.
            pb_ShowRot.Image = MixerImage;
        }

        /// <summary>
        /// 删除选中的路由连线
        /// </summary>
        private void pb_ShowRot_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete only reaches this handler because pb_ShowRot takes focus on every mouse
            // press. The same lock rule as the menus applies.
            if ((e.KeyCode == Keys.Delete) && ((pMainForm.SystemLock == 0) || (pMainForm.SystemLock == 1)))
            {
                for (int j = 0; j < 4; j++)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        if (MixerLineS[j, i])
                        {
                            // Each selected line (input j, output i) loses bit j from output byte
                            // i, and UpdateDeviceRot is called once per removed line with channel
                            // i + 4. Example: with line B to output 5 selected and RotMixerData[4]
                            // = 0x03, the byte becomes 0x01 and 8 is passed.
                            pMainForm.RotMixerData[i] = (byte)(pMainForm.RotMixerData[i] & ~(1 << j));
                            MixerLineS[j, i] = false;
                            MixerData[j, i] = false;
                            pMainForm.UpdateDeviceRot((byte)(i + 4));
                        }
                    }
                }
                //
                Graphics Mixerg = Graphics.FromImage(MixerImage);
                // One redraw after the loop, so all removed lines vanish together.
                MixerDraw(Mixerg);
                this.pb_ShowRot.Image = MixerImage;
                Mixerg.Dispose();
            }
        }

        private void pb_ShowRot_MouseDown(object sender, MouseEventArgs e)
        {
            // Focus is taken on every press so the Delete key handler receives keys while the
            // matrix is in use.
            pb_ShowRot.Focus();
            // A left press is ignored while an earlier left press is still open. Resetting the
            // target to 12 ensures a stale drag target from the last drag cannot add a route.
            if ((e.Button == MouseButtons.Left) && (RotpbMouseLDown == false))
            {
                RotpbMouseLDown = true;
                RotSetTrgNode = 12;
                RotDrawPoin = new PointF(e.X, e.Y);
                //
                if ((pMainForm.SystemLock == 0) || (pMainForm.SystemLock == 1))
                {
                    // For each node branch: clear all highlights, mark this node orange, clear
                    // RotSetNodeCfg, let ReSetRotInNode or ReSetRotOutNode select the node's
                    // existing lines and raise the flag again if any exist, store RotSetNode,
                    // redraw, and arm RotDrawLine. Clearing the flag before the reset call is what
                    // makes it reflect only this node.
                    if (RotAPoit.Contains(e.X, e.Y))
                    {
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                        {
                            MixerPointS[TempClearRotNoteC] = 0;
                        }
                        MixerPointS[0] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotInNode(0);
                        RotSetNode = 0;
                        Graphics Mixerg = Graphics.FromImage(MixerImage);
                        MixerDraw(Mixerg);
                        pb_ShowRot.Image = MixerImage;
                        Mixerg.Dispose();
                        RotDrawLine = true;
                    }
                    else if (RotBPoit.Contains(e.X, e.Y))
                    {
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                        {
                            MixerPointS[TempClearRotNoteC] = 0;
                        }
                        MixerPointS[1] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotInNode(1);
                        RotSetNode = 1;
                        Graphics Mixerg = Graphics.FromImage(MixerImage);
                        MixerDraw(Mixerg);
                        pb_ShowRot.Image = MixerImage;
                        Mixerg.Dispose();
                        RotDrawLine = true;
                    }
                    else if (RotCPoit.Contains(e.X, e.Y))
                    {
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                        {
                            MixerPointS[TempClearRotNoteC] = 0;
                        }
                        MixerPointS[2] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotInNode(2);
                        RotSetNode = 2;
                        Graphics Mixerg = Graphics.FromImage(MixerImage);
                        MixerDraw(Mixerg);
                        pb_ShowRot.Image = MixerImage;
                        Mixerg.Dispose();
                        RotDrawLine = true;
                    }
                    else if (RotDPoit.Contains(e.X, e.Y))
                    {
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                        {
                            MixerPointS[TempClearRotNoteC] = 0;
                        }
                        MixerPointS[3] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotInNode(3);
                        RotSetNode = 3;
                        Graphics Mixerg = Graphics.FromImage(MixerImage);
                        MixerDraw(Mixerg);
                        pb_ShowRot.Image = MixerImage;
                        Mixerg.Dispose();
                        RotDrawLine = true;
                    }
                    else if (Rot1Poit.Contains(e.X, e.Y))
                    {
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                        {
                            MixerPointS[TempClearRotNoteC] = 0;
                        }
                        MixerPointS[4] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotOutNode(0);
                        RotSetNode = 4;
                        Graphics Mixerg = Graphics.FromImage(MixerImage);
                        MixerDraw(Mixerg);
                        pb_ShowRot.Image = MixerImage;
                        Mixerg.Dispose();
                        RotDrawLine = true;
                    }
                    else if (Rot2Poit.Contains(e.X, e.Y))
                    {
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                        {
                            MixerPointS[TempClearRotNoteC] = 0;
                        }
                        MixerPointS[5] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotOutNode(1);
                        RotSetNode = 5;
                        Graphics Mixerg = Graphics.FromImage(MixerImage);
                        MixerDraw(Mixerg);
                        pb_ShowRot.Image = MixerImage;
                        Mixerg.Dispose();
                        RotDrawLine = true;
                    }
                    else if (Rot3Poit.Contains(e.X, e.Y))
                    {
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                        {
                            MixerPointS[TempClearRotNoteC] = 0;
                        }
                        MixerPointS[6] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotOutNode(2);
                        RotSetNode = 6;
                        Graphics Mixerg = Graphics.FromImage(MixerImage);
                        MixerDraw(Mixerg);
                        pb_ShowRot.Image = MixerImage;
                        Mixerg.Dispose();
                        RotDrawLine = true;
                    }
                    else if (Rot4Poit.Contains(e.X, e.Y))
                    {
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                        {
                            MixerPointS[TempClearRotNoteC] = 0;
                        }
                        MixerPointS[7] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotOutNode(3);
                        RotSetNode = 7;
                        Graphics Mixerg = Graphics.FromImage(MixerImage);
                        MixerDraw(Mixerg);
                        pb_ShowRot.Image = MixerImage;
                        Mixerg.Dispose();
                        RotDrawLine = true;
                    }
                    else if (Rot5Poit.Contains(e.X, e.Y))
                    {
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                        {
                            MixerPointS[TempClearRotNoteC] = 0;
                        }
                        MixerPointS[8] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotOutNode(4);
                        RotSetNode = 8;
                        Graphics Mixerg = Graphics.FromImage(MixerImage);
                        MixerDraw(Mixerg);
                        pb_ShowRot.Image = MixerImage;
                        Mixerg.Dispose();
                        RotDrawLine = true;
                    }
                    else if (Rot6Poit.Contains(e.X, e.Y))
                    {
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                        {
                            MixerPointS[TempClearRotNoteC] = 0;
                        }
                        MixerPointS[9] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotOutNode(5);
                        RotSetNode = 9;
                        Graphics Mixerg = Graphics.FromImage(MixerImage);
                        MixerDraw(Mixerg);
                        pb_ShowRot.Image = MixerImage;
                        Mixerg.Dispose();
                        RotDrawLine = true;
                    }
                    else if (Rot7Poit.Contains(e.X, e.Y))
                    {
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                        {
                            MixerPointS[TempClearRotNoteC] = 0;
                        }
                        MixerPointS[10] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotOutNode(6);
                        RotSetNode = 10;
                        Graphics Mixerg = Graphics.FromImage(MixerImage);
                        MixerDraw(Mixerg);
                        pb_ShowRot.Image = MixerImage;
                        Mixerg.Dispose();
                        RotDrawLine = true;
                    }
                    else if (Rot8Poit.Contains(e.X, e.Y))
                    {
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                        {
                            MixerPointS[TempClearRotNoteC] = 0;
                        }
                        MixerPointS[11] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotOutNode(7);
                        RotSetNode = 11;
                        Graphics Mixerg = Graphics.FromImage(MixerImage);
                        MixerDraw(Mixerg);
                        pb_ShowRot.Image = MixerImage;
                        Mixerg.Dispose();
                        RotDrawLine = true;
                    }
                    else
                    {
                        // A press on empty space clears all highlights and disarms dragging, so
                        // the release falls through to line selection. RotSetNode keeps its old
                        // value, which the right-click menu check still uses.
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                        {
                            MixerPointS[TempClearRotNoteC] = 0;
                        }
                        RotDrawLine = false;
                    }
                }
                else
                {
                    // While locked no node can be picked or dragged, but the left release can
                    // still select lines, because line selection does not check the lock.
                    for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                    {
                        MixerPointS[TempClearRotNoteC] = 0;
                    }
                    RotDrawLine = false;
                }
            }
            //
            if (RotpbMouseRDown == false)
            {
                // Armed by any press, left or right; only the right-button release clears it.
                RotpbMouseRDown = true;
            }
        }
        //
        private void pb_ShowRot_MouseMove(object sender, MouseEventArgs e)
        {
            // Runs only during a left drag that began on a node.
            if (RotDrawLine && (RotpbMouseLDown == true))
            {
                // Dragging from an input: any output box under the cursor becomes the target
                // (4–11), anything else resets it to 12 so releasing there adds nothing.
                if (RotSetNode < 4)
                {
                    if (Rot1Poit.Contains(e.X, e.Y))
                    {
                        RotSetTrgNode = 4;
                        UpdateRotNode(0);
                    }
                    else if (Rot2Poit.Contains(e.X, e.Y))
                    {
                        RotSetTrgNode = 5;
                        UpdateRotNode(0);
                    }
                    else if (Rot3Poit.Contains(e.X, e.Y))
                    {
                        RotSetTrgNode = 6;
                        UpdateRotNode(0);
                    }
                    else if (Rot4Poit.Contains(e.X, e.Y))
                    {
                        RotSetTrgNode = 7;
                        UpdateRotNode(0);
                    }
                    else if (Rot5Poit.Contains(e.X, e.Y))
                    {
                        RotSetTrgNode = 8;
                        UpdateRotNode(0);
                    }
                    else if (Rot6Poit.Contains(e.X, e.Y))
                    {
                        RotSetTrgNode = 9;
                        UpdateRotNode(0);
                    }
                    else if (Rot7Poit.Contains(e.X, e.Y))
                    {
                        RotSetTrgNode = 10;
                        UpdateRotNode(0);
                    }
                    else if (Rot8Poit.Contains(e.X, e.Y))
                    {
                        RotSetTrgNode = 11;
                        UpdateRotNode(0);
                    }
                    else
                    {
                        // Leaving all output boxes drops the white highlight straight away.
                        RotSetTrgNode = 12;
                        UpdateRotNode(0);
                    }
                    // Each move redraws the whole matrix and then the rubber-band line from the
                    // input anchor (12, MixerDrwLineInpY[RotSetNode]) to the cursor; redrawing
                    // first erases the band from the previous move.
                    Graphics Mixerg = Graphics.FromImage(MixerImage);
                    MixerDraw(Mixerg);
                    Mixerg.DrawLine(new Pen(Color.DarkOrange, 2), new Point(MixerDrwLineInpX, MixerDrwLineInpY[RotSetNode]), new Point(e.X, e.Y));
                    pb_ShowRot.Image = MixerImage;
                    Mixerg.Dispose();
                }
                else if (RotSetNode < 12)
                {
                    // Dragging from an output: only the four input boxes count, as targets 0–3.
                    if (RotAPoit.Contains(e.X, e.Y))
                    {
                        RotSetTrgNode = 0;
                        UpdateRotNode(0);
                    }
                    else if (RotBPoit.Contains(e.X, e.Y))
                    {
                        RotSetTrgNode = 1;
                        UpdateRotNode(0);
                    }
                    else if (RotCPoit.Contains(e.X, e.Y))
                    {
                        RotSetTrgNode = 2;
                        UpdateRotNode(0);
                    }
                    else if (RotDPoit.Contains(e.X, e.Y))
                    {
                        RotSetTrgNode = 3;
                        UpdateRotNode(0);
                    }
                    else
                    {
                        // Off every input box, the target returns to 12.
                        RotSetTrgNode = 12;
                        UpdateRotNode(0);
                    }
                    Graphics Mixerg = Graphics.FromImage(MixerImage);
                    MixerDraw(Mixerg);
                    // The band starts at the output anchor; RotSetNode - 4 turns node 4–11 into
                    // index 0–7 of MixerDrwLineOpY.
                    Mixerg.DrawLine(new Pen(Color.DarkOrange, 2), new Point(MixerDrwLineOpX, MixerDrwLineOpY[RotSetNode - 4]), new Point(e.X, e.Y));
                    pb_ShowRot.Image = MixerImage;
                    Mixerg.Dispose();
                }
            }
        }
        /// <summary>
        /// 释放按键
        /// </summary>
        private void pb_ShowRot_MouseUp(object sender, MouseEventArgs e)
        {
            // The left release ends the press; what happens next depends on whether the press
            // began on a node.
            if ((e.Button == MouseButtons.Left) && (RotpbMouseLDown == true))
            {
                RotpbMouseLDown = false;
                //
                if (RotDrawLine)//矩阵控制
                {
                    if (RotSetNode < 4)//当结点<4时，进行连线添加
                    {
                        if ((RotSetTrgNode > 3) && (RotSetTrgNode < 12))//目标结点有效
                        {
                            // OR sets one input bit without touching the others, so repeating an
                            // existing route changes nothing. Example: dragging A (node 0) onto
                            // output 3 (node 6) does RotMixerData[2] |= 0x01 and marks line [0, 2]
                            // as selected.
                            pMainForm.RotMixerData[RotSetTrgNode - 4] =(byte)( pMainForm.RotMixerData[RotSetTrgNode - 4] | (1 << RotSetNode));
                            MixerLineS[RotSetNode, RotSetTrgNode - 4] = true;
                            // 11 is the argument the other route-setting handlers also pass.
                            pMainForm.UpdateDeviceRot(11);
                        }
                    }
                    else if (RotSetNode < 12)//当结点>3时，进行连线添加
                    {
                        if (RotSetTrgNode < 4)//目标结点有效
                        {
                            // Reverse direction: dragging from output 5 (node 8) to input B (node
                            // 1) sets bit 1 of RotMixerData[4], i.e. ORs in 0x02, and marks line
                            // [1, 4].
                            pMainForm.RotMixerData[RotSetNode - 4] =(byte) (pMainForm.RotMixerData[RotSetNode - 4] | (1 << RotSetTrgNode));
                            MixerLineS[RotSetTrgNode, RotSetNode - 4] = true;
                            pMainForm.UpdateDeviceRot(11);
                        }
                    }
                    //
                    for (int j = 0; j < 8; j++)
                    {
                        // MixerData is rebuilt for all four inputs from the output bytes, so it
                        // matches RotMixerData whether or not a route was added by this drag.
                        for (int i = 0; i < 4; i++)
                        {
                            if (((pMainForm.RotMixerData[j] >> i) & 0x01) == 1)
                            {
                                MixerData[i, j] = true;
                            }
                            else
                            {
                                MixerData[i, j] = false;
                            }
                        }
                    }
                }
                else if (LineA_1Path.IsVisible(e.X, e.Y) && MixerData[0, 0])
                {
                    // A click on a routed line makes it the only selection: every flag is cleared,
                    // then the hit line is set. Paths are tested from A1 to D8 and the first hit
                    // whose route exists wins; the MixerData test keeps clicks on unrouted paths
                    // from selecting anything.
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    // Input A to output 1.
                    MixerLineS[0, 0] = true;
                    //
                }
                else if (LineA_2Path.IsVisible(e.X, e.Y) && MixerData[0, 1])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[0, 1] = true;
                }
                else if (LineA_3Path.IsVisible(e.X, e.Y) && MixerData[0, 2])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[0, 2] = true;
                }
                else if (LineA_4Path.IsVisible(e.X, e.Y) && MixerData[0, 3])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[0, 3] = true;
                }
                else if (LineA_5Path.IsVisible(e.X, e.Y) && MixerData[0, 4])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[0, 4] = true;
                }
                else if (LineA_6Path.IsVisible(e.X, e.Y) && MixerData[0, 5])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[0, 5] = true;
                }
                else if (LineA_7Path.IsVisible(e.X, e.Y) && MixerData[0, 6])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[0, 6] = true;
                }
                else if (LineA_8Path.IsVisible(e.X, e.Y) && MixerData[0, 7])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[0, 7] = true;
                }
                else if (LineB_1Path.IsVisible(e.X, e.Y) && MixerData[1, 0])
                {
                    // Input B paths, the same pattern with row 1.
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[1, 0] = true;
                }
                else if (LineB_2Path.IsVisible(e.X, e.Y) && MixerData[1, 1])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[1, 1] = true;
                }
                else if (LineB_3Path.IsVisible(e.X, e.Y) && MixerData[1, 2])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[1, 2] = true;
                }
                else if (LineB_4Path.IsVisible(e.X, e.Y) && MixerData[1, 3])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[1, 3] = true;
                }
                else if (LineB_5Path.IsVisible(e.X, e.Y) && MixerData[1, 4])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[1, 4] = true;
                }
                else if (LineB_6Path.IsVisible(e.X, e.Y) && MixerData[1, 5])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[1, 5] = true;
                }
                else if (LineB_7Path.IsVisible(e.X, e.Y) && MixerData[1, 6])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[1, 6] = true;
                }
                else if (LineB_8Path.IsVisible(e.X, e.Y) && MixerData[1, 7])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[1, 7] = true;
                }
                else if (LineC_1Path.IsVisible(e.X, e.Y) && MixerData[2, 0])
                {
                    // Input C paths, row 2.
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[2, 0] = true;
                }
                else if (LineC_2Path.IsVisible(e.X, e.Y) && MixerData[2, 1])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[2, 1] = true;
                }
                else if (LineC_3Path.IsVisible(e.X, e.Y) && MixerData[2, 2])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[2, 2] = true;
                }
                else if (LineC_4Path.IsVisible(e.X, e.Y) && MixerData[2, 3])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[2, 3] = true;
                }
                else if (LineC_5Path.IsVisible(e.X, e.Y) && MixerData[2, 4])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[2, 4] = true;
                }
                else if (LineC_6Path.IsVisible(e.X, e.Y) && MixerData[2, 5])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[2, 5] = true;
                }
                else if (LineC_7Path.IsVisible(e.X, e.Y) && MixerData[2, 6])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[2, 6] = true;
                }
                else if (LineC_8Path.IsVisible(e.X, e.Y) && MixerData[2, 7])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[2, 7] = true;
                }
                else if (LineD_1Path.IsVisible(e.X, e.Y) && MixerData[3, 0])
                {
                    // Input D paths, row 3.
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[3, 0] = true;
                }
                else if (LineD_2Path.IsVisible(e.X, e.Y) && MixerData[3, 1])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[3, 1] = true;
                }
                else if (LineD_3Path.IsVisible(e.X, e.Y) && MixerData[3, 2])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[3, 2] = true;
                }
                else if (LineD_4Path.IsVisible(e.X, e.Y) && MixerData[3, 3])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[3, 3] = true;
                }
                else if (LineD_5Path.IsVisible(e.X, e.Y) && MixerData[3, 4])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[3, 4] = true;
                }
                else if (LineD_6Path.IsVisible(e.X, e.Y) && MixerData[3, 5])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[3, 5] = true;
                }
                else if (LineD_7Path.IsVisible(e.X, e.Y) && MixerData[3, 6])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[3, 6] = true;
                }
                else if (LineD_8Path.IsVisible(e.X, e.Y) && MixerData[3, 7])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    MixerLineS[3, 7] = true;
                }
                else
                {
                    // A release on no line clears the whole selection, so a following Delete
                    // removes nothing.
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                }
                //
                Graphics Mixerg = Graphics.FromImage(MixerImage);
                // One redraw for whichever branch ran, showing new routes or the new selection.
                MixerDraw(Mixerg);
                this.pb_ShowRot.Image = MixerImage;
                Mixerg.Dispose();
            }
            // The right release acts only when armed by a press and when the lock allows editing.
            if ((e.Button == MouseButtons.Right) && (RotpbMouseRDown == true))
            {
                RotpbMouseRDown = false;
                //
                if ((pMainForm.SystemLock == 0) || (pMainForm.SystemLock == 1))
                {
                    if (RotSetNode < 12)
                    {
                        // The node menu appears only when the release is over the node last
                        // pressed with the left button and that node had routes at press time;
                        // otherwise the general matrix menu appears. Example: after a left press
                        // on output 2 while it has a route, RotSetNode is 5 and RotSetNodeCfg is
                        // true, so a right-click on Rot2Poit offers Delete Route.
                        if ((RotSetNode == 0) && RotAPoit.Contains(e.X, e.Y) && RotSetNodeCfg)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if ((RotSetNode == 1) && RotBPoit.Contains(e.X, e.Y) && RotSetNodeCfg)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if ((RotSetNode == 2) && RotCPoit.Contains(e.X, e.Y) && RotSetNodeCfg)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if ((RotSetNode == 3) && RotDPoit.Contains(e.X, e.Y) && RotSetNodeCfg)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if ((RotSetNode == 4) && Rot1Poit.Contains(e.X, e.Y) && RotSetNodeCfg)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if ((RotSetNode == 5) && Rot2Poit.Contains(e.X, e.Y) && RotSetNodeCfg)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if ((RotSetNode == 6) && Rot3Poit.Contains(e.X, e.Y) && RotSetNodeCfg)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if ((RotSetNode == 7) && Rot4Poit.Contains(e.X, e.Y) && RotSetNodeCfg)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if ((RotSetNode == 8) && Rot5Poit.Contains(e.X, e.Y) && RotSetNodeCfg)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if ((RotSetNode == 9) && Rot6Poit.Contains(e.X, e.Y) && RotSetNodeCfg)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if ((RotSetNode == 10) && Rot7Poit.Contains(e.X, e.Y) && RotSetNodeCfg)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if ((RotSetNode == 11) && Rot8Poit.Contains(e.X, e.Y) && RotSetNodeCfg)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else
                        {
                            // Right-click away from the selected node, or on a node without
                            // routes, offers the matrix-wide actions.
                            RotMrMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                    }
                    else
                    {
                        // With RotSetNode at 12, before any node has been pressed, only the
                        // general menu can appear.
                        RotMrMenu.Show(this.pb_ShowRot, e.X, e.Y);
                    }
                }
            }
        }
        /// <summary>
        /// Meteres 绘制
        /// </summary>
        public void RefreshLed()
        {
            //
            int i, k;

            //
            Graphics LedDralf = Graphics.FromImage(Img_Meters);
            //
            LedDralf.DrawImage(pMainForm.Img_Led_424, 0, 0, 699,146);
            //
            for (i = 0; i < 4; i++)
            {
                // Bit 7 of each LedData byte drives the top indicator: when it is clear,
                // Img_Led_mk is drawn over that spot. Inputs use LedData[0..3], in columns 39 px
                // apart starting at x 14.
                if ((pMainForm.LedData[i] & 0x80) != 0x80)
                {
                    LedDralf.DrawImage(pMainForm.Img_Led_mk, 14 + i * 39, 15, 8, 10);//0dBFS
                }
                for (k = 0; k < 3; k++)
                {
                    // The low seven bits are a level compared with thresholds 54, 48 and 42 for
                    // the upper three segments; a segment is covered while the level is below its
                    // threshold. Example: level 45 covers the 54 and 48 segments and leaves the 42
                    // segment uncovered.
                    if ((pMainForm.LedData[i] & 0x7F) < (12 - (k * 6) + 42))
                    {
                        LedDralf.DrawImage(pMainForm.Img_Led_mk, 14 + i * 39, 28 + k * 13, 8, 10);//[-6dB],[-12dB],[-18dB]
                    }
                }

                for (k = 0; k < 6; k++)
                {
                    // The lower six segments use thresholds 42 down to 12 in steps of 6, at y 66 +
                    // 13k. Example: level 20 covers the 42, 36, 30 and 24 segments and leaves 18
                    // and 12 uncovered.
                    if ((pMainForm.LedData[i] & 0x7F) < (-(k * 6) + 42))
                    {
                        LedDralf.DrawImage(pMainForm.Img_Led_mk, 14 + i * 39, 66 + k * 13, 8, 10);//[0],[-6],[-12],[-18],[-24],[-37dB],
                    }
                }
            }
            //
            for (i = 0; i < 8; i++)
            {
                // Outputs use LedData[4..11] in columns from x 383, with the same bit and
                // threshold tests.
                if ((pMainForm.LedData[i + 4] & 0x80) != 0x80)
                {
                    LedDralf.DrawImage(pMainForm.Img_Led_mk, 383 + i * 39, 15, 8, 10);//0dBFS 
                }
                for (k = 0; k < 3; k++)
                {
                    if ((pMainForm.LedData[i + 4] & 0x7F) < (12 - (k * 6) + 42))
                    {
                        LedDralf.DrawImage(pMainForm.Img_Led_mk, 383 + i * 39, 28 + k * 13, 8, 10);//[-6dB],[-12dB],[-18dB]
                    }
                }

                for (k = 0; k < 6; k++)
                {
                    if ((pMainForm.LedData[i + 4] & 0x7F) < (-(k * 6) + 42))
                    {
                        LedDralf.DrawImage(pMainForm.Img_Led_mk, 383 + i * 39, 66 + k * 13, 8, 10);//[0],[-6],[-12],[-18],[-24],[-37dB],
                    }    
                }
            }
            // Each call first draws the full base image, so covers from earlier calls never build
            // up; the Graphics is released before the bitmap goes to Meters_PB.
            LedDralf.Dispose();
            //
            Meters_PB.Image = Img_Meters;
        }
        //
        /// <summary>
        /// 重设输入网络
        /// </summary>
        private void ReSetRotInNode(byte SetNo)
        {
            // Selects every routed line of input SetNo and deselects all others. RotSetNodeCfg is
            // only raised here, never lowered, so the caller clears it first. Example: with
            // MixerData[1, 2] and [1, 6] true, SetNo 1 selects both lines and raises the flag.
            for (int j = 0; j < 4; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (MixerData[j, i])
                    {
                        if (j == SetNo)
                        {
                            MixerLineS[j, i] = true;
                            // Raised as soon as one route of the chosen input is found.
                            RotSetNodeCfg = true;
                        }
                        else
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    else
                    {
                        MixerLineS[j, i] = false;
                    }
                }
            }
        }
        /// <summary>
        /// 重置输出网络
        /// </summary>
        private void ReSetRotOutNode(byte SetNo)
        {
            // Same for output column SetNo (0–7): every input feeding that output is selected.
            // Example: SetNo 4 with MixerData[0, 4] true selects the A to output 5 line and raises
            // the flag.
            for (int j = 0; j < 4; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (MixerData[j, i])
                    {
                        if (i == SetNo)
                        {
                            MixerLineS[j, i] = true;
                            // Raised when at least one input feeds the chosen output.
                            RotSetNodeCfg = true;
                        }
                        else
                        {
                            MixerLineS[j, i] = false;
                        }
                    }
                    else
                    {
                        MixerLineS[j, i] = false;
                    }
                }
            }
        }
        #region 多配置添加
        private void Route_All_Click(object sender, EventArgs e)
        {
            // 0x0F sets bits 0–3, so every output is fed by all four inputs.
            for (int i = 0; i < 8; i++)
            {
                pMainForm.RotMixerData[i] = 0x0F;
            }
            // The multi-output argument 11 follows the change to all eight bytes.
            pMainForm.UpdateDeviceRot(11);
            //
            for (int j = 0; j < 8; j++)
            {
                // Rows 0 and 1 are mirrored back into MixerData and their selection is cleared, so
                // the new lines draw unselected.
                for (int i = 0; i < 2; i++)
                {
                    if (((pMainForm.RotMixerData[j] >> i) & 0x01) == 1)
                    {
                        MixerData[i, j] = true;
                    }
                    else
                    {
                        MixerData[i, j] = false;
                    }
                    MixerLineS[i, j] = false;
                }
            }
            //
            Graphics Mixerg = Graphics.FromImage(MixerImage);
            MixerDraw(Mixerg);
            //
            this.pb_ShowRot.Image = MixerImage;
            Mixerg.Dispose();
        }

        private void Route_etc_Click(object sender, EventArgs e)
        {
            // Adds input i to output i + 1 for i 0–3 (A to 1, B to 2, C to 3, D to 4) with OR, so
            // routes already present are kept and outputs 5–8 are untouched. Example:
            // RotMixerData[2] = 0x01 becomes 0x05.
            for (int i = 0; i < 4; i++)
            {
                pMainForm.RotMixerData[i] = (byte)(pMainForm.RotMixerData[i] | (1 << i));
            }
            pMainForm.UpdateDeviceRot(11);
            //
            for (int j = 0; j < 8; j++)
            {
                // All four input rows are rebuilt from the bytes and their selection cleared
                // before the redraw.
                for (int i = 0; i < 4; i++)
                {
                    if (((pMainForm.RotMixerData[j] >> i)& 0x01) == 1)
                    {
                        MixerData[i, j] = true;
                    }
                    else
                    {
                        MixerData[i, j] = false;
                    }
                    MixerLineS[i, j] = false;
                }
            }
            //
            Graphics Mixerg = Graphics.FromImage(MixerImage);
            MixerDraw(Mixerg);
            //
            this.pb_ShowRot.Image = MixerImage;
            Mixerg.Dispose();
        }
        #endregion

        /// <summary>
        /// 语言控制
        /// </summary>
        public void SetLang()
        {
            // LangFg 0 selects English and 1 simplified Chinese; any other value leaves the
            // current texts unchanged. Call it again after LangFg changes so menus and buttons
            // follow.
            if (pMainForm.LangFg == 0)//English
            {
                this.copyInputChannelToolStripMenuItem.Text = "Copy Input Channel";
                this.pasteInputChannelToolStripMenuItem.Text = "Paste Input Channel";
                this.copyOutputChannelToolStripMenuItem.Text = "Copy Output Channel";
                this.pasteOutputChannelToolStripMenuItem.Text = "Paste Output Channel";
                this.Clear_Matrix.Text = "Clear Matrix";
                this.Route_All.Text = "Route All";
                this.Route_etc.Text = "Route 1-1,2-2,etc";
                this.Delete_Route.Text = "Delete Route";
                this.LineClear_Matrix.Text = "Clear Matrix";
                // Mute captions must stay short, because the Paint handlers draw them at a fixed
                // spot inside the 40×18 buttons.
                this.InAMuted_BT.Text = "Mute";
                this.InBMuted_BT.Text = "Mute";
                this.InCMuted_BT.Text = "Mute";
                this.InDMuted_BT.Text = "Mute";
                this.Out1Muted_BT.Text = "Mute";
                this.Out2Muted_BT.Text = "Mute";
                this.Out3Muted_BT.Text = "Mute";
                this.Out4Muted_BT.Text = "Mute";
                this.Out5Muted_BT.Text = "Mute";
                this.Out6Muted_BT.Text = "Mute";
                this.Out7Muted_BT.Text = "Mute";
                this.Out8Muted_BT.Text = "Mute";
            }
            else if (pMainForm.LangFg == 1)//simplified Chinese
            {
                // The same controls as the English branch; both lists must be kept in step when a
                // control is added.
                this.copyInputChannelToolStripMenuItem.Text = "复制输入通道";
                this.pasteInputChannelToolStripMenuItem.Text = "粘贴输入通道";
                this.copyOutputChannelToolStripMenuItem.Text = "复制输出通道";
                this.pasteOutputChannelToolStripMenuItem.Text = "粘贴输出通道";
                this.Clear_Matrix.Text = "清除矩阵";
                this.Route_All.Text = "路由所有";
                this.Route_etc.Text = "路由 1-1,2-2,等";
                this.Delete_Route.Text = "删除路由";
                this.LineClear_Matrix.Text = "清除矩阵";
                this.InAMuted_BT.Text = "静音";
                this.InBMuted_BT.Text = "静音";
                this.InCMuted_BT.Text = "静音";
                this.InDMuted_BT.Text = "静音";
                this.Out1Muted_BT.Text = "静音";
                this.Out2Muted_BT.Text = "静音";
                this.Out3Muted_BT.Text = "静音";
                this.Out4Muted_BT.Text = "静音";
                this.Out5Muted_BT.Text = "静音";
                this.Out6Muted_BT.Text = "静音";
                this.Out7Muted_BT.Text = "静音";
                this.Out8Muted_BT.Text = "静音";
            }
        }
    }
}
