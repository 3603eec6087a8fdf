/*
 * Draws and drives a DSP control surface for four inputs (A–D, channel ids 0–3) and eight outputs
 * (1–8, ids 4–11), plus a meters tab. The routing matrix lives in pMainForm.RotMixerData, one byte
 * per output whose bits 0–3 say which inputs feed it. LoadSourMixeData decodes that matrix into
 * MixerData; mouse drags, the Delete key and the context menus on pb_ShowRot edit both copies and
 * push changes through pMainForm.UpdateDeviceRot; MixerDraw repaints MixerImage from MixerData,
 * MixerLineS and MixerPointS. Clicks on the function icons that GetConPalBg draws are hit-tested
 * on press and on release, and a matching left click opens or focuses the delay, gain, EQ,
 * crossover or limiter form for that channel. InitMixerRes must run before any MixerDraw call,
 * because it builds the node rectangles and hit-test paths that both drawing and mouse handling
 * use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DSP_Software
{
    /// <summary>
    /// All routing-editor state sits in fields shared by the mouse handlers, the menu handlers and
    /// MixerDraw. Channel ids run 0–3 for inputs and 4–11 for outputs throughout, and the value 12
    /// stands for "no node".
    /// </summary>
    public class UC48_V2ConPal : UserControl
    {
        /// <summary>
        /// Function codes go in the low four bits of MousDownFunCMD and the channel id in the next
        /// four bits, so (5 &lt;&lt; 4) | FUNC_GAIN = 0x52 means gain on output 2 (id 5).
        /// </summary>
        private const int FUNC_DELAY = 1;
        private const int FUNC_GAIN = 2;
        private const int FUNC_EQ = 3;
        /// <summary>
        /// Crossover code, used only by the output icon rows.
        /// </summary>
        private const int FUNC_XOVER = 4;
        /// <summary>
        /// Limiter code, also used only by the output icon rows.
        /// </summary>
        private const int FUNC_LIMITER = 5;

        /// <summary>
        /// These values are compared with pMainForm.LangFg in SetLang; any other value leaves the
        /// designer texts in place.
        /// </summary>
        private const int ENGLISH = 0;
        private const int CHINESE = 1;

        /// <summary>
        /// Owner form that holds every shared channel array (mute flags, EQ, delay, routing bytes,
        /// clipboard copies) and the device update calls. The only copy of channel settings this
        /// control keeps is the decoded routing in MixerData and MixerLineS.
        /// </summary>
        private MainForm pMainForm;

        /// <summary>
        /// Hit-test outlines for the routes from input A to outputs 1–8. Each is a thin
        /// quadrilateral 2 pixels tall around the drawn line: A→1 spans
        /// (12,88)-(102,14)-(102,16)-(12,90), so it encloses the line MixerDraw draws from (12,89)
        /// to (102,15). InitMixerRes turns each array into the matching GraphicsPath.
        /// </summary>
        private Point[] LineA_1Poin = new Point[] { new Point(12, 88), new Point(102, 14), new Point(102, 16), new Point(12, 90) };
        private Point[] LineA_2Poin = new Point[] { new Point(12, 88), new Point(102, 50), new Point(102, 52), new Point(12, 90) };
        private Point[] LineA_3Poin = new Point[] { new Point(12, 88), new Point(102, 86), new Point(102, 88), new Point(12, 90) };
        private Point[] LineA_4Poin = new Point[] { new Point(12, 88), new Point(102, 122), new Point(102, 124), new Point(12, 90) };
        private Point[] LineA_5Poin = new Point[] { new Point(12, 88), new Point(102, 163), new Point(102, 165), new Point(12, 90) };
        private Point[] LineA_6Poin = new Point[] { new Point(12, 88), new Point(102, 199), new Point(102, 201), new Point(12, 90) };
        private Point[] LineA_7Poin = new Point[] { new Point(12, 88), new Point(102, 235), new Point(102, 237), new Point(12, 90) };
        private Point[] LineA_8Poin = new Point[] { new Point(12, 88), new Point(102, 271), new Point(102, 273), new Point(12, 90) };

        /// <summary>
        /// The same outlines for input B, anchored at y 124–126 around MixerDrwLineInpY[1] = 125.
        /// </summary>
        private Point[] LineB_1Poin = new Point[] { new Point(12, 124), new Point(102, 14), new Point(102, 16), new Point(12, 126) };
        private Point[] LineB_2Poin = new Point[] { new Point(12, 124), new Point(102, 50), new Point(102, 52), new Point(12, 126) };
        private Point[] LineB_3Poin = new Point[] { new Point(12, 124), new Point(102, 86), new Point(102, 88), new Point(12, 126) };
        private Point[] LineB_4Poin = new Point[] { new Point(12, 124), new Point(102, 122), new Point(102, 124), new Point(12, 126) };
        private Point[] LineB_5Poin = new Point[] { new Point(12, 124), new Point(102, 163), new Point(102, 165), new Point(12, 126) };
        private Point[] LineB_6Poin = new Point[] { new Point(12, 124), new Point(102, 199), new Point(102, 201), new Point(12, 126) };
        private Point[] LineB_7Poin = new Point[] { new Point(12, 124), new Point(102, 235), new Point(102, 237), new Point(12, 126) };
        private Point[] LineB_8Poin = new Point[] { new Point(12, 124), new Point(102, 271), new Point(102, 273), new Point(12, 126) };

        /// <summary>
        /// Input C outlines, anchored at y 160–162 around MixerDrwLineInpY[2] = 161.
        /// </summary>
        private Point[] LineC_1Poin = new Point[] { new Point(12, 160), new Point(102, 14), new Point(102, 16), new Point(12, 162) };
        private Point[] LineC_2Poin = new Point[] { new Point(12, 160), new Point(102, 50), new Point(102, 52), new Point(12, 162) };
        private Point[] LineC_3Poin = new Point[] { new Point(12, 160), new Point(102, 86), new Point(102, 88), new Point(12, 162) };
        private Point[] LineC_4Poin = new Point[] { new Point(12, 160), new Point(102, 122), new Point(102, 124), new Point(12, 162) };
        private Point[] LineC_5Poin = new Point[] { new Point(12, 160), new Point(102, 163), new Point(102, 165), new Point(12, 162) };
        private Point[] LineC_6Poin = new Point[] { new Point(12, 160), new Point(102, 199), new Point(102, 201), new Point(12, 162) };
        private Point[] LineC_7Poin = new Point[] { new Point(12, 160), new Point(102, 235), new Point(102, 237), new Point(12, 162) };
        private Point[] LineC_8Poin = new Point[] { new Point(12, 160), new Point(102, 271), new Point(102, 273), new Point(12, 162) };

        /// <summary>
        /// Input D outlines, anchored at y 196–198 around MixerDrwLineInpY[3] = 197. The output
        /// ends of all four groups share the same y values, which step by 36 pixels except for the
        /// 41-pixel gap between outputs 4 and 5.
        /// </summary>
        private Point[] LineD_1Poin = new Point[] { new Point(12, 196), new Point(102, 14), new Point(102, 16), new Point(12, 198) };
        private Point[] LineD_2Poin = new Point[] { new Point(12, 196), new Point(102, 50), new Point(102, 52), new Point(12, 198) };
        private Point[] LineD_3Poin = new Point[] { new Point(12, 196), new Point(102, 86), new Point(102, 88), new Point(12, 198) };
        private Point[] LineD_4Poin = new Point[] { new Point(12, 196), new Point(102, 122), new Point(102, 124), new Point(12, 198) };
        private Point[] LineD_5Poin = new Point[] { new Point(12, 196), new Point(102, 163), new Point(102, 165), new Point(12, 198) };
        private Point[] LineD_6Poin = new Point[] { new Point(12, 196), new Point(102, 199), new Point(102, 201), new Point(12, 198) };
        private Point[] LineD_7Poin = new Point[] { new Point(12, 196), new Point(102, 235), new Point(102, 237), new Point(12, 198) };
        private Point[] LineD_8Poin = new Point[] { new Point(12, 196), new Point(102, 271), new Point(102, 273), new Point(12, 198) };

        /// <summary>
        /// Node fill colours, indexed by MixerPointS: 0 for idle, 1 for the pressed source node, 2
        /// for the node under the cursor while dragging. A MixerPointS value outside 0–2 would
        /// index past this array.
        /// </summary>
        private Brush[] br_RotNote = new Brush[] { Brushes.DarkGray, Brushes.DarkOrange, Brushes.White };
        /// <summary>
        /// True between a left press and the matching left release on pb_ShowRot. It stops a second
        /// left press from restarting the drag, and it gates the left-release logic in
        /// pb_ShowRot_MouseUp.
        /// </summary>
        private bool RotpbMouseLDown = false;
        /// <summary>
        /// Set by any press on pb_ShowRot and cleared by the next right release, which then shows
        /// one of the two routing context menus.
        /// </summary>
        private bool RotpbMouseRDown = false;
        /// <summary>
        /// True only when the last left press landed on a node. It switches MouseMove into
        /// rubber-band drawing and switches MouseUp into creating a route instead of selecting a
        /// line. Only the next press resets it.
        /// </summary>
        private bool RotDrawLine = false;
        /// <summary>
        /// Set true by ReSetRotInNode or ReSetRotOutNode when the pressed node had at least one
        /// route at press time. It is cleared on each node press, by Clear Matrix and by Delete
        /// Route. Delete_Route_Click and the right-click menu choice both depend on it.
        /// </summary>
        private bool RotSetNodeCfg = false;
        /// <summary>
        /// Node chosen by the last left press: 0–3 for inputs A–D, 4–11 for outputs 1–8. It starts
        /// at 12, which no branch treats as a node. A press on empty space leaves the earlier value
        /// in place.
        /// </summary>
        private byte RotSetNode = 12;
        /// <summary>
        /// Node under the cursor during a drag, in the same 0–11 numbering, with 12 meaning the
        /// cursor is over no valid target. MouseUp creates a route only when this node is on the
        /// opposite side from RotSetNode.
        /// </summary>
        private byte RotSetTrgNode = 12;
        /// <summary>
        /// Decoded routing: MixerData[i, j] is true when bit i of pMainForm.RotMixerData[j] is set,
        /// meaning input i feeds output j + 1. It is rebuilt from the byte array after edits so
        /// that the two stay equal.
        /// </summary>
        private bool[,] MixerData = new bool[4, 8];
        /// <summary>
        /// Routes shown as selected (thick orange) by MixerDraw, which draws only entries whose
        /// MixerData is also true. The Delete key removes every route marked here.
        /// </summary>
        private bool[,] MixerLineS = new bool[4, 8];
        /// <summary>
        /// Colour index for each node, 0–3 for inputs and 4–11 for outputs. Each entry holds 0, 1
        /// or 2 and picks a brush from br_RotNote.
        /// </summary>
        private byte[] MixerPointS = new byte[12];
        /// <summary>
        /// X where route lines start: the right edge of the input nodes, which sit at x 1 with
        /// width 11.
        /// </summary>
        private int MixerDrwLineInpX = 12;
        /// <summary>
        /// Y of each input's line end, the vertical centre of RotAPoit..RotDPoit (84 + 5 = 89, 120
        /// + 5 = 125, and so on).
        /// </summary>
        private int[] MixerDrwLineInpY = new int[] { 89, 125, 161, 197 };
        /// <summary>
        /// X where route lines end: the left edge of the output nodes at x 102.
        /// </summary>
        private int MixerDrwLineOpX = 102;
        /// <summary>
        /// Y of each output's line end, the centres of Rot1Poit..Rot8Poit (10 + 5 = 15, and so on).
        /// </summary>
        private int[] MixerDrwLineOpY = new int[] { 15, 51, 87, 123, 164, 200, 236, 272 };
        /// <summary>
        /// Function icon hit by the last press in CP_pictureBox, encoded as channel &lt;&lt; 4 |
        /// FUNC_*, or 0 when the press hit no icon. MouseUp compares it with the release hit and
        /// then resets it to 0.
        /// </summary>
        private int MousDownFunCMD = 0;
        /// <summary>
        /// Colours of the four input lines drawn in GetConPalBg. MixerDraw uses the same colours,
        /// given as ARGB values, for unselected routes from A to D.
        /// </summary>
        private Pen InALinePen = new Pen(Color.Firebrick, 3f);
        private Pen InBLinePen = new Pen(Color.Green, 3f);
        private Pen InCLinePen = new Pen(Color.Blue, 3f);
        private Pen InDLinePen = new Pen(Color.Black, 3f);
        /// <summary>
        /// Pen for the eight output lines drawn in GetConPalBg.
        /// </summary>
        private Pen OutLinePen = new Pen(Color.Black, 3f);
        /// <summary>
        /// Hover state for each mute button, indexed by channel id. MouseEnter sets it and
        /// MouseLeave clears it; Muted_BT_Paint reads it to pick the darker colour of each pair.
        /// </summary>
        private bool[] MoustInBTFg = new bool[12];

        /// <summary>
        /// Channel id of the last ChMenu button clicked. The copy and paste handlers act on this
        /// channel, so a paste lands on whichever channel opened the menu, not on the channel
        /// copied from.
        /// </summary>
        private int NowClickChID;
        /// <summary>
        /// Loop counter kept as a field; it is used only to clear MixerPointS in
        /// pb_ShowRot_MouseDown.
        /// </summary>
        private int TempClearRotNoteC;
        /// <summary>
        /// Position of the last left press on pb_ShowRot.
        /// </summary>
        private PointF RotDrawPoin;

        /// <summary>
        /// Input node squares A–D on pb_ShowRot. InitMixerRes sets them, and they serve both for
        /// drawing and for hit tests.
        /// </summary>
        private Rectangle RotAPoit;
        private Rectangle RotBPoit;
        private Rectangle RotCPoit;
        private Rectangle RotDPoit;
        /// <summary>
        /// Output node squares 1–8, set in InitMixerRes, with a wider gap between outputs 4 and 5.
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
        /// Background for CP_pictureBox, the same size as the control (726×500). GetConPalBg
        /// redraws it in full.
        /// </summary>
        private Bitmap ConPalBg = new Bitmap(726, 500);
        /// <summary>
        /// Hit box for one function icon: 30×24 at the origin. Callers shift the mouse point by the
        /// icon's corner instead of moving the box, so a point hits when 0 ≤ dx &lt; 30 and 0 ≤ dy
        /// &lt; 24.
        /// </summary>
        private Rectangle FunSetRs = new Rectangle(0, 0, 30, 24);
        /// <summary>
        /// Meter bitmap repainted by RefreshLed, sized to match Meters_PB.
        /// </summary>
        private Bitmap Img_Meters = new Bitmap(699, 146);
        /// <summary>
        /// Hit-test paths for routes, one for each input/output pair. InitMixerRes builds them once
        /// from the LineX_nPoin arrays, and pb_ShowRot_MouseUp tests them to select a route when
        /// the user clicks it.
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
        /// Image shown in pb_ShowRot, at the same 114×290 size. Each routing change redraws it
        /// through MixerDraw and assigns it to pb_ShowRot.Image again.
        /// </summary>
        private Bitmap MixerImage = new Bitmap(114, 290);

        /// <summary>
        /// Designer container that owns the four context menus; Dispose disposes it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Shows ConPalBg. Its mouse handlers hit-test the function icons drawn on it.
        /// </summary>
        private PictureBox CP_pictureBox;
        private Button Out8ChMenu;
        private Button Out6ChMenu;
        private Button Out7ChMenu;
        private Button Out5ChMenu;
        private Button Out4ChMenu;
        private Button Out3ChMenu;
        private Button Out2ChMenu;
        private Button Out8Muted_BT;
        private Button Out1ChMenu;
        private Button Out7Muted_BT;
        private Button Out6Muted_BT;
        private Button Out5Muted_BT;
        private Button Out4Muted_BT;
        private Button Out3Muted_BT;
        private Button Out2Muted_BT;
        private Button Out1Muted_BT;
        private Button InDMuted_BT;
        private Button InCMuted_BT;
        private Button InBMuted_BT;
        private Button InAMuted_BT;
        private Button InDChMenu;
        private Button InCChMenu;
        private Button InBChMenu;
        private Button InAChMenu;
        /// <summary>
        /// Routing matrix view. Its mouse handlers and the KeyDown handler attached in the
        /// constructor edit the routes.
        /// </summary>
        private PictureBox pb_ShowRot;
        /// <summary>
        /// Meters tab image, which RefreshLed replaces with Img_Meters.
        /// </summary>
        private PictureBox Meters_PB;
        private ToolStripMenuItem Clear_Matrix;
        private ToolStripMenuItem Route_All;
        private ToolStripMenuItem Route_etc;
        /// <summary>
        /// Menu for right clicks on pb_ShowRot anywhere except the selected routed node: Clear
        /// Matrix, Route All, and Route 1-1,2-2,etc.
        /// </summary>
        private ContextMenuStrip RotMrMenu;
        private ToolStripMenuItem Delete_Route;
        private ToolStripMenuItem LineClear_Matrix;
        /// <summary>
        /// Menu for right clicks on the selected node while RotSetNodeCfg is true: Delete Route and
        /// Clear Matrix.
        /// </summary>
        private ContextMenuStrip RotMrNSMenu;
        private ToolStripMenuItem copyInputChannelToolStripMenuItem;
        private ToolStripMenuItem pasteInputChannelToolStripMenuItem;
        /// <summary>
        /// Copy/paste menu for inputs, opened by the A–D ChMenu buttons.
        /// </summary>
        private ContextMenuStrip InpChMenu;
        private ToolStripMenuItem copyOutputChannelToolStripMenuItem;
        private ToolStripMenuItem pasteOutputChannelToolStripMenuItem;
        /// <summary>
        /// Copy/paste menu for outputs, opened by the 1–8 ChMenu buttons.
        /// </summary>
        private ContextMenuStrip OutpChMenu;
        private TabControl Main_tabControl;
        private TabPage ContorlSurface_tabPage;
        /// <summary>
        /// Single-LED indicators beside each channel, fed by RefreshLed. Inputs take the larger of
        /// two level values.
        /// </summary>
        private uc_SingLED Out8_CP_SingLED;
        private uc_SingLED Out7_CP_SingLED;
        private uc_SingLED Out6_CP_SingLED;
        private uc_SingLED Out5_CP_SingLED;
        private uc_SingLED Out4_CP_SingLED;
        private uc_SingLED Out3_CP_SingLED;
        private uc_SingLED Out2_CP_SingLED;
        private uc_SingLED Out1_CP_SingLED;
        private uc_SingLED InD_CP_SingLED;
        private uc_SingLED InC_CP_SingLED;
        private uc_SingLED InB_CP_SingLED;
        private uc_SingLED InA_CP_SingLED;
        private TabPage Meters_tabPage;

        /// <summary>
        /// The order of calls matters. InitializeComponent creates the controls, and SetLang
        /// relabels them. InitMixerRes then builds the node rectangles and paths that MixerDraw
        /// needs inside UpdateUI, and UpdateUI paints both bitmaps from pMainForm data. RefreshLed
        /// paints the meters last. pForm must be non-null with its arrays filled, because every
        /// step reads them.
        /// </summary>
        public UC48_V2ConPal(MainForm pForm)
        {
            pMainForm = pForm;
            InitializeComponent();
            SetLang();
            InitMixerRes();
            UpdateUI();
            RefreshLed();
            // The Delete key handler is attached here rather than in InitializeComponent.
            pb_ShowRot.KeyDown += new KeyEventHandler(pb_ShowRot_KeyDown);
        }

        /// <summary>
        /// Disposes the designer container, which holds the context menus, and then the base
        /// control.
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
        /// Designer layout. Each Mute and ChMenu button carries its channel id as a two-digit Tag
        /// ("00"–"03" for A–D, "04"–"11" for outputs 1–8), which the shared handlers parse, so no
        /// button needs its own handler. pb_ShowRot is 114×290 to match MixerImage, and Meters_PB
        /// is 699×146 to match Img_Meters. Both paste items start hidden. The Beige colours set
        /// after ResumeLayout match the colour that GetConPalBg and MixerDraw clear to.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CP_pictureBox = new System.Windows.Forms.PictureBox();
            this.Out8ChMenu = new System.Windows.Forms.Button();
            this.Out6ChMenu = new System.Windows.Forms.Button();
            this.Out7ChMenu = new System.Windows.Forms.Button();
            this.Out5ChMenu = new System.Windows.Forms.Button();
            this.Out4ChMenu = new System.Windows.Forms.Button();
            this.Out3ChMenu = new System.Windows.Forms.Button();
            this.Out2ChMenu = new System.Windows.Forms.Button();
            this.Out8Muted_BT = new System.Windows.Forms.Button();
            this.Out1ChMenu = new System.Windows.Forms.Button();
            this.Out7Muted_BT = new System.Windows.Forms.Button();
            this.Out6Muted_BT = new System.Windows.Forms.Button();
            this.Out5Muted_BT = new System.Windows.Forms.Button();
            this.Out4Muted_BT = new System.Windows.Forms.Button();
            this.Out3Muted_BT = new System.Windows.Forms.Button();
            this.Out2Muted_BT = new System.Windows.Forms.Button();
            this.Out1Muted_BT = new System.Windows.Forms.Button();
            this.InDMuted_BT = new System.Windows.Forms.Button();
            this.InCMuted_BT = new System.Windows.Forms.Button();
            this.InBMuted_BT = new System.Windows.Forms.Button();
            this.InAMuted_BT = new System.Windows.Forms.Button();
            this.InDChMenu = new System.Windows.Forms.Button();
            this.InCChMenu = new System.Windows.Forms.Button();
            this.InBChMenu = new System.Windows.Forms.Button();
            this.InAChMenu = new System.Windows.Forms.Button();
            this.pb_ShowRot = new System.Windows.Forms.PictureBox();
            this.Meters_PB = new System.Windows.Forms.PictureBox();
            this.Clear_Matrix = new System.Windows.Forms.ToolStripMenuItem();
            this.Route_All = new System.Windows.Forms.ToolStripMenuItem();
            this.Route_etc = new System.Windows.Forms.ToolStripMenuItem();
            this.RotMrMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Delete_Route = new System.Windows.Forms.ToolStripMenuItem();
            this.LineClear_Matrix = new System.Windows.Forms.ToolStripMenuItem();
            this.RotMrNSMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyInputChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteInputChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InpChMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyOutputChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteOutputChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OutpChMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Main_tabControl = new System.Windows.Forms.TabControl();
            this.ContorlSurface_tabPage = new System.Windows.Forms.TabPage();
            this.Out8_CP_SingLED = new uc_SingLED();
            this.Out7_CP_SingLED = new uc_SingLED();
            this.Out6_CP_SingLED = new uc_SingLED();
            this.Out5_CP_SingLED = new uc_SingLED();
            this.Out4_CP_SingLED = new uc_SingLED();
            this.Out3_CP_SingLED = new uc_SingLED();
            this.Out2_CP_SingLED = new uc_SingLED();
            this.Out1_CP_SingLED = new uc_SingLED();
            this.InD_CP_SingLED = new uc_SingLED();
            this.InC_CP_SingLED = new uc_SingLED();
            this.InB_CP_SingLED = new uc_SingLED();
            this.InA_CP_SingLED = new uc_SingLED();
            this.Meters_tabPage = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.CP_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_ShowRot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Meters_PB)).BeginInit();
            this.RotMrMenu.SuspendLayout();
            this.RotMrNSMenu.SuspendLayout();
            this.InpChMenu.SuspendLayout();
            this.OutpChMenu.SuspendLayout();
            this.Main_tabControl.SuspendLayout();
            this.ContorlSurface_tabPage.SuspendLayout();
            this.Meters_tabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // CP_pictureBox
            // 
            this.CP_pictureBox.BackColor = System.Drawing.Color.White;
            this.CP_pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CP_pictureBox.Location = new System.Drawing.Point(0, 0);
            this.CP_pictureBox.Name = "CP_pictureBox";
            this.CP_pictureBox.Size = new System.Drawing.Size(719, 472);
            this.CP_pictureBox.TabIndex = 0;
            this.CP_pictureBox.TabStop = false;
            this.CP_pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CP_pictureBox_MouseDown);
            this.CP_pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CP_pictureBox_MouseUp);
            // 
            // Out8ChMenu
            // 
            this.Out8ChMenu.Location = new System.Drawing.Point(683, 304);
            this.Out8ChMenu.Name = "Out8ChMenu";
            this.Out8ChMenu.Size = new System.Drawing.Size(25, 18);
            this.Out8ChMenu.TabIndex = 76;
            this.Out8ChMenu.Tag = "11";
            this.Out8ChMenu.Text = "8";
            this.Out8ChMenu.UseVisualStyleBackColor = true;
            this.Out8ChMenu.Click += new System.EventHandler(this.ChMenu_Click);
            // 
            // Out6ChMenu
            // 
            this.Out6ChMenu.Location = new System.Drawing.Point(683, 232);
            this.Out6ChMenu.Name = "Out6ChMenu";
            this.Out6ChMenu.Size = new System.Drawing.Size(25, 18);
            this.Out6ChMenu.TabIndex = 77;
            this.Out6ChMenu.Tag = "09";
            this.Out6ChMenu.Text = "6";
            this.Out6ChMenu.UseVisualStyleBackColor = true;
            this.Out6ChMenu.Click += new System.EventHandler(this.ChMenu_Click);
            // 
            // Out7ChMenu
            // 
            this.Out7ChMenu.Location = new System.Drawing.Point(683, 268);
            this.Out7ChMenu.Name = "Out7ChMenu";
            this.Out7ChMenu.Size = new System.Drawing.Size(25, 18);
            this.Out7ChMenu.TabIndex = 74;
            this.Out7ChMenu.Tag = "10";
            this.Out7ChMenu.Text = "7";
            this.Out7ChMenu.UseVisualStyleBackColor = true;
            this.Out7ChMenu.Click += new System.EventHandler(this.ChMenu_Click);
            // 
            // Out5ChMenu
            // 
            this.Out5ChMenu.Location = new System.Drawing.Point(683, 196);
            this.Out5ChMenu.Name = "Out5ChMenu";
            this.Out5ChMenu.Size = new System.Drawing.Size(25, 18);
            this.Out5ChMenu.TabIndex = 75;
            this.Out5ChMenu.Tag = "08";
            this.Out5ChMenu.Text = "5";
            this.Out5ChMenu.UseVisualStyleBackColor = true;
            this.Out5ChMenu.Click += new System.EventHandler(this.ChMenu_Click);
            // 
            // Out4ChMenu
            // 
            this.Out4ChMenu.Location = new System.Drawing.Point(683, 153);
            this.Out4ChMenu.Name = "Out4ChMenu";
            this.Out4ChMenu.Size = new System.Drawing.Size(25, 18);
            this.Out4ChMenu.TabIndex = 73;
            this.Out4ChMenu.Tag = "07";
            this.Out4ChMenu.Text = "4";
            this.Out4ChMenu.UseVisualStyleBackColor = true;
            this.Out4ChMenu.Click += new System.EventHandler(this.ChMenu_Click);
            // 
            // Out3ChMenu
            // 
            this.Out3ChMenu.Location = new System.Drawing.Point(684, 117);
            this.Out3ChMenu.Name = "Out3ChMenu";
            this.Out3ChMenu.Size = new System.Drawing.Size(25, 18);
            this.Out3ChMenu.TabIndex = 80;
            this.Out3ChMenu.Tag = "06";
            this.Out3ChMenu.Text = "3";
            this.Out3ChMenu.UseVisualStyleBackColor = true;
            this.Out3ChMenu.Click += new System.EventHandler(this.ChMenu_Click);
            // 
            // Out2ChMenu
            // 
            this.Out2ChMenu.Location = new System.Drawing.Point(684, 81);
            this.Out2ChMenu.Name = "Out2ChMenu";
            this.Out2ChMenu.Size = new System.Drawing.Size(25, 18);
            this.Out2ChMenu.TabIndex = 78;
            this.Out2ChMenu.Tag = "05";
            this.Out2ChMenu.Text = "2";
            this.Out2ChMenu.UseVisualStyleBackColor = true;
            this.Out2ChMenu.Click += new System.EventHandler(this.ChMenu_Click);
            // 
            // Out8Muted_BT
            // 
            this.Out8Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out8Muted_BT.Location = new System.Drawing.Point(637, 304);
            this.Out8Muted_BT.Name = "Out8Muted_BT";
            this.Out8Muted_BT.Size = new System.Drawing.Size(40, 18);
            this.Out8Muted_BT.TabIndex = 70;
            this.Out8Muted_BT.Tag = "11";
            this.Out8Muted_BT.Text = "Mute";
            this.Out8Muted_BT.UseVisualStyleBackColor = true;
            this.Out8Muted_BT.Click += new System.EventHandler(this.Muted_BT_Click);
            this.Out8Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Muted_BT_Paint);
            this.Out8Muted_BT.MouseEnter += new System.EventHandler(this.Muted_BT_MouseEnter);
            this.Out8Muted_BT.MouseLeave += new System.EventHandler(this.Muted_BT_MouseLeave);
            this.Out8Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Muted_BT_MouseUp);
            // 
            // Out1ChMenu
            // 
            this.Out1ChMenu.Location = new System.Drawing.Point(684, 45);
            this.Out1ChMenu.Name = "Out1ChMenu";
            this.Out1ChMenu.Size = new System.Drawing.Size(25, 18);
            this.Out1ChMenu.TabIndex = 79;
            this.Out1ChMenu.Tag = "04";
            this.Out1ChMenu.Text = "1";
            this.Out1ChMenu.UseVisualStyleBackColor = true;
            this.Out1ChMenu.Click += new System.EventHandler(this.ChMenu_Click);
            // 
            // Out7Muted_BT
            // 
            this.Out7Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out7Muted_BT.Location = new System.Drawing.Point(637, 268);
            this.Out7Muted_BT.Name = "Out7Muted_BT";
            this.Out7Muted_BT.Size = new System.Drawing.Size(40, 18);
            this.Out7Muted_BT.TabIndex = 72;
            this.Out7Muted_BT.Tag = "10";
            this.Out7Muted_BT.Text = "Mute";
            this.Out7Muted_BT.UseVisualStyleBackColor = true;
            this.Out7Muted_BT.Click += new System.EventHandler(this.Muted_BT_Click);
            this.Out7Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Muted_BT_Paint);
            this.Out7Muted_BT.MouseEnter += new System.EventHandler(this.Muted_BT_MouseEnter);
            this.Out7Muted_BT.MouseLeave += new System.EventHandler(this.Muted_BT_MouseLeave);
            this.Out7Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Muted_BT_MouseUp);
            // 
            // Out6Muted_BT
            // 
            this.Out6Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out6Muted_BT.Location = new System.Drawing.Point(637, 232);
            this.Out6Muted_BT.Name = "Out6Muted_BT";
            this.Out6Muted_BT.Size = new System.Drawing.Size(40, 18);
            this.Out6Muted_BT.TabIndex = 69;
            this.Out6Muted_BT.Tag = "09";
            this.Out6Muted_BT.Text = "Mute";
            this.Out6Muted_BT.UseVisualStyleBackColor = true;
            this.Out6Muted_BT.Click += new System.EventHandler(this.Muted_BT_Click);
            this.Out6Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Muted_BT_Paint);
            this.Out6Muted_BT.MouseEnter += new System.EventHandler(this.Muted_BT_MouseEnter);
            this.Out6Muted_BT.MouseLeave += new System.EventHandler(this.Muted_BT_MouseLeave);
            this.Out6Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Muted_BT_MouseUp);
            // 
            // Out5Muted_BT
            // 
            this.Out5Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out5Muted_BT.Location = new System.Drawing.Point(637, 196);
            this.Out5Muted_BT.Name = "Out5Muted_BT";
            this.Out5Muted_BT.Size = new System.Drawing.Size(40, 18);
            this.Out5Muted_BT.TabIndex = 71;
            this.Out5Muted_BT.Tag = "08";
            this.Out5Muted_BT.Text = "Mute";
            this.Out5Muted_BT.UseVisualStyleBackColor = true;
            this.Out5Muted_BT.Click += new System.EventHandler(this.Muted_BT_Click);
            this.Out5Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Muted_BT_Paint);
            this.Out5Muted_BT.MouseEnter += new System.EventHandler(this.Muted_BT_MouseEnter);
            this.Out5Muted_BT.MouseLeave += new System.EventHandler(this.Muted_BT_MouseLeave);
            this.Out5Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Muted_BT_MouseUp);
            // 
            // Out4Muted_BT
            // 
            this.Out4Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out4Muted_BT.Location = new System.Drawing.Point(637, 153);
            this.Out4Muted_BT.Name = "Out4Muted_BT";
            this.Out4Muted_BT.Size = new System.Drawing.Size(40, 18);
            this.Out4Muted_BT.TabIndex = 66;
            this.Out4Muted_BT.Tag = "07";
            this.Out4Muted_BT.Text = "Mute";
            this.Out4Muted_BT.UseVisualStyleBackColor = true;
            this.Out4Muted_BT.Click += new System.EventHandler(this.Muted_BT_Click);
            this.Out4Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Muted_BT_Paint);
            this.Out4Muted_BT.MouseEnter += new System.EventHandler(this.Muted_BT_MouseEnter);
            this.Out4Muted_BT.MouseLeave += new System.EventHandler(this.Muted_BT_MouseLeave);
            this.Out4Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Muted_BT_MouseUp);
            // 
            // Out3Muted_BT
            // 
            this.Out3Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out3Muted_BT.Location = new System.Drawing.Point(637, 117);
            this.Out3Muted_BT.Name = "Out3Muted_BT";
            this.Out3Muted_BT.Size = new System.Drawing.Size(40, 18);
            this.Out3Muted_BT.TabIndex = 65;
            this.Out3Muted_BT.Tag = "06";
            this.Out3Muted_BT.Text = "Mute";
            this.Out3Muted_BT.UseVisualStyleBackColor = true;
            this.Out3Muted_BT.Click += new System.EventHandler(this.Muted_BT_Click);
            this.Out3Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Muted_BT_Paint);
            this.Out3Muted_BT.MouseEnter += new System.EventHandler(this.Muted_BT_MouseEnter);
            this.Out3Muted_BT.MouseLeave += new System.EventHandler(this.Muted_BT_MouseLeave);
            this.Out3Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Muted_BT_MouseUp);
            // 
            // Out2Muted_BT
            // 
            this.Out2Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out2Muted_BT.Location = new System.Drawing.Point(637, 81);
            this.Out2Muted_BT.Name = "Out2Muted_BT";
            this.Out2Muted_BT.Size = new System.Drawing.Size(40, 18);
            this.Out2Muted_BT.TabIndex = 68;
            this.Out2Muted_BT.Tag = "05";
            this.Out2Muted_BT.Text = "Mute";
            this.Out2Muted_BT.UseVisualStyleBackColor = true;
            this.Out2Muted_BT.Click += new System.EventHandler(this.Muted_BT_Click);
            this.Out2Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Muted_BT_Paint);
            this.Out2Muted_BT.MouseEnter += new System.EventHandler(this.Muted_BT_MouseEnter);
            this.Out2Muted_BT.MouseLeave += new System.EventHandler(this.Muted_BT_MouseLeave);
            this.Out2Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Muted_BT_MouseUp);
            // 
            // Out1Muted_BT
            // 
            this.Out1Muted_BT.BackColor = System.Drawing.Color.White;
            this.Out1Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out1Muted_BT.Location = new System.Drawing.Point(637, 45);
            this.Out1Muted_BT.Name = "Out1Muted_BT";
            this.Out1Muted_BT.Size = new System.Drawing.Size(40, 18);
            this.Out1Muted_BT.TabIndex = 67;
            this.Out1Muted_BT.Tag = "04";
            this.Out1Muted_BT.Text = "Mute";
            this.Out1Muted_BT.UseVisualStyleBackColor = false;
            this.Out1Muted_BT.Click += new System.EventHandler(this.Muted_BT_Click);
            this.Out1Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Muted_BT_Paint);
            this.Out1Muted_BT.MouseEnter += new System.EventHandler(this.Muted_BT_MouseEnter);
            this.Out1Muted_BT.MouseLeave += new System.EventHandler(this.Muted_BT_MouseLeave);
            this.Out1Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Muted_BT_MouseUp);
            // 
            // InDMuted_BT
            // 
            this.InDMuted_BT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.InDMuted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InDMuted_BT.Location = new System.Drawing.Point(62, 224);
            this.InDMuted_BT.Name = "InDMuted_BT";
            this.InDMuted_BT.Size = new System.Drawing.Size(40, 18);
            this.InDMuted_BT.TabIndex = 62;
            this.InDMuted_BT.Tag = "03";
            this.InDMuted_BT.Text = "Mute";
            this.InDMuted_BT.UseVisualStyleBackColor = true;
            this.InDMuted_BT.Click += new System.EventHandler(this.Muted_BT_Click);
            this.InDMuted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Muted_BT_Paint);
            this.InDMuted_BT.MouseEnter += new System.EventHandler(this.Muted_BT_MouseEnter);
            this.InDMuted_BT.MouseLeave += new System.EventHandler(this.Muted_BT_MouseLeave);
            this.InDMuted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Muted_BT_MouseUp);
            // 
            // InCMuted_BT
            // 
            this.InCMuted_BT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.InCMuted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InCMuted_BT.Location = new System.Drawing.Point(62, 189);
            this.InCMuted_BT.Name = "InCMuted_BT";
            this.InCMuted_BT.Size = new System.Drawing.Size(40, 18);
            this.InCMuted_BT.TabIndex = 63;
            this.InCMuted_BT.Tag = "02";
            this.InCMuted_BT.Text = "Mute";
            this.InCMuted_BT.UseVisualStyleBackColor = true;
            this.InCMuted_BT.Click += new System.EventHandler(this.Muted_BT_Click);
            this.InCMuted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Muted_BT_Paint);
            this.InCMuted_BT.MouseEnter += new System.EventHandler(this.Muted_BT_MouseEnter);
            this.InCMuted_BT.MouseLeave += new System.EventHandler(this.Muted_BT_MouseLeave);
            this.InCMuted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Muted_BT_MouseUp);
            // 
            // InBMuted_BT
            // 
            this.InBMuted_BT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.InBMuted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InBMuted_BT.Location = new System.Drawing.Point(62, 154);
            this.InBMuted_BT.Name = "InBMuted_BT";
            this.InBMuted_BT.Size = new System.Drawing.Size(40, 18);
            this.InBMuted_BT.TabIndex = 64;
            this.InBMuted_BT.Tag = "01";
            this.InBMuted_BT.Text = "Mute";
            this.InBMuted_BT.UseVisualStyleBackColor = true;
            this.InBMuted_BT.Click += new System.EventHandler(this.Muted_BT_Click);
            this.InBMuted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Muted_BT_Paint);
            this.InBMuted_BT.MouseEnter += new System.EventHandler(this.Muted_BT_MouseEnter);
            this.InBMuted_BT.MouseLeave += new System.EventHandler(this.Muted_BT_MouseLeave);
            this.InBMuted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Muted_BT_MouseUp);
            // 
            // InAMuted_BT
            // 
            this.InAMuted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InAMuted_BT.Font = new System.Drawing.Font("宋体", 9F);
            this.InAMuted_BT.Location = new System.Drawing.Point(62, 119);
            this.InAMuted_BT.Name = "InAMuted_BT";
            this.InAMuted_BT.Size = new System.Drawing.Size(40, 18);
            this.InAMuted_BT.TabIndex = 61;
            this.InAMuted_BT.Tag = "00";
            this.InAMuted_BT.Text = "Mute";
            this.InAMuted_BT.UseVisualStyleBackColor = true;
            this.InAMuted_BT.Click += new System.EventHandler(this.Muted_BT_Click);
            this.InAMuted_BT.Paint += new System.Windows.Forms.PaintEventHandler(this.Muted_BT_Paint);
            this.InAMuted_BT.MouseEnter += new System.EventHandler(this.Muted_BT_MouseEnter);
            this.InAMuted_BT.MouseLeave += new System.EventHandler(this.Muted_BT_MouseLeave);
            this.InAMuted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Muted_BT_MouseUp);
            // 
            // InDChMenu
            // 
            this.InDChMenu.Location = new System.Drawing.Point(17, 224);
            this.InDChMenu.Name = "InDChMenu";
            this.InDChMenu.Size = new System.Drawing.Size(25, 18);
            this.InDChMenu.TabIndex = 58;
            this.InDChMenu.Tag = "03";
            this.InDChMenu.Text = "D";
            this.InDChMenu.UseVisualStyleBackColor = true;
            this.InDChMenu.Click += new System.EventHandler(this.ChMenu_Click);
            // 
            // InCChMenu
            // 
            this.InCChMenu.Location = new System.Drawing.Point(17, 189);
            this.InCChMenu.Name = "InCChMenu";
            this.InCChMenu.Size = new System.Drawing.Size(25, 18);
            this.InCChMenu.TabIndex = 59;
            this.InCChMenu.Tag = "02";
            this.InCChMenu.Text = "C";
            this.InCChMenu.UseVisualStyleBackColor = true;
            this.InCChMenu.Click += new System.EventHandler(this.ChMenu_Click);
            // 
            // InBChMenu
            // 
            this.InBChMenu.Location = new System.Drawing.Point(17, 154);
            this.InBChMenu.Name = "InBChMenu";
            this.InBChMenu.Size = new System.Drawing.Size(25, 18);
            this.InBChMenu.TabIndex = 60;
            this.InBChMenu.Tag = "01";
            this.InBChMenu.Text = "B";
            this.InBChMenu.UseVisualStyleBackColor = true;
            this.InBChMenu.Click += new System.EventHandler(this.ChMenu_Click);
            // 
            // InAChMenu
            // 
            this.InAChMenu.Location = new System.Drawing.Point(17, 119);
            this.InAChMenu.Name = "InAChMenu";
            this.InAChMenu.Size = new System.Drawing.Size(25, 18);
            this.InAChMenu.TabIndex = 57;
            this.InAChMenu.Tag = "00";
            this.InAChMenu.Text = "A";
            this.InAChMenu.UseVisualStyleBackColor = true;
            this.InAChMenu.Click += new System.EventHandler(this.ChMenu_Click);
            // 
            // pb_ShowRot
            // 
            this.pb_ShowRot.Location = new System.Drawing.Point(262, 38);
            this.pb_ShowRot.Name = "pb_ShowRot";
            this.pb_ShowRot.Size = new System.Drawing.Size(114, 290);
            this.pb_ShowRot.TabIndex = 81;
            this.pb_ShowRot.TabStop = false;
            this.pb_ShowRot.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_ShowRot_MouseDown);
            this.pb_ShowRot.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pb_ShowRot_MouseMove);
            this.pb_ShowRot.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pb_ShowRot_MouseUp);
            // 
            // Meters_PB
            // 
            this.Meters_PB.BackColor = System.Drawing.Color.Transparent;
            this.Meters_PB.Image = ResourceData.led_424;
            this.Meters_PB.Location = new System.Drawing.Point(0, 0);
            this.Meters_PB.Name = "Meters_PB";
            this.Meters_PB.Size = new System.Drawing.Size(699, 146);
            this.Meters_PB.TabIndex = 82;
            this.Meters_PB.TabStop = false;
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
            // RotMrMenu
            // 
            this.RotMrMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Clear_Matrix,
            this.Route_All,
            this.Route_etc});
            this.RotMrMenu.Name = "RotMrMenu";
            this.RotMrMenu.Size = new System.Drawing.Size(176, 70);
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
            // RotMrNSMenu
            // 
            this.RotMrNSMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Delete_Route,
            this.LineClear_Matrix});
            this.RotMrNSMenu.Name = "RotMrNSMenu";
            this.RotMrNSMenu.Size = new System.Drawing.Size(152, 48);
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
            // InpChMenu
            // 
            this.InpChMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyInputChannelToolStripMenuItem,
            this.pasteInputChannelToolStripMenuItem});
            this.InpChMenu.Name = "InpChMenu";
            this.InpChMenu.Size = new System.Drawing.Size(192, 48);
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
            // OutpChMenu
            // 
            this.OutpChMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyOutputChannelToolStripMenuItem,
            this.pasteOutputChannelToolStripMenuItem});
            this.OutpChMenu.Name = "OutpChMenu";
            this.OutpChMenu.Size = new System.Drawing.Size(202, 48);
            // 
            // Main_tabControl
            // 
            this.Main_tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Main_tabControl.Controls.Add(this.ContorlSurface_tabPage);
            this.Main_tabControl.Controls.Add(this.Meters_tabPage);
            this.Main_tabControl.Location = new System.Drawing.Point(0, 0);
            this.Main_tabControl.Name = "Main_tabControl";
            this.Main_tabControl.SelectedIndex = 0;
            this.Main_tabControl.Size = new System.Drawing.Size(726, 500);
            this.Main_tabControl.TabIndex = 83;
            // 
            // ContorlSurface_tabPage
            // 
            this.ContorlSurface_tabPage.Controls.Add(this.Out8_CP_SingLED);
            this.ContorlSurface_tabPage.Controls.Add(this.Out7_CP_SingLED);
            this.ContorlSurface_tabPage.Controls.Add(this.Out6_CP_SingLED);
            this.ContorlSurface_tabPage.Controls.Add(this.Out5_CP_SingLED);
            this.ContorlSurface_tabPage.Controls.Add(this.Out4_CP_SingLED);
            this.ContorlSurface_tabPage.Controls.Add(this.Out3_CP_SingLED);
            this.ContorlSurface_tabPage.Controls.Add(this.Out2_CP_SingLED);
            this.ContorlSurface_tabPage.Controls.Add(this.Out1_CP_SingLED);
            this.ContorlSurface_tabPage.Controls.Add(this.InD_CP_SingLED);
            this.ContorlSurface_tabPage.Controls.Add(this.InC_CP_SingLED);
            this.ContorlSurface_tabPage.Controls.Add(this.InB_CP_SingLED);
            this.ContorlSurface_tabPage.Controls.Add(this.InA_CP_SingLED);
            this.ContorlSurface_tabPage.Controls.Add(this.pb_ShowRot);
            this.ContorlSurface_tabPage.Controls.Add(this.InAChMenu);
            this.ContorlSurface_tabPage.Controls.Add(this.InBChMenu);
            this.ContorlSurface_tabPage.Controls.Add(this.Out3ChMenu);
            this.ContorlSurface_tabPage.Controls.Add(this.Out8ChMenu);
            this.ContorlSurface_tabPage.Controls.Add(this.Out2Muted_BT);
            this.ContorlSurface_tabPage.Controls.Add(this.InCChMenu);
            this.ContorlSurface_tabPage.Controls.Add(this.Out3Muted_BT);
            this.ContorlSurface_tabPage.Controls.Add(this.InAMuted_BT);
            this.ContorlSurface_tabPage.Controls.Add(this.Out4ChMenu);
            this.ContorlSurface_tabPage.Controls.Add(this.InDChMenu);
            this.ContorlSurface_tabPage.Controls.Add(this.Out2ChMenu);
            this.ContorlSurface_tabPage.Controls.Add(this.Out1Muted_BT);
            this.ContorlSurface_tabPage.Controls.Add(this.Out4Muted_BT);
            this.ContorlSurface_tabPage.Controls.Add(this.Out5ChMenu);
            this.ContorlSurface_tabPage.Controls.Add(this.Out8Muted_BT);
            this.ContorlSurface_tabPage.Controls.Add(this.InDMuted_BT);
            this.ContorlSurface_tabPage.Controls.Add(this.InBMuted_BT);
            this.ContorlSurface_tabPage.Controls.Add(this.Out5Muted_BT);
            this.ContorlSurface_tabPage.Controls.Add(this.Out7Muted_BT);
            this.ContorlSurface_tabPage.Controls.Add(this.Out7ChMenu);
            this.ContorlSurface_tabPage.Controls.Add(this.Out6ChMenu);
            this.ContorlSurface_tabPage.Controls.Add(this.Out1ChMenu);
            this.ContorlSurface_tabPage.Controls.Add(this.Out6Muted_BT);
            this.ContorlSurface_tabPage.Controls.Add(this.InCMuted_BT);
            this.ContorlSurface_tabPage.Controls.Add(this.CP_pictureBox);
            this.ContorlSurface_tabPage.Location = new System.Drawing.Point(4, 22);
            this.ContorlSurface_tabPage.Name = "ContorlSurface_tabPage";
            this.ContorlSurface_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ContorlSurface_tabPage.Size = new System.Drawing.Size(718, 474);
            this.ContorlSurface_tabPage.TabIndex = 0;
            this.ContorlSurface_tabPage.Text = "Contorl Surface";
            this.ContorlSurface_tabPage.UseVisualStyleBackColor = true;
            // 
            // Out8_CP_SingLED
            // 
            this.Out8_CP_SingLED.BackColor = System.Drawing.Color.DarkGray;
            this.Out8_CP_SingLED.Location = new System.Drawing.Point(620, 306);
            this.Out8_CP_SingLED.MeterAmpVal = 0F;
            this.Out8_CP_SingLED.MeterOffsetdBVal = 20F;
            this.Out8_CP_SingLED.MeterSingThdBVal = -40F;
            this.Out8_CP_SingLED.Name = "Out8_CP_SingLED";
            this.Out8_CP_SingLED.Size = new System.Drawing.Size(10, 10);
            this.Out8_CP_SingLED.TabIndex = 123;
            // 
            // Out7_CP_SingLED
            // 
            this.Out7_CP_SingLED.BackColor = System.Drawing.Color.DarkGray;
            this.Out7_CP_SingLED.Location = new System.Drawing.Point(620, 269);
            this.Out7_CP_SingLED.MeterAmpVal = 0F;
            this.Out7_CP_SingLED.MeterOffsetdBVal = 20F;
            this.Out7_CP_SingLED.MeterSingThdBVal = -40F;
            this.Out7_CP_SingLED.Name = "Out7_CP_SingLED";
            this.Out7_CP_SingLED.Size = new System.Drawing.Size(10, 10);
            this.Out7_CP_SingLED.TabIndex = 122;
            // 
            // Out6_CP_SingLED
            // 
            this.Out6_CP_SingLED.BackColor = System.Drawing.Color.DarkGray;
            this.Out6_CP_SingLED.Location = new System.Drawing.Point(620, 233);
            this.Out6_CP_SingLED.MeterAmpVal = 0F;
            this.Out6_CP_SingLED.MeterOffsetdBVal = 20F;
            this.Out6_CP_SingLED.MeterSingThdBVal = -40F;
            this.Out6_CP_SingLED.Name = "Out6_CP_SingLED";
            this.Out6_CP_SingLED.Size = new System.Drawing.Size(10, 10);
            this.Out6_CP_SingLED.TabIndex = 121;
            // 
            // Out5_CP_SingLED
            // 
            this.Out5_CP_SingLED.BackColor = System.Drawing.Color.DarkGray;
            this.Out5_CP_SingLED.Location = new System.Drawing.Point(620, 197);
            this.Out5_CP_SingLED.MeterAmpVal = 0F;
            this.Out5_CP_SingLED.MeterOffsetdBVal = 20F;
            this.Out5_CP_SingLED.MeterSingThdBVal = -40F;
            this.Out5_CP_SingLED.Name = "Out5_CP_SingLED";
            this.Out5_CP_SingLED.Size = new System.Drawing.Size(10, 10);
            this.Out5_CP_SingLED.TabIndex = 120;
            // 
            // Out4_CP_SingLED
            // 
            this.Out4_CP_SingLED.BackColor = System.Drawing.Color.DarkGray;
            this.Out4_CP_SingLED.Location = new System.Drawing.Point(620, 156);
            this.Out4_CP_SingLED.MeterAmpVal = 0F;
            this.Out4_CP_SingLED.MeterOffsetdBVal = 20F;
            this.Out4_CP_SingLED.MeterSingThdBVal = -40F;
            this.Out4_CP_SingLED.Name = "Out4_CP_SingLED";
            this.Out4_CP_SingLED.Size = new System.Drawing.Size(10, 10);
            this.Out4_CP_SingLED.TabIndex = 119;
            // 
            // Out3_CP_SingLED
            // 
            this.Out3_CP_SingLED.BackColor = System.Drawing.Color.DarkGray;
            this.Out3_CP_SingLED.Location = new System.Drawing.Point(620, 120);
            this.Out3_CP_SingLED.MeterAmpVal = 0F;
            this.Out3_CP_SingLED.MeterOffsetdBVal = 20F;
            this.Out3_CP_SingLED.MeterSingThdBVal = -40F;
            this.Out3_CP_SingLED.Name = "Out3_CP_SingLED";
            this.Out3_CP_SingLED.Size = new System.Drawing.Size(10, 10);
            this.Out3_CP_SingLED.TabIndex = 118;
            // 
            // Out2_CP_SingLED
            // 
            this.Out2_CP_SingLED.BackColor = System.Drawing.Color.DarkGray;
            this.Out2_CP_SingLED.Location = new System.Drawing.Point(620, 84);
            this.Out2_CP_SingLED.MeterAmpVal = 0F;
            this.Out2_CP_SingLED.MeterOffsetdBVal = 20F;
            this.Out2_CP_SingLED.MeterSingThdBVal = -40F;
            this.Out2_CP_SingLED.Name = "Out2_CP_SingLED";
            this.Out2_CP_SingLED.Size = new System.Drawing.Size(10, 10);
            this.Out2_CP_SingLED.TabIndex = 117;
            // 
            // Out1_CP_SingLED
            // 
            this.Out1_CP_SingLED.BackColor = System.Drawing.Color.DarkGray;
            this.Out1_CP_SingLED.Location = new System.Drawing.Point(620, 48);
            this.Out1_CP_SingLED.MeterAmpVal = 0F;
            this.Out1_CP_SingLED.MeterOffsetdBVal = 20F;
            this.Out1_CP_SingLED.MeterSingThdBVal = -40F;
            this.Out1_CP_SingLED.Name = "Out1_CP_SingLED";
            this.Out1_CP_SingLED.Size = new System.Drawing.Size(10, 10);
            this.Out1_CP_SingLED.TabIndex = 116;
            // 
            // InD_CP_SingLED
            // 
            this.InD_CP_SingLED.BackColor = System.Drawing.Color.DarkGray;
            this.InD_CP_SingLED.Location = new System.Drawing.Point(107, 229);
            this.InD_CP_SingLED.MeterAmpVal = 0F;
            this.InD_CP_SingLED.MeterOffsetdBVal = 20F;
            this.InD_CP_SingLED.MeterSingThdBVal = -40F;
            this.InD_CP_SingLED.Name = "InD_CP_SingLED";
            this.InD_CP_SingLED.Size = new System.Drawing.Size(10, 10);
            this.InD_CP_SingLED.TabIndex = 115;
            // 
            // InC_CP_SingLED
            // 
            this.InC_CP_SingLED.BackColor = System.Drawing.Color.DarkGray;
            this.InC_CP_SingLED.Location = new System.Drawing.Point(107, 194);
            this.InC_CP_SingLED.MeterAmpVal = 0F;
            this.InC_CP_SingLED.MeterOffsetdBVal = 20F;
            this.InC_CP_SingLED.MeterSingThdBVal = -40F;
            this.InC_CP_SingLED.Name = "InC_CP_SingLED";
            this.InC_CP_SingLED.Size = new System.Drawing.Size(10, 10);
            this.InC_CP_SingLED.TabIndex = 114;
            // 
            // InB_CP_SingLED
            // 
            this.InB_CP_SingLED.BackColor = System.Drawing.Color.DarkGray;
            this.InB_CP_SingLED.Location = new System.Drawing.Point(107, 157);
            this.InB_CP_SingLED.MeterAmpVal = 0F;
            this.InB_CP_SingLED.MeterOffsetdBVal = 20F;
            this.InB_CP_SingLED.MeterSingThdBVal = -40F;
            this.InB_CP_SingLED.Name = "InB_CP_SingLED";
            this.InB_CP_SingLED.Size = new System.Drawing.Size(10, 10);
            this.InB_CP_SingLED.TabIndex = 113;
            // 
            // InA_CP_SingLED
            // 
            this.InA_CP_SingLED.BackColor = System.Drawing.Color.DarkGray;
            this.InA_CP_SingLED.Location = new System.Drawing.Point(107, 123);
            this.InA_CP_SingLED.MeterAmpVal = 0F;
            this.InA_CP_SingLED.MeterOffsetdBVal = 20F;
            this.InA_CP_SingLED.MeterSingThdBVal = -40F;
            this.InA_CP_SingLED.Name = "InA_CP_SingLED";
            this.InA_CP_SingLED.Size = new System.Drawing.Size(10, 10);
            this.InA_CP_SingLED.TabIndex = 112;
            // 
            // Meters_tabPage
            // 
            this.Meters_tabPage.Controls.Add(this.Meters_PB);
            this.Meters_tabPage.Location = new System.Drawing.Point(4, 22);
            this.Meters_tabPage.Name = "Meters_tabPage";
            this.Meters_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Meters_tabPage.Size = new System.Drawing.Size(718, 474);
            this.Meters_tabPage.TabIndex = 1;
            this.Meters_tabPage.Text = "Meters";
            this.Meters_tabPage.UseVisualStyleBackColor = true;
            // 
            // UC48_V2ConPal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.Main_tabControl);
            this.Name = "UC48_V2ConPal";
            this.Size = new System.Drawing.Size(726, 500);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UC48ConPal_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UC48ConPal_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.CP_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_ShowRot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Meters_PB)).EndInit();
            this.RotMrMenu.ResumeLayout(false);
            this.RotMrNSMenu.ResumeLayout(false);
            this.InpChMenu.ResumeLayout(false);
            this.OutpChMenu.ResumeLayout(false);
            this.Main_tabControl.ResumeLayout(false);
            this.ContorlSurface_tabPage.ResumeLayout(false);
            this.Meters_tabPage.ResumeLayout(false);
            this.ResumeLayout(false);

            this.ContorlSurface_tabPage.BackColor = System.Drawing.Color.Beige;
            this.Main_tabControl.BackColor = System.Drawing.Color.Beige;
        }

        #region 右键菜单继承委托
       
        /// <summary>
        /// Writes the input clipboard into channel NowClickChID: volume, delay, EQ enable, and ten
        /// entries each of EQ gain, type, Q and frequency. The item starts hidden and becomes
        /// visible only after a copy, so this runs only after the clipboard has been filled.
        /// </summary>
        private void pasteInputChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //将暂存的数据设置到目标输出通道
            pMainForm.ChVolume[NowClickChID] = pMainForm.InpClipboard_ChVolume;
            pMainForm.ChDelayTime[NowClickChID] = pMainForm.InpClipboard_ChDelayTime;
            pMainForm.EQFiltrEn[NowClickChID] = pMainForm.InpClipboard_EQFiltrEn;
            // The loop copies ten entries of every EQ array, the same count that the copy handler
            // stores.
            for (int i = 0; i < 10; i++)
            {
                pMainForm.EqFiltrGain[NowClickChID, i] = pMainForm.InpClipboard_EqFiltrGain[i];
                pMainForm.EqFiltrTyp[NowClickChID, i] = pMainForm.InpClipboard_EqFiltrTyp[i];
                pMainForm.EqFiltrQ[NowClickChID, i] = pMainForm.InpClipboard_EqFiltrQ[i];
                pMainForm.EqFiltrFo[NowClickChID, i] = pMainForm.InpClipboard_EqFiltrFo[i];
            }
            // With OnlineFg equal to 1, the change goes to UpdateDeviceClipboardData with the
            // channel id cast to a byte. Any other value calls UpdateAllFormUI instead.
            if (pMainForm.OnlineFg == 1)
            {
                pMainForm.UpdateDeviceClipboardData((byte)NowClickChID);
            }
            else
            {
                pMainForm.UpdateAllFormUI();
            }
        }

        /// <summary>
        /// Saves the same fields of channel NowClickChID into the owner's input clipboard,
        /// replacing any earlier copy.
        /// </summary>
        private void copyInputChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //将输入通道数据保存到剪贴板
            pMainForm.InpClipboard_ChVolume = pMainForm.ChVolume[NowClickChID];
            pMainForm.InpClipboard_ChDelayTime = pMainForm.ChDelayTime[NowClickChID];
            pMainForm.InpClipboard_EQFiltrEn = pMainForm.EQFiltrEn[NowClickChID];
            for (int i = 0; i < 10; i++)
            {
                pMainForm.InpClipboard_EqFiltrGain[i] = pMainForm.EqFiltrGain[NowClickChID, i];
                pMainForm.InpClipboard_EqFiltrTyp[i] = pMainForm.EqFiltrTyp[NowClickChID, i];
                pMainForm.InpClipboard_EqFiltrQ[i] = pMainForm.EqFiltrQ[NowClickChID, i];
                pMainForm.InpClipboard_EqFiltrFo[i] = pMainForm.EqFiltrFo[NowClickChID, i];
            }
            // Once shown, the paste item stays visible, so every later paste reuses the most
            // recently copied input.
            pasteInputChannelToolStripMenuItem.Visible = true;
        }

        /// <summary>
        /// Output paste. Besides the fields an input paste writes, it restores two crossover
        /// entries, five limiter settings and the polarity. Those arrays are indexed by output
        /// number 0–7, so they use NowClickChID - 4. This works because ChMenu_Click opens this
        /// menu only for ids 4–11.
        /// </summary>
        private void pasteOutputChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //将暂存的数据设置到目标输出通道
            pMainForm.ChVolume[NowClickChID] = pMainForm.OutpClipboard_ChVolume;
            pMainForm.ChDelayTime[NowClickChID] = pMainForm.OutpClipboard_ChDelayTime;
            pMainForm.EQFiltrEn[NowClickChID] = pMainForm.OutpClipboard_EQFiltrEn;
            for (int i = 0; i < 10; i++)
            {
                pMainForm.EqFiltrGain[NowClickChID, i] = pMainForm.OutpClipboard_EqFiltrGain[i];
                pMainForm.EqFiltrTyp[NowClickChID, i] = pMainForm.OutpClipboard_EqFiltrTyp[i];
                pMainForm.EqFiltrQ[NowClickChID, i] = pMainForm.OutpClipboard_EqFiltrQ[i];
                pMainForm.EqFiltrFo[NowClickChID, i] = pMainForm.OutpClipboard_EqFiltrFo[i];
            }
            // The crossover arrays hold two entries per output, index 0 and index 1, each with a
            // type and a frequency.
            pMainForm.XoverTyp[NowClickChID - 4, 0] = pMainForm.OutpClipboard_XoverTyp[0];
            pMainForm.XoverTyp[NowClickChID - 4, 1] = pMainForm.OutpClipboard_XoverTyp[1];
            pMainForm.XoverFo[NowClickChID - 4, 0] = pMainForm.OutpClipboard_XoverFo[0];
            pMainForm.XoverFo[NowClickChID - 4, 1] = pMainForm.OutpClipboard_XoverFo[1];

            // Limiter threshold, ratio, attack, decay and on/off status, each one value per
            // output.
            pMainForm.Limthreshold[NowClickChID - 4] = pMainForm.OutpClipboard_Limthreshold;
            pMainForm.LimRatio[NowClickChID - 4] = pMainForm.OutpClipboard_LimRatio;
            pMainForm.Limattack[NowClickChID - 4] = pMainForm.OutpClipboard_Limattack;
            pMainForm.LimDecay[NowClickChID - 4] = pMainForm.OutpClipboard_LimDecay;
            pMainForm.Limstatus[NowClickChID - 4] = pMainForm.OutpClipboard_Limstatus;
            //输出极性
            pMainForm.OutPol[NowClickChID - 4] = pMainForm.OutpClipboard_OutPol;
            // Same online/offline split as the input paste.
            if (pMainForm.OnlineFg == 1)
            {
                pMainForm.UpdateDeviceClipboardData((byte)NowClickChID);
            }
            else
            {
                pMainForm.UpdateAllFormUI();
            }
        }

        /// <summary>
        /// Copies output NowClickChID into the separate output clipboard, so input and output
        /// copies never overwrite each other. An input copy also cannot be pasted into an output
        /// through these menus.
        /// </summary>
        private void copyOutputChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //将输出通道数据保存到剪贴板
            pMainForm.OutpClipboard_ChVolume = pMainForm.ChVolume[NowClickChID];
            pMainForm.OutpClipboard_ChDelayTime = pMainForm.ChDelayTime[NowClickChID];
            pMainForm.OutpClipboard_EQFiltrEn = pMainForm.EQFiltrEn[NowClickChID];
            for (int i = 0; i < 10; i++)
            {
                pMainForm.OutpClipboard_EqFiltrGain[i] = pMainForm.EqFiltrGain[NowClickChID, i];
                pMainForm.OutpClipboard_EqFiltrTyp[i] = pMainForm.EqFiltrTyp[NowClickChID, i];
                pMainForm.OutpClipboard_EqFiltrQ[i] = pMainForm.EqFiltrQ[NowClickChID, i];
                pMainForm.OutpClipboard_EqFiltrFo[i] = pMainForm.EqFiltrFo[NowClickChID, i];
            }
            // Per-output arrays use NowClickChID - 4: output 1 (id 4) reads index 0, and output 8
            // (id 11) reads index 7.
            pMainForm.OutpClipboard_XoverTyp[0] = pMainForm.XoverTyp[NowClickChID - 4, 0];
            pMainForm.OutpClipboard_XoverTyp[1] = pMainForm.XoverTyp[NowClickChID - 4, 1];
            pMainForm.OutpClipboard_XoverFo[0] = pMainForm.XoverFo[NowClickChID - 4, 0];
            pMainForm.OutpClipboard_XoverFo[1] = pMainForm.XoverFo[NowClickChID - 4, 1];

            pMainForm.OutpClipboard_Limthreshold = pMainForm.Limthreshold[NowClickChID - 4];
            pMainForm.OutpClipboard_LimRatio = pMainForm.LimRatio[NowClickChID - 4];
            pMainForm.OutpClipboard_Limattack = pMainForm.Limattack[NowClickChID - 4];
            pMainForm.OutpClipboard_LimDecay = pMainForm.LimDecay[NowClickChID - 4];
            pMainForm.OutpClipboard_Limstatus = pMainForm.Limstatus[NowClickChID - 4];
            //输出极性
            pMainForm.OutpClipboard_OutPol = pMainForm.OutPol[NowClickChID - 4];
            pasteOutputChannelToolStripMenuItem.Visible = true;
        }
        #endregion
        #region CP键盘事件

        /// <summary>
        /// CP按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_ShowRot_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes every route currently marked in MixerLineS. That is either a single
            // route clicked on its own, or all routes of a node after that node was pressed.
            if (e.KeyCode == Keys.Delete)
            {
                // SystemLock values 0 and 1 allow editing; any other value makes this handler
                // ignore the key, as the other routing handlers do.
                if (pMainForm.SystemLock == 0 || pMainForm.SystemLock == 1)
                {
                    // Scans all 32 input/output pairs, so several selected routes are removed in
                    // one key press.
                    for (int i = 0; i < 4; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            if (MixerLineS[i, j] == true)
                            {
                                // Clears bit i in output j's byte. For example, removing C→2 (i =
                                // 2, j = 1) turns 0x07 into 0x03.
                                pMainForm.RotMixerData[j] = (byte)(pMainForm.RotMixerData[j] & ~(1 << i));
                                MixerLineS[i, j] = false;
                                MixerData[i, j] = false;
                                // Sends one device update per removed route, naming output channel
                                // j + 4.
                                pMainForm.UpdateDeviceRot((byte)(j + 4));
                            }
                        }
                    }
                    // Redraws MixerImage from the updated flags and assigns it again so the
                    // picture box shows the change.
                    Graphics gx = Graphics.FromImage(MixerImage);
                    MixerDraw(gx);
                    pb_ShowRot.Image = MixerImage;
                    gx.Dispose();
                }
            }
        }
        #endregion
        #region Rot
        /// <summary>
        /// Removes every route: clears both flag arrays and all eight bytes, sends one update with
        /// 11, and clears RotSetNodeCfg so Delete Route no longer applies. MixerPointS is kept, so
        /// a highlighted node stays highlighted.
        /// </summary>
        private void Clear_Matrix_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    MixerLineS[i, j] = false;
                    MixerData[i, j] = false;
                }
            }
            for (int i = 0; i < 8; i++)
            {
                pMainForm.RotMixerData[i] = 0;
            }
            // A single update with 11 covers the whole matrix here, as in every change that spans
            // several outputs.
            pMainForm.UpdateDeviceRot(11);
            this.RotSetNodeCfg = false;
            Graphics gx = Graphics.FromImage(MixerImage);
            this.MixerDraw(gx);
            pb_ShowRot.Image = this.MixerImage;
            gx.Dispose();
        }

        /// <summary>
        /// Removes all routes of the node chosen by the last left press, but only while
        /// RotSetNodeCfg is true. An input node clears its bit in all eight bytes; an output node
        /// sets its own byte to zero.
        /// </summary>
        private void Delete_Route_Click(object sender, EventArgs e)
        {
            // Input A: 0xfe keeps every bit except bit 0, so A leaves each output while the other
            // inputs stay routed.
            if (RotSetNode == 0 && RotSetNodeCfg == true)
            {
                // The loop walks all eight outputs, because an input's routes are spread across
                // every byte.
                for (int i = 0; i < 8; i++)
                {
                    MixerData[0, i] = false;
                    MixerLineS[0, i] = false;
                    pMainForm.RotMixerData[i] = (byte)(pMainForm.RotMixerData[i] & 0xfe);
                }
                pMainForm.UpdateDeviceRot(11);
            }
            else if (RotSetNode == 1 && RotSetNodeCfg == true)
            {
                for (int i = 0; i < 8; i++)
                {
                    MixerData[1, i] = false;
                    MixerLineS[1, i] = false;
                    // 0xfd clears bit 1, removing input B from each output.
                    pMainForm.RotMixerData[i] = (byte)(pMainForm.RotMixerData[i] & 0xfd);
                }
                pMainForm.UpdateDeviceRot(11);
            }
            else if (RotSetNode == 2 && RotSetNodeCfg == true)
            {
                for (int i = 0; i < 8; i++)
                {
                    MixerData[2, i] = false;
                    MixerLineS[2, i] = false;
                    // 0xfb clears bit 2, removing input C.
                    pMainForm.RotMixerData[i] = (byte)(pMainForm.RotMixerData[i] & 0xfb);
                }
                pMainForm.UpdateDeviceRot(11);
            }
            else if (RotSetNode == 3 && RotSetNodeCfg == true)
            {
                for (int i = 0; i < 8; i++)
                {
                    MixerData[3, i] = false;
                    MixerLineS[3, i] = false;
                    // 0xf7 clears bit 3, removing input D.
                    pMainForm.RotMixerData[i] = (byte)(pMainForm.RotMixerData[i] & 0xf7);
                }
                pMainForm.UpdateDeviceRot(11);
            }
            else if (RotSetNode == 4 && RotSetNodeCfg == true)
            {
                // Output nodes 4–11 clear column RotSetNode - 4 in both flag arrays, here column 0
                // for output 1.
                for (int j = 0; j < 4; j++)
                {
                    MixerData[j, 0] = false;
                    MixerLineS[j, 0] = false;
                }
                // Setting the byte to 0 drops every input from output 1 at once, and clears bits
                // 4–7 as well. The update names that output's channel id, 4.
                pMainForm.RotMixerData[0] = 0;
                pMainForm.UpdateDeviceRot(4);
            }
            else if (RotSetNode == 5 && RotSetNodeCfg == true)
            {
                for (int j = 0; j < 4; j++)
                {
                    MixerData[j, 1] = false;
                    MixerLineS[j, 1] = false;
                }
                pMainForm.RotMixerData[1] = 0;
                pMainForm.UpdateDeviceRot(5);
            }
            else if (RotSetNode == 6 && RotSetNodeCfg == true)
            {
                for (int j = 0; j < 4; j++)
                {
                    MixerData[j, 2] = false;
                    MixerLineS[j, 2] = false;
                }
                pMainForm.RotMixerData[2] = 0;
                pMainForm.UpdateDeviceRot(6);
            }
            else if (RotSetNode == 7 && RotSetNodeCfg == true)
            {
                for (int j = 0; j < 4; j++)
                {
                    MixerData[j, 3] = false;
                    MixerLineS[j, 3] = false;
                }
                pMainForm.RotMixerData[3] = 0;
                pMainForm.UpdateDeviceRot(7);
            }
            else if (RotSetNode == 8 && RotSetNodeCfg == true)
            {
                for (int j = 0; j < 4; j++)
                {
                    MixerData[j, 4] = false;
                    MixerLineS[j, 4] = false;
                }
                pMainForm.RotMixerData[4] = 0;
                pMainForm.UpdateDeviceRot(8);
            }
            else if (RotSetNode == 9 && RotSetNodeCfg == true)
            {
                for (int j = 0; j < 4; j++)
                {
                    MixerData[j, 5] = false;
                    MixerLineS[j, 5] = false;
                }
                pMainForm.RotMixerData[5] = 0;
                pMainForm.UpdateDeviceRot(9);
            }
            else if (RotSetNode == 10 && RotSetNodeCfg == true)
            {
                for (int j = 0; j < 4; j++)
                {
                    MixerData[j, 6] = false;
                    MixerLineS[j, 6] = false;
                }
                pMainForm.RotMixerData[6] = 0;
                pMainForm.UpdateDeviceRot(10);
            }
            else if (RotSetNode == 11 && RotSetNodeCfg == true)
            {
                for (int j = 0; j < 4; j++)
                {
                    MixerData[j, 7] = false;
                    MixerLineS[j, 7] = false;
                }
                pMainForm.RotMixerData[7] = 0;
                // Output 8's single-output update uses 11, the same value the other handlers pass
                // for whole-matrix changes.
                pMainForm.UpdateDeviceRot(11);
            }
            // Cleared whether or not a branch ran, so Delete Route needs a fresh press on a routed
            // node before it applies again.
            this.RotSetNodeCfg = false;
            // Redraws the matrix so the removed lines disappear.
            Graphics gx = Graphics.FromImage(MixerImage);
            this.MixerDraw(gx);
            pb_ShowRot.Image = this.MixerImage;
            gx.Dispose();
        }
        #endregion
        #region 事件

        /// <summary>
        /// 通道静音处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
         private void Muted_BT_Click(object sender, EventArgs e)
        {
            // Tag holds the channel id as two digits, for example "07" for output 4. Substring(0,
            // 2) needs at least two characters, and Convert.ToInt32 throws on non-digits.
            string ClickChID = (sender as Button).Tag.ToString().Substring(0, 2);
            int ChID = Convert.ToInt32(ClickChID);
            // Ids outside 0–11 are ignored.
            if (ChID >= 0 && ChID < 12)
            {
                // Toggle: 1 becomes 0, and any other value becomes 1.
                if (pMainForm.ChMuteFlag[ChID] == 1)
                {
                    pMainForm.ChMuteFlag[ChID] = 0;
                }
                else
                {
                    pMainForm.ChMuteFlag[ChID] = 1;
                }
                // One mute update with 0xfa follows each toggle, and no SystemLock check applies
                // here. A mouse click raises Click before MouseUp, so the Refresh in
                // Muted_BT_MouseUp repaints the button with the new flag.
                pMainForm.UpdateDeviceMuted(0xfa);
            }
        }

        /// <summary>
        /// Records hover for Muted_BT_Paint, keyed by the same Tag id that the click handler uses.
        /// </summary>
        private void Muted_BT_MouseEnter(object sender, EventArgs e)
        {
            string ClickChID = (sender as Button).Tag.ToString().Substring(0, 2);
            int ChID = Convert.ToInt32(ClickChID);
            if (ChID >= 0 && ChID < 12)
            {
                MoustInBTFg[ChID] = true;
            }
        }

        /// <summary>
        /// Clears the hover flag set in Muted_BT_MouseEnter.
        /// </summary>
        private void Muted_BT_MouseLeave(object sender, EventArgs e)
        {
            string ClickChID = (sender as Button).Tag.ToString().Substring(0, 2);
            int ChID = Convert.ToInt32(ClickChID);
            if (ChID >= 0 && ChID < 12)
            {
                MoustInBTFg[ChID] = false;
            }
        }
        /// <summary>
        /// Forces an immediate repaint so the colour reflects the mute flag just toggled in
        /// Muted_BT_Click.
        /// </summary>
        private void Muted_BT_MouseUp(object sender, MouseEventArgs e)
        {
            (sender as Button).Refresh();
        }

        /// <summary>
        /// Paints over the whole mute button: a fill colour chosen from the mute flag and hover
        /// state, a black border, the button Text at (6,3) in this control's Font rather than the
        /// button's, and a 30×13 box when the button has focus.
        /// </summary>
        private void Muted_BT_Paint(object sender, PaintEventArgs e)
        {
            string ClickChID = (sender as Button).Tag.ToString().Substring(0, 2);
            int ChID = Convert.ToInt32(ClickChID);
            if (ChID >= 0 && ChID < 12)
            {
                // Hovered: strong red when muted, Gainsboro when not.
                if (MoustInBTFg[ChID])
                {
                    if (pMainForm.ChMuteFlag[ChID] == 1)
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
                    // Not hovered: light red when muted, white when not.
                    if (pMainForm.ChMuteFlag[ChID] == 1)
                    {
                        e.Graphics.Clear(Color.FromArgb(255, 128, 128));
                    }
                    else
                    {
                        e.Graphics.Clear(Color.White);
                    }
                }
                e.Graphics.DrawRectangle(Pens.Black, 0, 0, (sender as Button).Width - 1, (sender as Button).Height - 1);
                e.Graphics.DrawString((sender as Button).Text, this.Font,
                    Brushes.Black, 6, 3);
                if ((sender as Button).Focused )
                {
                    e.Graphics.DrawRectangle(Pens.Black, 5, 2, 30, 13);
                }
            }
        }

        /// <summary>
        /// Opens the copy/paste menu for the button's channel at the cursor. Here the whole Tag is
        /// parsed, not just its first two characters. Each Show is preceded by setting NowClickChID
        /// to an id in that menu's range.
        /// </summary>
        private void ChMenu_Click(object sender, EventArgs e)
        {
            string ClickChID = (sender as Button).Tag.ToString();
            int ChID = Convert.ToInt32(ClickChID);
            // Ids 0–3 are inputs A–D and get the input menu, but only when SystemLock is 0 or 1.
            if (ChID >= 0 && ChID < 4)
            {// input ch
                if (pMainForm.SystemLock == 0 || pMainForm.SystemLock == 1)
                {
                    this.NowClickChID = ChID;
                    InpChMenu.Show(MousePosition);
                }
            }
            // Ids 4–11 are outputs 1–8 and get the output menu; the output handlers subtract 4
            // from this id.
            if (ChID >= 4 && ChID < 12)
            {// output ch
                if (pMainForm.SystemLock == 0 || pMainForm.SystemLock == 1)
                {
                    this.NowClickChID = ChID;
                    OutpChMenu.Show(MousePosition);
                }
            }
        }

        /// <summary>
        /// Records which function icon the press hit. MixX and MixY hold the same offsets
        /// GetConPalBg uses when drawing (X 0, Y 17), so the hit boxes line up with the drawn icon
        /// borders. Changing one set of offsets needs the same change in the other.
        /// </summary>
        private void CP_pictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            int MixX = 0;
            int MixY = 18 - 1;
            // Reset first, so a press that misses every icon leaves 0, which MouseUp treats as no
            // press.
            this.MousDownFunCMD = 0;
            // Pass i tests input row i and row i of both output banks. No two icons overlap, so at
            // most one box contains any point.
            for (int i = 0; i < 4; i++)
            {
                //Input Ch Func
                if (FunSetRs.Contains(e.X - 132 - MixX, e.Y - (98 + MixY + 36 * i)))
                {// Delay
                    // Input delay for row i. For example, row 0 hits for x 132–161 and y 115–138,
                    // exactly the drawn 29×23 border.
                    this.MousDownFunCMD = (i << 4) | FUNC_DELAY;
                }
                else if (FunSetRs.Contains(e.X - 177 - MixX, e.Y - (98 + MixY + 36 * i)))
                {// GAIN
                    // The input gain box starts at x 177; the channel id is i itself.
                    this.MousDownFunCMD = (i << 4) | FUNC_GAIN;
                }
                else if (FunSetRs.Contains(e.X - 226 - MixX, e.Y - (98 + MixY + 36 * i)))
                {// EQ
                    // The input EQ box starts at x 226.
                    this.MousDownFunCMD = (i << 4) | FUNC_EQ;
                }

                //Output ch Func
                else if (FunSetRs.Contains(e.X - 382 - MixX, e.Y - (24 + MixY + 36 * i)))
                {// H/LPF
                    // Outputs 1–4 (ids 4–7): rows start at y 24 + 17 + 36·i, so output 1 spans y
                    // 41–64 and output 4 spans y 149–172.
                    this.MousDownFunCMD = ((i + 4) << 4) | FUNC_XOVER;
                }
                else if (FunSetRs.Contains(e.X - 432 - MixX, e.Y - (24 + MixY + 36 * i)))
                {// EQ
                    // Output icons run left to right: crossover at x 382, EQ at 432, delay at 479,
                    // gain at 525 and limiter at 574.
                    this.MousDownFunCMD = ((i + 4) << 4) | FUNC_EQ;
                }
                else if (FunSetRs.Contains(e.X - 479 - MixX, e.Y - (24 + MixY + 36 * i)))
                {// Delay
                    this.MousDownFunCMD = ((i + 4) << 4) | FUNC_DELAY;
                }
                else if (FunSetRs.Contains(e.X - 525 - MixX, e.Y - (24 + MixY + 36 * i)))
                {// Gain
                    this.MousDownFunCMD = ((i + 4) << 4) | FUNC_GAIN;
                }
                else if (FunSetRs.Contains(e.X - 574 - MixX, e.Y - (24 + MixY + 36 * i)))
                {// Limiter
                    // The limiter is the rightmost icon, at x 574.
                    this.MousDownFunCMD = ((i + 4) << 4) | FUNC_LIMITER;
                }
                else if (FunSetRs.Contains(e.X - 382 - MixX, e.Y - (175 + MixY + 36 * i)))
                {// H/LPF
                    // Outputs 5–8 (ids 8–11) are tested from y 175 + 17 + 36·i, so output 5's
                    // boxes start at y 192.
                    this.MousDownFunCMD = ((i + 8) << 4) | FUNC_XOVER;
                }
                else if (FunSetRs.Contains(e.X - 432 - MixX, e.Y - (175 + MixY + 36 * i)))
                {// EQ
                    this.MousDownFunCMD = ((i + 8) << 4) | FUNC_EQ;
                }
                else if (FunSetRs.Contains(e.X - 479 - MixX, e.Y - (175 + MixY + 36 * i)))
                {// Delay
                    this.MousDownFunCMD = ((i + 8) << 4) | FUNC_DELAY;
                }
                else if (FunSetRs.Contains(e.X - 525 - MixX, e.Y - (175 + MixY + 36 * i)))
                {// Gain
                    this.MousDownFunCMD = ((i + 8) << 4) | FUNC_GAIN;
                }
                else if (FunSetRs.Contains(e.X - 574 - MixX, e.Y - (175 + MixY + 36 * i)))
                {// Limiter
                    this.MousDownFunCMD = ((i + 8) << 4) | FUNC_LIMITER;
                }
            }
        }

        /// <summary>
        /// Opens the tool for a function icon only when press and release hit the same icon, the
        /// left button is used, and SystemLock is 0 or 1. Dragging off the icon or using another
        /// button does nothing. The release is hit-tested with exactly the same boxes as
        /// CP_pictureBox_MouseDown.
        /// </summary>
        private void CP_pictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            int MixX = 0;
            int MixY = 18 - 1;
            int MousUpFunCMD = 0;
            // A press that missed every icon left 0, so the release is ignored.
            if (this.MousDownFunCMD != 0)
            {//original down 
                // Same box tests as in MouseDown; the result goes into MousUpFunCMD for
                // comparison.
                for (int i = 0; i < 4; i++)
                {
                    //Input Ch Func
                    if (FunSetRs.Contains(e.X - 132 - MixX, e.Y - (98 + MixY + 36 * i)))
                    {// Delay
                        MousUpFunCMD = (i << 4) | FUNC_DELAY;
                    }
                    else if (FunSetRs.Contains(e.X - 177 - MixX, e.Y - (98 + MixY + 36 * i)))
                    {// GAIN
                        MousUpFunCMD = (i << 4) | FUNC_GAIN;
                    }
                    else if (FunSetRs.Contains(e.X - 226 - MixX, e.Y - (98 + MixY + 36 * i)))
                    {// EQ
                        MousUpFunCMD = (i << 4) | FUNC_EQ;
                    }

                    //Output ch Func
                    else if (FunSetRs.Contains(e.X - 382 - MixX, e.Y - (24 + MixY + 36 * i)))
                    {// H/LPF
                        MousUpFunCMD = ((i + 4) << 4) | FUNC_XOVER;
                    }
                    else if (FunSetRs.Contains(e.X - 432 - MixX, e.Y - (24 + MixY + 36 * i)))
                    {// EQ
                        MousUpFunCMD = ((i + 4) << 4) | FUNC_EQ;
                    }
                    else if (FunSetRs.Contains(e.X - 479 - MixX, e.Y - (24 + MixY + 36 * i)))
                    {// Delay
                        MousUpFunCMD = ((i + 4) << 4) | FUNC_DELAY;
                    }
                    else if (FunSetRs.Contains(e.X - 525 - MixX, e.Y - (24 + MixY + 36 * i)))
                    {// Gain
                        MousUpFunCMD = ((i + 4) << 4) | FUNC_GAIN;
                    }
                    else if (FunSetRs.Contains(e.X - 574 - MixX, e.Y - (24 + MixY + 36 * i)))
                    {// Limiter
                        MousUpFunCMD = ((i + 4) << 4) | FUNC_LIMITER;
                    }
                    else if (FunSetRs.Contains(e.X - 382 - MixX, e.Y - (175 + MixY + 36 * i)))
                    {// H/LPF
                        MousUpFunCMD = ((i + 8) << 4) | FUNC_XOVER;
                    }
                    else if (FunSetRs.Contains(e.X - 432 - MixX, e.Y - (175 + MixY + 36 * i)))
                    {// EQ
                        MousUpFunCMD = ((i + 8) << 4) | FUNC_EQ;
                    }
                    else if (FunSetRs.Contains(e.X - 479 - MixX, e.Y - (175 + MixY + 36 * i)))
                    {// Delay
                        MousUpFunCMD = ((i + 8) << 4) | FUNC_DELAY;
                    }
                    else if (FunSetRs.Contains(e.X - 525 - MixX, e.Y - (175 + MixY + 36 * i)))
                    {// Gain
                        MousUpFunCMD = ((i + 8) << 4) | FUNC_GAIN;
                    }
                    else if (FunSetRs.Contains(e.X - 574 - MixX, e.Y - (175 + MixY + 36 * i)))
                    {// Limiter
                        MousUpFunCMD = ((i + 8) << 4) | FUNC_LIMITER;
                    }
                }
                // Only SystemLock values 0 and 1 let a click open a form.
                if (pMainForm.SystemLock == 0 || pMainForm.SystemLock == 1)
                {
                    // Equal codes mean the same channel and the same function.
                    if (this.MousDownFunCMD == MousUpFunCMD && e.Button == MouseButtons.Left)
                    {
                        // The low nibble selects the function. The high nibble, (>> 4) & 0x0f,
                        // gives the channel id 0–11 used as the switch case.
                        if ((this.MousDownFunCMD & 0x0f) == FUNC_DELAY)
                        {//Delay
                            switch ((this.MousDownFunCMD >> 4) & (byte)0x0f)
                            {
                                // Each case opens at most one form per channel. If
                                // OpenDelayFormFg[id] is false, it creates the form, sets the
                                // flag, shows it and focuses it; otherwise it only focuses the
                                // form already stored in pMainForm.
                                case 0:
                                    if (pMainForm.OpenDelayFormFg[0] == false)
                                    {
                                        // The form receives the channel id as its second argument,
                                        // here 0 for input A.
                                        pMainForm.InADelayForm = new FormDelay(pMainForm, 0);
                                        pMainForm.OpenDelayFormFg[0] = true;
                                        pMainForm.InADelayForm.Show();
                                        pMainForm.InADelayForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.InADelayForm.Focus();
                                    }
                                    break;
                                case 1:
                                    if (pMainForm.OpenDelayFormFg[1] == false)
                                    {
                                        pMainForm.InBDelayForm = new FormDelay(pMainForm, 1);
                                        pMainForm.OpenDelayFormFg[1] = true;
                                        pMainForm.InBDelayForm.Show();
                                        pMainForm.InBDelayForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.InBDelayForm.Focus();
                                    }
                                    break;
                                case 2:
                                    if (pMainForm.OpenDelayFormFg[2] == false)
                                    {
                                        pMainForm.InCDelayForm = new FormDelay(pMainForm, 2);
                                        pMainForm.OpenDelayFormFg[2] = true;
                                        pMainForm.InCDelayForm.Show();
                                        pMainForm.InCDelayForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.InCDelayForm.Focus();
                                    }
                                    break;
                                case 3:
                                    if (pMainForm.OpenDelayFormFg[3] == false)
                                    {
                                        pMainForm.InDDelayForm = new FormDelay(pMainForm, 3);
                                        pMainForm.OpenDelayFormFg[3] = true;
                                        pMainForm.InDDelayForm.Show();
                                        pMainForm.InDDelayForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.InDDelayForm.Focus();
                                    }
                                    break;
                                // Cases 4–11 are outputs 1–8 and store their forms in
                                // Out1DelayForm..Out8DelayForm.
                                case 4:
                                    if (pMainForm.OpenDelayFormFg[4] == false)
                                    {
                                        pMainForm.Out1DelayForm = new FormDelay(pMainForm, 4);
                                        pMainForm.OpenDelayFormFg[4] = true;
                                        pMainForm.Out1DelayForm.Show();
                                        pMainForm.Out1DelayForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out1DelayForm.Focus();
                                    }
                                    break;
                                case 5:
                                    if (pMainForm.OpenDelayFormFg[5] == false)
                                    {
                                        pMainForm.Out2DelayForm = new FormDelay(pMainForm, 5);
                                        pMainForm.OpenDelayFormFg[5] = true;
                                        pMainForm.Out2DelayForm.Show();
                                        pMainForm.Out2DelayForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out2DelayForm.Focus();
                                    }
                                    break;
                                case 6:
                                    if (pMainForm.OpenDelayFormFg[6] == false)
                                    {
                                        pMainForm.Out3DelayForm = new FormDelay(pMainForm, 6);
                                        pMainForm.OpenDelayFormFg[6] = true;
                                        pMainForm.Out3DelayForm.Show();
                                        pMainForm.Out3DelayForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out3DelayForm.Focus();
                                    }
                                    break;
                                case 7:
                                    if (pMainForm.OpenDelayFormFg[7] == false)
                                    {
                                        pMainForm.Out4DelayForm = new FormDelay(pMainForm, 7);
                                        pMainForm.OpenDelayFormFg[7] = true;
                                        pMainForm.Out4DelayForm.Show();
                                        pMainForm.Out4DelayForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out4DelayForm.Focus();
                                    }
                                    break;
                                case 8:
                                    if (pMainForm.OpenDelayFormFg[8] == false)
                                    {
                                        pMainForm.Out5DelayForm = new FormDelay(pMainForm, 8);
                                        pMainForm.OpenDelayFormFg[8] = true;
                                        pMainForm.Out5DelayForm.Show();
                                        pMainForm.Out5DelayForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out5DelayForm.Focus();
                                    }
                                    break;
                                case 9:
                                    if (pMainForm.OpenDelayFormFg[9] == false)
                                    {
                                        pMainForm.Out6DelayForm = new FormDelay(pMainForm, 9);
                                        pMainForm.OpenDelayFormFg[9] = true;
                                        pMainForm.Out6DelayForm.Show();
                                        pMainForm.Out6DelayForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out6DelayForm.Focus();
                                    }
                                    break;
                                case 10:
                                    if (pMainForm.OpenDelayFormFg[10] == false)
                                    {
                                        pMainForm.Out7DelayForm = new FormDelay(pMainForm, 10);
                                        pMainForm.OpenDelayFormFg[10] = true;
                                        pMainForm.Out7DelayForm.Show();
                                        pMainForm.Out7DelayForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out7DelayForm.Focus();
                                    }
                                    break;
                                case 11:
                                    if (pMainForm.OpenDelayFormFg[11] == false)
                                    {
                                        pMainForm.Out8DelayForm = new FormDelay(pMainForm, 11);
                                        pMainForm.OpenDelayFormFg[11] = true;
                                        pMainForm.Out8DelayForm.Show();
                                        pMainForm.Out8DelayForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out8DelayForm.Focus();
                                    }
                                    break;
                            }
                        }
                        else if ((this.MousDownFunCMD & 0x0f) == FUNC_GAIN)
                        {//Gain
                            // Gain forms follow the same open-or-focus pattern, with
                            // OpenGainFormFg indexed by channel id.
                            switch ((this.MousDownFunCMD >> 4) & (byte)0x0f)
                            {
                                case 0:
                                    if (pMainForm.OpenGainFormFg[0] == false)
                                    {
                                        pMainForm.InAGainForm = new FormGain(pMainForm, 0);
                                        pMainForm.OpenGainFormFg[0] = true;
                                        pMainForm.InAGainForm.Show();
                                        pMainForm.InAGainForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.InAGainForm.Focus();
                                    }
                                    break;
                                case 1:
                                    if (pMainForm.OpenGainFormFg[1] == false)
                                    {
                                        pMainForm.InBGainForm = new FormGain(pMainForm, 1);
                                        pMainForm.OpenGainFormFg[1] = true;
                                        pMainForm.InBGainForm.Show();
                                        pMainForm.InBGainForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.InBGainForm.Focus();
                                    }
                                    break;
                                case 2:
                                    if (pMainForm.OpenGainFormFg[2] == false)
                                    {
                                        pMainForm.InCGainForm = new FormGain(pMainForm, 2);
                                        pMainForm.OpenGainFormFg[2] = true;
                                        pMainForm.InCGainForm.Show();
                                        pMainForm.InCGainForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.InCGainForm.Focus();
                                    }
                                    break;
                                case 3:
                                    if (pMainForm.OpenGainFormFg[3] == false)
                                    {
                                        pMainForm.InDGainForm = new FormGain(pMainForm, 3);
                                        pMainForm.OpenGainFormFg[3] = true;
                                        pMainForm.InDGainForm.Show();
                                        pMainForm.InDGainForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.InDGainForm.Focus();
                                    }
                                    break;
                                // Outputs use Out1GainForm..Out8GainForm, with a flag index equal
                                // to the id.
                                case 4:
                                    if (pMainForm.OpenGainFormFg[4] == false)
                                    {
                                        pMainForm.Out1GainForm = new FormGain(pMainForm, 4);
                                        pMainForm.OpenGainFormFg[4] = true;
                                        pMainForm.Out1GainForm.Show();
                                        pMainForm.Out1GainForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out1GainForm.Focus();
                                    }
                                    break;
                                case 5:
                                    if (pMainForm.OpenGainFormFg[5] == false)
                                    {
                                        pMainForm.Out2GainForm = new FormGain(pMainForm, 5);
                                        pMainForm.OpenGainFormFg[5] = true;
                                        pMainForm.Out2GainForm.Show();
                                        pMainForm.Out2GainForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out2GainForm.Focus();
                                    }
                                    break;
                                case 6:
                                    if (pMainForm.OpenGainFormFg[6] == false)
                                    {
                                        pMainForm.Out3GainForm = new FormGain(pMainForm, 6);
                                        pMainForm.OpenGainFormFg[6] = true;
                                        pMainForm.Out3GainForm.Show();
                                        pMainForm.Out3GainForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out3GainForm.Focus();
                                    }
                                    break;
                                case 7:
                                    if (pMainForm.OpenGainFormFg[7] == false)
                                    {
                                        pMainForm.Out4GainForm = new FormGain(pMainForm, 7);
                                        pMainForm.OpenGainFormFg[7] = true;
                                        pMainForm.Out4GainForm.Show();
                                        pMainForm.Out4GainForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out4GainForm.Focus();
                                    }
                                    break;
                                case 8:
                                    if (pMainForm.OpenGainFormFg[8] == false)
                                    {
                                        pMainForm.Out5GainForm = new FormGain(pMainForm, 8);
                                        pMainForm.OpenGainFormFg[8] = true;
                                        pMainForm.Out5GainForm.Show();
                                        pMainForm.Out5GainForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out5GainForm.Focus();
                                    }
                                    break;
                                case 9:
                                    if (pMainForm.OpenGainFormFg[9] == false)
                                    {
                                        pMainForm.Out6GainForm = new FormGain(pMainForm, 9);
                                        pMainForm.OpenGainFormFg[9] = true;
                                        pMainForm.Out6GainForm.Show();
                                        pMainForm.Out6GainForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out6GainForm.Focus();
                                    }
                                    break;
                                case 10:
                                    if (pMainForm.OpenGainFormFg[10] == false)
                                    {
                                        pMainForm.Out7GainForm = new FormGain(pMainForm, 10);
                                        pMainForm.OpenGainFormFg[10] = true;
                                        pMainForm.Out7GainForm.Show();
                                        pMainForm.Out7GainForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out7GainForm.Focus();
                                    }
                                    break;
                                case 11:
                                    if (pMainForm.OpenGainFormFg[11] == false)
                                    {
                                        pMainForm.Out8GainForm = new FormGain(pMainForm, 11);
                                        pMainForm.OpenGainFormFg[11] = true;
                                        pMainForm.Out8GainForm.Show();
                                        pMainForm.Out8GainForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out8GainForm.Focus();
                                    }
                                    break;
                            }
                        }
                        else if ((this.MousDownFunCMD & 0x0f) == FUNC_EQ)
                        {//EQ
                            // EQ forms are tracked in OpenPEQFg, indexed by channel id.
                            switch ((this.MousDownFunCMD >> 4) & (byte)0x0f)
                            {
                                case 0:
                                    if (pMainForm.OpenPEQFg[0] == false)
                                    {
                                        // Inputs pass 9 as the third argument and outputs pass 8,
                                        // matching the PEQ9 icon drawn for inputs and the PEQ8
                                        // icon drawn for outputs.
                                        pMainForm.V2_InAPEQForm = new FormEQ(pMainForm, 0, 9);
                                        pMainForm.OpenPEQFg[0] = true;
                                        pMainForm.V2_InAPEQForm.Show();
                                        pMainForm.V2_InAPEQForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.V2_InAPEQForm.Focus();
                                    }
                                    break;
                                case 1:
                                    if (pMainForm.OpenPEQFg[1] == false)
                                    {
                                        pMainForm.V2_InBPEQForm = new FormEQ(pMainForm, 1, 9);
                                        pMainForm.OpenPEQFg[1] = true;
                                        pMainForm.V2_InBPEQForm.Show();
                                        pMainForm.V2_InBPEQForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.V2_InBPEQForm.Focus();
                                    }
                                    break;
                                case 2:
                                    if (pMainForm.OpenPEQFg[2] == false)
                                    {
                                        pMainForm.V2_InCPEQForm = new FormEQ(pMainForm, 2, 9);
                                        pMainForm.OpenPEQFg[2] = true;
                                        pMainForm.V2_InCPEQForm.Show();
                                        pMainForm.V2_InCPEQForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.V2_InCPEQForm.Focus();
                                    }
                                    break;
                                case 3:
                                    if (pMainForm.OpenPEQFg[3] == false)
                                    {
                                        pMainForm.V2_InDPEQForm = new FormEQ(pMainForm, 3, 9);
                                        pMainForm.OpenPEQFg[3] = true;
                                        pMainForm.V2_InDPEQForm.Show();
                                        pMainForm.V2_InDPEQForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.V2_InDPEQForm.Focus();
                                    }
                                    break;
                                case 4:
                                    if (pMainForm.OpenPEQFg[4] == false)
                                    {
                                        // Output 1's EQ form, created with channel id 4 and third
                                        // argument 8.
                                        pMainForm.V2_Out1PEQForm = new FormEQ(pMainForm, 4, 8);
                                        pMainForm.OpenPEQFg[4] = true;
                                        pMainForm.V2_Out1PEQForm.Show();
                                        pMainForm.V2_Out1PEQForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.V2_Out1PEQForm.Focus();
                                    }
                                    break;
                                case 5:
                                    if (pMainForm.OpenPEQFg[5] == false)
                                    {
                                        pMainForm.V2_Out2PEQForm = new FormEQ(pMainForm, 5, 8);
                                        pMainForm.OpenPEQFg[5] = true;
                                        pMainForm.V2_Out2PEQForm.Show();
                                        pMainForm.V2_Out2PEQForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.V2_Out2PEQForm.Focus();
                                    }
                                    break;
                                case 6:
                                    if (pMainForm.OpenPEQFg[6] == false)
                                    {
                                        pMainForm.V2_Out3PEQForm = new FormEQ(pMainForm, 6, 8);
                                        pMainForm.OpenPEQFg[6] = true;
                                        pMainForm.V2_Out3PEQForm.Show();
                                        pMainForm.V2_Out3PEQForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.V2_Out3PEQForm.Focus();
                                    }
                                    break;
                                case 7:
                                    if (pMainForm.OpenPEQFg[7] == false)
                                    {
                                        pMainForm.V2_Out4PEQForm = new FormEQ(pMainForm, 7, 8);
                                        pMainForm.OpenPEQFg[7] = true;
                                        pMainForm.V2_Out4PEQForm.Show();
                                        pMainForm.V2_Out4PEQForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.V2_Out4PEQForm.Focus();
                                    }
                                    break;
                                case 8:
                                    if (pMainForm.OpenPEQFg[8] == false)
                                    {
                                        pMainForm.V2_Out5PEQForm = new FormEQ(pMainForm, 8, 8);
                                        pMainForm.OpenPEQFg[8] = true;
                                        pMainForm.V2_Out5PEQForm.Show();
                                        pMainForm.V2_Out5PEQForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.V2_Out5PEQForm.Focus();
                                    }
                                    break;
                                case 9:
                                    if (pMainForm.OpenPEQFg[9] == false)
                                    {
                                        pMainForm.V2_Out6PEQForm = new FormEQ(pMainForm, 9, 8);
                                        pMainForm.OpenPEQFg[9] = true;
                                        pMainForm.V2_Out6PEQForm.Show();
                                        pMainForm.V2_Out6PEQForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.V2_Out6PEQForm.Focus();
                                    }
                                    break;
                                case 10:
                                    if (pMainForm.OpenPEQFg[10] == false)
                                    {
                                        pMainForm.V2_Out7PEQForm = new FormEQ(pMainForm, 10, 8);
                                        pMainForm.OpenPEQFg[10] = true;
                                        pMainForm.V2_Out7PEQForm.Show();
                                        pMainForm.V2_Out7PEQForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.V2_Out7PEQForm.Focus();
                                    }
                                    break;
                                case 11:
                                    if (pMainForm.OpenPEQFg[11] == false)
                                    {
                                        pMainForm.V2_Out8PEQForm = new FormEQ(pMainForm, 11, 8);
                                        pMainForm.OpenPEQFg[11] = true;
                                        pMainForm.V2_Out8PEQForm.Show();
                                        pMainForm.V2_Out8PEQForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.V2_Out8PEQForm.Focus();
                                    }
                                    break;
                            }
                        }
                        else if ((this.MousDownFunCMD & 0x0f) == FUNC_XOVER)
                        {//H/LPF
                            // Crossover icons exist only on outputs, so only ids 4–11 have cases;
                            // OpenXoverFg is indexed by output number, which is id - 4.
                            switch ((this.MousDownFunCMD >> 4) & (byte)0x0f)
                            {
                                case 4:
                                    if (pMainForm.OpenXoverFg[0] == false)
                                    {
                                        // The form still receives the channel id 4, not the output
                                        // index 0.
                                        pMainForm.Out1XoverForm = new FormXover(pMainForm, 4);
                                        pMainForm.OpenXoverFg[0] = true;
                                        pMainForm.Out1XoverForm.Show();
                                        pMainForm.Out1XoverForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out1XoverForm.Focus();
                                    }
                                    break;
                                case 5:
                                    if (pMainForm.OpenXoverFg[1] == false)
                                    {
                                        pMainForm.Out2XoverForm = new FormXover(pMainForm, 5);
                                        pMainForm.OpenXoverFg[1] = true;
                                        pMainForm.Out2XoverForm.Show();
                                        pMainForm.Out2XoverForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out2XoverForm.Focus();
                                    }
                                    break;
                                case 6:
                                    if (pMainForm.OpenXoverFg[2] == false)
                                    {
                                        pMainForm.Out3XoverForm = new FormXover(pMainForm, 6);
                                        pMainForm.OpenXoverFg[2] = true;
                                        pMainForm.Out3XoverForm.Show();
                                        pMainForm.Out3XoverForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out3XoverForm.Focus();
                                    }
                                    break;
                                case 7:
                                    if (pMainForm.OpenXoverFg[3] == false)
                                    {
                                        pMainForm.Out4XoverForm = new FormXover(pMainForm, 7);
                                        pMainForm.OpenXoverFg[3] = true;
                                        pMainForm.Out4XoverForm.Show();
                                        pMainForm.Out4XoverForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out4XoverForm.Focus();
                                    }
                                    break;
                                case 8:
                                    if (pMainForm.OpenXoverFg[4] == false)
                                    {
                                        pMainForm.Out5XoverForm = new FormXover(pMainForm, 8);
                                        pMainForm.OpenXoverFg[4] = true;
                                        pMainForm.Out5XoverForm.Show();
                                        pMainForm.Out5XoverForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out5XoverForm.Focus();
                                    }
                                    break;
                                case 9:
                                    if (pMainForm.OpenXoverFg[5] == false)
                                    {
                                        pMainForm.Out6XoverForm = new FormXover(pMainForm, 9);
                                        pMainForm.OpenXoverFg[5] = true;
                                        pMainForm.Out6XoverForm.Show();
                                        pMainForm.Out6XoverForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out6XoverForm.Focus();
                                    }
                                    break;
                                case 10:
                                    if (pMainForm.OpenXoverFg[6] == false)
                                    {
                                        pMainForm.Out7XoverForm = new FormXover(pMainForm, 10);
                                        pMainForm.OpenXoverFg[6] = true;
                                        pMainForm.Out7XoverForm.Show();
                                        pMainForm.Out7XoverForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out7XoverForm.Focus();
                                    }
                                    break;
                                case 11:
                                    if (pMainForm.OpenXoverFg[7] == false)
                                    {
                                        pMainForm.Out8XoverForm = new FormXover(pMainForm, 11);
                                        pMainForm.OpenXoverFg[7] = true;
                                        pMainForm.Out8XoverForm.Show();
                                        pMainForm.Out8XoverForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out8XoverForm.Focus();
                                    }
                                    break;
                            }
                        }
                        else if ((this.MousDownFunCMD & 0x0f) == FUNC_LIMITER)
                        {//Limiter
                            // Limiter: same layout as the crossover switch, with OpenLimiterFg
                            // indexed by id - 4.
                            switch ((this.MousDownFunCMD >> 4) & (byte)0x0f)
                            {
                                case 4:
                                    if (pMainForm.OpenLimiterFg[0] == false)
                                    {
                                        // FormLimiter receives the channel id, as FormXover does.
                                        pMainForm.Out1LimiterForm = new FormLimiter(pMainForm, 4);
                                        pMainForm.OpenLimiterFg[0] = true;
                                        pMainForm.Out1LimiterForm.Show();
                                        pMainForm.Out1LimiterForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out1LimiterForm.Focus();
                                    }
                                    break;
                                case 5:
                                    if (pMainForm.OpenLimiterFg[1] == false)
                                    {
                                        pMainForm.Out2LimiterForm = new FormLimiter(pMainForm, 5);
                                        pMainForm.OpenLimiterFg[1] = true;
                                        pMainForm.Out2LimiterForm.Show();
                                        pMainForm.Out2LimiterForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out2LimiterForm.Focus();
                                    }
                                    break;
                                case 6:
                                    if (pMainForm.OpenLimiterFg[2] == false)
                                    {
                                        pMainForm.Out3LimiterForm = new FormLimiter(pMainForm, 6);
                                        pMainForm.OpenLimiterFg[2] = true;
                                        pMainForm.Out3LimiterForm.Show();
                                        pMainForm.Out3LimiterForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out3LimiterForm.Focus();
                                    }
                                    break;
                                case 7:
                                    if (pMainForm.OpenLimiterFg[3] == false)
                                    {
                                        pMainForm.Out4LimiterForm = new FormLimiter(pMainForm, 7);
                                        pMainForm.OpenLimiterFg[3] = true;
                                        pMainForm.Out4LimiterForm.Show();
                                        pMainForm.Out4LimiterForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out4LimiterForm.Focus();
                                    }
                                    break;
                                case 8:
                                    if (pMainForm.OpenLimiterFg[4] == false)
                                    {
                                        pMainForm.Out5LimiterForm = new FormLimiter(pMainForm, 8);
                                        pMainForm.OpenLimiterFg[4] = true;
                                        pMainForm.Out5LimiterForm.Show();
                                        pMainForm.Out5LimiterForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out5LimiterForm.Focus();
                                    }
                                    break;
                                case 9:
                                    if (pMainForm.OpenLimiterFg[5] == false)
                                    {
                                        pMainForm.Out6LimiterForm = new FormLimiter(pMainForm, 9);
                                        pMainForm.OpenLimiterFg[5] = true;
                                        pMainForm.Out6LimiterForm.Show();
                                        pMainForm.Out6LimiterForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out6LimiterForm.Focus();
                                    }
                                    break;
                                case 10:
                                    if (pMainForm.OpenLimiterFg[6] == false)
                                    {
                                        pMainForm.Out7LimiterForm = new FormLimiter(pMainForm, 10);
                                        pMainForm.OpenLimiterFg[6] = true;
                                        pMainForm.Out7LimiterForm.Show();
                                        pMainForm.Out7LimiterForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out7LimiterForm.Focus();
                                    }
                                    break;
                                case 11:
                                    if (pMainForm.OpenLimiterFg[7] == false)
                                    {
                                        pMainForm.Out8LimiterForm = new FormLimiter(pMainForm, 11);
                                        pMainForm.OpenLimiterFg[7] = true;
                                        pMainForm.Out8LimiterForm.Show();
                                        pMainForm.Out8LimiterForm.Focus();
                                    }
                                    else
                                    {
                                        pMainForm.Out8LimiterForm.Focus();
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            // Always cleared, so a later release without a fresh press in the picture box cannot
            // reuse an old code.
            this.MousDownFunCMD = 0;
        }

        /// <summary>
        /// Starts a route drag when the left button presses a node. It records the press and resets
        /// the drag target to 12. If SystemLock is 0 or 1 and a node is hit, it makes that node the
        /// only highlighted one, selects its existing routes through ReSetRotInNode or
        /// ReSetRotOutNode, stores it in RotSetNode and turns on RotDrawLine. Any press also arms
        /// RotpbMouseRDown for the right-click menu.
        /// </summary>
        private void pb_ShowRot_MouseDown(object sender, MouseEventArgs e)
        {
            // Asks for focus on pb_ShowRot; the KeyDown handler attached in the constructor only
            // receives keys while pb_ShowRot has focus.
            pb_ShowRot.Focus();

            // A second left press while the first is still down is ignored.
            if (this.RotpbMouseLDown == false && e.Button == MouseButtons.Left)
            {
                this.RotpbMouseLDown = true;
                this.RotDrawPoin = new PointF(e.X, e.Y);
                this.RotSetTrgNode = 12;
                if (pMainForm.SystemLock == 0 || pMainForm.SystemLock == 1)
                {
                    if (RotAPoit.Contains(e.X, e.Y))
                    {
                        // All twelve node colours go back to 0 before the pressed node is set to
                        // 1.
                        for (this.TempClearRotNoteC = 0; this.TempClearRotNoteC < 12; this.TempClearRotNoteC++)
                            this.MixerPointS[this.TempClearRotNoteC] = 0;
                        this.MixerPointS[0] = 1;
                        // Cleared before ReSetRotInNode, which sets it back to true only if input
                        // A has a route. After the press, it therefore tells whether the pressed
                        // node had routes.
                        this.RotSetNodeCfg = false;
                        this.ReSetRotInNode(0);
                        this.RotSetNode = 0;
                        Graphics gx = Graphics.FromImage(MixerImage);
                        this.MixerDraw(gx);
                        pb_ShowRot.Image = this.MixerImage;
                        gx.Dispose();
                        // Drag mode on: MouseMove now draws a line from this node, and MouseUp may
                        // add a route.
                        this.RotDrawLine = true;
                    }
                    else if (RotBPoit.Contains(e.X, e.Y))
                    {
                        for (this.TempClearRotNoteC = 0; this.TempClearRotNoteC < 12; this.TempClearRotNoteC++)
                            this.MixerPointS[this.TempClearRotNoteC] = 0;
                        this.MixerPointS[1] = 1;
                        this.RotSetNodeCfg = false;
                        this.ReSetRotInNode(1);
                        this.RotSetNode = 1;
                        Graphics gx = Graphics.FromImage(MixerImage);
                        this.MixerDraw(gx);
                        pb_ShowRot.Image = this.MixerImage;
                        gx.Dispose();
                        this.RotDrawLine = true;
                    }
                    else if (RotCPoit.Contains(e.X, e.Y))
                    {
                        for (this.TempClearRotNoteC = 0; this.TempClearRotNoteC < 12; this.TempClearRotNoteC++)
                            this.MixerPointS[this.TempClearRotNoteC] = 0;
                        this.MixerPointS[2] = 1;
                        this.RotSetNodeCfg = false;
                        this.ReSetRotInNode(2);
                        this.RotSetNode = 2;
                        Graphics gx = Graphics.FromImage(MixerImage);
                        this.MixerDraw(gx);
                        pb_ShowRot.Image = this.MixerImage;
                        gx.Dispose();
                        this.RotDrawLine = true;
                    }
                    else if (RotDPoit.Contains(e.X, e.Y))
                    {
                        for (this.TempClearRotNoteC = 0; this.TempClearRotNoteC < 12; this.TempClearRotNoteC++)
                            this.MixerPointS[this.TempClearRotNoteC] = 0;
                        this.MixerPointS[3] = 1;
                        this.RotSetNodeCfg = false;
                        this.ReSetRotInNode(3);
                        this.RotSetNode = 3;
                        Graphics gx = Graphics.FromImage(MixerImage);
                        this.MixerDraw(gx);
                        pb_ShowRot.Image = this.MixerImage;
                        gx.Dispose();
                        this.RotDrawLine = true;
                    }
                    else if (Rot1Poit.Contains(e.X, e.Y))
                    {
                        // Output node presses call ReSetRotOutNode with the output index 0–7 but
                        // store RotSetNode as the id 4–11.
                        for (this.TempClearRotNoteC = 0; this.TempClearRotNoteC < 12; this.TempClearRotNoteC++)
                            this.MixerPointS[this.TempClearRotNoteC] = 0;
                        this.MixerPointS[4] = 1;
                        this.RotSetNodeCfg = false;
                        this.ReSetRotOutNode(0);
                        this.RotSetNode = 4;
                        Graphics gx = Graphics.FromImage(MixerImage);
                        this.MixerDraw(gx);
                        pb_ShowRot.Image = this.MixerImage;
                        gx.Dispose();
                        this.RotDrawLine = true;
                    }
                    else if (Rot2Poit.Contains(e.X, e.Y))
                    {
                        for (this.TempClearRotNoteC = 0; this.TempClearRotNoteC < 12; this.TempClearRotNoteC++)
                            this.MixerPointS[this.TempClearRotNoteC] = 0;
                        this.MixerPointS[5] = 1;
                        this.RotSetNodeCfg = false;
                        this.ReSetRotOutNode(1);
                        this.RotSetNode = 5;
                        Graphics gx = Graphics.FromImage(MixerImage);
                        this.MixerDraw(gx);
                        pb_ShowRot.Image = this.MixerImage;
                        gx.Dispose();
                        this.RotDrawLine = true;
                    }
                    else if (Rot3Poit.Contains(e.X, e.Y))
                    {
                        for (this.TempClearRotNoteC = 0; this.TempClearRotNoteC < 12; this.TempClearRotNoteC++)
                            this.MixerPointS[this.TempClearRotNoteC] = 0;
                        this.MixerPointS[6] = 1;
                        this.RotSetNodeCfg = false;
                        this.ReSetRotOutNode(2);
                        this.RotSetNode = 6;
                        Graphics gx = Graphics.FromImage(MixerImage);
                        this.MixerDraw(gx);
                        pb_ShowRot.Image = this.MixerImage;
                        gx.Dispose();
                        this.RotDrawLine = true;
                    }
                    else if (Rot4Poit.Contains(e.X, e.Y))
                    {
                        for (this.TempClearRotNoteC = 0; this.TempClearRotNoteC < 12; this.TempClearRotNoteC++)
                            this.MixerPointS[this.TempClearRotNoteC] = 0;
                        this.MixerPointS[7] = 1;
                        this.RotSetNodeCfg = false;
                        this.ReSetRotOutNode(3);
                        this.RotSetNode = 7;
                        Graphics gx = Graphics.FromImage(MixerImage);
                        this.MixerDraw(gx);
                        pb_ShowRot.Image = this.MixerImage;
                        gx.Dispose();
                        this.RotDrawLine = true;
                    }
                    else if (Rot5Poit.Contains(e.X, e.Y))
                    {
                        for (this.TempClearRotNoteC = 0; this.TempClearRotNoteC < 12; this.TempClearRotNoteC++)
                            this.MixerPointS[this.TempClearRotNoteC] = 0;
                        this.MixerPointS[8] = 1;
                        this.RotSetNodeCfg = false;
                        this.ReSetRotOutNode(4);
                        this.RotSetNode = 8;
                        Graphics gx = Graphics.FromImage(MixerImage);
                        this.MixerDraw(gx);
                        pb_ShowRot.Image = this.MixerImage;
                        gx.Dispose();
                        this.RotDrawLine = true;
                    }
                    else if (Rot6Poit.Contains(e.X, e.Y))
                    {
                        for (this.TempClearRotNoteC = 0; this.TempClearRotNoteC < 12; this.TempClearRotNoteC++)
                            this.MixerPointS[this.TempClearRotNoteC] = 0;
                        this.MixerPointS[9] = 1;
                        this.RotSetNodeCfg = false;
                        this.ReSetRotOutNode(5);
                        this.RotSetNode = 9;
                        Graphics gx = Graphics.FromImage(MixerImage);
                        this.MixerDraw(gx);
                        pb_ShowRot.Image = this.MixerImage;
                        gx.Dispose();
                        this.RotDrawLine = true;
                    }
                    else if (Rot7Poit.Contains(e.X, e.Y))
                    {
                        for (this.TempClearRotNoteC = 0; this.TempClearRotNoteC < 12; this.TempClearRotNoteC++)
                            this.MixerPointS[this.TempClearRotNoteC] = 0;
                        this.MixerPointS[10] = 1;
                        this.RotSetNodeCfg = false;
                        this.ReSetRotOutNode(6);
                        this.RotSetNode = 10;
                        Graphics gx = Graphics.FromImage(MixerImage);
                        this.MixerDraw(gx);
                        pb_ShowRot.Image = this.MixerImage;
                        gx.Dispose();
                        this.RotDrawLine = true;
                    }
                    else if (Rot8Poit.Contains(e.X, e.Y))
                    {
                        for (this.TempClearRotNoteC = 0; this.TempClearRotNoteC < 12; this.TempClearRotNoteC++)
                            this.MixerPointS[this.TempClearRotNoteC] = 0;
                        this.MixerPointS[11] = 1;
                        this.RotSetNodeCfg = false;
                        this.ReSetRotOutNode(7);
                        this.RotSetNode = 11;
                        Graphics gx = Graphics.FromImage(MixerImage);
                        this.MixerDraw(gx);
                        pb_ShowRot.Image = this.MixerImage;
                        gx.Dispose();
                        this.RotDrawLine = true;
                    }
                    else
                    {
                        // A press on empty space highlights no node and starts no drag, but
                        // RotSetNode keeps its earlier value.
                        for (this.TempClearRotNoteC = 0; this.TempClearRotNoteC < 12; this.TempClearRotNoteC++)
                            this.MixerPointS[this.TempClearRotNoteC] = 0;
                        this.RotDrawLine = false;
                    }
                }
                else
                {
                    // Locked: handled the same as a miss, so nothing can be dragged.
                    for (this.TempClearRotNoteC = 0; this.TempClearRotNoteC < 12; this.TempClearRotNoteC++)
                        this.MixerPointS[this.TempClearRotNoteC] = 0;
                    this.RotDrawLine = false;
                }
            }
            // Set on any button press, not only the right one; the right release checks it and
            // clears it.
            if (this.RotpbMouseRDown == false)
            {
                this.RotpbMouseRDown = true;
            }
        }

        /// <summary>
        /// While a drag from a node is in progress, finds the node under the cursor on the opposite
        /// side, recolours the nodes, and draws an orange rubber-band line from the source node's
        /// line end to the cursor on top of a fresh MixerDraw. Nodes on the same side are not
        /// tested, so an input can only be dropped on an output and an output only on an input.
        /// </summary>
        private void pb_ShowRot_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.RotDrawLine == true && this.RotpbMouseLDown == true)
            {
                // The source is an input (0–3), so only output nodes are targets, stored as 4–11.
                if (this.RotSetNode < 4)
                {
                    if (Rot1Poit.Contains(e.X, e.Y))
                    {
                        this.RotSetTrgNode = 4;
                        // UpdateRotNode paints the source 1 and the target 2. A target of 12
                        // leaves every other node at 0.
                        this.UpdateRotNode(0);
                    }
                    else if (Rot2Poit.Contains(e.X, e.Y))
                    {
                        this.RotSetTrgNode = 5;
                        this.UpdateRotNode(0);
                    }
                    else if (Rot3Poit.Contains(e.X, e.Y))
                    {
                        this.RotSetTrgNode = 6;
                        this.UpdateRotNode(0);
                    }
                    else if (Rot4Poit.Contains(e.X, e.Y))
                    {
                        this.RotSetTrgNode = 7;
                        this.UpdateRotNode(0);
                    }
                    else if (Rot5Poit.Contains(e.X, e.Y))
                    {
                        this.RotSetTrgNode = 8;
                        this.UpdateRotNode(0);
                    }
                    else if (Rot6Poit.Contains(e.X, e.Y))
                    {
                        this.RotSetTrgNode = 9;
                        this.UpdateRotNode(0);
                    }
                    else if (Rot7Poit.Contains(e.X, e.Y))
                    {
                        this.RotSetTrgNode = 10;
                        this.UpdateRotNode(0);
                    }
                    else if (Rot8Poit.Contains(e.X, e.Y))
                    {
                        this.RotSetTrgNode = 11;
                        this.UpdateRotNode(0);
                    }
                    else
                    {
                        // Cursor over no output: 12 means no target, so MouseUp adds nothing.
                        this.RotSetTrgNode = 12;
                        this.UpdateRotNode(0);
                    }
                    // The full matrix is redrawn first, so the previous rubber-band line
                    // disappears.
                    Graphics gx = Graphics.FromImage(MixerImage);
                    this.MixerDraw(gx);
                    // The line starts at the input's line end, for example (12, 161) for input C.
                    gx.DrawLine(new Pen(Color.DarkOrange, 2), MixerDrwLineInpX, this.MixerDrwLineInpY[(int)this.RotSetNode],
                         e.X, e.Y);
                    pb_ShowRot.Image = this.MixerImage;
                    gx.Dispose();
                }
                else if (this.RotSetNode < 12)
                {
                    // The source is an output (4–11), so only input nodes are targets, stored as
                    // 0–3.
                    if (RotAPoit.Contains(e.X, e.Y))
                    {
                        this.RotSetTrgNode = 0;
                        this.UpdateRotNode(0);
                    }
                    else if (RotBPoit.Contains(e.X, e.Y))
                    {
                        this.RotSetTrgNode = 1;
                        this.UpdateRotNode(0);
                    }
                    else if (RotCPoit.Contains(e.X, e.Y))
                    {
                        this.RotSetTrgNode = 2;
                        this.UpdateRotNode(0);
                    }
                    else if (RotDPoit.Contains(e.X, e.Y))
                    {
                        this.RotSetTrgNode = 3;
                        this.UpdateRotNode(0);
                    }
                    else
                    {
                        this.RotSetTrgNode = 12;
                        this.UpdateRotNode(0);
                    }
                    Graphics gx = Graphics.FromImage(MixerImage);
                    this.MixerDraw(gx);
                    // The line starts at the output's line end, found with RotSetNode - 4; for
                    // example, output 5 starts at (102, 164).
                    gx.DrawLine(new Pen(Color.DarkOrange, 2), MixerDrwLineOpX, this.MixerDrwLineOpY[this.RotSetNode - 4],
                         e.X, e.Y);
                    pb_ShowRot.Image = this.MixerImage;
                    gx.Dispose();
                }
            }
        }

        /// <summary>
        /// Finishes a left drag or click, then handles the right-button menu. After a drag, it sets
        /// one bit in RotMixerData when the target is on the other side, marks that route selected,
        /// and rebuilds MixerData from the bytes. After a press that hit no node, it treats the
        /// release point as a click on a route: the first existing route whose thin path contains
        /// the point becomes the only selected line, and a miss clears the selection.
        /// </summary>
        private void pb_ShowRot_MouseUp(object sender, MouseEventArgs e)
        {
            int i, j;
            if (this.RotpbMouseLDown == true && e.Button == MouseButtons.Left)
            {
                this.RotpbMouseLDown = false;

                // RotDrawLine still holds the result of the last press; it stays set after this
                // release until the next press.
                if (this.RotDrawLine == true)
                {
                    if (this.RotSetNode < 4)
                    {
                        // The target must be an output, id 4–11.
                        if (this.RotSetTrgNode < 12 && this.RotSetTrgNode > 3)
                        {
                            // Sets the input's bit in the target output's byte. For example, input
                            // B (1) dropped on output 3 (id 6) ORs 0x02 into RotMixerData[2]. An
                            // existing route is left unchanged.
                            pMainForm.RotMixerData[this.RotSetTrgNode - 4] = (byte)
                                (pMainForm.RotMixerData[this.RotSetTrgNode - 4] | (1 << this.RotSetNode));
                            this.MixerLineS[this.RotSetNode, this.RotSetTrgNode - 4] = true;
                            // Sends the whole-matrix update value 11, even though only one output
                            // changed.
                            pMainForm.UpdateDeviceRot(11);
                        }
                    }
                    else if (this.RotSetNode < 12)
                    {
                        // The source is an output, so the target must be an input 0–3, and the bit
                        // goes into the source output's byte.
                        if (this.RotSetTrgNode < 4)
                        {
                            pMainForm.RotMixerData[this.RotSetNode - 4] = (byte)
                                (pMainForm.RotMixerData[this.RotSetNode - 4] | (1 << this.RotSetTrgNode));
                            this.MixerLineS[this.RotSetTrgNode, this.RotSetNode - 4] = true;
                            pMainForm.UpdateDeviceRot(11);
                        }
                    }
                    // Rebuilds MixerData from all eight bytes, so it reflects the new route as
                    // well as routes that already existed.
                    for (i = 0; i < 8; i++)
                    {
                        for (j = 0; j < 4; j++)
                        {
                            if (((pMainForm.RotMixerData[i] >> j) & 0x01) == 1) this.MixerData[j, i] = true;
                            else this.MixerData[j, i] = false;
                        }
                    }

                }
                else if (LineA_1Path.IsVisible(e.X, e.Y) && this.MixerData[0, 0] == true)
                {
                    // The click hit route A→1, so every other line is deselected and this one
                    // alone is selected, ready for Delete. Paths are tested in the order A→1
                    // through D→8, and a path counts only if its route exists, so lines that are
                    // not drawn cannot be selected.
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[0, 0] = true;
                }
                else if (LineA_2Path.IsVisible(e.X, e.Y) && this.MixerData[0, 1] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[0, 1] = true;
                }
                else if (LineA_3Path.IsVisible(e.X, e.Y) && this.MixerData[0, 2] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[0, 2] = true;
                }
                else if (LineA_4Path.IsVisible(e.X, e.Y) && this.MixerData[0, 3] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[0, 3] = true;
                }
                else if (LineA_5Path.IsVisible(e.X, e.Y) && this.MixerData[0, 4] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[0, 4] = true;
                }
                else if (LineA_6Path.IsVisible(e.X, e.Y) && this.MixerData[0, 5] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[0, 5] = true;
                }
                else if (LineA_7Path.IsVisible(e.X, e.Y) && this.MixerData[0, 6] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[0, 6] = true;
                }
                else if (LineA_8Path.IsVisible(e.X, e.Y) && this.MixerData[0, 7] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[0, 7] = true;
                }
                else if (LineB_1Path.IsVisible(e.X, e.Y) && this.MixerData[1, 0] == true)
                {
                    // Input B's routes are tested next, in output order, with the same
                    // single-selection rule.
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[1, 0] = true;
                }
                else if (LineB_2Path.IsVisible(e.X, e.Y) && this.MixerData[1, 1] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[1, 1] = true;
                }
                else if (LineB_3Path.IsVisible(e.X, e.Y) && this.MixerData[1, 2] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[1, 2] = true;
                }
                else if (LineB_4Path.IsVisible(e.X, e.Y) && this.MixerData[1, 3] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[1, 3] = true;
                }
                else if (LineB_5Path.IsVisible(e.X, e.Y) && this.MixerData[1, 4] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[1, 4] = true;
                }
                else if (LineB_6Path.IsVisible(e.X, e.Y) && this.MixerData[1, 5] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[1, 5] = true;
                }
                else if (LineB_7Path.IsVisible(e.X, e.Y) && this.MixerData[1, 6] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[1, 6] = true;
                }
                else if (LineB_8Path.IsVisible(e.X, e.Y) && this.MixerData[1, 7] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[1, 7] = true;
                }
                else if (LineC_1Path.IsVisible(e.X, e.Y) && this.MixerData[2, 0] == true)
                {
                    // Input C's routes follow.
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[2, 0] = true;
                }
                else if (LineC_2Path.IsVisible(e.X, e.Y) && this.MixerData[2, 1] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[2, 1] = true;
                }
                else if (LineC_3Path.IsVisible(e.X, e.Y) && this.MixerData[2, 2] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[2, 2] = true;
                }
                else if (LineC_4Path.IsVisible(e.X, e.Y) && this.MixerData[2, 3] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[2, 3] = true;
                }
                else if (LineC_5Path.IsVisible(e.X, e.Y) && this.MixerData[2, 4] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[2, 4] = true;
                }
                else if (LineC_6Path.IsVisible(e.X, e.Y) && this.MixerData[2, 5] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[2, 5] = true;
                }
                else if (LineC_7Path.IsVisible(e.X, e.Y) && this.MixerData[2, 6] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[2, 6] = true;
                }
                else if (LineC_8Path.IsVisible(e.X, e.Y) && this.MixerData[2, 7] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[2, 7] = true;
                }
                else if (LineD_1Path.IsVisible(e.X, e.Y) && this.MixerData[3, 0] == true)
                {
                    // Input D's routes come last.
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[3, 0] = true;
                }
                else if (LineD_2Path.IsVisible(e.X, e.Y) && this.MixerData[3, 1] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[3, 1] = true;
                }
                else if (LineD_3Path.IsVisible(e.X, e.Y) && this.MixerData[3, 2] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[3, 2] = true;
                }
                else if (LineD_4Path.IsVisible(e.X, e.Y) && this.MixerData[3, 3] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[3, 3] = true;
                }
                else if (LineD_5Path.IsVisible(e.X, e.Y) && this.MixerData[3, 4] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[3, 4] = true;
                }
                else if (LineD_6Path.IsVisible(e.X, e.Y) && this.MixerData[3, 5] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[3, 5] = true;
                }
                else if (LineD_7Path.IsVisible(e.X, e.Y) && this.MixerData[3, 6] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[3, 6] = true;
                }
                else if (LineD_8Path.IsVisible(e.X, e.Y) && this.MixerData[3, 7] == true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    this.MixerLineS[3, 7] = true;
                }
                else
                {
                    // The release hit no existing route, so the selection is cleared.
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 8; j++)
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                }
                // The matrix is redrawn for every left release, whichever branch ran.
                Graphics gx = Graphics.FromImage(MixerImage);
                this.MixerDraw(gx);
                pb_ShowRot.Image = this.MixerImage;
                gx.Dispose();
            }
            // Right release after a press: chooses which routing menu to show, but only when
            // SystemLock is 0 or 1.
            if (this.RotpbMouseRDown == true && e.Button == MouseButtons.Right)
            {
                this.RotpbMouseRDown = false;
                if (pMainForm.SystemLock == 0 || pMainForm.SystemLock == 1)
                {
                    // RotSetNode 12 means no node has been pressed yet, so only the general menu
                    // is offered.
                    if (this.RotSetNode < 12)
                    {
                        // The Delete Route menu appears only when the release is on the node
                        // chosen by the last left press and RotSetNodeCfg is true. A right press
                        // does not change RotSetNode, so right-clicking a different node brings up
                        // the general menu.
                        if (this.RotSetNode == 0 && RotAPoit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if (this.RotSetNode == 1 && RotBPoit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if (this.RotSetNode == 2 && RotCPoit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if (this.RotSetNode == 3 && RotDPoit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if (this.RotSetNode == 4 && Rot1Poit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if (this.RotSetNode == 5 && Rot2Poit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if (this.RotSetNode == 6 && Rot3Poit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if (this.RotSetNode == 7 && Rot4Poit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if (this.RotSetNode == 8 && Rot5Poit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if (this.RotSetNode == 9 && Rot6Poit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if (this.RotSetNode == 10 && Rot7Poit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else if (this.RotSetNode == 11 && Rot8Poit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
                        {
                            RotMrNSMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                        else
                        {
                            // Any other point: the general menu with Clear Matrix, Route All and
                            // Route 1-1,2-2,etc.
                            RotMrMenu.Show(this.pb_ShowRot, e.X, e.Y);
                        }
                    }
                    else
                    {
                        RotMrMenu.Show(this.pb_ShowRot, e.X, e.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Attached to the control's own mouse events; these handlers do nothing.
        /// </summary>
        private void UC48ConPal_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void UC48ConPal_MouseUp(object sender, MouseEventArgs e)
        {
        }
        #endregion

        #region UC48主界面刷新
        /// <summary>
        /// Repaints the function panel. It repaints the twelve mute buttons, draws the panels,
        /// channel lines, function icons and bypass marks into ConPalBg, and then shows ConPalBg in
        /// CP_pictureBox. Icon positions here must match the hit boxes in CP_pictureBox_MouseDown
        /// and CP_pictureBox_MouseUp.
        /// </summary>
        private void GetConPalBg()
        {
            // X 0 and Y 17 are the same offsets as MixX and MixY in the mouse handlers.
            int X = 0;
            int Y = 18 - 1;

            // The mute buttons are repainted first, so their colours follow the current ChMuteFlag
            // values.
            InAMuted_BT.Refresh();
            InBMuted_BT.Refresh();
            InCMuted_BT.Refresh();
            InDMuted_BT.Refresh();

            Out1Muted_BT.Refresh();
            Out2Muted_BT.Refresh();
            Out3Muted_BT.Refresh();
            Out4Muted_BT.Refresh();
            Out5Muted_BT.Refresh();
            Out6Muted_BT.Refresh();
            Out7Muted_BT.Refresh();
            Out8Muted_BT.Refresh();


            Graphics gx = Graphics.FromImage(ConPalBg);
            // Clearing to Beige wipes the previous frame, and everything is drawn fresh on each
            // call.
            gx.Clear(Color.Beige);
            // Grey panels with black borders: the input panel from (15, 113) and the output panel
            // from (380, 39).
            gx.FillRectangle(Brushes.DarkGray, 15 + X, 96 + Y, 242, 154);
            gx.DrawRectangle(Pens.Black, 15 + X, 96 + Y, 242, 154);
            gx.FillRectangle(Brushes.DarkGray, 380 + X, 22 + Y, 332, 305);
            gx.DrawRectangle(Pens.Black, 380 + X, 22 + Y, 332, 305);

            // Input lines A–D run at y 127, 162, 198 and 234, each with a white dot at x 107 on
            // its left end.
            gx.DrawLine(this.InALinePen, 112 + X, 110 + Y, 263 + X, 110 + Y);
            gx.FillEllipse(Brushes.White, 107 + X, 106 + Y, 8, 8);
            gx.DrawLine(this.InBLinePen, 112 + X, 145 + Y, 263 + X, 145 + Y);
            gx.FillEllipse(Brushes.White, 107 + X, 141 + Y, 8, 8);
            gx.DrawLine(this.InCLinePen, 112 + X, 181 + Y, 263 + X, 181 + Y);
            gx.FillEllipse(Brushes.White, 107 + X, 177 + Y, 8, 8);
            gx.DrawLine(this.InDLinePen, 112 + X, 217 + Y, 263 + X, 217 + Y);
            gx.FillEllipse(Brushes.White, 107 + X, 213 + Y, 8, 8);
            // Each pass draws input row i and output rows i and i + 4, with rows spaced 36 pixels
            // apart.
            for (int i = 0; i < 4; i++)
            {
                // Icons are drawn at 28×22, one pixel inside a 29×23 border; the border rectangles
                // are the boxes the mouse handlers hit-test.
                gx.DrawImage(pMainForm.Img_Delay_BT, 133 + X, 99 + Y + 36 * i, 28, 22);
                gx.DrawRectangle(Pens.Black, 132 + X, 98 + Y + 36 * i, 29, 23);
                gx.DrawImage(pMainForm.Img_Gain_BT, 178 + X, 99 + Y + 36 * i, 28, 22);
                gx.DrawRectangle(Pens.Black, 177 + X, 98 + Y + 36 * i, 29, 23);
                gx.DrawImage(pMainForm.Img_PEQ9_BT, 227 + X, 99 + Y + 36 * i, 28, 22);
                gx.DrawRectangle(Pens.Black, 226 + X, 98 + Y + 36 * i, 29, 23);
                // A zero EQ enable flag draws Img_Bypass below the EQ icon. EQFiltrEn is indexed
                // by channel id, so inputs use i.
                if (pMainForm.EQFiltrEn[i] == 0)
                {
                    gx.DrawImage(pMainForm.Img_Bypass, 226 + X, 122 + Y + 36 * i, 14, 11);
                }

                // Output line for output i + 1 at y 53 + 36·i, with a white dot at its right end.
                gx.DrawLine(this.OutLinePen, 376 + X, 36 + Y + 36 * i, 622 + X, 36 + Y + 36 * i);
                gx.FillEllipse(Brushes.White, 620 + X, 32 + Y + 36 * i, 8, 8);
                gx.DrawImage(pMainForm.Img_hpflpf_BT, 383 + X, 25 + Y + 36 * i, 28, 22);
                gx.DrawRectangle(Pens.Black, 382 + X, 24 + Y + 36 * i, 29, 23);
                gx.DrawImage(pMainForm.Img_PEQ8_BT, 433 + X, 25 + Y + 36 * i, 28, 22);
                gx.DrawRectangle(Pens.Black, 432 + X, 24 + Y + 36 * i, 29, 23);
                gx.DrawImage(pMainForm.Img_Delay_BT, 480 + X, 25 + Y + 36 * i, 28, 22);
                gx.DrawRectangle(Pens.Black, 479 + X, 24 + Y + 36 * i, 29, 23);
                gx.DrawImage(pMainForm.Img_Gain_BT, 526 + X, 25 + Y + 36 * i, 28, 22);
                gx.DrawRectangle(Pens.Black, 525 + X, 24 + Y + 36 * i, 29, 23);
                gx.DrawImage(pMainForm.Img_Limiter_BT, 575 + X, 25 + Y + 36 * i, 28, 22);
                gx.DrawRectangle(Pens.Black, 574 + X, 24 + Y + 36 * i, 29, 23);
                // Outputs 1–4 read EQFiltrEn at ids 4–7 but read Limstatus at output index i.
                if (pMainForm.EQFiltrEn[i + 4] == 0)
                {
                    gx.DrawImage(pMainForm.Img_Bypass, 432 + X, 48 + Y + 36 * i, 14, 11);
                }
                if (pMainForm.Limstatus[i] == 0)
                {
                    gx.DrawImage(pMainForm.Img_Bypass, 574 + X, 48 + Y + 36 * i, 14, 11);
                }

                // Outputs 5–8 sit 149 pixels lower, so output 5's icon borders start at y 190.
                gx.DrawLine(this.OutLinePen, 376 + X, 36 + Y + 36 * i + 149, 622, 36 + Y + 36 * i + 149);
                gx.FillEllipse(Brushes.White, 620 + X, 32 + Y + 36 * i + 149, 8, 8);
                gx.DrawImage(pMainForm.Img_hpflpf_BT, 383 + X, 25 + Y + 36 * i + 149, 28, 22);
                gx.DrawRectangle(Pens.Black, 382 + X, 24 + Y + 36 * i + 149, 29, 23);
                gx.DrawImage(pMainForm.Img_PEQ8_BT, 433 + X, 25 + Y + 36 * i + 149, 28, 22);
                gx.DrawRectangle(Pens.Black, 432 + X, 24 + Y + 36 * i + 149, 29, 23);
                gx.DrawImage(pMainForm.Img_Delay_BT, 480 + X, 25 + Y + 36 * i + 149, 28, 22);
                gx.DrawRectangle(Pens.Black, 479 + X, 24 + Y + 36 * i + 149, 29, 23);
                gx.DrawImage(pMainForm.Img_Gain_BT, 526 + X, 25 + Y + 36 * i + 149, 28, 22);
                gx.DrawRectangle(Pens.Black, 525 + X, 24 + Y + 36 * i + 149, 29, 23);
                // Outputs 5–8 read EQFiltrEn at ids 8–11.
                if (pMainForm.EQFiltrEn[i + 8] == 0)
                {
                    gx.DrawImage(pMainForm.Img_Bypass, 432 + X, 48 + Y + 36 * i + 149, 14, 11);
                }
                // Outputs 5–8 read Limstatus at index i + 4.
                if (pMainForm.Limstatus[i + 4] == 0)
                {
                    gx.DrawImage(pMainForm.Img_Bypass, 574 + X, 48 + Y + 36 * i + 149, 14, 11);
                }
                gx.DrawImage(pMainForm.Img_Limiter_BT, 575 + X, 25 + Y + 36 * i + 149, 28, 22);
                gx.DrawRectangle(Pens.Black, 574 + X, 24 + Y + 36 * i + 149, 29, 23);
            }
            gx.Dispose();

            // Draws the bitmap straight onto the picture box once, and also sets it as Image so
            // later repaints keep it.
            gx = CP_pictureBox.CreateGraphics();
            gx.DrawImage(ConPalBg, 0, 0, ConPalBg.Width, ConPalBg.Height);
            gx.Dispose();
            CP_pictureBox.Image = ConPalBg;

        }
        #endregion 

        /// <summary>
        /// Builds the fixed geometry for the matrix: twelve 11×11 node squares and thirty-two
        /// closed hit-test paths. It must run once before MixerDraw or any pb_ShowRot handler;
        /// calling it again would add a second figure to each path.
        /// </summary>
        private void InitMixerRes()
        {
            // Input nodes sit at x 1, 36 pixels apart starting at y 84. Their centres (y + 5) are
            // the values in MixerDrwLineInpY.
            RotAPoit = new Rectangle(1, 84, 11, 11);
            RotBPoit = new Rectangle(1, 120, 11, 11);
            RotCPoit = new Rectangle(1, 156, 11, 11);
            RotDPoit = new Rectangle(1, 192, 11, 11);

            // Output nodes sit at x 102. Outputs 5–8 start 41 pixels, not 36, below output 4, and
            // MixerDrwLineOpY follows the same gap.
            Rot1Poit = new Rectangle(102, 10, 11, 11);
            Rot2Poit = new Rectangle(102, 46, 11, 11);
            Rot3Poit = new Rectangle(102, 82, 11, 11);
            Rot4Poit = new Rectangle(102, 118, 11, 11);
            Rot5Poit = new Rectangle(102, 159, 11, 11);
            Rot6Poit = new Rectangle(102, 195, 11, 11);
            Rot7Poit = new Rectangle(102, 231, 11, 11);
            Rot8Poit = new Rectangle(102, 267, 11, 11);
            

            // AddLines followed by CloseFigure turns each 4-point array into a closed thin shape
            // that IsVisible can test.
            LineA_1Path.AddLines(LineA_1Poin); LineA_1Path.CloseFigure();
            LineA_2Path.AddLines(LineA_2Poin); LineA_2Path.CloseFigure();
            LineA_3Path.AddLines(LineA_3Poin); LineA_3Path.CloseFigure();
            LineA_4Path.AddLines(LineA_4Poin); LineA_4Path.CloseFigure();
            LineA_5Path.AddLines(LineA_5Poin); LineA_5Path.CloseFigure();
            LineA_6Path.AddLines(LineA_6Poin); LineA_6Path.CloseFigure();
            LineA_7Path.AddLines(LineA_7Poin); LineA_7Path.CloseFigure();
            LineA_8Path.AddLines(LineA_8Poin); LineA_8Path.CloseFigure();

            LineB_1Path.AddLines(LineB_1Poin); LineB_1Path.CloseFigure();
            LineB_2Path.AddLines(LineB_2Poin); LineB_2Path.CloseFigure();
            LineB_3Path.AddLines(LineB_3Poin); LineB_3Path.CloseFigure();
            LineB_4Path.AddLines(LineB_4Poin); LineB_4Path.CloseFigure();
            LineB_5Path.AddLines(LineB_5Poin); LineB_5Path.CloseFigure();
            LineB_6Path.AddLines(LineB_6Poin); LineB_6Path.CloseFigure();
            LineB_7Path.AddLines(LineB_7Poin); LineB_7Path.CloseFigure();
            LineB_8Path.AddLines(LineB_8Poin); LineB_8Path.CloseFigure();

            LineC_1Path.AddLines(LineC_1Poin); LineC_1Path.CloseFigure();
            LineC_2Path.AddLines(LineC_2Poin); LineC_2Path.CloseFigure();
            LineC_3Path.AddLines(LineC_3Poin); LineC_3Path.CloseFigure();
            LineC_4Path.AddLines(LineC_4Poin); LineC_4Path.CloseFigure();
            LineC_5Path.AddLines(LineC_5Poin); LineC_5Path.CloseFigure();
            LineC_6Path.AddLines(LineC_6Poin); LineC_6Path.CloseFigure();
            LineC_7Path.AddLines(LineC_7Poin); LineC_7Path.CloseFigure();
            LineC_8Path.AddLines(LineC_8Poin); LineC_8Path.CloseFigure();

            LineD_1Path.AddLines(LineD_1Poin); LineD_1Path.CloseFigure();
            LineD_2Path.AddLines(LineD_2Poin); LineD_2Path.CloseFigure();
            LineD_3Path.AddLines(LineD_3Poin); LineD_3Path.CloseFigure();
            LineD_4Path.AddLines(LineD_4Poin); LineD_4Path.CloseFigure();
            LineD_5Path.AddLines(LineD_5Poin); LineD_5Path.CloseFigure();
            LineD_6Path.AddLines(LineD_6Poin); LineD_6Path.CloseFigure();
            LineD_7Path.AddLines(LineD_7Poin); LineD_7Path.CloseFigure();
            LineD_8Path.AddLines(LineD_8Poin); LineD_8Path.CloseFigure();
        }
        /// <summary>
        /// Decodes RotMixerData into MixerData: bit j of byte i means input j feeds output i + 1.
        /// For example, RotMixerData[2] = 0x05 sets MixerData[0, 2] and MixerData[2, 2], so A and C
        /// feed output 3. Bits 4–7 are ignored.
        /// </summary>
        private void LoadSourMixeData()
        {
            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (((pMainForm.RotMixerData[i] >> j) & 0x01) == 1)
                        MixerData[j, i] = true;
                    else
                        MixerData[j, i] = false;
                }
            }
        }
        /// <summary>
        /// Repaints the whole matrix into g: a line for every existing route first, then the twelve
        /// nodes on top, so lines never cover the nodes.
        /// </summary>
        private void MixerDraw(Graphics g) // 绘制混音区
        {
            // Anti-aliasing smooths the diagonal route lines.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(Color.Beige);
            //-- 先绘制混音区的连线
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if (MixerData[i, j])
                    {
                        // Unselected routes get a 1-pixel line in the input's colour (A Firebrick,
                        // B Green, C Blue, D Black). Selected routes get a 2-pixel DarkOrange
                        // line.
                        if (i == 0)
                        {
                            if (!MixerLineS[i, j])
                            {
                                g.DrawLine(new Pen(Color.FromArgb(178, 34, 34), 1), MixerDrwLineInpX, this.MixerDrwLineInpY[0],
                                    MixerDrwLineOpX, this.MixerDrwLineOpY[j]);
                            }
                            else
                            {
                                g.DrawLine(new Pen(Color.DarkOrange, 2), MixerDrwLineInpX, this.MixerDrwLineInpY[0],
                                    MixerDrwLineOpX, this.MixerDrwLineOpY[j]);
                            }
                        }
                        else if (i == 1)
                        {
                            if (!MixerLineS[i, j])
                            {
                                g.DrawLine(new Pen(Color.FromArgb(0, 128, 0), 1), MixerDrwLineInpX, this.MixerDrwLineInpY[1],
                                    MixerDrwLineOpX, this.MixerDrwLineOpY[j]);
                            }
                            else
                            {
                                g.DrawLine(new Pen(Color.DarkOrange, 2), MixerDrwLineInpX, this.MixerDrwLineInpY[1],
                                    MixerDrwLineOpX, this.MixerDrwLineOpY[j]);
                            }
                        }
                        else if (i == 2)
                        {
                            if (!MixerLineS[i, j])
                            {
                                g.DrawLine(new Pen(Color.FromArgb(0, 0, 255), 1), MixerDrwLineInpX, this.MixerDrwLineInpY[2],
                                    MixerDrwLineOpX, this.MixerDrwLineOpY[j]);
                            }
                            else
                            {
                                g.DrawLine(new Pen(Color.DarkOrange, 2), MixerDrwLineInpX, this.MixerDrwLineInpY[2],
                                    MixerDrwLineOpX, this.MixerDrwLineOpY[j]);
                            }
                        }
                        else if (i == 3)
                        {
                            if (!MixerLineS[i, j])
                            {
                                g.DrawLine(new Pen(Color.FromArgb(0, 0, 0), 1), MixerDrwLineInpX, this.MixerDrwLineInpY[3],
                                    MixerDrwLineOpX, this.MixerDrwLineOpY[j]);
                            }
                            else
                            {
                                g.DrawLine(new Pen(Color.DarkOrange, 2), MixerDrwLineInpX, this.MixerDrwLineInpY[3],
                                    MixerDrwLineOpX, this.MixerDrwLineOpY[j]);
                            }
                        }
                    }
                }
            }
            //-- 再绘制混音区的节点
            // 4x8
            g.FillRectangle(br_RotNote[MixerPointS[0]], RotAPoit);
            // MixerPointS values choose the fill: 0 gives DarkGray, 1 DarkOrange and 2 White.
            g.FillRectangle(br_RotNote[MixerPointS[1]], RotBPoit);
            g.FillRectangle(br_RotNote[MixerPointS[2]], RotCPoit);
            g.FillRectangle(br_RotNote[MixerPointS[3]], RotDPoit);

            g.FillRectangle(br_RotNote[MixerPointS[4]], Rot1Poit);
            g.FillRectangle(br_RotNote[MixerPointS[5]], Rot2Poit);
            g.FillRectangle(br_RotNote[MixerPointS[6]], Rot3Poit);
            g.FillRectangle(br_RotNote[MixerPointS[7]], Rot4Poit);
            g.FillRectangle(br_RotNote[MixerPointS[8]], Rot5Poit);
            g.FillRectangle(br_RotNote[MixerPointS[9]], Rot6Poit);
            g.FillRectangle(br_RotNote[MixerPointS[10]], Rot7Poit);
            g.FillRectangle(br_RotNote[MixerPointS[11]], Rot8Poit);
            // A black outline is drawn around each node after all the fills.
            g.DrawRectangle(Pens.Black, RotAPoit);
            g.DrawRectangle(Pens.Black, RotBPoit);
            g.DrawRectangle(Pens.Black, RotCPoit);
            g.DrawRectangle(Pens.Black, RotDPoit);

            g.DrawRectangle(Pens.Black, Rot1Poit);
            g.DrawRectangle(Pens.Black, Rot2Poit);
            g.DrawRectangle(Pens.Black, Rot3Poit);
            g.DrawRectangle(Pens.Black, Rot4Poit);
            g.DrawRectangle(Pens.Black, Rot5Poit);
            g.DrawRectangle(Pens.Black, Rot6Poit);
            g.DrawRectangle(Pens.Black, Rot7Poit);
            g.DrawRectangle(Pens.Black, Rot8Poit);

        }
        /// <summary>
        /// Repaints the meters bitmap and the twelve single LEDs from pMainForm.V2_LedampVal. Ids
        /// 0–3 are the inputs and 4–11 the outputs; entries 12–15 hold a second value for each
        /// input, used by the single LED and the top meter segment. Segments are darkened by
        /// drawing Img_Led_mk over the base image Img_Led_424.
        /// </summary>
        public void RefreshLed()
        {
            // Starts from the full base image on every call, so the marks from the last call are
            // overwritten.
            Graphics gx = Graphics.FromImage(Img_Meters);
            gx.DrawImage(pMainForm.Img_Led_424, 0, 0, 699, 146);

            //update [A-D]InpChn_CP_SingLED.MeterAmpVal
            this.InA_CP_SingLED.MeterAmpVal = Math.Max(pMainForm.V2_LedampVal[0], pMainForm.V2_LedampVal[12]);
            this.InB_CP_SingLED.MeterAmpVal = Math.Max(pMainForm.V2_LedampVal[1], pMainForm.V2_LedampVal[13]);
            this.InC_CP_SingLED.MeterAmpVal = Math.Max(pMainForm.V2_LedampVal[2], pMainForm.V2_LedampVal[14]);
            this.InD_CP_SingLED.MeterAmpVal = Math.Max(pMainForm.V2_LedampVal[3], pMainForm.V2_LedampVal[15]);

            //update [Out-1-8]_CP_SingLED.MeterAmpVal
            this.Out1_CP_SingLED.MeterAmpVal = pMainForm.V2_LedampVal[4];
            this.Out2_CP_SingLED.MeterAmpVal = pMainForm.V2_LedampVal[5];
            this.Out3_CP_SingLED.MeterAmpVal = pMainForm.V2_LedampVal[6];
            this.Out4_CP_SingLED.MeterAmpVal = pMainForm.V2_LedampVal[7];
            this.Out5_CP_SingLED.MeterAmpVal = pMainForm.V2_LedampVal[8];
            this.Out6_CP_SingLED.MeterAmpVal = pMainForm.V2_LedampVal[9];
            this.Out7_CP_SingLED.MeterAmpVal = pMainForm.V2_LedampVal[10];
            this.Out8_CP_SingLED.MeterAmpVal = pMainForm.V2_LedampVal[11];
            for (int i = 0; i < 4; i++)
            {//-- input channels metert   4ch

                // The top segment is covered when either input value is 1 or less, so it lights
                // only when both values are above 1.
                if ((pMainForm.V2_LedampVal[i] <= 1) ||
                    (pMainForm.V2_LedampVal[12 + i] <= 1))
                {
                    gx.DrawImage(pMainForm.Img_Led_mk, 14 + i * 39, 15, 8, 10);
                }
                // Level = 20·log10(amp) + 20. For example, amp 0.1 gives 0 and amp 0.01 gives -20.
                // Only V2_LedampVal[i] feeds this level, not entry 12 + i.
                float TempMaxMeVal = (float)(20 * Math.Log10((double)(pMainForm.V2_LedampVal[i])) + 20);
                // The level is floored at -90. Amp 0 gives negative infinity from Log10, which
                // becomes -90 and covers every segment.
                TempMaxMeVal = (TempMaxMeVal < (-90)) ? (-90) : TempMaxMeVal;

                // The upper three segments have thresholds 12, 6 and 0 and are covered when the
                // level is below them. At level 0, the 12 and 6 segments are covered and the 0
                // segment stays lit.
                for (int j = 0; j < 3; j++)
                    if (TempMaxMeVal < 12 - j * 6) gx.DrawImage(pMainForm.Img_Led_mk, 14 + i * 39, 28 + j * 13, 8, 10);
                // The lower six segments have thresholds -6 to -36. At level -20, the -6, -12 and
                // -18 segments are covered and the -24, -30 and -36 segments stay lit.
                for (int j = 0; j < 6; j++)
                    if (TempMaxMeVal < -6 - j * 6) gx.DrawImage(pMainForm.Img_Led_mk, 14 + i * 39, 66 + j * 13, 8, 10);
            }
            // Outputs follow the same rules, placed 39 pixels apart from x 383, and use
            // V2_LedampVal[i + 4] only.
            for (int i = 0; i < 8; i++)
            {//-- output channels metert   8ch
                if (pMainForm.V2_LedampVal[i + 4] <= 1)
                {
                    gx.DrawImage(pMainForm.Img_Led_mk, 383 + i * 39, 15, 8, 10);
                }
                float TempMaxMeVal = (float)(20 * Math.Log10((double)(pMainForm.V2_LedampVal[i + 4])) + 20);
                TempMaxMeVal = (TempMaxMeVal < (-90)) ? (-90) : TempMaxMeVal;
                for (int j = 0; j < 3; j++)
                    if (TempMaxMeVal < 12 - j * 6) gx.DrawImage(pMainForm.Img_Led_mk, 383 + i * 39, 28 + j * 13, 8, 10);
                for (int j = 0; j < 6; j++)
                    if (TempMaxMeVal < -6 - j * 6) gx.DrawImage(pMainForm.Img_Led_mk, 383 + i * 39, 66 + j * 13, 8, 10);
            }
            gx.Dispose();
            // Assigns the bitmap again so Meters_PB shows the new marks.
            Meters_PB.Image = Img_Meters;
        }
        /// <summary>
        /// Selects every existing route from input SetNo and deselects all other lines.
        /// RotSetNodeCfg becomes true if input SetNo has at least one route; otherwise it keeps the
        /// value the caller set.
        /// </summary>
        private void ReSetRotInNode(byte SetNo)
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if (this.MixerData[i, j])
                    {
                        if (i == SetNo)
                        {
                            this.MixerLineS[i, j] = true;
                            this.RotSetNodeCfg = true;
                        }
                        else
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    else
                    {
                        this.MixerLineS[i, j] = false;
                    }
                }
            }
        }
        /// <summary>
        /// Same as ReSetRotInNode, for output index SetNo (0–7), selecting column SetNo instead of
        /// a row.
        /// </summary>
        private void ReSetRotOutNode(byte SetNo)
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if (this.MixerData[i, j])
                    {
                        if (j == SetNo)
                        {
                            this.MixerLineS[i, j] = true;
                            this.RotSetNodeCfg = true;
                        }
                        else
                        {
                            this.MixerLineS[i, j] = false;
                        }
                    }
                    else
                    {
                        this.MixerLineS[i, j] = false;
                    }
                }
            }
        }
        /// <summary>
        /// Routes every input to every output: each byte becomes 0x0f, one update is sent with 11,
        /// MixerData is rebuilt, and all selections are cleared.
        /// </summary>
        private void Route_All_Click(object sender, EventArgs e)
        {

            int k, i, j;
            for (i = 0; i < 8; i++)
            {
                // 0x0f sets bits 0–3 (A–D) and clears bits 4–7.
                pMainForm.RotMixerData[i] = 0x0f;
            }
            pMainForm.UpdateDeviceRot(11);
            // Rebuilds MixerData from the bytes and deselects every line, as Route_etc_Click does.
            for (k = 0; k < 8; k++)
            {
                for (j = 0; j < 4; j++)
                {
                    if (((pMainForm.RotMixerData[k] >> j) & 0x01) == 1) this.MixerData[j, k] = true;
                    else this.MixerData[j, k] = false;

                    this.MixerLineS[j, k] = false;
                }
            }
            Graphics gx = Graphics.FromImage(MixerImage);
            this.MixerDraw(gx);
            pb_ShowRot.Image = this.MixerImage;
            gx.Dispose();
        }
        /// <summary>
        /// Adds A to 1, B to 2, C to 3 and D to 4 on top of the existing routes; outputs 5-8 are
        /// not touched. The update is sent with 11.
        /// </summary>
        private void Route_etc_Click(object sender, EventArgs e)
        {
            int k, i, j;
            for (i = 0; i < 4; i++)
            {
                // ORs bit i into byte i: byte 0 gains 0x01 (A) and byte 3 gains 0x08 (D).
                pMainForm.RotMixerData[i] = (byte)(pMainForm.RotMixerData[i] | (1 << i));
            }
            pMainForm.UpdateDeviceRot(11);
            // Rebuilds MixerData from all eight bytes, so routes kept from before still show.
            for (k = 0; k < 8; k++)
            {
                for (j = 0; j < 4; j++)
                {
                    if (((pMainForm.RotMixerData[k] >> j) & 0x01) == 1) this.MixerData[j, k] = true;
                    else this.MixerData[j, k] = false;

                    this.MixerLineS[j, k] = false;
                }
            }
            Graphics gx = Graphics.FromImage(MixerImage);
            this.MixerDraw(gx);
            pb_ShowRot.Image = this.MixerImage;
            gx.Dispose();
        }
        /// <summary>
        /// Relabels the menus and mute buttons for pMainForm.LangFg; the CHINESE branch sets
        /// Chinese texts for the same items. Muted_BT_Paint draws each mute button's Text itself,
        /// so a new label appears on that button's next repaint.
        /// </summary>
        public void SetLang()
        {
            if (pMainForm.LangFg == ENGLISH)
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
            else if (pMainForm.LangFg == CHINESE)
            {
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
        /// <summary>
        /// Repaints only the function panel and leaves the matrix image as it is.
        /// </summary>
        public void UpdateBpUI()
        {
            this.GetConPalBg();
        }
        /// <summary>
        /// Recolours the nodes from RotSetNode and RotSetTrgNode: the source gets 1, the target 2
        /// and the rest 0. If the two are equal, the source colour wins; the value 12 matches no
        /// node.
        /// </summary>
        private void UpdateRotNode(byte ActingDev)
        {
            for (int i = 0; i < 12; i++)
            {
                if (this.RotSetNode == i) this.MixerPointS[i] = 1;
                else if (this.RotSetTrgNode == i) this.MixerPointS[i] = 2;
                else this.MixerPointS[i] = 0;
            }
        }
        /// <summary>
        /// Full refresh: repaints the panel, reloads MixerData from RotMixerData, and redraws the
        /// matrix. Selections in MixerLineS and the node colours are kept.
        /// </summary>
        public void UpdateUI()
        {
            this.GetConPalBg();
            this.LoadSourMixeData();
            Graphics gx = Graphics.FromImage(MixerImage);
            this.MixerDraw(gx);
            gx.Dispose();
            pb_ShowRot.Image = this.MixerImage;
        }
        /// <summary>
        /// Reloads and redraws only the routing matrix, leaving the function panel as it is.
        /// </summary>
        public void UpdatrRotUI()
        {
            this.LoadSourMixeData();
            Graphics gx = Graphics.FromImage(MixerImage);
            this.MixerDraw(gx);
            gx.Dispose();
            pb_ShowRot.Image = this.MixerImage;
        }
    }
}
