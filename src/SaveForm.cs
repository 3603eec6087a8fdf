/*
 * Lists 30 user presets, each named by a 20-byte slice of pMainForm.AllUserProgName, and lets the
 * user pick a slot, edit its name and save. Selecting a row fills the read-only number box and the
 * editable name box. Save copies the name into pMainForm.SaveName, calls UpdateDeviceSave with the
 * zero-based slot, and starts the owner's progress timer with SaveFg set, without closing this
 * form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DSP_Software
{
    public class SaveForm : Form
    {
        private Button Cancel_BT;
        private IContainer components = null;
        private MainForm pMainForm;
        private Label PName_Label;
        private Label PNum_Label;
        private ListBox PresetListBox;
        private TextBox PrName_TB;
        private TextBox RecallID_TB;
        private Button Save_BT;

        public SaveForm(MainForm pForm)
        {
            this.pMainForm = pForm;
            this.InitializeComponent();
            base.Icon = this.pMainForm.FormIco;
            this.SetLang();
            for (int i = 0; i < 30; i++)
            {
                // Slot i uses bytes i*20 to i*20+19, so AllUserProgName needs at least 600 bytes;
                // i = 29 gives "30  " plus bytes 580 to 599.
                this.PresetListBox.Items.Add(string.Concat((i + 1).ToString("00"), "  ", Encoding.ASCII.GetString(this.pMainForm.AllUserProgName, i * 20, 20)));
            }
            this.PresetListBox.SelectedIndex = 0;
            // The number shown is one-based, so row 0 shows "01".
            this.RecallID_TB.Text = (this.PresetListBox.SelectedIndex + 1).ToString("00");
            this.PrName_TB.Text = Encoding.ASCII.GetString(this.pMainForm.AllUserProgName, this.PresetListBox.SelectedIndex * 20, 20);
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
            this.PresetListBox = new ListBox();
            this.PName_Label = new Label();
            this.PNum_Label = new Label();
            this.PrName_TB = new TextBox();
            this.RecallID_TB = new TextBox();
            this.Cancel_BT = new Button();
            this.Save_BT = new Button();
            base.SuspendLayout();
            this.PresetListBox.FormattingEnabled = true;
            this.PresetListBox.ItemHeight = 12;
            this.PresetListBox.Location = new Point(12, 12);
            this.PresetListBox.Name = "PresetListBox";
            this.PresetListBox.Size = new Size(0xb1, 0x70);
            this.PresetListBox.TabIndex = 11;
            this.PresetListBox.SelectedIndexChanged += new EventHandler(this.PresetListBox_SelectedIndexChanged);
            this.PName_Label.AutoSize = true;
            this.PName_Label.Location = new Point(10, 0xb8);
            this.PName_Label.Name = "PName_Label";
            this.PName_Label.Size = new Size(0x47, 12);
            this.PName_Label.TabIndex = 9;
            this.PName_Label.Text = "Preset Name";
            this.PNum_Label.AutoSize = true;
            this.PNum_Label.Location = new Point(10, 0x94);
            this.PNum_Label.Name = "PNum_Label";
            this.PNum_Label.Size = new Size(0x41, 12);
            this.PNum_Label.TabIndex = 10;
            this.PNum_Label.Text = "Preset Num";
            this.PrName_TB.Location = new Point(0x61, 0xb3);
            this.PrName_TB.MaxLength = 20;
            this.PrName_TB.Name = "PrName_TB";
            this.PrName_TB.Size = new Size(0x9d, 0x15);
            this.PrName_TB.TabIndex = 8;
            this.RecallID_TB.Location = new Point(0x61, 0x8f);
            this.RecallID_TB.Name = "RecallID_TB";
            this.RecallID_TB.ReadOnly = true;
            this.RecallID_TB.Size = new Size(0x29, 0x15);
            this.RecallID_TB.TabIndex = 7;
            this.Cancel_BT.Location = new Point(0xcb, 0x56);
            this.Cancel_BT.Name = "Cancel_BT";
            this.Cancel_BT.Size = new Size(0x61, 0x21);
            this.Cancel_BT.TabIndex = 5;
            this.Cancel_BT.Text = "Cancel";
            this.Cancel_BT.UseVisualStyleBackColor = true;
            this.Cancel_BT.Click += new EventHandler(this.Cancel_BT_Click);
            this.Save_BT.Location = new Point(0xcb, 0x1a);
            this.Save_BT.Name = "Save_BT";
            this.Save_BT.Size = new Size(0x61, 0x21);
            this.Save_BT.TabIndex = 6;
            this.Save_BT.Text = "Save";
            this.Save_BT.UseVisualStyleBackColor = true;
            this.Save_BT.Click += new EventHandler(this.Save_BT_Click);
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x142, 0xdf);
            base.Controls.Add(this.PresetListBox);
            base.Controls.Add(this.PName_Label);
            base.Controls.Add(this.PNum_Label);
            base.Controls.Add(this.PrName_TB);
            base.Controls.Add(this.RecallID_TB);
            base.Controls.Add(this.Cancel_BT);
            base.Controls.Add(this.Save_BT);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SaveForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SaveForm";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void PresetListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index would give a negative offset into AllUserProgName, so nothing is
            // updated while no row is selected.
            if (this.PresetListBox.SelectedIndex < 0)
            {
                return;
            }
            this.RecallID_TB.Text = (this.PresetListBox.SelectedIndex + 1).ToString("00");
            this.PrName_TB.Text = Encoding.ASCII.GetString(this.pMainForm.AllUserProgName, this.PresetListBox.SelectedIndex * 20, 20);
        }

        public void RefreshName()
        {
            // The index is kept across Clear and restored afterwards, so the same slot stays
            // selected and both boxes show its current name.
            int selectedIndex = this.PresetListBox.SelectedIndex;
            this.PresetListBox.Items.Clear();
            for (int i = 0; i < 30; i++)
            {
                this.PresetListBox.Items.Add(string.Concat((i + 1).ToString("00"), "  ", Encoding.ASCII.GetString(this.pMainForm.AllUserProgName, i * 20, 20)));
            }
            this.PresetListBox.SelectedIndex = selectedIndex;
        }

        private void Save_BT_Click(object sender, EventArgs e)
        {
            // A new 20-byte array is made on every click, and the padded name is cut to 20 bytes.
            this.pMainForm.SaveName = new byte[20];
            Array.Copy(Encoding.UTF8.GetBytes(this.PrName_TB.Text.PadRight(20)), 0, this.pMainForm.SaveName, 0, 20);
            // The slot is passed zero-based, so the row shown as "01" is sent as 0.
            this.pMainForm.UpdateDeviceSave(250, (byte) this.PresetListBox.SelectedIndex);
            base.Cursor = Cursors.WaitCursor;
            this.pMainForm.Cursor = Cursors.WaitCursor;
            this.pMainForm.MainProgressBar.Value = 0;
            // The timer runs at 500 ms with the progress bar reset to zero.
            this.pMainForm.ProTimer.Interval = 500;
            this.pMainForm.ProTimer.Start();
            this.pMainForm.SaveFg = true;
        }

        public void SetLang()
        {
            if (this.pMainForm.LangFg == 0)
            {
                this.Text = "Save Preset from Device";
                this.Save_BT.Text = "Save";
                this.Cancel_BT.Text = "Cancel";
                this.PNum_Label.Text = "Preset Num";
                this.PName_Label.Text = "Preset Name";
            }
            else if (this.pMainForm.LangFg == 1)
            {
                this.Text = "保存预设到设备";
                this.Save_BT.Text = "保存";
                this.Cancel_BT.Text = "取消";
                this.PNum_Label.Text = "预设索引";
                this.PName_Label.Text = "预设名字";
            }
        }
    }
}
