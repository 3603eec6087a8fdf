namespace DSP_Software
{
    partial class FormXover
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// The 690x230 response graph, the row of "Output N" boxes that show or hide each output's
        /// curve, then one row per output: outputs 1-4 under the *_Label1 headers, 5-8 under the
        /// *_Label2 headers. Outputs 7-8 stay hidden until the constructor shows them.
        /// </summary>
        private void InitializeComponent()
        {
            this.Xover_Label = new System.Windows.Forms.Label();
            this.FerRp_PB = new System.Windows.Forms.PictureBox();
            this.VisibleCh_Label = new System.Windows.Forms.Label();
            this.Xover1S_CB = new System.Windows.Forms.CheckBox();
            this.Xover2S_CB = new System.Windows.Forms.CheckBox();
            this.Xover3S_CB = new System.Windows.Forms.CheckBox();
            this.Xover4S_CB = new System.Windows.Forms.CheckBox();
            this.Xover5S_CB = new System.Windows.Forms.CheckBox();
            this.Xover6S_CB = new System.Windows.Forms.CheckBox();
            this.Xover7S_CB = new System.Windows.Forms.CheckBox();
            this.Xover8S_CB = new System.Windows.Forms.CheckBox();
            this.HPT_Label1 = new System.Windows.Forms.Label();
            this.HPF_Label1 = new System.Windows.Forms.Label();
            this.LPT_Label1 = new System.Windows.Forms.Label();
            this.LPF_Label1 = new System.Windows.Forms.Label();
            this.Out1_Label = new System.Windows.Forms.Label();
            this.Xover1_HPTyp_CB = new System.Windows.Forms.ComboBox();
            this.Xover1_HPFer_VSB = new System.Windows.Forms.VScrollBar();
            this.Xover1_HPFer_TB = new System.Windows.Forms.TextBox();
            this.Xover1_LPTyp_CB = new System.Windows.Forms.ComboBox();
            this.Xover1_LPFer_VSB = new System.Windows.Forms.VScrollBar();
            this.Xover1_LPFer_TB = new System.Windows.Forms.TextBox();
            this.Out2_Label = new System.Windows.Forms.Label();
            this.Xover2_HPTyp_CB = new System.Windows.Forms.ComboBox();
            this.Xover2_HPFer_VSB = new System.Windows.Forms.VScrollBar();
            this.Xover2_HPFer_TB = new System.Windows.Forms.TextBox();
            this.Xover2_LPTyp_CB = new System.Windows.Forms.ComboBox();
            this.Xover2_LPFer_VSB = new System.Windows.Forms.VScrollBar();
            this.Xover2_LPFer_TB = new System.Windows.Forms.TextBox();
            this.Out3_Label = new System.Windows.Forms.Label();
            this.Xover3_HPTyp_CB = new System.Windows.Forms.ComboBox();
            this.Xover3_HPFer_VSB = new System.Windows.Forms.VScrollBar();
            this.Xover3_HPFer_TB = new System.Windows.Forms.TextBox();
            this.Xover3_LPTyp_CB = new System.Windows.Forms.ComboBox();
            this.Xover3_LPFer_VSB = new System.Windows.Forms.VScrollBar();
            this.Xover3_LPFer_TB = new System.Windows.Forms.TextBox();
            this.Out4_Label = new System.Windows.Forms.Label();
            this.Xover4_HPTyp_CB = new System.Windows.Forms.ComboBox();
            this.Xover4_HPFer_VSB = new System.Windows.Forms.VScrollBar();
            this.Xover4_HPFer_TB = new System.Windows.Forms.TextBox();
            this.Xover4_LPTyp_CB = new System.Windows.Forms.ComboBox();
            this.Xover4_LPFer_VSB = new System.Windows.Forms.VScrollBar();
            this.Xover4_LPFer_TB = new System.Windows.Forms.TextBox();
            this.HPT_Label2 = new System.Windows.Forms.Label();
            this.HPF_Label2 = new System.Windows.Forms.Label();
            this.LPT_Label2 = new System.Windows.Forms.Label();
            this.LPF_Label2 = new System.Windows.Forms.Label();
            this.Out5_Label = new System.Windows.Forms.Label();
            this.Xover5_HPTyp_CB = new System.Windows.Forms.ComboBox();
            this.Xover5_HPFer_VSB = new System.Windows.Forms.VScrollBar();
            this.Xover5_HPFer_TB = new System.Windows.Forms.TextBox();
            this.Xover5_LPTyp_CB = new System.Windows.Forms.ComboBox();
            this.Xover5_LPFer_VSB = new System.Windows.Forms.VScrollBar();
            this.Xover5_LPFer_TB = new System.Windows.Forms.TextBox();
            this.Out6_Label = new System.Windows.Forms.Label();
            this.Xover6_HPTyp_CB = new System.Windows.Forms.ComboBox();
            this.Xover6_HPFer_VSB = new System.Windows.Forms.VScrollBar();
            this.Xover6_HPFer_TB = new System.Windows.Forms.TextBox();
            this.Xover6_LPTyp_CB = new System.Windows.Forms.ComboBox();
            this.Xover6_LPFer_VSB = new System.Windows.Forms.VScrollBar();
            this.Xover6_LPFer_TB = new System.Windows.Forms.TextBox();
            this.Out7_Label = new System.Windows.Forms.Label();
            this.Xover7_HPTyp_CB = new System.Windows.Forms.ComboBox();
            this.Xover7_HPFer_VSB = new System.Windows.Forms.VScrollBar();
            this.Xover7_HPFer_TB = new System.Windows.Forms.TextBox();
            this.Xover7_LPTyp_CB = new System.Windows.Forms.ComboBox();
            this.Xover7_LPFer_VSB = new System.Windows.Forms.VScrollBar();
            this.Xover7_LPFer_TB = new System.Windows.Forms.TextBox();
            this.Out8_Label = new System.Windows.Forms.Label();
            this.Xover8_HPTyp_CB = new System.Windows.Forms.ComboBox();
            this.Xover8_HPFer_VSB = new System.Windows.Forms.VScrollBar();
            this.Xover8_HPFer_TB = new System.Windows.Forms.TextBox();
            this.Xover8_LPTyp_CB = new System.Windows.Forms.ComboBox();
            this.Xover8_LPFer_VSB = new System.Windows.Forms.VScrollBar();
            this.Xover8_LPFer_TB = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.FerRp_PB)).BeginInit();
            this.SuspendLayout();
            // 
            // Xover_Label
            // 
            this.Xover_Label.AutoSize = true;
            this.Xover_Label.BackColor = System.Drawing.Color.Transparent;
            this.Xover_Label.Font = new System.Drawing.Font("Calibri", 16.75F, System.Drawing.FontStyle.Bold);
            this.Xover_Label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Xover_Label.Location = new System.Drawing.Point(210, 9);
            this.Xover_Label.Name = "Xover_Label";
            this.Xover_Label.Size = new System.Drawing.Size(270, 28);
            this.Xover_Label.TabIndex = 0;
            this.Xover_Label.Text = "High Pass / Low Pass Filter";
            // 
            // FerRp_PB
            // 
            this.FerRp_PB.Location = new System.Drawing.Point(2, 42);
            this.FerRp_PB.Name = "FerRp_PB";
            this.FerRp_PB.Size = new System.Drawing.Size(690, 230);
            this.FerRp_PB.TabIndex = 1;
            this.FerRp_PB.TabStop = false;
            this.FerRp_PB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FerRp_PB_MouseDown);
            this.FerRp_PB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FerRp_PB_MouseMove);
            this.FerRp_PB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FerRp_PB_MouseUp);
            // 
            // VisibleCh_Label
            // 
            this.VisibleCh_Label.AutoSize = true;
            this.VisibleCh_Label.BackColor = System.Drawing.Color.Transparent;
            this.VisibleCh_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.VisibleCh_Label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.VisibleCh_Label.Location = new System.Drawing.Point(20, 282);
            this.VisibleCh_Label.Name = "VisibleCh_Label";
            this.VisibleCh_Label.Size = new System.Drawing.Size(100, 13);
            this.VisibleCh_Label.TabIndex = 2;
            this.VisibleCh_Label.Text = "Visible Channels";
            // 
            // Xover1S_CB
            // 
            this.Xover1S_CB.BackColor = System.Drawing.Color.Transparent;
            this.Xover1S_CB.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Xover1S_CB.Location = new System.Drawing.Point(20, 300);
            this.Xover1S_CB.Name = "Xover1S_CB";
            this.Xover1S_CB.Size = new System.Drawing.Size(78, 17);
            this.Xover1S_CB.TabIndex = 3;
            this.Xover1S_CB.Text = "Output 1";
            this.Xover1S_CB.UseVisualStyleBackColor = false;
            this.Xover1S_CB.CheckedChanged += new System.EventHandler(this.Xover1S_CB_CheckedChanged);
            // 
            // Xover2S_CB
            // 
            this.Xover2S_CB.BackColor = System.Drawing.Color.Transparent;
            this.Xover2S_CB.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Xover2S_CB.Location = new System.Drawing.Point(102, 300);
            this.Xover2S_CB.Name = "Xover2S_CB";
            this.Xover2S_CB.Size = new System.Drawing.Size(78, 17);
            this.Xover2S_CB.TabIndex = 4;
            this.Xover2S_CB.Text = "Output 2";
            this.Xover2S_CB.UseVisualStyleBackColor = false;
            this.Xover2S_CB.CheckedChanged += new System.EventHandler(this.Xover2S_CB_CheckedChanged);
            // 
            // Xover3S_CB
            // 
            this.Xover3S_CB.BackColor = System.Drawing.Color.Transparent;
            this.Xover3S_CB.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Xover3S_CB.Location = new System.Drawing.Point(184, 300);
            this.Xover3S_CB.Name = "Xover3S_CB";
            this.Xover3S_CB.Size = new System.Drawing.Size(78, 17);
            this.Xover3S_CB.TabIndex = 5;
            this.Xover3S_CB.Text = "Output 3";
            this.Xover3S_CB.UseVisualStyleBackColor = false;
            this.Xover3S_CB.CheckedChanged += new System.EventHandler(this.Xover3S_CB_CheckedChanged);
            // 
            // Xover4S_CB
            // 
            this.Xover4S_CB.BackColor = System.Drawing.Color.Transparent;
            this.Xover4S_CB.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Xover4S_CB.Location = new System.Drawing.Point(266, 300);
            this.Xover4S_CB.Name = "Xover4S_CB";
            this.Xover4S_CB.Size = new System.Drawing.Size(78, 17);
            this.Xover4S_CB.TabIndex = 6;
            this.Xover4S_CB.Text = "Output 4";
            this.Xover4S_CB.UseVisualStyleBackColor = false;
            this.Xover4S_CB.CheckedChanged += new System.EventHandler(this.Xover4S_CB_CheckedChanged);
            // 
            // Xover5S_CB
            // 
            this.Xover5S_CB.BackColor = System.Drawing.Color.Transparent;
            this.Xover5S_CB.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Xover5S_CB.Location = new System.Drawing.Point(348, 300);
            this.Xover5S_CB.Name = "Xover5S_CB";
            this.Xover5S_CB.Size = new System.Drawing.Size(78, 17);
            this.Xover5S_CB.TabIndex = 7;
            this.Xover5S_CB.Text = "Output 5";
            this.Xover5S_CB.UseVisualStyleBackColor = false;
            this.Xover5S_CB.CheckedChanged += new System.EventHandler(this.Xover5S_CB_CheckedChanged);
            // 
            // Xover6S_CB
            // 
            this.Xover6S_CB.BackColor = System.Drawing.Color.Transparent;
            this.Xover6S_CB.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Xover6S_CB.Location = new System.Drawing.Point(430, 300);
            this.Xover6S_CB.Name = "Xover6S_CB";
            this.Xover6S_CB.Size = new System.Drawing.Size(78, 17);
            this.Xover6S_CB.TabIndex = 8;
            this.Xover6S_CB.Text = "Output 6";
            this.Xover6S_CB.UseVisualStyleBackColor = false;
            this.Xover6S_CB.CheckedChanged += new System.EventHandler(this.Xover6S_CB_CheckedChanged);
            // 
            // Xover7S_CB
            // 
            this.Xover7S_CB.BackColor = System.Drawing.Color.Transparent;
            this.Xover7S_CB.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Xover7S_CB.Location = new System.Drawing.Point(512, 300);
            this.Xover7S_CB.Name = "Xover7S_CB";
            this.Xover7S_CB.Size = new System.Drawing.Size(78, 17);
            this.Xover7S_CB.TabIndex = 9;
            this.Xover7S_CB.Text = "Output 7";
            this.Xover7S_CB.UseVisualStyleBackColor = false;
            this.Xover7S_CB.Visible = false;
            this.Xover7S_CB.CheckedChanged += new System.EventHandler(this.Xover7S_CB_CheckedChanged);
            // 
            // Xover8S_CB
            // 
            this.Xover8S_CB.BackColor = System.Drawing.Color.Transparent;
            this.Xover8S_CB.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Xover8S_CB.Location = new System.Drawing.Point(594, 300);
            this.Xover8S_CB.Name = "Xover8S_CB";
            this.Xover8S_CB.Size = new System.Drawing.Size(78, 17);
            this.Xover8S_CB.TabIndex = 10;
            this.Xover8S_CB.Text = "Output 8";
            this.Xover8S_CB.UseVisualStyleBackColor = false;
            this.Xover8S_CB.Visible = false;
            this.Xover8S_CB.CheckedChanged += new System.EventHandler(this.Xover8S_CB_CheckedChanged);
            // 
            // HPT_Label1
            // 
            this.HPT_Label1.AutoSize = true;
            this.HPT_Label1.BackColor = System.Drawing.Color.Transparent;
            this.HPT_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.HPT_Label1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.HPT_Label1.Location = new System.Drawing.Point(100, 328);
            this.HPT_Label1.Name = "HPT_Label1";
            this.HPT_Label1.Size = new System.Drawing.Size(60, 13);
            this.HPT_Label1.TabIndex = 11;
            this.HPT_Label1.Text = "HPF Type";
            // 
            // HPF_Label1
            // 
            this.HPF_Label1.AutoSize = true;
            this.HPF_Label1.BackColor = System.Drawing.Color.Transparent;
            this.HPF_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.HPF_Label1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.HPF_Label1.Location = new System.Drawing.Point(270, 328);
            this.HPF_Label1.Name = "HPF_Label1";
            this.HPF_Label1.Size = new System.Drawing.Size(60, 13);
            this.HPF_Label1.TabIndex = 12;
            this.HPF_Label1.Text = "HPF Freq";
            // 
            // LPT_Label1
            // 
            this.LPT_Label1.AutoSize = true;
            this.LPT_Label1.BackColor = System.Drawing.Color.Transparent;
            this.LPT_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.LPT_Label1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.LPT_Label1.Location = new System.Drawing.Point(390, 328);
            this.LPT_Label1.Name = "LPT_Label1";
            this.LPT_Label1.Size = new System.Drawing.Size(60, 13);
            this.LPT_Label1.TabIndex = 13;
            this.LPT_Label1.Text = "LPF Type";
            // 
            // LPF_Label1
            // 
            this.LPF_Label1.AutoSize = true;
            this.LPF_Label1.BackColor = System.Drawing.Color.Transparent;
            this.LPF_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.LPF_Label1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.LPF_Label1.Location = new System.Drawing.Point(560, 328);
            this.LPF_Label1.Name = "LPF_Label1";
            this.LPF_Label1.Size = new System.Drawing.Size(60, 13);
            this.LPF_Label1.TabIndex = 14;
            this.LPF_Label1.Text = "LPF Freq";
            // 
            // Out1_Label
            // 
            this.Out1_Label.AutoSize = true;
            this.Out1_Label.BackColor = System.Drawing.Color.Transparent;
            this.Out1_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.Out1_Label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Out1_Label.Location = new System.Drawing.Point(20, 350);
            this.Out1_Label.Name = "Out1_Label";
            this.Out1_Label.Size = new System.Drawing.Size(50, 13);
            this.Out1_Label.TabIndex = 15;
            this.Out1_Label.Text = "Output1";
            // 
            // Xover1_HPTyp_CB
            // 
            this.Xover1_HPTyp_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Xover1_HPTyp_CB.Items.AddRange(MainForm.XoverTypName);
            this.Xover1_HPTyp_CB.Location = new System.Drawing.Point(100, 346);
            this.Xover1_HPTyp_CB.Name = "Xover1_HPTyp_CB";
            this.Xover1_HPTyp_CB.Size = new System.Drawing.Size(140, 21);
            this.Xover1_HPTyp_CB.TabIndex = 16;
            this.Xover1_HPTyp_CB.SelectedIndexChanged += new System.EventHandler(this.Xover1_HPTyp_CB_SelectedIndexChanged);
            // 
            // Xover1_HPFer_VSB
            // 
            this.Xover1_HPFer_VSB.LargeChange = 1;
            this.Xover1_HPFer_VSB.Location = new System.Drawing.Point(270, 346);
            this.Xover1_HPFer_VSB.Maximum = 244;
            this.Xover1_HPFer_VSB.Name = "Xover1_HPFer_VSB";
            this.Xover1_HPFer_VSB.Size = new System.Drawing.Size(14, 20);
            this.Xover1_HPFer_VSB.TabIndex = 17;
            this.Xover1_HPFer_VSB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Xover1_HPFer_VSB_Scroll);
            // 
            // Xover1_HPFer_TB
            // 
            this.Xover1_HPFer_TB.Location = new System.Drawing.Point(284, 346);
            this.Xover1_HPFer_TB.Name = "Xover1_HPFer_TB";
            this.Xover1_HPFer_TB.Size = new System.Drawing.Size(70, 20);
            this.Xover1_HPFer_TB.TabIndex = 18;
            this.Xover1_HPFer_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Xover1_HPFer_TB_KeyDown);
            this.Xover1_HPFer_TB.Leave += new System.EventHandler(this.Xover1_HPFer_TB_Leave);
            this.Xover1_HPFer_TB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Xover1_HPFer_TB_MouseDoubleClick);
            // 
            // Xover1_LPTyp_CB
            // 
            this.Xover1_LPTyp_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Xover1_LPTyp_CB.Items.AddRange(MainForm.XoverTypName);
            this.Xover1_LPTyp_CB.Location = new System.Drawing.Point(390, 346);
            this.Xover1_LPTyp_CB.Name = "Xover1_LPTyp_CB";
            this.Xover1_LPTyp_CB.Size = new System.Drawing.Size(140, 21);
            this.Xover1_LPTyp_CB.TabIndex = 19;
            this.Xover1_LPTyp_CB.SelectedIndexChanged += new System.EventHandler(this.Xover1_LPTyp_CB_SelectedIndexChanged);
            // 
            // Xover1_LPFer_VSB
            // 
            this.Xover1_LPFer_VSB.LargeChange = 1;
            this.Xover1_LPFer_VSB.Location = new System.Drawing.Point(560, 346);
            this.Xover1_LPFer_VSB.Maximum = 244;
            this.Xover1_LPFer_VSB.Name = "Xover1_LPFer_VSB";
            this.Xover1_LPFer_VSB.Size = new System.Drawing.Size(14, 20);
            this.Xover1_LPFer_VSB.TabIndex = 20;
            this.Xover1_LPFer_VSB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Xover1_LPFer_VSB_Scroll);
            // 
            // Xover1_LPFer_TB
            // 
            this.Xover1_LPFer_TB.Location = new System.Drawing.Point(574, 346);
            this.Xover1_LPFer_TB.Name = "Xover1_LPFer_TB";
            this.Xover1_LPFer_TB.Size = new System.Drawing.Size(70, 20);
            this.Xover1_LPFer_TB.TabIndex = 21;
            this.Xover1_LPFer_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Xover1_LPFer_TB_KeyDown);
            this.Xover1_LPFer_TB.Leave += new System.EventHandler(this.Xover1_LPFer_TB_Leave);
            this.Xover1_LPFer_TB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Xover1_LPFer_TB_MouseDoubleClick);
            // 
            // Out2_Label
            // 
            this.Out2_Label.AutoSize = true;
            this.Out2_Label.BackColor = System.Drawing.Color.Transparent;
            this.Out2_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.Out2_Label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Out2_Label.Location = new System.Drawing.Point(20, 376);
            this.Out2_Label.Name = "Out2_Label";
            this.Out2_Label.Size = new System.Drawing.Size(50, 13);
            this.Out2_Label.TabIndex = 22;
            this.Out2_Label.Text = "Output2";
            // 
            // Xover2_HPTyp_CB
            // 
            this.Xover2_HPTyp_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Xover2_HPTyp_CB.Items.AddRange(MainForm.XoverTypName);
            this.Xover2_HPTyp_CB.Location = new System.Drawing.Point(100, 372);
            this.Xover2_HPTyp_CB.Name = "Xover2_HPTyp_CB";
            this.Xover2_HPTyp_CB.Size = new System.Drawing.Size(140, 21);
            this.Xover2_HPTyp_CB.TabIndex = 23;
            this.Xover2_HPTyp_CB.SelectedIndexChanged += new System.EventHandler(this.Xover2_HPTyp_CB_SelectedIndexChanged);
            // 
            // Xover2_HPFer_VSB
            // 
            this.Xover2_HPFer_VSB.LargeChange = 1;
            this.Xover2_HPFer_VSB.Location = new System.Drawing.Point(270, 372);
            this.Xover2_HPFer_VSB.Maximum = 244;
            this.Xover2_HPFer_VSB.Name = "Xover2_HPFer_VSB";
            this.Xover2_HPFer_VSB.Size = new System.Drawing.Size(14, 20);
            this.Xover2_HPFer_VSB.TabIndex = 24;
            this.Xover2_HPFer_VSB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Xover2_HPFer_VSB_Scroll);
            // 
            // Xover2_HPFer_TB
            // 
            this.Xover2_HPFer_TB.Location = new System.Drawing.Point(284, 372);
            this.Xover2_HPFer_TB.Name = "Xover2_HPFer_TB";
            this.Xover2_HPFer_TB.Size = new System.Drawing.Size(70, 20);
            this.Xover2_HPFer_TB.TabIndex = 25;
            this.Xover2_HPFer_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Xover2_HPFer_TB_KeyDown);
            this.Xover2_HPFer_TB.Leave += new System.EventHandler(this.Xover2_HPFer_TB_Leave);
            this.Xover2_HPFer_TB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Xover2_HPFer_TB_MouseDoubleClick);
            // 
            // Xover2_LPTyp_CB
            // 
            this.Xover2_LPTyp_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Xover2_LPTyp_CB.Items.AddRange(MainForm.XoverTypName);
            this.Xover2_LPTyp_CB.Location = new System.Drawing.Point(390, 372);
            this.Xover2_LPTyp_CB.Name = "Xover2_LPTyp_CB";
            this.Xover2_LPTyp_CB.Size = new System.Drawing.Size(140, 21);
            this.Xover2_LPTyp_CB.TabIndex = 26;
            this.Xover2_LPTyp_CB.SelectedIndexChanged += new System.EventHandler(this.Xover2_LPTyp_CB_SelectedIndexChanged);
            // 
            // Xover2_LPFer_VSB
            // 
            this.Xover2_LPFer_VSB.LargeChange = 1;
            this.Xover2_LPFer_VSB.Location = new System.Drawing.Point(560, 372);
            this.Xover2_LPFer_VSB.Maximum = 244;
            this.Xover2_LPFer_VSB.Name = "Xover2_LPFer_VSB";
            this.Xover2_LPFer_VSB.Size = new System.Drawing.Size(14, 20);
            this.Xover2_LPFer_VSB.TabIndex = 27;
            this.Xover2_LPFer_VSB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Xover2_LPFer_VSB_Scroll);
            // 
            // Xover2_LPFer_TB
            // 
            this.Xover2_LPFer_TB.Location = new System.Drawing.Point(574, 372);
            this.Xover2_LPFer_TB.Name = "Xover2_LPFer_TB";
            this.Xover2_LPFer_TB.Size = new System.Drawing.Size(70, 20);
            this.Xover2_LPFer_TB.TabIndex = 28;
            this.Xover2_LPFer_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Xover2_LPFer_TB_KeyDown);
            this.Xover2_LPFer_TB.Leave += new System.EventHandler(this.Xover2_LPFer_TB_Leave);
            this.Xover2_LPFer_TB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Xover2_LPFer_TB_MouseDoubleClick);
            // 
            // Out3_Label
            // 
            this.Out3_Label.AutoSize = true;
            this.Out3_Label.BackColor = System.Drawing.Color.Transparent;
            this.Out3_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.Out3_Label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Out3_Label.Location = new System.Drawing.Point(20, 402);
            this.Out3_Label.Name = "Out3_Label";
            this.Out3_Label.Size = new System.Drawing.Size(50, 13);
            this.Out3_Label.TabIndex = 29;
            this.Out3_Label.Text = "Output3";
            // 
            // Xover3_HPTyp_CB
            // 
            this.Xover3_HPTyp_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Xover3_HPTyp_CB.Items.AddRange(MainForm.XoverTypName);
            this.Xover3_HPTyp_CB.Location = new System.Drawing.Point(100, 398);
            this.Xover3_HPTyp_CB.Name = "Xover3_HPTyp_CB";
            this.Xover3_HPTyp_CB.Size = new System.Drawing.Size(140, 21);
            this.Xover3_HPTyp_CB.TabIndex = 30;
            this.Xover3_HPTyp_CB.SelectedIndexChanged += new System.EventHandler(this.Xover3_HPTyp_CB_SelectedIndexChanged);
            // 
            // Xover3_HPFer_VSB
            // 
            this.Xover3_HPFer_VSB.LargeChange = 1;
            this.Xover3_HPFer_VSB.Location = new System.Drawing.Point(270, 398);
            this.Xover3_HPFer_VSB.Maximum = 244;
            this.Xover3_HPFer_VSB.Name = "Xover3_HPFer_VSB";
            this.Xover3_HPFer_VSB.Size = new System.Drawing.Size(14, 20);
            this.Xover3_HPFer_VSB.TabIndex = 31;
            this.Xover3_HPFer_VSB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Xover3_HPFer_VSB_Scroll);
            // 
            // Xover3_HPFer_TB
            // 
            this.Xover3_HPFer_TB.Location = new System.Drawing.Point(284, 398);
            this.Xover3_HPFer_TB.Name = "Xover3_HPFer_TB";
            this.Xover3_HPFer_TB.Size = new System.Drawing.Size(70, 20);
            this.Xover3_HPFer_TB.TabIndex = 32;
            this.Xover3_HPFer_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Xover3_HPFer_TB_KeyDown);
            this.Xover3_HPFer_TB.Leave += new System.EventHandler(this.Xover3_HPFer_TB_Leave);
            this.Xover3_HPFer_TB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Xover3_HPFer_TB_MouseDoubleClick);
            // 
            // Xover3_LPTyp_CB
            // 
            this.Xover3_LPTyp_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Xover3_LPTyp_CB.Items.AddRange(MainForm.XoverTypName);
            this.Xover3_LPTyp_CB.Location = new System.Drawing.Point(390, 398);
            this.Xover3_LPTyp_CB.Name = "Xover3_LPTyp_CB";
            this.Xover3_LPTyp_CB.Size = new System.Drawing.Size(140, 21);
            this.Xover3_LPTyp_CB.TabIndex = 33;
            this.Xover3_LPTyp_CB.SelectedIndexChanged += new System.EventHandler(this.Xover3_LPTyp_CB_SelectedIndexChanged);
            // 
            // Xover3_LPFer_VSB
            // 
            this.Xover3_LPFer_VSB.LargeChange = 1;
            this.Xover3_LPFer_VSB.Location = new System.Drawing.Point(560, 398);
            this.Xover3_LPFer_VSB.Maximum = 244;
            this.Xover3_LPFer_VSB.Name = "Xover3_LPFer_VSB";
            this.Xover3_LPFer_VSB.Size = new System.Drawing.Size(14, 20);
            this.Xover3_LPFer_VSB.TabIndex = 34;
            this.Xover3_LPFer_VSB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Xover3_LPFer_VSB_Scroll);
            // 
            // Xover3_LPFer_TB
            // 
            this.Xover3_LPFer_TB.Location = new System.Drawing.Point(574, 398);
            this.Xover3_LPFer_TB.Name = "Xover3_LPFer_TB";
            this.Xover3_LPFer_TB.Size = new System.Drawing.Size(70, 20);
            this.Xover3_LPFer_TB.TabIndex = 35;
            this.Xover3_LPFer_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Xover3_LPFer_TB_KeyDown);
            this.Xover3_LPFer_TB.Leave += new System.EventHandler(this.Xover3_LPFer_TB_Leave);
            this.Xover3_LPFer_TB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Xover3_LPFer_TB_MouseDoubleClick);
            // 
            // Out4_Label
            // 
            this.Out4_Label.AutoSize = true;
            this.Out4_Label.BackColor = System.Drawing.Color.Transparent;
            this.Out4_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.Out4_Label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Out4_Label.Location = new System.Drawing.Point(20, 428);
            this.Out4_Label.Name = "Out4_Label";
            this.Out4_Label.Size = new System.Drawing.Size(50, 13);
            this.Out4_Label.TabIndex = 36;
            this.Out4_Label.Text = "Output4";
            // 
            // Xover4_HPTyp_CB
            // 
            this.Xover4_HPTyp_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Xover4_HPTyp_CB.Items.AddRange(MainForm.XoverTypName);
            this.Xover4_HPTyp_CB.Location = new System.Drawing.Point(100, 424);
            this.Xover4_HPTyp_CB.Name = "Xover4_HPTyp_CB";
            this.Xover4_HPTyp_CB.Size = new System.Drawing.Size(140, 21);
            this.Xover4_HPTyp_CB.TabIndex = 37;
            this.Xover4_HPTyp_CB.SelectedIndexChanged += new System.EventHandler(this.Xover4_HPTyp_CB_SelectedIndexChanged);
            // 
            // Xover4_HPFer_VSB
            // 
            this.Xover4_HPFer_VSB.LargeChange = 1;
            this.Xover4_HPFer_VSB.Location = new System.Drawing.Point(270, 424);
            this.Xover4_HPFer_VSB.Maximum = 244;
            this.Xover4_HPFer_VSB.Name = "Xover4_HPFer_VSB";
            this.Xover4_HPFer_VSB.Size = new System.Drawing.Size(14, 20);
            this.Xover4_HPFer_VSB.TabIndex = 38;
            this.Xover4_HPFer_VSB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Xover4_HPFer_VSB_Scroll);
            // 
            // Xover4_HPFer_TB
            // 
            this.Xover4_HPFer_TB.Location = new System.Drawing.Point(284, 424);
            this.Xover4_HPFer_TB.Name = "Xover4_HPFer_TB";
            this.Xover4_HPFer_TB.Size = new System.Drawing.Size(70, 20);
            this.Xover4_HPFer_TB.TabIndex = 39;
            this.Xover4_HPFer_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Xover4_HPFer_TB_KeyDown);
            this.Xover4_HPFer_TB.Leave += new System.EventHandler(this.Xover4_HPFer_TB_Leave);
            this.Xover4_HPFer_TB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Xover4_HPFer_TB_MouseDoubleClick);
            // 
            // Xover4_LPTyp_CB
            // 
            this.Xover4_LPTyp_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Xover4_LPTyp_CB.Items.AddRange(MainForm.XoverTypName);
            this.Xover4_LPTyp_CB.Location = new System.Drawing.Point(390, 424);
            this.Xover4_LPTyp_CB.Name = "Xover4_LPTyp_CB";
            this.Xover4_LPTyp_CB.Size = new System.Drawing.Size(140, 21);
            this.Xover4_LPTyp_CB.TabIndex = 40;
            this.Xover4_LPTyp_CB.SelectedIndexChanged += new System.EventHandler(this.Xover4_LPTyp_CB_SelectedIndexChanged);
            // 
            // Xover4_LPFer_VSB
            // 
            this.Xover4_LPFer_VSB.LargeChange = 1;
            this.Xover4_LPFer_VSB.Location = new System.Drawing.Point(560, 424);
            this.Xover4_LPFer_VSB.Maximum = 244;
            this.Xover4_LPFer_VSB.Name = "Xover4_LPFer_VSB";
            this.Xover4_LPFer_VSB.Size = new System.Drawing.Size(14, 20);
            this.Xover4_LPFer_VSB.TabIndex = 41;
            this.Xover4_LPFer_VSB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Xover4_LPFer_VSB_Scroll);
            // 
            // Xover4_LPFer_TB
            // 
            this.Xover4_LPFer_TB.Location = new System.Drawing.Point(574, 424);
            this.Xover4_LPFer_TB.Name = "Xover4_LPFer_TB";
            this.Xover4_LPFer_TB.Size = new System.Drawing.Size(70, 20);
            this.Xover4_LPFer_TB.TabIndex = 42;
            this.Xover4_LPFer_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Xover4_LPFer_TB_KeyDown);
            this.Xover4_LPFer_TB.Leave += new System.EventHandler(this.Xover4_LPFer_TB_Leave);
            this.Xover4_LPFer_TB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Xover4_LPFer_TB_MouseDoubleClick);
            // 
            // HPT_Label2
            // 
            this.HPT_Label2.AutoSize = true;
            this.HPT_Label2.BackColor = System.Drawing.Color.Transparent;
            this.HPT_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.HPT_Label2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.HPT_Label2.Location = new System.Drawing.Point(100, 456);
            this.HPT_Label2.Name = "HPT_Label2";
            this.HPT_Label2.Size = new System.Drawing.Size(60, 13);
            this.HPT_Label2.TabIndex = 43;
            this.HPT_Label2.Text = "HPF Type";
            // 
            // HPF_Label2
            // 
            this.HPF_Label2.AutoSize = true;
            this.HPF_Label2.BackColor = System.Drawing.Color.Transparent;
            this.HPF_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.HPF_Label2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.HPF_Label2.Location = new System.Drawing.Point(270, 456);
            this.HPF_Label2.Name = "HPF_Label2";
            this.HPF_Label2.Size = new System.Drawing.Size(60, 13);
            this.HPF_Label2.TabIndex = 44;
            this.HPF_Label2.Text = "HPF Freq";
            // 
            // LPT_Label2
            // 
            this.LPT_Label2.AutoSize = true;
            this.LPT_Label2.BackColor = System.Drawing.Color.Transparent;
            this.LPT_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.LPT_Label2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.LPT_Label2.Location = new System.Drawing.Point(390, 456);
            this.LPT_Label2.Name = "LPT_Label2";
            this.LPT_Label2.Size = new System.Drawing.Size(60, 13);
            this.LPT_Label2.TabIndex = 45;
            this.LPT_Label2.Text = "LPF Type";
            // 
            // LPF_Label2
            // 
            this.LPF_Label2.AutoSize = true;
            this.LPF_Label2.BackColor = System.Drawing.Color.Transparent;
            this.LPF_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.LPF_Label2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.LPF_Label2.Location = new System.Drawing.Point(560, 456);
            this.LPF_Label2.Name = "LPF_Label2";
            this.LPF_Label2.Size = new System.Drawing.Size(60, 13);
            this.LPF_Label2.TabIndex = 46;
            this.LPF_Label2.Text = "LPF Freq";
            // 
            // Out5_Label
            // 
            this.Out5_Label.AutoSize = true;
            this.Out5_Label.BackColor = System.Drawing.Color.Transparent;
            this.Out5_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.Out5_Label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Out5_Label.Location = new System.Drawing.Point(20, 478);
            this.Out5_Label.Name = "Out5_Label";
            this.Out5_Label.Size = new System.Drawing.Size(50, 13);
            this.Out5_Label.TabIndex = 47;
            this.Out5_Label.Text = "Output5";
            // 
            // Xover5_HPTyp_CB
            // 
            this.Xover5_HPTyp_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Xover5_HPTyp_CB.Items.AddRange(MainForm.XoverTypName);
            this.Xover5_HPTyp_CB.Location = new System.Drawing.Point(100, 474);
            this.Xover5_HPTyp_CB.Name = "Xover5_HPTyp_CB";
            this.Xover5_HPTyp_CB.Size = new System.Drawing.Size(140, 21);
            this.Xover5_HPTyp_CB.TabIndex = 48;
            this.Xover5_HPTyp_CB.SelectedIndexChanged += new System.EventHandler(this.Xover5_HPTyp_CB_SelectedIndexChanged);
            // 
            // Xover5_HPFer_VSB
            // 
            this.Xover5_HPFer_VSB.LargeChange = 1;
            this.Xover5_HPFer_VSB.Location = new System.Drawing.Point(270, 474);
            this.Xover5_HPFer_VSB.Maximum = 244;
            this.Xover5_HPFer_VSB.Name = "Xover5_HPFer_VSB";
            this.Xover5_HPFer_VSB.Size = new System.Drawing.Size(14, 20);
            this.Xover5_HPFer_VSB.TabIndex = 49;
            this.Xover5_HPFer_VSB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Xover5_HPFer_VSB_Scroll);
            // 
            // Xover5_HPFer_TB
            // 
            this.Xover5_HPFer_TB.Location = new System.Drawing.Point(284, 474);
            this.Xover5_HPFer_TB.Name = "Xover5_HPFer_TB";
            this.Xover5_HPFer_TB.Size = new System.Drawing.Size(70, 20);
            this.Xover5_HPFer_TB.TabIndex = 50;
            this.Xover5_HPFer_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Xover5_HPFer_TB_KeyDown);
            this.Xover5_HPFer_TB.Leave += new System.EventHandler(this.Xover5_HPFer_TB_Leave);
            this.Xover5_HPFer_TB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Xover5_HPFer_TB_MouseDoubleClick);
            // 
            // Xover5_LPTyp_CB
            // 
            this.Xover5_LPTyp_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Xover5_LPTyp_CB.Items.AddRange(MainForm.XoverTypName);
            this.Xover5_LPTyp_CB.Location = new System.Drawing.Point(390, 474);
            this.Xover5_LPTyp_CB.Name = "Xover5_LPTyp_CB";
            this.Xover5_LPTyp_CB.Size = new System.Drawing.Size(140, 21);
            this.Xover5_LPTyp_CB.TabIndex = 51;
            this.Xover5_LPTyp_CB.SelectedIndexChanged += new System.EventHandler(this.Xover5_LPTyp_CB_SelectedIndexChanged);
            // 
            // Xover5_LPFer_VSB
            // 
            this.Xover5_LPFer_VSB.LargeChange = 1;
            this.Xover5_LPFer_VSB.Location = new System.Drawing.Point(560, 474);
            this.Xover5_LPFer_VSB.Maximum = 244;
            this.Xover5_LPFer_VSB.Name = "Xover5_LPFer_VSB";
            this.Xover5_LPFer_VSB.Size = new System.Drawing.Size(14, 20);
            this.Xover5_LPFer_VSB.TabIndex = 52;
            this.Xover5_LPFer_VSB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Xover5_LPFer_VSB_Scroll);
            // 
            // Xover5_LPFer_TB
            // 
            this.Xover5_LPFer_TB.Location = new System.Drawing.Point(574, 474);
            this.Xover5_LPFer_TB.Name = "Xover5_LPFer_TB";
            this.Xover5_LPFer_TB.Size = new System.Drawing.Size(70, 20);
            this.Xover5_LPFer_TB.TabIndex = 53;
            this.Xover5_LPFer_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Xover5_LPFer_TB_KeyDown);
            this.Xover5_LPFer_TB.Leave += new System.EventHandler(this.Xover5_LPFer_TB_Leave);
            this.Xover5_LPFer_TB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Xover5_LPFer_TB_MouseDoubleClick);
            // 
            // Out6_Label
            // 
            this.Out6_Label.AutoSize = true;
            this.Out6_Label.BackColor = System.Drawing.Color.Transparent;
            this.Out6_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.Out6_Label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Out6_Label.Location = new System.Drawing.Point(20, 504);
            this.Out6_Label.Name = "Out6_Label";
            this.Out6_Label.Size = new System.Drawing.Size(50, 13);
            this.Out6_Label.TabIndex = 54;
            this.Out6_Label.Text = "Output6";
            // 
            // Xover6_HPTyp_CB
            // 
            this.Xover6_HPTyp_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Xover6_HPTyp_CB.Items.AddRange(MainForm.XoverTypName);
            this.Xover6_HPTyp_CB.Location = new System.Drawing.Point(100, 500);
            this.Xover6_HPTyp_CB.Name = "Xover6_HPTyp_CB";
            this.Xover6_HPTyp_CB.Size = new System.Drawing.Size(140, 21);
            this.Xover6_HPTyp_CB.TabIndex = 55;
            this.Xover6_HPTyp_CB.SelectedIndexChanged += new System.EventHandler(this.Xover6_HPTyp_CB_SelectedIndexChanged);
            // 
            // Xover6_HPFer_VSB
            // 
            this.Xover6_HPFer_VSB.LargeChange = 1;
            this.Xover6_HPFer_VSB.Location = new System.Drawing.Point(270, 500);
            this.Xover6_HPFer_VSB.Maximum = 244;
            this.Xover6_HPFer_VSB.Name = "Xover6_HPFer_VSB";
            this.Xover6_HPFer_VSB.Size = new System.Drawing.Size(14, 20);
            this.Xover6_HPFer_VSB.TabIndex = 56;
            this.Xover6_HPFer_VSB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Xover6_HPFer_VSB_Scroll);
            // 
            // Xover6_HPFer_TB
            // 
            this.Xover6_HPFer_TB.Location = new System.Drawing.Point(284, 500);
            this.Xover6_HPFer_TB.Name = "Xover6_HPFer_TB";
            this.Xover6_HPFer_TB.Size = new System.Drawing.Size(70, 20);
            this.Xover6_HPFer_TB.TabIndex = 57;
            this.Xover6_HPFer_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Xover6_HPFer_TB_KeyDown);
            this.Xover6_HPFer_TB.Leave += new System.EventHandler(this.Xover6_HPFer_TB_Leave);
            this.Xover6_HPFer_TB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Xover6_HPFer_TB_MouseDoubleClick);
            // 
            // Xover6_LPTyp_CB
            // 
            this.Xover6_LPTyp_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Xover6_LPTyp_CB.Items.AddRange(MainForm.XoverTypName);
            this.Xover6_LPTyp_CB.Location = new System.Drawing.Point(390, 500);
            this.Xover6_LPTyp_CB.Name = "Xover6_LPTyp_CB";
            this.Xover6_LPTyp_CB.Size = new System.Drawing.Size(140, 21);
            this.Xover6_LPTyp_CB.TabIndex = 58;
            this.Xover6_LPTyp_CB.SelectedIndexChanged += new System.EventHandler(this.Xover6_LPTyp_CB_SelectedIndexChanged);
            // 
            // Xover6_LPFer_VSB
            // 
            this.Xover6_LPFer_VSB.LargeChange = 1;
            this.Xover6_LPFer_VSB.Location = new System.Drawing.Point(560, 500);
            this.Xover6_LPFer_VSB.Maximum = 244;
            this.Xover6_LPFer_VSB.Name = "Xover6_LPFer_VSB";
            this.Xover6_LPFer_VSB.Size = new System.Drawing.Size(14, 20);
            this.Xover6_LPFer_VSB.TabIndex = 59;
            this.Xover6_LPFer_VSB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Xover6_LPFer_VSB_Scroll);
            // 
            // Xover6_LPFer_TB
            // 
            this.Xover6_LPFer_TB.Location = new System.Drawing.Point(574, 500);
            this.Xover6_LPFer_TB.Name = "Xover6_LPFer_TB";
            this.Xover6_LPFer_TB.Size = new System.Drawing.Size(70, 20);
            this.Xover6_LPFer_TB.TabIndex = 60;
            this.Xover6_LPFer_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Xover6_LPFer_TB_KeyDown);
            this.Xover6_LPFer_TB.Leave += new System.EventHandler(this.Xover6_LPFer_TB_Leave);
            this.Xover6_LPFer_TB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Xover6_LPFer_TB_MouseDoubleClick);
            // 
            // Out7_Label
            // 
            this.Out7_Label.AutoSize = true;
            this.Out7_Label.BackColor = System.Drawing.Color.Transparent;
            this.Out7_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.Out7_Label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Out7_Label.Location = new System.Drawing.Point(20, 530);
            this.Out7_Label.Name = "Out7_Label";
            this.Out7_Label.Size = new System.Drawing.Size(50, 13);
            this.Out7_Label.TabIndex = 61;
            this.Out7_Label.Text = "Output7";
            this.Out7_Label.Visible = false;
            // 
            // Xover7_HPTyp_CB
            // 
            this.Xover7_HPTyp_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Xover7_HPTyp_CB.Items.AddRange(MainForm.XoverTypName);
            this.Xover7_HPTyp_CB.Location = new System.Drawing.Point(100, 526);
            this.Xover7_HPTyp_CB.Name = "Xover7_HPTyp_CB";
            this.Xover7_HPTyp_CB.Size = new System.Drawing.Size(140, 21);
            this.Xover7_HPTyp_CB.TabIndex = 62;
            this.Xover7_HPTyp_CB.Visible = false;
            this.Xover7_HPTyp_CB.SelectedIndexChanged += new System.EventHandler(this.Xover7_HPTyp_CB_SelectedIndexChanged);
            // 
            // Xover7_HPFer_VSB
            // 
            this.Xover7_HPFer_VSB.LargeChange = 1;
            this.Xover7_HPFer_VSB.Location = new System.Drawing.Point(270, 526);
            this.Xover7_HPFer_VSB.Maximum = 244;
            this.Xover7_HPFer_VSB.Name = "Xover7_HPFer_VSB";
            this.Xover7_HPFer_VSB.Size = new System.Drawing.Size(14, 20);
            this.Xover7_HPFer_VSB.TabIndex = 63;
            this.Xover7_HPFer_VSB.Visible = false;
            this.Xover7_HPFer_VSB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Xover7_HPFer_VSB_Scroll);
            // 
            // Xover7_HPFer_TB
            // 
            this.Xover7_HPFer_TB.Location = new System.Drawing.Point(284, 526);
            this.Xover7_HPFer_TB.Name = "Xover7_HPFer_TB";
            this.Xover7_HPFer_TB.Size = new System.Drawing.Size(70, 20);
            this.Xover7_HPFer_TB.TabIndex = 64;
            this.Xover7_HPFer_TB.Visible = false;
            this.Xover7_HPFer_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Xover7_HPFer_TB_KeyDown);
            this.Xover7_HPFer_TB.Leave += new System.EventHandler(this.Xover7_HPFer_TB_Leave);
            this.Xover7_HPFer_TB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Xover7_HPFer_TB_MouseDoubleClick);
            // 
            // Xover7_LPTyp_CB
            // 
            this.Xover7_LPTyp_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Xover7_LPTyp_CB.Items.AddRange(MainForm.XoverTypName);
            this.Xover7_LPTyp_CB.Location = new System.Drawing.Point(390, 526);
            this.Xover7_LPTyp_CB.Name = "Xover7_LPTyp_CB";
            this.Xover7_LPTyp_CB.Size = new System.Drawing.Size(140, 21);
            this.Xover7_LPTyp_CB.TabIndex = 65;
            this.Xover7_LPTyp_CB.Visible = false;
            this.Xover7_LPTyp_CB.SelectedIndexChanged += new System.EventHandler(this.Xover7_LPTyp_CB_SelectedIndexChanged);
            // 
            // Xover7_LPFer_VSB
            // 
            this.Xover7_LPFer_VSB.LargeChange = 1;
            this.Xover7_LPFer_VSB.Location = new System.Drawing.Point(560, 526);
            this.Xover7_LPFer_VSB.Maximum = 244;
            this.Xover7_LPFer_VSB.Name = "Xover7_LPFer_VSB";
            this.Xover7_LPFer_VSB.Size = new System.Drawing.Size(14, 20);
            this.Xover7_LPFer_VSB.TabIndex = 66;
            this.Xover7_LPFer_VSB.Visible = false;
            this.Xover7_LPFer_VSB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Xover7_LPFer_VSB_Scroll);
            // 
            // Xover7_LPFer_TB
            // 
            this.Xover7_LPFer_TB.Location = new System.Drawing.Point(574, 526);
            this.Xover7_LPFer_TB.Name = "Xover7_LPFer_TB";
            this.Xover7_LPFer_TB.Size = new System.Drawing.Size(70, 20);
            this.Xover7_LPFer_TB.TabIndex = 67;
            this.Xover7_LPFer_TB.Visible = false;
            this.Xover7_LPFer_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Xover7_LPFer_TB_KeyDown);
            this.Xover7_LPFer_TB.Leave += new System.EventHandler(this.Xover7_LPFer_TB_Leave);
            this.Xover7_LPFer_TB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Xover7_LPFer_TB_MouseDoubleClick);
            // 
            // Out8_Label
            // 
            this.Out8_Label.AutoSize = true;
            this.Out8_Label.BackColor = System.Drawing.Color.Transparent;
            this.Out8_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.Out8_Label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Out8_Label.Location = new System.Drawing.Point(20, 556);
            this.Out8_Label.Name = "Out8_Label";
            this.Out8_Label.Size = new System.Drawing.Size(50, 13);
            this.Out8_Label.TabIndex = 68;
            this.Out8_Label.Text = "Output8";
            this.Out8_Label.Visible = false;
            // 
            // Xover8_HPTyp_CB
            // 
            this.Xover8_HPTyp_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Xover8_HPTyp_CB.Items.AddRange(MainForm.XoverTypName);
            this.Xover8_HPTyp_CB.Location = new System.Drawing.Point(100, 552);
            this.Xover8_HPTyp_CB.Name = "Xover8_HPTyp_CB";
            this.Xover8_HPTyp_CB.Size = new System.Drawing.Size(140, 21);
            this.Xover8_HPTyp_CB.TabIndex = 69;
            this.Xover8_HPTyp_CB.Visible = false;
            this.Xover8_HPTyp_CB.SelectedIndexChanged += new System.EventHandler(this.Xover8_HPTyp_CB_SelectedIndexChanged);
            // 
            // Xover8_HPFer_VSB
            // 
            this.Xover8_HPFer_VSB.LargeChange = 1;
            this.Xover8_HPFer_VSB.Location = new System.Drawing.Point(270, 552);
            this.Xover8_HPFer_VSB.Maximum = 244;
            this.Xover8_HPFer_VSB.Name = "Xover8_HPFer_VSB";
            this.Xover8_HPFer_VSB.Size = new System.Drawing.Size(14, 20);
            this.Xover8_HPFer_VSB.TabIndex = 70;
            this.Xover8_HPFer_VSB.Visible = false;
            this.Xover8_HPFer_VSB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Xover8_HPFer_VSB_Scroll);
            // 
            // Xover8_HPFer_TB
            // 
            this.Xover8_HPFer_TB.Location = new System.Drawing.Point(284, 552);
            this.Xover8_HPFer_TB.Name = "Xover8_HPFer_TB";
            this.Xover8_HPFer_TB.Size = new System.Drawing.Size(70, 20);
            this.Xover8_HPFer_TB.TabIndex = 71;
            this.Xover8_HPFer_TB.Visible = false;
            this.Xover8_HPFer_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Xover8_HPFer_TB_KeyDown);
            this.Xover8_HPFer_TB.Leave += new System.EventHandler(this.Xover8_HPFer_TB_Leave);
            this.Xover8_HPFer_TB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Xover8_HPFer_TB_MouseDoubleClick);
            // 
            // Xover8_LPTyp_CB
            // 
            this.Xover8_LPTyp_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Xover8_LPTyp_CB.Items.AddRange(MainForm.XoverTypName);
            this.Xover8_LPTyp_CB.Location = new System.Drawing.Point(390, 552);
            this.Xover8_LPTyp_CB.Name = "Xover8_LPTyp_CB";
            this.Xover8_LPTyp_CB.Size = new System.Drawing.Size(140, 21);
            this.Xover8_LPTyp_CB.TabIndex = 72;
            this.Xover8_LPTyp_CB.Visible = false;
            this.Xover8_LPTyp_CB.SelectedIndexChanged += new System.EventHandler(this.Xover8_LPTyp_CB_SelectedIndexChanged);
            // 
            // Xover8_LPFer_VSB
            // 
            this.Xover8_LPFer_VSB.LargeChange = 1;
            this.Xover8_LPFer_VSB.Location = new System.Drawing.Point(560, 552);
            this.Xover8_LPFer_VSB.Maximum = 244;
            this.Xover8_LPFer_VSB.Name = "Xover8_LPFer_VSB";
            this.Xover8_LPFer_VSB.Size = new System.Drawing.Size(14, 20);
            this.Xover8_LPFer_VSB.TabIndex = 73;
            this.Xover8_LPFer_VSB.Visible = false;
            this.Xover8_LPFer_VSB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Xover8_LPFer_VSB_Scroll);
            // 
            // Xover8_LPFer_TB
            // 
            this.Xover8_LPFer_TB.Location = new System.Drawing.Point(574, 552);
            this.Xover8_LPFer_TB.Name = "Xover8_LPFer_TB";
            this.Xover8_LPFer_TB.Size = new System.Drawing.Size(70, 20);
            this.Xover8_LPFer_TB.TabIndex = 74;
            this.Xover8_LPFer_TB.Visible = false;
            this.Xover8_LPFer_TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Xover8_LPFer_TB_KeyDown);
            this.Xover8_LPFer_TB.Leave += new System.EventHandler(this.Xover8_LPFer_TB_Leave);
            this.Xover8_LPFer_TB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Xover8_LPFer_TB_MouseDoubleClick);
            // 
            // FormXover
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(694, 584);
            this.Controls.Add(this.Xover_Label);
            this.Controls.Add(this.FerRp_PB);
            this.Controls.Add(this.VisibleCh_Label);
            this.Controls.Add(this.Xover1S_CB);
            this.Controls.Add(this.Xover2S_CB);
            this.Controls.Add(this.Xover3S_CB);
            this.Controls.Add(this.Xover4S_CB);
            this.Controls.Add(this.Xover5S_CB);
            this.Controls.Add(this.Xover6S_CB);
            this.Controls.Add(this.Xover7S_CB);
            this.Controls.Add(this.Xover8S_CB);
            this.Controls.Add(this.HPT_Label1);
            this.Controls.Add(this.HPF_Label1);
            this.Controls.Add(this.LPT_Label1);
            this.Controls.Add(this.LPF_Label1);
            this.Controls.Add(this.Out1_Label);
            this.Controls.Add(this.Xover1_HPTyp_CB);
            this.Controls.Add(this.Xover1_HPFer_VSB);
            this.Controls.Add(this.Xover1_HPFer_TB);
            this.Controls.Add(this.Xover1_LPTyp_CB);
            this.Controls.Add(this.Xover1_LPFer_VSB);
            this.Controls.Add(this.Xover1_LPFer_TB);
            this.Controls.Add(this.Out2_Label);
            this.Controls.Add(this.Xover2_HPTyp_CB);
            this.Controls.Add(this.Xover2_HPFer_VSB);
            this.Controls.Add(this.Xover2_HPFer_TB);
            this.Controls.Add(this.Xover2_LPTyp_CB);
            this.Controls.Add(this.Xover2_LPFer_VSB);
            this.Controls.Add(this.Xover2_LPFer_TB);
            this.Controls.Add(this.Out3_Label);
            this.Controls.Add(this.Xover3_HPTyp_CB);
            this.Controls.Add(this.Xover3_HPFer_VSB);
            this.Controls.Add(this.Xover3_HPFer_TB);
            this.Controls.Add(this.Xover3_LPTyp_CB);
            this.Controls.Add(this.Xover3_LPFer_VSB);
            this.Controls.Add(this.Xover3_LPFer_TB);
            this.Controls.Add(this.Out4_Label);
            this.Controls.Add(this.Xover4_HPTyp_CB);
            this.Controls.Add(this.Xover4_HPFer_VSB);
            this.Controls.Add(this.Xover4_HPFer_TB);
            this.Controls.Add(this.Xover4_LPTyp_CB);
            this.Controls.Add(this.Xover4_LPFer_VSB);
            this.Controls.Add(this.Xover4_LPFer_TB);
            this.Controls.Add(this.HPT_Label2);
            this.Controls.Add(this.HPF_Label2);
            this.Controls.Add(this.LPT_Label2);
            this.Controls.Add(this.LPF_Label2);
            this.Controls.Add(this.Out5_Label);
            this.Controls.Add(this.Xover5_HPTyp_CB);
            this.Controls.Add(this.Xover5_HPFer_VSB);
            this.Controls.Add(this.Xover5_HPFer_TB);
            this.Controls.Add(this.Xover5_LPTyp_CB);
            this.Controls.Add(this.Xover5_LPFer_VSB);
            this.Controls.Add(this.Xover5_LPFer_TB);
            this.Controls.Add(this.Out6_Label);
            this.Controls.Add(this.Xover6_HPTyp_CB);
            this.Controls.Add(this.Xover6_HPFer_VSB);
            this.Controls.Add(this.Xover6_HPFer_TB);
            this.Controls.Add(this.Xover6_LPTyp_CB);
            this.Controls.Add(this.Xover6_LPFer_VSB);
            this.Controls.Add(this.Xover6_LPFer_TB);
            this.Controls.Add(this.Out7_Label);
            this.Controls.Add(this.Xover7_HPTyp_CB);
            this.Controls.Add(this.Xover7_HPFer_VSB);
            this.Controls.Add(this.Xover7_HPFer_TB);
            this.Controls.Add(this.Xover7_LPTyp_CB);
            this.Controls.Add(this.Xover7_LPFer_VSB);
            this.Controls.Add(this.Xover7_LPFer_TB);
            this.Controls.Add(this.Out8_Label);
            this.Controls.Add(this.Xover8_HPTyp_CB);
            this.Controls.Add(this.Xover8_HPFer_VSB);
            this.Controls.Add(this.Xover8_HPFer_TB);
            this.Controls.Add(this.Xover8_LPTyp_CB);
            this.Controls.Add(this.Xover8_LPFer_VSB);
            this.Controls.Add(this.Xover8_LPFer_TB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormXover";
            this.Text = "FormXover";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormXover_FormClosed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormXover_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.FerRp_PB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
