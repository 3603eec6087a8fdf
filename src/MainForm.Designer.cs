namespace DSP_Software
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The menu, the 726x500 host area of the control panel and the status strip with the
        /// progress bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Main_MenuStrip = new System.Windows.Forms.MenuStrip();
            this.Preset_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SavePreset_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RecallPreset_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PresetName_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Password_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Unlock_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChangePW_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Language_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.English_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Chinese_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ConPal_Panel = new System.Windows.Forms.Panel();
            this.Main_StatusStrip = new System.Windows.Forms.StatusStrip();
            this.MainProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.ProTimer = new System.Windows.Forms.Timer(this.components);
            this.MeterTimer = new System.Windows.Forms.Timer(this.components);
            this.Main_MenuStrip.SuspendLayout();
            this.Main_StatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // Main_MenuStrip
            // 
            this.Main_MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Preset_MenuItem,
            this.Password_MenuItem,
            this.Language_MenuItem});
            this.Main_MenuStrip.Location = new System.Drawing.Point(0, 0);
            this.Main_MenuStrip.Name = "Main_MenuStrip";
            this.Main_MenuStrip.Size = new System.Drawing.Size(726, 24);
            this.Main_MenuStrip.TabIndex = 0;
            // 
            // Preset_MenuItem
            // 
            this.Preset_MenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SavePreset_MenuItem,
            this.RecallPreset_MenuItem,
            this.PresetName_MenuItem});
            this.Preset_MenuItem.Name = "Preset_MenuItem";
            this.Preset_MenuItem.Text = "Preset";
            // 
            // SavePreset_MenuItem
            // 
            this.SavePreset_MenuItem.Name = "SavePreset_MenuItem";
            this.SavePreset_MenuItem.Text = "Save";
            this.SavePreset_MenuItem.Click += new System.EventHandler(this.SavePreset_MenuItem_Click);
            // 
            // RecallPreset_MenuItem
            // 
            this.RecallPreset_MenuItem.Name = "RecallPreset_MenuItem";
            this.RecallPreset_MenuItem.Text = "Recall";
            this.RecallPreset_MenuItem.Click += new System.EventHandler(this.RecallPreset_MenuItem_Click);
            // 
            // PresetName_MenuItem
            // 
            this.PresetName_MenuItem.Name = "PresetName_MenuItem";
            this.PresetName_MenuItem.Text = "Name";
            this.PresetName_MenuItem.Click += new System.EventHandler(this.PresetName_MenuItem_Click);
            // 
            // Password_MenuItem
            // 
            this.Password_MenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Unlock_MenuItem,
            this.ChangePW_MenuItem});
            this.Password_MenuItem.Name = "Password_MenuItem";
            this.Password_MenuItem.Text = "Password";
            // 
            // Unlock_MenuItem
            // 
            this.Unlock_MenuItem.Name = "Unlock_MenuItem";
            this.Unlock_MenuItem.Text = "Unlock";
            this.Unlock_MenuItem.Click += new System.EventHandler(this.Unlock_MenuItem_Click);
            // 
            // ChangePW_MenuItem
            // 
            this.ChangePW_MenuItem.Name = "ChangePW_MenuItem";
            this.ChangePW_MenuItem.Text = "Change";
            this.ChangePW_MenuItem.Click += new System.EventHandler(this.ChangePW_MenuItem_Click);
            // 
            // Language_MenuItem
            // 
            this.Language_MenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.English_MenuItem,
            this.Chinese_MenuItem});
            this.Language_MenuItem.Name = "Language_MenuItem";
            this.Language_MenuItem.Text = "Language";
            // 
            // English_MenuItem
            // 
            this.English_MenuItem.Name = "English_MenuItem";
            this.English_MenuItem.Text = "English";
            this.English_MenuItem.Click += new System.EventHandler(this.English_MenuItem_Click);
            // 
            // Chinese_MenuItem
            // 
            this.Chinese_MenuItem.Name = "Chinese_MenuItem";
            this.Chinese_MenuItem.Text = "Chinese";
            this.Chinese_MenuItem.Click += new System.EventHandler(this.Chinese_MenuItem_Click);
            // 
            // ConPal_Panel
            // 
            this.ConPal_Panel.Location = new System.Drawing.Point(0, 24);
            this.ConPal_Panel.Name = "ConPal_Panel";
            this.ConPal_Panel.Size = new System.Drawing.Size(726, 500);
            this.ConPal_Panel.TabIndex = 1;
            // 
            // Main_StatusStrip
            // 
            this.Main_StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainProgressBar});
            this.Main_StatusStrip.Location = new System.Drawing.Point(0, 524);
            this.Main_StatusStrip.Name = "Main_StatusStrip";
            this.Main_StatusStrip.Size = new System.Drawing.Size(726, 22);
            this.Main_StatusStrip.TabIndex = 2;
            // 
            // MainProgressBar
            // 
            this.MainProgressBar.Name = "MainProgressBar";
            this.MainProgressBar.Size = new System.Drawing.Size(200, 16);
            this.MainProgressBar.Step = 25;
            // 
            // ProTimer
            // 
            this.ProTimer.Interval = 500;
            this.ProTimer.Tick += new System.EventHandler(this.ProTimer_Tick);
            // 
            // MeterTimer
            // 
            this.MeterTimer.Interval = 200;
            this.MeterTimer.Tick += new System.EventHandler(this.MeterTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(726, 546);
            this.Controls.Add(this.ConPal_Panel);
            this.Controls.Add(this.Main_StatusStrip);
            this.Controls.Add(this.Main_MenuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.Main_MenuStrip;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DSP_Software";
            this.Main_MenuStrip.ResumeLayout(false);
            this.Main_MenuStrip.PerformLayout();
            this.Main_StatusStrip.ResumeLayout(false);
            this.Main_StatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip Main_MenuStrip;
        private System.Windows.Forms.ToolStripMenuItem Preset_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem SavePreset_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem RecallPreset_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem PresetName_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem Password_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem Unlock_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem ChangePW_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem Language_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem English_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem Chinese_MenuItem;
        private System.Windows.Forms.Panel ConPal_Panel;
        private System.Windows.Forms.StatusStrip Main_StatusStrip;
        public System.Windows.Forms.ToolStripProgressBar MainProgressBar;
        public System.Windows.Forms.Timer ProTimer;
        private System.Windows.Forms.Timer MeterTimer;
    }
}
