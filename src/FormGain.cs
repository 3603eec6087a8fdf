/*
 * Edits the gain of one audio channel, and the polarity of output channels, through a vertical
 * slider, a text box and two radio buttons. The form keeps no channel values of its own: every
 * handler reads and writes the main form's ChVolume (tenths of a dB, held in -400..120) and OutPol
 * arrays at this form's channel index. After a change it calls the main form's device update and
 * then UpDateUI, which redraws the slider and resets the text and radio buttons from those arrays.
 * A drag is tracked by a flag that MouseDown sets, MouseMove reads and MouseUp clears.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DSP_Software
{
    public partial class FormGain : Form
    {
        /// <summary>
        /// pForm and ChID are stored before anything else because SetLang and UpDateUI read both.
        /// InitializeComponent must run before SetLang, which writes to the labels it creates. Only
        /// channels 4 to 11 are outputs with a polarity, so only they show the polarity controls.
        /// </summary>
        public FormGain(MainForm pForm, int ChID)
        {
            pMainForm = pForm;
            ConID = ChID;
            InitializeComponent();
            Icon = pMainForm.FormIco;
            SetLang();
            if (ConID > 3 && ConID < 12)
            {
                Polarity_Label.Visible = true;
                rb_Nor.Visible = true;
                rb_Inv.Visible = true;
            }
            UpDateUI();
        }

        /// <summary>
        /// Clears the main form's open flag at this channel's index when the dialog closes.
        /// </summary>
        private void FormGain_FormClosed(object sender, FormClosedEventArgs e)
        {
            pMainForm.OpenGainFormFg[ConID] = false;
        }

        /// <summary>
        /// Fills the whole form with a diagonal gray gradient; the brush is disposed because each
        /// repaint creates a new one.
        /// </summary>
        private void FormGain_Paint(object sender, PaintEventArgs e)
        {
            var rect = new Rectangle(0, 0, Width, Height);
            var linearGradientBrush = new LinearGradientBrush(rect, Color.FromArgb(166, 166, 168),
                Color.FromArgb(186, 188, 185), 45f);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.FillRectangle(linearGradientBrush, rect);
            linearGradientBrush.Dispose();
        }

        /// <summary>
        /// Enter commits the typed text. The parsed dB value is scaled to tenths and cut toward
        /// zero, e.g. -3.45 becomes -34. Values outside -40..12 clamp to -400 or 120. Any text is
        /// then rewritten from the stored value, e.g. "6" becomes "6.0dB".
        /// </summary>
        private void GainInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (pMainForm.filterInPutFerData(GainInput.Text, out TempGain))
                {
                    if (TempGain >= -40f && TempGain <= 12f)
                    {
                        TempGain *= 10f;
                        TempSGain = (short) TempGain;
                    }
                    else if (TempGain < -40f)
                    {
                        TempSGain = -400;
                    }
                    else if (TempGain > 12f)
                    {
                        TempSGain = 120;
                    }
                    else
                    {
                        TempSGain = pMainForm.ChVolume[ConID];
                    }
                    // The device is updated only when the level really changes, so re-entering the
                    // same value sends nothing.
                    if (TempSGain != pMainForm.ChVolume[ConID])
                    {
                        pMainForm.ChVolume[ConID] = TempSGain;
                        pMainForm.UpdateDeviceGain((byte) ConID);
                        UpDateUI();
                    }
                }
                GainInput.Text = (pMainForm.ChVolume[ConID] * 0.1f).ToString("0.0") + "dB";
            }
        }

        /// <summary>
        /// Same commit as pressing Enter, run when focus leaves the text box, so a typed value is
        /// kept without pressing Enter.
        /// </summary>
        private void GainInput_Leave(object sender, EventArgs e)
        {
            if (pMainForm.filterInPutFerData(GainInput.Text, out TempGain))
            {
                if (TempGain >= -40f && TempGain <= 12f)
                {
                    TempGain *= 10f;
                    TempSGain = (short) TempGain;
                }
                else if (TempGain < -40f)
                {
                    TempSGain = -400;
                }
                else if (TempGain > 12f)
                {
                    TempSGain = 120;
                }
                else
                {
                    TempSGain = pMainForm.ChVolume[ConID];
                }
                if (TempSGain != pMainForm.ChVolume[ConID])
                {
                    pMainForm.ChVolume[ConID] = TempSGain;
                    pMainForm.UpdateDeviceGain((byte) ConID);
                    UpDateUI();
                }
            }
            GainInput.Text = (pMainForm.ChVolume[ConID] * 0.1f).ToString("0.0") + "dB";
        }

        /// <summary>
        /// Selects the whole text so that a double click lets the user type a new value over it.
        /// </summary>
        private void GainInput_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            GainInput.SelectAll();
        }

        /// <summary>
        /// A left press on the knob starts a drag; a press elsewhere on the track steps the level.
        /// </summary>
        private void pb_GainSet_MouseDown(object sender, MouseEventArgs e)
        {
            pb_GainSet.Focus();
            if (e.Button == MouseButtons.Left)
            {
                // The point is moved into the knob's own frame: 8 pixels in from the left and down
                // from the knob's top, which UpDateUI draws at 60 - level * 0.4826923. At level 0
                // the knob spans y 60 to 86.
                if (
                    GainBarHot.Contains(e.X - 8,
                        e.Y - (int) (60f - pMainForm.ChVolume[ConID] * 0.4826923f)))
                {
                    SetGainBarEN = true;
                    return;
                }
                if (GainHot.Contains(e.X, e.Y))
                {
                    // A click below the bar lowers the level by 5 tenths (0.5 dB) and a click
                    // above raises it, clamped to -400 and 120, and sends it as a drag does.
                    if (e.Y > 60f - pMainForm.ChVolume[ConID] * 0.4826923f)
                    {
                        if (pMainForm.ChVolume[ConID] > -395)
                        {
                            pMainForm.ChVolume[ConID] = (short) (pMainForm.ChVolume[ConID] - 5);
                            pMainForm.UpdateDeviceGain((byte) ConID);
                            UpDateUI();
                            return;
                        }
                        pMainForm.ChVolume[ConID] = -400;
                        pMainForm.UpdateDeviceGain((byte) ConID);
                        UpDateUI();
                        return;
                    }
                    if (pMainForm.ChVolume[ConID] < 115)
                    {
                        pMainForm.ChVolume[ConID] = (short) (pMainForm.ChVolume[ConID] + 5);
                        pMainForm.UpdateDeviceGain((byte) ConID);
                        UpDateUI();
                        return;
                    }
                    pMainForm.ChVolume[ConID] = 120;
                    pMainForm.UpdateDeviceGain((byte) ConID);
                    UpDateUI();
                }
            }
        }

        /// <summary>
        /// While dragging, the pointer's y is mapped back to a level with the inverse of the knob
        /// scale (2.071713 is about 1 / 0.4826923). The 73 is the knob top at level 0 plus half its
        /// 26-pixel height, so the knob centres on the pointer. For example y = 73 gives 0, y = 13
        /// gives 124 and clamps to 120, and y = 267 gives -401 and clamps to -400.
        /// </summary>
        private void pb_GainSet_MouseMove(object sender, MouseEventArgs e)
        {
            if (SetGainBarEN)
            {
                int volume = (int) ((73f - e.Y) * 2.071713f);
                if (volume < -400)
                {
                    volume = -400;
                }
                if (volume > 120)
                {
                    volume = 120;
                }
                if (pMainForm.ChVolume[ConID] != volume)
                {
                    pMainForm.ChVolume[ConID] = (short) volume;
                    pMainForm.UpdateDeviceGain((byte) ConID);
                    UpDateUI();
                }
            }
        }

        /// <summary>
        /// Ends any drag; movement without a new press on the knob no longer changes the level.
        /// </summary>
        private void pb_GainSet_MouseUp(object sender, MouseEventArgs e)
        {
            SetGainBarEN = false;
        }

        /// <summary>
        /// AutoCheck is off, so clicking never checks a button by itself. This sets polarity to 1
        /// only if it was 0, sends it to the device and lets UpDateUI check the buttons. Outputs
        /// 4..11 map to OutPol indexes 0..7.
        /// </summary>
        private void rb_Inv_Click(object sender, EventArgs e)
        {
            if (ConID > 3 && ConID < 12 && pMainForm.OutPol[ConID - 4] == 0)
            {
                pMainForm.OutPol[ConID - 4] = 1;
                pMainForm.UpdateDevicePol((byte) ConID);
                UpDateUI();
            }
        }

        /// <summary>
        /// Mirror of rb_Inv_Click: sets polarity back to 0 only when it is 1.
        /// </summary>
        private void rb_Nor_Click(object sender, EventArgs e)
        {
            if (ConID > 3 && ConID < 12 && pMainForm.OutPol[ConID - 4] == 1)
            {
                pMainForm.OutPol[ConID - 4] = 0;
                pMainForm.UpdateDevicePol((byte) ConID);
                UpDateUI();
            }
        }

        /// <summary>
        /// LangFg 0 picks English and 1 picks Chinese texts; any other value leaves every text as
        /// it is. A channel index outside 0..11 leaves the window title unchanged.
        /// </summary>
        public void SetLang()
        {
            switch (pMainForm.LangFg)
            {
                case 0:
                    switch (ConID)
                    {
                        case 0:
                            Text = "Input A   Gain";
                            break;
                        case 1:
                            Text = "Input B   Gain";
                            break;
                        case 2:
                            Text = "Input C   Gain";
                            break;
                        case 3:
                            Text = "Input D   Gain";
                            break;
                        case 4:
                            Text = "Output 1   Gain";
                            break;
                        case 5:
                            Text = "Output 2   Gain";
                            break;
                        case 6:
                            Text = "Output 3   Gain";
                            break;
                        case 7:
                            Text = "Output 4   Gain";
                            break;
                        case 8:
                            Text = "Output 5   Gain";
                            break;
                        case 9:
                            Text = "Output 6   Gain";
                            break;
                        case 10:
                            Text = "Output 7   Gain";
                            break;
                        case 11:
                            Text = "Output 8   Gain";
                            break;
                    }
                    Level_Label.Text = "Level";
                    Polarity_Label.Text = "Polarity";
                    rb_Nor.Text = "Normal";
                    rb_Inv.Text = "Inverted";
                    return;
                case 1:
                    switch (ConID)
                    {
                        case 0:
                            Text = "输入 A   增益";
                            break;
                        case 1:
                            Text = "输入 B   增益";
                            break;
                        case 2:
                            Text = "输入 C   增益";
                            break;
                        case 3:
                            Text = "输入 D   增益";
                            break;
                        case 4:
                            Text = "输出 1   增益";
                            break;
                        case 5:
                            Text = "输出 2   增益";
                            break;
                        case 6:
                            Text = "输出 3   增益";
                            break;
                        case 7:
                            Text = "输出 4   增益";
                            break;
                        case 8:
                            Text = "输出 5   增益";
                            break;
                        case 9:
                            Text = "输出 6   增益";
                            break;
                        case 10:
                            Text = "输出 7   增益";
                            break;
                        case 11:
                            Text = "输出 8   增益";
                            break;
                    }
                    Level_Label.Text = "增益";
                    Polarity_Label.Text = "极性";
                    rb_Nor.Text = "正常";
                    rb_Inv.Text = "反相";
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Redraws the slider into the one reused bitmap: the track first, then the knob over it at
        /// 60 - level * 0.4826923, so 120 puts the knob top near y 2 and -400 near y 253. The
        /// bitmap is then set as the picture box image.
        /// </summary>
        public void UpDateUI()
        {
            GainInput.Text = (pMainForm.ChVolume[ConID] * 0.1f).ToString("0.0") + "dB";
            Graphics graphics = Graphics.FromImage(GainBarShowimg);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.DrawImage(pMainForm.Img_GainTrack, 0, 0, 34, 282);
            graphics.DrawImage(pMainForm.Img_GainBar, 8f, 60f - pMainForm.ChVolume[ConID] * 0.4826923f, 18f, 26f);
            graphics.Dispose();
            pb_GainSet.Image = GainBarShowimg;
            // For outputs the radio buttons are set from OutPol, where 1 means inverted and any
            // other value shows normal.
            if (ConID > 3 && ConID < 12)
            {
                if (pMainForm.OutPol[ConID - 4] == 1)
                {
                    rb_Nor.Checked = false;
                    rb_Inv.Checked = true;
                    return;
                }
                rb_Nor.Checked = true;
                rb_Inv.Checked = false;
            }
        }

        /// <summary>
        /// Channel index: 0..3 are inputs A..D, 4..11 are outputs 1..8.
        /// </summary>
        private int ConID;

        private MainForm pMainForm;

        /// <summary>
        /// True only between a press on the knob and the next mouse release.
        /// </summary>
        private bool SetGainBarEN;

        /// <summary>
        /// Scratch values for text commits: the parsed dB value and its clamped tenths.
        /// </summary>
        private float TempGain;

        private short TempSGain;

        /// <summary>
        /// Knob hit area, 16 by 26, tested in the knob's own frame.
        /// </summary>
        private Rectangle GainBarHot = new Rectangle(0, 0, 16, 26);

        /// <summary>
        /// Same size as the track image drawn into it.
        /// </summary>
        private Bitmap GainBarShowimg = new Bitmap(34, 282);

        /// <summary>
        /// Click area for stepping, covering the track's height.
        /// </summary>
        private Rectangle GainHot = new Rectangle(0, 0, 26, 280);
    }
}
