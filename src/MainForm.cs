using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DSP_Software
{
    /// <summary>
    /// The main window. It holds the program (every channel setting), owns the link to the
    /// processor and hosts the control panel that fits it. The panels, editors and dialogs all
    /// read and write the program through this form.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Program image and protocol

        /// <summary>
        /// Byte offsets of each section of the program image that Pack_424C_Data builds. Channel
        /// sections are in channel order (0-3 inputs A-D, 4-11 outputs 1-8); output sections in
        /// output order. An EQ band is five bytes: type, frequency index, gain (two bytes, little
        /// endian) and width index, ten bands a channel.
        /// </summary>
        public const int OfsChVolume = 0;
        public const int OfsChDelayTime = OfsChVolume + 12 * 2;
        public const int OfsEQFiltrEn = OfsChDelayTime + 12 * 4;
        public const int OfsEqFiltr = OfsEQFiltrEn + 12;
        public const int OfsXover = OfsEqFiltr + 12 * 10 * 5;
        public const int OfsLimiter = OfsXover + 8 * 4;
        public const int OfsOutPol = OfsLimiter + 8 * 5;
        public const int OfsChMuteFlag = OfsOutPol + 8;
        public const int OfsRotMixerData = OfsChMuteFlag + 12;
        public const int OfsProgmName = OfsRotMixerData + 8;
        public const int ProgmImageSize = OfsProgmName + 20;

        /// <summary>
        /// Every frame starts with the device address 0xFA and one of these command bytes.
        /// </summary>
        public const byte DeviceAddr = 0xFA;
        public const byte CmdIdentify = 0x01;
        public const byte CmdReadProgm = 0x02;
        public const byte CmdWriteProgm = 0x03;
        public const byte CmdReadNames = 0x04;
        public const byte CmdSavePreset = 0x05;
        public const byte CmdRecallPreset = 0x06;
        public const byte CmdCheckPassword = 0x07;
        public const byte CmdChangePassword = 0x08;
        public const byte CmdReadMeters = 0x09;

        #endregion

        #region Window, device and presets

        public string SoftTit = "DSP_Software";
        /// <summary>0 = English, 1 = Chinese.</summary>
        public int LangFg = 0;
        public Icon FormIco;
        /// <summary>The processor link. It is the stand-in processor of stubs/DspDevice.cs.</summary>
        public DspDevice Device;
        /// <summary>1 while a processor answers; the device calls do nothing otherwise.</summary>
        public int OnlineFg = 0;
        /// <summary>0 = 4 outputs, 1 and 2 = 6 outputs, 3 = 8 outputs.</summary>
        public int NowDeviceTyp = 3;
        /// <summary>1 = first generation, 2 = V2 generation.</summary>
        public int NowDeviceVer = 2;
        public int NowDeviceInputs = 4;
        /// <summary>0 = no password, 1 = password set and entered, 2 = locked.</summary>
        public int SystemLock = 0;
        public bool SaveFg = false;
        public bool RecallFg = false;
        public bool FinshInpPWFg = false;
        public byte[] TempPWBuf = new byte[4];
        public byte[] ProgmName = new byte[20];
        public byte[] AllUserProgName = new byte[600];
        public byte[] SaveName = new byte[20];
        public byte[] SendDeviceProgmPack;
        private SaveForm SavePresetForm;
        private RecallForm RecallPresetForm;
        private FormEPName PresetNameForm;

        #endregion

        #region Channel data

        /// <summary>Level by channel, in tenths of a dB (-400..120).</summary>
        public short[] ChVolume = new short[12];
        /// <summary>Delay by channel, in samples at 48 kHz.</summary>
        public int[] ChDelayTime = new int[12];
        /// <summary>1 = EQ active, 0 = bypassed.</summary>
        public byte[] EQFiltrEn = new byte[12];
        public byte[,] EqFiltrTyp = new byte[12, 10];
        public byte[,] EqFiltrFo = new byte[12, 10];
        public short[,] EqFiltrGain = new short[12, 10];
        public byte[,] EqFiltrQ = new byte[12, 10];
        /// <summary>By output; column 0 = high-pass (0 = off), 1 = low-pass (244 = off).</summary>
        public byte[,] XoverTyp = new byte[8, 2];
        public byte[,] XoverFo = new byte[8, 2];
        public sbyte[] Limthreshold = new sbyte[8];
        public byte[] LimRatio = new byte[8];
        public byte[] Limattack = new byte[8];
        public byte[] LimDecay = new byte[8];
        /// <summary>1 = limiter active, 0 = bypassed.</summary>
        public byte[] Limstatus = new byte[8];
        /// <summary>1 = inverted.</summary>
        public byte[] OutPol = new byte[8];
        /// <summary>1 = muted.</summary>
        public byte[] ChMuteFlag = new byte[12];
        /// <summary>One byte per output; bit i routes input i to it.</summary>
        public byte[] RotMixerData = new byte[8];
        /// <summary>First generation meters by channel: bit 7 = top segment, low bits about dBFS + 60.</summary>
        public byte[] LedData = new byte[12];
        /// <summary>V2 meters, linear (1.0 = top): 0-11 by channel, 12-15 inputs A-D again.</summary>
        public float[] V2_LedampVal = new float[16];

        #endregion

        public MainForm()
        {
            this.InitializeComponent();
            this.FormIco = ResourceData.UserIco;
            this.Icon = this.FormIco;
            this.InitFrequencyTables();
            this.LoadFactoryProgram();
            for (int i = 0; i < this.AllUserProgName.Length; i++)
            {
                this.AllUserProgName[i] = 0x20;
            }
            this.Device = new DspDevice(this.Pack_424C_Data());
            this.ConnectDevice();
            this.UpdateAllXoverFill();
            this.CreateConPal();
            this.MeterTimer.Enabled = (this.OnlineFg == 1);
            this.SetLang();
        }

        /// <summary>
        /// The program a processor ships with: levels at 0 dB, no delay, EQ flat and on (bands
        /// an octave apart from 31 Hz), crossovers off, limiters bypassed, nothing muted and each
        /// output fed from input A or B in turn.
        /// </summary>
        private void LoadFactoryProgram()
        {
            for (int ch = 0; ch < 12; ch++)
            {
                this.EQFiltrEn[ch] = 1;
                for (int band = 0; band < 10; band++)
                {
                    this.EqFiltrFo[ch, band] = (byte)(16 + band * 24);
                    this.EqFiltrQ[ch, band] = 18;
                }
            }
            for (int o = 0; o < 8; o++)
            {
                this.XoverFo[o, 1] = 244;
                this.LimRatio[o] = 8;
                this.Limattack[o] = 3;
                this.LimDecay[o] = 3;
                this.RotMixerData[o] = (byte)(1 << (o % 2));
            }
            Array.Copy(Encoding.ASCII.GetBytes("Default".PadRight(20)), this.ProgmName, 20);
        }

        #region Program image

        /// <summary>
        /// Packs every setting of the program into the image layout of the Ofs* offsets.
        /// </summary>
        public byte[] Pack_424C_Data()
        {
            MemoryStream ms = new MemoryStream(ProgmImageSize);
            BinaryWriter w = new BinaryWriter(ms);
            for (int ch = 0; ch < 12; ch++)
            {
                w.Write(this.ChVolume[ch]);
            }
            for (int ch = 0; ch < 12; ch++)
            {
                w.Write(this.ChDelayTime[ch]);
            }
            w.Write(this.EQFiltrEn);
            for (int ch = 0; ch < 12; ch++)
            {
                for (int band = 0; band < 10; band++)
                {
                    w.Write(this.EqFiltrTyp[ch, band]);
                    w.Write(this.EqFiltrFo[ch, band]);
                    w.Write(this.EqFiltrGain[ch, band]);
                    w.Write(this.EqFiltrQ[ch, band]);
                }
            }
            for (int o = 0; o < 8; o++)
            {
                w.Write(this.XoverTyp[o, 0]);
                w.Write(this.XoverFo[o, 0]);
                w.Write(this.XoverTyp[o, 1]);
                w.Write(this.XoverFo[o, 1]);
            }
            for (int o = 0; o < 8; o++)
            {
                w.Write(this.Limthreshold[o]);
                w.Write(this.LimRatio[o]);
                w.Write(this.Limattack[o]);
                w.Write(this.LimDecay[o]);
                w.Write(this.Limstatus[o]);
            }
            w.Write(this.OutPol);
            w.Write(this.ChMuteFlag);
            w.Write(this.RotMixerData);
            w.Write(this.ProgmName, 0, 20);
            return ms.ToArray();
        }

        /// <summary>
        /// Reads an image of the Pack_424C_Data layout back into the program.
        /// </summary>
        private void UnpackProgmData(byte[] img)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(img));
            for (int ch = 0; ch < 12; ch++)
            {
                this.ChVolume[ch] = r.ReadInt16();
            }
            for (int ch = 0; ch < 12; ch++)
            {
                this.ChDelayTime[ch] = r.ReadInt32();
            }
            r.Read(this.EQFiltrEn, 0, 12);
            for (int ch = 0; ch < 12; ch++)
            {
                for (int band = 0; band < 10; band++)
                {
                    this.EqFiltrTyp[ch, band] = r.ReadByte();
                    this.EqFiltrFo[ch, band] = r.ReadByte();
                    this.EqFiltrGain[ch, band] = r.ReadInt16();
                    this.EqFiltrQ[ch, band] = r.ReadByte();
                }
            }
            for (int o = 0; o < 8; o++)
            {
                this.XoverTyp[o, 0] = r.ReadByte();
                this.XoverFo[o, 0] = r.ReadByte();
                this.XoverTyp[o, 1] = r.ReadByte();
                this.XoverFo[o, 1] = r.ReadByte();
            }
            for (int o = 0; o < 8; o++)
            {
                this.Limthreshold[o] = r.ReadSByte();
                this.LimRatio[o] = r.ReadByte();
                this.Limattack[o] = r.ReadByte();
                this.LimDecay[o] = r.ReadByte();
                this.Limstatus[o] = r.ReadByte();
            }
            r.Read(this.OutPol, 0, 8);
            r.Read(this.ChMuteFlag, 0, 12);
            r.Read(this.RotMixerData, 0, 8);
            r.Read(this.ProgmName, 0, 20);
        }

        #endregion

        #region Device link

        /// <summary>
        /// Sends one frame and returns the processor's reply, or null when offline or when the
        /// command has none.
        /// </summary>
        private byte[] DeviceAsk(byte addr, byte cmd, params byte[] data)
        {
            if (this.OnlineFg != 1)
            {
                return null;
            }
            byte[] frame = new byte[data.Length + 2];
            frame[0] = addr;
            frame[1] = cmd;
            data.CopyTo(frame, 2);
            this.Device.Write(frame);
            return this.Device.Read();
        }

        /// <summary>
        /// Writes the bytes offset..offset+count of the given image into the processor's program.
        /// </summary>
        private void WriteDeviceProgm(byte[] img, int offset, int count)
        {
            byte[] data = new byte[count + 4];
            data[0] = (byte)offset;
            data[1] = (byte)(offset >> 8);
            data[2] = (byte)count;
            data[3] = (byte)(count >> 8);
            Array.Copy(img, offset, data, 4, count);
            this.DeviceAsk(DeviceAddr, CmdWriteProgm, data);
        }

        /// <summary>
        /// Writes a section of the current program to the processor.
        /// </summary>
        private void WriteDeviceProgm(int offset, int count)
        {
            if (this.OnlineFg == 1)
            {
                this.WriteDeviceProgm(this.Pack_424C_Data(), offset, count);
            }
        }

        /// <summary>
        /// Opens the link and identifies the processor: type, generation, inputs and lock state.
        /// Then reads its program and its preset names. Without an answer the program stays
        /// offline on its own settings.
        /// </summary>
        private void ConnectDevice()
        {
            this.OnlineFg = 0;
            if (!this.Device.Open())
            {
                return;
            }
            this.OnlineFg = 1;
            byte[] id = this.DeviceAsk(DeviceAddr, CmdIdentify);
            if (id == null)
            {
                this.OnlineFg = 0;
                return;
            }
            this.NowDeviceTyp = id[0];
            this.NowDeviceVer = id[1];
            this.NowDeviceInputs = id[2];
            this.SystemLock = id[3];
            this.ReadDeviceProgm();
            this.ReadDeviceNames();
        }

        private void ReadDeviceProgm()
        {
            byte[] img = this.DeviceAsk(DeviceAddr, CmdReadProgm);
            if (img != null)
            {
                this.UnpackProgmData(img);
            }
        }

        private void ReadDeviceNames()
        {
            byte[] names = this.DeviceAsk(DeviceAddr, CmdReadNames);
            if (names != null)
            {
                Array.Copy(names, this.AllUserProgName, 600);
            }
        }

        /// <summary>Sends the whole SendDeviceProgmPack as the processor's program.</summary>
        public void UpdateDeviceProgm(byte id)
        {
            if (this.OnlineFg == 1)
            {
                this.WriteDeviceProgm(this.SendDeviceProgmPack, 0, ProgmImageSize);
            }
        }

        public void UpdateDevicePrName(byte id)
        {
            this.WriteDeviceProgm(OfsProgmName, 20);
        }

        /// <summary>Stores the processor's program in slot 0..29 under SaveName.</summary>
        public void UpdateDeviceSave(byte id, byte preset)
        {
            byte[] data = new byte[21];
            data[0] = preset;
            Array.Copy(this.SaveName, 0, data, 1, 20);
            this.DeviceAsk(id, CmdSavePreset, data);
        }

        /// <summary>Makes slot 0..29 the processor's program; the ProTimer tick reads it back.</summary>
        public void UpdateDeviceRecall(byte id, byte preset)
        {
            this.DeviceAsk(id, CmdRecallPreset, preset);
        }

        #endregion

        #region Menus

        private void SavePreset_MenuItem_Click(object sender, EventArgs e)
        {
            if (this.SavePresetForm == null || this.SavePresetForm.IsDisposed)
            {
                this.SavePresetForm = new SaveForm(this);
                this.SavePresetForm.Show(this);
            }
            this.SavePresetForm.Focus();
        }

        private void RecallPreset_MenuItem_Click(object sender, EventArgs e)
        {
            if (this.RecallPresetForm == null || this.RecallPresetForm.IsDisposed)
            {
                this.RecallPresetForm = new RecallForm(this);
                this.RecallPresetForm.Show(this);
            }
            this.RecallPresetForm.Focus();
        }

        private void PresetName_MenuItem_Click(object sender, EventArgs e)
        {
            if (this.PresetNameForm == null || this.PresetNameForm.IsDisposed)
            {
                this.PresetNameForm = new FormEPName(this);
                this.PresetNameForm.Show(this);
            }
            this.PresetNameForm.Focus();
        }

        /// <summary>
        /// Shows the password dialog and tells whether a valid entry landed in TempPWBuf.
        /// </summary>
        private bool AskPassword(bool oldPW, bool emptyPW)
        {
            this.FinshInpPWFg = false;
            using (EnPWForm form = new EnPWForm(this, oldPW, emptyPW))
            {
                form.ShowDialog(this);
            }
            return this.FinshInpPWFg;
        }

        private void ShowWrongPassword()
        {
            MessageBox.Show(this.LangFg == 1 ? "密码错误" : "Wrong password");
        }

        /// <summary>
        /// The processor checks the entered password; only its answer unlocks editing.
        /// </summary>
        private void Unlock_MenuItem_Click(object sender, EventArgs e)
        {
            if (!this.AskPassword(false, false))
            {
                return;
            }
            byte[] reply = this.DeviceAsk(DeviceAddr, CmdCheckPassword, this.TempPWBuf);
            if (reply == null)
            {
                return;
            }
            if (reply[0] == 1)
            {
                this.SystemLock = 1;
            }
            else
            {
                this.ShowWrongPassword();
            }
        }

        /// <summary>
        /// Asks for the old password when one is set, then for the new one ("----" = none). The
        /// processor takes the new one only when the old one is right.
        /// </summary>
        private void ChangePW_MenuItem_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[] { 0xff, 0xff, 0xff, 0xff, 0, 0, 0, 0 };
            if (this.SystemLock != 0)
            {
                if (!this.AskPassword(true, false))
                {
                    return;
                }
                Array.Copy(this.TempPWBuf, data, 4);
            }
            if (!this.AskPassword(false, true))
            {
                return;
            }
            Array.Copy(this.TempPWBuf, 0, data, 4, 4);
            byte[] reply = this.DeviceAsk(DeviceAddr, CmdChangePassword, data);
            if (reply == null)
            {
                return;
            }
            if (reply[0] == 1)
            {
                this.SystemLock = (this.TempPWBuf[0] == 0xff) ? 0 : 1;
            }
            else
            {
                this.ShowWrongPassword();
            }
        }

        private void English_MenuItem_Click(object sender, EventArgs e)
        {
            this.ChangeLang(0);
        }

        private void Chinese_MenuItem_Click(object sender, EventArgs e)
        {
            this.ChangeLang(1);
        }

        /// <summary>
        /// Switches the language of this window and of every open window.
        /// </summary>
        private void ChangeLang(int lang)
        {
            this.LangFg = lang;
            this.SetLang();
            this.SetConPalLang();
            foreach (Form form in Application.OpenForms)
            {
                switch (form)
                {
                    case SaveForm f: f.SetLang(); break;
                    case RecallForm f: f.SetLang(); break;
                    case FormEPName f: f.SetLang(); break;
                    case FormXover f: f.SetLang(); break;
                    case FormGain f: f.SetLang(); break;
                    case FormDelay f: f.SetLang(); break;
                    case FormLimiter f: f.SetLang(); break;
                    case Form6bPEQ f: f.SetLang(); break;
                    case Form4bPEQ f: f.SetLang(); break;
                    case FormEQ f: f.SetLang(); break;
                }
            }
        }

        public void SetLang()
        {
            if (this.LangFg == 0)
            {
                this.Preset_MenuItem.Text = "Preset";
                this.SavePreset_MenuItem.Text = "Save";
                this.RecallPreset_MenuItem.Text = "Recall";
                this.PresetName_MenuItem.Text = "Name";
                this.Password_MenuItem.Text = "Password";
                this.Unlock_MenuItem.Text = "Unlock";
                this.ChangePW_MenuItem.Text = "Change";
                this.Language_MenuItem.Text = "Language";
            }
            else if (this.LangFg == 1)
            {
                this.Preset_MenuItem.Text = "预设";
                this.SavePreset_MenuItem.Text = "保存";
                this.RecallPreset_MenuItem.Text = "调用";
                this.PresetName_MenuItem.Text = "名字";
                this.Password_MenuItem.Text = "密码";
                this.Unlock_MenuItem.Text = "解锁";
                this.ChangePW_MenuItem.Text = "修改密码";
                this.Language_MenuItem.Text = "语言";
            }
            this.SetTitle();
        }

        /// <summary>
        /// The title names the current preset, as the preset name dialog writes it.
        /// </summary>
        private void SetTitle()
        {
            if (this.LangFg == 0)
            {
                this.Text = this.SoftTit + "      Preset:  " + Encoding.ASCII.GetString(this.ProgmName, 0, 20);
            }
            else if (this.LangFg == 1)
            {
                this.Text = this.SoftTit + "      预设:  " + Encoding.ASCII.GetString(this.ProgmName, 0, 20);
            }
        }

        /// <summary>
        /// Reads the number out of a text the editors show or a user types ("-3.0dB", "12.34(ms)",
        /// "+68.0F", "-6 dBu", "1000Hz"), in the current culture. False when there is none.
        /// </summary>
        public bool filterInPutFerData(string text, out float value)
        {
            string number = Regex.Match(text, "[-+]?[0-9]*" + Regex.Escape(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) + "?[0-9]+").Value;
            return float.TryParse(number, NumberStyles.Float, CultureInfo.CurrentCulture, out value);
        }

        #endregion

        /// <summary>
        /// Drives the progress bar of a save, a recall or a program transfer. When it is full the
        /// transfer is over: the cursors come back, a recall reads the processor's program back
        /// and a save reads the preset names back.
        /// </summary>
        private void ProTimer_Tick(object sender, EventArgs e)
        {
            if (this.MainProgressBar.Value < this.MainProgressBar.Maximum)
            {
                this.MainProgressBar.PerformStep();
                return;
            }
            this.ProTimer.Stop();
            this.Cursor = Cursors.Default;
            if (this.RecallFg)
            {
                this.RecallFg = false;
                this.ReadDeviceProgm();
                this.UpdateAllFormUI();
                this.SetTitle();
            }
            if (this.SaveFg)
            {
                this.SaveFg = false;
                this.ReadDeviceNames();
                if (this.SavePresetForm != null && !this.SavePresetForm.IsDisposed)
                {
                    this.SavePresetForm.Cursor = Cursors.Default;
                    this.SavePresetForm.RefreshName();
                }
            }
        }
    }
}
