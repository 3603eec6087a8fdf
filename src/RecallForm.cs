/*
 * Lets the user pick one of 30 device presets and recall it. Names come from
 * pMainForm.AllUserProgName as fixed 20-byte ASCII slots, with slot i at offset i*20. Each is
 * listed behind a two-digit number starting at 01, and the selection fills the read-only number
 * and name boxes. Recall sends the zero-based index through the main form, starts its progress
 * timer and sets RecallFg before closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DSP_Software
{
		public class RecallForm : Form
		{
				private Button Cancel_BT;
				private IContainer components;
				private MainForm pMainForm;
				private Label PName_Label;
				private Label PNum_Label;
				private ListBox PresetListBox;
				private TextBox PrName_TB;
				private Button Recall_BT;
				private TextBox RecallID_TB;

				public RecallForm(MainForm pForm)
				{
						this.pMainForm = pForm;
						this.InitializeComponent();
						this.Icon = this.pMainForm.FormIco;
						this.SetLang();
						// Item 3, for example, shows "03" and decodes bytes 40–59; all 20 bytes
						// are decoded, padding included.
						for (int i = 0; i < 30; i++)
						{
								int val = i + 1;
								this.PresetListBox.Items.Add(val.ToString("00") + "  " + Encoding.ASCII.GetString(this.pMainForm.AllUserProgName, i * 20, 20));
						}
						this.PresetListBox.SelectedIndex = 0;
						this.RecallID_TB.Text = (this.PresetListBox.SelectedIndex + 1).ToString("00");
						this.PrName_TB.Text = Encoding.ASCII.GetString(this.pMainForm.AllUserProgName, this.PresetListBox.SelectedIndex * 20, 20);
				}

				private void Cancel_BT_Click(object sender, EventArgs e)
				{
						base.Close();
				}

				protected override void Dispose(bool disposing)
				{
						if (disposing && this.components != null)
						{
								this.components.Dispose();
						}
						base.Dispose(disposing);
				}

				private void InitializeComponent()
				{
						this.Recall_BT = new Button();
						this.Cancel_BT = new Button();
						this.RecallID_TB = new TextBox();
						this.PrName_TB = new TextBox();
						this.PNum_Label = new Label();
						this.PName_Label = new Label();
						this.PresetListBox = new ListBox();
						base.SuspendLayout();
						this.Recall_BT.Location = new Point(203, 26);
						this.Recall_BT.Name = "Recall_BT";
						this.Recall_BT.Size = new Size(97, 33);
						this.Recall_BT.TabIndex = 0;
						this.Recall_BT.Text = "Recall";
						this.Recall_BT.UseVisualStyleBackColor = true;
						this.Recall_BT.Click += this.Recall_BT_Click;
						this.Cancel_BT.Location = new Point(203, 86);
						this.Cancel_BT.Name = "Cancel_BT";
						this.Cancel_BT.Size = new Size(97, 33);
						this.Cancel_BT.TabIndex = 0;
						this.Cancel_BT.Text = "Cancel";
						this.Cancel_BT.UseVisualStyleBackColor = true;
						this.Cancel_BT.Click += this.Cancel_BT_Click;
						this.RecallID_TB.Location = new Point(97, 143);
						this.RecallID_TB.Name = "RecallID_TB";
						this.RecallID_TB.ReadOnly = true;
						this.RecallID_TB.Size = new Size(41, 21);
						this.RecallID_TB.TabIndex = 1;
						this.PrName_TB.Location = new Point(97, 179);
						this.PrName_TB.Name = "PrName_TB";
						this.PrName_TB.ReadOnly = true;
						this.PrName_TB.Size = new Size(157, 21);
						this.PrName_TB.TabIndex = 2;
						this.PNum_Label.AutoSize = true;
						this.PNum_Label.Location = new Point(10, 148);
						this.PNum_Label.Name = "PNum_Label";
						this.PNum_Label.Size = new Size(65, 12);
						this.PNum_Label.TabIndex = 3;
						this.PNum_Label.Text = "Preset Num";
						this.PName_Label.AutoSize = true;
						this.PName_Label.Location = new Point(10, 184);
						this.PName_Label.Name = "PName_Label";
						this.PName_Label.Size = new Size(71, 12);
						this.PName_Label.TabIndex = 3;
						this.PName_Label.Text = "Preset Name";
						this.PresetListBox.FormattingEnabled = true;
						this.PresetListBox.ItemHeight = 12;
						this.PresetListBox.Location = new Point(12, 12);
						this.PresetListBox.Name = "PresetListBox";
						this.PresetListBox.Size = new Size(177, 112);
						this.PresetListBox.TabIndex = 4;
						this.PresetListBox.SelectedIndexChanged += this.PresetListBox_SelectedIndexChanged;
						base.AutoScaleMode = AutoScaleMode.None;
						base.ClientSize = new Size(322, 223);
						base.Controls.Add(this.PresetListBox);
						base.Controls.Add(this.PName_Label);
						base.Controls.Add(this.PNum_Label);
						base.Controls.Add(this.PrName_TB);
						base.Controls.Add(this.RecallID_TB);
						base.Controls.Add(this.Cancel_BT);
						base.Controls.Add(this.Recall_BT);
						base.FormBorderStyle = FormBorderStyle.FixedSingle;
						base.MaximizeBox = false;
						base.MinimizeBox = false;
						base.Name = "RecallForm";
						base.StartPosition = FormStartPosition.CenterScreen;
						this.Text = "Recall Preset from Device";
						base.ResumeLayout(false);
						base.PerformLayout();
				}

				private void PresetListBox_SelectedIndexChanged(object sender, EventArgs e)
				{
						this.RecallID_TB.Text = (this.PresetListBox.SelectedIndex + 1).ToString("00");
						this.PrName_TB.Text = Encoding.ASCII.GetString(this.pMainForm.AllUserProgName, this.PresetListBox.SelectedIndex * 20, 20);
				}

				private void Recall_BT_Click(object sender, EventArgs e)
				{
						// The zero-based list index goes to the device as a byte. Wait cursors go
						// on both forms, the main progress bar resets, and the main form's timer
						// starts at 500 ms with RecallFg set.
						this.pMainForm.UpdateDeviceRecall(250, (byte)this.PresetListBox.SelectedIndex);
						base.Cursor = Cursors.WaitCursor;
						this.pMainForm.Cursor = Cursors.WaitCursor;
						this.pMainForm.MainProgressBar.Value = 0;
						this.pMainForm.ProTimer.Interval = 500;
						this.pMainForm.ProTimer.Start();
						this.pMainForm.RecallFg = true;
						base.Close();
				}

				/// <summary>
				/// Rebuilds the list from the current names and puts the previous selection index
				/// back, so the number and name boxes follow it through SelectedIndexChanged.
				/// </summary>
				public void RefreshName()
				{
						int z = this.PresetListBox.SelectedIndex;
						this.PresetListBox.Items.Clear();
						for (int i = 0; i < 30; i++)
						{
								int val = i + 1;
								this.PresetListBox.Items.Add(val.ToString("00") + "  " + Encoding.ASCII.GetString(this.pMainForm.AllUserProgName, i * 20, 20));
						}
						this.PresetListBox.SelectedIndex = z;
				}

				/// <summary>
				/// LangFg 0 selects English texts and 1 selects Chinese; any other value leaves the
				/// texts unchanged.
				/// </summary>
				public void SetLang()
				{
						if (this.pMainForm.LangFg == 0)
						{
								this.Text = "Recall Preset from Device";
								this.Recall_BT.Text = "Recall";
								this.Cancel_BT.Text = "Cancel";
								this.PNum_Label.Text = "Preset Num";
								this.PName_Label.Text = "Preset Name";
						}
						else if (this.pMainForm.LangFg == 1)
						{
								this.Text = "从设备调用预设";
								this.Recall_BT.Text = "调用";
								this.Cancel_BT.Text = "取消";
								this.PNum_Label.Text = "预设索引";
								this.PName_Label.Text = "预设名字";
						}
				}
		}
}
