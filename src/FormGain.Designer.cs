namespace DSP_Software
{
    partial class FormGain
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
            this.GainInput = new System.Windows.Forms.TextBox();
            this.pb_GainSet = new System.Windows.Forms.PictureBox();
            this.Level_Label = new System.Windows.Forms.Label();
            this.rb_Inv = new System.Windows.Forms.RadioButton();
            this.rb_Nor = new System.Windows.Forms.RadioButton();
            this.Polarity_Label = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pb_GainSet)).BeginInit();
            this.SuspendLayout();
            // 
            // GainInput
            // 
            this.GainInput.Location = new System.Drawing.Point(24, 333);
            this.GainInput.MaxLength = 10;
            this.GainInput.Name = "GainInput";
            this.GainInput.Size = new System.Drawing.Size(59, 21);
            this.GainInput.TabIndex = 3;
            this.GainInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GainInput_KeyDown);
            this.GainInput.Leave += new System.EventHandler(this.GainInput_Leave);
            this.GainInput.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GainInput_MouseDoubleClick);
            // 
            // pb_GainSet
            // 
            this.pb_GainSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pb_GainSet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_GainSet.Location = new System.Drawing.Point(35, 38);
            this.pb_GainSet.Name = "pb_GainSet";
            this.pb_GainSet.Size = new System.Drawing.Size(39, 284);
            this.pb_GainSet.TabIndex = 2;
            this.pb_GainSet.TabStop = false;
            this.pb_GainSet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_GainSet_MouseDown);
            this.pb_GainSet.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pb_GainSet_MouseMove);
            this.pb_GainSet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pb_GainSet_MouseUp);
            // 
            // Level_Label
            // 
            this.Level_Label.AutoSize = true;
            this.Level_Label.BackColor = System.Drawing.Color.Transparent;
            this.Level_Label.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Level_Label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Level_Label.Location = new System.Drawing.Point(26, 6);
            this.Level_Label.Name = "Level_Label";
            this.Level_Label.Size = new System.Drawing.Size(58, 26);
            this.Level_Label.TabIndex = 4;
            this.Level_Label.Text = "Level";
            // 
            // rb_Inv
            // 
            this.rb_Inv.AutoCheck = false;
            this.rb_Inv.BackColor = System.Drawing.Color.Transparent;
            this.rb_Inv.ForeColor = System.Drawing.Color.MidnightBlue;
            this.rb_Inv.Location = new System.Drawing.Point(120, 86);
            this.rb_Inv.Name = "rb_Inv";
            this.rb_Inv.Size = new System.Drawing.Size(77, 17);
            this.rb_Inv.TabIndex = 7;
            this.rb_Inv.TabStop = true;
            this.rb_Inv.Text = "Inverted";
            this.rb_Inv.UseVisualStyleBackColor = false;
            this.rb_Inv.Visible = false;
            this.rb_Inv.Click += new System.EventHandler(this.rb_Inv_Click);
            // 
            // rb_Nor
            // 
            this.rb_Nor.AutoCheck = false;
            this.rb_Nor.BackColor = System.Drawing.Color.Transparent;
            this.rb_Nor.ForeColor = System.Drawing.Color.MidnightBlue;
            this.rb_Nor.Location = new System.Drawing.Point(120, 64);
            this.rb_Nor.Name = "rb_Nor";
            this.rb_Nor.Size = new System.Drawing.Size(65, 17);
            this.rb_Nor.TabIndex = 6;
            this.rb_Nor.TabStop = true;
            this.rb_Nor.Text = "Normal";
            this.rb_Nor.UseVisualStyleBackColor = false;
            this.rb_Nor.Visible = false;
            this.rb_Nor.Click += new System.EventHandler(this.rb_Nor_Click);
            // 
            // Polarity_Label
            // 
            this.Polarity_Label.AutoSize = true;
            this.Polarity_Label.BackColor = System.Drawing.Color.Transparent;
            this.Polarity_Label.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Polarity_Label.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Polarity_Label.Location = new System.Drawing.Point(116, 41);
            this.Polarity_Label.Name = "Polarity_Label";
            this.Polarity_Label.Size = new System.Drawing.Size(63, 19);
            this.Polarity_Label.TabIndex = 8;
            this.Polarity_Label.Text = "Polarity";
            this.Polarity_Label.Visible = false;
            // 
            // FormGain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(242, 359);
            this.Controls.Add(this.Polarity_Label);
            this.Controls.Add(this.rb_Inv);
            this.Controls.Add(this.rb_Nor);
            this.Controls.Add(this.Level_Label);
            this.Controls.Add(this.GainInput);
            this.Controls.Add(this.pb_GainSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormGain";
            this.Text = "Gain";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormGain_FormClosed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormGain_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pb_GainSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox GainInput;
        private System.Windows.Forms.PictureBox pb_GainSet;
        private System.Windows.Forms.Label Level_Label;
        private System.Windows.Forms.RadioButton rb_Inv;
        private System.Windows.Forms.RadioButton rb_Nor;
        private System.Windows.Forms.Label Polarity_Label;
    }
}
