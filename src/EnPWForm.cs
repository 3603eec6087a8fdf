/*
 * Collects a four-character numeric password in a small dialog and hands it to the owning
 * MainForm. Pressing OK or pressing Enter in the text box runs the same check. The text is padded
 * to four characters and encoded as UTF-8, and its first four bytes must each be an ASCII digit
 * '0' to '9'. Accepted bytes go into pMainForm.TempPWBuf, and FinshInpPWFg is set to true before
 * the form closes; Cancel closes without touching either. When the empty-password flag is set,
 * four dashes are also accepted and stored as four 0xff bytes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DSP_Software
{
    public class EnPWForm : Form
    {
        private Button Cancel_BT;
        private IContainer components = null;
        /// <summary>
        /// When true, the entry "----" is accepted in addition to four digits.
        /// </summary>
        private bool EnEmptyPWFg;
        /// <summary>
        /// Only changes the window title chosen in SetLang; validation is the same either way.
        /// </summary>
        private bool EnOldPWFg;
        private Label label1;
        private Label label2;
        private Button OK_BT;
        /// <summary>
        /// Owning form: it receives the accepted bytes in TempPWBuf, and its LangFg picks the
        /// language of texts and messages.
        /// </summary>
        private MainForm pMainForm;
        private TextBox PW_TB;

        public EnPWForm(MainForm pForm, bool OldPWFg, bool EmptyPWFg)
        {
            this.pMainForm = pForm;
            this.EnOldPWFg = OldPWFg;
            this.EnEmptyPWFg = EmptyPWFg;
            this.InitializeComponent();
            // Must run after InitializeComponent, because it writes to controls that call creates,
            // and it replaces the English texts set there.
            this.SetLang();
        }

        /// <summary>
        /// Closes without writing TempPWBuf or setting FinshInpPWFg, so the owner receives no new
        /// input.
        /// </summary>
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

        /// <summary>
        /// PW_TB starts as "----" and MaxLength 4 limits typed input to four characters, which the
        /// validation relies on; Enter in that box is routed to PW_TB_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.PW_TB = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.OK_BT = new Button();
            this.Cancel_BT = new Button();
            base.SuspendLayout();
            this.PW_TB.Location = new Point(10, 0x24);
            this.PW_TB.MaxLength = 4;
            this.PW_TB.Name = "PW_TB";
            this.PW_TB.Size = new Size(0x58, 0x15);
            this.PW_TB.TabIndex = 0;
            this.PW_TB.Text = "----";
            this.PW_TB.KeyDown += new KeyEventHandler(this.PW_TB_KeyDown);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(5, 3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x101, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "Please enter your 4 Digit Numeric password";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(5, 20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x3b, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Use 0 - 9";
            this.OK_BT.Location = new Point(0x84, 0x21);
            this.OK_BT.Name = "OK_BT";
            this.OK_BT.Size = new Size(50, 0x17);
            this.OK_BT.TabIndex = 3;
            this.OK_BT.Text = "OK";
            this.OK_BT.UseVisualStyleBackColor = true;
            this.OK_BT.Click += new EventHandler(this.OK_BT_Click);
            this.Cancel_BT.Location = new Point(190, 0x21);
            this.Cancel_BT.Name = "Cancel_BT";
            this.Cancel_BT.Size = new Size(50, 0x17);
            this.Cancel_BT.TabIndex = 3;
            this.Cancel_BT.Text = "Cancel";
            this.Cancel_BT.UseVisualStyleBackColor = true;
            this.Cancel_BT.Click += new EventHandler(this.Cancel_BT_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x10c, 0x4c);
            base.Controls.Add(this.Cancel_BT);
            base.Controls.Add(this.OK_BT);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.PW_TB);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.Name = "EnPWForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Enter Password";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Validates the entry and, if it is accepted, publishes it to the owner and closes.
        /// PW_TB_KeyDown repeats this logic for the Enter key, so any rule change must be made in
        /// both places.
        /// </summary>
        private void OK_BT_Click(object sender, EventArgs e)
        {
            byte[] bytes = new byte[4];
            if (this.EnEmptyPWFg)
            {
                // PadRight(4) guarantees at least four bytes, so the copy never reads past the
                // source array; for "12" the bytes become 0x31 0x32 0x20 0x20.
                Array.Copy(Encoding.UTF8.GetBytes(this.PW_TB.Text.PadRight(4)), 0, bytes, 0, 4);
                // Four dashes are tested before the length and digit checks, so this branch
                // accepts them even though they are not digits.
                if (((bytes[0] == 0x2d) && (bytes[1] == 0x2d)) && ((bytes[2] == 0x2d) && (bytes[3] == 0x2d)))
                {
                    // The dash entry is stored as four 0xff bytes rather than as its characters.
                    this.pMainForm.TempPWBuf[0] = 0xff;
                    this.pMainForm.TempPWBuf[1] = 0xff;
                    this.pMainForm.TempPWBuf[2] = 0xff;
                    this.pMainForm.TempPWBuf[3] = 0xff;
                    this.pMainForm.FinshInpPWFg = true;
                    base.Close();
                }
                else if (((((this.PW_TB.TextLength < 4) || (bytes[0] < 0x30)) || ((bytes[0] > 0x39) || (bytes[1] < 0x30))) || (((bytes[1] > 0x39) || (bytes[2] < 0x30)) || ((bytes[2] > 0x39) || (bytes[3] < 0x30)))) || (bytes[3] > 0x39))
                {
                    // Reached when the text is shorter than four characters or any byte lies
                    // outside 0x30 to 0x39. The length is checked separately because padding would
                    // hide a short entry, and "12a4" fails on bytes[2]. With LangFg other than 0
                    // or 1 no message appears, and the form stays open in every case.
                    if (this.pMainForm.LangFg == 0)
                    {
                        MessageBox.Show("Please enter your 4 Digit Numeric password");
                    }
                    else if (this.pMainForm.LangFg == 1)
                    {
                        MessageBox.Show("请输入您的4位数字密码");
                    }
                }
                else
                {
                    // Copies the four digit bytes, so "0427" becomes 0x30 0x34 0x32 0x37. The flag
                    // is set before closing so the owner can read the bytes once the dialog ends.
                    Array.Copy(bytes, 0, this.pMainForm.TempPWBuf, 0, 4);
                    this.pMainForm.FinshInpPWFg = true;
                    base.Close();
                }
            }
            else
            {
                // Without the empty-password flag, "----" falls through to the digit check and is
                // rejected.
                Array.Copy(Encoding.UTF8.GetBytes(this.PW_TB.Text.PadRight(4)), 0, bytes, 0, 4);
                if (((((this.PW_TB.TextLength < 4) || (bytes[0] < 0x30)) || ((bytes[0] > 0x39) || (bytes[1] < 0x30))) || (((bytes[1] > 0x39) || (bytes[2] < 0x30)) || ((bytes[2] > 0x39) || (bytes[3] < 0x30)))) || (bytes[3] > 0x39))
                {
                    if (this.pMainForm.LangFg == 0)
                    {
                        MessageBox.Show("Please enter your 4 Digit Numeric password");
                    }
                    else if (this.pMainForm.LangFg == 1)
                    {
                        MessageBox.Show("请输入您的4位数字密码");
                    }
                }
                else
                {
                    Array.Copy(bytes, 0, this.pMainForm.TempPWBuf, 0, 4);
                    this.pMainForm.FinshInpPWFg = true;
                    base.Close();
                }
            }
        }

        private void PW_TB_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key triggers validation; other keys reach the text box unchanged.
            if (e.KeyCode == Keys.Return)
            {
                byte[] bytes = new byte[4];
                if (this.EnEmptyPWFg)
                {
                    Array.Copy(Encoding.UTF8.GetBytes(this.PW_TB.Text.PadRight(4)), 0, bytes, 0, 4);
                    if (((bytes[0] == 0x2d) && (bytes[1] == 0x2d)) && ((bytes[2] == 0x2d) && (bytes[3] == 0x2d)))
                    {
                        this.pMainForm.TempPWBuf[0] = 0xff;
                        this.pMainForm.TempPWBuf[1] = 0xff;
                        this.pMainForm.TempPWBuf[2] = 0xff;
                        this.pMainForm.TempPWBuf[3] = 0xff;
                        this.pMainForm.FinshInpPWFg = true;
                        base.Close();
                    }
                    else if (((((this.PW_TB.TextLength < 4) || (bytes[0] < 0x30)) || ((bytes[0] > 0x39) || (bytes[1] < 0x30))) || (((bytes[1] > 0x39) || (bytes[2] < 0x30)) || ((bytes[2] > 0x39) || (bytes[3] < 0x30)))) || (bytes[3] > 0x39))
                    {
                        if (this.pMainForm.LangFg == 0)
                        {
                            MessageBox.Show("Please enter your 4 Digit Numeric password");
                        }
                        else if (this.pMainForm.LangFg == 1)
                        {
                            MessageBox.Show("请输入您的4位数字密码");
                        }
                    }
                    else
                    {
                        Array.Copy(bytes, 0, this.pMainForm.TempPWBuf, 0, 4);
                        this.pMainForm.FinshInpPWFg = true;
                        base.Close();
                    }
                }
                else
                {
                    Array.Copy(Encoding.UTF8.GetBytes(this.PW_TB.Text.PadRight(4)), 0, bytes, 0, 4);
                    if (((((this.PW_TB.TextLength < 4) || (bytes[0] < 0x30)) || ((bytes[0] > 0x39) || (bytes[1] < 0x30))) || (((bytes[1] > 0x39) || (bytes[2] < 0x30)) || ((bytes[2] > 0x39) || (bytes[3] < 0x30)))) || (bytes[3] > 0x39))
                    {
                        if (this.pMainForm.LangFg == 0)
                        {
                            MessageBox.Show("Please enter your 4 Digit Numeric password");
                        }
                        else if (this.pMainForm.LangFg == 1)
                        {
                            MessageBox.Show("请输入您的4位数字密码");
                        }
                    }
                    else
                    {
                        Array.Copy(bytes, 0, this.pMainForm.TempPWBuf, 0, 4);
                        this.pMainForm.FinshInpPWFg = true;
                        base.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Picks texts by LangFg, 0 for English and 1 for Chinese; any other value leaves the
        /// current texts in place. EnOldPWFg only selects between the two title wordings.
        /// </summary>
        public void SetLang()
        {
            if (this.pMainForm.LangFg == 0)
            {
                if (this.EnOldPWFg)
                {
                    this.Text = "Enter Old Password";
                }
                else
                {
                    this.Text = "Enter Password";
                }
                this.OK_BT.Text = "OK";
                this.Cancel_BT.Text = "Cancel";
                this.label1.Text = "Please enter your 4 Digit Numeric password";
                this.label2.Text = "Use 0 - 9";
            }
            else if (this.pMainForm.LangFg == 1)
            {
                if (this.EnOldPWFg)
                {
                    this.Text = "输入旧密码";
                }
                else
                {
                    this.Text = "输入密码";
                }
                this.OK_BT.Text = "确定";
                this.Cancel_BT.Text = "取消";
                this.label1.Text = "请输入您的4位数字密码";
                this.label2.Text = "使用0 - 9";
            }
        }
    }
}
