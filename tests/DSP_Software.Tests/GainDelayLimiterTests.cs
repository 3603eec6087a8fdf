/*
 * Drives FormGain, FormDelay and FormLimiter on a MainForm from Ui.Start with mouse, scroll-bar
 * and typed input, then checks both MainForm's arrays and the program image Ui.DeviceProgm
 * returns, so each edit is seen to reach the DspDevice. Gain is kept in tenths of a dB, two bytes
 * per channel; delay is kept in ticks, four bytes per channel; each output's limiter takes five
 * bytes, starting with a signed threshold. Typed box text is read through filterInPutFerData,
 * which takes the number and ignores any unit after it. Text with no number changes nothing, and
 * the box shows the stored value again.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace DSP_Software.Tests
{
    /// <summary>
    /// The gain, delay and limiter editors, opened the way the panels open them: the MainForm
    /// field and the open flag set, then Show().
    /// </summary>
    public class GainDelayLimiterTests
    {
        /// <summary>
        /// Sends a left-button press, move or release at (x, y) through Ui.Raise, under the name of
        /// the control's protected handler.
        /// </summary>
        private static void Mouse(Control control, string on, int x, int y)
        {
            Ui.Raise(control, on, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>Moves a scroll bar as its arrows do: the value, then the Scroll event.</summary>
        private static void Scroll(Form form, string bar, int value)
        {
            ScrollBar sb = Ui.Get<ScrollBar>(form, bar);
            // Setting Value raises ValueChanged but not Scroll, and these editors are driven here
            // through Scroll, so the event is raised by hand after the value is set.
            sb.Value = value;
            Ui.Raise(sb, "OnScroll", new ScrollEventArgs(ScrollEventType.SmallIncrement, value));
        }

        private static string Text(Form form, string box)
        {
            return Ui.Get<TextBox>(form, box).Text;
        }

        private static T Show<T>(T form) where T : Form
        {
            form.Show();
            Ui.Pump();
            return form;
        }

        /// <summary>
        /// Channels 0-3 are the inputs and 4 onward the outputs; the value is in tenths of a dB, so
        /// 109 is +10.9 dB.
        /// </summary>
        private static short DeviceGain(MainForm main, int ch)
        {
            return BitConverter.ToInt16(Ui.DeviceProgm(main), MainForm.OfsChVolume + ch * 2);
        }

        /// <summary>
        /// The value is in ticks; the expected values give 48 ticks per millisecond, so 480 is 10.0
        /// ms.
        /// </summary>
        private static int DeviceDelay(MainForm main, int ch)
        {
            return BitConverter.ToInt32(Ui.DeviceProgm(main), MainForm.OfsChDelayTime + ch * 4);
        }

        /// <summary>
        /// Byte 0 is the threshold as a signed byte, so 251 is -5. Byte 4 is the byte a Bp_CB click
        /// sets to 1.
        /// </summary>
        private static byte[] DeviceLimiter(MainForm main, int output)
        {
            byte[] img = Ui.DeviceProgm(main);
            byte[] lim = new byte[5];
            Array.Copy(img, MainForm.OfsLimiter + output * 5, lim, 0, 5);
            return lim;
        }

        /// <summary>
        /// Index 1 is input B, the channel number this FormGain edits.
        /// </summary>
        private static FormGain OpenGain(MainForm main)
        {
            main.InBGainForm = new FormGain(main, 1);
            main.OpenGainFormFg[1] = true;
            return Show(main.InBGainForm);
        }

        [Fact]
        public void GainFollowsDragClicksAndTypedLevel()
        {
            MainForm main = Ui.Start();
            FormGain form = OpenGain(main);
            PictureBox bar = Ui.Get<PictureBox>(form, "pb_GainSet");
            // At 0 dB the bar is drawn at x 8..26, y 60..86; y 20 is 10.9 dB.
            Mouse(bar, "OnMouseDown", 16, 70);
            Mouse(bar, "OnMouseMove", 16, 20);
            Mouse(bar, "OnMouseUp", 16, 20);
            // The drag to y 20 stores 10.9 dB as 109, both in ChVolume and on the device.
            Assert.Equal(109, main.ChVolume[1]);
            Assert.Equal(109, DeviceGain(main, 1));
            // The expected values show a click above the bar stepping the level up by 5 tenths,
            // from 109 to 114, and a click below it at y 200 stepping back down to 109.
            Mouse(bar, "OnMouseDown", 16, 2);
            Mouse(bar, "OnMouseUp", 16, 2);
            Assert.Equal(114, DeviceGain(main, 1));
            Mouse(bar, "OnMouseDown", 16, 200);
            Mouse(bar, "OnMouseUp", 16, 200);
            Assert.Equal(109, main.ChVolume[1]);
            Assert.Equal(109, DeviceGain(main, 1));
            // A unit after the number doesn't stop the parse, so -3.0 dB is stored as -30.
            Ui.Type(form, "GainInput", "-3.0dB");
            Assert.Equal(-30, main.ChVolume[1]);
            Assert.Equal(-30, DeviceGain(main, 1));
            // Text with no number keeps -30, and the box is rewritten to show it.
            Ui.Type(form, "GainInput", "loud");
            Assert.Equal(-30, main.ChVolume[1]);
            Assert.Equal(-30, DeviceGain(main, 1));
            Assert.Equal("-3.0dB", Text(form, "GainInput"));
        }

        [Fact]
        public void GainClampsToItsRangeAndOfflineSendsNothing()
        {
            // Started with type -1. The last assert shows the device image still holds gain 0 for
            // channel 1 after every edit.
            MainForm main = Ui.Start(type: -1);
            FormGain form = OpenGain(main);
            // +20 dB is clamped to the top, +12.0 dB (120), and -55 is clamped to the bottom,
            // -40.0 dB (-400). The box shows the clamped value.
            Ui.Type(form, "GainInput", "+20 dB");
            Assert.Equal(120, main.ChVolume[1]);
            Ui.Type(form, "GainInput", "-55");
            Assert.Equal(-400, main.ChVolume[1]);
            Assert.Equal("-40.0dB", Text(form, "GainInput"));
            // A click below the bar at the bottom stays at -40 dB.
            Mouse(Ui.Get<PictureBox>(form, "pb_GainSet"), "OnMouseDown", 16, 279);
            Assert.Equal(-400, main.ChVolume[1]);
            Assert.Equal(0, DeviceGain(main, 1));
        }

        [Fact]
        public void PolarityOfOutputReachesDevice()
        {
            MainForm main = Ui.Start();
            // Output 3 is channel 6, since outputs start at channel 4. Its polarity is OutPol[2],
            // one byte per output from OfsOutPol.
            main.Out3GainForm = new FormGain(main, 6);
            main.OpenGainFormFg[6] = true;
            FormGain form = Show(main.Out3GainForm);
            RadioButton inv = Ui.Get<RadioButton>(form, "rb_Inv");
            // Inv writes polarity 1 to MainForm and to the device. Nor writes 0 and unchecks Inv.
            inv.PerformClick();
            Ui.Pump();
            Assert.Equal(1, main.OutPol[2]);
            Assert.Equal(1, Ui.DeviceProgm(main)[MainForm.OfsOutPol + 2]);
            Assert.True(inv.Checked);
            Ui.Get<RadioButton>(form, "rb_Nor").PerformClick();
            Ui.Pump();
            Assert.Equal(0, Ui.DeviceProgm(main)[MainForm.OfsOutPol + 2]);
            Assert.False(inv.Checked);
        }

        /// <summary>
        /// Channel 0 is input A and channel 4 is output 1. Each is stored in its own MainForm field
        /// before Show.
        /// </summary>
        private static FormDelay OpenDelay(MainForm main, int ch)
        {
            FormDelay form = new FormDelay(main, ch);
            if (ch == 0)
            {
                main.InADelayForm = form;
            }
            else
            {
                main.Out1DelayForm = form;
            }
            main.OpenDelayFormFg[ch] = true;
            return Show(form);
        }

        [Fact]
        public void DelayFollowsBarAndTypedMsMetresFeet()
        {
            MainForm main = Ui.Start();
            FormDelay form = OpenDelay(main, 0);
            // 480 ticks is 10.0 ms. At the 343.28 m/s the later comment uses, that is 3.43 m or
            // 11.26 ft.
            Scroll(form, "DelayTSBar", 480);
            Assert.Equal(480, main.ChDelayTime[0]);
            Assert.Equal(480, DeviceDelay(main, 0));
            Assert.Equal("10.0(ms)", Text(form, "DelayValms"));
            Assert.Equal("3.43(m)", Text(form, "DelayValm"));
            Assert.Equal("11.26(ft)", Text(form, "DelayValft"));
            // 5 ms is 5 × 48 = 240 ticks.
            Ui.Type(form, "DelayValms", "5");
            Assert.Equal(240, DeviceDelay(main, 0));
            // 1 m at 343.28 m/s is 2.913 ms, 140 ticks; 1 ft is 42.6 ticks.
            Ui.Type(form, "DelayValm", "1(m)");
            // 140 ticks read back as 140 / 48 = 2.9167 ms, which is shown rounded as 2.92 ms.
            Assert.Equal(140, main.ChDelayTime[0]);
            Assert.Equal(140, DeviceDelay(main, 0));
            Assert.Equal("2.92(ms)", Text(form, "DelayValms"));
            // 43 ticks is 0.896 ms, shown as 0.9 ms. Converted back, that is 0.31 m and 1.01 ft,
            // and the scroll bar moves to 43 as well.
            Ui.Type(form, "DelayValft", "1.0(ft)");
            Assert.Equal(43, DeviceDelay(main, 0));
            Assert.Equal(43, Ui.Get<ScrollBar>(form, "DelayTSBar").Value);
            Assert.Equal("0.9(ms)", Text(form, "DelayValms"));
            Assert.Equal("0.31(m)", Text(form, "DelayValm"));
            Assert.Equal("1.01(ft)", Text(form, "DelayValft"));
        }

        [Fact]
        public void DelayClampsToChannelMaximumAndIgnoresTextWithoutNumber()
        {
            MainForm main = Ui.Start();
            // Output 1's delay tops out at 1023 ticks, which is 1023 / 48 = 21.31 ms, so 100 ms is
            // clamped there.
            FormDelay form = OpenDelay(main, 4);
            Ui.Type(form, "DelayValms", "100(ms)");
            Assert.Equal(1023, DeviceDelay(main, 4));
            // Text with no number leaves the delay at 1023.
            Ui.Type(form, "DelayValm", "far");
            Assert.Equal(1023, main.ChDelayTime[4]);
            Assert.Equal("21.31(ms)", Text(form, "DelayValms"));
            // A negative distance is clamped to 0 ticks.
            Ui.Type(form, "DelayValft", "-2(ft)");
            Assert.Equal(0, DeviceDelay(main, 4));
        }

        [Fact]
        public void TemperatureRefreshesEveryOpenDelayWindow()
        {
            MainForm main = Ui.Start();
            FormDelay a = OpenDelay(main, 0);
            FormDelay out1 = OpenDelay(main, 4);
            // Both windows hold 480 ticks (10 ms), so only their distance readouts depend on the
            // temperature.
            Scroll(a, "DelayTSBar", 480);
            Scroll(out1, "DelayTSBar", 480);
            // 30 °C is stored in SysTemperature, and every open delay window redraws: 10 ms now
            // reads 3.49 m.
            Ui.Type(a, "Temperature", "30");
            Assert.Equal(30f, main.SysTemperature);
            Assert.Equal("+30.0C", Text(a, "Temperature"));
            Assert.Equal("3.49(m)", Text(a, "DelayValm"));
            Assert.Equal("3.49(m)", Text(out1, "DelayValm"));
            Assert.Equal("11.45(ft)", Text(out1, "DelayValft"));
            // Fahrenheit shows the same stored 30 °C as +86.0F. Typed 50F is stored as 10 °C, and
            // the other window shows it in Celsius.
            Ui.Get<RadioButton>(out1, "TFahrenheit").PerformClick();
            Assert.Equal("+86.0F", Text(out1, "Temperature"));
            Ui.Type(out1, "Temperature", "50F");
            Assert.Equal(10f, main.SysTemperature, 3);
            Assert.Equal("+10.0C", Text(a, "Temperature"));
            Assert.Equal("3.37(m)", Text(a, "DelayValm"));
            Assert.Equal("3.37(m)", Text(out1, "DelayValm"));
            // The delay on the device stays 480 ticks; only the distance readouts follow the
            // temperature.
            Assert.Equal(480, DeviceDelay(main, 0));
        }

        private static FormLimiter OpenLimiter(MainForm main)
        {
            // Channel 4 is output 1. Its open flag is OpenLimiterFg[0], because limiters count
            // outputs from 0.
            main.Out1LimiterForm = new FormLimiter(main, 4);
            main.OpenLimiterFg[0] = true;
            return Show(main.Out1LimiterForm);
        }

        [Fact]
        public void LimiterFollowsPointsBarsTypedThresholdAndBypass()
        {
            MainForm main = Ui.Start();
            FormLimiter form = OpenLimiter(main);
            PictureBox graph = Ui.Get<PictureBox>(form, "pb_Limiter");
            // The threshold point starts at 0 dB (166, 86); x 146 is -5 dB.
            Mouse(graph, "OnMouseDown", 166, 86);
            Mouse(graph, "OnMouseMove", 146, 86);
            Mouse(graph, "OnMouseUp", 146, 86);
            // The drag stores -5 dB as 251, which is -5 read as a signed byte.
            Assert.Equal(new byte[] { 251, 8, 3, 3, 0 }, DeviceLimiter(main, 0));
            // The ratio point of "Limit" sits at (246, 106); y 60 lies between 2:1 and 3:1.
            Mouse(graph, "OnMouseDown", 246, 106);
            Mouse(graph, "OnMouseMove", 246, 60);
            Mouse(graph, "OnMouseUp", 246, 60);
            // Dropped between 2:1 and 3:1, the ratio takes 2:1, stored as 1.
            Assert.Equal(1, DeviceLimiter(main, 0)[1]);
            Assert.Equal("2:1", Text(form, "tb_Ratio"));
            // Each bar writes its own byte. With these positions the threshold reads 253 (-3) and
            // the ratio shows 6:1.
            Scroll(form, "vSBSetTh", 3);
            Scroll(form, "vSBSetRaVal", 4);
            Scroll(form, "vSBSetAttVal", 6);
            Scroll(form, "vSBSetResVal", 0);
            Assert.Equal(new byte[] { 253, 4, 0, 6, 0 }, DeviceLimiter(main, 0));
            Assert.Equal("6:1", Text(form, "tb_Ratio"));
            Assert.Equal("0.5ms", Text(form, "tb_AttVal"));
            Assert.Equal("1000ms", Text(form, "tb_ResVal"));
            // -6 dBu is stored as -6, which is 250 on the device. The Bp_CB click then sets byte 4
            // to 1 and leaves the box unchecked.
            Ui.Type(form, "tb_ThreVal", "-6 dBu");
            Assert.Equal(-6, main.Limthreshold[0]);
            CheckBox bypass = Ui.Get<CheckBox>(form, "Bp_CB");
            Ui.Raise(bypass, "OnClick", EventArgs.Empty);
            Assert.Equal(new byte[] { 250, 4, 0, 6, 1 }, DeviceLimiter(main, 0));
            Assert.False(bypass.Checked);
            byte[] before = Ui.DeviceProgm(main);
            // The VU box changes only the display, which reads 4 below dBu: -6 dBu shows as -10
            // VU, the 0 label reads -4, and the device image is unchanged.
            Ui.Get<CheckBox>(form, "checkBox_vu").Checked = true;
            Ui.Pump();
            Assert.Equal("-10 VU", Text(form, "tb_ThreVal"));
            Assert.Equal("-4", Ui.Get<Label>(form, "O_0_Label").Text);
            Assert.Equal(before, Ui.DeviceProgm(main));
        }

        [Fact]
        public void LimiterTypedThresholdReadsVuClampsAndIgnoresTextWithoutNumber()
        {
            MainForm main = Ui.Start();
            FormLimiter form = OpenLimiter(main);
            Ui.Get<CheckBox>(form, "checkBox_vu").Checked = true;
            // In VU mode, -14 VU is read as -14 + 4 = -10 dBu.
            Ui.Type(form, "tb_ThreVal", "-14 VU");
            Assert.Equal(-10, (sbyte)DeviceLimiter(main, 0)[0]);
            // +30 is clamped to 20. Text with no number keeps 20, shown as 20 - 4 = 16 VU.
            Ui.Type(form, "tb_ThreVal", "+30");
            Assert.Equal(20, main.Limthreshold[0]);
            Ui.Type(form, "tb_ThreVal", "max");
            Assert.Equal(20, DeviceLimiter(main, 0)[0]);
            Assert.Equal("16 VU", Text(form, "tb_ThreVal"));
        }

        [Fact]
        public void EditorTextsReadBackAsTheirNumbers()
        {
            MainForm main = Ui.Start();
            // Each text is read to its number, sign included, whatever unit follows. A unit with
            // no number is refused.
            string[] texts = { "-3.0dB", "12.34(ms)", "1.2(m)", "0.5(ft)", "+68.0F", "20.0C", "-6 dBu", "-10 VU" };
            float[] numbers = { -3f, 12.34f, 1.2f, 0.5f, 68f, 20f, -6f, -10f };
            for (int i = 0; i < texts.Length; i++)
            {
                Assert.True(main.filterInPutFerData(texts[i], out float value), texts[i]);
                Assert.Equal(numbers[i], value);
            }
            Assert.False(main.filterInPutFerData("dB", out float none));
        }
    }
}
