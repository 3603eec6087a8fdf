using System.Drawing;

namespace DSP_Software
{
    public partial class MainForm
    {
        #region Gain, delay and limiter editors

        /// <summary>
        /// The gain, delay and limiter windows by channel, as the panels open them. A field keeps
        /// its window after it closes, so the open flag tells whether it is in use.
        /// </summary>
        public FormGain InAGainForm, InBGainForm, InCGainForm, InDGainForm;
        public FormGain Out1GainForm, Out2GainForm, Out3GainForm, Out4GainForm, Out5GainForm, Out6GainForm, Out7GainForm, Out8GainForm;
        public FormDelay InADelayForm, InBDelayForm, InCDelayForm, InDDelayForm;
        public FormDelay Out1DelayForm, Out2DelayForm, Out3DelayForm, Out4DelayForm, Out5DelayForm, Out6DelayForm, Out7DelayForm, Out8DelayForm;
        public FormLimiter Out1LimiterForm, Out2LimiterForm, Out3LimiterForm, Out4LimiterForm, Out5LimiterForm, Out6LimiterForm, Out7LimiterForm, Out8LimiterForm;
        /// <summary>True while the channel's gain window is open (by channel 0..11).</summary>
        public bool[] OpenGainFormFg = new bool[12];
        /// <summary>True while the channel's delay window is open (by channel 0..11).</summary>
        public bool[] OpenDelayFormFg = new bool[12];
        /// <summary>True while the output's limiter window is open (by output 0..7).</summary>
        public bool[] OpenLimiterFg = new bool[8];

        /// <summary>
        /// Air temperature in °C, shared by every delay window to show delays as distances.
        /// </summary>
        public float SysTemperature = 20f;

        /// <summary>Limiter ratios (r in r:1) by LimRatio index; 50 or more is a hard limit.</summary>
        public float[] fRatio = new float[] { 1.5f, 2f, 3f, 4f, 6f, 8f, 10f, 20f, 100f };
        public string[] Limiter_Ratiostr = new string[] { "1.5:1", "2:1", "3:1", "4:1", "6:1", "8:1", "10:1", "20:1", "Limit" };
        /// <summary>Attack times by Limattack index.</summary>
        public string[] Limiter_Attstr = new string[] { "0.5ms", "1ms", "2ms", "5ms", "10ms", "20ms", "50ms" };
        /// <summary>Release times by LimDecay index.</summary>
        public string[] Limiter_Relstr = new string[] { "10ms", "20ms", "50ms", "100ms", "200ms", "500ms", "1000ms" };

        /// <summary>The limiter curve: input up to the threshold, then the compression.</summary>
        public Pen LimiterLinePen = new Pen(Color.Yellow, 2f);
        /// <summary>The 1:1 line the bypassed limiter passes.</summary>
        public Pen LimiterSigPen = new Pen(Color.LightGreen, 2f);
        public Pen LimiterBpLinePen = new Pen(Color.Gray, 2f);
        public Pen LimiterBpRaSetPen = new Pen(Color.Gray, 2f);
        public Pen LimiterRaSetPen = new Pen(Color.Red, 2f);
        public Pen LimiterThSetPen = new Pen(Color.Cyan, 2f);

        public Bitmap Img_GainBar = ResourceData.Img_GainBar;
        public Bitmap Img_GainTrack = ResourceData.GainTrack;
        public Bitmap Img_Bypass = ResourceData.Img_Bypass;
        public Bitmap Img_NoBypass = ResourceData.Img_NoBypass;
        /// <summary>The limiter graph's grid, drawn by DrawLimiterBG.</summary>
        public Bitmap Img_LimiterBG = DrawLimiterBG();

        /// <summary>
        /// Draws the 255x255 grid of the limiter graph: -40..+20 dB on both axes at 4 px/dB, a
        /// line every 10 dB (x and y 6..246) where FormLimiter puts its axis labels, and the
        /// 0 dB lines (input x 166, output y 86) brighter.
        /// </summary>
        private static Bitmap DrawLimiterBG()
        {
            Bitmap img = new Bitmap(255, 255);
            Graphics g = Graphics.FromImage(img);
            g.Clear(Color.FromArgb(32, 36, 48));
            Pen grid = new Pen(Color.FromArgb(80, 84, 96));
            Pen zero = new Pen(Color.FromArgb(150, 154, 166));
            for (int p = 6; p <= 246; p += 40)
            {
                g.DrawLine(p == 166 ? zero : grid, p, 6, p, 246);
                g.DrawLine(p == 86 ? zero : grid, 6, p, 246, p);
            }
            grid.Dispose();
            zero.Dispose();
            g.Dispose();
            return img;
        }

        /// <summary>Sends the level ChVolume[ch] of channel 0..11.</summary>
        public void UpdateDeviceGain(byte ch)
        {
            this.WriteDeviceProgm(OfsChVolume + ch * 2, 2);
        }

        /// <summary>Sends the polarity OutPol[ch - 4] of output channel 4..11.</summary>
        public void UpdateDevicePol(byte ch)
        {
            this.WriteDeviceProgm(OfsOutPol + ch - 4, 1);
        }

        /// <summary>Sends the delay ChDelayTime[ch] of channel 0..11.</summary>
        public void UpdateDeviceDelay(byte ch)
        {
            this.WriteDeviceProgm(OfsChDelayTime + ch * 4, 4);
        }

        /// <summary>Sends the five limiter settings of output channel 4..11.</summary>
        public void UpdateDeviceLimiter(byte ch)
        {
            this.WriteDeviceProgm(OfsLimiter + (ch - 4) * 5, 5);
        }

        /// <summary>
        /// Refreshes every open delay window, the caller's too, after the temperature changed.
        /// </summary>
        public void UpdateAllDelayFormUI()
        {
            FormDelay[] forms = new FormDelay[]
            {
                this.InADelayForm, this.InBDelayForm, this.InCDelayForm, this.InDDelayForm,
                this.Out1DelayForm, this.Out2DelayForm, this.Out3DelayForm, this.Out4DelayForm,
                this.Out5DelayForm, this.Out6DelayForm, this.Out7DelayForm, this.Out8DelayForm
            };
            for (int ch = 0; ch < 12; ch++)
            {
                if (this.OpenDelayFormFg[ch])
                {
                    forms[ch].UpdateUI();
                }
            }
        }

        #endregion
    }
}
