// Stand-in for the loudspeaker DSP processor: the real unit and its link are not part of this
// program. It keeps what a processor keeps (the program image, 30 preset slots with names, the
// password and the lock state) and answers the frames MainForm sends. It does no audio: its
// meters report each input at the level the InputLevels setting gives and each output as the
// loudest input routed to it. Settings (appSettings in App.config, defaults below): DeviceType
// (0-3, -1 = no processor), DeviceVersion (1/2), DeviceInputs, DevicePassword (4 digits, empty =
// none), InputLevels (dBFS per input, comma separated).
using System;
using System.Configuration;
using System.Globalization;

namespace DSP_Software
{
    public class DspDevice
    {
        private readonly int deviceType;
        private readonly int deviceVersion;
        private readonly int deviceInputs;
        private readonly float[] inputLevels = new float[4];
        private byte[] password = new byte[] { 0xff, 0xff, 0xff, 0xff };
        private bool locked;
        private byte[] program;
        private readonly byte[][] presets = new byte[30][];
        private readonly byte[] presetNames = new byte[600];
        private byte[] reply;

        /// <summary>
        /// Starts with the factory program in use and in every preset slot, the slots unnamed.
        /// </summary>
        public DspDevice(byte[] factoryProgram)
        {
            this.deviceType = int.Parse(Setting("DeviceType", "3"));
            this.deviceVersion = int.Parse(Setting("DeviceVersion", "2"));
            this.deviceInputs = int.Parse(Setting("DeviceInputs", "4"));
            string[] levels = Setting("InputLevels", "-12,-18,-24,-30").Split(',');
            for (int i = 0; i < 4; i++)
            {
                this.inputLevels[i] = (i < levels.Length) ? float.Parse(levels[i], CultureInfo.InvariantCulture) : -128f;
            }
            string pw = Setting("DevicePassword", "");
            if (pw.Length == 4)
            {
                this.password = System.Text.Encoding.ASCII.GetBytes(pw);
                this.locked = true;
            }
            this.program = (byte[])factoryProgram.Clone();
            for (int i = 0; i < 30; i++)
            {
                this.presets[i] = (byte[])factoryProgram.Clone();
            }
            for (int i = 0; i < 600; i++)
            {
                this.presetNames[i] = 0x20;
            }
        }

        private static string Setting(string key, string fallback)
        {
            string value = ConfigurationManager.AppSettings[key];
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        /// <summary>True when a processor is there to talk to.</summary>
        public bool Open()
        {
            return this.deviceType >= 0;
        }

        /// <summary>
        /// Takes one frame: address 0xFA, command byte, data. A command that answers leaves its
        /// reply for Read.
        /// </summary>
        public void Write(byte[] frame)
        {
            this.reply = null;
            if (frame.Length < 2 || frame[0] != MainForm.DeviceAddr)
            {
                return;
            }
            switch (frame[1])
            {
                case MainForm.CmdIdentify:
                    byte lockState = (byte)(this.password[0] == 0xff ? 0 : (this.locked ? 2 : 1));
                    this.reply = new byte[] { (byte)this.deviceType, (byte)this.deviceVersion, (byte)this.deviceInputs, lockState };
                    break;
                case MainForm.CmdReadProgm:
                    this.reply = (byte[])this.program.Clone();
                    break;
                case MainForm.CmdWriteProgm:
                    int offset = frame[2] | (frame[3] << 8);
                    int count = frame[4] | (frame[5] << 8);
                    Array.Copy(frame, 6, this.program, offset, count);
                    break;
                case MainForm.CmdReadNames:
                    this.reply = (byte[])this.presetNames.Clone();
                    break;
                case MainForm.CmdSavePreset:
                    Array.Copy(frame, 3, this.program, MainForm.OfsProgmName, 20);
                    this.presets[frame[2]] = (byte[])this.program.Clone();
                    Array.Copy(frame, 3, this.presetNames, frame[2] * 20, 20);
                    break;
                case MainForm.CmdRecallPreset:
                    this.program = (byte[])this.presets[frame[2]].Clone();
                    break;
                case MainForm.CmdCheckPassword:
                    bool right = this.password[0] != 0xff && SameBytes(frame, 2, this.password);
                    if (right)
                    {
                        this.locked = false;
                    }
                    this.reply = new byte[] { (byte)(right ? 1 : 0) };
                    break;
                case MainForm.CmdChangePassword:
                    bool allowed = SameBytes(frame, 2, this.password);
                    if (allowed)
                    {
                        Array.Copy(frame, 6, this.password, 0, 4);
                        this.locked = false;
                    }
                    this.reply = new byte[] { (byte)(allowed ? 1 : 0) };
                    break;
                case MainForm.CmdReadMeters:
                    this.reply = this.Meters();
                    break;
            }
        }

        /// <summary>The reply to the last frame that asks for one, else null.</summary>
        public byte[] Read()
        {
            byte[] r = this.reply;
            this.reply = null;
            return r;
        }

        private static bool SameBytes(byte[] frame, int start, byte[] pw)
        {
            for (int i = 0; i < 4; i++)
            {
                if (frame[start + i] != pw[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Twelve signed bytes, dBFS by channel; -128 is silence. A muted input is silent, an
        /// output is the loudest input routed to it, silent when muted.
        /// </summary>
        private byte[] Meters()
        {
            sbyte[] level = new sbyte[12];
            for (int ch = 0; ch < 4; ch++)
            {
                bool live = ch < this.deviceInputs && this.program[MainForm.OfsChMuteFlag + ch] != 1;
                level[ch] = live ? (sbyte)Math.Max(-127f, Math.Min(127f, this.inputLevels[ch])) : (sbyte)-128;
            }
            for (int o = 0; o < 8; o++)
            {
                level[4 + o] = -128;
                if (this.program[MainForm.OfsChMuteFlag + 4 + o] == 1)
                {
                    continue;
                }
                for (int i = 0; i < 4; i++)
                {
                    if ((this.program[MainForm.OfsRotMixerData + o] & (1 << i)) != 0 && level[i] > level[4 + o])
                    {
                        level[4 + o] = level[i];
                    }
                }
            }
            byte[] result = new byte[12];
            Buffer.BlockCopy(level, 0, result, 0, 12);
            return result;
        }
    }
}
