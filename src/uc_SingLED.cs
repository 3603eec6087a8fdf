/*
 * Shows a small signal-status lamp by drawing one of three bitmaps at offset (1,1), chosen on each
 * paint by comparing a linear amplitude with a linear threshold. The threshold is worked out from
 * two dB settings whenever either one changes. Every property setter stores its value and then
 * calls Refresh, so the lamp is repainted at once.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace DSP_Software
{
    /// <summary>
    /// 电平指示灯/工作状态指示灯
    /// </summary>
    public class uc_SingLED : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Linear amplitude; the paint handler treats any value above 1.0 as clipping.
        /// </summary>
        private float Led_AmpVal = 0.0f;                                            //幅度值
        private float Led_OffsetdBVal = 20.0f;                                      //基准值
        /// <summary>
        /// Linear threshold kept equal to 10^((LedSingThdBVal - Led_OffsetdBVal)/20); the defaults
        /// give 10^((-40-20)*0.05) = 10^-3 = 0.001, matching this initial value.
        /// </summary>
        private float LedSingTh = 0.001f;                                           //门限值
        private float LedSingThdBVal = -40.0f;                                      //信号门限
        private Bitmap LedNorSing = global::DSP_Software.ResourceData.LedNorSing;   //有信号亮，常显示
        private Bitmap LedNoSing = global::DSP_Software.ResourceData.LedNoSing;     //无信号是灭，常显示
        private Bitmap LedPinSing = global::DSP_Software.ResourceData.LedPinSing;   //削波信号显示

        public uc_SingLED()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.Name = "uc_SingLED";
            this.Size = new System.Drawing.Size(10, 10);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.uc_SingLED_Paint);
            this.ResumeLayout(false);

        }

        private void uc_SingLED_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
            // Clipping is tested first and returns early, so an overload shows the clip image even
            // though it also passes the threshold.
            if (Led_AmpVal > 1.0f)
            {
                e.Graphics.DrawImage(LedPinSing, 1, 1, LedPinSing.Width, LedPinSing.Height);
                return;
            }
            if (Led_AmpVal >= LedSingTh)
            {
                e.Graphics.DrawImage(LedNorSing, 1, 1, LedNorSing.Width, LedNorSing.Height);
            }
            else
            {
                e.Graphics.DrawImage(LedNoSing, 1, 1, LedNoSing.Width, LedNoSing.Height);
            }
        }

        /// <summary>
        /// 设置或获取电平表Amp值
        /// </summary>
        [Category("Behavior"), Description("设置或获取电平表Amp值")]
        public float MeterAmpVal
        {
            get { return Led_AmpVal; }
            // Stores the value and forces an immediate repaint, so the lamp follows each update.
            set { Led_AmpVal = value; Refresh(); }
        }

        /// <summary>
        /// 设置或获取电平表偏移dB
        /// </summary>
        [Category("Behavior"), Description("设置或获取电平表偏移dB")]
        public float MeterOffsetdBVal
        {
            get { return Led_OffsetdBVal; }
            // Raising the offset lowers the threshold: with offset 30 and limit -40, the threshold
            // is 10^(-3.5), about 0.000316.
            set { Led_OffsetdBVal = value; LedSingTh = (float)Math.Pow(10, (LedSingThdBVal - Led_OffsetdBVal) * 0.05f); this.Refresh(); }
        }

        /// <summary>
        /// 设置或获取电平表最小值dB
        /// </summary>
        [Category("Behavior"), Description("设置或获取电平表最小值dB")]
        public float MeterSingThdBVal
        {
            get { return LedSingThdBVal; }
            // Uses the same formula as the offset setter, so whichever dB value changes, the
            // threshold stays consistent with both.
            set { LedSingThdBVal = value; LedSingTh = (float)Math.Pow(10, (LedSingThdBVal - Led_OffsetdBVal) * 0.05f); this.Refresh(); }
        }
    }
}
