using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DSP_Software.Tests
{
    public class PeqTests
    {
        /// <summary>Opens an editor as the panels do: the MainForm field, the open flag, Show.</summary>
        private static T Open<T>(MainForm main, int ch, T form) where T : Form
        {
            main.OpenPEQFg[ch] = true;
            form.Show();
            Ui.Pump();
            return form;
        }

        private static Form6bPEQ Open6b(MainForm main)
        {
            return Open(main, 0, main.InAPEQForm = new Form6bPEQ(main, 0));
        }

        private static Form4bPEQ Open4b(MainForm main)
        {
            return Open(main, 4, main.Out1PEQForm = new Form4bPEQ(main, 4));
        }

        private static FormEQ OpenEQ(MainForm main)
        {
            // The third argument is the band count; a count of 8 shows as "8段" in the title.
            return Open(main, 1, main.V2_InBPEQForm = new FormEQ(main, 1, 9));
        }

        private static void Mouse(Form form, string e, MouseButtons button, int x, int y)
        {
            Ui.Raise(Ui.Get<PictureBox>(form, "FerRp_PB"), e, new MouseEventArgs(button, 1, x, y, 0));
        }

        /// <summary>Presses the button on (x, y), moves to (x2, y2) and lets go.</summary>
        private static void Drag(Form form, MouseButtons button, int x, int y, int x2, int y2)
        {
            Mouse(form, "OnMouseDown", button, x, y);
            Mouse(form, "OnMouseMove", button, x2, y2);
            Mouse(form, "OnMouseUp", button, x2, y2);
        }

        private static void Scroll(Form form, string bar, int value)
        {
            VScrollBar vsb = Ui.Get<VScrollBar>(form, bar);
            vsb.Value = value;
            Ui.Raise(vsb, "OnScroll", new ScrollEventArgs(ScrollEventType.EndScroll, value));
        }

        private static void Click(Form form, string control)
        {
            Ui.Raise(Ui.Get<Control>(form, control), "OnClick", EventArgs.Empty);
        }

        /// <summary>Types a value, presses Enter, then leaves the box; the box shows it back unchanged.</summary>
        private static void TypeAndLeave(Form form, string box, string text)
        {
            Ui.Type(form, box, text);
            Ui.Raise(Ui.Get<TextBox>(form, box), "OnLeave", EventArgs.Empty);
            // Only whole numbers pass this check: "-6" must come back as "-6.0 dB".
            Assert.Equal(text + ".0 dB", Ui.Get<TextBox>(form, box).Text);
        }

        /// <summary>The stand-in's five bytes of a band: type, frequency, gain (lo, hi), width.</summary>
        private static int[] Band(MainForm main, int ch, int band)
        {
            byte[] p = Ui.DeviceProgm(main);
            // Ten bands of five bytes per channel, so channel 4 band 1 starts 205 bytes past
            // OfsEqFiltr. The gain is signed, in tenths of a dB, so 66 is 6.6 dB.
            int o = MainForm.OfsEqFiltr + (ch * 10 + band) * 5;
            return new int[] { p[o], p[o + 1], (short)(p[o + 2] | (p[o + 3] << 8)), p[o + 4] };
        }

        /// <summary>Answers the next confirm box with Yes.</summary>
        private static void AnswerYes()
        {
            // The mnemonic ampersand is stripped before comparing.
            Ui.Answer("MessageBoxForm", f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick());
        }

        /// <summary>True when the graph shows the yellow summed curve within 2 px of y at x.</summary>
        private static bool CurveAt(Form form, int x, int y)
        {
            Bitmap img = (Bitmap)Ui.Get<PictureBox>(form, "FerRp_PB").Image;
            // Yellow here means strong red and green with little blue.
            return Enumerable.Range(y - 2, 5).Select(j => img.GetPixel(x, j)).Any(c => c.R > 200 && c.G > 200 && c.B < 120);
        }

        [Fact]
        public void DragSetsFrequencyAndGainLeftAndWidthRight()
        {
            MainForm main = Ui.Start();
            // Frequency indices step 24 per octave, with 136 at 1 kHz.
            int x = main.PEQFerRpImgFilterIndexToPx[64];
            // The factory program puts band 3 at index 64, 0 dB, width 18. The first press on the
            // old editors' graph only focuses it.
            foreach (Form form in new Form[] { Open6b(main), Open4b(main) })
            {
                int ch = form is Form6bPEQ ? 0 : 4;
                Mouse(form, "OnMouseDown", MouseButtons.Left, x, 100);
                // The left drag to (381, 70) lands on index 136, 1 kHz, at 6.6 dB.
                Drag(form, MouseButtons.Left, x, 100, 381, 70);
                Assert.Equal(new[] { 0, 136, 66, 18 }, Band(main, ch, 2));
                // A right drag 30 px to the right widens band 3 from 18 to 21. Frequency and gain
                // stay.
                Drag(form, MouseButtons.Right, 381, 70, 411, 70);
                Assert.Equal(new[] { 0, 136, 66, 21 }, Band(main, ch, 2));
                Assert.Equal("6.6 dB", Ui.Get<TextBox>(form, "tb_PEQGain3").Text);
            }
            FormEQ eq = OpenEQ(main);
            // The newer editor needs no focusing press.
            Drag(eq, MouseButtons.Left, x, 100, 381, 70);
            Drag(eq, MouseButtons.Right, 381, 70, 411, 70);
            Assert.Equal(new[] { 0, 136, 66, 21 }, Band(main, 1, 2));
            Assert.Equal("1000Hz", Ui.Get<TextBox>(eq, "FerEdit_TB").Text);
            Assert.True(CurveAt(eq, 381, 70));
        }

        [Fact]
        public void TypedValuesAndBarsSetBandAndCurve()
        {
            MainForm main = Ui.Start();
            Form6bPEQ six = Open6b(main);
            Ui.Type(six, "tb_PEQFer2", "1000Hz");
            Ui.Type(six, "tb_PEQGain2", "6");
            Assert.True(CurveAt(six, 381, 73));
            Click(six, "SetShowQ");
            Ui.Type(six, "tb_PEQBW2", "2.83");
            // A Q of 2.83 stores width index 30.
            Assert.Equal(new[] { 0, 136, 60, 30 }, Band(main, 0, 1));
            Click(six, "SetShowBW");
            Ui.Type(six, "tb_PEQBW2", "2");
            // "loud" has no number and leaves the gain at 6.0 dB. A width of 2 octaves is index 5.
            Ui.Type(six, "tb_PEQGain2", "loud");
            Assert.Equal(new[] { 0, 136, 60, 5 }, Band(main, 0, 1));
            Assert.Equal("6.0 dB", Ui.Get<TextBox>(six, "tb_PEQGain2").Text);
            Assert.Equal(main.ShowPEQBWStr[5], Ui.Get<TextBox>(six, "tb_PEQBW2").Text);
            // The gain bar runs upside down: value -30 stores +3.0 dB (30).
            Scroll(six, "PEQGain2_vsb", -30);
            Assert.Equal(30, Band(main, 0, 1)[2]);
            TypeAndLeave(six, "tb_PEQGain2", "-6");
            Assert.Equal(-60, main.EqFiltrGain[0, 1]);
            Assert.Equal(-60, Band(main, 0, 1)[2]);

            Form4bPEQ four = Open4b(main);
            Ui.Type(four, "tb_PEQFer1", "1000Hz");
            Ui.Type(four, "tb_PEQGain1", "6");
            Assert.True(CurveAt(four, 381, 73));
            // The width bar is reversed from 78: value 38 stores width 40.
            Scroll(four, "PEQWidth1_vsb", 78 - 40);
            Assert.Equal(new[] { 0, 136, 60, 40 }, Band(main, 4, 0));
            TypeAndLeave(four, "tb_PEQGain1", "-6");
            Assert.Equal(-60, main.EqFiltrGain[4, 0]);
            Assert.Equal(-60, Band(main, 4, 0)[2]);

            FormEQ eq = OpenEQ(main);
            Ui.Get<Button>(eq, "PEQ4_BT").PerformClick();
            Ui.Type(eq, "FerEdit_TB", "1000Hz");
            Ui.Type(eq, "GainEdit_TB", "6");
            // Text with no number leaves the band as it was.
            Ui.Type(eq, "FerEdit_TB", "Hz");
            Assert.True(CurveAt(eq, 381, 73));
            // The frequency bar is reversed from 243: value 103 is index 140, which is 1000 ×
            // 2^(4/24), shown as 1122 Hz.
            Scroll(eq, "PEQFer_vsb", 243 - 140);
            Assert.Equal(new[] { 0, 140, 60, 18 }, Band(main, 1, 3));
            Assert.Equal("1122Hz", Ui.Get<TextBox>(eq, "FerEdit_TB").Text);
        }

        [Fact]
        public void TypeChangeKeepsShelvesInTheirRanges()
        {
            MainForm main = Ui.Start();
            Form6bPEQ six = Open6b(main);
            Ui.Get<ComboBox>(six, "cb_PEQT_1").SelectedIndex = 1;
            // Band 1 reads index 56, about 99 Hz.
            Assert.Equal(new[] { 1, 56, 0, 18 }, Band(main, 0, 0));
            Ui.Type(six, "tb_PEQFer1", "5000Hz");
            Ui.Type(six, "tb_PEQGain1", "-20");
            // Types 1 and 2 cap the frequency at index 160 (2 kHz), so 5000 Hz stores 160. Type
            // 1's gain clamps at -15 dB. The bar minimum 83 is 243 - 160.
            Assert.Equal(new[] { 1, 160, -150, 18 }, Band(main, 0, 0));
            Assert.Equal(83, Ui.Get<VScrollBar>(six, "PEQFer1_vsb").Minimum);
            Assert.Equal("N/A", Ui.Get<TextBox>(six, "tb_PEQBW1").Text);
            Ui.Get<ComboBox>(six, "cb_PEQT_1").SelectedIndex = 3;
            Ui.Type(six, "tb_PEQFer1", "100Hz");
            // Types 3 and 4 keep the frequency at index 183 or above, so 100 Hz stores 183. The
            // bar maximum 60 is 243 - 183.
            Assert.Equal(new[] { 3, 183, 0, 18 }, Band(main, 0, 0));
            Assert.Equal(60, Ui.Get<VScrollBar>(six, "PEQFer1_vsb").Maximum);

            Form4bPEQ four = Open4b(main);
            Ui.Get<ComboBox>(four, "cb_PEQT_2").SelectedIndex = 4;
            Ui.Type(four, "tb_PEQFer2", "100Hz");
            Assert.Equal(new[] { 4, 183, 0, 18 }, Band(main, 4, 1));

            FormEQ eq = OpenEQ(main);
            Ui.Get<Button>(eq, "PEQ2_BT").PerformClick();
            Ui.Get<ComboBox>(eq, "FilterType_CB").SelectedIndex = 2;
            Ui.Type(eq, "FerEdit_TB", "5000Hz");
            Assert.Equal(new[] { 2, 160, 0, 18 }, Band(main, 1, 1));
        }

        [Fact]
        public void FlattenZeroesGainsAndBypassSwitchesChannel()
        {
            MainForm main = Ui.Start();
            Form6bPEQ six = Open6b(main);
            Ui.Type(six, "tb_PEQGain1", "3");
            Ui.Type(six, "tb_PEQGain6", "-3");
            // The Yes answer is queued before Flatten opens its confirm box.
            AnswerYes();
            Ui.Get<Button>(six, "Flatten_BT").PerformClick();
            Assert.Equal(0, Band(main, 0, 0)[2]);
            Assert.Equal(0, Band(main, 0, 5)[2]);
            Click(six, "Bp_CB");
            // Bypass clears EQFiltrEn, and a second click sets it back to 1.
            Assert.Equal(0, Ui.DeviceProgm(main)[MainForm.OfsEQFiltrEn]);
            Assert.Same(main.Img_Bypass, Ui.Get<CheckBox>(six, "Bp_CB").Image);
            Click(six, "Bp_CB");
            Assert.Equal(1, Ui.DeviceProgm(main)[MainForm.OfsEQFiltrEn]);

            Form4bPEQ four = Open4b(main);
            Ui.Type(four, "tb_PEQGain4", "5");
            AnswerYes();
            Ui.Get<Button>(four, "Flatten_BT").PerformClick();
            Click(four, "Bp_CB");
            Assert.Equal(0, Band(main, 4, 3)[2]);
            Assert.Equal(0, Ui.DeviceProgm(main)[MainForm.OfsEQFiltrEn + 4]);

            FormEQ eq = OpenEQ(main);
            Ui.Get<Button>(eq, "PEQ9_BT").PerformClick();
            Ui.Type(eq, "GainEdit_TB", "4");
            AnswerYes();
            Ui.Get<Button>(eq, "Flatten_BT").PerformClick();
            Click(eq, "Bp_CB");
            Assert.Equal(0, Band(main, 1, 8)[2]);
            Assert.Equal(0, Ui.DeviceProgm(main)[MainForm.OfsEQFiltrEn + 1]);
            // In FormEQ the box reads checked while the channel is bypassed.
            Assert.True(Ui.Get<CheckBox>(eq, "Bp_CB").Checked);
        }

        [Fact]
        public void FilterMathsPeakShelvesAndBypass()
        {
            MainForm main = Ui.Start();
            double[] c = new double[6];
            main.PeakFilter(c, 1000.0, 6.0, 1.41);
            // The peak reaches its 6 dB at f0 and has flattened out by 20 Hz.
            Assert.Equal(6.0, main.GetGain(c, 1000.0), 3);
            Assert.Equal(0.0, main.GetGain(c, 20.0), 1);
            // FormEQ draws from the packed terms and the PW2/PW4 tables: same curve.
            FormEQ eq = new FormEQ(main, 0, 9);
            double[] packed = new double[60];
            // The terms are packed into band 0.
            eq.ConverCofe(c, packed, 0);
            Assert.Equal(main.GetGain(c, main.PEQFerRpImgPxToFer[371]), eq.GetGain(packed, 0, main.PEQRep_PW2[371], main.PEQRep_PW4[371]), 3);
            // Shelves: the plateau, half the gain at f0 and, an octave past f0, 1.95 dB left with
            // the 6 dB slope but only 0.61 dB with the 12 dB one.
            foreach (double slope in new[] { 6.0, 12.0 })
            {
                main.LowShelfFilter(c, 100.0, 9.0, slope);
                Assert.Equal(9.0, main.GetGain(c, 10.0), 0.15);
                Assert.Equal(4.5, main.GetGain(c, 100.0), 0.01);
                Assert.Equal(slope == 6.0 ? 1.95 : 0.61, main.GetGain(c, 200.0), 0.05);
                main.HighShelfFilter(c, 5000.0, -9.0, slope);
                Assert.Equal(-9.0, main.GetGain(c, 23000.0), 0.1);
                Assert.Equal(-4.5, main.GetGain(c, 5000.0), 0.01);
                Assert.Equal(0.0, main.GetGain(c, 50.0), 0.01);
            }
            main.GetBypassCofe(c);
            // The bypass terms give exactly 0 dB at any frequency.
            Assert.Equal(0.0, main.GetGain(c, 1234.0));
        }

        [Fact]
        public void ShownTextsReadBackToTheirIndex()
        {
            MainForm main = Ui.Start();
            for (byte i = 0; i < 244; i++)
            {
                Assert.True(main.filterInPutFerData(main.GetPEQFilterFerText(i), out float f));
                // Inverts the index rule, index = log2(f / 1 kHz) × 24 + 136, rounded. Index 0 is
                // 19.7 Hz.
                Assert.Equal(i, (int)(Math.Log(f * 0.001, 2) * 24 + 136 + 0.5));
            }
            for (int i = 0; i < 79; i++)
            {
                // Every shown Q and width text parses back to its own index.
                Assert.Equal(i, main.FindPEQQIndex(float.Parse(main.ShowPEQQStr[i], CultureInfo.CurrentCulture)));
                Assert.Equal(i, main.FindPEQOctIndex(float.Parse(main.ShowPEQBWStr[i], CultureInfo.CurrentCulture)));
            }
            Assert.Equal("19.7Hz", main.GetPEQFilterFerText(0));
            Assert.Equal("1.41", main.ShowPEQQStr[18]);
            Assert.Equal("1.000", main.ShowPEQBWStr[18]);
            // The lookups clamp at both ends: Q 0 and -2 give 0 and Q 900 gives 78. Width 0 gives
            // 78, as widths fall while the index rises.
            Assert.Equal(new byte[] { 0, 0, 78, 78 }, new[] { main.FindPEQQIndex(0f), main.FindPEQQIndex(-2f), main.FindPEQQIndex(900f), main.FindPEQOctIndex(0f) });
        }

        [Fact]
        public void LanguageSwitchReachesOpenEditors()
        {
            MainForm main = Ui.Start();
            Form6bPEQ six = Open6b(main);
            Form4bPEQ four = Open4b(main);
            FormEQ eq = Open(main, 4, main.V2_Out1PEQForm = new FormEQ(main, 4, 8));
            Ui.Menu(main, "Chinese_MenuItem");
            Assert.Equal("输入 A   6段参量均衡", six.Text);
            Assert.Equal("输出 1   4段参量均衡", four.Text);
            Assert.Equal("输出 1   8段参量均衡", eq.Text);
        }
    }
}
