/*
 * Draws and drives a DSP control panel with three input strips (A–C), six output strips, a
 * drag-to-connect routing matrix and LED meters, keeping its state on the MainForm passed to the
 * constructor. Drawing goes into cached bitmaps (the panel background, the routing image and the
 * meter image), which are then assigned to the control or to its picture boxes. Clicks on the
 * painted function icons are hit-tested on press and on release, and open or focus a per-channel
 * editor form kept on MainForm. Routing edits and mute toggles write MainForm arrays, chiefly the
 * per-output bit masks in RotMixerData, and then call its UpdateDevice methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace DSP_Software
{
	/// <summary>
	/// Channel numbers are 0–2 for inputs and 4–9 for outputs in the mute flags, editor forms, EQ
	/// flags, meters and copy/paste target. Output-only arrays such as Limstatus, XoverTyp and
	/// OpenXoverFg are indexed by output number minus four, so output 1 maps to index 0.
	/// </summary>
	public class UC36ConPal : UserControl
	{
		private IContainer components;
		/// <summary>
		/// Right-click menu for the routing picture when the pointer is not over a selected node
		/// that already has routes; it offers clear, route-all and one-to-one routing.
		/// </summary>
		private ContextMenuStrip RotMrMenu;
		private ToolStripMenuItem Clear_Matrix;
		private ToolStripMenuItem Route_All;
		private ToolStripMenuItem Route_etc;
		/// <summary>
		/// Right-click menu shown only when the click lands on the currently selected node and that
		/// node has at least one existing route (RotSetNodeCfg). It offers Delete Route for that
		/// node and Clear Matrix.
		/// </summary>
		private ContextMenuStrip RotMrNSMenu;
		private ToolStripMenuItem Delete_Route;
		private ToolStripMenuItem LineClear_Matrix;
		/// <summary>
		/// Small lettered or numbered buttons that record which channel was clicked in NowClickChID
		/// and pop up the copy/paste menu for inputs or outputs.
		/// </summary>
		private Button InAChMenu;
		private Button InBChMenu;
		private Button InCChMenu;
		/// <summary>
		/// Mute buttons are owner-drawn: their Paint handlers repaint the whole face from the mute
		/// flag on MainForm and the hover flag in MoustInBTFg.
		/// </summary>
		private Button InAMuted_BT;
		private Button InBMuted_BT;
		private Button InCMuted_BT;
		private Button Out1Muted_BT;
		private Button Out2Muted_BT;
		private Button Out3Muted_BT;
		private Button Out4Muted_BT;
		private Button Out5Muted_BT;
		private Button Out6Muted_BT;
		private Button Out2ChMenu;
		private Button Out3ChMenu;
		private Button Out4ChMenu;
		private Button Out5ChMenu;
		private Button Out6ChMenu;
		private Button Out1ChMenu;
		/// <summary>
		/// Copy/paste menus for a whole channel's settings; the paste item starts hidden and is
		/// revealed by the first copy.
		/// </summary>
		private ContextMenuStrip InpChMenu;
		private ToolStripMenuItem copyInputChannelToolStripMenuItem;
		private ToolStripMenuItem pasteInputChannelToolStripMenuItem;
		private ContextMenuStrip OutpChMenu;
		private ToolStripMenuItem copyOutputChannelToolStripMenuItem;
		private ToolStripMenuItem pasteOutputChannelToolStripMenuItem;
		/// <summary>
		/// Routing picture, 114x290, the same size as MixerImage, so mouse coordinates from its
		/// events can be tested directly against the node rectangles and line paths.
		/// </summary>
		private PictureBox pb_ShowRot;
		/// <summary>
		/// Meter picture, 699x146, the same size as Img_Meters, which RefreshLed draws into.
		/// </summary>
		private PictureBox Meters_PB;

		/// <summary>
		/// Backdrop for the whole panel, rebuilt by GetConPalBg and set as BackgroundImage; it
		/// holds the strip panels, signal lines, function icons and bypass badges.
		/// </summary>
		Bitmap ConPalBg = new Bitmap(726,387);
		/// <summary>
		/// Hit box for one function icon, fixed at the origin. Callers move the mouse point instead
		/// of the box: a click at (140,110) tested against input A's delay icon at (132,98) becomes
		/// (8,12), which lies inside the 30x24 box.
		/// </summary>
		Rectangle FunSetRs = new Rectangle(0,0,30,24);

		/// <summary>
		/// Node fill colours indexed by MixerPointS values: 0 is an idle node, 1 the node a drag
		/// starts from, 2 the node currently under the cursor as a drop target.
		/// </summary>
		private Brush[] br_RotNote = new Brush[]{	Brushes.DarkGray,
													Brushes.DarkOrange,
													Brushes.White,};

		/// <summary>
		/// Set on a left press in the routing picture and cleared on the left release, so a release
		/// whose press was not seen does nothing.
		/// </summary>
		private bool RotpbMouseLDown = false;
		/// <summary>
		/// Armed on any press in the routing picture, but the right-click branch of the MouseUp
		/// handler also requires the right button on release.
		/// </summary>
		private bool RotpbMouseRDown = false;
		/// <summary>
		/// Input node squares in routing-picture coordinates, filled in by InitMixerRes; used for
		/// press, drag-target and right-click hit tests.
		/// </summary>
		Rectangle RotAPoit;
		Rectangle RotBPoit;
		Rectangle RotCPoit;
		Rectangle RotDPoit;

		/// <summary>
		/// Output node squares along the right edge of the routing picture, also set by
		/// InitMixerRes.
		/// </summary>
		Rectangle Rot1Poit;
		Rectangle Rot2Poit;
		Rectangle Rot3Poit;
		Rectangle Rot4Poit;
		Rectangle Rot5Poit;
		Rectangle Rot6Poit;
		Rectangle Rot7Poit;
		Rectangle Rot8Poit;
		/// <summary>
		/// True only while a left drag started on a node; MouseMove draws the rubber-band line and
		/// MouseUp creates a route only when it is set.
		/// </summary>
		bool RotDrawLine = false;
		/// <summary>
		/// Where the last left press landed in the routing picture.
		/// </summary>
		PointF RotDrawPoin;
		/// <summary>
		/// Set by ReSetRotInNode or ReSetRotOutNode when the selected node already has a route. It
		/// gates the Delete Route menu and the deletion itself, and is cleared after each deletion
		/// or clear.
		/// </summary>
		bool RotSetNodeCfg = false;
		/// <summary>
		/// Selected node number: 0–3 for inputs, 4–11 for outputs, 12 for none. MouseMove and
		/// MouseUp use "below 4" to tell an input source from an output source.
		/// </summary>
		byte RotSetNode = 12;
		/// <summary>
		/// Node under the cursor during a drag, in the same numbering; 12 means the cursor is over
		/// no valid target.
		/// </summary>
		byte RotSetTrgNode = 12;


		/// <summary>
		/// Mirror of the device routing indexed [input, output]: cell [i, j] is bit i of
		/// RotMixerData[j]. Drawing and line hit tests read only this mirror, so it has to be
		/// reloaded after RotMixerData changes.
		/// </summary>
		bool[,] MixerData = new bool[4,8];
		/// <summary>
		/// Lines shown highlighted in orange, in the same [input, output] layout; these are the
		/// lines the Delete key removes.
		/// </summary>
		bool[,] MixerLineS = new bool[4,8];
		/// <summary>
		/// Per-node highlight state in node numbering (0–11), each value 0, 1 or 2 used as an index
		/// into br_RotNote; a value outside 0–2 would throw when drawn.
		/// </summary>
		byte [] MixerPointS = new byte[12];
		/// <summary>
		/// Offscreen image for the routing picture; every redraw clears it and paints it in full,
		/// then assigns it to pb_ShowRot.
		/// </summary>
		Bitmap MixerImage = new Bitmap(114, 290);
		/// <summary>
		/// Line endpoints for routes: inputs start at x 12, outputs end at x 102, and each Y is the
		/// centre of its node square. For example, RotAPoit starts at y 84 with height 11, giving
		/// 89, and Rot1Poit starts at y 10, giving 15.
		/// </summary>
		int MixerDrwLineInpX = 12;
		int[] MixerDrwLineInpY = new int[]{89, 125, 161, 197};
		int MixerDrwLineOpX = 102;
		/// <summary>
		/// Output Y steps by 36 except between the fourth and fifth outputs (123 to 164), matching
		/// the larger gap in the output node squares and in the background rows.
		/// </summary>
		int[] MixerDrwLineOpY = new int[]{15, 51, 87, 123, 164, 200, 236, 272};


		/// <summary>
		/// Background signal-line pens, 3 px wide. The input colours match the thin route colours
		/// used in MixerDraw (Firebrick is 178,34,34; Green is 0,128,0).
		/// </summary>
		Pen InALinePen = new Pen(Color.Firebrick,3);
		Pen InBLinePen = new Pen(Color.Green,3);
		Pen InCLinePen = new Pen(Color.Blue,3);
		Pen OutLinePen = new Pen(Color.Black,3);

		/// <summary>
		/// Click regions for each input-to-output line, filled by InitMixerRes from the matching
		/// point arrays; MouseUp tests them with IsVisible to select a line when no drag is in
		/// progress.
		/// </summary>
		GraphicsPath LineA_1Path = new GraphicsPath();
		GraphicsPath LineA_2Path = new GraphicsPath();
		GraphicsPath LineA_3Path = new GraphicsPath();
		GraphicsPath LineA_4Path = new GraphicsPath();
		GraphicsPath LineA_5Path = new GraphicsPath();
		GraphicsPath LineA_6Path = new GraphicsPath();
		GraphicsPath LineA_7Path = new GraphicsPath();
		GraphicsPath LineA_8Path = new GraphicsPath();

		GraphicsPath LineB_1Path = new GraphicsPath();
		GraphicsPath LineB_2Path = new GraphicsPath();
		GraphicsPath LineB_3Path = new GraphicsPath();
		GraphicsPath LineB_4Path = new GraphicsPath();
		GraphicsPath LineB_5Path = new GraphicsPath();
		GraphicsPath LineB_6Path = new GraphicsPath();
		GraphicsPath LineB_7Path = new GraphicsPath();
		GraphicsPath LineB_8Path = new GraphicsPath();

		GraphicsPath LineC_1Path = new GraphicsPath();
		GraphicsPath LineC_2Path = new GraphicsPath();
		GraphicsPath LineC_3Path = new GraphicsPath();
		GraphicsPath LineC_4Path = new GraphicsPath();
		GraphicsPath LineC_5Path = new GraphicsPath();
		GraphicsPath LineC_6Path = new GraphicsPath();
		GraphicsPath LineC_7Path = new GraphicsPath();
		GraphicsPath LineC_8Path = new GraphicsPath();

		GraphicsPath LineD_1Path = new GraphicsPath();
		GraphicsPath LineD_2Path = new GraphicsPath();
		GraphicsPath LineD_3Path = new GraphicsPath();
		GraphicsPath LineD_4Path = new GraphicsPath();
		GraphicsPath LineD_5Path = new GraphicsPath();
		GraphicsPath LineD_6Path = new GraphicsPath();
		GraphicsPath LineD_7Path = new GraphicsPath();
		GraphicsPath LineD_8Path = new GraphicsPath();

		/// <summary>
		/// Thin quadrilateral around the line from input A to output 1: it runs from y 88–90 at x
		/// 12 to y 14–16 at x 102, straddling the drawn line from (12,89) to (102,15) so that a
		/// click within about a pixel of it hits.
		/// </summary>
		Point[] LineA_1Poin = new Point[]
		{
			new Point(12, 88),
			new Point(102, 14),
			new Point(102, 16),
			new Point(12, 90),
		};
		Point[] LineA_2Poin = new Point[]
		{
			new Point(12, 88),
			new Point(102, 50),
			new Point(102, 52),
			new Point(12, 90),
		};
		Point[] LineA_3Poin = new Point[]
		{
			new Point(12, 88),
			new Point(102, 86),
			new Point(102, 88),
			new Point(12, 90),
		};
		Point[] LineA_4Poin = new Point[]
		{
			new Point(12, 88),
			new Point(102, 122),
			new Point(102, 124),
			new Point(12, 90),
		};
		Point[] LineA_5Poin = new Point[]
		{
			new Point(12, 88),
			new Point(102, 163),
			new Point(102, 165),
			new Point(12, 90),
		};
		Point[] LineA_6Poin = new Point[]
		{
			new Point(12, 88),
			new Point(102, 199),
			new Point(102, 201),
			new Point(12, 90),
		};
		Point[] LineA_7Poin = new Point[]
		{
			new Point(12, 88),
			new Point(102, 235),
			new Point(102, 237),
			new Point(12, 90),
		};
		Point[] LineA_8Poin = new Point[]
		{
			new Point(12, 88),
			new Point(102, 271),
			new Point(102, 273),
			new Point(12, 90),
		};

		/// <summary>
		/// Input B regions follow the same pattern, straddling y 125 at the input end and each
		/// output's Y at the output end.
		/// </summary>
		Point[] LineB_1Poin = new Point[]
		{
			new Point(12, 124),
			new Point(102, 14),
			new Point(102, 16),
			new Point(12, 126),
		};
		Point[] LineB_2Poin = new Point[]
		{
			new Point(12, 124),
			new Point(102, 50),
			new Point(102, 52),
			new Point(12, 126),
		};
		Point[] LineB_3Poin = new Point[]
		{
			new Point(12, 124),
			new Point(102, 86),
			new Point(102, 88),
			new Point(12, 126),
		};
		Point[] LineB_4Poin = new Point[]
		{
			new Point(12, 124),
			new Point(102, 122),
			new Point(102, 124),
			new Point(12, 126),
		};
		Point[] LineB_5Poin = new Point[]
		{
			new Point(12, 124),
			new Point(102, 163),
			new Point(102, 165),
			new Point(12, 126),
		};
		Point[] LineB_6Poin = new Point[]
		{
			new Point(12, 124),
			new Point(102, 199),
			new Point(102, 201),
			new Point(12, 126),
		};
		Point[] LineB_7Poin = new Point[]
		{
			new Point(12, 124),
			new Point(102, 235),
			new Point(102, 237),
			new Point(12, 126),
		};
		Point[] LineB_8Poin = new Point[]
		{
			new Point(12, 124),
			new Point(102, 271),
			new Point(102, 273),
			new Point(12, 126),
		};

		/// <summary>
		/// Input C regions straddle y 161 at the input end.
		/// </summary>
		Point[] LineC_1Poin = new Point[]
		{
			new Point(12, 160),
			new Point(102, 14),
			new Point(102, 16),
			new Point(12, 162),
		};
		Point[] LineC_2Poin = new Point[]
		{
			new Point(12, 160),
			new Point(102, 50),
			new Point(102, 52),
			new Point(12, 162),
		};
		Point[] LineC_3Poin = new Point[]
		{
			new Point(12, 160),
			new Point(102, 86),
			new Point(102, 88),
			new Point(12, 162),
		};
		Point[] LineC_4Poin = new Point[]
		{
			new Point(12, 160),
			new Point(102, 122),
			new Point(102, 124),
			new Point(12, 162),
		};
		Point[] LineC_5Poin = new Point[]
		{
			new Point(12, 160),
			new Point(102, 163),
			new Point(102, 165),
			new Point(12, 162),
		};
		Point[] LineC_6Poin = new Point[]
		{
			new Point(12, 160),
			new Point(102, 199),
			new Point(102, 201),
			new Point(12, 162),
		};
		Point[] LineC_7Poin = new Point[]
		{
			new Point(12, 160),
			new Point(102, 235),
			new Point(102, 237),
			new Point(12, 162),
		};
		Point[] LineC_8Poin = new Point[]
		{
			new Point(12, 160),
			new Point(102, 271),
			new Point(102, 273),
			new Point(12, 162),
		};

		/// <summary>
		/// Input D regions straddle y 197 at the input end.
		/// </summary>
		Point[] LineD_1Poin = new Point[]
		{
			new Point(12, 196),
			new Point(102, 14),
			new Point(102, 16),
			new Point(12, 198),
		};
		Point[] LineD_2Poin = new Point[]
		{
			new Point(12, 196),
			new Point(102, 50),
			new Point(102, 52),
			new Point(12, 198),
		};
		Point[] LineD_3Poin = new Point[]
		{
			new Point(12, 196),
			new Point(102, 86),
			new Point(102, 88),
			new Point(12, 198),
		};
		Point[] LineD_4Poin = new Point[]
		{
			new Point(12, 196),
			new Point(102, 122),
			new Point(102, 124),
			new Point(12, 198),
		};
		Point[] LineD_5Poin = new Point[]
		{
			new Point(12, 196),
			new Point(102, 163),
			new Point(102, 165),
			new Point(12, 198),
		};
		Point[] LineD_6Poin = new Point[]
		{
			new Point(12, 196),
			new Point(102, 199),
			new Point(102, 201),
			new Point(12, 198),
		};
		Point[] LineD_7Poin = new Point[]
		{
			new Point(12, 196),
			new Point(102, 235),
			new Point(102, 237),
			new Point(12, 198),
		};
		Point[] LineD_8Poin = new Point[]
		{
			new Point(12, 196),
			new Point(102, 271),
			new Point(102, 273),
			new Point(12, 198),
		};

		/// <summary>
		/// Offscreen meter image, redrawn from the base LED picture by each RefreshLed call.
		/// </summary>
		Bitmap Img_Meters = new Bitmap(699,146);

		/// <summary>
		/// Hover flags for the mute buttons, indexed by channel number (0–2 inputs, 4–9 outputs);
		/// set on MouseEnter and cleared on MouseLeave.
		/// </summary>
		bool[] MoustInBTFg = new bool[12];
		/// <summary>
		/// Icon pressed on the panel, packed as (channel &lt;&lt; 4) | function, where function is
		/// 1 delay, 2 gain, 3 PEQ, 4 crossover or 5 limiter and 0 means nothing was pressed. For
		/// example, the crossover icon of output 3 (channel 6) gives 0x64.
		/// </summary>
		int MousDownFunCMD = 0;
		int TempClearRotNoteC;

		/// <summary>
		/// Channel chosen through a channel menu button, read later by the copy and paste handlers;
		/// output handlers subtract 4 from it for output-only arrays.
		/// </summary>
		int NowClickChID;

		private MainForm pMainForm;

		/// <summary>
		/// The call order matters. SetLang needs the controls built by InitializeComponent.
		/// InitMixerRes must fill the node rectangles before UpdateUI draws the routing image.
		/// </summary>
		public UC36ConPal(MainForm pForm)
		{
			pMainForm = pForm;
			InitializeComponent();
			SetLang();
			InitMixerRes();
			UpdateUI();
			RefreshLed();
			// The key handler is attached here rather than in InitializeComponent; the routing
			// picture takes focus on mouse down so that Delete reaches it.
			pb_ShowRot.KeyDown += new KeyEventHandler(pb_ShowRot_KeyDown);
		}
		/// <summary>
		/// Sets menu and mute-button captions from LangFg: 0 gives English, 1 gives Chinese, and
		/// any other value leaves the current captions as they are.
		/// </summary>
		public void SetLang()
		{
			if(pMainForm.LangFg == 0)
			{
				copyInputChannelToolStripMenuItem.Text		= "Copy Input Channel";
				pasteInputChannelToolStripMenuItem.Text		= "Paste Input Channel";
				copyOutputChannelToolStripMenuItem.Text		= "Copy Output Channel";
				pasteOutputChannelToolStripMenuItem.Text	= "Paste Output Channel";
				Clear_Matrix.Text							= "Clear Matrix";
				Route_All.Text								= "Route All";
				Route_etc.Text								= "Route 1-1,2-2,etc";
				Delete_Route.Text							= "Delete Route";
				LineClear_Matrix.Text						= "Clear Matrix";
				InAMuted_BT.Text							= "Mute";
				InBMuted_BT.Text							= "Mute";
				InCMuted_BT.Text							= "Mute";
				Out1Muted_BT.Text							= "Mute";
				Out2Muted_BT.Text							= "Mute";
				Out3Muted_BT.Text							= "Mute";
				Out4Muted_BT.Text							= "Mute";
				Out5Muted_BT.Text							= "Mute";
				Out6Muted_BT.Text							= "Mute";
			}
			else if(pMainForm.LangFg == 1)
			{
				copyInputChannelToolStripMenuItem.Text		= "复制输入通道";
				pasteInputChannelToolStripMenuItem.Text		= "粘贴输入通道";
				copyOutputChannelToolStripMenuItem.Text		= "复制输出通道";
				pasteOutputChannelToolStripMenuItem.Text	= "粘贴输出通道";
				Clear_Matrix.Text							= "清除矩阵";
				Route_All.Text								= "路由所有";
				Route_etc.Text								= "路由 1-1,2-2,等";
				Delete_Route.Text							= "删除路由";
				LineClear_Matrix.Text						= "清除矩阵";
				InAMuted_BT.Text							= "静音";
				InBMuted_BT.Text							= "静音";
				InCMuted_BT.Text							= "静音";
				Out1Muted_BT.Text							= "静音";
				Out2Muted_BT.Text							= "静音";
				Out3Muted_BT.Text							= "静音";
				Out4Muted_BT.Text							= "静音";
				Out5Muted_BT.Text							= "静音";
				Out6Muted_BT.Text							= "静音";
			}
		}
		/// <summary>
		/// Disposes the designer container, which owns the four context menus, before the base
		/// disposal.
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
		/// Designer-style layout and event wiring. LineClear_Matrix and Clear_Matrix share one
		/// Click handler, both paste items start hidden, the routing picture sits at (262,20) and
		/// the meters at (15,348). The mute buttons get Paint, MouseEnter, MouseLeave and MouseUp
		/// handlers for their owner-drawn look.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.RotMrMenu = new ContextMenuStrip(this.components);
			this.Clear_Matrix = new ToolStripMenuItem();
			this.Route_All = new ToolStripMenuItem();
			this.Route_etc = new ToolStripMenuItem();
			this.RotMrNSMenu = new ContextMenuStrip(this.components);
			this.Delete_Route = new ToolStripMenuItem();
			this.LineClear_Matrix = new ToolStripMenuItem();
			this.InAChMenu = new Button();
			this.InBChMenu = new Button();
			this.InCChMenu = new Button();
			this.InAMuted_BT = new Button();
			this.InBMuted_BT = new Button();
			this.InCMuted_BT = new Button();
			this.Out1Muted_BT = new Button();
			this.Out2Muted_BT = new Button();
			this.Out3Muted_BT = new Button();
			this.Out4Muted_BT = new Button();
			this.Out5Muted_BT = new Button();
			this.Out6Muted_BT = new Button();
			this.Out2ChMenu = new Button();
			this.Out3ChMenu = new Button();
			this.Out4ChMenu = new Button();
			this.Out5ChMenu = new Button();
			this.Out6ChMenu = new Button();
			this.Out1ChMenu = new Button();
			this.InpChMenu = new ContextMenuStrip(this.components);
			this.copyInputChannelToolStripMenuItem = new ToolStripMenuItem();
			this.pasteInputChannelToolStripMenuItem = new ToolStripMenuItem();
			this.OutpChMenu = new ContextMenuStrip(this.components);
			this.copyOutputChannelToolStripMenuItem = new ToolStripMenuItem();
			this.pasteOutputChannelToolStripMenuItem = new ToolStripMenuItem();
			this.pb_ShowRot = new PictureBox();
			this.Meters_PB = new PictureBox();
			this.RotMrMenu.SuspendLayout();
			this.RotMrNSMenu.SuspendLayout();
			this.InpChMenu.SuspendLayout();
			this.OutpChMenu.SuspendLayout();
			((ISupportInitialize)(this.pb_ShowRot)).BeginInit();
			((ISupportInitialize)(this.Meters_PB)).BeginInit();
			this.SuspendLayout();
			// 
			// RotMrMenu
			// 
			this.RotMrMenu.Items.AddRange(new ToolStripItem[] {
			this.Clear_Matrix,
			this.Route_All,
			this.Route_etc});
			this.RotMrMenu.Name = "RotMrMenu";
			this.RotMrMenu.Size = new Size(176, 70);
			// 
			// Clear_Matrix
			// 
			this.Clear_Matrix.Name = "Clear_Matrix";
			this.Clear_Matrix.Size = new Size(175, 22);
			this.Clear_Matrix.Text = "Clear Matrix";
			this.Clear_Matrix.Click += new EventHandler(this.Clear_Matrix_Click);
			// 
			// Route_All
			// 
			this.Route_All.Name = "Route_All";
			this.Route_All.Size = new Size(175, 22);
			this.Route_All.Text = "Route All";
			this.Route_All.Click += new EventHandler(this.Route_All_Click);
			// 
			// Route_etc
			// 
			this.Route_etc.Name = "Route_etc";
			this.Route_etc.Size = new Size(175, 22);
			this.Route_etc.Text = "Route 1-1,2-2,etc";
			this.Route_etc.Click += new EventHandler(this.Route_etc_Click);
			// 
			// RotMrNSMenu
			// 
			this.RotMrNSMenu.Items.AddRange(new ToolStripItem[] {
			this.Delete_Route,
			this.LineClear_Matrix});
			this.RotMrNSMenu.Name = "RotMrNSMenu";
			this.RotMrNSMenu.Size = new Size(152, 48);
			// 
			// Delete_Route
			// 
			this.Delete_Route.Name = "Delete_Route";
			this.Delete_Route.Size = new Size(151, 22);
			this.Delete_Route.Text = "Delete Route";
			this.Delete_Route.Click += new EventHandler(this.Delete_Route_Click);
			// 
			// LineClear_Matrix
			// 
			this.LineClear_Matrix.Name = "LineClear_Matrix";
			this.LineClear_Matrix.Size = new Size(151, 22);
			this.LineClear_Matrix.Text = "Clear Matrix";
			this.LineClear_Matrix.Click += new EventHandler(this.Clear_Matrix_Click);
			// 
			// InAChMenu
			// 
			this.InAChMenu.Location = new Point(17, 101);
			this.InAChMenu.Name = "InAChMenu";
			this.InAChMenu.Size = new Size(25, 18);
			this.InAChMenu.TabIndex = 8;
			this.InAChMenu.Text = "A";
			this.InAChMenu.UseVisualStyleBackColor = true;
			this.InAChMenu.Click += new EventHandler(this.InAChMenu_Click);
			// 
			// InBChMenu
			// 
			this.InBChMenu.Location = new Point(17, 136);
			this.InBChMenu.Name = "InBChMenu";
			this.InBChMenu.Size = new Size(25, 18);
			this.InBChMenu.TabIndex = 9;
			this.InBChMenu.Text = "B";
			this.InBChMenu.UseVisualStyleBackColor = true;
			this.InBChMenu.Click += new EventHandler(this.InBChMenu_Click);
			// 
			// InCChMenu
			// 
			this.InCChMenu.Location = new Point(17, 171);
			this.InCChMenu.Name = "InCChMenu";
			this.InCChMenu.Size = new Size(25, 18);
			this.InCChMenu.TabIndex = 9;
			this.InCChMenu.Text = "C";
			this.InCChMenu.UseVisualStyleBackColor = true;
			this.InCChMenu.Click += new EventHandler(this.InCChMenu_Click);
			// 
			// InAMuted_BT
			// 
			this.InAMuted_BT.FlatStyle = FlatStyle.Flat;
			this.InAMuted_BT.Font = new Font("宋体", 9F);
			this.InAMuted_BT.Location = new Point(62, 101);
			this.InAMuted_BT.Name = "InAMuted_BT";
			this.InAMuted_BT.Size = new Size(40, 18);
			this.InAMuted_BT.TabIndex = 10;
			this.InAMuted_BT.Text = "Mute";
			this.InAMuted_BT.UseVisualStyleBackColor = true;
			this.InAMuted_BT.Click += new EventHandler(this.InAMuted_BT_Click);
			this.InAMuted_BT.Paint += new PaintEventHandler(this.InAMuted_BT_Paint);
			this.InAMuted_BT.MouseEnter += new EventHandler(this.InAMuted_BT_MouseEnter);
			this.InAMuted_BT.MouseLeave += new EventHandler(this.InAMuted_BT_MouseLeave);
			this.InAMuted_BT.MouseUp += new MouseEventHandler(this.InAMuted_BT_MouseUp);
			// 
			// InBMuted_BT
			// 
			this.InBMuted_BT.FlatAppearance.MouseDownBackColor = Color.Red;
			this.InBMuted_BT.FlatStyle = FlatStyle.Flat;
			this.InBMuted_BT.Location = new Point(62, 136);
			this.InBMuted_BT.Name = "InBMuted_BT";
			this.InBMuted_BT.Size = new Size(40, 18);
			this.InBMuted_BT.TabIndex = 11;
			this.InBMuted_BT.Text = "Mute";
			this.InBMuted_BT.UseVisualStyleBackColor = true;
			this.InBMuted_BT.Click += new EventHandler(this.InBMuted_BT_Click);
			this.InBMuted_BT.Paint += new PaintEventHandler(this.InBMuted_BT_Paint);
			this.InBMuted_BT.MouseEnter += new EventHandler(this.InBMuted_BT_MouseEnter);
			this.InBMuted_BT.MouseLeave += new EventHandler(this.InBMuted_BT_MouseLeave);
			this.InBMuted_BT.MouseUp += new MouseEventHandler(this.InBMuted_BT_MouseUp);
			// 
			// InCMuted_BT
			// 
			this.InCMuted_BT.FlatAppearance.MouseDownBackColor = Color.Red;
			this.InCMuted_BT.FlatStyle = FlatStyle.Flat;
			this.InCMuted_BT.Location = new Point(62, 171);
			this.InCMuted_BT.Name = "InCMuted_BT";
			this.InCMuted_BT.Size = new Size(40, 18);
			this.InCMuted_BT.TabIndex = 11;
			this.InCMuted_BT.Text = "Mute";
			this.InCMuted_BT.UseVisualStyleBackColor = true;
			this.InCMuted_BT.Click += new EventHandler(this.InCMuted_BT_Click);
			this.InCMuted_BT.Paint += new PaintEventHandler(this.InCMuted_BT_Paint);
			this.InCMuted_BT.MouseEnter += new EventHandler(this.InCMuted_BT_MouseEnter);
			this.InCMuted_BT.MouseLeave += new EventHandler(this.InCMuted_BT_MouseLeave);
			this.InCMuted_BT.MouseUp += new MouseEventHandler(this.InCMuted_BT_MouseUp);
			// 
			// Out1Muted_BT
			// 
			this.Out1Muted_BT.BackColor = Color.White;
			this.Out1Muted_BT.FlatStyle = FlatStyle.Flat;
			this.Out1Muted_BT.Location = new Point(637, 27);
			this.Out1Muted_BT.Name = "Out1Muted_BT";
			this.Out1Muted_BT.Size = new Size(40, 18);
			this.Out1Muted_BT.TabIndex = 14;
			this.Out1Muted_BT.Text = "Mute";
			this.Out1Muted_BT.UseVisualStyleBackColor = false;
			this.Out1Muted_BT.Click += new EventHandler(this.Out1Muted_BT_Click);
			this.Out1Muted_BT.Paint += new PaintEventHandler(this.Out1Muted_BT_Paint);
			this.Out1Muted_BT.MouseEnter += new EventHandler(this.Out1Muted_BT_MouseEnter);
			this.Out1Muted_BT.MouseLeave += new EventHandler(this.Out1Muted_BT_MouseLeave);
			this.Out1Muted_BT.MouseUp += new MouseEventHandler(this.Out1Muted_BT_MouseUp);
			// 
			// Out2Muted_BT
			// 
			this.Out2Muted_BT.FlatStyle = FlatStyle.Flat;
			this.Out2Muted_BT.Location = new Point(637, 63);
			this.Out2Muted_BT.Name = "Out2Muted_BT";
			this.Out2Muted_BT.Size = new Size(40, 18);
			this.Out2Muted_BT.TabIndex = 15;
			this.Out2Muted_BT.Text = "Mute";
			this.Out2Muted_BT.UseVisualStyleBackColor = true;
			this.Out2Muted_BT.Click += new EventHandler(this.Out2Muted_BT_Click);
			this.Out2Muted_BT.Paint += new PaintEventHandler(this.Out2Muted_BT_Paint);
			this.Out2Muted_BT.MouseEnter += new EventHandler(this.Out2Muted_BT_MouseEnter);
			this.Out2Muted_BT.MouseLeave += new EventHandler(this.Out2Muted_BT_MouseLeave);
			this.Out2Muted_BT.MouseUp += new MouseEventHandler(this.Out2Muted_BT_MouseUp);
			// 
			// Out3Muted_BT
			// 
			this.Out3Muted_BT.FlatStyle = FlatStyle.Flat;
			this.Out3Muted_BT.Location = new Point(637, 99);
			this.Out3Muted_BT.Name = "Out3Muted_BT";
			this.Out3Muted_BT.Size = new Size(40, 18);
			this.Out3Muted_BT.TabIndex = 12;
			this.Out3Muted_BT.Text = "Mute";
			this.Out3Muted_BT.UseVisualStyleBackColor = true;
			this.Out3Muted_BT.Click += new EventHandler(this.Out3Muted_BT_Click);
			this.Out3Muted_BT.Paint += new PaintEventHandler(this.Out3Muted_BT_Paint);
			this.Out3Muted_BT.MouseEnter += new EventHandler(this.Out3Muted_BT_MouseEnter);
			this.Out3Muted_BT.MouseLeave += new EventHandler(this.Out3Muted_BT_MouseLeave);
			this.Out3Muted_BT.MouseUp += new MouseEventHandler(this.Out3Muted_BT_MouseUp);
			// 
			// Out4Muted_BT
			// 
			this.Out4Muted_BT.FlatStyle = FlatStyle.Flat;
			this.Out4Muted_BT.Location = new Point(637, 135);
			this.Out4Muted_BT.Name = "Out4Muted_BT";
			this.Out4Muted_BT.Size = new Size(40, 18);
			this.Out4Muted_BT.TabIndex = 13;
			this.Out4Muted_BT.Text = "Mute";
			this.Out4Muted_BT.UseVisualStyleBackColor = true;
			this.Out4Muted_BT.Click += new EventHandler(this.Out4Muted_BT_Click);
			this.Out4Muted_BT.Paint += new PaintEventHandler(this.Out4Muted_BT_Paint);
			this.Out4Muted_BT.MouseEnter += new EventHandler(this.Out4Muted_BT_MouseEnter);
			this.Out4Muted_BT.MouseLeave += new EventHandler(this.Out4Muted_BT_MouseLeave);
			this.Out4Muted_BT.MouseUp += new MouseEventHandler(this.Out4Muted_BT_MouseUp);
			// 
			// Out5Muted_BT
			// 
			this.Out5Muted_BT.FlatStyle = FlatStyle.Flat;
			this.Out5Muted_BT.Location = new Point(637, 178);
			this.Out5Muted_BT.Name = "Out5Muted_BT";
			this.Out5Muted_BT.Size = new Size(40, 18);
			this.Out5Muted_BT.TabIndex = 17;
			this.Out5Muted_BT.Text = "Mute";
			this.Out5Muted_BT.UseVisualStyleBackColor = true;
			this.Out5Muted_BT.Click += new EventHandler(this.Out5Muted_BT_Click);
			this.Out5Muted_BT.Paint += new PaintEventHandler(this.Out5Muted_BT_Paint);
			this.Out5Muted_BT.MouseEnter += new EventHandler(this.Out5Muted_BT_MouseEnter);
			this.Out5Muted_BT.MouseLeave += new EventHandler(this.Out5Muted_BT_MouseLeave);
			this.Out5Muted_BT.MouseUp += new MouseEventHandler(this.Out5Muted_BT_MouseUp);
			// 
			// Out6Muted_BT
			// 
			this.Out6Muted_BT.FlatStyle = FlatStyle.Flat;
			this.Out6Muted_BT.Location = new Point(637, 214);
			this.Out6Muted_BT.Name = "Out6Muted_BT";
			this.Out6Muted_BT.Size = new Size(40, 18);
			this.Out6Muted_BT.TabIndex = 16;
			this.Out6Muted_BT.Text = "Mute";
			this.Out6Muted_BT.UseVisualStyleBackColor = true;
			this.Out6Muted_BT.Click += new EventHandler(this.Out6Muted_BT_Click);
			this.Out6Muted_BT.Paint += new PaintEventHandler(this.Out6Muted_BT_Paint);
			this.Out6Muted_BT.MouseEnter += new EventHandler(this.Out6Muted_BT_MouseEnter);
			this.Out6Muted_BT.MouseLeave += new EventHandler(this.Out6Muted_BT_MouseLeave);
			this.Out6Muted_BT.MouseUp += new MouseEventHandler(this.Out6Muted_BT_MouseUp);
			// 
			// Out2ChMenu
			// 
			this.Out2ChMenu.Location = new Point(684, 63);
			this.Out2ChMenu.Name = "Out2ChMenu";
			this.Out2ChMenu.Size = new Size(25, 18);
			this.Out2ChMenu.TabIndex = 22;
			this.Out2ChMenu.Text = "2";
			this.Out2ChMenu.UseVisualStyleBackColor = true;
			this.Out2ChMenu.Click += new EventHandler(this.Out2ChMenu_Click);
			// 
			// Out3ChMenu
			// 
			this.Out3ChMenu.Location = new Point(684, 99);
			this.Out3ChMenu.Name = "Out3ChMenu";
			this.Out3ChMenu.Size = new Size(25, 18);
			this.Out3ChMenu.TabIndex = 23;
			this.Out3ChMenu.Text = "3";
			this.Out3ChMenu.UseVisualStyleBackColor = true;
			this.Out3ChMenu.Click += new EventHandler(this.Out3ChMenu_Click);
			// 
			// Out4ChMenu
			// 
			this.Out4ChMenu.Location = new Point(683, 135);
			this.Out4ChMenu.Name = "Out4ChMenu";
			this.Out4ChMenu.Size = new Size(25, 18);
			this.Out4ChMenu.TabIndex = 18;
			this.Out4ChMenu.Text = "4";
			this.Out4ChMenu.UseVisualStyleBackColor = true;
			this.Out4ChMenu.Click += new EventHandler(this.Out4ChMenu_Click);
			// 
			// Out5ChMenu
			// 
			this.Out5ChMenu.Location = new Point(683, 178);
			this.Out5ChMenu.Name = "Out5ChMenu";
			this.Out5ChMenu.Size = new Size(25, 18);
			this.Out5ChMenu.TabIndex = 19;
			this.Out5ChMenu.Text = "5";
			this.Out5ChMenu.UseVisualStyleBackColor = true;
			this.Out5ChMenu.Click += new EventHandler(this.Out5ChMenu_Click);
			// 
			// Out6ChMenu
			// 
			this.Out6ChMenu.Location = new Point(683, 214);
			this.Out6ChMenu.Name = "Out6ChMenu";
			this.Out6ChMenu.Size = new Size(25, 18);
			this.Out6ChMenu.TabIndex = 20;
			this.Out6ChMenu.Text = "6";
			this.Out6ChMenu.UseVisualStyleBackColor = true;
			this.Out6ChMenu.Click += new EventHandler(this.Out6ChMenu_Click);
			// 
			// Out1ChMenu
			// 
			this.Out1ChMenu.Location = new Point(684, 27);
			this.Out1ChMenu.Name = "Out1ChMenu";
			this.Out1ChMenu.Size = new Size(25, 18);
			this.Out1ChMenu.TabIndex = 22;
			this.Out1ChMenu.Text = "1";
			this.Out1ChMenu.UseVisualStyleBackColor = true;
			this.Out1ChMenu.Click += new EventHandler(this.Out1ChMenu_Click);
			// 
			// InpChMenu
			// 
			this.InpChMenu.Items.AddRange(new ToolStripItem[] {
			this.copyInputChannelToolStripMenuItem,
			this.pasteInputChannelToolStripMenuItem});
			this.InpChMenu.Name = "InpChMenu";
			this.InpChMenu.Size = new Size(192, 48);
			// 
			// copyInputChannelToolStripMenuItem
			// 
			this.copyInputChannelToolStripMenuItem.Name = "copyInputChannelToolStripMenuItem";
			this.copyInputChannelToolStripMenuItem.Size = new Size(191, 22);
			this.copyInputChannelToolStripMenuItem.Text = "Copy Input Channel";
			this.copyInputChannelToolStripMenuItem.Click += new EventHandler(this.copyInputChannelToolStripMenuItem_Click);
			// 
			// pasteInputChannelToolStripMenuItem
			// 
			this.pasteInputChannelToolStripMenuItem.Name = "pasteInputChannelToolStripMenuItem";
			this.pasteInputChannelToolStripMenuItem.Size = new Size(191, 22);
			this.pasteInputChannelToolStripMenuItem.Text = "Paste Input Channel";
			this.pasteInputChannelToolStripMenuItem.Visible = false;
			this.pasteInputChannelToolStripMenuItem.Click += new EventHandler(this.pasteInputChannelToolStripMenuItem_Click);
			// 
			// OutpChMenu
			// 
			this.OutpChMenu.Items.AddRange(new ToolStripItem[] {
			this.copyOutputChannelToolStripMenuItem,
			this.pasteOutputChannelToolStripMenuItem});
			this.OutpChMenu.Name = "OutpChMenu";
			this.OutpChMenu.Size = new Size(202, 48);
			// 
			// copyOutputChannelToolStripMenuItem
			// 
			this.copyOutputChannelToolStripMenuItem.Name = "copyOutputChannelToolStripMenuItem";
			this.copyOutputChannelToolStripMenuItem.Size = new Size(201, 22);
			this.copyOutputChannelToolStripMenuItem.Text = "Copy Output Channel";
			this.copyOutputChannelToolStripMenuItem.Click += new EventHandler(this.copyOutputChannelToolStripMenuItem_Click);
			// 
			// pasteOutputChannelToolStripMenuItem
			// 
			this.pasteOutputChannelToolStripMenuItem.Name = "pasteOutputChannelToolStripMenuItem";
			this.pasteOutputChannelToolStripMenuItem.Size = new Size(201, 22);
			this.pasteOutputChannelToolStripMenuItem.Text = "Paste Output Channel";
			this.pasteOutputChannelToolStripMenuItem.Visible = false;
			this.pasteOutputChannelToolStripMenuItem.Click += new EventHandler(this.pasteOutputChannelToolStripMenuItem_Click);
			// 
			// pb_ShowRot
			// 
			this.pb_ShowRot.Location = new Point(262, 20);
			this.pb_ShowRot.Name = "pb_ShowRot";
			this.pb_ShowRot.Size = new Size(114, 290);
			this.pb_ShowRot.TabIndex = 53;
			this.pb_ShowRot.TabStop = false;
			this.pb_ShowRot.MouseDown += new MouseEventHandler(this.pb_ShowRot_MouseDown);
			this.pb_ShowRot.MouseMove += new MouseEventHandler(this.pb_ShowRot_MouseMove);
			this.pb_ShowRot.MouseUp += new MouseEventHandler(this.pb_ShowRot_MouseUp);
			// 
			// Meters_PB
			// 
			this.Meters_PB.BackColor = Color.Transparent;
			this.Meters_PB.Image = ResourceData.led_424;
			this.Meters_PB.Location = new Point(15, 348);
			this.Meters_PB.Name = "Meters_PB";
			this.Meters_PB.Size = new Size(699, 146);
			this.Meters_PB.TabIndex = 56;
			this.Meters_PB.TabStop = false;
			// 
			// UC36ConPal
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.White;
			this.BackgroundImageLayout = ImageLayout.None;
			this.Controls.Add(this.pb_ShowRot);
			this.Controls.Add(this.Out6ChMenu);
			this.Controls.Add(this.Meters_PB);
			this.Controls.Add(this.Out5ChMenu);
			this.Controls.Add(this.Out4ChMenu);
			this.Controls.Add(this.Out3ChMenu);
			this.Controls.Add(this.Out2ChMenu);
			this.Controls.Add(this.Out1ChMenu);
			this.Controls.Add(this.Out6Muted_BT);
			this.Controls.Add(this.Out5Muted_BT);
			this.Controls.Add(this.Out4Muted_BT);
			this.Controls.Add(this.Out3Muted_BT);
			this.Controls.Add(this.Out2Muted_BT);
			this.Controls.Add(this.Out1Muted_BT);
			this.Controls.Add(this.InCMuted_BT);
			this.Controls.Add(this.InBMuted_BT);
			this.Controls.Add(this.InAMuted_BT);
			this.Controls.Add(this.InCChMenu);
			this.Controls.Add(this.InBChMenu);
			this.Controls.Add(this.InAChMenu);
			this.DoubleBuffered = true;
			this.Name = "UC36ConPal";
			this.Size = new Size(726, 500);
			this.MouseDown += new MouseEventHandler(this.UC36ConPal_MouseDown);
			this.MouseUp += new MouseEventHandler(this.UC36ConPal_MouseUp);
			this.RotMrMenu.ResumeLayout(false);
			this.RotMrNSMenu.ResumeLayout(false);
			this.InpChMenu.ResumeLayout(false);
			this.OutpChMenu.ResumeLayout(false);
			((ISupportInitialize)(this.pb_ShowRot)).EndInit();
			((ISupportInitialize)(this.Meters_PB)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Builds the hit geometry once: 11x11 node squares whose centres are the route endpoints,
		/// and a closed path for each input/output pair. It must run before any drawing or mouse
		/// handling, because both read these fields.
		/// </summary>
		void InitMixerRes()
		{
			RotAPoit = new Rectangle(1, 84, 11, 11);
			RotBPoit = new Rectangle(1, 120, 11, 11);
			RotCPoit = new Rectangle(1, 156, 11, 11);
			RotDPoit = new Rectangle(1, 192, 11, 11);

			// Output squares sit at x 102–112, the same x where route lines end, so the line ends
			// under the square that MixerDraw fills on top.
			Rot1Poit = new Rectangle(102, 10, 11, 11);
			Rot2Poit = new Rectangle(102, 46, 11, 11);
			Rot3Poit = new Rectangle(102, 82, 11, 11);
			Rot4Poit = new Rectangle(102, 118, 11, 11);
			Rot5Poit = new Rectangle(102, 159, 11, 11);
			Rot6Poit = new Rectangle(102, 195, 11, 11);
			Rot7Poit = new Rectangle(102, 231, 11, 11);
			Rot8Poit = new Rectangle(102, 267, 11, 11);

			// CloseFigure joins the last point back to the first, so each path encloses a filled
			// area that IsVisible can test.
			LineA_1Path.AddLines(LineA_1Poin);	LineA_1Path.CloseFigure();
			LineA_2Path.AddLines(LineA_2Poin);	LineA_2Path.CloseFigure();
			LineA_3Path.AddLines(LineA_3Poin);	LineA_3Path.CloseFigure();
			LineA_4Path.AddLines(LineA_4Poin);	LineA_4Path.CloseFigure();
			LineA_5Path.AddLines(LineA_5Poin);	LineA_5Path.CloseFigure();
			LineA_6Path.AddLines(LineA_6Poin);	LineA_6Path.CloseFigure();
			LineA_7Path.AddLines(LineA_7Poin);	LineA_7Path.CloseFigure();
			LineA_8Path.AddLines(LineA_8Poin);	LineA_8Path.CloseFigure();

			LineB_1Path.AddLines(LineB_1Poin);	LineB_1Path.CloseFigure();
			LineB_2Path.AddLines(LineB_2Poin);	LineB_2Path.CloseFigure();
			LineB_3Path.AddLines(LineB_3Poin);	LineB_3Path.CloseFigure();
			LineB_4Path.AddLines(LineB_4Poin);	LineB_4Path.CloseFigure();
			LineB_5Path.AddLines(LineB_5Poin);	LineB_5Path.CloseFigure();
			LineB_6Path.AddLines(LineB_6Poin);	LineB_6Path.CloseFigure();
			LineB_7Path.AddLines(LineB_7Poin);	LineB_7Path.CloseFigure();
			LineB_8Path.AddLines(LineB_8Poin);	LineB_8Path.CloseFigure();

			LineC_1Path.AddLines(LineC_1Poin);	LineC_1Path.CloseFigure();
			LineC_2Path.AddLines(LineC_2Poin);	LineC_2Path.CloseFigure();
			LineC_3Path.AddLines(LineC_3Poin);	LineC_3Path.CloseFigure();
			LineC_4Path.AddLines(LineC_4Poin);	LineC_4Path.CloseFigure();
			LineC_5Path.AddLines(LineC_5Poin);	LineC_5Path.CloseFigure();
			LineC_6Path.AddLines(LineC_6Poin);	LineC_6Path.CloseFigure();
			LineC_7Path.AddLines(LineC_7Poin);	LineC_7Path.CloseFigure();
			LineC_8Path.AddLines(LineC_8Poin);	LineC_8Path.CloseFigure();

			LineD_1Path.AddLines(LineD_1Poin);	LineD_1Path.CloseFigure();
			LineD_2Path.AddLines(LineD_2Poin);	LineD_2Path.CloseFigure();
			LineD_3Path.AddLines(LineD_3Poin);	LineD_3Path.CloseFigure();
			LineD_4Path.AddLines(LineD_4Poin);	LineD_4Path.CloseFigure();
			LineD_5Path.AddLines(LineD_5Poin);	LineD_5Path.CloseFigure();
			LineD_6Path.AddLines(LineD_6Poin);	LineD_6Path.CloseFigure();
			LineD_7Path.AddLines(LineD_7Poin);	LineD_7Path.CloseFigure();
			LineD_8Path.AddLines(LineD_8Poin);	LineD_8Path.CloseFigure();
		}

		/// <summary>
		/// Redraws only the background, for example after a bypass or limiter flag changes, and
		/// repaints the control; the routing image is left as it is.
		/// </summary>
		public void UpdateBpUI()
		{
			GetConPalBg();
			this.BackgroundImage = ConPalBg;
			this.Refresh();
		}
		/// <summary>
		/// Rebuilds ConPalBg from MainForm's button images and flags. Input rows sit at y 98+36i
		/// for i 0–2. Outputs 1–4 sit at 24+36i and outputs 5–6 at 175+36i. The icon frames drawn
		/// here are the areas the mouse handlers hit-test with FunSetRs.
		/// </summary>
		void GetConPalBg()
		{
			// A new Graphics is made on the reused bitmap on each call and disposed at the end of
			// the method.
			Graphics bgtg = Graphics.FromImage(ConPalBg);
			bgtg.Clear(Color.White);

			// The two grey panels hold the input strips (left) and the output strips (right).
			bgtg.FillRectangle(Brushes.DarkGray,15,96,242,115);
			bgtg.DrawRectangle(Pens.Black,15,96,242,115);
			bgtg.FillRectangle(Brushes.DarkGray,380,22,332,230);
			bgtg.DrawRectangle(Pens.Black,380,22,332,230);

			// Input signal lines run from x 112 to the routing picture's left edge at 263; the
			// small white dot marks each line's start.
			bgtg.DrawLine(InALinePen, 112, 110, 263, 110);
			bgtg.FillEllipse(Brushes.White,107,106,8,8);

			bgtg.DrawLine(InBLinePen, 112, 145, 263, 145);
			bgtg.FillEllipse(Brushes.White,107,141,8,8);

			bgtg.DrawLine(InCLinePen, 112, 181, 263, 181);
			bgtg.FillEllipse(Brushes.White,107,177,8,8);

			// One loop covers every row: the input body runs for i 0–2, the output 1–4 body for
			// every i, and the output 5–6 body for i 0–1.
			for(int i = 0; i < 4; i++)
			{
				if(i < 3)
				{
					// Each icon is 28x22 with a 29x23 frame one pixel up and left, covering 30x24
					// pixels from (132, 98+36i), exactly the FunSetRs box the mouse handlers test
					// at that origin.
					bgtg.DrawImage(pMainForm.Img_Delay_BT,133,99+36*i,28,22);
					bgtg.DrawRectangle(Pens.Black,132,98+36*i,29,23);
					bgtg.DrawImage(pMainForm.Img_Gain_BT,178,99+36*i,28,22);
					bgtg.DrawRectangle(Pens.Black,177,98+36*i,29,23);
					bgtg.DrawImage(pMainForm.Img_PEQ6_BT,227,99+36*i,28,22);
					bgtg.DrawRectangle(Pens.Black,226,98+36*i,29,23);
					// A bypass badge under the PEQ icon marks an input whose EQ is disabled;
					// EQFiltrEn indexes 0–2 are inputs A–C.
					if(pMainForm.EQFiltrEn[0 + i] == 0)	bgtg.DrawImage(pMainForm.Img_Bypass,226,98+24+36*i,14,11);
				}

				// Output lines run from x 376, inside the routing picture's right edge, to x 622,
				// passing through the centre of the icon row (25+36i to 47+36i).
				bgtg.DrawLine(OutLinePen, 376, 36+36*i, 622, 36+36*i);
				bgtg.FillEllipse(Brushes.White,620,32+36*i,8,8);
				bgtg.DrawImage(pMainForm.Img_hpflpf_BT,383,25+36*i,28,22);
				bgtg.DrawRectangle(Pens.Black,382,24+36*i,29,23);
				bgtg.DrawImage(pMainForm.Img_PEQ4_BT,433,25+36*i,28,22);
				bgtg.DrawRectangle(Pens.Black,432,24+36*i,29,23);
				bgtg.DrawImage(pMainForm.Img_Delay_BT,480,25+36*i,28,22);
				bgtg.DrawRectangle(Pens.Black,479,24+36*i,29,23);
				bgtg.DrawImage(pMainForm.Img_Gain_BT,526,25+36*i,28,22);
				bgtg.DrawRectangle(Pens.Black,525,24+36*i,29,23);
				bgtg.DrawImage(pMainForm.Img_Limiter_BT,575,25+36*i,28,22);
				bgtg.DrawRectangle(Pens.Black,574,24+36*i,29,23);
				// Outputs 1–4 use EQFiltrEn[4..7] and Limstatus[0..3]; a zero draws the bypass
				// badge under the PEQ or limiter icon.
				if(pMainForm.EQFiltrEn[4 + i]  == 0) bgtg.DrawImage(pMainForm.Img_Bypass,432,48+36*i,14,11);
				if(pMainForm.Limstatus[ 0 + i] == 0) bgtg.DrawImage(pMainForm.Img_Bypass,574,48+36*i,14,11);

				// Outputs 5 and 6 start at y 185, 43 px below output 4's line at 144 rather than
				// the usual 36.
				if(i < 2)
				{
					bgtg.DrawLine(OutLinePen, 376, 185+36*i, 622, 185+36*i);
					bgtg.FillEllipse(Brushes.White,620,181+36*i,8,8);
					bgtg.DrawImage(pMainForm.Img_hpflpf_BT,383,176+36*i,28,22);
					bgtg.DrawRectangle(Pens.Black,382,175+36*i,29,23);
					bgtg.DrawImage(pMainForm.Img_PEQ4_BT,433,176+36*i,28,22);
					bgtg.DrawRectangle(Pens.Black,432,175+36*i,29,23);
					bgtg.DrawImage(pMainForm.Img_Delay_BT,480,176+36*i,28,22);
					bgtg.DrawRectangle(Pens.Black,479,175+36*i,29,23);
					bgtg.DrawImage(pMainForm.Img_Gain_BT,526,176+36*i,28,22);
					bgtg.DrawRectangle(Pens.Black,525,175+36*i,29,23);
					// Outputs 5–6 use EQFiltrEn[8..9] and Limstatus[4..5].
					if(pMainForm.EQFiltrEn[8 + i]  == 0) bgtg.DrawImage(pMainForm.Img_Bypass,432,199+36*i,14,11);
					if(pMainForm.Limstatus[4 + i]  == 0) bgtg.DrawImage(pMainForm.Img_Bypass,574,199+36*i,14,11);
					bgtg.DrawImage(pMainForm.Img_Limiter_BT,575,176+36*i,28,22);
					bgtg.DrawRectangle(Pens.Black,574,175+36*i,29,23);
				}
			}
			bgtg.Dispose();
		}


		/// <summary>
		/// Records which icon the press landed on; the first hit returns at once and a miss leaves
		/// 0. This loop has no row-count guards, so it can produce codes for rows with no icon, but
		/// MouseUp never produces those codes and so never acts on them.
		/// </summary>
		private void UC36ConPal_MouseDown(object sender, MouseEventArgs e)
		{
			MousDownFunCMD = 0;
			for(int i = 0; i < 4; i++)
			{
				// Input row: channel i in the high nibble. A press on input B's gain icon gives
				// (1<<4)|2 = 0x12.
				if(FunSetRs.Contains(e.X-132,e.Y-(98+i*36)))	{MousDownFunCMD = (i<<4 | 0x01);return;}
				if(FunSetRs.Contains(e.X-177,e.Y-(98+i*36)))	{MousDownFunCMD = (i<<4 | 0x02);return;}
				if(FunSetRs.Contains(e.X-226,e.Y-(98+i*36)))	{MousDownFunCMD = (i<<4 | 0x03);return;}

				// Outputs 1–4 use channels 4–7; the checks go delay, gain, PEQ, crossover, limiter
				// by x offset 479, 525, 432, 382, 574.
				if(FunSetRs.Contains(e.X-479,e.Y-(24+i*36)))	{MousDownFunCMD = ((i+4)<<4 | 0x01);return;}
				if(FunSetRs.Contains(e.X-525,e.Y-(24+i*36)))	{MousDownFunCMD = ((i+4)<<4 | 0x02);return;}
				if(FunSetRs.Contains(e.X-432,e.Y-(24+i*36)))	{MousDownFunCMD = ((i+4)<<4 | 0x03);return;}
				if(FunSetRs.Contains(e.X-382,e.Y-(24+i*36)))	{MousDownFunCMD = ((i+4)<<4 | 0x04);return;}
				if(FunSetRs.Contains(e.X-574,e.Y-(24+i*36)))	{MousDownFunCMD = ((i+4)<<4 | 0x05);return;}

				// Outputs 5–6 use channels 8 and 9 at the lower row offset 175.
				if(FunSetRs.Contains(e.X-479,e.Y-(175+i*36)))	{MousDownFunCMD = ((i+8)<<4 | 0x01);return;}
				if(FunSetRs.Contains(e.X-525,e.Y-(175+i*36)))	{MousDownFunCMD = ((i+8)<<4 | 0x02);return;}
				if(FunSetRs.Contains(e.X-432,e.Y-(175+i*36)))	{MousDownFunCMD = ((i+8)<<4 | 0x03);return;}
				if(FunSetRs.Contains(e.X-382,e.Y-(175+i*36)))	{MousDownFunCMD = ((i+8)<<4 | 0x04);return;}
				if(FunSetRs.Contains(e.X-574,e.Y-(175+i*36)))	{MousDownFunCMD = ((i+8)<<4 | 0x05);return;}
			}
		}
		/// <summary>
		/// Opens the editor for an icon only when the release falls on the same icon as the press,
		/// the left button was used and SystemLock is 0 or 1. Dragging off an icon before releasing
		/// cancels the action.
		/// </summary>
		private void UC36ConPal_MouseUp(object sender, MouseEventArgs e)
		{
			// Release code built with the same encoding as MousDownFunCMD; it stays 0 when the
			// release is off every icon, which never matches a non-zero press code.
			int MouseSubCMD = 0;
			if(MousDownFunCMD != 0)
			{
				// Unlike the press test, this loop guards the row counts (i < 3 for inputs, i < 2
				// for outputs 5–6), so it yields codes only for icons that are actually drawn.
				for(int i = 0; i < 4; i++)
				{
					if(i < 3)
					{
						if(FunSetRs.Contains(e.X-132,e.Y-(98+i*36)))	{MouseSubCMD = (i<<4 | 0x01);break;}
						if(FunSetRs.Contains(e.X-177,e.Y-(98+i*36)))	{MouseSubCMD = (i<<4 | 0x02);break;}
						if(FunSetRs.Contains(e.X-226,e.Y-(98+i*36)))	{MouseSubCMD = (i<<4 | 0x03);break;}
					}
					if(FunSetRs.Contains(e.X-479,e.Y-(24+i*36)))	{MouseSubCMD = ((i+4)<<4 | 0x01);break;}
					if(FunSetRs.Contains(e.X-525,e.Y-(24+i*36)))	{MouseSubCMD = ((i+4)<<4 | 0x02);break;}
					if(FunSetRs.Contains(e.X-432,e.Y-(24+i*36)))	{MouseSubCMD = ((i+4)<<4 | 0x03);break;}
					if(FunSetRs.Contains(e.X-382,e.Y-(24+i*36)))	{MouseSubCMD = ((i+4)<<4 | 0x04);break;}
					if(FunSetRs.Contains(e.X-574,e.Y-(24+i*36)))	{MouseSubCMD = ((i+4)<<4 | 0x05);break;}
					if(i < 2)
					{
						if(FunSetRs.Contains(e.X-479,e.Y-(175+i*36)))	{MouseSubCMD = ((i+8)<<4 | 0x01);break;}
						if(FunSetRs.Contains(e.X-525,e.Y-(175+i*36)))	{MouseSubCMD = ((i+8)<<4 | 0x02);break;}
						if(FunSetRs.Contains(e.X-432,e.Y-(175+i*36)))	{MouseSubCMD = ((i+8)<<4 | 0x03);break;}
						if(FunSetRs.Contains(e.X-382,e.Y-(175+i*36)))	{MouseSubCMD = ((i+8)<<4 | 0x04);break;}
						if(FunSetRs.Contains(e.X-574,e.Y-(175+i*36)))	{MouseSubCMD = ((i+8)<<4 | 0x05);break;}
					}
				}
				// SystemLock values other than 0 or 1 block every editor from opening, though the
				// press code is still cleared below.
				if(pMainForm.SystemLock==0||pMainForm.SystemLock==1)
				{
					// Both conditions apply: the release must match the press and the left button
					// must be the one released.
					if(MousDownFunCMD == MouseSubCMD)
					if(e.Button == MouseButtons.Left)
					{
						// Delay icons: the high nibble is the channel number, passed straight to
						// FormDelay.
						if((MousDownFunCMD & 0x0F) == 0x01)
						{
							// Each case follows one pattern: if the open flag is false, create the
							// form, set the flag, Show and Focus; otherwise focus the form already
							// open. This handler only ever sets the flag, never clears it.
							switch((MousDownFunCMD >> 4) & 0x0F)
							{
								case 0x00:
									if(!pMainForm.OpenDelayFormFg[0])
									{
										pMainForm.InADelayForm = new FormDelay(pMainForm,0);
										pMainForm.OpenDelayFormFg[0] = true;
										pMainForm.InADelayForm.Show();
										pMainForm.InADelayForm.Focus();
									}
									else pMainForm.InADelayForm.Focus();
									break;
								case 0x01:
									if(!pMainForm.OpenDelayFormFg[1])
									{
										pMainForm.InBDelayForm = new FormDelay(pMainForm,1);
										pMainForm.OpenDelayFormFg[1] = true;
										pMainForm.InBDelayForm.Show();
										pMainForm.InBDelayForm.Focus();
									}
									else pMainForm.InBDelayForm.Focus();
									break;
								case 0x02:
									if(!pMainForm.OpenDelayFormFg[2])
									{
										pMainForm.InCDelayForm = new FormDelay(pMainForm,2);
										pMainForm.OpenDelayFormFg[2] = true;
										pMainForm.InCDelayForm.Show();
										pMainForm.InCDelayForm.Focus();
									}
									else pMainForm.InCDelayForm.Focus();
									break;
								case 0x03:
									if(!pMainForm.OpenDelayFormFg[3])
									{
										pMainForm.InDDelayForm = new FormDelay(pMainForm,3);
										pMainForm.OpenDelayFormFg[3] = true;
										pMainForm.InDDelayForm.Show();
										pMainForm.InDDelayForm.Focus();
									}
									else pMainForm.InDDelayForm.Focus();
									break;
								case 0x04:
									if(!pMainForm.OpenDelayFormFg[4])
									{
										pMainForm.Out1DelayForm = new FormDelay(pMainForm,4);
										pMainForm.OpenDelayFormFg[4] = true;
										pMainForm.Out1DelayForm.Show();
										pMainForm.Out1DelayForm.Focus();
									}
									else pMainForm.Out1DelayForm.Focus();
									break;
								case 0x05:
									if(!pMainForm.OpenDelayFormFg[5])
									{
										pMainForm.Out2DelayForm = new FormDelay(pMainForm,5);
										pMainForm.OpenDelayFormFg[5] = true;
										pMainForm.Out2DelayForm.Show();
										pMainForm.Out2DelayForm.Focus();
									}
									else pMainForm.Out2DelayForm.Focus();
									break;
								case 0x06:
									if(!pMainForm.OpenDelayFormFg[6])
									{
										pMainForm.Out3DelayForm = new FormDelay(pMainForm,6);
										pMainForm.OpenDelayFormFg[6] = true;
										pMainForm.Out3DelayForm.Show();
										pMainForm.Out3DelayForm.Focus();
									}
									else pMainForm.Out3DelayForm.Focus();
									break;
								case 0x07:
									if(!pMainForm.OpenDelayFormFg[7])
									{
										pMainForm.Out4DelayForm = new FormDelay(pMainForm,7);
										pMainForm.OpenDelayFormFg[7] = true;
										pMainForm.Out4DelayForm.Show();
										pMainForm.Out4DelayForm.Focus();
									}
									else pMainForm.Out4DelayForm.Focus();
									break;
								case 0x08:
									if(!pMainForm.OpenDelayFormFg[8])
									{
										pMainForm.Out5DelayForm = new FormDelay(pMainForm,8);
										pMainForm.OpenDelayFormFg[8] = true;
										pMainForm.Out5DelayForm.Show();
										pMainForm.Out5DelayForm.Focus();
									}
									else pMainForm.Out5DelayForm.Focus();
									break;
								case 0x09:
									if(!pMainForm.OpenDelayFormFg[9])
									{
										pMainForm.Out6DelayForm = new FormDelay(pMainForm,9);
										pMainForm.OpenDelayFormFg[9] = true;
										pMainForm.Out6DelayForm.Show();
										pMainForm.Out6DelayForm.Focus();
									}
									else pMainForm.Out6DelayForm.Focus();
									break;
								case 0x0A:
									if(!pMainForm.OpenDelayFormFg[10])
									{
										pMainForm.Out7DelayForm = new FormDelay(pMainForm,10);
										pMainForm.OpenDelayFormFg[10] = true;
										pMainForm.Out7DelayForm.Show();
										pMainForm.Out7DelayForm.Focus();
									}
									else pMainForm.Out7DelayForm.Focus();
									break;
								case 0x0B:
									if(!pMainForm.OpenDelayFormFg[11])
									{
										pMainForm.Out8DelayForm = new FormDelay(pMainForm,11);
										pMainForm.OpenDelayFormFg[11] = true;
										pMainForm.Out8DelayForm.Show();
										pMainForm.Out8DelayForm.Focus();
									}
									else pMainForm.Out8DelayForm.Focus();
									break;
								default:
									break;
							}
						}
						// Gain icons follow the same open-or-focus pattern with OpenGainFormFg and
						// FormGain.
						if((MousDownFunCMD & 0x0F) == 0x02)
						{
							switch((MousDownFunCMD >> 4) & 0x0F)
							{
								case 0x00:
									if(!pMainForm.OpenGainFormFg[0])
									{
										pMainForm.InAGainForm = new FormGain(pMainForm,0);
										pMainForm.OpenGainFormFg[0] = true;
										pMainForm.InAGainForm.Show();
										pMainForm.InAGainForm.Focus();
									}
									else pMainForm.InAGainForm.Focus();
									break;
								case 0x01:
									if(!pMainForm.OpenGainFormFg[1])
									{
										pMainForm.InBGainForm = new FormGain(pMainForm,1);
										pMainForm.OpenGainFormFg[1] = true;
										pMainForm.InBGainForm.Show();
										pMainForm.InBGainForm.Focus();
									}
									else pMainForm.InBGainForm.Focus();
									break;
								case 0x02:
									if(!pMainForm.OpenGainFormFg[2])
									{
										pMainForm.InCGainForm = new FormGain(pMainForm,2);
										pMainForm.OpenGainFormFg[2] = true;
										pMainForm.InCGainForm.Show();
										pMainForm.InCGainForm.Focus();
									}
									else pMainForm.InCGainForm.Focus();
									break;
								case 0x03:
									if(!pMainForm.OpenGainFormFg[3])
									{
										pMainForm.InDGainForm = new FormGain(pMainForm,3);
										pMainForm.OpenGainFormFg[3] = true;
										pMainForm.InDGainForm.Show();
										pMainForm.InDGainForm.Focus();
									}
									else pMainForm.InDGainForm.Focus();
									break;
								case 0x04:
									if(!pMainForm.OpenGainFormFg[4])
									{
										pMainForm.Out1GainForm = new FormGain(pMainForm,4);
										pMainForm.OpenGainFormFg[4] = true;
										pMainForm.Out1GainForm.Show();
										pMainForm.Out1GainForm.Focus();
									}
									else pMainForm.Out1GainForm.Focus();
									break;
								case 0x05:
									if(!pMainForm.OpenGainFormFg[5])
									{
										pMainForm.Out2GainForm = new FormGain(pMainForm,5);
										pMainForm.OpenGainFormFg[5] = true;
										pMainForm.Out2GainForm.Show();
										pMainForm.Out2GainForm.Focus();
									}
									else pMainForm.Out2GainForm.Focus();
									break;
								case 0x06:
									if(!pMainForm.OpenGainFormFg[6])
									{
										pMainForm.Out3GainForm = new FormGain(pMainForm,6);
										pMainForm.OpenGainFormFg[6] = true;
										pMainForm.Out3GainForm.Show();
										pMainForm.Out3GainForm.Focus();
									}
									else pMainForm.Out3GainForm.Focus();
									break;
								case 0x07:
									if(!pMainForm.OpenGainFormFg[7])
									{
										pMainForm.Out4GainForm = new FormGain(pMainForm,7);
										pMainForm.OpenGainFormFg[7] = true;
										pMainForm.Out4GainForm.Show();
										pMainForm.Out4GainForm.Focus();
									}
									else pMainForm.Out4GainForm.Focus();
									break;
								case 0x08:
									if(!pMainForm.OpenGainFormFg[8])
									{
										pMainForm.Out5GainForm = new FormGain(pMainForm,8);
										pMainForm.OpenGainFormFg[8] = true;
										pMainForm.Out5GainForm.Show();
										pMainForm.Out5GainForm.Focus();
									}
									else pMainForm.Out5GainForm.Focus();
									break;
								case 0x09:
									if(!pMainForm.OpenGainFormFg[9])
									{
										pMainForm.Out6GainForm= new FormGain(pMainForm,9);
										pMainForm.OpenGainFormFg[9] = true;
										pMainForm.Out6GainForm.Show();
										pMainForm.Out6GainForm.Focus();
									}
									else pMainForm.Out6GainForm.Focus();
									break;
								case 0x0A:
									if(!pMainForm.OpenGainFormFg[10])
									{
										pMainForm.Out7GainForm = new FormGain(pMainForm,10);
										pMainForm.OpenGainFormFg[10] = true;
										pMainForm.Out7GainForm.Show();
										pMainForm.Out7GainForm.Focus();
									}
									else pMainForm.Out7GainForm.Focus();
									break;
								case 0x0B:
									if(!pMainForm.OpenGainFormFg[11])
									{
										pMainForm.Out8GainForm = new FormGain(pMainForm,11);
										pMainForm.OpenGainFormFg[11] = true;
										pMainForm.Out8GainForm.Show();
										pMainForm.Out8GainForm.Focus();
									}
									else pMainForm.Out8GainForm.Focus();
									break;
								default:
									break;
							}
						}
						// PEQ icons: inputs (channels 0–3) open a Form6bPEQ and outputs (4–11) a
						// Form4bPEQ, both tracked by OpenPEQFg indexed by channel.
						if((MousDownFunCMD & 0x0F) == 0x03)
						{
							switch((MousDownFunCMD >> 4) & 0x0F)
							{
								case 0x00:
									if(!pMainForm.OpenPEQFg[0])
									{
										pMainForm.InAPEQForm = new Form6bPEQ(pMainForm,0);
										pMainForm.OpenPEQFg[0] = true;
										pMainForm.InAPEQForm.Show();
										pMainForm.InAPEQForm.Focus();
									}
									else pMainForm.InAPEQForm.Focus();
									break;
								case 0x01:
									if(!pMainForm.OpenPEQFg[1])
									{
										pMainForm.InBPEQForm = new Form6bPEQ(pMainForm,1);
										pMainForm.OpenPEQFg[1] = true;
										pMainForm.InBPEQForm.Show();
										pMainForm.InBPEQForm.Focus();
									}
									else pMainForm.InBPEQForm.Focus();
									break;
								case 0x02:
									if(!pMainForm.OpenPEQFg[2])
									{
										pMainForm.InCPEQForm = new Form6bPEQ(pMainForm,2);
										pMainForm.OpenPEQFg[2] = true;
										pMainForm.InCPEQForm.Show();
										pMainForm.InCPEQForm.Focus();
									}
									else pMainForm.InCPEQForm.Focus();
									break;
								case 0x03:
									if(!pMainForm.OpenPEQFg[3])
									{
										pMainForm.InDPEQForm = new Form6bPEQ(pMainForm,3);
										pMainForm.OpenPEQFg[3] = true;
										pMainForm.InDPEQForm.Show();
										pMainForm.InDPEQForm.Focus();
									}
									else pMainForm.InDPEQForm.Focus();
									break;
								case 0x04:
									if(!pMainForm.OpenPEQFg[4])
									{
										pMainForm.Out1PEQForm = new Form4bPEQ(pMainForm,4);
										pMainForm.OpenPEQFg[4] = true;
										pMainForm.Out1PEQForm.Show();
										pMainForm.Out1PEQForm.Focus();
									}
									else pMainForm.Out1PEQForm.Focus();
									break;
								case 0x05:
									if(!pMainForm.OpenPEQFg[5])
									{
										pMainForm.Out2PEQForm = new Form4bPEQ(pMainForm,5);
										pMainForm.OpenPEQFg[5] = true;
										pMainForm.Out2PEQForm.Show();
										pMainForm.Out2PEQForm.Focus();
									}
									else pMainForm.Out2PEQForm.Focus();
									break;
								case 0x06:
									if(!pMainForm.OpenPEQFg[6])
									{
										pMainForm.Out3PEQForm = new Form4bPEQ(pMainForm,6);
										pMainForm.OpenPEQFg[6] = true;
										pMainForm.Out3PEQForm.Show();
										pMainForm.Out3PEQForm.Focus();
									}
									else pMainForm.Out3PEQForm.Focus();
									break;
								case 0x07:
									if(!pMainForm.OpenPEQFg[7])
									{
										pMainForm.Out4PEQForm = new Form4bPEQ(pMainForm,7);
										pMainForm.OpenPEQFg[7] = true;
										pMainForm.Out4PEQForm.Show();
										pMainForm.Out4PEQForm.Focus();
									}
									else pMainForm.Out4PEQForm.Focus();
									break;
								case 0x08:
									if(!pMainForm.OpenPEQFg[8])
									{
										pMainForm.Out5PEQForm = new Form4bPEQ(pMainForm,8);
										pMainForm.OpenPEQFg[8] = true;
										pMainForm.Out5PEQForm.Show();
										pMainForm.Out5PEQForm.Focus();
									}
									else pMainForm.Out5PEQForm.Focus();
									break;
								case 0x09:
									if(!pMainForm.OpenPEQFg[9])
									{
										pMainForm.Out6PEQForm = new Form4bPEQ(pMainForm,9);
										pMainForm.OpenPEQFg[9] = true;
										pMainForm.Out6PEQForm.Show();
										pMainForm.Out6PEQForm.Focus();
									}
									else pMainForm.Out6PEQForm.Focus();
									break;
								case 0x0A:
									if(!pMainForm.OpenPEQFg[10])
									{
										pMainForm.Out7PEQForm = new Form4bPEQ(pMainForm,10);
										pMainForm.OpenPEQFg[10] = true;
										pMainForm.Out7PEQForm.Show();
										pMainForm.Out7PEQForm.Focus();
									}
									else pMainForm.Out7PEQForm.Focus();
									break;
								case 0x0B:
									if(!pMainForm.OpenPEQFg[11])
									{
										pMainForm.Out8PEQForm = new Form4bPEQ(pMainForm,11);
										pMainForm.OpenPEQFg[11] = true;
										pMainForm.Out8PEQForm.Show();
										pMainForm.Out8PEQForm.Focus();
									}
									else pMainForm.Out8PEQForm.Focus();
									break;
								default:
									break;
							}
						}
						// Crossover icons exist only on outputs, so OpenXoverFg is indexed by
						// channel minus 4 while FormXover still receives the channel number;
						// channel 4 uses flag 0.
						if((MousDownFunCMD & 0x0F) == 0x04)
						{
							switch((MousDownFunCMD >> 4) & 0x0F)
							{
								case 0x04:
									if(!pMainForm.OpenXoverFg[0])
									{
										pMainForm.Out1XoverForm = new FormXover(pMainForm,4);
										pMainForm.OpenXoverFg[0] = true;
										pMainForm.Out1XoverForm.Show();
										pMainForm.Out1XoverForm.Focus();
									}
									else pMainForm.Out1XoverForm.Focus();
									break;
								case 0x05:
									if(!pMainForm.OpenXoverFg[1])
									{
										pMainForm.Out2XoverForm = new FormXover(pMainForm,5);
										pMainForm.OpenXoverFg[1] = true;
										pMainForm.Out2XoverForm.Show();
										pMainForm.Out2XoverForm.Focus();
									}
									else pMainForm.Out2XoverForm.Focus();
									break;
								case 0x06:
									if(!pMainForm.OpenXoverFg[2])
									{
										pMainForm.Out3XoverForm = new FormXover(pMainForm,6);
										pMainForm.OpenXoverFg[2] = true;
										pMainForm.Out3XoverForm.Show();
										pMainForm.Out3XoverForm.Focus();
									}
									else pMainForm.Out3XoverForm.Focus();
									break;
								case 0x07:
									if(!pMainForm.OpenXoverFg[3])
									{
										pMainForm.Out4XoverForm = new FormXover(pMainForm,7);
										pMainForm.OpenXoverFg[3] = true;
										pMainForm.Out4XoverForm.Show();
										pMainForm.Out4XoverForm.Focus();
									}
									else pMainForm.Out4XoverForm.Focus();
									break;
								case 0x08:
									if(!pMainForm.OpenXoverFg[4])
									{
										pMainForm.Out5XoverForm = new FormXover(pMainForm,8);
										pMainForm.OpenXoverFg[4] = true;
										pMainForm.Out5XoverForm.Show();
										pMainForm.Out5XoverForm.Focus();
									}
									else pMainForm.Out5XoverForm.Focus();
									break;
								case 0x09:
									if(!pMainForm.OpenXoverFg[5])
									{
										pMainForm.Out6XoverForm = new FormXover(pMainForm,9);
										pMainForm.OpenXoverFg[5] = true;
										pMainForm.Out6XoverForm.Show();
										pMainForm.Out6XoverForm.Focus();
									}
									else pMainForm.Out6XoverForm.Focus();
									break;
								case 0x0A:
									if(!pMainForm.OpenXoverFg[6])
									{
										pMainForm.Out7XoverForm = new FormXover(pMainForm,10);
										pMainForm.OpenXoverFg[6] = true;
										pMainForm.Out7XoverForm.Show();
										pMainForm.Out7XoverForm.Focus();
									}
									else pMainForm.Out7XoverForm.Focus();
									break;
								case 0x0B:
									if(!pMainForm.OpenXoverFg[7])
									{
										pMainForm.Out8XoverForm = new FormXover(pMainForm,11);
										pMainForm.OpenXoverFg[7] = true;
										pMainForm.Out8XoverForm.Show();
										pMainForm.Out8XoverForm.Focus();
									}
									else pMainForm.Out8XoverForm.Focus();
									break;
								default:
									break;
							}
						}
						// Limiter icons follow the crossover scheme: OpenLimiterFg is indexed by
						// channel minus 4 and FormLimiter gets the channel number.
						if((MousDownFunCMD & 0x0F) == 0x05)
						{
							switch((MousDownFunCMD >> 4) & 0x0F)
							{
								case 0x04:
									if(!pMainForm.OpenLimiterFg[0])
									{
										pMainForm.Out1LimiterForm = new FormLimiter(pMainForm,4);
										pMainForm.OpenLimiterFg[0] = true;
										pMainForm.Out1LimiterForm.Show();
										pMainForm.Out1LimiterForm.Focus();
									}
									else pMainForm.Out1LimiterForm.Focus();
									break;
								case 0x05:
									if(!pMainForm.OpenLimiterFg[1])
									{
										pMainForm.Out2LimiterForm = new FormLimiter(pMainForm,5);
										pMainForm.OpenLimiterFg[1] = true;
										pMainForm.Out2LimiterForm.Show();
										pMainForm.Out2LimiterForm.Focus();
									}
									else pMainForm.Out2LimiterForm.Focus();
									break;
								case 0x06:
									if(!pMainForm.OpenLimiterFg[2])
									{
										pMainForm.Out3LimiterForm = new FormLimiter(pMainForm,6);
										pMainForm.OpenLimiterFg[2] = true;
										pMainForm.Out3LimiterForm.Show();
										pMainForm.Out3LimiterForm.Focus();
									}
									else pMainForm.Out3LimiterForm.Focus();
									break;
								case 0x07:
									if(!pMainForm.OpenLimiterFg[3])
									{
										pMainForm.Out4LimiterForm = new FormLimiter(pMainForm,7);
										pMainForm.OpenLimiterFg[3] = true;
										pMainForm.Out4LimiterForm.Show();
										pMainForm.Out4LimiterForm.Focus();
									}
									else pMainForm.Out4LimiterForm.Focus();
									break;
								case 0x08:
									if(!pMainForm.OpenLimiterFg[4])
									{
										pMainForm.Out5LimiterForm = new FormLimiter(pMainForm,8);
										pMainForm.OpenLimiterFg[4] = true;
										pMainForm.Out5LimiterForm.Show();
										pMainForm.Out5LimiterForm.Focus();
									}
									else pMainForm.Out5LimiterForm.Focus();
									break;
								case 0x09:
									if(!pMainForm.OpenLimiterFg[5])
									{
										pMainForm.Out6LimiterForm = new FormLimiter(pMainForm,9);
										pMainForm.OpenLimiterFg[5] = true;
										pMainForm.Out6LimiterForm.Show();
										pMainForm.Out6LimiterForm.Focus();
									}
									else pMainForm.Out6LimiterForm.Focus();
									break;
								case 0x0A:
									if(!pMainForm.OpenLimiterFg[6])
									{
										pMainForm.Out7LimiterForm = new FormLimiter(pMainForm,10);
										pMainForm.OpenLimiterFg[6] = true;
										pMainForm.Out7LimiterForm.Show();
										pMainForm.Out7LimiterForm.Focus();
									}
									else pMainForm.Out7LimiterForm.Focus();
									break;
								case 0x0B:
									if(!pMainForm.OpenLimiterFg[7])
									{
										pMainForm.Out8LimiterForm = new FormLimiter(pMainForm,11);
										pMainForm.OpenLimiterFg[7] = true;
										pMainForm.Out8LimiterForm.Show();
										pMainForm.Out8LimiterForm.Focus();
									}
									else pMainForm.Out8LimiterForm.Focus();
									break;
								default:
									break;
							}
						}
					}
				}
			}
			// Cleared on every release so that a later release without a matching press on the
			// panel acts on nothing.
			MousDownFunCMD = 0;
		}

		/// <summary>
		/// Full refresh from MainForm state: rebuild the background, reload the routing mirror from
		/// RotMixerData, redraw the routing image and repaint.
		/// </summary>
		public void UpdateUI()
		{
			GetConPalBg();

			this.BackgroundImage = ConPalBg;
			// Must come before MixerDraw, which draws from MixerData rather than from
			// RotMixerData.
			LoadSourMixeData();
			Graphics g1 = Graphics.FromImage(MixerImage);
				MixerDraw(g1);
			g1.Dispose();
			pb_ShowRot.Image = MixerImage;

			this.Refresh();
		}
		/// <summary>
		/// Routing-only refresh: reloads the mirror and redraws the routing image without touching
		/// the background.
		/// </summary>
		public void UpdatrRotUI()
		{
			LoadSourMixeData();
			Graphics g1 = Graphics.FromImage(MixerImage);
				MixerDraw(g1);
			g1.Dispose();
			pb_ShowRot.Image = MixerImage;
		}

		/// <summary>
		/// Copies bits 0–2 of RotMixerData[0..5] into MixerData[input, output]. For example,
		/// RotMixerData[2] = 0x05 sets cells [0,2] and [2,2], routing A and C to output 3. Cells
		/// for input D and outputs 7–8 are not touched.
		/// </summary>
		void LoadSourMixeData()
		{
			int i, j;
			for(i = 0; i < 6; i++)
			{
				for(j = 0; j < 3; j++)
				{
					if(((pMainForm.RotMixerData[i] >> j) & 0x0001) == 1) MixerData[j, i] = true;
					else MixerData[j, i] = false;

				}
			}
		}
		/// <summary>
		/// Rebuilds every node's highlight state from RotSetNode (1) and RotSetTrgNode (2), so the
		/// result depends only on those two fields. With source 0 and target 5, entry 0 becomes 1,
		/// entry 5 becomes 2 and the rest become 0; a target of 12 matches no entry.
		/// </summary>
		void UpdateRotNode(byte NewNote)
		{
			for(int i = 0; i < 12; i++)
			{
				if(RotSetNode == i) MixerPointS[i] = 1;
				else if(RotSetTrgNode == i) MixerPointS[i] = 2;
				else MixerPointS[i] = 0;
			}
		}
		/// <summary>
		/// Highlights every existing route from input SetNo and un-highlights all others. It sets
		/// RotSetNodeCfg when at least one route exists but never clears it, so callers clear it
		/// first.
		/// </summary>
		void ReSetRotInNode(byte SetNo)
		{
			for(int i = 0; i < 4; i++)
			{
				for(int j = 0; j < 8; j++)
				{
					if(MixerData[i, j])
					{
						if(i == SetNo)
						{
							MixerLineS[i, j] = true;
							RotSetNodeCfg = true;
						}
						else MixerLineS[i, j] = false;
					}
					else MixerLineS[i, j] = false;
				}
			}
		}
		/// <summary>
		/// Same as ReSetRotInNode but selects the routes into output SetNo, the column index of the
		/// mirror.
		/// </summary>
		void ReSetRotOutNode(byte SetNo)
		{
			for(int i = 0; i < 4; i++)
			{
				for(int j = 0; j < 8; j++)
				{
					if(MixerData[i, j])
					{
						if(j == SetNo)
						{
							MixerLineS[i, j] = true;
							RotSetNodeCfg = true;
						}
						else MixerLineS[i, j] = false;
					}
					else MixerLineS[i, j] = false;
				}
			}
		}
		/// <summary>
		/// Paints the whole routing image from MixerData, MixerLineS and MixerPointS. Routes are
		/// drawn first, then node squares on top, so each line's end is covered by its node.
		/// </summary>
		void MixerDraw(Graphics MixerDrawg)
		{
			int i, j;
			// Anti-aliasing is set on each call because callers pass a fresh Graphics every time.
			MixerDrawg.SmoothingMode = SmoothingMode.AntiAlias;
			MixerDrawg.Clear(Color.White);
			for(i = 0; i < 3; i++)
			{
				for(j = 0; j < 6; j++)
				{
					// Unhighlighted routes are 1 px in their input's colour; highlighted ones are
					// 2 px dark orange. The loop covers inputs A–C and outputs 1–6 only.
					if(MixerData[i, j])
					{
						if(i == 0)
						{
							if(!MixerLineS[i, j]) MixerDrawg.DrawLine(new Pen(Color.FromArgb(178, 34, 34), 1), MixerDrwLineInpX, MixerDrwLineInpY[i], MixerDrwLineOpX, MixerDrwLineOpY[j]);
							else MixerDrawg.DrawLine(new Pen(Color.DarkOrange, 2), MixerDrwLineInpX, MixerDrwLineInpY[i], MixerDrwLineOpX, MixerDrwLineOpY[j]);
						}
						else if(i == 1)
						{
							if(!MixerLineS[i, j]) MixerDrawg.DrawLine(new Pen(Color.FromArgb(0, 128, 0), 1), MixerDrwLineInpX, MixerDrwLineInpY[i], MixerDrwLineOpX, MixerDrwLineOpY[j]);
							else MixerDrawg.DrawLine(new Pen(Color.DarkOrange, 2), MixerDrwLineInpX, MixerDrwLineInpY[i], MixerDrwLineOpX, MixerDrwLineOpY[j]);
						}
						else if(i == 2)
						{
							if(!MixerLineS[i, j]) MixerDrawg.DrawLine(new Pen(Color.FromArgb(0, 0, 255), 1), MixerDrwLineInpX, MixerDrwLineInpY[i], MixerDrwLineOpX, MixerDrwLineOpY[j]);
							else MixerDrawg.DrawLine(new Pen(Color.DarkOrange, 2), MixerDrwLineInpX, MixerDrwLineInpY[i], MixerDrwLineOpX, MixerDrwLineOpY[j]);
						}
						else if(i == 3)
						{
							if(!MixerLineS[i, j]) MixerDrawg.DrawLine(new Pen(Color.FromArgb(0, 0, 0), 1), MixerDrwLineInpX, MixerDrwLineInpY[i], MixerDrwLineOpX, MixerDrwLineOpY[j]);
							else MixerDrawg.DrawLine(new Pen(Color.DarkOrange, 2), MixerDrwLineInpX, MixerDrwLineInpY[i], MixerDrwLineOpX, MixerDrwLineOpY[j]);
						}
						
					}
				}
			}

			// Node fills use MixerPointS entries 0–2 for inputs and 4–9 for outputs, matching the
			// node numbering used by RotSetNode.
			MixerDrawg.FillRectangle(br_RotNote[MixerPointS[0]], RotAPoit);
			MixerDrawg.FillRectangle(br_RotNote[MixerPointS[1]], RotBPoit);
			MixerDrawg.FillRectangle(br_RotNote[MixerPointS[2]], RotCPoit);

			MixerDrawg.FillRectangle(br_RotNote[MixerPointS[4]], Rot1Poit);
			MixerDrawg.FillRectangle(br_RotNote[MixerPointS[5]], Rot2Poit);
			MixerDrawg.FillRectangle(br_RotNote[MixerPointS[6]], Rot3Poit);
			MixerDrawg.FillRectangle(br_RotNote[MixerPointS[7]], Rot4Poit);
			MixerDrawg.FillRectangle(br_RotNote[MixerPointS[8]], Rot5Poit);
			MixerDrawg.FillRectangle(br_RotNote[MixerPointS[9]], Rot6Poit);

			// Outlines are drawn after the fills so that the black border stays visible over each
			// state colour.
			MixerDrawg.DrawRectangle(Pens.Black, RotAPoit);
			MixerDrawg.DrawRectangle(Pens.Black, RotBPoit);
			MixerDrawg.DrawRectangle(Pens.Black, RotCPoit);
			MixerDrawg.DrawRectangle(Pens.Black, Rot1Poit);
			MixerDrawg.DrawRectangle(Pens.Black, Rot2Poit);
			MixerDrawg.DrawRectangle(Pens.Black, Rot3Poit);
			MixerDrawg.DrawRectangle(Pens.Black, Rot4Poit);
			MixerDrawg.DrawRectangle(Pens.Black, Rot5Poit);
			MixerDrawg.DrawRectangle(Pens.Black, Rot6Poit);
		}
		/// <summary>
		/// Sets every one of outputs 1–6 to the mask 0x0F and sends the whole matrix with
		/// UpdateDeviceRot(11), the argument every whole-matrix change here uses. It then reloads
		/// bits 0–2 into the mirror, clears all highlights and redraws.
		/// </summary>
		private void Route_All_Click(object sender, EventArgs e)
		{
			for(int n = 0; n < 6; n++) pMainForm.RotMixerData[n] = 0x0F;
			pMainForm.UpdateDeviceRot(11);

			int i, j;
			for(i = 0; i < 6; i++)
			{
				for(j = 0; j < 3; j++)
				{
					if(((pMainForm.RotMixerData[i] >> j) & 0x0001) == 1) MixerData[j, i] = true;
					else MixerData[j, i] = false;

					// Clearing the highlights keeps a later Delete key from removing routes that
					// were selected before the bulk change.
					MixerLineS[j, i] = false;
				}
			}
			Graphics mg = Graphics.FromImage(MixerImage);
				MixerDraw(mg);
			pb_ShowRot.Image = MixerImage;
			mg.Dispose();
		}
		/// <summary>
		/// Adds a one-to-one route for each input without removing existing ones: input A to output
		/// 1, B to 2, C to 3. For example, RotMixerData[1] = 0x04 becomes 0x06 after B's bit is
		/// ORed in.
		/// </summary>
		private void Route_etc_Click(object sender, EventArgs e)
		{
			for(int n = 0; n < 3; n++) pMainForm.RotMixerData[n] |= (byte)(0x01 << n);
			pMainForm.UpdateDeviceRot(11);

			int i, j;
			for(i = 0; i < 6; i++)
			{
				for(j = 0; j < 4; j++)
				{
					if(((pMainForm.RotMixerData[i] >> j) & 0x0001) == 1) MixerData[j, i] = true;
					else MixerData[j, i] = false;

					MixerLineS[j, i] = false;
				}
			}
			Graphics mg = Graphics.FromImage(MixerImage);
				MixerDraw(mg);
			pb_ShowRot.Image = MixerImage;
			mg.Dispose();
		}
		/// <summary>
		/// Empties the mirror and the highlights, zeroes eight RotMixerData entries (so the array
		/// must hold at least eight), sends the matrix and drops the route-exists flag before
		/// redrawing.
		/// </summary>
		private void Clear_Matrix_Click(object sender, EventArgs e)
		{
			for(int i = 0; i < 4; i++)
			{
				for(int j = 0; j < 8; j++)
				{
					MixerLineS[i, j] = false;
					MixerData[i, j] = false;
				}
			}
			for(int i = 0; i < 8; i++) pMainForm.RotMixerData[i] = 0;
			pMainForm.UpdateDeviceRot(11);
			RotSetNodeCfg = false;
			Graphics mg = Graphics.FromImage(MixerImage);
				MixerDraw(mg);
			pb_ShowRot.Image = MixerImage;
			mg.Dispose();
		}
		/// <summary>
		/// Removes every route of the selected node, but only when RotSetNodeCfg shows it had
		/// routes. An input node clears its bit from all six output masks and sends the whole
		/// matrix. An output node zeroes that output's mask and sends it by node number.
		/// </summary>
		private void Delete_Route_Click(object sender, EventArgs e)
		{
			int i;
			if((RotSetNode == 0)&&(RotSetNodeCfg==true))
			{
				for(i = 0; i < 6; i++)
				{
					MixerData[0, i] = false;
					MixerLineS[0, i] = false;
					// The masks clear a single input bit: 0xFE clears A's bit 0, 0xFD clears B's
					// bit 1 and 0xFB clears C's bit 2, so routes from other inputs stay.
					pMainForm.RotMixerData[i] = (byte)(pMainForm.RotMixerData[i] & 0xFE);
				}
				pMainForm.UpdateDeviceRot(11);
			}
			else if((RotSetNode == 1)&&(RotSetNodeCfg==true))
			{
				for(i = 0; i < 6; i++)
				{
					MixerData[1, i] = false;
					MixerLineS[1, i] = false;
					pMainForm.RotMixerData[i] = (byte)(pMainForm.RotMixerData[i] & 0xFD);
				}
				pMainForm.UpdateDeviceRot(11);
			}
			else if((RotSetNode == 2)&&(RotSetNodeCfg==true))
			{
				for(i = 0; i < 6; i++)
				{
					MixerData[2, i] = false;
					MixerLineS[2, i] = false;
					pMainForm.RotMixerData[i] = (byte)(pMainForm.RotMixerData[i] & 0xFB);
				}
				pMainForm.UpdateDeviceRot(11);
			}
			else if((RotSetNode == 4) && (RotSetNodeCfg==true))
			{
				for(i = 0; i < 4; i++)
				{
					MixerData[i ,0] = false;
					MixerLineS[i, 0] = false;
				}
				// An output node's delete drops all its inputs at once by zeroing its mask. Node 4
				// is output 1, RotMixerData[0], so the update passes node number 4.
				pMainForm.RotMixerData[0] = 0x00;
				pMainForm.UpdateDeviceRot(4);
			}
			else if((RotSetNode == 5)&& (RotSetNodeCfg==true))
			{
				for(i = 0; i < 4; i++)
				{
					MixerData[i ,1] = false;
					MixerLineS[i, 1] = false;
				}
				pMainForm.RotMixerData[1] = 0x00;
				pMainForm.UpdateDeviceRot(5);
			}
			else if((RotSetNode == 6)&&(RotSetNodeCfg==true))
			{
				for(i = 0; i < 4; i++)
				{
					MixerData[i ,2] = false;
					MixerLineS[i, 2] = false;
				}
				pMainForm.RotMixerData[2] = 0x00;
				pMainForm.UpdateDeviceRot(6);
			}
			else if((RotSetNode == 7)&&(RotSetNodeCfg==true))
			{
				for(i = 0; i < 4; i++)
				{
					MixerData[i ,3] = false;
					MixerLineS[i, 3] = false;
				}
				pMainForm.RotMixerData[3] = 0x00;
				pMainForm.UpdateDeviceRot(7);
			}
			else if((RotSetNode == 8)&&(RotSetNodeCfg==true))
			{
				for(i = 0; i < 4; i++)
				{
					MixerData[i ,4] = false;
					MixerLineS[i, 4] = false;
				}
				pMainForm.RotMixerData[4] = 0x00;
				pMainForm.UpdateDeviceRot(8);
			}
			else if((RotSetNode == 9)&&(RotSetNodeCfg==true))
			{
				for(i = 0; i < 4; i++)
				{
					MixerData[i ,5] = false;
					MixerLineS[i, 5] = false;
				}
				pMainForm.RotMixerData[5] = 0x00;
				pMainForm.UpdateDeviceRot(9);
			}
			// Cleared even when nothing was deleted, so the Delete Route menu does not reappear
			// until a node with routes is selected again.
			RotSetNodeCfg = false;
			Graphics mg = Graphics.FromImage(MixerImage);
				MixerDraw(mg);
			pb_ShowRot.Image = MixerImage;
			mg.Dispose();
		}
		/// <summary>
		/// Redraws the meters from LedData. Bit 7 of each byte is a flag and the low seven bits a
		/// level. A mark image is drawn at the top cell when bit 7 is clear, and at each segment
		/// whose threshold is above the level.
		/// </summary>
		public void RefreshLed()
		{
			int i, j;
			Graphics img_meters = Graphics.FromImage(Img_Meters);
			// Starts each call from the unmarked base image, so marks from the previous call do
			// not carry over.
			img_meters.DrawImage(pMainForm.Img_Led_324, 0, 0, 699, 146);
			for(i = 0; i < 3; i++)
			{
				// Inputs use LedData[0..2] in columns at x 14+39i; the top cell gets a mark when
				// bit 7 is clear.
				if((pMainForm.LedData[i] & 0x80) != 0x80)
				{
					img_meters.DrawImage(pMainForm.Img_Led_mk, 14+i*39, 15, 8, 10);
				}
				for(j = 0; j < 3; j++)
				{
					// The upper three segments have thresholds 54, 48 and 42. A level of 45 marks
					// the 54 and 48 segments but not the 42 one.
					if((pMainForm.LedData[i] & 0x7F) < 12-(j*6)+42) img_meters.DrawImage(pMainForm.Img_Led_mk, 14+i*39, 28+j*13, 8, 10);
				}
				for(j = 0; j < 6; j++)
				{
					// The lower six segments have thresholds 42 down to 12 in steps of 6, so a
					// level of 20 marks the 42, 36, 30 and 24 segments.
					if((pMainForm.LedData[i] & 0x7F) < -(j*6)+42) img_meters.DrawImage(pMainForm.Img_Led_mk, 14+i*39, 66+j*13, 8, 10);
				}
			}
			// Outputs use LedData[4..9] in columns starting at x 383, with the same cell layout
			// and thresholds as the inputs.
			for(i = 0; i < 6; i++)
			{
				if((pMainForm.LedData[i+4] & 0x80) != 0x80)
				{
					img_meters.DrawImage(pMainForm.Img_Led_mk, 383+i*39, 15, 8, 10);
				}
				for(j = 0; j < 3; j++)
				{
					if((pMainForm.LedData[i+4] & 0x7F) < 12-(j*6)+42) img_meters.DrawImage(pMainForm.Img_Led_mk, 383+i*39, 28+j*13, 8, 10);
				}
				for(j = 0; j < 6; j++)
				{
					if((pMainForm.LedData[i+4] & 0x7F) < -(j*6)+42) img_meters.DrawImage(pMainForm.Img_Led_mk, 383+i*39, 66+j*13, 8, 10);
				}
			}
			img_meters.Dispose();
			// Reassigning the image hands the redrawn bitmap to the picture box each time.
			Meters_PB.Image = Img_Meters;
		}

		/// <summary>
		/// Channel menu buttons record the channel for the copy and paste handlers and open the
		/// menu at the cursor's screen position; nothing happens unless SystemLock is 0 or 1.
		/// </summary>
		private void InAChMenu_Click(object sender, EventArgs e)
		{
			if(pMainForm.SystemLock == 0 || pMainForm.SystemLock == 1)
			{
				NowClickChID = 0;
				InpChMenu.Show(MousePosition);
			}
		}
		private void InBChMenu_Click(object sender, EventArgs e)
		{
			if(pMainForm.SystemLock == 0 || pMainForm.SystemLock == 1)
			{
				NowClickChID = 1;
				InpChMenu.Show(MousePosition);
			}
		}
		private void InCChMenu_Click(object sender, EventArgs e)
		{
			if(pMainForm.SystemLock == 0 || pMainForm.SystemLock == 1)
			{
				NowClickChID = 2;
				InpChMenu.Show(MousePosition);
			}
		}
		/// <summary>
		/// Output buttons store node numbers 4–9, which the output copy and paste handlers turn
		/// into output indexes 0–5 by subtracting 4.
		/// </summary>
		private void Out1ChMenu_Click(object sender, EventArgs e)
		{
			if(pMainForm.SystemLock == 0 || pMainForm.SystemLock == 1)
			{
				NowClickChID = 4;
				OutpChMenu.Show(MousePosition);
			}
		}
		private void Out2ChMenu_Click(object sender, EventArgs e)
		{
			if(pMainForm.SystemLock == 0 || pMainForm.SystemLock == 1)
			{
				NowClickChID = 5;
				OutpChMenu.Show(MousePosition);
			}
		}
		private void Out3ChMenu_Click(object sender, EventArgs e)
		{
			if(pMainForm.SystemLock == 0 || pMainForm.SystemLock == 1)
			{
				NowClickChID = 6;
				OutpChMenu.Show(MousePosition);
			}
		}
		private void Out4ChMenu_Click(object sender, EventArgs e)
		{
			if(pMainForm.SystemLock == 0 || pMainForm.SystemLock == 1)
			{
				NowClickChID = 7;
				OutpChMenu.Show(MousePosition);
			}
		}
		private void Out5ChMenu_Click(object sender, EventArgs e)
		{
			if(pMainForm.SystemLock == 0 || pMainForm.SystemLock == 1)
			{
				NowClickChID = 8;
				OutpChMenu.Show(MousePosition);
			}
		}
		private void Out6ChMenu_Click(object sender, EventArgs e)
		{
			if(pMainForm.SystemLock == 0 || pMainForm.SystemLock == 1)
			{
				NowClickChID = 9;
				OutpChMenu.Show(MousePosition);
			}
		}

		/// <summary>
		/// Mute toggles: a flag of 1 becomes 0 and any other value becomes 1. All mute buttons send
		/// the update with the same argument, 250, and none of them check SystemLock.
		/// </summary>
		private void InAMuted_BT_Click(object sender, EventArgs e)
		{
			if(pMainForm.ChMuteFlag[0] == 1) pMainForm.ChMuteFlag[0] = 0;
			else pMainForm.ChMuteFlag[0] = 1;
			pMainForm.UpdateDeviceMuted(250);
		}
		private void InBMuted_BT_Click(object sender, EventArgs e)
		{
			if(pMainForm.ChMuteFlag[1] == 1) pMainForm.ChMuteFlag[1] = 0;
			else pMainForm.ChMuteFlag[1] = 1;
			pMainForm.UpdateDeviceMuted(250);
		}
		private void InCMuted_BT_Click(object sender, EventArgs e)
		{
			if(pMainForm.ChMuteFlag[2] == 1) pMainForm.ChMuteFlag[2] = 0;
			else pMainForm.ChMuteFlag[2] = 1;
			pMainForm.UpdateDeviceMuted(250);
		}
		private void Out1Muted_BT_Click(object sender, EventArgs e)
		{
			if(pMainForm.ChMuteFlag[4] == 1) pMainForm.ChMuteFlag[4] = 0;
			else pMainForm.ChMuteFlag[4] = 1;
			pMainForm.UpdateDeviceMuted(250);
		}
		private void Out2Muted_BT_Click(object sender, EventArgs e)
		{
			if(pMainForm.ChMuteFlag[5] == 1) pMainForm.ChMuteFlag[5] = 0;
			else pMainForm.ChMuteFlag[5] = 1;
			pMainForm.UpdateDeviceMuted(250);
		}
		private void Out3Muted_BT_Click(object sender, EventArgs e)
		{
			if(pMainForm.ChMuteFlag[6] == 1) pMainForm.ChMuteFlag[6] = 0;
			else pMainForm.ChMuteFlag[6] = 1;
			pMainForm.UpdateDeviceMuted(250);
		}
		private void Out4Muted_BT_Click(object sender, EventArgs e)
		{
			if(pMainForm.ChMuteFlag[7] == 1) pMainForm.ChMuteFlag[7] = 0;
			else pMainForm.ChMuteFlag[7] = 1;
			pMainForm.UpdateDeviceMuted(250);
		}
		private void Out5Muted_BT_Click(object sender, EventArgs e)
		{
			if(pMainForm.ChMuteFlag[8] == 1) pMainForm.ChMuteFlag[8] = 0;
			else pMainForm.ChMuteFlag[8] = 1;
			pMainForm.UpdateDeviceMuted(250);
		}
		private void Out6Muted_BT_Click(object sender, EventArgs e)
		{
			if(pMainForm.ChMuteFlag[9] == 1) pMainForm.ChMuteFlag[9] = 0;
			else pMainForm.ChMuteFlag[9] = 1;
			pMainForm.UpdateDeviceMuted(250);
		}

		/// <summary>
		/// Hover flags feed the Paint handlers, which use darker colours while the pointer is over
		/// a button.
		/// </summary>
		private void InAMuted_BT_MouseEnter(object sender, EventArgs e) {MoustInBTFg[0]  = true;}
		private void InBMuted_BT_MouseEnter(object sender, EventArgs e) {MoustInBTFg[1]  = true;}
		private void InCMuted_BT_MouseEnter(object sender, EventArgs e) {MoustInBTFg[2]  = true;}
		private void Out1Muted_BT_MouseEnter(object sender, EventArgs e) {MoustInBTFg[4]  = true;}
		private void Out2Muted_BT_MouseEnter(object sender, EventArgs e) {MoustInBTFg[5]  = true;}
		private void Out3Muted_BT_MouseEnter(object sender, EventArgs e) {MoustInBTFg[6]  = true;}
		private void Out4Muted_BT_MouseEnter(object sender, EventArgs e) {MoustInBTFg[7]  = true;}
		private void Out5Muted_BT_MouseEnter(object sender, EventArgs e) {MoustInBTFg[8]  = true;}
		private void Out6Muted_BT_MouseEnter(object sender, EventArgs e) {MoustInBTFg[9]  = true;}

		private void InAMuted_BT_MouseLeave(object sender, EventArgs e) {MoustInBTFg[0]  = false;}
		private void InBMuted_BT_MouseLeave(object sender, EventArgs e) {MoustInBTFg[1]  = false;}
		private void InCMuted_BT_MouseLeave(object sender, EventArgs e) {MoustInBTFg[2]  = false;}
		private void Out1Muted_BT_MouseLeave(object sender, EventArgs e) {MoustInBTFg[4]  = false;}
		private void Out2Muted_BT_MouseLeave(object sender, EventArgs e) {MoustInBTFg[5]  = false;}
		private void Out3Muted_BT_MouseLeave(object sender, EventArgs e) {MoustInBTFg[6]  = false;}
		private void Out4Muted_BT_MouseLeave(object sender, EventArgs e) {MoustInBTFg[7]  = false;}
		private void Out5Muted_BT_MouseLeave(object sender, EventArgs e) {MoustInBTFg[8]  = false;}
		private void Out6Muted_BT_MouseLeave(object sender, EventArgs e) {MoustInBTFg[9]  = false;}

		/// <summary>
		/// Forces a repaint on release so the face is redrawn from the current mute and hover
		/// flags.
		/// </summary>
		private void InAMuted_BT_MouseUp(object sender, MouseEventArgs e)  {InAMuted_BT.Refresh();}
		private void InBMuted_BT_MouseUp(object sender, MouseEventArgs e)  {InBMuted_BT.Refresh();}
		private void InCMuted_BT_MouseUp(object sender, MouseEventArgs e)  {InCMuted_BT.Refresh();}
		private void Out1Muted_BT_MouseUp(object sender, MouseEventArgs e) {Out1Muted_BT.Refresh();}
		private void Out2Muted_BT_MouseUp(object sender, MouseEventArgs e) {Out2Muted_BT.Refresh();}
		private void Out3Muted_BT_MouseUp(object sender, MouseEventArgs e) {Out3Muted_BT.Refresh();}
		private void Out4Muted_BT_MouseUp(object sender, MouseEventArgs e) {Out4Muted_BT.Refresh();}
		private void Out5Muted_BT_MouseUp(object sender, MouseEventArgs e) {Out5Muted_BT.Refresh();}
		private void Out6Muted_BT_MouseUp(object sender, MouseEventArgs e) {Out6Muted_BT.Refresh();}


		/// <summary>
		/// Owner-draws the mute button in one of four states: hovered and muted is bright red,
		/// hovered and unmuted Gainsboro, muted pale red, otherwise white. The border, caption and
		/// focus box are then drawn over the cleared face.
		/// </summary>
		private void InAMuted_BT_Paint(object sender, PaintEventArgs e)
		{
			if(MoustInBTFg[0])
			{
				if(pMainForm.ChMuteFlag[0] == 1) e.Graphics.Clear(Color.FromArgb(229,0,0));
				else e.Graphics.Clear(Color.Gainsboro);
			}
			else
			{
				if(pMainForm.ChMuteFlag[0] == 1) e.Graphics.Clear(Color.FromArgb(255,128,128));
				else e.Graphics.Clear(Color.White);
			}
			e.Graphics.DrawRectangle(Pens.Black, 0, 0, InAMuted_BT.Width-1, InAMuted_BT.Height-1);
			// The caption uses this control's Font at a fixed offset of (6,3), not the button's
			// own font.
			e.Graphics.DrawString(InAMuted_BT.Text, this.Font, Brushes.Black, 6, 3);
			// The focus box is a fixed 30x13 rectangle sized for the 40x18 button.
			if(InAMuted_BT.Focused) e.Graphics.DrawRectangle(Pens.Black, 5, 2,30, 13);
		}
		private void InBMuted_BT_Paint(object sender, PaintEventArgs e)
		{
			if(MoustInBTFg[1])
			{
				if(pMainForm.ChMuteFlag[1] == 1) e.Graphics.Clear(Color.FromArgb(229,0,0));
				else e.Graphics.Clear(Color.Gainsboro);
			}
			else
			{
				if(pMainForm.ChMuteFlag[1] == 1) e.Graphics.Clear(Color.FromArgb(255,128,128));
				else e.Graphics.Clear(Color.White);
			}
			e.Graphics.DrawRectangle(Pens.Black, 0, 0, InBMuted_BT.Width-1, InBMuted_BT.Height-1);
			e.Graphics.DrawString(InBMuted_BT.Text, this.Font, Brushes.Black, 6, 3);
			if(InBMuted_BT.Focused) e.Graphics.DrawRectangle(Pens.Black, 5, 2,30, 13);
		}
		private void InCMuted_BT_Paint(object sender, PaintEventArgs e)
		{
			if(MoustInBTFg[2])
			{
				if(pMainForm.ChMuteFlag[2] == 1) e.Graphics.Clear(Color.FromArgb(229,0,0));
				else e.Graphics.Clear(Color.Gainsboro);
			}
			else
			{
				if(pMainForm.ChMuteFlag[2] == 1) e.Graphics.Clear(Color.FromArgb(255,128,128));
				else e.Graphics.Clear(Color.White);
			}
			e.Graphics.DrawRectangle(Pens.Black, 0, 0, InCMuted_BT.Width-1, InCMuted_BT.Height-1);
			e.Graphics.DrawString(InCMuted_BT.Text, this.Font, Brushes.Black, 6, 3);
			if(InCMuted_BT.Focused) e.Graphics.DrawRectangle(Pens.Black, 5, 2,30, 13);
		}
		private void Out1Muted_BT_Paint(object sender, PaintEventArgs e)
		{
			if(MoustInBTFg[4])
			{
				if(pMainForm.ChMuteFlag[4] == 1) e.Graphics.Clear(Color.FromArgb(229,0,0));
				else e.Graphics.Clear(Color.Gainsboro);
			}
			else
			{
				if(pMainForm.ChMuteFlag[4] == 1) e.Graphics.Clear(Color.FromArgb(255,128,128));
				else e.Graphics.Clear(Color.White);
			}
			e.Graphics.DrawRectangle(Pens.Black, 0, 0, Out1Muted_BT.Width-1, Out1Muted_BT.Height-1);
			e.Graphics.DrawString(Out1Muted_BT.Text, this.Font, Brushes.Black, 6, 3);
			if(Out1Muted_BT.Focused) e.Graphics.DrawRectangle(Pens.Black, 5, 2,30, 13);
		}
		private void Out2Muted_BT_Paint(object sender, PaintEventArgs e)
		{
			if(MoustInBTFg[5])
			{
				if(pMainForm.ChMuteFlag[5] == 1) e.Graphics.Clear(Color.FromArgb(229,0,0));
				else e.Graphics.Clear(Color.Gainsboro);
			}
			else
			{
				if(pMainForm.ChMuteFlag[5] == 1) e.Graphics.Clear(Color.FromArgb(255,128,128));
				else e.Graphics.Clear(Color.White);
			}
			e.Graphics.DrawRectangle(Pens.Black, 0, 0, Out2Muted_BT.Width-1, Out2Muted_BT.Height-1);
			e.Graphics.DrawString(Out2Muted_BT.Text, this.Font, Brushes.Black, 6, 3);
			if(Out2Muted_BT.Focused) e.Graphics.DrawRectangle(Pens.Black, 5, 2,30, 13);
		}
		private void Out3Muted_BT_Paint(object sender, PaintEventArgs e)
		{
			if(MoustInBTFg[6])
			{
				if(pMainForm.ChMuteFlag[6] == 1) e.Graphics.Clear(Color.FromArgb(229,0,0));
				else e.Graphics.Clear(Color.Gainsboro);
			}
			else
			{
				if(pMainForm.ChMuteFlag[6] == 1) e.Graphics.Clear(Color.FromArgb(255,128,128));
				else e.Graphics.Clear(Color.White);
			}
			e.Graphics.DrawRectangle(Pens.Black, 0, 0, Out3Muted_BT.Width-1, Out3Muted_BT.Height-1);
			e.Graphics.DrawString(Out3Muted_BT.Text, this.Font, Brushes.Black, 6, 3);
			if(Out3Muted_BT.Focused) e.Graphics.DrawRectangle(Pens.Black, 5, 2,30, 13);
		}
		private void Out4Muted_BT_Paint(object sender, PaintEventArgs e)
		{
			if(MoustInBTFg[7])
			{
				if(pMainForm.ChMuteFlag[7] == 1) e.Graphics.Clear(Color.FromArgb(229,0,0));
				else e.Graphics.Clear(Color.Gainsboro);
			}
			else
			{
				if(pMainForm.ChMuteFlag[7] == 1) e.Graphics.Clear(Color.FromArgb(255,128,128));
				else e.Graphics.Clear(Color.White);
			}
			e.Graphics.DrawRectangle(Pens.Black, 0, 0, Out4Muted_BT.Width-1, Out4Muted_BT.Height-1);
			e.Graphics.DrawString(Out4Muted_BT.Text, this.Font, Brushes.Black, 6, 3);
			if(Out4Muted_BT.Focused) e.Graphics.DrawRectangle(Pens.Black, 5, 2,30, 13);
		}
		private void Out5Muted_BT_Paint(object sender, PaintEventArgs e)
		{
			if(MoustInBTFg[8])
			{
				if(pMainForm.ChMuteFlag[8] == 1) e.Graphics.Clear(Color.FromArgb(229,0,0));
				else e.Graphics.Clear(Color.Gainsboro);
			}
			else
			{
				if(pMainForm.ChMuteFlag[8] == 1) e.Graphics.Clear(Color.FromArgb(255,128,128));
				else e.Graphics.Clear(Color.White);
			}
			e.Graphics.DrawRectangle(Pens.Black, 0, 0, Out5Muted_BT.Width-1, Out5Muted_BT.Height-1);
			e.Graphics.DrawString(Out5Muted_BT.Text, this.Font, Brushes.Black, 6, 3);
			if(Out5Muted_BT.Focused) e.Graphics.DrawRectangle(Pens.Black, 5, 2,30, 13);
		}
		private void Out6Muted_BT_Paint(object sender, PaintEventArgs e)
		{
			if(MoustInBTFg[9])
			{
				if(pMainForm.ChMuteFlag[9] == 1) e.Graphics.Clear(Color.FromArgb(229,0,0));
				else e.Graphics.Clear(Color.Gainsboro);
			}
			else
			{
				if(pMainForm.ChMuteFlag[9] == 1) e.Graphics.Clear(Color.FromArgb(255,128,128));
				else e.Graphics.Clear(Color.White);
			}
			e.Graphics.DrawRectangle(Pens.Black, 0, 0, Out6Muted_BT.Width-1, Out6Muted_BT.Height-1);
			e.Graphics.DrawString(Out6Muted_BT.Text, this.Font, Brushes.Black, 6, 3);
			if(Out6Muted_BT.Focused) e.Graphics.DrawRectangle(Pens.Black, 5, 2,30, 13);
		}

		/// <summary>
		/// Copies the input channel's volume, delay, EQ enable and all six EQ bands into MainForm's
		/// input clipboard, then reveals the paste item.
		/// </summary>
		private void copyInputChannelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			pMainForm.InpClipboard_ChVolume= pMainForm.ChVolume[NowClickChID];
			pMainForm.InpClipboard_ChDelayTime = pMainForm.ChDelayTime[NowClickChID];
			pMainForm.InpClipboard_EQFiltrEn = pMainForm.EQFiltrEn[NowClickChID];
			for(int i = 0; i < 6; i++)
			{
				pMainForm.InpClipboard_EqFiltrGain[i]	= pMainForm.EqFiltrGain[NowClickChID, i];
				pMainForm.InpClipboard_EqFiltrTyp[i]	= pMainForm.EqFiltrTyp[NowClickChID, i];
				pMainForm.InpClipboard_EqFiltrQ[i]		= pMainForm.EqFiltrQ[NowClickChID, i];
				pMainForm.InpClipboard_EqFiltrFo[i]		= pMainForm.EqFiltrFo[NowClickChID, i];
			}
			// Paste stays hidden until something has been copied, so pasting never reads an
			// unfilled clipboard through this menu.
			pasteInputChannelToolStripMenuItem.Visible = true;
		}
		/// <summary>
		/// Writes the input clipboard into the channel now selected, which may differ from the one
		/// copied. Online, it repacks the whole program and sends it with a progress bar; offline,
		/// it only refreshes the open forms.
		/// </summary>
		private void pasteInputChannelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			pMainForm.ChVolume[NowClickChID] = pMainForm.InpClipboard_ChVolume;
			pMainForm.ChDelayTime[NowClickChID] = pMainForm.InpClipboard_ChDelayTime;
			pMainForm.EQFiltrEn[NowClickChID] = pMainForm.InpClipboard_EQFiltrEn;
			for(int i = 0; i < 6; i++)
			{
				pMainForm.EqFiltrGain[NowClickChID, i]	= pMainForm.InpClipboard_EqFiltrGain[i];
				pMainForm.EqFiltrTyp[NowClickChID, i]	= pMainForm.InpClipboard_EqFiltrTyp[i];
				pMainForm.EqFiltrQ[NowClickChID, i]		= pMainForm.InpClipboard_EqFiltrQ[i];
				pMainForm.EqFiltrFo[NowClickChID, i]	= pMainForm.InpClipboard_EqFiltrFo[i];
			}
			if(pMainForm.OnlineFg == 1)
			{
				// The full program packet is rebuilt after the arrays are updated so that it
				// carries the pasted values.
				pMainForm.SendDeviceProgmPack = pMainForm.Pack_424C_Data();

				/*---------------------进度条-----------------------*/
				pMainForm.Cursor = Cursors.WaitCursor;			//鼠标指针变成等待形状
				pMainForm.MainProgressBar.Value = 0;			//进度条--从零开始计数
				pMainForm.ProTimer.Interval = 50;
				pMainForm.ProTimer.Start();
				pMainForm.RecallFg = true;
				/*---------------------进度条-----------------------*/

				pMainForm.UpdateDeviceProgm(250);
			}
			else
			{
				pMainForm.UpdateAllFormUI();
			}
		}
		/// <summary>
		/// Copies the shared per-channel settings plus the output-only crossover, limiter and
		/// polarity values, which are indexed by channel minus 4 (output 1 is index 0).
		/// </summary>
		private void copyOutputChannelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			pMainForm.OutpClipboard_ChVolume = pMainForm.ChVolume[NowClickChID];
			pMainForm.OutpClipboard_ChDelayTime = pMainForm.ChDelayTime[NowClickChID];
			pMainForm.OutpClipboard_EQFiltrEn = pMainForm.EQFiltrEn[NowClickChID];
			for(int i = 0; i < 6; i++)
			{
				pMainForm.OutpClipboard_EqFiltrGain[i]	= pMainForm.EqFiltrGain[NowClickChID, i];
				pMainForm.OutpClipboard_EqFiltrTyp[i]	= pMainForm.EqFiltrTyp[NowClickChID, i];
				pMainForm.OutpClipboard_EqFiltrQ[i]		= pMainForm.EqFiltrQ[NowClickChID, i];
				pMainForm.OutpClipboard_EqFiltrFo[i]	= pMainForm.EqFiltrFo[NowClickChID, i];
			}
			pMainForm.OutpClipboard_XoverTyp[0] = pMainForm.XoverTyp[NowClickChID-4,0];
			pMainForm.OutpClipboard_XoverTyp[1] = pMainForm.XoverTyp[NowClickChID-4,1];
			pMainForm.OutpClipboard_XoverFo[0] = pMainForm.XoverFo[NowClickChID-4,0];
			pMainForm.OutpClipboard_XoverFo[1] = pMainForm.XoverFo[NowClickChID-4,1];
			pMainForm.OutpClipboard_Limthreshold = pMainForm.Limthreshold[NowClickChID-4];
			pMainForm.OutpClipboard_LimRatio = pMainForm.LimRatio[NowClickChID-4];
			pMainForm.OutpClipboard_Limattack = pMainForm.Limattack[NowClickChID-4];
			pMainForm.OutpClipboard_LimDecay = pMainForm.LimDecay[NowClickChID-4];
			pMainForm.OutpClipboard_Limstatus = pMainForm.Limstatus[NowClickChID-4];
			pMainForm.OutpClipboard_OutPol = pMainForm.OutPol[NowClickChID-4];
			pasteOutputChannelToolStripMenuItem.Visible = true;
		}
		/// <summary>
		/// Mirror of the output copy: shared arrays use the channel number, output-only arrays use
		/// channel minus 4, and the result is sent or the forms refreshed as in input paste.
		/// </summary>
		private void pasteOutputChannelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			pMainForm.ChVolume[NowClickChID] = pMainForm.OutpClipboard_ChVolume;
			pMainForm.ChDelayTime[NowClickChID] = pMainForm.OutpClipboard_ChDelayTime;
			pMainForm.EQFiltrEn[NowClickChID] = pMainForm.OutpClipboard_EQFiltrEn;
			for(int i = 0; i < 6; i++)
			{
				pMainForm.EqFiltrGain[NowClickChID, i]	= pMainForm.OutpClipboard_EqFiltrGain[i];
				pMainForm.EqFiltrTyp[NowClickChID, i]	= pMainForm.OutpClipboard_EqFiltrTyp[i];
				pMainForm.EqFiltrQ[NowClickChID, i]		= pMainForm.OutpClipboard_EqFiltrQ[i];
				pMainForm.EqFiltrFo[NowClickChID, i]	= pMainForm.OutpClipboard_EqFiltrFo[i];
			}
			pMainForm.XoverTyp[NowClickChID-4,0]		= pMainForm.OutpClipboard_XoverTyp[0];
			pMainForm.XoverTyp[NowClickChID-4,1]		= pMainForm.OutpClipboard_XoverTyp[1];
			pMainForm.XoverFo[NowClickChID-4,0]			= pMainForm.OutpClipboard_XoverFo[0];
			pMainForm.XoverFo[NowClickChID-4,1]			= pMainForm.OutpClipboard_XoverFo[1];
			pMainForm.Limthreshold[NowClickChID-4]		= pMainForm.OutpClipboard_Limthreshold;
			pMainForm.LimRatio[NowClickChID-4]			= pMainForm.OutpClipboard_LimRatio;
			pMainForm.Limattack[NowClickChID-4]			= pMainForm.OutpClipboard_Limattack;
			pMainForm.LimDecay[NowClickChID-4]			= pMainForm.OutpClipboard_LimDecay;
			pMainForm.Limstatus[NowClickChID-4]			= pMainForm.OutpClipboard_Limstatus;
			pMainForm.OutPol[NowClickChID-4]			= pMainForm.OutpClipboard_OutPol;
			if(pMainForm.OnlineFg == 1)
			{
				pMainForm.SendDeviceProgmPack = pMainForm.Pack_424C_Data();

				/*---------------------进度条-----------------------*/
				pMainForm.Cursor = Cursors.WaitCursor;			//鼠标指针变成等待形状
				pMainForm.MainProgressBar.Value = 0;			//进度条--从零开始计数
				pMainForm.ProTimer.Interval = 50;
				pMainForm.ProTimer.Start();
				pMainForm.RecallFg = true;
				/*---------------------进度条-----------------------*/

				pMainForm.UpdateDeviceProgm(250);
			}
			else
			{
				pMainForm.UpdateAllFormUI();
			}
		}

		/// <summary>
		/// With SystemLock 0 or 1, Delete removes every highlighted route. Each removal clears that
		/// input's bit in the output's mask and sends that output by node number. For example, a
		/// highlighted C-to-output-2 line clears bit 2 of RotMixerData[1] and calls
		/// UpdateDeviceRot(5).
		/// </summary>
		private void pb_ShowRot_KeyDown(object sender, KeyEventArgs e)
		{
			if((e.KeyCode == Keys.Delete)&&(pMainForm.SystemLock==0||pMainForm.SystemLock==1))
			{
				for(int i = 0; i < 3; i++)
				{
					for(int j = 0; j < 6; j++)
					{
						if(MixerLineS[i, j])
						{
							pMainForm.RotMixerData[j] = (byte)(pMainForm.RotMixerData[j] & ~(0x01 << i));
							MixerLineS[i, j] = false;
							MixerData[i, j] = false;
							// Sent once per removed line, so a node with several highlighted
							// routes causes several updates.
							pMainForm.UpdateDeviceRot((byte)(j+4));
						}
					}
				}

				// A single redraw after the loop shows all removals at once.
				Graphics mg = Graphics.FromImage(MixerImage);
				MixerDraw(mg);
				pb_ShowRot.Image = MixerImage;
				mg.Dispose();
			}
		}
		/// <summary>
		/// Starts a routing gesture. A left press on a node selects it, highlights its existing
		/// routes and arms a drag. A left press elsewhere, or with the system locked, clears all
		/// node states and disarms the drag.
		/// </summary>
		void pb_ShowRot_MouseDown(object sender, MouseEventArgs e)
		{
			// Taking focus here lets the Delete key reach the KeyDown handler.
			pb_ShowRot.Focus();
			if(RotpbMouseLDown == false && e.Button == MouseButtons.Left)
			{
				RotpbMouseLDown = true;
				// The drop target is reset at the start of each drag so that a release with no
				// target visited adds nothing.
				RotSetTrgNode = 12;
				RotDrawPoin.X = (float)e.X;
				RotDrawPoin.Y = (float)e.Y;
				if(pMainForm.SystemLock==0||pMainForm.SystemLock==1)
				{
					if(RotAPoit.Contains(e.X, e.Y))
					{
						// Every node state is cleared before the new source is marked, so only one
						// node shows as selected.
						for(TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++) MixerPointS[TempClearRotNoteC] = 0;
						MixerPointS[0] = 1;
						// Cleared before ReSetRotInNode, which can only set it, so it ends true
						// only if this node has routes.
						RotSetNodeCfg = false;
						ReSetRotInNode(0);
						RotSetNode = 0;
						Graphics mg = Graphics.FromImage(MixerImage);
						MixerDraw(mg);
						pb_ShowRot.Image = MixerImage;
						mg.Dispose();
						// Arming the drag last means MouseMove starts drawing the rubber-band line
						// only after the selection is set up.
						RotDrawLine = true;
					}
					else if(RotBPoit.Contains(e.X, e.Y))
					{
						for(TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++) MixerPointS[TempClearRotNoteC] = 0;
						MixerPointS[1] = 1;
						RotSetNodeCfg = false;
						ReSetRotInNode(1);
						RotSetNode = 1;
						Graphics mg = Graphics.FromImage(MixerImage);
						MixerDraw(mg);
						pb_ShowRot.Image = MixerImage;
						mg.Dispose();
						RotDrawLine = true;
					}
					else if(RotCPoit.Contains(e.X, e.Y))
					{
						for(TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++) MixerPointS[TempClearRotNoteC] = 0;
						MixerPointS[2] = 1;
						RotSetNodeCfg = false;
						ReSetRotInNode(2);
						RotSetNode = 2;
						Graphics mg = Graphics.FromImage(MixerImage);
						MixerDraw(mg);
						pb_ShowRot.Image = MixerImage;
						mg.Dispose();
						RotDrawLine = true;
					}
					else if(Rot1Poit.Contains(e.X, e.Y))
					{
						for(TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++) MixerPointS[TempClearRotNoteC] = 0;
						MixerPointS[4] = 1;
						RotSetNodeCfg = false;
						ReSetRotOutNode(0);
						RotSetNode = 4;
						Graphics mg = Graphics.FromImage(MixerImage);
						MixerDraw(mg);
						pb_ShowRot.Image = MixerImage;
						mg.Dispose();
						RotDrawLine = true;
					}
					else if(Rot2Poit.Contains(e.X, e.Y))
					{
						for(TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++) MixerPointS[TempClearRotNoteC] = 0;
						MixerPointS[5] = 1;
						RotSetNodeCfg = false;
						ReSetRotOutNode(1);
						RotSetNode = 5;
						Graphics mg = Graphics.FromImage(MixerImage);
						MixerDraw(mg);
						pb_ShowRot.Image = MixerImage;
						mg.Dispose();
						RotDrawLine = true;
					}
					else if(Rot3Poit.Contains(e.X, e.Y))
					{
						for(TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++) MixerPointS[TempClearRotNoteC] = 0;
						MixerPointS[6] = 1;
						RotSetNodeCfg = false;
						ReSetRotOutNode(2);
						RotSetNode = 6;
						Graphics mg = Graphics.FromImage(MixerImage);
						MixerDraw(mg);
						pb_ShowRot.Image = MixerImage;
						mg.Dispose();
						RotDrawLine = true;
					}
					else if(Rot4Poit.Contains(e.X, e.Y))
					{
						for(TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++) MixerPointS[TempClearRotNoteC] = 0;
						MixerPointS[7] = 1;
						RotSetNodeCfg = false;
						ReSetRotOutNode(3);
						RotSetNode = 7;
						Graphics mg = Graphics.FromImage(MixerImage);
						MixerDraw(mg);
						pb_ShowRot.Image = MixerImage;
						mg.Dispose();
						RotDrawLine = true;
					}
					else if(Rot5Poit.Contains(e.X, e.Y))
					{
						for(TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++) MixerPointS[TempClearRotNoteC] = 0;
						MixerPointS[8] = 1;
						RotSetNodeCfg = false;
						ReSetRotOutNode(4);
						RotSetNode = 8;
						Graphics mg = Graphics.FromImage(MixerImage);
						MixerDraw(mg);
						pb_ShowRot.Image = MixerImage;
						mg.Dispose();
						RotDrawLine = true;
					}
					else if(Rot6Poit.Contains(e.X, e.Y))
					{
						for(TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++) MixerPointS[TempClearRotNoteC] = 0;
						MixerPointS[9] = 1;
						RotSetNodeCfg = false;
						ReSetRotOutNode(5);
						RotSetNode = 9;
						Graphics mg = Graphics.FromImage(MixerImage);
						MixerDraw(mg);
						pb_ShowRot.Image = MixerImage;
						mg.Dispose();
						RotDrawLine = true;
					}
					else
					{
						// A press off every node leaves RotSetNode unchanged; only the node
						// colours and drag flag are reset.
						for(TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++) MixerPointS[TempClearRotNoteC] = 0;
						RotDrawLine = false;
					}
				}
				else
				{
					for(TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++) MixerPointS[TempClearRotNoteC] = 0;
					RotDrawLine = false;
				}
			}
			// Set by any press, left included; the right-release branch still checks the button.
			if(RotpbMouseRDown == false)RotpbMouseRDown = true;
		}
		/// <summary>
		/// During a drag, finds the opposite-side node under the cursor, updates node colours and
		/// draws a rubber-band line from the source node's line end to the cursor over a fresh
		/// routing image.
		/// </summary>
		void pb_ShowRot_MouseMove(object sender, MouseEventArgs e)
		{
			if(RotDrawLine == true && RotpbMouseLDown == true)
			{
				// An input source looks for output targets (nodes 4–9) and an output source for
				// input targets (0–2); same-side nodes are never targets.
				if(RotSetNode < 4)
				{
					if(Rot1Poit.Contains(e.X, e.Y))
					{
						RotSetTrgNode = 4;
						UpdateRotNode(0);
					}
					else if(Rot2Poit.Contains(e.X, e.Y))
					{
						RotSetTrgNode = 5;
						UpdateRotNode(0);
					}
					else if(Rot3Poit.Contains(e.X, e.Y))
					{
						RotSetTrgNode = 6;
						UpdateRotNode(0);
					}
					else if(Rot4Poit.Contains(e.X, e.Y))
					{
						RotSetTrgNode = 7;
						UpdateRotNode(0);
					}
					else if(Rot5Poit.Contains(e.X, e.Y))
					{
						RotSetTrgNode = 8;
						UpdateRotNode(0);
					}
					else if(Rot6Poit.Contains(e.X, e.Y))
					{
						RotSetTrgNode = 9;
						UpdateRotNode(0);
					}
					else
					{
						// Off every node the target becomes 12, so UpdateRotNode marks only the
						// source and MouseUp adds no route.
						RotSetTrgNode = 12;
						UpdateRotNode(0);
					}
					// The routing image is repainted from scratch on every move, which erases the
					// previous rubber-band line.
					Graphics mg = Graphics.FromImage(MixerImage);
					MixerDraw(mg);
					mg.DrawLine(new Pen(Color.DarkOrange,2),MixerDrwLineInpX,MixerDrwLineInpY[RotSetNode],(int)e.X,(int)e.Y);
					pb_ShowRot.Image = MixerImage;
					mg.Dispose();
				}
				else if(RotSetNode < 12)
				{
					if(RotAPoit.Contains(e.X, e.Y))
					{
						RotSetTrgNode = 0;
						UpdateRotNode(0);
					}
					else if(RotBPoit.Contains(e.X, e.Y))
					{
						RotSetTrgNode = 1;
						UpdateRotNode(0);
					}
					else if(RotCPoit.Contains(e.X, e.Y))
					{
						RotSetTrgNode = 2;
						UpdateRotNode(0);
					}
					else
					{
						RotSetTrgNode = 12;
						UpdateRotNode(0);
					}
					Graphics mg = Graphics.FromImage(MixerImage);
					MixerDraw(mg);
					// Output sources start the line at the right edge: node 6 uses
					// MixerDrwLineOpY[2], y 87.
					mg.DrawLine(new Pen(Color.DarkOrange,2),MixerDrwLineOpX , MixerDrwLineOpY[RotSetNode-4], (int)e.X, (int)e.Y);
					pb_ShowRot.Image = MixerImage;
					mg.Dispose();
				}
			}
		}
		/// <summary>
		/// Left release ends a drag, adding a route if it ended on a valid target, or otherwise
		/// selects a line by click. Right release opens one of the two routing menus when the
		/// system is unlocked.
		/// </summary>
		void pb_ShowRot_MouseUp(object sender, MouseEventArgs e)
		{
			if(RotpbMouseLDown == true && e.Button == MouseButtons.Left)
			{
				RotpbMouseLDown = false;
				int i, j;
				// A drag takes precedence over line selection, so a press that started on a node
				// never selects a line.
				if(RotDrawLine)
				{
					if(RotSetNode < 4)
					{
						// The target must be an output node (4–11). Dragging input B (1) onto
						// output 3 (6) ORs 0x02 into RotMixerData[2] and highlights that line.
						if(RotSetTrgNode > 3 && RotSetTrgNode < 12)
						{
							pMainForm.RotMixerData[RotSetTrgNode-4] = (byte)(pMainForm.RotMixerData[RotSetTrgNode-4] | (0x01 << RotSetNode));
							MixerLineS[RotSetNode, RotSetTrgNode-4] = true;
							pMainForm.UpdateDeviceRot(11);
						}
					}
					else if(RotSetNode < 12)
					{
						// For an output source the target must be an input node; 12, meaning no
						// target, fails this test.
						if(RotSetTrgNode < 4)
						{
							pMainForm.RotMixerData[RotSetNode-4] = (byte)(pMainForm.RotMixerData[RotSetNode-4] | (0x01 << RotSetTrgNode));
							MixerLineS[RotSetTrgNode, RotSetNode-4] = true;
							pMainForm.UpdateDeviceRot(11);
						}
					}
					// Reloads the mirror from the device masks so that the new route is drawn.
					for(i = 0; i < 6; i++)
					{
						for(j = 0; j < 3; j++)
						{
							if(((pMainForm.RotMixerData[i] >> j) & 0x0001) == 1) MixerData[j, i] = true;
							else MixerData[j, i] = false;
						}
					}
				}
				else if((LineA_1Path.IsVisible(e.X,e.Y)) == true && MixerData[0, 0])
				{
					// A line is selected only if its path holds the point and the route exists.
					// Paths are checked A, B, C in order, so near the input end, where one input's
					// paths overlap, the first routed one in that order wins.
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					// Selecting a line clears all others first, so a click leaves exactly one
					// highlighted line.
					MixerLineS[0, 0] = true;
				}
				else if((LineA_2Path.IsVisible(e.X,e.Y)) == true && MixerData[0, 1])
				{
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					MixerLineS[0, 1] = true;
				}
				else if((LineA_3Path.IsVisible(e.X,e.Y)) == true && MixerData[0, 2])
				{
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					MixerLineS[0, 2] = true;
				}
				else if((LineA_4Path.IsVisible(e.X,e.Y)) == true && MixerData[0, 3])
				{
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					MixerLineS[0, 3] = true;
				}
				else if((LineA_5Path.IsVisible(e.X,e.Y)) == true && MixerData[0, 4])
				{
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					MixerLineS[0, 4] = true;
				}
				else if((LineA_6Path.IsVisible(e.X,e.Y)) == true && MixerData[0, 5])
				{
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					MixerLineS[0, 5] = true;
				}

				else if((LineB_1Path.IsVisible(e.X,e.Y)) == true && MixerData[1, 0])
				{
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					MixerLineS[1, 0] = true;
				}
				else if((LineB_2Path.IsVisible(e.X,e.Y)) == true && MixerData[1, 1])
				{
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					MixerLineS[1, 1] = true;
				}
				else if((LineB_3Path.IsVisible(e.X,e.Y)) == true && MixerData[1, 2])
				{
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					MixerLineS[1, 2] = true;
				}
				else if((LineB_4Path.IsVisible(e.X,e.Y)) == true && MixerData[1, 3])
				{
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					MixerLineS[1, 3] = true;
				}
				else if((LineB_5Path.IsVisible(e.X,e.Y)) == true && MixerData[1, 4])
				{
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					MixerLineS[1, 4] = true;
				}
				else if((LineB_6Path.IsVisible(e.X,e.Y)) == true && MixerData[1, 5])
				{
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					MixerLineS[1, 5] = true;
				}

				else if((LineC_1Path.IsVisible(e.X,e.Y)) == true && MixerData[2, 0])
				{
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					MixerLineS[2, 0] = true;
				}
				else if((LineC_2Path.IsVisible(e.X,e.Y)) == true && MixerData[2, 1])
				{
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					MixerLineS[2, 1] = true;
				}
				else if((LineC_3Path.IsVisible(e.X,e.Y)) == true && MixerData[2, 2])
				{
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					MixerLineS[2, 2] = true;
				}
				else if((LineC_4Path.IsVisible(e.X,e.Y)) == true && MixerData[2, 3])
				{
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					MixerLineS[2, 3] = true;
				}
				else if((LineC_5Path.IsVisible(e.X,e.Y)) == true && MixerData[2, 4])
				{
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					MixerLineS[2, 4] = true;
				}
				else if((LineC_6Path.IsVisible(e.X,e.Y)) == true && MixerData[2, 5])
				{
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					MixerLineS[2, 5] = true;
				}
				else if((LineC_7Path.IsVisible(e.X,e.Y)) == true && MixerData[2, 6])
				{
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
					MixerLineS[2, 6] = true;
				}
				else
				{
					// A click on no routed line clears every highlight, which also disarms the
					// Delete key.
					for(i = 0; i < 4; i++)
					{
						for(j = 0; j < 8; j++) MixerLineS[i, j] = false;
					}
				}
				// Redrawn after every left release so that new routes or changed highlights
				// appear.
				Graphics g2 = Graphics.FromImage(MixerImage);
				MixerDraw(g2);
				pb_ShowRot.Image = MixerImage;
				g2.Dispose();
			}
			if(RotpbMouseRDown == true && e.Button == MouseButtons.Right)
			{
				// Right-click menus are shown only when SystemLock is 0 or 1.
				RotpbMouseRDown = false;
				if(pMainForm.SystemLock==0||pMainForm.SystemLock==1)
				{
					if(RotSetNode < 12)
					{
						// Delete Route is offered only when the click is on the node already
						// selected and that node has routes. For example, right-clicking input A
						// after selecting it with existing routes shows RotMrNSMenu;
						// right-clicking any other spot shows RotMrMenu.
						if(RotSetNode == 0 && RotAPoit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
						{
							RotMrNSMenu.Show(pb_ShowRot, e.X, e.Y);
						}
						else if(RotSetNode == 1 && RotBPoit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
						{
							RotMrNSMenu.Show(pb_ShowRot, e.X, e.Y);
						}
						else if(RotSetNode == 2 && RotCPoit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
						{
							RotMrNSMenu.Show(pb_ShowRot, e.X, e.Y);
						}
						else if(RotSetNode == 4 && Rot1Poit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
						{
							RotMrNSMenu.Show(pb_ShowRot, e.X, e.Y);
						}
						else if(RotSetNode == 5 && Rot2Poit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
						{
							RotMrNSMenu.Show(pb_ShowRot, e.X, e.Y);
						}
						else if(RotSetNode == 6 && Rot3Poit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
						{
							RotMrNSMenu.Show(pb_ShowRot, e.X, e.Y);
						}
						else if(RotSetNode == 7 && Rot4Poit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
						{
							RotMrNSMenu.Show(pb_ShowRot, e.X, e.Y);
						}
						else if(RotSetNode == 8 && Rot5Poit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
						{
							RotMrNSMenu.Show(pb_ShowRot, e.X, e.Y);
						}
						else if(RotSetNode == 9 && Rot6Poit.Contains(e.X, e.Y) && RotSetNodeCfg == true)
						{
							RotMrNSMenu.Show(pb_ShowRot, e.X, e.Y);
						}
						else
						{
							RotMrMenu.Show(pb_ShowRot, e.X, e.Y);
						}
					}
					else
					{
						// With no node selected (RotSetNode 12), the general routing menu is shown
						// wherever the click lands.
						RotMrMenu.Show(pb_ShowRot, e.X, e.Y);
					}
				}
			}
		}
	}
}
