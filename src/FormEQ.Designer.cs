namespace DSP_Software
{
    partial class FormEQ
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SetShowQ = new System.Windows.Forms.RadioButton();
            this.SetShowBW = new System.Windows.Forms.RadioButton();
            this.FerRp_PB = new System.Windows.Forms.PictureBox();
            this.PEQ_Label = new System.Windows.Forms.Label();
            this.Flatten_BT = new System.Windows.Forms.Button();
            this.Bp_CB = new System.Windows.Forms.CheckBox();
            this.BW_label = new System.Windows.Forms.Label();
            this.Level_label = new System.Windows.Forms.Label();
            this.Fer_label = new System.Windows.Forms.Label();
            this.Type_label = new System.Windows.Forms.Label();
            this.PEQWidth_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQGain_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQFer_vsb = new System.Windows.Forms.VScrollBar();
            this.BWEdit_TB = new System.Windows.Forms.TextBox();
            this.GainEdit_TB = new System.Windows.Forms.TextBox();
            this.FerEdit_TB = new System.Windows.Forms.TextBox();
            this.FilterType_CB = new System.Windows.Forms.ComboBox();
            this.Filter_label = new System.Windows.Forms.Label();
            this.PEQ8_BT = new System.Windows.Forms.Button();
            this.PEQ7_BT = new System.Windows.Forms.Button();
            this.PEQ6_BT = new System.Windows.Forms.Button();
            this.PEQ5_BT = new System.Windows.Forms.Button();
            this.PEQ4_BT = new System.Windows.Forms.Button();
            this.PEQ3_BT = new System.Windows.Forms.Button();
            this.PEQ2_BT = new System.Windows.Forms.Button();
            this.PEQ1_BT = new System.Windows.Forms.Button();
            this.PEQ9_BT = new System.Windows.Forms.Button();
            this.PEQ10_BT = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.FerRp_PB)).BeginInit();
            this.SuspendLayout();
            // 
            // SetShowQ
            // 
            this.SetShowQ.AutoCheck = false;
            this.SetShowQ.BackColor = System.Drawing.Color.Transparent;
            this.SetShowQ.ForeColor = System.Drawing.Color.MidnightBlue;
            this.SetShowQ.Location = new System.Drawing.Point(430, 22);
            this.SetShowQ.Name = "SetShowQ";
            this.SetShowQ.Size = new System.Drawing.Size(65, 17);
            this.SetShowQ.TabIndex = 80;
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
            this.SetShowBW.TabIndex = 79;
            this.SetShowBW.TabStop = true;
            this.SetShowBW.Text = "Show BW";
            this.SetShowBW.UseVisualStyleBackColor = false;
            this.SetShowBW.Click += new System.EventHandler(this.SetShowBW_Click);
            // 
            // FerRp_PB
            // 
            this.FerRp_PB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FerRp_PB.Location = new System.Drawing.Point(2, 42);
            this.FerRp_PB.Name = "FerRp_PB";
            this.FerRp_PB.Size = new System.Drawing.Size(690, 305);
            this.FerRp_PB.TabIndex = 78;
            this.FerRp_PB.TabStop = false;
            this.FerRp_PB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FerRp_PB_MouseDown);
            this.FerRp_PB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FerRp_PB_MouseMove);
            this.FerRp_PB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FerRp_PB_MouseUp);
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
            this.PEQ_Label.TabIndex = 77;
            this.PEQ_Label.Text = "Parametric EQ";
            // 
            // Flatten_BT
            // 
            this.Flatten_BT.Location = new System.Drawing.Point(518, 17);
            this.Flatten_BT.Name = "Flatten_BT";
            this.Flatten_BT.Size = new System.Drawing.Size(78, 22);
            this.Flatten_BT.TabIndex = 76;
            this.Flatten_BT.Text = "Flatten";
            this.Flatten_BT.UseVisualStyleBackColor = true;
            this.Flatten_BT.Click += new System.EventHandler(this.Flatten_BT_Click);
            // 
            // Bp_CB
            // 
            this.Bp_CB.Appearance = System.Windows.Forms.Appearance.Button;
            this.Bp_CB.AutoCheck = false;
            this.Bp_CB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Bp_CB.Location = new System.Drawing.Point(609, 17);
            this.Bp_CB.Name = "Bp_CB";
            this.Bp_CB.Size = new System.Drawing.Size(62, 22);
            this.Bp_CB.TabIndex = 75;
            this.Bp_CB.Text = "Bypass";
            this.Bp_CB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Bp_CB.UseVisualStyleBackColor = true;
            this.Bp_CB.Click += new System.EventHandler(this.Bp_CB_Click);
            // 
            // BW_label
            // 
            this.BW_label.AutoSize = true;
            this.BW_label.BackColor = System.Drawing.Color.Transparent;
            this.BW_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.BW_label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.BW_label.Location = new System.Drawing.Point(365, 415);
            this.BW_label.Name = "BW_label";
            this.BW_label.Size = new System.Drawing.Size(66, 13);
            this.BW_label.TabIndex = 137;
            this.BW_label.Text = "Bandwidth";
            // 
            // Level_label
            // 
            this.Level_label.AutoSize = true;
            this.Level_label.BackColor = System.Drawing.Color.Transparent;
            this.Level_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.Level_label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Level_label.Location = new System.Drawing.Point(267, 415);
            this.Level_label.Name = "Level_label";
            this.Level_label.Size = new System.Drawing.Size(38, 13);
            this.Level_label.TabIndex = 136;
            this.Level_label.Text = "Level";
            // 
            // Fer_label
            // 
            this.Fer_label.AutoSize = true;
            this.Fer_label.BackColor = System.Drawing.Color.Transparent;
            this.Fer_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.Fer_label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Fer_label.Location = new System.Drawing.Point(165, 415);
            this.Fer_label.Name = "Fer_label";
            this.Fer_label.Size = new System.Drawing.Size(66, 13);
            this.Fer_label.TabIndex = 135;
            this.Fer_label.Text = "Frequency";
            // 
            // Type_label
            // 
            this.Type_label.AutoSize = true;
            this.Type_label.BackColor = System.Drawing.Color.Transparent;
            this.Type_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.Type_label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Type_label.Location = new System.Drawing.Point(27, 415);
            this.Type_label.Name = "Type_label";
            this.Type_label.Size = new System.Drawing.Size(35, 13);
            this.Type_label.TabIndex = 134;
            this.Type_label.Text = "Type";
            // 
            // PEQWidth_vsb
            // 
            this.PEQWidth_vsb.LargeChange = 1;
            this.PEQWidth_vsb.Location = new System.Drawing.Point(352, 428);
            this.PEQWidth_vsb.Maximum = 78;
            this.PEQWidth_vsb.Name = "PEQWidth_vsb";
            this.PEQWidth_vsb.Size = new System.Drawing.Size(14, 20);
            this.PEQWidth_vsb.TabIndex = 133;
            this.PEQWidth_vsb.Value = 1;
            this.PEQWidth_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQWidth_vsb_Scroll);
            // 
            // PEQGain_vsb
            // 
            this.PEQGain_vsb.LargeChange = 1;
            this.PEQGain_vsb.Location = new System.Drawing.Point(254, 428);
            this.PEQGain_vsb.Maximum = 150;
            this.PEQGain_vsb.Minimum = -150;
            this.PEQGain_vsb.Name = "PEQGain_vsb";
            this.PEQGain_vsb.Size = new System.Drawing.Size(14, 20);
            this.PEQGain_vsb.TabIndex = 132;
            this.PEQGain_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQGain_vsb_Scroll);
            // 
            // PEQFer_vsb
            // 
            this.PEQFer_vsb.LargeChange = 1;
            this.PEQFer_vsb.Location = new System.Drawing.Point(152, 428);
            this.PEQFer_vsb.Maximum = 243;
            this.PEQFer_vsb.Name = "PEQFer_vsb";
            this.PEQFer_vsb.Size = new System.Drawing.Size(14, 20);
            this.PEQFer_vsb.TabIndex = 131;
            this.PEQFer_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQFer_vsb_Scroll);
            // 
            // BWEdit_TB
            // 
            this.BWEdit_TB.Location = new System.Drawing.Point(366, 428);
            this.BWEdit_TB.Name = "BWEdit_TB";
            this.BWEdit_TB.Size = new System.Drawing.Size(64, 21);
            this.BWEdit_TB.TabIndex = 128;
            this.BWEdit_TB.DoubleClick += new System.EventHandler(this.TB_DoubleClick);
            this.BWEdit_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BWEdit_TB_KeyDown);
            this.BWEdit_TB.Leave += new System.EventHandler(this.BWEdit_TB_Leave);
            // 
            // GainEdit_TB
            // 
            this.GainEdit_TB.Location = new System.Drawing.Point(268, 428);
            this.GainEdit_TB.Name = "GainEdit_TB";
            this.GainEdit_TB.Size = new System.Drawing.Size(64, 21);
            this.GainEdit_TB.TabIndex = 127;
            this.GainEdit_TB.DoubleClick += new System.EventHandler(this.TB_DoubleClick);
            this.GainEdit_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GainEdit_TB_KeyDown);
            this.GainEdit_TB.Leave += new System.EventHandler(this.GainEdit_TB_Leave);
            // 
            // FerEdit_TB
            // 
            this.FerEdit_TB.Location = new System.Drawing.Point(166, 428);
            this.FerEdit_TB.Name = "FerEdit_TB";
            this.FerEdit_TB.Size = new System.Drawing.Size(64, 21);
            this.FerEdit_TB.TabIndex = 126;
            this.FerEdit_TB.DoubleClick += new System.EventHandler(this.TB_DoubleClick);
            this.FerEdit_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FerEdit_TB_KeyDown);
            this.FerEdit_TB.Leave += new System.EventHandler(this.FerEdit_TB_Leave);
            // 
            // FilterType_CB
            // 
            this.FilterType_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FilterType_CB.FormattingEnabled = true;
            this.FilterType_CB.Items.AddRange(new object[] {
            "Parametric",
            "L-Shelf 6 dB",
            "L-Shelf 12 dB",
            "H-Shelf 6 dB",
            "H-Shelf 12 dB"});
            this.FilterType_CB.Location = new System.Drawing.Point(28, 428);
            this.FilterType_CB.Name = "FilterType_CB";
            this.FilterType_CB.Size = new System.Drawing.Size(104, 20);
            this.FilterType_CB.TabIndex = 125;
            this.FilterType_CB.SelectedIndexChanged += new System.EventHandler(this.FilterType_CB_SelectedIndexChanged);
            // 
            // Filter_label
            // 
            this.Filter_label.AutoSize = true;
            this.Filter_label.BackColor = System.Drawing.Color.Transparent;
            this.Filter_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.Filter_label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Filter_label.Location = new System.Drawing.Point(26, 378);
            this.Filter_label.Name = "Filter_label";
            this.Filter_label.Size = new System.Drawing.Size(50, 22);
            this.Filter_label.TabIndex = 124;
            this.Filter_label.Text = "Filter";
            // 
            // PEQ8_BT
            // 
            this.PEQ8_BT.Location = new System.Drawing.Point(365, 379);
            this.PEQ8_BT.Name = "PEQ8_BT";
            this.PEQ8_BT.Size = new System.Drawing.Size(32, 24);
            this.PEQ8_BT.TabIndex = 121;
            this.PEQ8_BT.Tag = "07";
            this.PEQ8_BT.Text = "8";
            this.PEQ8_BT.UseVisualStyleBackColor = true;
            this.PEQ8_BT.Click += new System.EventHandler(this.PEQNum_BT_Click);
            // 
            // PEQ7_BT
            // 
            this.PEQ7_BT.Location = new System.Drawing.Point(327, 379);
            this.PEQ7_BT.Name = "PEQ7_BT";
            this.PEQ7_BT.Size = new System.Drawing.Size(32, 24);
            this.PEQ7_BT.TabIndex = 122;
            this.PEQ7_BT.Tag = "06";
            this.PEQ7_BT.Text = "7";
            this.PEQ7_BT.UseVisualStyleBackColor = true;
            this.PEQ7_BT.Click += new System.EventHandler(this.PEQNum_BT_Click);
            // 
            // PEQ6_BT
            // 
            this.PEQ6_BT.Location = new System.Drawing.Point(289, 379);
            this.PEQ6_BT.Name = "PEQ6_BT";
            this.PEQ6_BT.Size = new System.Drawing.Size(32, 24);
            this.PEQ6_BT.TabIndex = 123;
            this.PEQ6_BT.Tag = "05";
            this.PEQ6_BT.Text = "6";
            this.PEQ6_BT.UseVisualStyleBackColor = true;
            this.PEQ6_BT.Click += new System.EventHandler(this.PEQNum_BT_Click);
            // 
            // PEQ5_BT
            // 
            this.PEQ5_BT.Location = new System.Drawing.Point(253, 379);
            this.PEQ5_BT.Name = "PEQ5_BT";
            this.PEQ5_BT.Size = new System.Drawing.Size(32, 24);
            this.PEQ5_BT.TabIndex = 120;
            this.PEQ5_BT.Tag = "04";
            this.PEQ5_BT.Text = "5";
            this.PEQ5_BT.UseVisualStyleBackColor = true;
            this.PEQ5_BT.Click += new System.EventHandler(this.PEQNum_BT_Click);
            // 
            // PEQ4_BT
            // 
            this.PEQ4_BT.Location = new System.Drawing.Point(217, 379);
            this.PEQ4_BT.Name = "PEQ4_BT";
            this.PEQ4_BT.Size = new System.Drawing.Size(32, 24);
            this.PEQ4_BT.TabIndex = 119;
            this.PEQ4_BT.Tag = "03";
            this.PEQ4_BT.Text = "4";
            this.PEQ4_BT.UseVisualStyleBackColor = true;
            this.PEQ4_BT.Click += new System.EventHandler(this.PEQNum_BT_Click);
            // 
            // PEQ3_BT
            // 
            this.PEQ3_BT.Location = new System.Drawing.Point(181, 379);
            this.PEQ3_BT.Name = "PEQ3_BT";
            this.PEQ3_BT.Size = new System.Drawing.Size(32, 24);
            this.PEQ3_BT.TabIndex = 118;
            this.PEQ3_BT.Tag = "02";
            this.PEQ3_BT.Text = "3";
            this.PEQ3_BT.UseVisualStyleBackColor = true;
            this.PEQ3_BT.Click += new System.EventHandler(this.PEQNum_BT_Click);
            // 
            // PEQ2_BT
            // 
            this.PEQ2_BT.Location = new System.Drawing.Point(145, 379);
            this.PEQ2_BT.Name = "PEQ2_BT";
            this.PEQ2_BT.Size = new System.Drawing.Size(32, 24);
            this.PEQ2_BT.TabIndex = 117;
            this.PEQ2_BT.Tag = "01";
            this.PEQ2_BT.Text = "2";
            this.PEQ2_BT.UseVisualStyleBackColor = true;
            this.PEQ2_BT.Click += new System.EventHandler(this.PEQNum_BT_Click);
            // 
            // PEQ1_BT
            // 
            this.PEQ1_BT.BackColor = System.Drawing.SystemColors.Control;
            this.PEQ1_BT.Location = new System.Drawing.Point(109, 379);
            this.PEQ1_BT.Name = "PEQ1_BT";
            this.PEQ1_BT.Size = new System.Drawing.Size(32, 24);
            this.PEQ1_BT.TabIndex = 116;
            this.PEQ1_BT.Tag = "00";
            this.PEQ1_BT.Text = "1";
            this.PEQ1_BT.UseVisualStyleBackColor = false;
            this.PEQ1_BT.Click += new System.EventHandler(this.PEQNum_BT_Click);
            // 
            // PEQ9_BT
            // 
            this.PEQ9_BT.Location = new System.Drawing.Point(403, 379);
            this.PEQ9_BT.Name = "PEQ9_BT";
            this.PEQ9_BT.Size = new System.Drawing.Size(32, 24);
            this.PEQ9_BT.TabIndex = 121;
            this.PEQ9_BT.Tag = "08";
            this.PEQ9_BT.Text = "9";
            this.PEQ9_BT.UseVisualStyleBackColor = true;
            this.PEQ9_BT.Click += new System.EventHandler(this.PEQNum_BT_Click);
            // 
            // PEQ10_BT
            // 
            this.PEQ10_BT.Location = new System.Drawing.Point(441, 379);
            this.PEQ10_BT.Name = "PEQ10_BT";
            this.PEQ10_BT.Size = new System.Drawing.Size(32, 24);
            this.PEQ10_BT.TabIndex = 121;
            this.PEQ10_BT.Tag = "09";
            this.PEQ10_BT.Text = "10";
            this.PEQ10_BT.UseVisualStyleBackColor = true;
            this.PEQ10_BT.Click += new System.EventHandler(this.PEQNum_BT_Click);
            // 
            // FormEQ
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(694, 472);
            this.Controls.Add(this.BW_label);
            this.Controls.Add(this.Level_label);
            this.Controls.Add(this.Fer_label);
            this.Controls.Add(this.Type_label);
            this.Controls.Add(this.PEQWidth_vsb);
            this.Controls.Add(this.PEQGain_vsb);
            this.Controls.Add(this.PEQFer_vsb);
            this.Controls.Add(this.BWEdit_TB);
            this.Controls.Add(this.GainEdit_TB);
            this.Controls.Add(this.FerEdit_TB);
            this.Controls.Add(this.FilterType_CB);
            this.Controls.Add(this.Filter_label);
            this.Controls.Add(this.PEQ10_BT);
            this.Controls.Add(this.PEQ9_BT);
            this.Controls.Add(this.PEQ8_BT);
            this.Controls.Add(this.PEQ7_BT);
            this.Controls.Add(this.PEQ6_BT);
            this.Controls.Add(this.PEQ5_BT);
            this.Controls.Add(this.PEQ4_BT);
            this.Controls.Add(this.PEQ3_BT);
            this.Controls.Add(this.PEQ2_BT);
            this.Controls.Add(this.PEQ1_BT);
            this.Controls.Add(this.SetShowQ);
            this.Controls.Add(this.SetShowBW);
            this.Controls.Add(this.FerRp_PB);
            this.Controls.Add(this.PEQ_Label);
            this.Controls.Add(this.Flatten_BT);
            this.Controls.Add(this.Bp_CB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormEQ";
            this.Text = "Form8bPEQ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form8bPEQ_FormClosed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form8bPEQ_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.FerRp_PB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton SetShowQ;
        private System.Windows.Forms.RadioButton SetShowBW;
        private System.Windows.Forms.PictureBox FerRp_PB;
        private System.Windows.Forms.Label PEQ_Label;
        private System.Windows.Forms.Button Flatten_BT;
        private System.Windows.Forms.CheckBox Bp_CB;
        private System.Windows.Forms.Label BW_label;
        private System.Windows.Forms.Label Level_label;
        private System.Windows.Forms.Label Fer_label;
        private System.Windows.Forms.Label Type_label;
        private System.Windows.Forms.VScrollBar PEQWidth_vsb;
        private System.Windows.Forms.VScrollBar PEQGain_vsb;
        private System.Windows.Forms.VScrollBar PEQFer_vsb;
        private System.Windows.Forms.TextBox BWEdit_TB;
        private System.Windows.Forms.TextBox GainEdit_TB;
        private System.Windows.Forms.TextBox FerEdit_TB;
        private System.Windows.Forms.ComboBox FilterType_CB;
        private System.Windows.Forms.Label Filter_label;
        private System.Windows.Forms.Button PEQ8_BT;
        private System.Windows.Forms.Button PEQ7_BT;
        private System.Windows.Forms.Button PEQ6_BT;
        private System.Windows.Forms.Button PEQ5_BT;
        private System.Windows.Forms.Button PEQ4_BT;
        private System.Windows.Forms.Button PEQ3_BT;
        private System.Windows.Forms.Button PEQ2_BT;
        private System.Windows.Forms.Button PEQ1_BT;
        private System.Windows.Forms.Button PEQ9_BT;
        private System.Windows.Forms.Button PEQ10_BT;
    }
}
