namespace DSP_Software
{
    partial class Form6bPEQ
    {
        void InitializeComponent()
        {
            this.Bp_CB = new System.Windows.Forms.CheckBox();
            this.Flatten_BT = new System.Windows.Forms.Button();
            this.PEQ_Label = new System.Windows.Forms.Label();
            this.FerRp_PB = new System.Windows.Forms.PictureBox();
            this.tb_PEQBW6 = new System.Windows.Forms.TextBox();
            this.tb_PEQBW5 = new System.Windows.Forms.TextBox();
            this.tb_PEQBW4 = new System.Windows.Forms.TextBox();
            this.tb_PEQBW3 = new System.Windows.Forms.TextBox();
            this.tb_PEQBW2 = new System.Windows.Forms.TextBox();
            this.tb_PEQBW1 = new System.Windows.Forms.TextBox();
            this.tb_PEQGain6 = new System.Windows.Forms.TextBox();
            this.tb_PEQGain5 = new System.Windows.Forms.TextBox();
            this.tb_PEQGain4 = new System.Windows.Forms.TextBox();
            this.tb_PEQGain3 = new System.Windows.Forms.TextBox();
            this.tb_PEQGain2 = new System.Windows.Forms.TextBox();
            this.tb_PEQGain1 = new System.Windows.Forms.TextBox();
            this.tb_PEQFer6 = new System.Windows.Forms.TextBox();
            this.tb_PEQFer5 = new System.Windows.Forms.TextBox();
            this.tb_PEQFer4 = new System.Windows.Forms.TextBox();
            this.tb_PEQFer3 = new System.Windows.Forms.TextBox();
            this.tb_PEQFer2 = new System.Windows.Forms.TextBox();
            this.tb_PEQFer1 = new System.Windows.Forms.TextBox();
            this.cb_PEQT_6 = new System.Windows.Forms.ComboBox();
            this.cb_PEQT_5 = new System.Windows.Forms.ComboBox();
            this.cb_PEQT_4 = new System.Windows.Forms.ComboBox();
            this.cb_PEQT_3 = new System.Windows.Forms.ComboBox();
            this.cb_PEQT_2 = new System.Windows.Forms.ComboBox();
            this.cb_PEQT_1 = new System.Windows.Forms.ComboBox();
            this.PEQFer1_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQFer2_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQFer3_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQFer5_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQFer6_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQFer4_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQGain1_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQGain2_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQGain3_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQGain4_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQGain5_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQGain6_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQWidth1_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQWidth2_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQWidth3_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQWidth4_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQWidth5_vsb = new System.Windows.Forms.VScrollBar();
            this.PEQWidth6_vsb = new System.Windows.Forms.VScrollBar();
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
            // tb_PEQBW6
            // 
            this.tb_PEQBW6.Location = new System.Drawing.Point(589, 446);
            this.tb_PEQBW6.MaxLength = 15;
            this.tb_PEQBW6.Multiline = true;
            this.tb_PEQBW6.Name = "tb_PEQBW6";
            this.tb_PEQBW6.Size = new System.Drawing.Size(86, 23);
            this.tb_PEQBW6.TabIndex = 58;
            this.tb_PEQBW6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_PEQBW6_KeyDown);
            this.tb_PEQBW6.Leave += new System.EventHandler(this.tb_PEQBW6_Leave);
            this.tb_PEQBW6.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_PEQBW6_MouseDoubleClick);
            // 
            // tb_PEQBW5
            // 
            this.tb_PEQBW5.Location = new System.Drawing.Point(483, 446);
            this.tb_PEQBW5.MaxLength = 15;
            this.tb_PEQBW5.Multiline = true;
            this.tb_PEQBW5.Name = "tb_PEQBW5";
            this.tb_PEQBW5.Size = new System.Drawing.Size(86, 23);
            this.tb_PEQBW5.TabIndex = 57;
            this.tb_PEQBW5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_PEQBW5_KeyDown);
            this.tb_PEQBW5.Leave += new System.EventHandler(this.tb_PEQBW5_Leave);
            this.tb_PEQBW5.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_PEQBW5_MouseDoubleClick);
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
            // tb_PEQGain6
            // 
            this.tb_PEQGain6.Location = new System.Drawing.Point(589, 419);
            this.tb_PEQGain6.MaxLength = 15;
            this.tb_PEQGain6.Multiline = true;
            this.tb_PEQGain6.Name = "tb_PEQGain6";
            this.tb_PEQGain6.Size = new System.Drawing.Size(86, 23);
            this.tb_PEQGain6.TabIndex = 52;
            this.tb_PEQGain6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_PEQGain6_KeyDown);
            this.tb_PEQGain6.Leave += new System.EventHandler(this.tb_PEQGain6_Leave);
            this.tb_PEQGain6.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_PEQGain6_MouseDoubleClick);
            // 
            // tb_PEQGain5
            // 
            this.tb_PEQGain5.Location = new System.Drawing.Point(483, 419);
            this.tb_PEQGain5.MaxLength = 15;
            this.tb_PEQGain5.Multiline = true;
            this.tb_PEQGain5.Name = "tb_PEQGain5";
            this.tb_PEQGain5.Size = new System.Drawing.Size(86, 23);
            this.tb_PEQGain5.TabIndex = 51;
            this.tb_PEQGain5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_PEQGain5_KeyDown);
            this.tb_PEQGain5.Leave += new System.EventHandler(this.tb_PEQGain5_Leave);
            this.tb_PEQGain5.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_PEQGain5_MouseDoubleClick);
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
            // tb_PEQFer6
            // 
            this.tb_PEQFer6.Location = new System.Drawing.Point(589, 392);
            this.tb_PEQFer6.MaxLength = 15;
            this.tb_PEQFer6.Multiline = true;
            this.tb_PEQFer6.Name = "tb_PEQFer6";
            this.tb_PEQFer6.Size = new System.Drawing.Size(86, 23);
            this.tb_PEQFer6.TabIndex = 37;
            this.tb_PEQFer6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_PEQFer6_KeyDown);
            this.tb_PEQFer6.Leave += new System.EventHandler(this.tb_PEQFer6_Leave);
            this.tb_PEQFer6.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_PEQFer6_MouseDoubleClick);
            // 
            // tb_PEQFer5
            // 
            this.tb_PEQFer5.Location = new System.Drawing.Point(483, 392);
            this.tb_PEQFer5.MaxLength = 15;
            this.tb_PEQFer5.Multiline = true;
            this.tb_PEQFer5.Name = "tb_PEQFer5";
            this.tb_PEQFer5.Size = new System.Drawing.Size(86, 23);
            this.tb_PEQFer5.TabIndex = 36;
            this.tb_PEQFer5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_PEQFer5_KeyDown);
            this.tb_PEQFer5.Leave += new System.EventHandler(this.tb_PEQFer5_Leave);
            this.tb_PEQFer5.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_PEQFer5_MouseDoubleClick);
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
            // cb_PEQT_6
            // 
            this.cb_PEQT_6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_PEQT_6.DropDownWidth = 80;
            this.cb_PEQT_6.FormattingEnabled = true;
            this.cb_PEQT_6.Items.AddRange(new object[] {
            "Parametric",
            "L-Shelf 6 dB",
            "L-Shelf 12 dB",
            "H-Shelf 6 dB",
            "H-Shelf 12 dB"});
            this.cb_PEQT_6.Location = new System.Drawing.Point(589, 367);
            this.cb_PEQT_6.Name = "cb_PEQT_6";
            this.cb_PEQT_6.Size = new System.Drawing.Size(100, 20);
            this.cb_PEQT_6.TabIndex = 31;
            this.cb_PEQT_6.SelectedIndexChanged += new System.EventHandler(this.cb_PEQT_6_SelectedIndexChanged);
            // 
            // cb_PEQT_5
            // 
            this.cb_PEQT_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_PEQT_5.DropDownWidth = 80;
            this.cb_PEQT_5.FormattingEnabled = true;
            this.cb_PEQT_5.Items.AddRange(new object[] {
            "Parametric",
            "L-Shelf 6 dB",
            "L-Shelf 12 dB",
            "H-Shelf 6 dB",
            "H-Shelf 12 dB"});
            this.cb_PEQT_5.Location = new System.Drawing.Point(483, 367);
            this.cb_PEQT_5.Name = "cb_PEQT_5";
            this.cb_PEQT_5.Size = new System.Drawing.Size(100, 20);
            this.cb_PEQT_5.TabIndex = 30;
            this.cb_PEQT_5.SelectedIndexChanged += new System.EventHandler(this.cb_PEQT_5_SelectedIndexChanged);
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
            // PEQFer5_vsb
            // 
            this.PEQFer5_vsb.LargeChange = 1;
            this.PEQFer5_vsb.Location = new System.Drawing.Point(566, 393);
            this.PEQFer5_vsb.Maximum = 243;
            this.PEQFer5_vsb.Name = "PEQFer5_vsb";
            this.PEQFer5_vsb.Size = new System.Drawing.Size(17, 22);
            this.PEQFer5_vsb.TabIndex = 71;
            this.PEQFer5_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQFer5_vsb_Scroll);
            // 
            // PEQFer6_vsb
            // 
            this.PEQFer6_vsb.LargeChange = 1;
            this.PEQFer6_vsb.Location = new System.Drawing.Point(672, 393);
            this.PEQFer6_vsb.Maximum = 243;
            this.PEQFer6_vsb.Name = "PEQFer6_vsb";
            this.PEQFer6_vsb.Size = new System.Drawing.Size(17, 22);
            this.PEQFer6_vsb.TabIndex = 71;
            this.PEQFer6_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQFer6_vsb_Scroll);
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
            // PEQGain5_vsb
            // 
            this.PEQGain5_vsb.LargeChange = 1;
            this.PEQGain5_vsb.Location = new System.Drawing.Point(566, 420);
            this.PEQGain5_vsb.Maximum = 300;
            this.PEQGain5_vsb.Minimum = -150;
            this.PEQGain5_vsb.Name = "PEQGain5_vsb";
            this.PEQGain5_vsb.Size = new System.Drawing.Size(17, 22);
            this.PEQGain5_vsb.TabIndex = 71;
            this.PEQGain5_vsb.Value = 150;
            this.PEQGain5_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQGain5_vsb_Scroll);
            // 
            // PEQGain6_vsb
            // 
            this.PEQGain6_vsb.LargeChange = 1;
            this.PEQGain6_vsb.Location = new System.Drawing.Point(672, 420);
            this.PEQGain6_vsb.Maximum = 300;
            this.PEQGain6_vsb.Minimum = -150;
            this.PEQGain6_vsb.Name = "PEQGain6_vsb";
            this.PEQGain6_vsb.Size = new System.Drawing.Size(17, 22);
            this.PEQGain6_vsb.TabIndex = 71;
            this.PEQGain6_vsb.Value = 150;
            this.PEQGain6_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQGain6_vsb_Scroll);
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
            // PEQWidth5_vsb
            // 
            this.PEQWidth5_vsb.LargeChange = 1;
            this.PEQWidth5_vsb.Location = new System.Drawing.Point(566, 447);
            this.PEQWidth5_vsb.Maximum = 78;
            this.PEQWidth5_vsb.Name = "PEQWidth5_vsb";
            this.PEQWidth5_vsb.Size = new System.Drawing.Size(17, 22);
            this.PEQWidth5_vsb.TabIndex = 71;
            this.PEQWidth5_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQWidth5_vsb_Scroll);
            // 
            // PEQWidth6_vsb
            // 
            this.PEQWidth6_vsb.LargeChange = 1;
            this.PEQWidth6_vsb.Location = new System.Drawing.Point(672, 447);
            this.PEQWidth6_vsb.Maximum = 78;
            this.PEQWidth6_vsb.Name = "PEQWidth6_vsb";
            this.PEQWidth6_vsb.Size = new System.Drawing.Size(17, 22);
            this.PEQWidth6_vsb.TabIndex = 71;
            this.PEQWidth6_vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PEQWidth6_vsb_Scroll);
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
            // Form6bPEQ
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(694, 472);
            this.Controls.Add(this.SetShowQ);
            this.Controls.Add(this.SetShowBW);
            this.Controls.Add(this.Fer_Label);
            this.Controls.Add(this.Gain_Label);
            this.Controls.Add(this.Type_Label);
            this.Controls.Add(this.Width_Label);
            this.Controls.Add(this.PEQFer6_vsb);
            this.Controls.Add(this.PEQFer5_vsb);
            this.Controls.Add(this.PEQFer4_vsb);
            this.Controls.Add(this.PEQFer3_vsb);
            this.Controls.Add(this.PEQFer2_vsb);
            this.Controls.Add(this.PEQGain6_vsb);
            this.Controls.Add(this.PEQGain5_vsb);
            this.Controls.Add(this.PEQGain4_vsb);
            this.Controls.Add(this.PEQGain3_vsb);
            this.Controls.Add(this.PEQGain2_vsb);
            this.Controls.Add(this.PEQWidth6_vsb);
            this.Controls.Add(this.PEQWidth5_vsb);
            this.Controls.Add(this.PEQWidth4_vsb);
            this.Controls.Add(this.PEQWidth3_vsb);
            this.Controls.Add(this.PEQWidth2_vsb);
            this.Controls.Add(this.PEQWidth1_vsb);
            this.Controls.Add(this.PEQGain1_vsb);
            this.Controls.Add(this.PEQFer1_vsb);
            this.Controls.Add(this.tb_PEQBW6);
            this.Controls.Add(this.tb_PEQBW5);
            this.Controls.Add(this.tb_PEQBW4);
            this.Controls.Add(this.tb_PEQBW3);
            this.Controls.Add(this.tb_PEQBW2);
            this.Controls.Add(this.tb_PEQBW1);
            this.Controls.Add(this.tb_PEQGain6);
            this.Controls.Add(this.tb_PEQGain5);
            this.Controls.Add(this.tb_PEQGain4);
            this.Controls.Add(this.tb_PEQGain3);
            this.Controls.Add(this.tb_PEQGain2);
            this.Controls.Add(this.tb_PEQGain1);
            this.Controls.Add(this.tb_PEQFer6);
            this.Controls.Add(this.tb_PEQFer5);
            this.Controls.Add(this.tb_PEQFer4);
            this.Controls.Add(this.tb_PEQFer3);
            this.Controls.Add(this.tb_PEQFer2);
            this.Controls.Add(this.tb_PEQFer1);
            this.Controls.Add(this.cb_PEQT_6);
            this.Controls.Add(this.cb_PEQT_5);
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
            this.Name = "Form6bPEQ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form6bPEQ_FormClosed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form6bPEQ_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.FerRp_PB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
