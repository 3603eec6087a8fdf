/*
 * Lets the user edit the current preset name held in pMainForm.ProgmName, a fixed 20-byte field.
 * On OK it writes the name back, calls UpdateDevicePrName and shows the new name in the main
 * window title; Cancel closes without changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DSP_Software
{
    public class FormEPName : Form
    {
        private Button Cancel_BT;
        private IContainer components = null;
        private Label Info_Label;
        private Button OK_BT;
        private MainForm pMainForm;
        private TextBox PresetName_TB;

        public FormEPName(MainForm pForm)
        {
            this.pMainForm = pForm;
            this.InitializeComponent();
            // The icon comes from the owner, so pMainForm must already be set here.
            base.Icon = this.pMainForm.FormIco;
            this.SetLang();
            // Reads exactly 20 bytes, so ProgmName must hold at least that many; padding spaces
            // appear in the box.
            this.PresetName_TB.Text = Encoding.ASCII.GetString(this.pMainForm.ProgmName, 0, 20);
        }

        private void Cancel_BT_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PresetName_TB = new TextBox();
            this.Info_Label = new Label();
            this.OK_BT = new Button();
            this.Cancel_BT = new Button();
            base.SuspendLayout();
            this.PresetName_TB.Location = new Point(0x10, 0x54);
            this.PresetName_TB.MaxLength = 20;
            this.PresetName_TB.Name = "PresetName_TB";
            this.PresetName_TB.Size = new Size(0x153, 0x15);
            this.PresetName_TB.TabIndex = 0;
            this.Info_Label.AutoSize = true;
            this.Info_Label.Location = new Point(14, 9);
            this.Info_Label.Name = "Info_Label";
            this.Info_Label.Size = new Size(0xa7, 12);
            this.Info_Label.TabIndex = 1;
            this.Info_Label.Text = "Please enter a preset name.";
            this.OK_BT.Location = new Point(0x120, 9);
            this.OK_BT.Name = "OK_BT";
            this.OK_BT.Size = new Size(60, 0x15);
            this.OK_BT.TabIndex = 2;
            this.OK_BT.Text = "OK";
            this.OK_BT.UseVisualStyleBackColor = true;
            this.OK_BT.Click += new EventHandler(this.OK_BT_Click);
            this.Cancel_BT.Location = new Point(0x120, 0x23);
            this.Cancel_BT.Name = "Cancel_BT";
            this.Cancel_BT.Size = new Size(60, 0x15);
            this.Cancel_BT.TabIndex = 2;
            this.Cancel_BT.Text = "Cancel";
            this.Cancel_BT.UseVisualStyleBackColor = true;
            this.Cancel_BT.Click += new EventHandler(this.Cancel_BT_Click);
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x171, 0x7a);
            base.Controls.Add(this.Cancel_BT);
            base.Controls.Add(this.OK_BT);
            base.Controls.Add(this.Info_Label);
            base.Controls.Add(this.PresetName_TB);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormEPName";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Enter/Edit Preset Name";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void OK_BT_Click(object sender, EventArgs e)
        {
            // MaxLength 20 plus PadRight(20) gives a 20-character string. ASCII text yields
            // exactly 20 bytes, and longer UTF-8 output is cut to its first 20 bytes.
            Array.Copy(Encoding.UTF8.GetBytes(this.PresetName_TB.Text.PadRight(20)), 0, this.pMainForm.ProgmName, 0, 20);
            this.pMainForm.UpdateDevicePrName(0xfa);
            if (this.pMainForm.LangFg == 0)
            {
                // The title is rebuilt from the stored bytes, not the text box. With LangFg other
                // than 0 or 1 the title stays unchanged, but the name is still stored and sent.
                this.pMainForm.Text = this.pMainForm.SoftTit + "      Preset:  " + Encoding.ASCII.GetString(this.pMainForm.ProgmName, 0, 20);
            }
            else if (this.pMainForm.LangFg == 1)
            {
                this.pMainForm.Text = this.pMainForm.SoftTit + "      预设:  " + Encoding.ASCII.GetString(this.pMainForm.ProgmName, 0, 20);
            }
            base.Close();
        }

        public void SetLang()
        {
            if (this.pMainForm.LangFg == 0)
            {
                this.Text = "Enter/Edit Preset Name";
                this.Info_Label.Text = "Please enter a preset name.";
                this.OK_BT.Text = "OK";
                this.Cancel_BT.Text = "Cancel";
            }
            else if (this.pMainForm.LangFg == 1)
            {
                this.Text = "输入/编辑预设名字";
                this.Info_Label.Text = "请输入预设名字.";
                this.OK_BT.Text = "确定";
                this.Cancel_BT.Text = "取消";
            }
        }
    }
}
