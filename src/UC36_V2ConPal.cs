/*
 * Drives a mixer control surface with four parts: a drag-to-connect routing matrix between input
 * and output nodes, a panel of per-channel function buttons that open delay, gain, EQ, crossover
 * and limiter dialogs, mute buttons with custom painting, and level meters. Routing lives in
 * pMainForm.RotMixerData as one byte per output whose bit n means input n feeds it. MixerData
 * mirrors those bits as a bool grid for drawing, MixerLineS marks highlighted lines and
 * MixerPointS colours the nodes. The pb_ShowRot mouse and key handlers edit this state, push it
 * with UpdateDeviceRot and repaint MixerImage through MixerDraw. GetConPalBg paints the button
 * panel that the CP_pictureBox handlers hit-test with matching offsets, and the routing, dialog
 * and channel-menu handlers act only while SystemLock is 0 or 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DSP_Software
{
    //连接面板的调音页面
    public partial class UC36_V2ConPal : UserControl {
        /// <summary>
        /// Builds the panel around a MainForm that holds the shared device state this class reads
        /// and writes. That state covers mute flags, routing bytes, level values, EQ, crossover and
        /// limiter arrays, clipboard fields, open-dialog flags and the button and meter images. The
        /// draw methods and the routing, mute and dialog handlers all reach through pMainForm, so
        /// it must be set before anything else runs.
        /// </summary>
        public UC36_V2ConPal(MainForm pForm) {
            this.pMainForm = pForm;
            // OutCount is assigned before InitializeComponent because that method adds the Out5
            // and Out6 mute buttons to the tab page only when OutCount == 6. Its closing RetInit
            // call also shows or hides the output controls from this value. With a value of 4,
            // RetInit, GetConPalBg and MixerDraw all drop the fifth and sixth outputs.
            this.OutCount = 6;
            // LineCount is set before the first UpdateUI and RefreshLed, which draw the input
            // routes, input nodes and input function buttons from it.
            this.LineCount = 2;
            // InitializeComponent creates every control, wires the designer event handlers and
            // ends by calling RetInit, so both counts must already hold. SetLang then relabels the
            // menu items and mute buttons from pMainForm.LangFg.
            InitializeComponent();
            SetLang();
            // InitMixerRes must run before UpdateUI. It fills the node rectangles that MixerDraw
            // fills and outlines, and it builds the thin line paths that pb_ShowRot_MouseUp
            // hit-tests. Until it runs, those rectangles are empty.
            InitMixerRes();
            // UpdateUI paints the function-button background and loads and draws the routing
            // matrix. RefreshLed then fills the meter bitmap and the small LEDs from the current
            // level values.
            UpdateUI();
            RefreshLed();
            // The Delete key handler is wired here instead of in InitializeComponent.
            // pb_ShowRot_MouseDown focuses the picture box, so key presses reach this handler
            // after any click on the matrix.
            this.pb_ShowRot.KeyDown += new KeyEventHandler(this.pb_ShowRot_KeyDown);
        }
        //更新静音按钮背景图和文本
        private void Muted_BT_Paint(object sender, PaintEventArgs e) {
            // Paints each mute button itself. The Tag starts with a two-digit channel index, "00"
            // to "02" for inputs and "04" to "09" for outputs as set in InitializeComponent. Only
            // indices 0 to 11 are drawn, which matches the length of MoustInBTFg. Convert.ToInt32
            // throws if the Tag does not begin with two digits.
            if (Convert.ToInt32((sender as Button).Tag.ToString().Substring(0, 2)) >= 0 &&
                Convert.ToInt32((sender as Button).Tag.ToString().Substring(0, 2)) < 12)
            {
                int fk = Convert.ToInt32((sender as Button).Tag.ToString().Substring(0, 2));

                // MoustInBTFg[fk] is set by Muted_BT_MouseEnter and cleared by
                // Muted_BT_MouseLeave. A hovered button gets the stronger colours: bright red when
                // muted, Gainsboro when not. An unhovered button is light red when muted and white
                // when not. A ChMuteFlag value of 1 is the muted state that Muted_BT_Click
                // toggles.
                if (MoustInBTFg[fk])
                {
                    if (pMainForm.ChMuteFlag[fk] == 1)
                        e.Graphics.Clear(Color.FromArgb(0xe5, 0x00, 0x00));
                    else
                        e.Graphics.Clear(Color.Gainsboro);
                }
                else
                {
                    if (pMainForm.ChMuteFlag[fk] == 1)
                        e.Graphics.Clear(Color.FromArgb(0xff, 0x80, 0x80));
                    else
                        e.Graphics.Clear(Color.White);
                }
                // Width - 1 and Height - 1 keep the one-pixel border inside the button, since
                // DrawRectangle covers width + 1 pixels. The text goes at a fixed offset of (6, 3)
                // rather than centred, sized for the 40 by 18 buttons from InitializeComponent.
                e.Graphics.DrawRectangle(Pens.Black, 0, 0, (sender as Button).Width - 1, (sender as Button).Height - 1);
                e.Graphics.DrawString((sender as Button).Text, this.Font, Brushes.Black, 6, 3);
                // A focused button gets an inner 30 by 13 frame at (5, 2), drawn after the full
                // clear so it stays visible.
                if ((sender as Button).Focused)
                {
                    e.Graphics.DrawRectangle(Pens.Black, 5,  2,30,13);
                }
            }
        }
        //清除矩阵
        private void Clear_Matrix_Click(object sender, EventArgs e) {
            // Empties both the routing grid and the highlight grid across all 4 inputs by 8
            // outputs. It then zeroes the routing bytes so no output takes any input. Both context
            // menus' Clear Matrix items are wired to this handler in InitializeComponent.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    MixerLineS[i, j] = false;
                    MixerData[i,j] = false;
                }
            }
            // Indices 0 to 7 of RotMixerData are zeroed, two more than the six outputs the other
            // routing handlers touch.
            for (int i = 0; i < 8; i++)
                pMainForm.RotMixerData[i] = 0;
            // UpdateDeviceRot gets 11 after whole-matrix changes. That happens here, in
            // Route_All_Click, Route_etc_Click, pb_ShowRot_MouseUp and the input branches of
            // Delete_Route_Click. Single-output deletions and the Delete key pass a node value
            // instead.
            pMainForm.UpdateDeviceRot(11);
            // RotSetNodeCfg records that the last selected node had routes. After clearing there
            // are none, so it is reset; otherwise a later right-click on that node would still
            // offer Delete Route.
            RotSetNodeCfg = false;
            // Redraws the matrix into the shared MixerImage and reassigns it to pb_ShowRot so the
            // new routes appear. The same draw, assign and dispose sequence follows every routing
            // change in this class.
            Graphics g = Graphics.FromImage(MixerImage);
            MixerDraw(g);
            pb_ShowRot.Image = MixerImage;
            g.Dispose();
        }
        //路由矩阵点击
        private void pb_ShowRot_MouseDown(object sender, MouseEventArgs e) {
            // Focus goes to the matrix first so the Delete key handler receives later key presses.
            // A left press may start a drag from a node. Any press, left or right, arms
            // RotpbMouseRDown for the menu logic in pb_ShowRot_MouseUp.
            pb_ShowRot.Focus();
            // The RotpbMouseLDown check ignores a second left press while one is still tracked.
            // RotSetNode therefore stays fixed for the whole drag until pb_ShowRot_MouseUp clears
            // the flag.
            if (!RotpbMouseLDown && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                RotpbMouseLDown = true;
                RotDrawPoin = new PointF(e.X, e.Y);
                // RotSetTrgNode 12 means no target. UpdateRotNode marks no node white for it, and
                // pb_ShowRot_MouseUp adds a route only after the move handler has replaced it with
                // a real node.
                RotSetTrgNode = 12;
                // Only SystemLock values 0 and 1 allow routing edits. Any other value takes the
                // final else branch, which clears node colours and disables line drawing without
                // touching routes.
                if (pMainForm.SystemLock == 0 || pMainForm.SystemLock == 1)
                {
                    // Node hit-tests use the 11 by 11 rectangles from InitMixerRes. Only inputs A
                    // to C and outputs 1 to 6 are tested. A press anywhere else, including on the
                    // D, 7 and 8 rectangles, falls to the final else.
                    if (RotAPoit.Contains(e.X, e.Y))
                    {
                        //in 1
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                            MixerPointS[TempClearRotNoteC] = 0;
                        // Each node branch runs the same steps: 1. Clear all twelve node states
                        // and mark this node as source (1, DarkOrange in br_RotNote). 2. Reset
                        // RotSetNodeCfg and let ReSetRotInNode highlight this input's existing
                        // routes, setting the flag if there are any. 3. Store the node in
                        // RotSetNode, redraw, and enable drag drawing.
                        MixerPointS[(int)RotEnum.IN_N_1] = 1;
                        RotSetNodeCfg = false;
                        // ReSetRotInNode reads only MixerData and the index passed in, so calling
                        // it before RotSetNode is updated is harmless. The routes it highlights
                        // are exactly what a following Delete key press removes.
                        ReSetRotInNode((byte)RotEnum.IN_N_1);
                        RotSetNode = (byte)(RotEnum.IN_N_1);
                        Graphics g = Graphics.FromImage(MixerImage);
                        MixerDraw(g);
                        pb_ShowRot.Image = MixerImage;
                        g.Dispose();
                        // RotDrawLine lets pb_ShowRot_MouseMove track targets and draw the
                        // rubber-band line. It also tells pb_ShowRot_MouseUp to treat the release
                        // as the end of a drag rather than as a click on a line.
                        RotDrawLine = true;
                    }
                    else if (RotBPoit.Contains(e.X, e.Y))
                    {
                        //in 2
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                            MixerPointS[TempClearRotNoteC] = 0;
                        MixerPointS[(int)RotEnum.IN_N_2] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotInNode((byte)RotEnum.IN_N_2);
                        RotSetNode = (byte)(RotEnum.IN_N_2);
                        Graphics g = Graphics.FromImage(MixerImage);
                        MixerDraw(g);
                        pb_ShowRot.Image = MixerImage;
                        g.Dispose();
                        RotDrawLine = true;
                    }
                    else if (RotCPoit.Contains(e.X, e.Y))
                    {
                        //in 3
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                            MixerPointS[TempClearRotNoteC] = 0;
                        MixerPointS[(int)RotEnum.IN_N_3] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotInNode((byte)RotEnum.IN_N_3);
                        RotSetNode = (byte)(RotEnum.IN_N_3);
                        Graphics g = Graphics.FromImage(MixerImage);
                        MixerDraw(g);
                        pb_ShowRot.Image = MixerImage;
                        g.Dispose();
                        RotDrawLine = true;
                    }
                    else if (Rot1Poit.Contains(e.X, e.Y))
                    {
                        //out 1
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                            MixerPointS[TempClearRotNoteC] = 0;
                        // Output branches store the RotEnum value in MixerPointS and RotSetNode,
                        // where the move and release handlers treat 4 to 11 as outputs. They pass
                        // that value minus 4 to ReSetRotOutNode, which compares it with the output
                        // column of MixerData.
                        MixerPointS[(int)RotEnum.OUT_N_1] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotOutNode((byte)(RotEnum.OUT_N_1 - 4));
                        RotSetNode = (byte)(RotEnum.OUT_N_1);
                        Graphics g = Graphics.FromImage(MixerImage);
                        MixerDraw(g);
                        pb_ShowRot.Image = MixerImage;
                        g.Dispose();
                        RotDrawLine = true;
                    }
                    else if (Rot2Poit.Contains(e.X, e.Y))
                    {
                        //out 2
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                            MixerPointS[TempClearRotNoteC] = 0;
                        MixerPointS[(int)RotEnum.OUT_N_2] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotOutNode((byte)(RotEnum.OUT_N_2 - 4));
                        RotSetNode = (byte)(RotEnum.OUT_N_2);
                        Graphics g = Graphics.FromImage(MixerImage);
                        MixerDraw(g);
                        pb_ShowRot.Image = MixerImage;
                        g.Dispose();
                        RotDrawLine = true;
                    }
                    else if (Rot3Poit.Contains(e.X, e.Y))
                    {
                        //out 3
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                            MixerPointS[TempClearRotNoteC] = 0;
                        MixerPointS[(int)RotEnum.OUT_N_3] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotOutNode((byte)(RotEnum.OUT_N_3 - 4));
                        RotSetNode = (byte)(RotEnum.OUT_N_3);
                        Graphics g = Graphics.FromImage(MixerImage);
                        MixerDraw(g);
                        pb_ShowRot.Image = MixerImage;
                        g.Dispose();
                        RotDrawLine = true;
                    }
                    else if (Rot4Poit.Contains(e.X, e.Y))
                    {
                        //out 4
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                            MixerPointS[TempClearRotNoteC] = 0;
                        MixerPointS[(int)RotEnum.OUT_N_4] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotOutNode((byte)(RotEnum.OUT_N_4 - 4));
                        RotSetNode = (byte)(RotEnum.OUT_N_4);
                        Graphics g = Graphics.FromImage(MixerImage);
                        MixerDraw(g);
                        pb_ShowRot.Image = MixerImage;
                        g.Dispose();
                        RotDrawLine = true;
                    }
                    else if (Rot5Poit.Contains(e.X, e.Y))
                    {
                        //out 5
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                            MixerPointS[TempClearRotNoteC] = 0;
                        MixerPointS[(int)RotEnum.OUT_N_5] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotOutNode((byte)(RotEnum.OUT_N_5 - 4));
                        RotSetNode = (byte)(RotEnum.OUT_N_5);
                        Graphics g = Graphics.FromImage(MixerImage);
                        MixerDraw(g);
                        pb_ShowRot.Image = MixerImage;
                        g.Dispose();
                        RotDrawLine = true;
                    }
                    else if (Rot6Poit.Contains(e.X, e.Y))
                    {
                        //out 6
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                            MixerPointS[TempClearRotNoteC] = 0;
                        MixerPointS[(int)RotEnum.OUT_N_6] = 1;
                        RotSetNodeCfg = false;
                        ReSetRotOutNode((byte)(RotEnum.OUT_N_6 - 4));
                        RotSetNode = (byte)(RotEnum.OUT_N_6);
                        Graphics g = Graphics.FromImage(MixerImage);
                        MixerDraw(g);
                        pb_ShowRot.Image = MixerImage;
                        g.Dispose();
                        RotDrawLine = true;
                    }
                    else
                    {
                        // A press that hits no node clears all node colours and turns drag drawing
                        // off, so the release takes the line-selection path instead of adding a
                        // route. RotSetNode keeps its previous value.
                        for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                            MixerPointS[TempClearRotNoteC] = 0;
                        RotDrawLine = false;
                    }
                }
                else
                {
                    // A locked panel follows the same path as a miss: node colours are cleared and
                    // no drag can begin. Line selection on release still runs, since it only
                    // changes highlights.
                    for (TempClearRotNoteC = 0; TempClearRotNoteC < 12; TempClearRotNoteC++)
                        MixerPointS[TempClearRotNoteC] = 0;
                    RotDrawLine = false;
                }
            }
            // The right-button flag is set on every press whichever button went down.
            // pb_ShowRot_MouseUp acts on it only for a right-button release and clears it there.
            if (!RotpbMouseRDown)
            {
                RotpbMouseRDown = true;
            }
        }
        /// <summary>
        /// During a drag from a node, tracks which opposite-side node is under the cursor and draws
        /// a rubber-band line to the pointer. An input source (RotSetNode below 4) accepts only
        /// outputs 1 to 6 as targets, and an output source accepts only inputs A to C. A drag can
        /// therefore never join two inputs or two outputs.
        /// </summary>
        private void pb_ShowRot_MouseMove(object sender, MouseEventArgs e) {
            if (RotDrawLine && RotpbMouseLDown)
            {
                if (RotSetNode < 4)
                {
                    // RotSetTrgNode takes the node value of the hovered output, 4 for Out1 through
                    // 9 for Out6. pb_ShowRot_MouseUp later turns it into the RotMixerData index
                    // RotSetTrgNode - 4. UpdateRotNode then colours the source orange and the
                    // target white.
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
                    else
                    {
                        // Moving off every target resets it to 12, so releasing here adds no route
                        // and the previously hovered node loses its white fill.
                        RotSetTrgNode = 12;
                        UpdateRotNode(0);
                    }
                    // The base matrix is redrawn first so the previous rubber-band line
                    // disappears. A 2-pixel orange line then runs from the source input's anchor
                    // to the cursor. Dragging from input B (RotSetNode 1) starts the line at (12,
                    // 125), the right edge of RotBPoit at its centre height.
                    Graphics g=Graphics.FromImage(MixerImage);
                    MixerDraw(g);
                    g.DrawLine(new Pen(Color.FromArgb(255, 140, 0), 2), MixerDrwLineInpX, MixerDrwLineInpY[RotSetNode], (float)e.X, (float)e.Y);
                    pb_ShowRot.Image = MixerImage;
                    g.Dispose();
                }
                else if ((RotSetNode >= 4) && (RotSetNode < 12))
                {
                    // For an output source, the hovered input becomes the target as 0, 1 or 2.
                    // These are the same values as the input rows of MixerData and the bit
                    // positions in RotMixerData.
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
                    else
                    {
                        RotSetTrgNode = 12;
                        UpdateRotNode(0);
                    }
                    Graphics g=Graphics.FromImage(MixerImage);
                    MixerDraw(g);
                    // The line starts at the output node's left edge. RotSetNode - 4 converts the
                    // node value to an index into MixerDrwLineOpY, so Out3 (node 6) starts at
                    // (102, 87).
                    g.DrawLine(new Pen(Color.FromArgb(255, 140, 0), 2), MixerDrwLineOpX, MixerDrwLineOpY[RotSetNode - 4], (float)e.X, (float)e.Y);
                    pb_ShowRot.Image = MixerImage;
                    g.Dispose();
                }
            }
        }
        //路由矩阵鼠标抬起
        private void pb_ShowRot_MouseUp(object sender, MouseEventArgs e) {
            // A left release ends the press. If a drag was active it may add one route. Otherwise
            // the release acts as a click that either highlights a single existing route line or
            // clears all line highlights. The matrix is redrawn in every case.
            if ((RotpbMouseLDown) && (e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                // The flag is cleared first so the next left press can start a fresh selection or
                // drag.
                RotpbMouseLDown = false;
                if (RotDrawLine)
                {
                    if (RotSetNode < 4)
                    {
                        // Only a release over an output target (4 to 11) adds a route. A release
                        // over nothing leaves the target at 12 and adds nothing.
                        if ((RotSetTrgNode > 3) && (RotSetTrgNode < 12))
                        {
                            // Dragging input B (node 1) onto Out3 (node 6) ORs 1 << 1 = 0x02 into
                            // RotMixerData[2]. Repeating an existing route leaves the byte
                            // unchanged. The new line is highlighted and the whole matrix is sent.
                            pMainForm.RotMixerData[RotSetTrgNode - 4] |= (byte)(1 << RotSetNode);
                            MixerLineS[RotSetNode, RotSetTrgNode - 4] = true;
                            pMainForm.UpdateDeviceRot(11);
                        }
                    }
                    else if ((RotSetNode > 3) && (RotSetNode < 12))
                    {
                        // For an output source the target must be an input, below 4. Bit
                        // RotSetTrgNode is set in the source output's own byte, the mirror of the
                        // case above.
                        if (RotSetTrgNode < 4)
                        {
                            pMainForm.RotMixerData[RotSetNode - 4] |= (byte)(1 << (RotSetTrgNode));
                            MixerLineS[RotSetTrgNode, RotSetNode - 4] = true;
                            pMainForm.UpdateDeviceRot(11);
                        }
                    }
                    // After any drag, MixerData is rebuilt from the routing bytes for inputs 0 to
                    // 2 and outputs 0 to 5. This keeps the drawn grid equal to RotMixerData even
                    // when no route was added. For example, RotMixerData[0] = 0x05 makes
                    // MixerData[0,0] and MixerData[2,0] true and MixerData[1,0] false.
                    for (int Jj = 0; Jj < 6; Jj++)
                    {
                        for (int Ii = 0; Ii < 3; Ii++)
                        {
                            if (((pMainForm.RotMixerData[Jj] >> Ii) & 1) == 1) MixerData[Ii, Jj] = true;
                            else MixerData[Ii, Jj] = false;
                        }
                    }
                }
                else if (LineA_1Path.IsVisible(e.X, e.Y) && MixerData[0, 0])
                {
                    // With no drag active, the click is tested against the thin quadrilateral
                    // paths built in InitMixerRes. A line can be selected only if its route exists
                    // in MixerData. A hit clears every highlight and highlights just that line, so
                    // Delete then removes only it. The branches are tried in order and the first
                    // hit wins where lines meet near a shared node.
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[0, 0] = true;
                }
                else if (LineA_2Path.IsVisible(e.X, e.Y) && MixerData[0, 1])
                {
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[0, 1] = true;
                }
                else if (LineA_3Path.IsVisible(e.X, e.Y) && MixerData[0, 2])
                {
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[0, 2] = true;
                }
                else if (LineA_4Path.IsVisible(e.X, e.Y) && MixerData[0, 3])
                {
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[0, 3] = true;
                }
                else if (LineA_5Path.IsVisible(e.X, e.Y) && MixerData[0, 4])
                {
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[0, 4] = true;
                }
                else if (LineA_6Path.IsVisible(e.X, e.Y) && MixerData[0, 5])
                {
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[0, 5] = true;
                }
                else if (LineB_1Path.IsVisible(e.X, e.Y) && MixerData[1, 0])
                {
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[1, 0] = true;
                }
                else if (LineB_2Path.IsVisible(e.X, e.Y) && MixerData[1, 1])
                {
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[1, 1] = true;
                }
                else if (LineB_3Path.IsVisible(e.X, e.Y) && MixerData[1, 2])
                {
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[1, 2] = true;
                }
                else if (LineB_4Path.IsVisible(e.X, e.Y) && MixerData[1, 3])
                {
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[1, 3] = true;
                }
                else if (LineB_5Path.IsVisible(e.X, e.Y) && MixerData[1, 4])
                {
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[1, 4] = true;
                }
                else if (LineB_6Path.IsVisible(e.X, e.Y) && MixerData[1, 5])
                {
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[1, 5] = true;
                }
                else if (LineC_1Path.IsVisible(e.X, e.Y) && MixerData[2, 0])
                {
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[2, 0] = true;
                }
                else if (LineC_2Path.IsVisible(e.X, e.Y) && MixerData[2, 1])
                {
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[2, 1] = true;
                }
                else if (LineC_3Path.IsVisible(e.X, e.Y) && MixerData[2, 2])
                {
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[2, 2] = true;
                }
                else if (LineC_4Path.IsVisible(e.X, e.Y) && MixerData[2, 3])
                {
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[2, 3] = true;
                }
                else if (LineC_5Path.IsVisible(e.X, e.Y) && MixerData[2, 4])
                {
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[2, 4] = true;
                }
                else if (LineC_6Path.IsVisible(e.X, e.Y) && MixerData[2, 5])
                {
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[2, 5] = true;
                }
                else if (LineC_7Path.IsVisible(e.X, e.Y) && MixerData[2, 6])
                {
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    MixerLineS[2, 6] = true;
                }
                else
                {
                    // A click that hits no existing route line clears all line highlights. Node
                    // colours in MixerPointS keep whatever the press left.
                    for (int Jj = 0; Jj < 4; Jj++)
                    {
                        for (int Ii = 0; Ii < 8; Ii++)
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                }
                Graphics g=Graphics.FromImage(MixerImage);
                MixerDraw(g);
                pb_ShowRot.Image = MixerImage;
                g.Dispose();
            }
            // A right release opens one of two context menus while unlocked. RotSetNode comes from
            // the last left press on a node, since right presses never change it.
            if ((RotpbMouseRDown) && (e.Button == System.Windows.Forms.MouseButtons.Right))
            {
                // Clearing the flag means another right release without a new press opens no menu.
                RotpbMouseRDown = false;
                if (pMainForm.SystemLock == 0 || pMainForm.SystemLock == 1)
                {
                    if (RotSetNode < 12)
                    {
                        // RotMrNSMenu (Delete Route, Clear Matrix) opens only when the pointer is
                        // over the node last selected with a left press and that node had routes
                        // (RotSetNodeCfg). Anywhere else, or for a node without routes, RotMrMenu
                        // opens instead. For example, left-clicking Out2 while it has a route and
                        // then right-clicking on Out2 shows the delete menu.
                        if ((RotSetNode == 0) && (RotAPoit.Contains(e.X, e.Y)) && (RotSetNodeCfg))
                        {
                            RotMrNSMenu.Show(pb_ShowRot, new Point(e.X, e.Y));
                        }
                        else if ((RotSetNode == 1) && (RotBPoit.Contains(e.X, e.Y)) && (RotSetNodeCfg))
                        {
                            RotMrNSMenu.Show(pb_ShowRot, new Point(e.X, e.Y));
                        }
                        else if ((RotSetNode == 2) && (RotCPoit.Contains(e.X, e.Y)) && (RotSetNodeCfg))
                        {
                            RotMrNSMenu.Show(pb_ShowRot, new Point(e.X, e.Y));
                        }
                        else if ((RotSetNode == 4) && (Rot1Poit.Contains(e.X, e.Y)) && (RotSetNodeCfg))
                        {
                            RotMrNSMenu.Show(pb_ShowRot, new Point(e.X, e.Y));
                        }
                        else if ((RotSetNode == 5) && (Rot2Poit.Contains(e.X, e.Y)) && (RotSetNodeCfg))
                        {
                            RotMrNSMenu.Show(pb_ShowRot, new Point(e.X, e.Y));
                        }
                        else if ((RotSetNode == 6) && (Rot3Poit.Contains(e.X, e.Y)) && (RotSetNodeCfg))
                        {
                            RotMrNSMenu.Show(pb_ShowRot, new Point(e.X, e.Y));
                        }
                        else if ((RotSetNode == 7) && (Rot4Poit.Contains(e.X, e.Y)) && (RotSetNodeCfg))
                        {
                            RotMrNSMenu.Show(pb_ShowRot, new Point(e.X, e.Y));
                        }
                        else if ((RotSetNode == 8) && (Rot5Poit.Contains(e.X, e.Y)) && (RotSetNodeCfg))
                        {
                            RotMrNSMenu.Show(pb_ShowRot, new Point(e.X, e.Y));
                        }
                        else if ((RotSetNode == 9) && (Rot6Poit.Contains(e.X, e.Y)) && (RotSetNodeCfg))
                        {
                            RotMrNSMenu.Show(pb_ShowRot, new Point(e.X, e.Y));
                        }
                        else
                        {
                            RotMrMenu.Show(pb_ShowRot, new Point(e.X, e.Y));
                        }
                    }
                    else
                    {
                        // RotSetNode starts at 12 and keeps it until the first left press on a
                        // node, so until then a right-click always gives the general menu.
                        RotMrMenu.Show(pb_ShowRot, new Point(e.X, e.Y));
                    }
                }
            }

        }
        //更新节点高亮状态
        private void UpdateRotNode(byte NodeMode) {
            // Rebuilds all twelve node states from RotSetNode and RotSetTrgNode: 1 for the source,
            // 2 for the target, 0 for the rest. MixerDraw uses these as indices into br_RotNote
            // (DarkGray, DarkOrange, White). The source test runs first, so a node equal to both
            // stays orange, and the value 12 matches no node.
            for (int Ii = 0; Ii < 12; Ii++)
            {
                if (RotSetNode == Ii) MixerPointS[Ii] = 1;
                else if (RotSetTrgNode == Ii) MixerPointS[Ii] = 2;
                else MixerPointS[Ii] = 0;
            }
        }
        //更新电平表值
        public void RefreshLed() {
            // Refreshes both meter views from pMainForm.V2_LedampVal: the small uc_SingLED
            // indicators on the control surface and the Img_Meters bitmap on the Meters tab. The
            // bitmap is rebuilt on each call by drawing the full Img_Led_324 background.
            // Img_Led_mk is then stamped over every segment the level does not reach.
            int Ii, Jj;
            float Amp;
            Graphics MetergImage_g = Graphics.FromImage(Img_Meters);
            // The background is drawn at the full 699 by 146 bitmap size, wiping the segment marks
            // from the previous call.
            MetergImage_g.DrawImage(pMainForm.Img_Led_324, 0, 0, 699, 146);
            //
            InA_CP_SingLED.MeterAmpVal = Math.Max(pMainForm.V2_LedampVal[0], pMainForm.V2_LedampVal[12+ 0]);
            // Input LEDs A to C show the larger of two level values, at indices i and 12 + i.
            // Output LEDs 1 to 6 read the single values at 4 to 9, the same channel numbers the
            // button Tags use.
            InB_CP_SingLED.MeterAmpVal = Math.Max(pMainForm.V2_LedampVal[1], pMainForm.V2_LedampVal[12 + 1]);
            InC_CP_SingLED.MeterAmpVal = Math.Max(pMainForm.V2_LedampVal[2], pMainForm.V2_LedampVal[12 + 2]);
            Out1_CP_SingLED.MeterAmpVal = pMainForm.V2_LedampVal[4];
            Out2_CP_SingLED.MeterAmpVal = pMainForm.V2_LedampVal[5];
            Out3_CP_SingLED.MeterAmpVal = pMainForm.V2_LedampVal[6];
            Out4_CP_SingLED.MeterAmpVal = pMainForm.V2_LedampVal[7];
            Out5_CP_SingLED.MeterAmpVal = pMainForm.V2_LedampVal[8];
            Out6_CP_SingLED.MeterAmpVal = pMainForm.V2_LedampVal[9];
            // Input columns sit 39 pixels apart from x = 14 (14, 53, 92). Each column has: a top
            // segment at y = 15. Three upper segments at y = 28, 41 and 54. Six lower segments
            // from y = 66 in 13-pixel steps.
            for (Ii = 0; Ii < 3; Ii++)
            {
                // The top segment is covered when either of the input's two values is at or below
                // 1.0, which means a derived level of 20 or less. It shows only when both values
                // exceed 1.0.
                if ((pMainForm.V2_LedampVal[Ii] <= 1.0F) || (pMainForm.V2_LedampVal[12 + Ii] <= 1.0F))
                {
                    MetergImage_g.DrawImage(pMainForm.Img_Led_mk, 14 + Ii * 39, 15, 8, 10);
                }
                // The level is 20·log10(v) + 20: v = 1.0 gives 20, v = 0.1 gives 0 and v = 0.01
                // gives −20. A value of 0 makes Log10 return negative infinity, and the clamp to
                // −90 turns that into a finite level below every threshold, so all segments are
                // covered. Only the first of the input's two values feeds this bar; the top
                // segment test uses both.
                Amp = (float)(20.0 * (Math.Log10(pMainForm.V2_LedampVal[Ii])) + 20.0);
                if (Amp<-90) Amp=-90;
                // Upper thresholds are 12, 6 and 0, and a segment is covered when the level is
                // below its threshold. With v = 0.1 (level 0), the 12 and 6 segments are covered
                // and the 0 segment shows.
                for (Jj = 0; Jj < 3; Jj++)
                {
                    if (Amp < (12f - Jj * 6f))
                    {
                        MetergImage_g.DrawImage(pMainForm.Img_Led_mk, 14 + Ii * 39, 28 + 13 * Jj, 8, 10);
                    }
                }
                // Lower thresholds run from −6 down to −36 in 6-step increments, drawn from y = 66
                // downward. At level −20 (v = 0.01), the −6, −12 and −18 segments are covered
                // while −24, −30 and −36 show. The bar therefore fills upward from the bottom as
                // the level rises.
                for (Jj = 0; Jj < 6; Jj++)
                {
                    if (Amp < (-6f - Jj * 6f))
                    {
                        MetergImage_g.DrawImage(pMainForm.Img_Led_mk, 14 + Ii * 39, 66 + 13 * Jj, 8, 10);
                    }
                }
            }
            // Output columns start at x = 383 with the same 39-pixel spacing and segment rows.
            // Output i reads V2_LedampVal[i + 4], and its top segment depends on that single
            // value.
            for (Ii = 0; Ii < 6; Ii++)
            {
                if (pMainForm.V2_LedampVal[Ii + 4] <= 1.0F)
                {
                    MetergImage_g.DrawImage(pMainForm.Img_Led_mk, 383+39*Ii , 15, 8, 10);
                }
                Amp = (float)(20.0 * (Math.Log10(pMainForm.V2_LedampVal[Ii+4])) + 20.0);
                if (Amp < -90) Amp = -90;
                for (Jj = 0; Jj < 3; Jj++)
                {
                    if (Amp < (12f - Jj * 6f))
                    {
                        MetergImage_g.DrawImage(pMainForm.Img_Led_mk, 383 + 39 * Ii, 28 + 13 * Jj, 8, 10);
                    }
                }
                for (Jj = 0; Jj < 6; Jj++)
                {
                    if (Amp < (-6f - Jj * 6f))
                    {
                        MetergImage_g.DrawImage(pMainForm.Img_Led_mk, 383 + 39 * Ii, 66 + 13 * Jj, 8, 10);
                    }
                }
            }
            // The Graphics is released before Img_Meters is handed to Meters_PB. The same bitmap
            // object is reused on every call rather than reallocated.
            MetergImage_g.Dispose();
            Meters_PB.Image = Img_Meters;
        }
        //重新配置IN节点
        private void ReSetRotInNode(byte SetNo) {
            // Recomputes line highlights for a selected input: every existing route from input
            // SetNo is highlighted and every other line is cleared. RotSetNodeCfg is only ever set
            // true here, so callers reset it first, and it ends true exactly when the input has at
            // least one route. For example, with MixerData[1,0] and MixerData[1,3] true, SetNo 1
            // highlights both lines.
            for (int Jj = 0; Jj < 4; Jj++)
            {
                for (int Ii = 0; Ii < 8; Ii++)
                {
                    if (MixerData[Jj, Ii])
                    {
                        if (Jj == SetNo)
                        {
                            MixerLineS[Jj, Ii] = true;
                            RotSetNodeCfg = true;
                        }
                        else
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    else
                    {
                        MixerLineS[Jj, Ii] = false;
                    }
                }
            }
        }
        //重新配置Out节点
        private void ReSetRotOutNode(byte SetNo) {
            // Mirror of ReSetRotInNode for an output. SetNo is the output column, the node value
            // minus 4, so selecting Out3 passes 2 and highlights every existing route into column
            // 2 of MixerData.
            for (int Jj = 0; Jj < 4; Jj++)
            {
                for (int Ii = 0; Ii < 8; Ii++)
                {
                    if (MixerData[Jj, Ii])
                    {
                        if (Ii == SetNo)
                        {
                            MixerLineS[Jj, Ii] = true;
                            RotSetNodeCfg = true;
                        }
                        else
                        {
                            MixerLineS[Jj, Ii] = false;
                        }
                    }
                    else
                    {
                        MixerLineS[Jj, Ii] = false;
                    }
                }
            }
        }
        //路由全开
        private void Route_All_Click(object sender, EventArgs e) {
            // Routes every input to every output by setting bits 0 to 3 (0x0F) in each of the six
            // output bytes, then sends the whole matrix. MixerData is rebuilt only for the first
            // LineCount inputs. With LineCount 2, the grid shows A and B feeding all six outputs.
            for (int Jj = 0; Jj < 6; Jj++)
                pMainForm.RotMixerData[Jj] = (byte)0x0f;
            pMainForm.UpdateDeviceRot(11);
            //更新路由显示
            for (int Jj = 0; Jj < 6; Jj++)
            {
                for (int Ii = 0; Ii < LineCount; Ii++)
                {
                    if (((pMainForm.RotMixerData[Jj] >> Ii) & 1) == 1) MixerData[Ii, Jj] = true;
                    else MixerData[Ii, Jj] = false;
                    // Highlights are cleared as part of the rebuild so no line remains selected
                    // after the matrix changes.
                    MixerLineS[Ii, Jj] = false;
                }
            }
            Graphics g = Graphics.FromImage(MixerImage);
            MixerDraw(g);
            pb_ShowRot.Image = MixerImage;
            g.Dispose();
        }
        //1-1,2-2
        private void Route_etc_Click(object sender, EventArgs e) {
            // Adds the diagonal routes A to Out1, B to Out2 and C to Out3 by ORing bit Jj into
            // byte Jj (0x01, 0x02, 0x04). Existing routes in those bytes and in the other outputs
            // are kept. The grid is then rebuilt for four inputs and six outputs, with all
            // highlights cleared.
            for (int Jj = 0; Jj < 3; Jj++)
                pMainForm.RotMixerData[Jj] |= (byte)(1 << Jj);

            pMainForm.UpdateDeviceRot(11);
            //更新路由显示
            for (int Jj = 0; Jj < 6; Jj++)
            {
                for (int Ii = 0; Ii < 4; Ii++)
                {
                    if (((pMainForm.RotMixerData[Jj] >> Ii) & 1) == 1) MixerData[Ii, Jj] = true;
                    else MixerData[Ii, Jj] = false;
                    MixerLineS[Ii, Jj] = false;
                }
            }
            Graphics g = Graphics.FromImage(MixerImage);
            MixerDraw(g);
            pb_ShowRot.Image = MixerImage;
            g.Dispose();
        }
        //设置语言
        public void SetLang() {
            // LangFg 0 selects English labels and 1 selects Chinese labels for the menu items and
            // mute buttons. Any other value leaves the current texts, which start as the English
            // ones set in InitializeComponent.
            if (pMainForm.LangFg == 0)
            {
                copyInputChannelToolStripMenuItem.Text = "Copy Input Channel";
                pasteInputChannelToolStripMenuItem.Text = "Paste Input Channel";
                copyOutputChannelToolStripMenuItem.Text = "Copy Output Channel";
                pasteOutputChannelToolStripMenuItem.Text = "Paste Output Channel";
                Clear_Matrix.Text = "Clear Matrix";
                Route_All.Text = "Route All";
                Route_etc.Text = "Route 1-1,2-2,etc";
                Delete_Route.Text = "Delete Route";
                LineClear_Matrix.Text = "Clear Matrix";
                InAMuted_BT.Text = "Mute";
                InBMuted_BT.Text = "Mute";
                InCMuted_BT.Text = "Mute";
                Out1Muted_BT.Text = "Mute";
                Out2Muted_BT.Text = "Mute";
                Out3Muted_BT.Text = "Mute";
                Out4Muted_BT.Text = "Mute";
                Out5Muted_BT.Text = "Mute";
                Out6Muted_BT.Text = "Mute";
            }
            else if (pMainForm.LangFg == 1)
            {
                copyInputChannelToolStripMenuItem.Text = "复制输入通道";
                pasteInputChannelToolStripMenuItem.Text = "粘贴输入通道";
                copyOutputChannelToolStripMenuItem.Text = "复制输出通道";
                pasteOutputChannelToolStripMenuItem.Text = "粘贴输出通道";
                Clear_Matrix.Text = "清除矩阵";
                Route_All.Text = "路由所有";
                Route_etc.Text = "路由 1-1,2-2,等";
                Delete_Route.Text = "删除路由";
                LineClear_Matrix.Text = "清除矩阵";
                InAMuted_BT.Text = "静音";
                InBMuted_BT.Text = "静音";
                InCMuted_BT.Text = "静音";
                Out1Muted_BT.Text = "静音";
                Out2Muted_BT.Text = "静音";
                Out3Muted_BT.Text = "静音";
                Out4Muted_BT.Text = "静音";
                Out5Muted_BT.Text = "静音";
                Out6Muted_BT.Text = "静音";
            }
        }
        /// <summary>
        /// Opens the copy/paste menu for a clicked channel button. The whole Tag is parsed as the
        /// channel number: 0 to 3 opens the input menu and 4 to 11 the output menu. NowClickChID
        /// keeps the number for the copy and paste handlers. The menu opens at the screen cursor
        /// position.
        /// </summary>
        private void ChMenu_Click(object sender, EventArgs e) {

            int Ii = Convert.ToInt32((sender as Button).Tag.ToString());
            if ((Ii>=0) && (Ii<4))
            {
                // The input branch returns early when locked; the output branch nests the same
                // test, with the same result.
                if ( !((pMainForm.SystemLock==0) || (pMainForm.SystemLock==1)) ) return;
                NowClickChID = Ii;
                InpChMenu.Show(Control.MousePosition);
            }
            else if((Ii>3)&&(Ii<12))
            {
                if ((pMainForm.SystemLock == 0) || (pMainForm.SystemLock == 1))
                {
                    NowClickChID = Ii;
                    OutpChMenu.Show(Control.MousePosition);
                }
            }           
        }

        /// <summary>
        /// Records which function button a press landed on as a code for CP_pictureBox_MouseUp. The
        /// high nibble is the channel: 0 to 3 for inputs, 4 to 7 for the upper output rows, 8 to 11
        /// for the lower rows. The low nibble is the function: 1 delay, 2 gain, 3 PEQ, 4 crossover,
        /// 5 limiter.
        /// </summary>
        private void CP_pictureBox_MouseDown(object sender, MouseEventArgs e) {
            int lnget_X,lnget_Y;
            int LnOffset_X = 0;
            int LnOffset_Y = 17;
            // The code is reset first, so a press that misses every button clears any earlier code
            // and the release does nothing.
            MousDownFunCMD=0;
            // Hit-testing shifts the cursor by each button's top-left corner and tests the result
            // against FunSetRs, a 30 by 24 rectangle at the origin. That rectangle matches the 29
            // by 23 frames GetConPalBg draws. The offsets here must stay equal to those in
            // GetConPalBg and CP_pictureBox_MouseUp, or clicks stop lining up with the drawn
            // buttons.
            for (int Ii = 0; Ii < 4; Ii++)
            {
                // The input A delay frame sits at x = −17 + 149 = 132 and y = 98 + 17 = 115. A
                // press at (140, 120) becomes (8, 5), inside FunSetRs, which gives the code (0 <<
                // 4) + 1 = 0x01. Each further input row adds 36 to y, so input B's delay frame
                // starts at y = 151.
                lnget_X = e.X - (-17 + 149) - LnOffset_X;
                lnget_Y = e.Y - (98 + LnOffset_Y+Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输入 延时
                    MousDownFunCMD = (Ii<<4)+1;
                }
                lnget_X = e.X - (-17 + 194) - LnOffset_X;
                lnget_Y = e.Y - (98 + LnOffset_Y+ Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输入 增益
                    MousDownFunCMD = (Ii<<4)+2;
                }
                lnget_X = e.X - (-17 + 243) - LnOffset_X;
                lnget_Y = e.Y - (98 + LnOffset_Y+ Ii * 36);               
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输入 PEQ
                    MousDownFunCMD = (Ii<<4)+3;
                }
                // Upper output rows start at y = 24 + 17 = 41, with Ii mapped to channels 4 to 7.
                // A press at (530, 50) is (5, 9) from the first row's gain frame at x = 525, which
                // gives ((0 + 4) << 4) + 2 = 0x42.
                lnget_X = e.X - (340 + 139) - LnOffset_X;
                lnget_Y = e.Y - (24 + LnOffset_Y+ Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输出 延时
                    MousDownFunCMD = ((Ii+4)<<4)+1;
                }
                lnget_X = e.X - (340 + 185) - LnOffset_X;
                lnget_Y = e.Y - (24 + LnOffset_Y+ Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输出 增益
                    MousDownFunCMD = ((Ii+4)<<4)+2;
                }
                lnget_X = e.X - (340 + 92) - LnOffset_X;
                lnget_Y = e.Y - (24 + LnOffset_Y + Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输出 PEQ
                    MousDownFunCMD = ((Ii + 4) << 4) + 3;
                }
                lnget_X = e.X - (340 + 42) - LnOffset_X;
                lnget_Y = e.Y - (24 +LnOffset_Y+ Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输出 XOVER
                    MousDownFunCMD = ((Ii + 4) << 4) + 4;
                }
                lnget_X = e.X - (340 + 234) - LnOffset_X;
                lnget_Y = e.Y - (24 + LnOffset_Y + Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输出 Limiter
                    MousDownFunCMD = ((Ii + 4) << 4) + 5;
                }
                // Lower output rows start at y = 175 + 17 = 192 and map Ii to channels 8 to 11.
                // GetConPalBg draws only the first two of these rows, and only when OutCount is 6.
                // This loop has no break, so the last matching test would win if two areas
                // overlapped.
                lnget_X = e.X - (340 + 139) - LnOffset_X;
                lnget_Y = e.Y - (175 +LnOffset_Y+ Ii * 36);               
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输出 延时
                    MousDownFunCMD = ((Ii+8)<<4)+1;
                }
                lnget_X = e.X - (340 + 185) - LnOffset_X;
                lnget_Y = e.Y - (175 + LnOffset_Y + Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输出 增益
                    MousDownFunCMD =((Ii+8)<<4)+2;
                }
                lnget_X = e.X - (340 + 92) - LnOffset_X;
                lnget_Y = e.Y - (175 +LnOffset_Y+ Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输出 PEQ
                    MousDownFunCMD = ((Ii+8) << 4) + 3;
                }
                lnget_X = e.X - (340 + 42) - LnOffset_X;
                lnget_Y = e.Y - (175 + LnOffset_Y + Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输出 XOVER
                    MousDownFunCMD = ((Ii + 8) << 4) + 4;
                }
                lnget_X = e.X - (340 + 234) - LnOffset_X;
                lnget_Y = e.Y - (175 + LnOffset_Y+ Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输出 Limiter
                    MousDownFunCMD = ((Ii + 8) << 4) + 5;
                }
            }
        }

        /// <summary>
        /// Completes a function-button click. The release point is hit-tested with the same offsets
        /// as the press. A dialog opens only when the release code equals the press code, the left
        /// button was used and SystemLock is 0 or 1. Pressing one button and releasing over another
        /// therefore does nothing.
        /// </summary>
        private void CP_pictureBox_MouseUp(object sender, MouseEventArgs e) {
            int lnget_X,lnget_Y;
            int LnOffset_X = 0;
            int LnOffset_Y = 17;
            int LnMouseRun = 0;
            // Without a recorded press there is nothing to complete. Every other path ends by
            // clearing MousDownFunCMD, so a later release cannot reuse a stale code.
            if (MousDownFunCMD == 0) return;
            for (int Ii = 0; Ii < 4; Ii++)
            {
                lnget_X = e.X - (-17 + 149) - LnOffset_X;
                lnget_Y = e.Y - (98 + LnOffset_Y+ Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输入 延时
                    // Unlike the press handler, this loop breaks at the first hit, so the code
                    // reflects the first button in test order under the release point.
                    LnMouseRun = (Ii<<4)+1;
                    break;
                }
                lnget_X = e.X - (-17 + 194) - LnOffset_X;
                lnget_Y = e.Y - (98 + LnOffset_Y+ Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输入 增益
                    LnMouseRun = (Ii<<4)+2;break;                    
                }
                lnget_X = e.X - (-17 + 243) - LnOffset_X;
                lnget_Y = e.Y - (98 + LnOffset_Y+ Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输入 PEQ
                    LnMouseRun = (Ii<<4)+3;break;                    
                }
                lnget_X = e.X - (340 + 139) - LnOffset_X;
                lnget_Y = e.Y - (24 + LnOffset_Y+ Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输出 延时
                    LnMouseRun = ((Ii+4)<<4)+1;break;
                }
                lnget_X = e.X - (340 + 185) - LnOffset_X;
                lnget_Y = e.Y - (24 + LnOffset_Y + Ii * 36);                
                if (FunSetRs.Contains(lnget_X, lnget_Y))
                {//输出 增益
                    LnMouseRun = ((Ii + 4) << 4) + 2;break;                    
                }
                lnget_X = e.X - (340 + 92) - LnOffset_X;
                lnget_Y = e.Y - (24 + LnOffset_Y + Ii * 36);               
                if (FunSetRs.Contains(lnget_X, lnget_Y))
                {//输出 PEQ
                    LnMouseRun = ((Ii + 4) << 4) + 3;break;                    
                }
                lnget_X = e.X - (340 + 42) - LnOffset_X;
                lnget_Y = e.Y - (24 + LnOffset_Y + Ii * 36);                
                if (FunSetRs.Contains(lnget_X, lnget_Y))
                {//输出 XOVER
                    LnMouseRun = ((Ii + 4) << 4) + 4;break;                    
                }
                lnget_X = e.X - (340 + 234) - LnOffset_X;
                lnget_Y = e.Y - (24 + LnOffset_Y + Ii * 36);                
                if (FunSetRs.Contains(lnget_X, lnget_Y))
                {//输出 Limiter
                    LnMouseRun = ((Ii + 4) << 4) + 5;break;                    
                }
                lnget_X = e.X - (340 + 139) - LnOffset_X;
                lnget_Y = e.Y - (175 +LnOffset_Y+ Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输出 延时
                    LnMouseRun = ((Ii+8)<<4)+1;break;
                }
                lnget_X = e.X - (340 + 185) - LnOffset_X;
                lnget_Y = e.Y - (175 + LnOffset_Y + Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输出 增益
                    LnMouseRun =((Ii+8)<<4)+2;break;                    
                }
                lnget_X = e.X - (340 + 92) - LnOffset_X;
                lnget_Y = e.Y - (175 +LnOffset_Y+ Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输出 PEQ
                    LnMouseRun = ((Ii+8) << 4) + 3;break;                    
                }
                lnget_X = e.X - (340 + 42) - LnOffset_X;
                lnget_Y = e.Y - (175 + LnOffset_Y + Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输出 XOVER
                    LnMouseRun = ((Ii + 8) << 4) + 4;break;                    
                }
                lnget_X = e.X - (340 + 234) - LnOffset_X;
                lnget_Y = e.Y - (175 + LnOffset_Y+ Ii * 36);                
                if (FunSetRs.Contains(lnget_X,lnget_Y))
                {//输出 Limiter
                    LnMouseRun = ((Ii + 8) << 4) + 5;break;                    
                }
            }
           
            if ((pMainForm.SystemLock == 0) || (pMainForm.SystemLock == 1))
            {
                if ((MousDownFunCMD == LnMouseRun) && (e.Button == System.Windows.Forms.MouseButtons.Left))
                {
                    // The low nibble picks the dialog type and the high nibble the channel. Codes
                    // whose channel has no case in a switch open nothing, such as input row 3 or
                    // lower output rows 10 and 11.
                    if ((MousDownFunCMD & 0x0f)==1)
                    {//延时器对话框
                        switch ((MousDownFunCMD>>4)&0x0f)
                        {
                            case 0://输入A
                                // Each case uses the same open-or-focus pattern. If the flag for
                                // this dialog in pMainForm is clear, a new form is built for the
                                // channel, stored on pMainForm, flagged open, shown and focused.
                                // If the flag is set, the stored form is only focused, so a
                                // repeated click does not create a second form while the flag
                                // stays set.
                                if (!pMainForm.OpenDelayFormFg[(int)EnumOpenDelayForm.InA_DLY])
                                {//打开
                                    pMainForm.InADelayForm = new FormDelay(pMainForm, (int)EnumOpenDelayForm.InA_DLY);
                                    pMainForm.OpenDelayFormFg[(int)EnumOpenDelayForm.InA_DLY] = true;
                                    pMainForm.InADelayForm.Show(); pMainForm.InADelayForm.Focus();
                                }
                                else
                                {//定位
                                    pMainForm.InADelayForm.Focus();
                                }
                                break;
                            case 1:
                                if (!pMainForm.OpenDelayFormFg[(int)EnumOpenDelayForm.InB_DLY])
                                {
                                    //打开
                                    pMainForm.InBDelayForm = new FormDelay(pMainForm, (int)EnumOpenDelayForm.InB_DLY);
                                    pMainForm.OpenDelayFormFg[(int)EnumOpenDelayForm.InB_DLY] = true;
                                    pMainForm.InBDelayForm.Show();
                                    pMainForm.InBDelayForm.Focus();
                                }
                                else
                                {
                                    //定位
                                    pMainForm.InBDelayForm.Focus();
                                }
                                break;
                            case 2:
                                if (!pMainForm.OpenDelayFormFg[(int)EnumOpenDelayForm.InC_DLY])
                                {//打开
                                    pMainForm.InCDelayForm = new FormDelay(pMainForm, (int)EnumOpenDelayForm.InC_DLY);
                                    pMainForm.OpenDelayFormFg[(int)EnumOpenDelayForm.InC_DLY] = true;
                                    pMainForm.InCDelayForm.Show();
                                    pMainForm.InCDelayForm.Focus();
                                }
                                else
                                {//定位
                                    pMainForm.InCDelayForm.Focus();
                                }
                                break;
                            case 4:
                                if (!pMainForm.OpenDelayFormFg[(int)EnumOpenDelayForm.Out1_DLY])
                                {
                                    //打开
                                    pMainForm.Out1DelayForm = new FormDelay(pMainForm, (int)EnumOpenDelayForm.Out1_DLY);
                                    pMainForm.OpenDelayFormFg[(int)EnumOpenDelayForm.Out1_DLY]=true;
                                    pMainForm.Out1DelayForm.Show();
                                    pMainForm.Out1DelayForm.Focus();
                                }
                                else
                                {
                                    //定位
                                    pMainForm.Out1DelayForm.Focus();
                                }
                                break;
                            case 5:
                                if (!pMainForm.OpenDelayFormFg[(int)EnumOpenDelayForm.Out2_DLY])
                                {
                                    //打开
                                    pMainForm.Out2DelayForm = new FormDelay(pMainForm, (int)EnumOpenDelayForm.Out2_DLY);
                                    pMainForm.OpenDelayFormFg[(int)EnumOpenDelayForm.Out2_DLY]=true;
                                    pMainForm.Out2DelayForm.Show();
                                    pMainForm.Out2DelayForm.Focus();
                                }
                                else
                                {
                                    //定位
                                    pMainForm.Out2DelayForm.Focus();
                                }
                                break;
                            case 6:
                                if (!pMainForm.OpenDelayFormFg[(int)EnumOpenDelayForm.Out3_DLY])
                                {
                                    //打开
                                    pMainForm.Out3DelayForm = new FormDelay(pMainForm,(int)EnumOpenDelayForm.Out3_DLY);
                                    pMainForm.OpenDelayFormFg[(int)EnumOpenDelayForm.Out3_DLY]=true;
                                    pMainForm.Out3DelayForm.Show();
                                    pMainForm.Out3DelayForm.Focus();
                                }
                                else
                                {
                                    //定位
                                    pMainForm.Out3DelayForm.Focus();
                                }
                                break;
                            case 7:
                                if (!pMainForm.OpenDelayFormFg[(int)EnumOpenDelayForm.Out4_DLY])
                                {
                                    //打开
                                    pMainForm.Out4DelayForm = new FormDelay(pMainForm, (int)EnumOpenDelayForm.Out4_DLY);
                                    pMainForm.OpenDelayFormFg[(int)EnumOpenDelayForm.Out4_DLY] = true;
                                    pMainForm.Out4DelayForm.Show();
                                    pMainForm.Out4DelayForm.Focus();
                                }
                                else
                                {
                                    //定位
                                    pMainForm.Out4DelayForm.Focus();
                                }
                                break;
                            case 8:
                                if (!pMainForm.OpenDelayFormFg[(int)EnumOpenDelayForm.Out5_DLY])
                                {
                                    //打开
                                    pMainForm.Out5DelayForm = new FormDelay(pMainForm, (int)EnumOpenDelayForm.Out5_DLY);
                                    pMainForm.OpenDelayFormFg[(int)EnumOpenDelayForm.Out5_DLY] = true;
                                    pMainForm.Out5DelayForm.Show();
                                    pMainForm.Out5DelayForm.Focus();
                                }
                                else
                                {
                                    //定位
                                    pMainForm.Out5DelayForm.Focus();
                                }
                                break;
                            case 9:
                                if (!pMainForm.OpenDelayFormFg[(int)EnumOpenDelayForm.Out6_DLY])
                                {
                                    //打开
                                    pMainForm.Out6DelayForm = new FormDelay(pMainForm,(int)EnumOpenDelayForm.Out6_DLY);
                                    pMainForm.OpenDelayFormFg[(int)EnumOpenDelayForm.Out6_DLY]=true;
                                    pMainForm.Out6DelayForm.Show();
                                    pMainForm.Out6DelayForm.Focus();
                                }
                                else
                                {
                                    //定位
                                    pMainForm.Out6DelayForm.Focus();
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else if ((MousDownFunCMD & 0x0f)==2)
                    {//增益器对话框
                        // Gain dialogs follow the same pattern with OpenGainFormFg and FormGain,
                        // for inputs 0 to 2 and outputs 4 to 9.
                        switch ((MousDownFunCMD>>4)&0x0f)
                        {
                            case 0://输入A
                                if (!pMainForm.OpenGainFormFg[(int)EnumOpenGainForm.InA_GAIN])
                                {
                                    //打开
                                    pMainForm.InAGainForm = new FormGain(pMainForm, (int)EnumOpenGainForm.InA_GAIN);
                                    pMainForm.OpenGainFormFg[(int)EnumOpenGainForm.InA_GAIN]=true;
                                    pMainForm.InAGainForm.Show();
                                    pMainForm.InAGainForm.Focus();
                                }
                                else
                                {
                                    //定位
                                    pMainForm.InAGainForm.Focus();
                                }
                                break;
                            case 1:
                                if (!pMainForm.OpenGainFormFg[(int)EnumOpenGainForm.InB_GAIN])
                                {
                                    //打开
                                    pMainForm.InBGainForm = new FormGain(pMainForm, (int)EnumOpenGainForm.InB_GAIN);
                                    pMainForm.OpenGainFormFg[(int)EnumOpenGainForm.InB_GAIN] = true;
                                    pMainForm.InBGainForm.Show();
                                    pMainForm.InBGainForm.Focus();
                                }
                                else
                                {
                                    //定位
                                    pMainForm.InBGainForm.Focus();
                                }
                                break;
                            case 2:
                                if (!pMainForm.OpenGainFormFg[(int)EnumOpenGainForm.InC_GAIN])
                                {
                                    //打开
                                    pMainForm.InCGainForm = new FormGain(pMainForm, (int)EnumOpenGainForm.InC_GAIN);
                                    pMainForm.OpenGainFormFg[(int)EnumOpenGainForm.InC_GAIN]=true;
                                    pMainForm.InCGainForm.Show();
                                    pMainForm.InCGainForm.Focus();
                                }
                                else
                                {
                                    //定位
                                    pMainForm.InCGainForm.Focus();
                                }
                                break;
                            case 4:
                                if (!pMainForm.OpenGainFormFg[(int)EnumOpenGainForm.Out1_GAIN])
                                {//打开
                                    pMainForm.Out1GainForm = new FormGain(pMainForm, (int)EnumOpenGainForm.Out1_GAIN);
                                    pMainForm.OpenGainFormFg[(int)EnumOpenGainForm.Out1_GAIN]=true;
                                    pMainForm.Out1GainForm.Show();
                                    pMainForm.Out1GainForm.Focus();
                                }
                                else
                                {
                                    //定位
                                    pMainForm.Out1GainForm.Focus();
                                }                                
                                break;
                            case 5:
                                if (!pMainForm.OpenGainFormFg[(int)EnumOpenGainForm.Out2_GAIN])
                                {
                                    //打开
                                    pMainForm.Out2GainForm = new FormGain(pMainForm, (int)EnumOpenGainForm.Out2_GAIN);
                                    pMainForm.OpenGainFormFg[(int)EnumOpenGainForm.Out2_GAIN]=true;
                                    pMainForm.Out2GainForm.Show();
                                    pMainForm.Out2GainForm.Focus();
                                }
                                else
                                {
                                    //定位
                                    pMainForm.Out2GainForm.Focus();
                                }
                                break;
                            case 6:
                                if (!pMainForm.OpenGainFormFg[(int)EnumOpenGainForm.Out3_GAIN])
                                {
                                    //打开
                                    pMainForm.Out3GainForm = new FormGain(pMainForm, (int)EnumOpenGainForm.Out3_GAIN);
                                    pMainForm.OpenGainFormFg[(int)EnumOpenGainForm.Out3_GAIN] = true;
                                    pMainForm.Out3GainForm.Show();
                                    pMainForm.Out3GainForm.Focus();
                                }
                                else
                                {
                                    //定位
                                    pMainForm.Out3GainForm.Focus();
                                }
                                break;
                            case 7:
                                if (!pMainForm.OpenGainFormFg[(int)EnumOpenGainForm.Out4_GAIN])
                                {
                                    //打开
                                    pMainForm.Out4GainForm = new FormGain(pMainForm, (int)EnumOpenGainForm.Out4_GAIN);
                                    pMainForm.OpenGainFormFg[(int)EnumOpenGainForm.Out4_GAIN] = true;
                                    pMainForm.Out4GainForm.Show();
                                    pMainForm.Out4GainForm.Focus();
                                }
                                else
                                {
                                    //定位
                                    pMainForm.Out4GainForm.Focus();
                                }
                                break;
                            case 8:
                                if (!pMainForm.OpenGainFormFg[(int)EnumOpenGainForm.Out5_GAIN])
                                {
                                    //打开
                                    pMainForm.Out5GainForm = new FormGain(pMainForm, (int)EnumOpenGainForm.Out5_GAIN);
                                    pMainForm.OpenGainFormFg[(int)EnumOpenGainForm.Out5_GAIN] = true;
                                    pMainForm.Out5GainForm.Show();
                                    pMainForm.Out5GainForm.Focus();
                                }
                                else
                                {
                                    //定位
                                    pMainForm.Out5GainForm.Focus();
                                }
                                break;
                            case 9:
                                if (!pMainForm.OpenGainFormFg[(int)EnumOpenGainForm.Out6_GAIN])
                                {
                                    //打开
                                    pMainForm.Out6GainForm = new FormGain(pMainForm, (int)EnumOpenGainForm.Out6_GAIN);
                                    pMainForm.OpenGainFormFg[(int)EnumOpenGainForm.Out6_GAIN]=true;
                                    pMainForm.Out6GainForm.Show();
                                    pMainForm.Out6GainForm.Focus();
                                }
                                else
                                {
                                    //定位
                                    pMainForm.Out6GainForm.Focus();
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else if ((MousDownFunCMD & 0x0f )==3)
                    {//EQ对话框
                        // PEQ dialogs use OpenPEQFg and FormEQ. Input forms pass 9 as the third
                        // constructor argument and output forms pass 8.
                        switch ((MousDownFunCMD>>4)&0x0f)
                        {
                            case 0://输入A
                                if (!pMainForm.OpenPEQFg[(int)EnumOpenPEQForm.InA_PEQ10])
                                {
                                    pMainForm.V2_InAPEQForm = new FormEQ(pMainForm, (int)EnumOpenPEQForm.InA_PEQ10, 9);
                                    pMainForm.OpenPEQFg[(int)EnumOpenPEQForm.InA_PEQ10]=true;
                                    pMainForm.V2_InAPEQForm.Show();
                                    pMainForm.V2_InAPEQForm.Focus();
                                }
                                else
                                {
                                    pMainForm.V2_InAPEQForm.Focus();
                                }
                                break;
                            case 1:
                                if (!pMainForm.OpenPEQFg[(int)EnumOpenPEQForm.InB_PEQ10])
                                {
                                    pMainForm.V2_InBPEQForm = new FormEQ(pMainForm, (int)EnumOpenPEQForm.InB_PEQ10, 9);
                                    pMainForm.OpenPEQFg[(int)EnumOpenPEQForm.InB_PEQ10]=true;
                                    pMainForm.V2_InBPEQForm.Show();
                                    pMainForm.V2_InBPEQForm.Focus();
                                }
                                else
                                {
                                    pMainForm.V2_InBPEQForm.Focus();
                                }
                                break;
                            case 2:
                                if (!pMainForm.OpenPEQFg[(int)EnumOpenPEQForm.InC_PEQ10])
                                {
                                    pMainForm.V2_InCPEQForm = new FormEQ(pMainForm, (int)EnumOpenPEQForm.InC_PEQ10, 9);
                                    pMainForm.OpenPEQFg[(int)EnumOpenPEQForm.InC_PEQ10]=true;
                                    pMainForm.V2_InCPEQForm.Show();
                                    pMainForm.V2_InCPEQForm.Focus();
                                }
                                else
                                {
                                    pMainForm.V2_InCPEQForm.Focus();
                                }
                                break;
                            case 4:
                                if (!pMainForm.OpenPEQFg[(int)EnumOpenPEQForm.Out1_PEQ9])
                                {
                                    pMainForm.V2_Out1PEQForm = new FormEQ(pMainForm, (int)EnumOpenPEQForm.Out1_PEQ9, 8);
                                    pMainForm.OpenPEQFg[(int)EnumOpenPEQForm.Out1_PEQ9]=true;
                                    pMainForm.V2_Out1PEQForm.Show();
                                    pMainForm.V2_Out1PEQForm.Focus();
                                }
                                else
                                {
                                    pMainForm.V2_Out1PEQForm.Focus();
                                }
                                break;
                            case 5:
                                if (!pMainForm.OpenPEQFg[(int)EnumOpenPEQForm.Out2_PEQ9])
                                {
                                    pMainForm.V2_Out2PEQForm = new FormEQ(pMainForm, (int)EnumOpenPEQForm.Out2_PEQ9, 8);
                                    pMainForm.OpenPEQFg[(int)EnumOpenPEQForm.Out2_PEQ9]=true;
                                    pMainForm.V2_Out2PEQForm.Show();
                                    pMainForm.V2_Out2PEQForm.Focus();
                                }
                                else
                                {
                                    pMainForm.V2_Out2PEQForm.Focus();
                                }
                                break;
                            case 6:
                                if (!pMainForm.OpenPEQFg[(int)EnumOpenPEQForm.Out3_PEQ9])
                                {
                                    pMainForm.V2_Out3PEQForm = new FormEQ(pMainForm, (int)EnumOpenPEQForm.Out3_PEQ9, 8);
                                    pMainForm.OpenPEQFg[(int)EnumOpenPEQForm.Out3_PEQ9]=true;
                                    pMainForm.V2_Out3PEQForm.Show();
                                    pMainForm.V2_Out3PEQForm.Focus();
                                }
                                else
                                {
                                    pMainForm.V2_Out3PEQForm.Focus();
                                }
                                break;
                            case 7:
                                if (!pMainForm.OpenPEQFg[(int)EnumOpenPEQForm.Out4_PEQ9])
                                {
                                    pMainForm.V2_Out4PEQForm = new FormEQ(pMainForm, (int)EnumOpenPEQForm.Out4_PEQ9, 8);
                                    pMainForm.OpenPEQFg[(int)EnumOpenPEQForm.Out4_PEQ9]=true;
                                    pMainForm.V2_Out4PEQForm.Show();
                                    pMainForm.V2_Out4PEQForm.Focus();
                                }
                                else
                                {
                                    pMainForm.V2_Out4PEQForm.Focus();
                                }
                                break;
                            case 8:
                                if (!pMainForm.OpenPEQFg[(int)EnumOpenPEQForm.Out5_PEQ9])
                                {
                                    pMainForm.V2_Out5PEQForm = new FormEQ(pMainForm, (int)EnumOpenPEQForm.Out5_PEQ9, 8);
                                    pMainForm.OpenPEQFg[(int)EnumOpenPEQForm.Out5_PEQ9]=true;
                                    pMainForm.V2_Out5PEQForm.Show();
                                    pMainForm.V2_Out5PEQForm.Focus();
                                }
                                else
                                {
                                    pMainForm.V2_Out5PEQForm.Focus();
                                }
                                break;
                            case 9:
                                if (!pMainForm.OpenPEQFg[(int)EnumOpenPEQForm.Out6_PEQ9])
                                {
                                    pMainForm.V2_Out6PEQForm = new FormEQ(pMainForm, (int)EnumOpenPEQForm.Out6_PEQ9, 8);
                                    pMainForm.OpenPEQFg[(int)EnumOpenPEQForm.Out6_PEQ9]=true;
                                    pMainForm.V2_Out6PEQForm.Show();
                                    pMainForm.V2_Out6PEQForm.Focus();
                                }
                                else
                                {
                                    pMainForm.V2_Out6PEQForm.Focus();
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else if ((MousDownFunCMD & 0x0f )==4)
                    {//XOVER对话框
                        // Crossover dialogs exist only for outputs, and channels 4 to 9 map to
                        // indices 0 to 5 of OpenXoverFg. The limiter switch below uses the same
                        // mapping for OpenLimiterFg.
                        switch ((MousDownFunCMD>>4)&0x0f)
                        {
                            case 4:
                                if (!pMainForm.OpenXoverFg[0])
                                {
                                    pMainForm.Out1XoverForm = new FormXover(pMainForm, (int)EnumOpenXoverForm.Out1_XOVER);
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
                                if (!pMainForm.OpenXoverFg[1])
                                {
                                    pMainForm.Out2XoverForm = new FormXover(pMainForm, (int)EnumOpenXoverForm.Out2_XOVER);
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
                                if (!pMainForm.OpenXoverFg[2])
                                {
                                    pMainForm.Out3XoverForm = new FormXover(pMainForm, (int)EnumOpenXoverForm.Out3_XOVER);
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
                                if (!pMainForm.OpenXoverFg[3])
                                {
                                    pMainForm.Out4XoverForm = new FormXover(pMainForm, (int)EnumOpenXoverForm.Out4_XOVER);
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
                                if (!pMainForm.OpenXoverFg[4])
                                {
                                    pMainForm.Out5XoverForm = new FormXover(pMainForm, (int)EnumOpenXoverForm.Out5_XOVER);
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
                                if (!pMainForm.OpenXoverFg[5])
                                {
                                    pMainForm.Out6XoverForm = new FormXover(pMainForm, (int)EnumOpenXoverForm.Out6_XOVER);
                                    pMainForm.OpenXoverFg[5] = true;
                                    pMainForm.Out6XoverForm.Show();
                                    pMainForm.Out6XoverForm.Focus();
                                }
                                else
                                {
                                    pMainForm.Out6XoverForm.Focus();
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else if ((MousDownFunCMD & 0x0f )==5)
                    {//Limiter 对话框
                        switch ((MousDownFunCMD>>4)&0x0f)
                        {
                            case 4:
                                if (!pMainForm.OpenLimiterFg[0])
                                {
                                    pMainForm.Out1LimiterForm = new FormLimiter(pMainForm, (int)EnumOpenLimiterForm.Out1_Limiter);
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
                                if (!pMainForm.OpenLimiterFg[1])
                                {
                                    pMainForm.Out2LimiterForm = new FormLimiter(pMainForm, (int)EnumOpenLimiterForm.Out2_Limiter);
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
                                if (!pMainForm.OpenLimiterFg[2])
                                {
                                    pMainForm.Out3LimiterForm = new FormLimiter(pMainForm, (int)EnumOpenLimiterForm.Out3_Limiter);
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
                                if (!pMainForm.OpenLimiterFg[3])
                                {
                                    pMainForm.Out4LimiterForm = new FormLimiter(pMainForm, (int)EnumOpenLimiterForm.Out4_Limiter);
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
                                if (!pMainForm.OpenLimiterFg[4])
                                {
                                    pMainForm.Out5LimiterForm = new FormLimiter(pMainForm, (int)EnumOpenLimiterForm.Out5_Limiter);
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
                                if (!pMainForm.OpenLimiterFg[5])
                                {
                                    pMainForm.Out6LimiterForm = new FormLimiter(pMainForm, (int)EnumOpenLimiterForm.Out6_Limiter);
                                    pMainForm.OpenLimiterFg[5] = true;
                                    pMainForm.Out6LimiterForm.Show();
                                    pMainForm.Out6LimiterForm.Focus();
                                }
                                else
                                {
                                    pMainForm.Out6LimiterForm.Focus();
                                }
                                break;
                            default:                                
                                break;
                        }
                    }
                }                
            }
            // Cleared on every release that followed a press, whether or not a dialog opened, so
            // each dialog needs a fresh press on its button.
            MousDownFunCMD = 0;
        }

        /// <summary>
        /// Copies the input channel chosen in ChMenu_Click into pMainForm's input clipboard fields.
        /// The fields cover volume, delay, EQ enable, and gain, type, Q and frequency for all ten
        /// EQ bands. The paste item starts hidden in InitializeComponent and becomes visible here,
        /// so paste is offered only after a copy. Input and output clipboards are separate.
        /// </summary>
        private void copyInputChannelToolStripMenuItem_Click(object sender, EventArgs e) {
            //复制输入通道
            pMainForm.InpClipboard_ChVolume = pMainForm.ChVolume[NowClickChID];
            pMainForm.InpClipboard_ChDelayTime = pMainForm.ChDelayTime[NowClickChID];
            pMainForm.InpClipboard_EQFiltrEn = pMainForm.EQFiltrEn[NowClickChID];
            for (int Ii = 0; Ii < 10; Ii++)
            {
                pMainForm.InpClipboard_EqFiltrGain[Ii] = pMainForm.EqFiltrGain[NowClickChID, Ii];
                pMainForm.InpClipboard_EqFiltrTyp[Ii] = pMainForm.EqFiltrTyp[NowClickChID, Ii];
                pMainForm.InpClipboard_EqFiltrQ[Ii] = pMainForm.EqFiltrQ[NowClickChID, Ii];
                pMainForm.InpClipboard_EqFiltrFo[Ii] = pMainForm.EqFiltrFo[NowClickChID, Ii];
            }
            pasteInputChannelToolStripMenuItem.Visible = true;
        }

        /// <summary>
        /// Overwrites the clicked input with the clipboard, which may hold another input's
        /// settings; for example, copy on A and paste on B. When OnlineFg is 1, the channel is
        /// pushed to the device through UpdateDeviceClipboardData with its number as a byte.
        /// Otherwise only the open forms are refreshed with UpdateAllFormUI.
        /// </summary>
        private void pasteInputChannelToolStripMenuItem_Click(object sender, EventArgs e) {
            //粘贴输入通道
            pMainForm.ChVolume[NowClickChID] = pMainForm.InpClipboard_ChVolume;
            pMainForm.ChDelayTime[NowClickChID] = pMainForm.InpClipboard_ChDelayTime;
            pMainForm.EQFiltrEn[NowClickChID] = pMainForm.InpClipboard_EQFiltrEn;
            for (int Ii = 0; Ii < 10; Ii++)
            {
                pMainForm.EqFiltrGain[NowClickChID, Ii] = pMainForm.InpClipboard_EqFiltrGain[Ii];
                pMainForm.EqFiltrTyp[NowClickChID, Ii] = pMainForm.InpClipboard_EqFiltrTyp[Ii];
                pMainForm.EqFiltrQ[NowClickChID, Ii] = pMainForm.InpClipboard_EqFiltrQ[Ii];
                pMainForm.EqFiltrFo[NowClickChID, Ii] = pMainForm.InpClipboard_EqFiltrFo[Ii];
            }
            if (pMainForm.OnlineFg == 1)
            {//推送到设备
                pMainForm.UpdateDeviceClipboardData((byte)NowClickChID);
            }
            else
            {//刷新UI
                pMainForm.UpdateAllFormUI();
            }          
        }

        /// <summary>
        /// Output copy saves the same per-channel fields as input copy, indexed by channel number 4
        /// to 9. It also saves both crossover type and frequency entries, limiter threshold, ratio,
        /// attack, decay and status, and polarity. Those output-only arrays are indexed by
        /// NowClickChID - 4, so Out1 (channel 4) reads index 0.
        /// </summary>
        private void copyOutputChannelToolStripMenuItem_Click(object sender, EventArgs e) {
            //复制输出通道
            pMainForm.OutpClipboard_ChVolume = pMainForm.ChVolume[NowClickChID];
            pMainForm.OutpClipboard_ChDelayTime = pMainForm.ChDelayTime[NowClickChID];
            pMainForm.OutpClipboard_EQFiltrEn = pMainForm.EQFiltrEn[NowClickChID];
            for (int Ii = 0; Ii < 10; Ii++)
            {
                pMainForm.OutpClipboard_EqFiltrGain[Ii] = pMainForm.EqFiltrGain[NowClickChID, Ii];
                pMainForm.OutpClipboard_EqFiltrTyp[Ii] = pMainForm.EqFiltrTyp[NowClickChID, Ii];
                pMainForm.OutpClipboard_EqFiltrQ[Ii] = pMainForm.EqFiltrQ[NowClickChID, Ii];
                pMainForm.OutpClipboard_EqFiltrFo[Ii] = pMainForm.EqFiltrFo[NowClickChID, Ii];
            }
            pMainForm.OutpClipboard_XoverTyp[0] = pMainForm.XoverTyp[NowClickChID-4, 0];
            pMainForm.OutpClipboard_XoverTyp[1] = pMainForm.XoverTyp[NowClickChID-4, 1];
            pMainForm.OutpClipboard_XoverFo[0] = pMainForm.XoverFo[NowClickChID-4, 0];
            pMainForm.OutpClipboard_XoverFo[1] = pMainForm.XoverFo[NowClickChID-4, 1];
            pMainForm.OutpClipboard_Limthreshold = pMainForm.Limthreshold[NowClickChID-4];
            pMainForm.OutpClipboard_LimRatio = pMainForm.LimRatio[NowClickChID-4];
            pMainForm.OutpClipboard_Limattack = pMainForm.Limattack[NowClickChID-4];
            pMainForm.OutpClipboard_LimDecay = pMainForm.LimDecay[NowClickChID-4];
            pMainForm.OutpClipboard_Limstatus = pMainForm.Limstatus[NowClickChID-4];
            pMainForm.OutpClipboard_OutPol = pMainForm.OutPol[NowClickChID-4];
            pasteOutputChannelToolStripMenuItem.Visible = true;
        }

        /// <summary>
        /// Writes the output clipboard into the clicked output using the same channel and channel −
        /// 4 indexing as the copy. It then pushes to the device or refreshes the forms, as the
        /// input paste does.
        /// </summary>
        private void pasteOutputChannelToolStripMenuItem_Click(object sender, EventArgs e) {
            //粘贴输出通道
            pMainForm.ChVolume[NowClickChID] = pMainForm.OutpClipboard_ChVolume;
            pMainForm.ChDelayTime[NowClickChID] = pMainForm.OutpClipboard_ChDelayTime;
            pMainForm.EQFiltrEn[NowClickChID] = pMainForm.OutpClipboard_EQFiltrEn;
            for (int Ii = 0; Ii < 10; Ii++)
            {
                pMainForm.EqFiltrGain[NowClickChID, Ii] = pMainForm.OutpClipboard_EqFiltrGain[Ii];
                pMainForm.EqFiltrTyp[NowClickChID, Ii] = pMainForm.OutpClipboard_EqFiltrTyp[Ii];
                pMainForm.EqFiltrQ[NowClickChID, Ii] = pMainForm.OutpClipboard_EqFiltrQ[Ii];
                pMainForm.EqFiltrFo[NowClickChID, Ii] = pMainForm.OutpClipboard_EqFiltrFo[Ii];
            }
            pMainForm.XoverTyp[NowClickChID - 4,0] = pMainForm.OutpClipboard_XoverTyp[0];
            pMainForm.XoverTyp[NowClickChID - 4, 1] = pMainForm.OutpClipboard_XoverTyp[1];
            pMainForm.XoverFo[NowClickChID - 4, 0] = pMainForm.OutpClipboard_XoverFo[0];
            pMainForm.XoverFo[NowClickChID - 4, 1] = pMainForm.OutpClipboard_XoverFo[1];
            pMainForm.Limthreshold[NowClickChID - 4] = pMainForm.OutpClipboard_Limthreshold;
            pMainForm.LimRatio[NowClickChID - 4] = pMainForm.OutpClipboard_LimRatio;
            pMainForm.Limattack[NowClickChID - 4] = pMainForm.OutpClipboard_Limattack;
            pMainForm.LimDecay[NowClickChID - 4] = pMainForm.OutpClipboard_LimDecay;
            pMainForm.Limstatus[NowClickChID - 4] = pMainForm.OutpClipboard_Limstatus;
            pMainForm.OutPol[NowClickChID - 4] = pMainForm.OutpClipboard_OutPol;

            if (pMainForm.OnlineFg == 1)
            {//推送到设备
                pMainForm.UpdateDeviceClipboardData((byte)NowClickChID);
            }
            else
            {//刷新UI
                pMainForm.UpdateAllFormUI();
            }
        }

        /// <summary>
        /// Delete removes every highlighted route among inputs 0 to 2 and outputs 0 to 5. Selecting
        /// a node highlights all of its routes, while clicking a line highlights just that line.
        /// Delete after a node press therefore clears that node's routes, and after a line click it
        /// clears one route. Nothing happens while SystemLock is outside 0 and 1.
        /// </summary>
        private void pb_ShowRot_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode==Keys.Delete)
            {
                if (pMainForm.SystemLock == 0 || pMainForm.SystemLock == 1)
                {
                    for (int Ii = 0; Ii < 3; Ii++)
                    {
                        for (int Jj = 0; Jj < 6; Jj++)
                        {
                            if (MixerLineS[Ii, Jj])
                            {
                                // Clears bit Ii of the output's byte. With RotMixerData[Jj] = 0x07
                                // and Ii = 1, the mask ~0x02 leaves 0x05. UpdateDeviceRot gets the
                                // node value Jj + 4 once per removed route, instead of the
                                // whole-matrix value 11.
                                pMainForm.RotMixerData[Jj] = (byte)(pMainForm.RotMixerData[Jj] & (byte)(~(1 << Ii)));
                                MixerLineS[Ii, Jj] = false;
                                MixerData[Ii, Jj] = false;
                                pMainForm.UpdateDeviceRot((byte)(Jj + 4));
                            }
                        }
                    }
                    Graphics g=Graphics.FromImage(MixerImage);
                    MixerDraw(g);
                    pb_ShowRot.Image = MixerImage;
                    g.Dispose();
                }
            } 
        }
        //删除路由
        private void Delete_Route_Click(object sender, EventArgs e) {
            // Handles Delete Route in RotMrNSMenu by removing all routes of the node last selected
            // with a left press. It acts only when RotSetNodeCfg says that node had routes. An
            // input node clears its row across the six outputs; an output node clears its column
            // across four inputs.
            int Ii;
            if ((RotSetNode == 0) && (RotSetNodeCfg))
            {
                for (Ii = 0; Ii < 6; Ii++)
                {
                    MixerData[0, Ii] = false;
                    MixerLineS[0, Ii] = false;
                    // Input A's bit is 0, so 0xFE clears it in each output byte. The B and C
                    // branches use 0xFD and 0xFB for bits 1 and 2, and each input branch then
                    // sends the whole matrix.
                    pMainForm.RotMixerData[Ii] &= 0xFE;
                }
                pMainForm.UpdateDeviceRot(11);
            }
            else if ((RotSetNode == 1) && (RotSetNodeCfg))
            {
                for (Ii = 0; Ii < 6; Ii++)
                {
                    MixerData[1, Ii] = false;
                    MixerLineS[1, Ii] = false;

                    pMainForm.RotMixerData[Ii] &= 0xFD;
                }
                pMainForm.UpdateDeviceRot(11);
            }
            else if ((RotSetNode == 2) && (RotSetNodeCfg))
            {
                for (Ii = 0; Ii < 6; Ii++)
                {
                    MixerData[2, Ii] = false;
                    MixerLineS[2, Ii] = false;

                    pMainForm.RotMixerData[Ii] &= 0xFB;
                }
                pMainForm.UpdateDeviceRot(11);
            }
            else if ((RotSetNode == (int)(RotEnum.OUT_N_1)) && (RotSetNodeCfg))
            {
                // An output node drops every input at once, so its byte is zeroed rather than
                // masked. UpdateDeviceRot receives that output's node value instead of 11.
                for (Ii = 0; Ii < 4; Ii++)
                {
                    MixerData[Ii, 0] = false;
                    MixerLineS[Ii, 0] = false;
                }
                pMainForm.RotMixerData[0] = (byte)0;
                pMainForm.UpdateDeviceRot((byte)(RotEnum.OUT_N_1));

            }
            else if ((RotSetNode == 5) && (RotSetNodeCfg))
            {
                for (Ii = 0; Ii < 4; Ii++)
                {
                    MixerData[Ii, 1] = false;
                    MixerLineS[Ii, 1] = false;
                }
                pMainForm.RotMixerData[1] = (byte)0;
                pMainForm.UpdateDeviceRot(5);
            }
            else if ((RotSetNode == 6) && (RotSetNodeCfg))
            {
                for (Ii = 0; Ii < 4; Ii++)
                {
                    MixerData[Ii, 2] = false;
                    MixerLineS[Ii, 2] = false;
                }
                pMainForm.RotMixerData[2] = (byte)0;
                pMainForm.UpdateDeviceRot(6);
            }
            else if ((RotSetNode == 7) && (RotSetNodeCfg))
            {
                for (Ii = 0; Ii < 4; Ii++)
                {
                    MixerData[Ii, 3] = false;
                    MixerLineS[Ii, 3] = false;
                }
                pMainForm.RotMixerData[3] = (byte)0;
                pMainForm.UpdateDeviceRot(7);
            }
            else if ((RotSetNode == 8) && (RotSetNodeCfg))
            {
                for (Ii = 0; Ii < 4; Ii++)
                {
                    MixerData[Ii, 4] = false;
                    MixerLineS[Ii, 4] = false;
                }
                pMainForm.RotMixerData[4] = (byte)0;
                pMainForm.UpdateDeviceRot(8);
            }
            else if ((RotSetNode == 9) && (RotSetNodeCfg))
            {
                for (Ii = 0; Ii < 4; Ii++)
                {
                    MixerData[Ii, 5] = false;
                    MixerLineS[Ii, 5] = false;
                }
                pMainForm.RotMixerData[5] = (byte)0;
                pMainForm.UpdateDeviceRot(9);
            }
            // With RotSetNodeCfg reset, a second right-click on the same node shows the general
            // menu until the node is pressed again and still has routes.
            RotSetNodeCfg = false;
            Graphics MixerImage_g=Graphics.FromImage(MixerImage);
            MixerDraw(MixerImage_g);
            pb_ShowRot.Image = MixerImage;
            MixerImage_g.Dispose();
        }

        private void UC36_V2ConPal_MouseUp(object sender, MouseEventArgs e) {
           
        }

        private void UC36_V2ConPal_MouseDown(object sender, MouseEventArgs e) {            
        }
        #region 调用外部更新UI

        /// <summary>
        /// 重新初始化界面
        /// </summary>
        public void RetInit() {
            // Shows or hides the controls for outputs 5 and 6 and input C. OutCount 4 hides and
            // OutCount 6 shows the fifth and sixth output's LED, mute and channel buttons; other
            // values leave them unchanged. LineCount 3 shows input C and any other value hides it.
            // RetInit runs at the end of InitializeComponent and at the start of UpdateUI, so
            // changed counts take effect on the next UpdateUI.
            if (OutCount == 4)
            {
                Out5_CP_SingLED.Visible = false;
                Out6_CP_SingLED.Visible = false;
                Out5Muted_BT.Visible = false;
                Out6Muted_BT.Visible = false;
                Out6ChMenu.Visible=false;
                Out5ChMenu.Visible=false;
            } 
            else if (OutCount == 6)
            {
                Out5_CP_SingLED.Visible = true;
                Out6_CP_SingLED.Visible = true;
                Out5Muted_BT.Visible = true;
                Out6Muted_BT.Visible = true;
                Out6ChMenu.Visible = true;
                Out5ChMenu.Visible = true;
            }
            if (LineCount==3) {
                InCMuted_BT.Visible = true;
                InC_CP_SingLED.Visible = true;
                InCChMenu.Visible = true;
            }
            else
            {
                InCMuted_BT.Visible = false;
                InC_CP_SingLED.Visible = false;
                InCChMenu.Visible = false;
            }
            
        }
        /// <summary>
        /// 更新连接面板调音界面背景图
        /// </summary>
        private void GetConPalBg() {
            // Repaints the control-surface background into ConPalBg: the input and output panels,
            // signal lines, the function buttons CP_pictureBox hit-tests, and bypass marks. The
            // mute buttons are refreshed first so Muted_BT_Paint shows the current mute state. The
            // button frames drawn here must keep the coordinates tested in CP_pictureBox_MouseDown
            // and CP_pictureBox_MouseUp.
            int LnXoffset = 0;
            int LnYoffset = 17;
            InAMuted_BT.Refresh(); InBMuted_BT.Refresh(); InCMuted_BT.Refresh();
            Out1Muted_BT.Refresh(); Out2Muted_BT.Refresh(); Out3Muted_BT.Refresh();
            Out4Muted_BT.Refresh(); Out5Muted_BT.Refresh(); Out6Muted_BT.Refresh();
            Graphics ConPalBg_g = Graphics.FromImage(ConPalBg);            
            // Beige matches the tab page colour set at the end of InitializeComponent, so the
            // space around the panels blends with the page.
            ConPalBg_g.Clear(Color.Beige);            
            //输入面板
            if (LineCount == 3) 
            {
                // The input panel is 115 pixels tall with three inputs and 67 otherwise. The
                // output panel below is 230 tall for six outputs and 150 for four, making room for
                // the extra rows.
                ConPalBg_g.FillRectangle(Brushes.DarkGray, 15 + LnXoffset,  96 + LnYoffset, 242, 115);
                ConPalBg_g.DrawRectangle(Pens.Black, 15 + LnXoffset, 96 + LnYoffset, 242, 115);
            }
            else
            {
                ConPalBg_g.FillRectangle(Brushes.DarkGray, 15 + LnXoffset,  96 + LnYoffset, 242, 67);
                ConPalBg_g.DrawRectangle(Pens.Black, 15 + LnXoffset,  96 + LnYoffset, 242, 67);
            }
            //输出面板
            if (OutCount == 6)
            {
                ConPalBg_g.FillRectangle(Brushes.DarkGray, 340 + 40 + LnXoffset, 22 + LnYoffset, 332, 230);
                ConPalBg_g.DrawRectangle(Pens.Black, 340 + 40 + LnXoffset, 22 + LnYoffset, 332, 230);
            }
            else
            {
                ConPalBg_g.FillRectangle(Brushes.DarkGray, 340 + 40 + LnXoffset, 22 + LnYoffset, 332, 150);
                ConPalBg_g.DrawRectangle(Pens.Black, 340 + 40 + LnXoffset, 22 + LnYoffset, 332, 150);
            }
            //连接线
            ConPalBg_g.DrawLine(InALinePen, 97 + 15 + LnXoffset, 93 + 17 + LnYoffset, 263 + LnXoffset, 93 + 17 +LnYoffset);
            // A white dot marks where each input line starts. Input C's line and dot are drawn
            // only when LineCount is 3.
            ConPalBg_g.FillEllipse(Brushes.White, 92 + 15 + LnXoffset, 89 + 17 + LnYoffset, 8, 8);
            ConPalBg_g.DrawLine(InBLinePen, 97 + 15 + LnXoffset, 128 + 17 + LnYoffset, 263 + LnXoffset, 128 + 17 + LnYoffset);
            ConPalBg_g.FillEllipse(Brushes.White, 92 + 15 + LnXoffset, 124 + 17 + LnYoffset, 8, 8);
            if (LineCount == 3)
            {
                ConPalBg_g.DrawLine(InCLinePen, 97 + 15 + LnXoffset, 164 + 17 + LnYoffset, 263 + LnXoffset, 164 + 17 + LnYoffset);
                ConPalBg_g.FillEllipse(Brushes.White, 92 + 15 + LnXoffset, 160 + 17 + LnYoffset, 8, 8);
            }
            // Four rows are always walked. Input buttons are drawn only for rows below LineCount,
            // while the four upper output rows (channels 4 to 7) are always drawn. Rows 0 and 1
            // also draw the fifth and sixth outputs lower down when OutCount is 6.
            for (int Ii = 0; Ii < 4; Ii++)
            {
                if (Ii < LineCount)
                {
                    //输入通道
                    //输入通道 延时器按钮
                    ConPalBg_g.DrawImage(pMainForm.Img_Delay_BT, -17 + 150 + LnXoffset, 99 + LnYoffset + Ii * 36, 28, 22);
                    // Each image button is 28 by 22, drawn one pixel inside a 29 by 23 frame. The
                    // frame's top-left corner is the offset the mouse handlers subtract before
                    // testing FunSetRs; for input delay that is (132, 115 + 36·Ii).
                    ConPalBg_g.DrawRectangle(Pens.Black, -17 + 149 + LnXoffset, 98 +LnYoffset+ Ii * 36, 29, 23);
                    //输入通道 增益按钮
                    ConPalBg_g.DrawImage(pMainForm.Img_Gain_BT, -17 + 150 + 45 + LnXoffset, 99 + LnYoffset + Ii * 36, 28, 22);
                    ConPalBg_g.DrawRectangle(Pens.Black, -17 + 149 + 45 + LnXoffset, 98 + LnYoffset + Ii * 36, 29, 23);
                    //显示EQ按钮&BYPASS
                    ConPalBg_g.DrawImage(pMainForm.Img_PEQ9_BT, -17 + 150 + 94 + LnXoffset, 99 + LnYoffset + Ii * 36, 28, 22);
                    ConPalBg_g.DrawRectangle(Pens.Black, -17 + 149 + 94 + LnXoffset, 98 + LnYoffset + Ii * 36, 29, 23);
                    //
                    if (pMainForm.EQFiltrEn[Ii] == 0) ConPalBg_g.DrawImage(pMainForm.Img_Bypass, -17 + 149 + 94 + LnXoffset, 98 + LnYoffset + 24 + Ii * 36, 14, 11);
                }
                //输出通道
                //线路
                ConPalBg_g.DrawLine(OutLinePen, 340 + 36 + LnXoffset, 36 + LnYoffset + Ii * 36, 622 + LnXoffset, 36 + LnYoffset + Ii * 36);
                // Each output row gets a black line from x = 376 to 622 ending in a white dot at x
                // = 620, the same column as that output's LED.
                ConPalBg_g.FillEllipse(Brushes.White, 620 + LnXoffset, 32 + LnYoffset + Ii * 36, 8, 8);                

                //输出通道 hpflpf按钮
                ConPalBg_g.DrawImage(pMainForm.Img_hpflpf_BT, 340 + 43 + LnXoffset, 25 + LnYoffset + Ii * 36, 28, 22);
                ConPalBg_g.DrawRectangle(Pens.Black, 340 + 42 + LnXoffset, 24 + LnYoffset + Ii * 36, 29, 23);
                //输出通道 PEQ按钮    
                ConPalBg_g.DrawImage(pMainForm.Img_PEQ8_BT, 340 + 93 + LnXoffset, 25 + LnYoffset + Ii * 36, 28, 22);
                ConPalBg_g.DrawRectangle(Pens.Black, 340 + 92 + LnXoffset, 24 + LnYoffset + Ii * 36, 29, 23);
                //输出通道 延时器按钮    
                ConPalBg_g.DrawImage(pMainForm.Img_Delay_BT, 340 + 140 + LnXoffset, 25 + LnYoffset + Ii * 36, 28, 22);
                ConPalBg_g.DrawRectangle(Pens.Black, 340 + 139 + LnXoffset, 24 + LnYoffset + Ii * 36, 29, 23);
                //输出通道 增益按钮    
                ConPalBg_g.DrawImage(pMainForm.Img_Gain_BT, 340 + 186 + LnXoffset, 25 + LnYoffset + Ii * 36, 28, 22);
                ConPalBg_g.DrawRectangle(Pens.Black, 340 + 185 + LnXoffset, 24 + LnYoffset + Ii * 36, 29, 23);
                //输出通道 Limiter按钮    
                ConPalBg_g.DrawImage(pMainForm.Img_Limiter_BT, 340 + 235 + LnXoffset, 25 + LnYoffset + Ii * 36, 28, 22);
                ConPalBg_g.DrawRectangle(Pens.Black, 340 + 234 + LnXoffset, 24 + LnYoffset + Ii * 36, 29, 23);

                //显示BYPASS
                if (pMainForm.EQFiltrEn[Ii + 4] == 0) ConPalBg_g.DrawImage(pMainForm.Img_Bypass, 340 + 92 + LnXoffset, 48 + LnYoffset + Ii * 36, 14, 11);
                // A Bypass mark is drawn under the PEQ button when EQFiltrEn for channel Ii + 4 is
                // 0. One is drawn under the Limiter button when Limstatus for output Ii is 0.
                // EQFiltrEn is indexed by channel number and Limstatus by output index, as in the
                // copy and paste handlers.
                if (pMainForm.Limstatus[Ii] == 0) ConPalBg_g.DrawImage(pMainForm.Img_Bypass, 340 + 234 + LnXoffset, 48 + LnYoffset + Ii * 36, 14, 11);

                // The fifth and sixth outputs form a lower group starting at y = 175 + 17. Rows 0
                // and 1 here are channels 8 and 9, and their bypass marks read EQFiltrEn[Ii + 8]
                // and Limstatus[Ii + 4].
                if ((Ii < 2) && (OutCount == 6))
                {//6路输出
                    //连接线
                    ConPalBg_g.DrawLine(OutLinePen, 340 + 36 + LnXoffset, 185 + LnYoffset + Ii * 36, 622 + LnXoffset, 185 + LnYoffset + Ii * 36);
                    ConPalBg_g.FillEllipse(Brushes.White, 620 + LnXoffset, 181 + LnYoffset + Ii * 36, 8, 8);

                    //输出通道 hpflpf按钮
                    ConPalBg_g.DrawImage(pMainForm.Img_hpflpf_BT, 340 + 43 + LnXoffset, 176 + LnYoffset + Ii * 36, 28, 22);
                    ConPalBg_g.DrawRectangle(Pens.Black, 340 + 42 + LnXoffset, 175 + LnYoffset + Ii * 36, 29, 23);
                    //输出通道 PEQ按钮    
                    ConPalBg_g.DrawImage(pMainForm.Img_PEQ8_BT, 340 + 93 + LnXoffset, 176 + LnYoffset + Ii * 36, 28, 22);
                    ConPalBg_g.DrawRectangle(Pens.Black, 340 + 92 + LnXoffset, 175 + LnYoffset + Ii * 36, 29, 23);
                    //输出通道 延时器按钮    
                    ConPalBg_g.DrawImage(pMainForm.Img_Delay_BT, 340 + 140 + LnXoffset, 176 + LnYoffset + Ii * 36, 28, 22);
                    ConPalBg_g.DrawRectangle(Pens.Black, 340 + 139 + LnXoffset, 175 + LnYoffset + Ii * 36, 29, 23);
                    //输出通道 增益按钮    
                    ConPalBg_g.DrawImage(pMainForm.Img_Gain_BT, 340 + 186 + LnXoffset, 176 + LnYoffset + Ii * 36, 28, 22);
                    ConPalBg_g.DrawRectangle(Pens.Black, 340 + 185 + LnXoffset, 175 + LnYoffset + Ii * 36, 29, 23);

                    //显示BYPASS
                    if (pMainForm.EQFiltrEn[Ii + 8] == 0) ConPalBg_g.DrawImage(pMainForm.Img_Bypass, 340 + 92 + LnXoffset, 199 + LnYoffset + Ii * 36, 14, 11);
                    if (pMainForm.Limstatus[Ii + 4] == 0) ConPalBg_g.DrawImage(pMainForm.Img_Bypass, 340 + 234 + LnXoffset, 199 + LnYoffset + Ii * 36, 14, 11);

                    //输出通道 Limiter按钮    
                    ConPalBg_g.DrawImage(pMainForm.Img_Limiter_BT, 340 + 235 + LnXoffset, 176 + LnYoffset + Ii * 36, 28, 22);
                    ConPalBg_g.DrawRectangle(Pens.Black, 340 + 234 + LnXoffset, 175 + LnYoffset + Ii * 36, 29, 23);
                }
            }
            ConPalBg_g.Dispose();
            // The finished bitmap is drawn straight onto the picture box for an immediate update
            // and is also set as its Image, so later repaints show the same content.
            ConPalBg_g = CP_pictureBox.CreateGraphics();
            ConPalBg_g.DrawImage(ConPalBg, 0, 0,
                ConPalBg.Width,ConPalBg.Height);
            ConPalBg_g.Dispose();
            CP_pictureBox.Image = ConPalBg;
        }
        
        /// <summary>
        /// 更新连接面板调音界面
        /// </summary>
        public void UpdateBpUI() {
            // Repaints only the function-button background. Unlike UpdateUI, it neither reapplies
            // RetInit nor reloads or redraws the routing matrix.
            GetConPalBg();
        }
        /// <summary>
        /// 更新所有UI
        /// </summary>
        public void UpdateUI() {
            // Full refresh in dependency order: RetInit first so visibility matches the counts,
            // then the background. MixerData is then reloaded from pMainForm.RotMixerData before
            // MixerDraw paints it.
            RetInit();
            GetConPalBg();
            //更新混音矩阵
            LoadSourMixeData();
            Graphics g = Graphics.FromImage(MixerImage);
            MixerDraw(g);
            g.Dispose();
            pb_ShowRot.Image = MixerImage;
        }
        /// <summary>
        /// 更新混音矩阵
        /// </summary>
        public void UpdatrRotUI() {
            // Reloads and redraws only the routing matrix from pMainForm.RotMixerData. Node
            // colours and line highlights stay as they were.
            LoadSourMixeData();
            Graphics g = Graphics.FromImage(MixerImage);
            MixerDraw(g);
            g.Dispose();
            pb_ShowRot.Image = MixerImage;
        }

        #endregion

        #region 路由矩阵、电平表

        /// <summary>
        /// 记载原始混音配置
        /// </summary>
        private void LoadSourMixeData() {
            // Copies bit Jj of each output byte into MixerData[Jj, Ii] for the first OutCount
            // outputs and LineCount inputs. With LineCount 2 and RotMixerData[0] = 0x03,
            // MixerData[0,0] and MixerData[1,0] become true. Bits at or above LineCount are
            // ignored, and grid cells outside the counts keep their previous values.
            for (int Ii = 0; Ii < OutCount; Ii++)
                for (int Jj = 0; Jj < LineCount; Jj++)
                    if (((pMainForm.RotMixerData[Ii] >> Jj) & 1) == 1) MixerData[Jj, Ii] = true;
                    else MixerData[Jj, Ii] = false;
        }
        

        /// <summary>
        /// 刷新混音矩阵图片资源
        /// </summary>       
        private void MixerDraw(Graphics MixerDrawg) {
            // Paints the whole matrix into the given Graphics. It clears to Beige and draws one
            // line per routed cell, from the input anchor (12, MixerDrwLineInpY) to the output
            // anchor (102, MixerDrwLineOpY). The node squares are then filled and outlined on top,
            // so each line ends at a node border.
            MixerDrawg.SmoothingMode = SmoothingMode.AntiAlias;
            MixerDrawg.Clear(Color.Beige);
            // The loops are bounded by LineCount and OutCount, so only routes between nodes that
            // are drawn get a line.
            for (int Ii = 0; Ii < LineCount; Ii++)
            {
                for (int Jj = 0; Jj < OutCount; Jj++)
                {
                    // Unselected routes use a 1-pixel line in the input's colour: dark red, green,
                    // blue or black for inputs 0 to 3. Lines highlighted in MixerLineS use a
                    // 2-pixel DarkOrange line. Input B to Out3, for example, runs from (12, 125)
                    // to (102, 87).
                    if (MixerData[Ii, Jj])
                    {                        
                        if (Ii==0)
                        {//IN1
                            if (MixerLineS[Ii, Jj] == false)
                                MixerDrawg.DrawLine(new Pen(Color.FromArgb(178, 34, 34)), (float)MixerDrwLineInpX, (float)MixerDrwLineInpY[Ii], (float)MixerDrwLineOpX, (float)MixerDrwLineOpY[Jj]);
                            else
                                MixerDrawg.DrawLine(new Pen(Color.DarkOrange, 2), (float)MixerDrwLineInpX, (float)MixerDrwLineInpY[Ii], (float)MixerDrwLineOpX, (float)MixerDrwLineOpY[Jj]);

                        }
                        if (Ii == 1)
                        {//IN2
                            if (MixerLineS[Ii, Jj] == false)
                                MixerDrawg.DrawLine(new Pen(Color.FromArgb(0,128,0)), (float)MixerDrwLineInpX, (float)MixerDrwLineInpY[Ii], (float)MixerDrwLineOpX, (float)MixerDrwLineOpY[Jj]);
                            else
                                MixerDrawg.DrawLine(new Pen(Color.DarkOrange, 2), (float)MixerDrwLineInpX, (float)MixerDrwLineInpY[Ii], (float)MixerDrwLineOpX, (float)MixerDrwLineOpY[Jj]);
                        }
                        if (Ii == 2)
                        {//IN3
                            if (MixerLineS[Ii, Jj] == false)
                                MixerDrawg.DrawLine(new Pen(Color.FromArgb(0,0,255)), (float)MixerDrwLineInpX, (float)MixerDrwLineInpY[Ii], (float)MixerDrwLineOpX, (float)MixerDrwLineOpY[Jj]);
                            else
                                MixerDrawg.DrawLine(new Pen(Color.DarkOrange, 2), (float)MixerDrwLineInpX, (float)MixerDrwLineInpY[Ii], (float)MixerDrwLineOpX, (float)MixerDrwLineOpY[Jj]);
                        }
                        if (Ii == 3)
                        {//IN4
                            if (MixerLineS[Ii, Jj] == false)
                                MixerDrawg.DrawLine(new Pen(Color.FromArgb(0, 0, 0)), (float)MixerDrwLineInpX, (float)MixerDrwLineInpY[Ii], (float)MixerDrwLineOpX, (float)MixerDrwLineOpY[Jj]);
                            else
                                MixerDrawg.DrawLine(new Pen(Color.DarkOrange, 2), (float)MixerDrwLineInpX, (float)MixerDrwLineInpY[Ii], (float)MixerDrwLineOpX, (float)MixerDrwLineOpY[Jj]);

                        }
                    }
                }
            }
            //InA
            MixerDrawg.FillRectangle(br_RotNote[MixerPointS[0]], RotAPoit);
            //InB
            MixerDrawg.FillRectangle(br_RotNote[MixerPointS[1]], RotBPoit);
            //Out1
            MixerDrawg.FillRectangle(br_RotNote[MixerPointS[4]], Rot1Poit);
            //Out2
            MixerDrawg.FillRectangle(br_RotNote[MixerPointS[5]], Rot2Poit);
            //Out3
            MixerDrawg.FillRectangle(br_RotNote[MixerPointS[6]], Rot3Poit);
            //Out4
            MixerDrawg.FillRectangle(br_RotNote[MixerPointS[7]], Rot4Poit);
            MixerDrawg.DrawRectangle(Pens.Black, RotAPoit);
            MixerDrawg.DrawRectangle(Pens.Black, RotBPoit);
            MixerDrawg.DrawRectangle(Pens.Black, Rot1Poit);
            MixerDrawg.DrawRectangle(Pens.Black, Rot2Poit);
            MixerDrawg.DrawRectangle(Pens.Black, Rot3Poit);
            MixerDrawg.DrawRectangle(Pens.Black, Rot4Poit);
            // Node fills come from br_RotNote indexed by MixerPointS: 0 gray, 1 orange, 2 white.
            // Inputs A and B and outputs 1 to 4 are always drawn. Input C appears only with
            // LineCount 3, and outputs 5 and 6 only with OutCount 6.
            if (LineCount == 3)
            {
                MixerDrawg.FillRectangle(br_RotNote[MixerPointS[2]], RotCPoit);
                MixerDrawg.DrawRectangle(Pens.Black, RotCPoit);
            }
            if (OutCount == 6)
            {
                MixerDrawg.FillRectangle(br_RotNote[MixerPointS[8]], Rot5Poit);
                MixerDrawg.FillRectangle(br_RotNote[MixerPointS[9]], Rot6Poit);
                //
                MixerDrawg.DrawRectangle(Pens.Black, Rot5Poit);
                MixerDrawg.DrawRectangle(Pens.Black, Rot6Poit);
            }
        }
        #endregion

        /// <summary>
        /// Toggles the mute flag of the channel named by the Tag and sends the mute state with
        /// UpdateDeviceMuted(250). A value of 1 becomes 0, and any other value becomes 1. For a
        /// mouse click, Muted_BT_MouseUp runs after this handler and repaints the button in its new
        /// colour.
        /// </summary>
        private void Muted_BT_Click(object sender, EventArgs e) {
            int lnConidx = Convert.ToInt32((sender as Button).Tag.ToString().Substring(0, 2));
            // Tags outside 0 to 11 are ignored, the same bound the paint and hover handlers use.
            if ((lnConidx >= 0) && (lnConidx < 12))
            {
                if (pMainForm.ChMuteFlag[lnConidx] == 1) pMainForm.ChMuteFlag[lnConidx] = 0;
                else pMainForm.ChMuteFlag[lnConidx] = 1;
                pMainForm.UpdateDeviceMuted(250);
            }
        }

        /// <summary>
        /// Marks the hovered button's channel so Muted_BT_Paint chooses the hover colours;
        /// Muted_BT_MouseLeave clears the mark. Tags outside 0 to 11 are ignored, matching the size
        /// of MoustInBTFg.
        /// </summary>
        private void Muted_BT_MouseEnter(object sender, EventArgs e) {
            int mm = Convert.ToInt32((sender as Button).Tag.ToString().Substring(0, 2));
            if ((mm>=0) && (mm<12))
            {
                MoustInBTFg[mm] = true;
            }
        }

        private void Muted_BT_MouseLeave(object sender, EventArgs e) {
            int mm = Convert.ToInt32((sender as Button).Tag.ToString().Substring(0, 2));
            if ((mm >= 0) && (mm < 12))
            {
                MoustInBTFg[mm] = false;
            }
        }

        /// <summary>
        /// Repaints the button after a mouse release so Muted_BT_Paint shows the state
        /// Muted_BT_Click has just toggled.
        /// </summary>
        private void Muted_BT_MouseUp(object sender, MouseEventArgs e) {            
            (sender as Button).Refresh();
        }

    }
}
