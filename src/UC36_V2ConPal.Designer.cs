using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DSP_Software {
    public partial class UC36_V2ConPal : UserControl {

    }
    partial class UC36_V2ConPal {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing ) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.RotMrMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.Clear_Matrix = new System.Windows.Forms.ToolStripMenuItem();
            this.Route_All = new System.Windows.Forms.ToolStripMenuItem();
            this.Route_etc = new System.Windows.Forms.ToolStripMenuItem();
            this.InpChMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.copyInputChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteInputChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OutpChMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.copyOutputChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteOutputChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RotMrNSMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.Delete_Route = new System.Windows.Forms.ToolStripMenuItem();
            this.LineClear_Matrix = new System.Windows.Forms.ToolStripMenuItem();
            this.pb_ShowRot = new System.Windows.Forms.PictureBox();
            this.Out6ChMenu = new System.Windows.Forms.Button();
            this.Meters_PB = new System.Windows.Forms.PictureBox();
            this.Out5ChMenu = new System.Windows.Forms.Button();
            this.Out4ChMenu = new System.Windows.Forms.Button();
            this.Out3ChMenu = new System.Windows.Forms.Button();
            this.Out2ChMenu = new System.Windows.Forms.Button();
            this.Out1ChMenu = new System.Windows.Forms.Button();
            this.Out6Muted_BT = new System.Windows.Forms.Button();
            this.Out5Muted_BT = new System.Windows.Forms.Button();
            this.Out4Muted_BT = new System.Windows.Forms.Button();
            this.Out3Muted_BT = new System.Windows.Forms.Button();
            this.Out2Muted_BT = new System.Windows.Forms.Button();
            this.Out1Muted_BT = new System.Windows.Forms.Button();
            this.InCMuted_BT = new System.Windows.Forms.Button();
            this.InBMuted_BT = new System.Windows.Forms.Button();
            this.InAMuted_BT = new System.Windows.Forms.Button();
            this.InCChMenu = new System.Windows.Forms.Button();
            this.InBChMenu = new System.Windows.Forms.Button();
            this.InAChMenu = new System.Windows.Forms.Button();
            this.Main_tabControl = new System.Windows.Forms.TabControl();
            this.ContorlSurface_tabPage = new System.Windows.Forms.TabPage();
            this.CP_pictureBox = new System.Windows.Forms.PictureBox();
            this.Meters_tabPage = new System.Windows.Forms.TabPage();
            this.Out6_CP_SingLED = new DSP_Software.uc_SingLED();
            this.Out5_CP_SingLED = new DSP_Software.uc_SingLED();
            this.Out4_CP_SingLED = new DSP_Software.uc_SingLED();
            this.Out3_CP_SingLED = new DSP_Software.uc_SingLED();
            this.Out2_CP_SingLED = new DSP_Software.uc_SingLED();
            this.Out1_CP_SingLED = new DSP_Software.uc_SingLED();
            this.InC_CP_SingLED = new DSP_Software.uc_SingLED();
            this.InB_CP_SingLED = new DSP_Software.uc_SingLED();
            this.InA_CP_SingLED = new DSP_Software.uc_SingLED();
            this.RotMrMenu.SuspendLayout();
            this.InpChMenu.SuspendLayout();
            this.OutpChMenu.SuspendLayout();
            this.RotMrNSMenu.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.pb_ShowRot ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.Meters_PB ) ).BeginInit();
            this.Main_tabControl.SuspendLayout();
            this.ContorlSurface_tabPage.SuspendLayout();
            this.ContorlSurface_tabPage.BackColor = Color.DarkOliveGreen;
            this.Main_tabControl.BackColor = Color.DarkOliveGreen;
            ( (System.ComponentModel.ISupportInitialize)( this.CP_pictureBox ) ).BeginInit();
            this.Meters_tabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // RotMrMenu
            // 
            this.RotMrMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Clear_Matrix,
            this.Route_All,
            this.Route_etc} );
            this.RotMrMenu.Name = "RotMrMenu";
            this.RotMrMenu.Size = new System.Drawing.Size( 176, 70 );
            // 
            // Clear_Matrix
            // 
            this.Clear_Matrix.Name = "Clear_Matrix";
            this.Clear_Matrix.Size = new System.Drawing.Size( 175, 22 );
            this.Clear_Matrix.Text = "Clear Matrix";
            this.Clear_Matrix.Click += new System.EventHandler( this.Clear_Matrix_Click );
            // 
            // Route_All
            // 
            this.Route_All.Name = "Route_All";
            this.Route_All.Size = new System.Drawing.Size( 175, 22 );
            this.Route_All.Text = "Route All";
            this.Route_All.Click += new System.EventHandler( this.Route_All_Click );
            // 
            // Route_etc
            // 
            this.Route_etc.Name = "Route_etc";
            this.Route_etc.Size = new System.Drawing.Size( 175, 22 );
            this.Route_etc.Text = "Route 1-1,2-2,etc";
            this.Route_etc.Click += new System.EventHandler( this.Route_etc_Click );
            // 
            // InpChMenu
            // 
            this.InpChMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.copyInputChannelToolStripMenuItem,
            this.pasteInputChannelToolStripMenuItem} );
            this.InpChMenu.Name = "InpChMenu";
            this.InpChMenu.Size = new System.Drawing.Size( 192, 48 );
            // 
            // copyInputChannelToolStripMenuItem
            // 
            this.copyInputChannelToolStripMenuItem.Name = "copyInputChannelToolStripMenuItem";
            this.copyInputChannelToolStripMenuItem.Size = new System.Drawing.Size( 191, 22 );
            this.copyInputChannelToolStripMenuItem.Text = "Copy Input Channel";
            this.copyInputChannelToolStripMenuItem.Click += new System.EventHandler( this.copyInputChannelToolStripMenuItem_Click );
            // 
            // pasteInputChannelToolStripMenuItem
            // 
            this.pasteInputChannelToolStripMenuItem.Name = "pasteInputChannelToolStripMenuItem";
            this.pasteInputChannelToolStripMenuItem.Size = new System.Drawing.Size( 191, 22 );
            this.pasteInputChannelToolStripMenuItem.Text = "Paste Input Channel";
            this.pasteInputChannelToolStripMenuItem.Visible = false;
            this.pasteInputChannelToolStripMenuItem.Click += new System.EventHandler( this.pasteInputChannelToolStripMenuItem_Click );
            // 
            // OutpChMenu
            // 
            this.OutpChMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.copyOutputChannelToolStripMenuItem,
            this.pasteOutputChannelToolStripMenuItem} );
            this.OutpChMenu.Name = "OutpChMenu";
            this.OutpChMenu.Size = new System.Drawing.Size( 202, 48 );
            // 
            // copyOutputChannelToolStripMenuItem
            // 
            this.copyOutputChannelToolStripMenuItem.Name = "copyOutputChannelToolStripMenuItem";
            this.copyOutputChannelToolStripMenuItem.Size = new System.Drawing.Size( 201, 22 );
            this.copyOutputChannelToolStripMenuItem.Text = "Copy Output Channel";
            this.copyOutputChannelToolStripMenuItem.Click += new System.EventHandler( this.copyOutputChannelToolStripMenuItem_Click );
            // 
            // pasteOutputChannelToolStripMenuItem
            // 
            this.pasteOutputChannelToolStripMenuItem.Name = "pasteOutputChannelToolStripMenuItem";
            this.pasteOutputChannelToolStripMenuItem.Size = new System.Drawing.Size( 201, 22 );
            this.pasteOutputChannelToolStripMenuItem.Text = "Paste Output Channel";
            this.pasteOutputChannelToolStripMenuItem.Visible = false;
            this.pasteOutputChannelToolStripMenuItem.Click += new System.EventHandler( this.pasteOutputChannelToolStripMenuItem_Click );
            // 
            // RotMrNSMenu
            // 
            this.RotMrNSMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Delete_Route,
            this.LineClear_Matrix} );
            this.RotMrNSMenu.Name = "RotMrNSMenu";
            this.RotMrNSMenu.Size = new System.Drawing.Size( 152, 48 );
            // 
            // Delete_Route
            // 
            this.Delete_Route.Name = "Delete_Route";
            this.Delete_Route.Size = new System.Drawing.Size( 151, 22 );
            this.Delete_Route.Text = "Delete Route";
            this.Delete_Route.Click += new System.EventHandler( this.Delete_Route_Click );
            // 
            // LineClear_Matrix
            // 
            this.LineClear_Matrix.Name = "LineClear_Matrix";
            this.LineClear_Matrix.Size = new System.Drawing.Size( 151, 22 );
            this.LineClear_Matrix.Text = "Clear Matrix";
            this.LineClear_Matrix.Click += new System.EventHandler( this.Clear_Matrix_Click );
            // 
            // pb_ShowRot
            // 
            this.pb_ShowRot.Location = new System.Drawing.Point( 262, 38 );
            this.pb_ShowRot.Name = "pb_ShowRot";
            this.pb_ShowRot.Size = new System.Drawing.Size( 114, 290 );
            this.pb_ShowRot.TabIndex = 107;
            this.pb_ShowRot.TabStop = false;
            this.pb_ShowRot.MouseDown += new System.Windows.Forms.MouseEventHandler( this.pb_ShowRot_MouseDown );
            this.pb_ShowRot.MouseMove += new System.Windows.Forms.MouseEventHandler( this.pb_ShowRot_MouseMove );
            this.pb_ShowRot.MouseUp += new System.Windows.Forms.MouseEventHandler( this.pb_ShowRot_MouseUp );
            // 
            // Out6ChMenu
            // 
            this.Out6ChMenu.Location = new System.Drawing.Point( 683, 232 );
            this.Out6ChMenu.Name = "Out6ChMenu";
            this.Out6ChMenu.Size = new System.Drawing.Size( 25, 18 );
            this.Out6ChMenu.TabIndex = 103;
            this.Out6ChMenu.Tag = "09";
            this.Out6ChMenu.Text = "6";
            this.Out6ChMenu.UseVisualStyleBackColor = true;
            this.Out6ChMenu.Click += new System.EventHandler( this.ChMenu_Click );
            // 
            // Meters_PB
            // 
            this.Meters_PB.BackColor = Color.Transparent;
            this.Meters_PB.Image = ResourceData.led_424;
            this.Meters_PB.Location = new System.Drawing.Point( 0, 0 );
            this.Meters_PB.Name = "Meters_PB";
            this.Meters_PB.Size = new System.Drawing.Size( 699, 146 );
            this.Meters_PB.TabIndex = 108;
            this.Meters_PB.TabStop = false;
            // 
            // Out5ChMenu
            // 
            this.Out5ChMenu.Location = new System.Drawing.Point( 683, 196 );
            this.Out5ChMenu.Name = "Out5ChMenu";
            this.Out5ChMenu.Size = new System.Drawing.Size( 25, 18 );
            this.Out5ChMenu.TabIndex = 101;
            this.Out5ChMenu.Tag = "08";
            this.Out5ChMenu.Text = "5";
            this.Out5ChMenu.UseVisualStyleBackColor = true;
            this.Out5ChMenu.Click += new System.EventHandler( this.ChMenu_Click );
            // 
            // Out4ChMenu
            // 
            this.Out4ChMenu.Location = new System.Drawing.Point( 683, 153 );
            this.Out4ChMenu.Name = "Out4ChMenu";
            this.Out4ChMenu.Size = new System.Drawing.Size( 25, 18 );
            this.Out4ChMenu.TabIndex = 99;
            this.Out4ChMenu.Tag = "07";
            this.Out4ChMenu.Text = "4";
            this.Out4ChMenu.UseVisualStyleBackColor = true;
            this.Out4ChMenu.Click += new System.EventHandler( this.ChMenu_Click );
            // 
            // Out3ChMenu
            // 
            this.Out3ChMenu.Location = new System.Drawing.Point( 684, 117 );
            this.Out3ChMenu.Name = "Out3ChMenu";
            this.Out3ChMenu.Size = new System.Drawing.Size( 25, 18 );
            this.Out3ChMenu.TabIndex = 106;
            this.Out3ChMenu.Tag = "06";
            this.Out3ChMenu.Text = "3";
            this.Out3ChMenu.UseVisualStyleBackColor = true;
            this.Out3ChMenu.Click += new System.EventHandler( this.ChMenu_Click );
            // 
            // Out2ChMenu
            // 
            this.Out2ChMenu.Location = new System.Drawing.Point( 684, 81 );
            this.Out2ChMenu.Name = "Out2ChMenu";
            this.Out2ChMenu.Size = new System.Drawing.Size( 25, 18 );
            this.Out2ChMenu.TabIndex = 104;
            this.Out2ChMenu.Tag = "05";
            this.Out2ChMenu.Text = "2";
            this.Out2ChMenu.UseVisualStyleBackColor = true;
            this.Out2ChMenu.Click += new System.EventHandler( this.ChMenu_Click );
            // 
            // Out1ChMenu
            // 
            this.Out1ChMenu.Location = new System.Drawing.Point( 684, 45 );
            this.Out1ChMenu.Name = "Out1ChMenu";
            this.Out1ChMenu.Size = new System.Drawing.Size( 25, 18 );
            this.Out1ChMenu.TabIndex = 105;
            this.Out1ChMenu.Tag = "04";
            this.Out1ChMenu.Text = "1";
            this.Out1ChMenu.UseVisualStyleBackColor = true;
            this.Out1ChMenu.Click += new System.EventHandler( this.ChMenu_Click );
            // 
            // Out6Muted_BT
            // 
            this.Out6Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out6Muted_BT.Location = new System.Drawing.Point( 637, 232 );
            this.Out6Muted_BT.Name = "Out6Muted_BT";
            this.Out6Muted_BT.Size = new System.Drawing.Size( 40, 18 );
            this.Out6Muted_BT.TabIndex = 95;
            this.Out6Muted_BT.Tag = "09";
            this.Out6Muted_BT.Text = "Mute";
            this.Out6Muted_BT.UseVisualStyleBackColor = true;
            this.Out6Muted_BT.Click += new System.EventHandler( this.Muted_BT_Click );
            this.Out6Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler( this.Muted_BT_Paint );
            this.Out6Muted_BT.MouseEnter += new System.EventHandler( this.Muted_BT_MouseEnter );
            this.Out6Muted_BT.MouseLeave += new System.EventHandler( this.Muted_BT_MouseLeave );
            this.Out6Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler( this.Muted_BT_MouseUp );
            // 
            // Out5Muted_BT
            // 
            this.Out5Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out5Muted_BT.Location = new System.Drawing.Point( 637, 196 );
            this.Out5Muted_BT.Name = "Out5Muted_BT";
            this.Out5Muted_BT.Size = new System.Drawing.Size( 40, 18 );
            this.Out5Muted_BT.TabIndex = 97;
            this.Out5Muted_BT.Tag = "08";
            this.Out5Muted_BT.Text = "Mute";
            this.Out5Muted_BT.UseVisualStyleBackColor = true;
            this.Out5Muted_BT.Click += new System.EventHandler( this.Muted_BT_Click );
            this.Out5Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler( this.Muted_BT_Paint );
            this.Out5Muted_BT.MouseEnter += new System.EventHandler( this.Muted_BT_MouseEnter );
            this.Out5Muted_BT.MouseLeave += new System.EventHandler( this.Muted_BT_MouseLeave );
            this.Out5Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler( this.Muted_BT_MouseUp );
            // 
            // Out4Muted_BT
            // 
            this.Out4Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out4Muted_BT.Location = new System.Drawing.Point( 637, 153 );
            this.Out4Muted_BT.Name = "Out4Muted_BT";
            this.Out4Muted_BT.Size = new System.Drawing.Size( 40, 18 );
            this.Out4Muted_BT.TabIndex = 92;
            this.Out4Muted_BT.Tag = "07";
            this.Out4Muted_BT.Text = "Mute";
            this.Out4Muted_BT.UseVisualStyleBackColor = true;
            this.Out4Muted_BT.Click += new System.EventHandler( this.Muted_BT_Click );
            this.Out4Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler( this.Muted_BT_Paint );
            this.Out4Muted_BT.MouseEnter += new System.EventHandler( this.Muted_BT_MouseEnter );
            this.Out4Muted_BT.MouseLeave += new System.EventHandler( this.Muted_BT_MouseLeave );
            this.Out4Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler( this.Muted_BT_MouseUp );
            // 
            // Out3Muted_BT
            // 
            this.Out3Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out3Muted_BT.Location = new System.Drawing.Point( 637, 117 );
            this.Out3Muted_BT.Name = "Out3Muted_BT";
            this.Out3Muted_BT.Size = new System.Drawing.Size( 40, 18 );
            this.Out3Muted_BT.TabIndex = 91;
            this.Out3Muted_BT.Tag = "06";
            this.Out3Muted_BT.Text = "Mute";
            this.Out3Muted_BT.UseVisualStyleBackColor = true;
            this.Out3Muted_BT.Click += new System.EventHandler( this.Muted_BT_Click );
            this.Out3Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler( this.Muted_BT_Paint );
            this.Out3Muted_BT.MouseEnter += new System.EventHandler( this.Muted_BT_MouseEnter );
            this.Out3Muted_BT.MouseLeave += new System.EventHandler( this.Muted_BT_MouseLeave );
            this.Out3Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler( this.Muted_BT_MouseUp );
            // 
            // Out2Muted_BT
            // 
            this.Out2Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out2Muted_BT.Location = new System.Drawing.Point( 637, 81 );
            this.Out2Muted_BT.Name = "Out2Muted_BT";
            this.Out2Muted_BT.Size = new System.Drawing.Size( 40, 18 );
            this.Out2Muted_BT.TabIndex = 94;
            this.Out2Muted_BT.Tag = "05";
            this.Out2Muted_BT.Text = "Mute";
            this.Out2Muted_BT.UseVisualStyleBackColor = true;
            this.Out2Muted_BT.Click += new System.EventHandler( this.Muted_BT_Click );
            this.Out2Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler( this.Muted_BT_Paint );
            this.Out2Muted_BT.MouseEnter += new System.EventHandler( this.Muted_BT_MouseEnter );
            this.Out2Muted_BT.MouseLeave += new System.EventHandler( this.Muted_BT_MouseLeave );
            this.Out2Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler( this.Muted_BT_MouseUp );
            // 
            // Out1Muted_BT
            // 
            this.Out1Muted_BT.BackColor = Color.White;
            this.Out1Muted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Out1Muted_BT.Location = new System.Drawing.Point( 637, 45 );
            this.Out1Muted_BT.Name = "Out1Muted_BT";
            this.Out1Muted_BT.Size = new System.Drawing.Size( 40, 18 );
            this.Out1Muted_BT.TabIndex = 93;
            this.Out1Muted_BT.Tag = "04";
            this.Out1Muted_BT.Text = "Mute";
            this.Out1Muted_BT.UseVisualStyleBackColor = false;
            this.Out1Muted_BT.Click += new System.EventHandler( this.Muted_BT_Click );
            this.Out1Muted_BT.Paint += new System.Windows.Forms.PaintEventHandler( this.Muted_BT_Paint );
            this.Out1Muted_BT.MouseEnter += new System.EventHandler( this.Muted_BT_MouseEnter );
            this.Out1Muted_BT.MouseLeave += new System.EventHandler( this.Muted_BT_MouseLeave );
            this.Out1Muted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler( this.Muted_BT_MouseUp );
            // 
            // InCMuted_BT
            // 
            this.InCMuted_BT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.InCMuted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InCMuted_BT.Location = new System.Drawing.Point( 62, 189 );
            this.InCMuted_BT.Name = "InCMuted_BT";
            this.InCMuted_BT.Size = new System.Drawing.Size( 40, 18 );
            this.InCMuted_BT.TabIndex = 89;
            this.InCMuted_BT.Tag = "02";
            this.InCMuted_BT.Text = "Mute";
            this.InCMuted_BT.UseVisualStyleBackColor = true;
            this.InCMuted_BT.Click += new System.EventHandler( this.Muted_BT_Click );
            this.InCMuted_BT.Paint += new System.Windows.Forms.PaintEventHandler( this.Muted_BT_Paint );
            this.InCMuted_BT.MouseEnter += new System.EventHandler( this.Muted_BT_MouseEnter );
            this.InCMuted_BT.MouseLeave += new System.EventHandler( this.Muted_BT_MouseLeave );
            this.InCMuted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler( this.Muted_BT_MouseUp );
            // 
            // InBMuted_BT
            // 
            this.InBMuted_BT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.InBMuted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InBMuted_BT.Location = new System.Drawing.Point( 62, 154 );
            this.InBMuted_BT.Name = "InBMuted_BT";
            this.InBMuted_BT.Size = new System.Drawing.Size( 40, 18 );
            this.InBMuted_BT.TabIndex = 90;
            this.InBMuted_BT.Tag = "01";
            this.InBMuted_BT.Text = "Mute";
            this.InBMuted_BT.UseVisualStyleBackColor = true;
            this.InBMuted_BT.Click += new System.EventHandler( this.Muted_BT_Click );
            this.InBMuted_BT.Paint += new System.Windows.Forms.PaintEventHandler( this.Muted_BT_Paint );
            this.InBMuted_BT.MouseEnter += new System.EventHandler( this.Muted_BT_MouseEnter );
            this.InBMuted_BT.MouseLeave += new System.EventHandler( this.Muted_BT_MouseLeave );
            this.InBMuted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler( this.Muted_BT_MouseUp );
            // 
            // InAMuted_BT
            // 
            this.InAMuted_BT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InAMuted_BT.Font = new System.Drawing.Font( "宋体", 9F );
            this.InAMuted_BT.Location = new System.Drawing.Point( 62, 119 );
            this.InAMuted_BT.Name = "InAMuted_BT";
            this.InAMuted_BT.Size = new System.Drawing.Size( 40, 18 );
            this.InAMuted_BT.TabIndex = 87;
            this.InAMuted_BT.Tag = "00";
            this.InAMuted_BT.Text = "Mute";
            this.InAMuted_BT.UseVisualStyleBackColor = true;
            this.InAMuted_BT.Click += new System.EventHandler( this.Muted_BT_Click );
            this.InAMuted_BT.Paint += new System.Windows.Forms.PaintEventHandler( this.Muted_BT_Paint );
            this.InAMuted_BT.MouseEnter += new System.EventHandler( this.Muted_BT_MouseEnter );
            this.InAMuted_BT.MouseLeave += new System.EventHandler( this.Muted_BT_MouseLeave );
            this.InAMuted_BT.MouseUp += new System.Windows.Forms.MouseEventHandler( this.Muted_BT_MouseUp );
            // 
            // InCChMenu
            // 
            this.InCChMenu.Location = new System.Drawing.Point( 17, 189 );
            this.InCChMenu.Name = "InCChMenu";
            this.InCChMenu.Size = new System.Drawing.Size( 25, 18 );
            this.InCChMenu.TabIndex = 85;
            this.InCChMenu.Tag = "02";
            this.InCChMenu.Text = "C";
            this.InCChMenu.UseVisualStyleBackColor = true;
            this.InCChMenu.Click += new System.EventHandler( this.ChMenu_Click );
            // 
            // InBChMenu
            // 
            this.InBChMenu.Location = new System.Drawing.Point( 17, 154 );
            this.InBChMenu.Name = "InBChMenu";
            this.InBChMenu.Size = new System.Drawing.Size( 25, 18 );
            this.InBChMenu.TabIndex = 86;
            this.InBChMenu.Tag = "01";
            this.InBChMenu.Text = "B";
            this.InBChMenu.UseVisualStyleBackColor = true;
            this.InBChMenu.Click += new System.EventHandler( this.ChMenu_Click );
            // 
            // InAChMenu
            // 
            this.InAChMenu.Location = new System.Drawing.Point( 17, 119 );
            this.InAChMenu.Name = "InAChMenu";
            this.InAChMenu.Size = new System.Drawing.Size( 25, 18 );
            this.InAChMenu.TabIndex = 83;
            this.InAChMenu.Tag = "00";
            this.InAChMenu.Text = "A";
            this.InAChMenu.UseVisualStyleBackColor = true;
            this.InAChMenu.Click += new System.EventHandler( this.ChMenu_Click );
            // 
            // Main_tabControl
            // 
            this.Main_tabControl.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Bottom )
                        | AnchorStyles.Left )
                        | AnchorStyles.Right ) );
            this.Main_tabControl.Controls.Add( this.ContorlSurface_tabPage );
            this.Main_tabControl.Controls.Add( this.Meters_tabPage );
            this.Main_tabControl.Location = new System.Drawing.Point( 0, 0 );
            this.Main_tabControl.Name = "Main_tabControl";
            this.Main_tabControl.SelectedIndex = 0;
            this.Main_tabControl.Size = new System.Drawing.Size( 726, 500 );
            this.Main_tabControl.TabIndex = 109;
            // 
            // ContorlSurface_tabPage
            // 
            this.ContorlSurface_tabPage.Controls.Add( this.Out6_CP_SingLED );
            this.ContorlSurface_tabPage.Controls.Add( this.Out5_CP_SingLED );
            this.ContorlSurface_tabPage.Controls.Add( this.Out4_CP_SingLED );
            this.ContorlSurface_tabPage.Controls.Add( this.Out3_CP_SingLED );
            this.ContorlSurface_tabPage.Controls.Add( this.Out2_CP_SingLED );
            this.ContorlSurface_tabPage.Controls.Add( this.Out1_CP_SingLED );
            this.ContorlSurface_tabPage.Controls.Add( this.InC_CP_SingLED );
            this.ContorlSurface_tabPage.Controls.Add( this.InB_CP_SingLED );
            this.ContorlSurface_tabPage.Controls.Add( this.InA_CP_SingLED );
            this.ContorlSurface_tabPage.Controls.Add( this.pb_ShowRot );
            this.ContorlSurface_tabPage.Controls.Add( this.InAChMenu );
            this.ContorlSurface_tabPage.Controls.Add( this.InBChMenu );
            this.ContorlSurface_tabPage.Controls.Add( this.InCChMenu );
            this.ContorlSurface_tabPage.Controls.Add( this.InAMuted_BT );
            this.ContorlSurface_tabPage.Controls.Add( this.InBMuted_BT );
            this.ContorlSurface_tabPage.Controls.Add( this.Out6ChMenu );
            this.ContorlSurface_tabPage.Controls.Add( this.InCMuted_BT );
            this.ContorlSurface_tabPage.Controls.Add( this.Out5ChMenu );
            this.ContorlSurface_tabPage.Controls.Add( this.Out1Muted_BT );
            this.ContorlSurface_tabPage.Controls.Add( this.Out4ChMenu );
            this.ContorlSurface_tabPage.Controls.Add( this.Out2Muted_BT );
            this.ContorlSurface_tabPage.Controls.Add( this.Out3ChMenu );
            this.ContorlSurface_tabPage.Controls.Add( this.Out3Muted_BT );
            this.ContorlSurface_tabPage.Controls.Add( this.Out2ChMenu );
            this.ContorlSurface_tabPage.Controls.Add( this.Out4Muted_BT );
            this.ContorlSurface_tabPage.Controls.Add( this.Out1ChMenu );
            if (OutCount == 6)
            {
                this.ContorlSurface_tabPage.Controls.Add(this.Out5Muted_BT);
                this.ContorlSurface_tabPage.Controls.Add(this.Out6Muted_BT);
            }
            this.ContorlSurface_tabPage.Controls.Add( this.CP_pictureBox );
            this.ContorlSurface_tabPage.Location = new System.Drawing.Point( 4, 22 );
            this.ContorlSurface_tabPage.Name = "ContorlSurface_tabPage";
            this.ContorlSurface_tabPage.Padding = new System.Windows.Forms.Padding( 3 );
            this.ContorlSurface_tabPage.Size = new System.Drawing.Size( 718, 474 );
            this.ContorlSurface_tabPage.TabIndex = 0;
            this.ContorlSurface_tabPage.Text = "Contorl Surface";
            this.ContorlSurface_tabPage.UseVisualStyleBackColor = true;
            // 
            // CP_pictureBox
            // 
            this.CP_pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CP_pictureBox.Location = new System.Drawing.Point( 0, 0 );
            this.CP_pictureBox.Name = "CP_pictureBox";
            this.CP_pictureBox.Size = new System.Drawing.Size( 718, 474 );
            this.CP_pictureBox.TabIndex = 108;
            this.CP_pictureBox.TabStop = false;
            this.CP_pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler( this.CP_pictureBox_MouseDown );
            this.CP_pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler( this.CP_pictureBox_MouseUp );
            // 
            // Meters_tabPage
            // 
            this.Meters_tabPage.Controls.Add( this.Meters_PB );
            this.Meters_tabPage.Location = new System.Drawing.Point( 4, 22 );
            this.Meters_tabPage.Name = "Meters_tabPage";
            this.Meters_tabPage.Padding = new System.Windows.Forms.Padding( 3 );
            this.Meters_tabPage.Size = new System.Drawing.Size( 718, 474 );
            this.Meters_tabPage.TabIndex = 1;
            this.Meters_tabPage.Text = "Meters";
            this.Meters_tabPage.UseVisualStyleBackColor = true;
            // 
            // Out6_CP_SingLED
            // 
            this.Out6_CP_SingLED.BackColor = Color.DarkGray;
            this.Out6_CP_SingLED.Location = new System.Drawing.Point( 620, 233 );
            this.Out6_CP_SingLED.MeterAmpVal = 0F;
            this.Out6_CP_SingLED.MeterOffsetdBVal = 20F;
            this.Out6_CP_SingLED.MeterSingThdBVal = -40F;
            this.Out6_CP_SingLED.Name = "Out6_CP_SingLED";
            this.Out6_CP_SingLED.Size = new System.Drawing.Size( 10, 10 );
            this.Out6_CP_SingLED.TabIndex = 127;
            // 
            // Out5_CP_SingLED
            // 
            this.Out5_CP_SingLED.BackColor = Color.DarkGray;
            this.Out5_CP_SingLED.Location = new System.Drawing.Point( 620, 197 );
            this.Out5_CP_SingLED.MeterAmpVal = 0F;
            this.Out5_CP_SingLED.MeterOffsetdBVal = 20F;
            this.Out5_CP_SingLED.MeterSingThdBVal = -40F;
            this.Out5_CP_SingLED.Name = "Out5_CP_SingLED";
            this.Out5_CP_SingLED.Size = new System.Drawing.Size( 10, 10 );
            this.Out5_CP_SingLED.TabIndex = 126;
            // 
            // Out4_CP_SingLED
            // 
            this.Out4_CP_SingLED.BackColor = Color.DarkGray;
            this.Out4_CP_SingLED.Location = new System.Drawing.Point( 620, 156 );
            this.Out4_CP_SingLED.MeterAmpVal = 0F;
            this.Out4_CP_SingLED.MeterOffsetdBVal = 20F;
            this.Out4_CP_SingLED.MeterSingThdBVal = -40F;
            this.Out4_CP_SingLED.Name = "Out4_CP_SingLED";
            this.Out4_CP_SingLED.Size = new System.Drawing.Size( 10, 10 );
            this.Out4_CP_SingLED.TabIndex = 125;
            // 
            // Out3_CP_SingLED
            // 
            this.Out3_CP_SingLED.BackColor = Color.DarkGray;
            this.Out3_CP_SingLED.Location = new System.Drawing.Point( 620, 120 );
            this.Out3_CP_SingLED.MeterAmpVal = 0F;
            this.Out3_CP_SingLED.MeterOffsetdBVal = 20F;
            this.Out3_CP_SingLED.MeterSingThdBVal = -40F;
            this.Out3_CP_SingLED.Name = "Out3_CP_SingLED";
            this.Out3_CP_SingLED.Size = new System.Drawing.Size( 10, 10 );
            this.Out3_CP_SingLED.TabIndex = 124;
            // 
            // Out2_CP_SingLED
            // 
            this.Out2_CP_SingLED.BackColor = Color.DarkGray;
            this.Out2_CP_SingLED.Location = new System.Drawing.Point( 620, 84 );
            this.Out2_CP_SingLED.MeterAmpVal = 0F;
            this.Out2_CP_SingLED.MeterOffsetdBVal = 20F;
            this.Out2_CP_SingLED.MeterSingThdBVal = -40F;
            this.Out2_CP_SingLED.Name = "Out2_CP_SingLED";
            this.Out2_CP_SingLED.Size = new System.Drawing.Size( 10, 10 );
            this.Out2_CP_SingLED.TabIndex = 123;
            // 
            // Out1_CP_SingLED
            // 
            this.Out1_CP_SingLED.BackColor = Color.DarkGray;
            this.Out1_CP_SingLED.Location = new System.Drawing.Point( 620, 48 );
            this.Out1_CP_SingLED.MeterAmpVal = 0F;
            this.Out1_CP_SingLED.MeterOffsetdBVal = 20F;
            this.Out1_CP_SingLED.MeterSingThdBVal = -40F;
            this.Out1_CP_SingLED.Name = "Out1_CP_SingLED";
            this.Out1_CP_SingLED.Size = new System.Drawing.Size( 10, 10 );
            this.Out1_CP_SingLED.TabIndex = 122;
            // 
            // InC_CP_SingLED
            // 
            this.InC_CP_SingLED.BackColor = Color.DarkGray;
            this.InC_CP_SingLED.Location = new System.Drawing.Point( 107, 193 );
            this.InC_CP_SingLED.MeterAmpVal = 0F;
            this.InC_CP_SingLED.MeterOffsetdBVal = 20F;
            this.InC_CP_SingLED.MeterSingThdBVal = -40F;
            this.InC_CP_SingLED.Name = "InC_CP_SingLED";
            this.InC_CP_SingLED.Size = new System.Drawing.Size( 10, 10 );
            this.InC_CP_SingLED.TabIndex = 111;
            // 
            // InB_CP_SingLED
            // 
            this.InB_CP_SingLED.BackColor = Color.DarkGray;
            this.InB_CP_SingLED.Location = new System.Drawing.Point( 107, 157 );
            this.InB_CP_SingLED.MeterAmpVal = 0F;
            this.InB_CP_SingLED.MeterOffsetdBVal = 20F;
            this.InB_CP_SingLED.MeterSingThdBVal = -40F;
            this.InB_CP_SingLED.Name = "InB_CP_SingLED";
            this.InB_CP_SingLED.Size = new System.Drawing.Size( 10, 10 );
            this.InB_CP_SingLED.TabIndex = 110;
            // 
            // InA_CP_SingLED
            // 
            this.InA_CP_SingLED.BackColor = Color.DarkGray;
            this.InA_CP_SingLED.Location = new System.Drawing.Point( 107, 123 );
            this.InA_CP_SingLED.MeterAmpVal = 0F;
            this.InA_CP_SingLED.MeterOffsetdBVal = 20F;
            this.InA_CP_SingLED.MeterSingThdBVal = -40F;
            this.InA_CP_SingLED.Name = "InA_CP_SingLED";
            this.InA_CP_SingLED.Size = new System.Drawing.Size( 10, 10 );
            this.InA_CP_SingLED.TabIndex = 109;
            // 
            // UC36_V2ConPal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add( this.Main_tabControl );
            this.DoubleBuffered = true;
            this.Name = "UC36_V2ConPal";
            this.Size = new System.Drawing.Size( 726, 500 );
            this.MouseDown += new System.Windows.Forms.MouseEventHandler( this.UC36_V2ConPal_MouseDown );
            this.MouseUp += new System.Windows.Forms.MouseEventHandler( this.UC36_V2ConPal_MouseUp );
            this.RotMrMenu.ResumeLayout( false );
            this.InpChMenu.ResumeLayout( false );
            this.OutpChMenu.ResumeLayout( false );
            this.RotMrNSMenu.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.pb_ShowRot ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.Meters_PB ) ).EndInit();
            this.Main_tabControl.ResumeLayout( false );
            this.ContorlSurface_tabPage.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.CP_pictureBox ) ).EndInit();
            this.Meters_tabPage.ResumeLayout( false );
            this.ResumeLayout( false );
			
			
            this.ContorlSurface_tabPage.BackColor = Color.Beige;
            this.Main_tabControl.BackColor =Color.Beige;
            this.RetInit();
            }
    
        #endregion

        private void InitMixerRes() {
            RotAPoit = new Rectangle(1, 84, 11, 11);
            RotBPoit = new Rectangle(1, 120, 11, 11);
            RotCPoit = new Rectangle(1, 156, 11, 11);
            RotDPoit = new Rectangle(1, 192, 11, 11);

            Rot1Poit = new Rectangle(102, 10, 11, 11);
            Rot2Poit = new Rectangle(102, 46, 11, 11);
            Rot3Poit = new Rectangle(102, 82, 11, 11);
            Rot4Poit = new Rectangle(102, 118, 11, 11);
            Rot5Poit = new Rectangle(102, 159, 11, 11);
            Rot6Poit = new Rectangle(102, 195, 11, 11);
            Rot7Poit = new Rectangle(102, 231, 11, 11);
            Rot8Poit = new Rectangle(102, 267, 11, 11);

            LineA_1Path.AddLines(LineA_1Poin);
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

            LineC_1Path.AddLines(LineC_1Poin);
            LineC_1Path.CloseFigure();
            LineC_2Path.AddLines(LineC_2Poin);
            LineC_2Path.CloseFigure();
            LineC_3Path.AddLines(LineC_3Poin);
            LineC_3Path.CloseFigure();
            LineC_4Path.AddLines(LineC_4Poin);
            LineC_4Path.CloseFigure();
            LineC_5Path.AddLines(LineC_5Poin);
            LineC_5Path.CloseFigure();
            LineC_6Path.AddLines(LineC_6Poin);
            LineC_6Path.CloseFigure();
            LineC_7Path.AddLines(LineC_7Poin);
            LineC_7Path.CloseFigure();
            LineC_8Path.AddLines(LineC_8Poin);
            LineC_8Path.CloseFigure();

            LineD_1Path.AddLines(LineD_1Poin);
            LineD_1Path.CloseFigure();
            LineD_2Path.AddLines(LineD_2Poin);
            LineD_2Path.CloseFigure();
            LineD_3Path.AddLines(LineD_3Poin);
            LineD_3Path.CloseFigure();
            LineD_4Path.AddLines(LineD_4Poin);
            LineD_4Path.CloseFigure();
            LineD_5Path.AddLines(LineD_5Poin);
            LineD_5Path.CloseFigure();
            LineD_6Path.AddLines(LineD_6Poin);
            LineD_6Path.CloseFigure();
            LineD_7Path.AddLines(LineD_7Poin);
            LineD_7Path.CloseFigure();
            LineD_8Path.AddLines(LineD_8Poin);
            LineD_8Path.CloseFigure();
        }
        private Bitmap ConPalBg = new Bitmap( 726, 500 );
        private System.Drawing.Rectangle FunSetRs = new System.Drawing.Rectangle( 0, 0, 30, 24 );
        private MainForm pMainForm;
        private Bitmap Img_Meters = new Bitmap( 699, 146 );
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
        private Brush[] br_RotNote = new Brush[]{
            Brushes.DarkGray,
            Brushes.DarkOrange,
            Brushes.White };
        private Bitmap MixerImage = new Bitmap( 114, 290 );
        private bool RotpbMouseLDown = false;
        private bool RotpbMouseRDown = false;
        private bool RotDrawLine = false;
        private bool RotSetNodeCfg = false;
        private byte RotSetNode = 12;
        private byte RotSetTrgNode = 12;
        private bool[,] MixerData = new bool[4, 8];
        private bool[,] MixerLineS = new bool[4, 8];
        private byte[] MixerPointS = new byte[12];
        private int MixerDrwLineInpX = 12;
        private int[] MixerDrwLineInpY = new int[]{
            89,
            125,
            161,
            197 };
        private int MixerDrwLineOpX = 102;
        private int[] MixerDrwLineOpY = new int[]{
            15,
            51,
            87,
            123,
            164,
            200,
            236,
            272 };
        private int MousDownFunCMD = 0; // 按下效果命令 高四位 路由通道 1-4 通道1-8 低四位 1：Delay 2：Gain 3：PEQ 4：xover 5：limiter 输入：延时，增益，10P

        private Point[] LineA_1Poin = new Point[]{
            new Point(12, 88),
            new Point(102, 14),
            new Point(102, 16),
            new Point(12, 90)
        };
        private Point[] LineA_2Poin = new Point[]{
            new Point(12, 88),
            new Point(102, 50),
            new Point(102, 52),
            new Point(12, 90)
        };
        private Point[] LineA_3Poin = new Point[]{
            new Point(12, 88),
            new Point(102, 86),
            new Point(102, 88),
            new Point(12, 90)
        };
        private Point[] LineA_4Poin = new Point[]{
            new Point(12, 88),
            new Point(102, 122),
            new Point(102, 124),
            new Point(12, 90)
        };
        private Point[] LineA_5Poin = new Point[]{
            new Point(12, 88),
            new Point(102, 163),
            new Point(102, 165),
            new Point(12, 90)
        };
        private Point[] LineA_6Poin = new Point[]{
            new Point(12, 88),
            new Point(102, 199),
            new Point(102, 201),
            new Point(12, 90)
        };
        private Point[] LineA_7Poin = new Point[]{
            new Point(12, 88),
            new Point(102, 235),
            new Point(102, 237),
            new Point(12, 90)
        };
        private Point[] LineA_8Poin = new Point[]{
            new Point(12, 88),
            new Point(102, 271),
            new Point(102, 273),
            new Point(12, 90)
        };
        private Point[] LineB_1Poin = new Point[]{
            new Point(12, 124),
            new Point(102, 14),
            new Point(102, 16),
            new Point(12, 126)
        };
        private Point[] LineB_2Poin = new Point[]{
            new Point(12, 124),
            new Point(102, 50),
            new Point(102, 52),
            new Point(12, 126)
        };
        private Point[] LineB_3Poin = new Point[]{
            new Point(12, 124),
            new Point(102, 86),
            new Point(102, 88),
            new Point(12, 126)
        };
        private Point[] LineB_4Poin = new Point[]{
            new Point(12, 124),
            new Point(102, 122),
            new Point(102, 124),
            new Point(12, 126)
        };
        private Point[] LineB_5Poin = new Point[]{
            new Point(12, 124),
            new Point(102, 163),
            new Point(102, 165),
            new Point(12, 126)
        };
        private Point[] LineB_6Poin = new Point[]{
            new Point(12, 124),
            new Point(102, 199),
            new Point(102, 201),
            new Point(12, 126)
        };
        private Point[] LineB_7Poin = new Point[]{
            new Point(12, 124),
            new Point(102, 235),
            new Point(102, 237),
            new Point(12, 126)
        };
        private Point[] LineB_8Poin = new Point[]{
            new Point(12, 124),
            new Point(102, 271),
            new Point(102, 273),
            new Point(12, 126)
        };
        private Point[] LineC_1Poin = new Point[]{
            new Point(12, 160),
            new Point(102, 14),
            new Point(102, 16),
            new Point(12, 162)
        };
        private Point[] LineC_2Poin = new Point[]{
            new Point(12, 160),
            new Point(102, 50),
            new Point(102, 52),
            new Point(12, 162)
        };
        private Point[] LineC_3Poin = new Point[]{
            new Point(12, 160),
            new Point(102, 86),
            new Point(102, 88),
            new Point(12, 162)
        };
        private Point[] LineC_4Poin = new Point[]{
            new Point(12, 160),
            new Point(102, 122),
            new Point(102, 124),
            new Point(12, 162)
        };
        private Point[] LineC_5Poin = new Point[]{
            new Point(12, 160),
            new Point(102, 163),
            new Point(102, 165),
            new Point(12, 162)
        };
        private Point[] LineC_6Poin = new Point[]{
            new Point(12, 160),
            new Point(102, 199),
            new Point(102, 201),
            new Point(12, 162)
        };
        private Point[] LineC_7Poin = new Point[]{
            new Point(12, 160),
            new Point(102, 235),
            new Point(102, 237),
            new Point(12, 162)
        };
        private Point[] LineC_8Poin = new Point[]{
            new Point(12, 160),
            new Point(102, 271),
            new Point(102, 273),
            new Point(12, 162)
        };
        private Point[] LineD_1Poin = new Point[]{
            new Point(12, 196),
            new Point(102, 14),
            new Point(102, 16),
            new Point(12, 198)
        };
        private Point[] LineD_2Poin = new Point[]{
            new Point(12, 196),
            new Point(102, 50),
            new Point(102, 52),
            new Point(12, 198)
        };
        private Point[] LineD_3Poin = new Point[]{
            new Point(12, 196),
            new Point(102, 86),
            new Point(102, 88),
            new Point(12, 198)
        };
        private Point[] LineD_4Poin = new Point[]{
            new Point(12, 196),
            new Point(102, 122),
            new Point(102, 124),
            new Point(12, 198)
        };
        private Point[] LineD_5Poin = new Point[]{
            new Point(12, 196),
            new Point(102, 163),
            new Point(102, 165),
            new Point(12, 198)
        };
        private Point[] LineD_6Poin = new Point[]{
            new Point(12, 196),
            new Point(102, 199),
            new Point(102, 201),
            new Point(12, 198)
        };
        private Point[] LineD_7Poin = new Point[]{
            new Point(12, 196),
            new Point(102, 235),
            new Point(102, 237),
            new Point(12, 198)
        };
        private Point[] LineD_8Poin = new Point[]{
            new Point(12, 196),
            new Point(102, 271),
            new Point(102, 273),
            new Point(12, 198)
        };
        private Pen InALinePen = new Pen( Color.FromArgb( 178, 34, 34 ), 3 );
        private Pen InBLinePen = new Pen( Color.FromArgb( 0, 128, 0 ), 3 );
        private Pen InCLinePen = new Pen( Color.FromArgb( 0, 0, 255 ), 3 );
        private Pen InDLinePen = new Pen( Color.FromArgb( 0, 0, 0 ), 3 );
        private Pen OutLinePen = new Pen( Color.FromArgb( 0, 0, 0 ), 3 );
        private bool[] MoustInBTFg = new bool[12];

        private Rectangle RotAPoit;
        private Rectangle RotBPoit;
        private Rectangle RotCPoit;
        private Rectangle RotDPoit;
        private Rectangle Rot1Poit;
        private Rectangle Rot2Poit;
        private Rectangle Rot3Poit;
        private Rectangle Rot4Poit;
        private Rectangle Rot5Poit;
        private Rectangle Rot6Poit;
        private Rectangle Rot7Poit;
        private Rectangle Rot8Poit;
        private PointF RotDrawPoin;
        private int NowClickChID;

        private Button Out6ChMenu;
        private PictureBox Meters_PB;
        private Button Out5ChMenu;
        private Button Out4ChMenu;
        private Button Out3ChMenu;
        private Button Out2ChMenu;
        private Button Out1ChMenu;
        private Button Out6Muted_BT;
        private Button Out5Muted_BT;
        private Button Out4Muted_BT;
        private Button Out3Muted_BT;
        private Button Out2Muted_BT;
        private Button Out1Muted_BT;
        private Button InCMuted_BT;
        private Button InBMuted_BT;
        private Button InAMuted_BT;
        private Button InCChMenu;
        private Button InBChMenu;
        private Button InAChMenu;
        private TabControl Main_tabControl;
        private TabPage ContorlSurface_tabPage;
        private TabPage Meters_tabPage;
        private PictureBox CP_pictureBox;
        private PictureBox pb_ShowRot;
        private ContextMenuStrip RotMrMenu;
        private ToolStripMenuItem Clear_Matrix;
        private ToolStripMenuItem Route_etc;
        private ToolStripMenuItem Route_All;
        private ContextMenuStrip RotMrNSMenu;
        private ToolStripMenuItem Delete_Route;
        private ToolStripMenuItem LineClear_Matrix;
        public int OutCount;
        public int LineCount;
        private int TempClearRotNoteC;
        private uc_SingLED InA_CP_SingLED;
        private uc_SingLED InC_CP_SingLED;
        private uc_SingLED InB_CP_SingLED;
        private uc_SingLED Out6_CP_SingLED;
        private uc_SingLED Out5_CP_SingLED;
        private uc_SingLED Out4_CP_SingLED;
        private uc_SingLED Out3_CP_SingLED;
        private uc_SingLED Out2_CP_SingLED;
        private uc_SingLED Out1_CP_SingLED;
        private ContextMenuStrip InpChMenu;
        private ToolStripMenuItem copyInputChannelToolStripMenuItem;
        private ContextMenuStrip OutpChMenu;
        private ToolStripMenuItem copyOutputChannelToolStripMenuItem;
        private ToolStripMenuItem pasteInputChannelToolStripMenuItem;
        private ToolStripMenuItem pasteOutputChannelToolStripMenuItem;

    }
}
