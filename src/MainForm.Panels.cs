using System;
using System.Drawing;
using System.Windows.Forms;

namespace DSP_Software
{
    /// <summary>Routing matrix nodes: inputs A-C are 0-2, outputs 1-6 are 4-9.</summary>
    public enum RotEnum
    {
        IN_N_1 = 0, IN_N_2 = 1, IN_N_3 = 2,
        OUT_N_1 = 4, OUT_N_2 = 5, OUT_N_3 = 6, OUT_N_4 = 7, OUT_N_5 = 8, OUT_N_6 = 9
    }

    /// <summary>Channel of each PEQ window: inputs A-C are 0-2, outputs 1-6 are 4-9.</summary>
    public enum EnumOpenPEQForm
    {
        InA_PEQ10 = 0, InB_PEQ10 = 1, InC_PEQ10 = 2,
        Out1_PEQ9 = 4, Out2_PEQ9 = 5, Out3_PEQ9 = 6, Out4_PEQ9 = 7, Out5_PEQ9 = 8, Out6_PEQ9 = 9
    }

    /// <summary>Channel of each gain window.</summary>
    public enum EnumOpenGainForm
    {
        InA_GAIN = 0, InB_GAIN = 1, InC_GAIN = 2,
        Out1_GAIN = 4, Out2_GAIN = 5, Out3_GAIN = 6, Out4_GAIN = 7, Out5_GAIN = 8, Out6_GAIN = 9
    }

    /// <summary>Channel of each delay window.</summary>
    public enum EnumOpenDelayForm
    {
        InA_DLY = 0, InB_DLY = 1, InC_DLY = 2,
        Out1_DLY = 4, Out2_DLY = 5, Out3_DLY = 6, Out4_DLY = 7, Out5_DLY = 8, Out6_DLY = 9
    }

    /// <summary>Channel of each crossover window (outputs only).</summary>
    public enum EnumOpenXoverForm
    {
        Out1_XOVER = 4, Out2_XOVER = 5, Out3_XOVER = 6, Out4_XOVER = 7, Out5_XOVER = 8, Out6_XOVER = 9
    }

    /// <summary>Channel of each limiter window (outputs only).</summary>
    public enum EnumOpenLimiterForm
    {
        Out1_Limiter = 4, Out2_Limiter = 5, Out3_Limiter = 6, Out4_Limiter = 7, Out5_Limiter = 8, Out6_Limiter = 9
    }

    public partial class MainForm
    {
        #region Control panel

        /// <summary>The hosted control panel; only the one that fits the processor is set.</summary>
        private UC36ConPal ConPal36;
        private UC48ConPal ConPal48;
        private UC36_V2ConPal ConPal36V2;
        private UC48_V2ConPal ConPal48V2;

        public Bitmap Img_Led_324 = ResourceData.led_324;
        public Bitmap Img_Led_424 = ResourceData.led_424;
        public Bitmap Img_Led_mk = ResourceData.led_mk;
        public Bitmap Img_Delay_BT = ResourceData.Img_delay;
        public Bitmap Img_Gain_BT = ResourceData.Img_gain;
        public Bitmap Img_hpflpf_BT = ResourceData.Img_hpflpf;
        public Bitmap Img_Limiter_BT = ResourceData.Img_Limiter;
        public Bitmap Img_PEQ4_BT = ResourceData.Img_PEQ4;
        public Bitmap Img_PEQ6_BT = ResourceData.Img_PEQ6;
        public Bitmap Img_PEQ8_BT = ResourceData.Img_PEQ8;
        public Bitmap Img_PEQ9_BT = ResourceData.Img_PEQ9;

        /// <summary>
        /// Builds the panel of the identified processor: first generation 8 outputs UC48ConPal,
        /// else UC36ConPal; V2 8 outputs UC48_V2ConPal, else UC36_V2ConPal with 4 or 6 outputs
        /// and the processor's inputs. The panels read the program at once, so it must be loaded.
        /// </summary>
        private void CreateConPal()
        {
            UserControl pal;
            if (this.NowDeviceVer == 1)
            {
                pal = (this.NowDeviceTyp == 3) ? (UserControl)(this.ConPal48 = new UC48ConPal(this)) : (this.ConPal36 = new UC36ConPal(this));
            }
            else if (this.NowDeviceTyp == 3)
            {
                pal = this.ConPal48V2 = new UC48_V2ConPal(this);
            }
            else
            {
                pal = this.ConPal36V2 = new UC36_V2ConPal(this);
                this.ConPal36V2.OutCount = (this.NowDeviceTyp == 0) ? 4 : 6;
                this.ConPal36V2.LineCount = this.NowDeviceInputs;
                // UpdateUI runs RetInit for the new counts, then draws them.
                this.ConPal36V2.UpdateUI();
            }
            this.ConPal_Panel.Controls.Add(pal);
        }

        /// <summary>
        /// Redraws the bypass badges of the hosted control panel after an editor's Bypass.
        /// </summary>
        public void UpdateConPalBpUI()
        {
            this.ConPal36?.UpdateBpUI();
            this.ConPal48?.UpdateBpUI();
            this.ConPal36V2?.UpdateBpUI();
            this.ConPal48V2?.UpdateBpUI();
        }

        /// <summary>
        /// Shows a new program on the panel: background and badges, routing (each panel's UpdateUI
        /// reloads the matrix, as UpdatrRotUI would) and mute buttons.
        /// </summary>
        private void UpdateConPalUI()
        {
            this.ConPal36?.UpdateUI();
            this.ConPal48?.UpdateUI();
            this.ConPal36V2?.UpdateUI();
            this.ConPal48V2?.UpdateUI();
            this.ConPal_Panel.Refresh();
        }

        private void SetConPalLang()
        {
            this.ConPal36?.SetLang();
            this.ConPal48?.SetLang();
            this.ConPal36V2?.SetLang();
            this.ConPal48V2?.SetLang();
        }

        /// <summary>
        /// Refreshes the crossover curves, the panel and every open editor from the program, after
        /// a recall or a paste.
        /// </summary>
        public void UpdateAllFormUI()
        {
            this.UpdateAllXoverFill();
            this.UpdateConPalUI();
            foreach (Form form in Application.OpenForms)
            {
                switch (form)
                {
                    case FormDelay f: f.UpdateUI(); break;
                    case FormGain f: f.UpDateUI(); break;
                    case FormLimiter f: f.UpdateUI(); break;
                    case Form4bPEQ f: f.UpdateUI(); break;
                    case Form6bPEQ f: f.UpdateUI(); break;
                    case FormEQ f: f.UpdateUI(); break;
                    case FormXover f: f.UpdateUI(0); f.ReDrawFerRpImg(0, 0); break;
                }
            }
        }

        #endregion

        #region Routing, mutes, meters

        /// <summary>Writes the routing of all eight outputs; x names the node that changed.</summary>
        public void UpdateDeviceRot(byte x)
        {
            this.WriteDeviceProgm(OfsRotMixerData, 8);
        }

        /// <summary>Writes the mute flags of all twelve channels.</summary>
        public void UpdateDeviceMuted(byte id)
        {
            this.WriteDeviceProgm(OfsChMuteFlag, 12);
        }

        /// <summary>
        /// Reads the processor's meters (dBFS by channel, -128 = silence) into LedData and
        /// V2_LedampVal and lets the panel show them.
        /// </summary>
        private void MeterTimer_Tick(object sender, EventArgs e)
        {
            byte[] levels = this.DeviceAsk(DeviceAddr, CmdReadMeters);
            if (levels == null)
            {
                return;
            }
            for (int ch = 0; ch < 12; ch++)
            {
                int dB = (sbyte)levels[ch];
                this.LedData[ch] = (byte)(((dB >= 0) ? 0x80 : 0) | Math.Max(0, Math.Min(127, dB + 60)));
                this.V2_LedampVal[ch] = (dB == -128) ? 0f : (float)Math.Pow(10.0, dB / 20.0);
            }
            Array.Copy(this.V2_LedampVal, 0, this.V2_LedampVal, 12, 4);
            this.ConPal36?.RefreshLed();
            this.ConPal48?.RefreshLed();
            this.ConPal36V2?.RefreshLed();
            this.ConPal48V2?.RefreshLed();
        }

        #endregion

        #region Channel clipboard

        public short InpClipboard_ChVolume;
        public int InpClipboard_ChDelayTime;
        public byte InpClipboard_EQFiltrEn;
        public short[] InpClipboard_EqFiltrGain = new short[10];
        public byte[] InpClipboard_EqFiltrTyp = new byte[10];
        public byte[] InpClipboard_EqFiltrQ = new byte[10];
        public byte[] InpClipboard_EqFiltrFo = new byte[10];
        public short OutpClipboard_ChVolume;
        public int OutpClipboard_ChDelayTime;
        public byte OutpClipboard_EQFiltrEn;
        public short[] OutpClipboard_EqFiltrGain = new short[10];
        public byte[] OutpClipboard_EqFiltrTyp = new byte[10];
        public byte[] OutpClipboard_EqFiltrQ = new byte[10];
        public byte[] OutpClipboard_EqFiltrFo = new byte[10];
        public byte[] OutpClipboard_XoverTyp = new byte[2];
        public byte[] OutpClipboard_XoverFo = new byte[2];
        public sbyte OutpClipboard_Limthreshold;
        public byte OutpClipboard_LimRatio;
        public byte OutpClipboard_Limattack;
        public byte OutpClipboard_LimDecay;
        public byte OutpClipboard_Limstatus;
        public byte OutpClipboard_OutPol;

        /// <summary>
        /// Writes everything a V2 paste wrote to channel ch, then shows it on the panel and in the
        /// open editors.
        /// </summary>
        public void UpdateDeviceClipboardData(byte ch)
        {
            this.UpdateDeviceGain(ch);
            this.UpdateDeviceDelay(ch);
            this.UpdateDeviceEQ(ch, 1, 0);
            if (ch > 3)
            {
                this.UpdateDeviceXover(ch, 0);
                this.UpdateDeviceXover(ch, 1);
                this.UpdateDeviceLimiter(ch);
                this.UpdateDevicePol(ch);
            }
            this.UpdateAllFormUI();
        }

        #endregion
    }
}
