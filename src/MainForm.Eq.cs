using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DSP_Software
{
    public partial class MainForm
    {
        #region Frequency and width tables

        /// <summary>Sample rate of the processor, the rate the filter coefficients are for.</summary>
        private const double PEQSampleRate = 48000.0;

        /// <summary>
        /// Frequency in Hz of each frequency index 0..243: 24 steps an octave, index 136 = 1 kHz.
        /// </summary>
        public float[] PEQFilterFreData = new float[244];
        /// <summary>
        /// Plot x of each frequency index on the 625 columns (x 10..634) of the PEQ and crossover
        /// graphs: index 0 at x 59, 1 kHz at x 381, index 243 at x 634.
        /// </summary>
        public int[] PEQFerRpImgFilterIndexToPx = new int[244];
        /// <summary>Frequency in Hz of each plot column (x = column + 10), on the same axis.</summary>
        public float[] PEQFerRpImgPxToFer = new float[625];
        /// <summary>Nearest frequency index of each plot column.</summary>
        public byte[] PEQFerRpImgPxToFerIndex = new byte[625];
        /// <summary>
        /// 4·sin²(πf/fs) of each plot column and its square: the terms FormEQ's GetGain weighs the
        /// coefficients packed by its ConverCofe with.
        /// </summary>
        public double[] PEQRep_PW2 = new double[625];
        public double[] PEQRep_PW4 = new double[625];
        /// <summary>
        /// Q of each width index 0..78: 0.5·2^(i/12), from 0.5 to 45.25, rising with the index.
        /// </summary>
        public double[] PEQQValData = new double[79];
        /// <summary>The widths as the editors show them in Q view ("1.41").</summary>
        public string[] ShowPEQQStr = new string[79];
        /// <summary>
        /// The same widths in octaves, N = 2/ln2·asinh(1/(2Q)) ("1.000" for Q 1.41). Three
        /// decimals keep the narrowest widths apart when a shown text is read back.
        /// </summary>
        public string[] ShowPEQBWStr = new string[79];

        /// <summary>
        /// Fills the frequency tables, the response terms of the plot columns and the width
        /// tables.
        /// </summary>
        private void InitFrequencyTables()
        {
            for (int i = 0; i < 244; i++)
            {
                this.PEQFilterFreData[i] = (float)(1000.0 * Math.Pow(2.0, (i - 136) / 24.0));
                this.PEQFerRpImgFilterIndexToPx[i] = 59 + (int)Math.Round(i * 575.0 / 243.0);
            }
            for (int c = 0; c < 625; c++)
            {
                double index = (c + 10 - 59) * 243.0 / 575.0;
                this.PEQFerRpImgPxToFer[c] = (float)(1000.0 * Math.Pow(2.0, (index - 136.0) / 24.0));
                this.PEQFerRpImgPxToFerIndex[c] = (byte)Math.Max(0, Math.Min(243, Math.Round(index)));
                double s = Math.Sin(Math.PI * this.PEQFerRpImgPxToFer[c] / PEQSampleRate);
                this.PEQRep_PW2[c] = 4.0 * s * s;
                this.PEQRep_PW4[c] = this.PEQRep_PW2[c] * this.PEQRep_PW2[c];
            }
            for (int i = 0; i < 79; i++)
            {
                this.PEQQValData[i] = 0.5 * Math.Pow(2.0, i / 12.0);
                double x = 1.0 / (2.0 * this.PEQQValData[i]);
                this.ShowPEQQStr[i] = this.PEQQValData[i].ToString("0.00");
                this.ShowPEQBWStr[i] = (2.0 / Math.Log(2.0) * Math.Log(x + Math.Sqrt(x * x + 1.0))).ToString("0.000");
            }
        }

        /// <summary>Index of the width nearest to a typed Q, held in 0..78.</summary>
        public byte FindPEQQIndex(float q)
        {
            double index = Math.Round(12.0 * Math.Log(q / 0.5, 2.0));
            // A Q of 0 or below has no logarithm (NaN) and takes the widest setting.
            return (byte)(index > 78 ? 78 : (index >= 0 ? index : 0));
        }

        /// <summary>
        /// Index of the width nearest to a typed bandwidth in octaves, held in 0..78: the octaves
        /// become a Q, Q = √(2^N)/(2^N − 1).
        /// </summary>
        public byte FindPEQOctIndex(float octaves)
        {
            double n = Math.Pow(2.0, octaves);
            return this.FindPEQQIndex((float)(Math.Sqrt(n) / (n - 1.0)));
        }

        /// <summary>
        /// Text of a frequency index: one decimal below 100 Hz ("19.7Hz"), whole hertz above
        /// ("1000Hz"), so that the editors read it back to the same index.
        /// </summary>
        public string GetPEQFilterFerText(byte idx)
        {
            float f = this.PEQFilterFreData[idx];
            return f.ToString(f < 100f ? "0.0" : "0") + "Hz";
        }

        #endregion

        #region Filter maths

        /// <summary>
        /// Peaking biquad at 48 kHz into c = {b0, b1, b2, a0, a1, a2} with a0 = 1: gainDb at f0,
        /// 0 dB far from it, width q.
        /// </summary>
        public void PeakFilter(double[] c, double f0, double gainDb, double q)
        {
            double a = Math.Pow(10.0, gainDb / 40.0);
            double w0 = 2.0 * Math.PI * f0 / PEQSampleRate;
            double alpha = Math.Sin(w0) / (2.0 * q);
            double cos = Math.Cos(w0);
            SetCofe(c, 1.0 + alpha * a, -2.0 * cos, 1.0 - alpha * a, 1.0 + alpha / a, -2.0 * cos, 1.0 - alpha / a);
        }

        /// <summary>
        /// Low shelf at 48 kHz: gainDb below f0, 0 dB above, half the gain at f0. slope 6 gives a
        /// first-order shelf (6 dB an octave), any other value the second-order one (12 dB).
        /// </summary>
        public void LowShelfFilter(double[] c, double f0, double gainDb, double slope)
        {
            double a = Math.Pow(10.0, gainDb / 40.0);
            double w0 = 2.0 * Math.PI * f0 / PEQSampleRate;
            if (slope == 6.0)
            {
                double k = Math.Tan(w0 / 2.0);
                SetCofe(c, 1.0 + k * a, k * a - 1.0, 0.0, 1.0 + k / a, k / a - 1.0, 0.0);
                return;
            }
            double cos = Math.Cos(w0);
            double sa = Math.Sin(w0) * Math.Sqrt(a) * Math.Sqrt(2.0);
            SetCofe(c, a * ((a + 1.0) - (a - 1.0) * cos + sa), 2.0 * a * ((a - 1.0) - (a + 1.0) * cos), a * ((a + 1.0) - (a - 1.0) * cos - sa),
                (a + 1.0) + (a - 1.0) * cos + sa, -2.0 * ((a - 1.0) + (a + 1.0) * cos), (a + 1.0) + (a - 1.0) * cos - sa);
        }

        /// <summary>
        /// High shelf at 48 kHz: gainDb above f0, 0 dB below, half the gain at f0. slope as in
        /// LowShelfFilter.
        /// </summary>
        public void HighShelfFilter(double[] c, double f0, double gainDb, double slope)
        {
            double a = Math.Pow(10.0, gainDb / 40.0);
            double w0 = 2.0 * Math.PI * f0 / PEQSampleRate;
            if (slope == 6.0)
            {
                double k = Math.Tan(w0 / 2.0);
                SetCofe(c, a + k, k - a, 0.0, 1.0 / a + k, k - 1.0 / a, 0.0);
                return;
            }
            double cos = Math.Cos(w0);
            double sa = Math.Sin(w0) * Math.Sqrt(a) * Math.Sqrt(2.0);
            SetCofe(c, a * ((a + 1.0) + (a - 1.0) * cos + sa), -2.0 * a * ((a - 1.0) + (a + 1.0) * cos), a * ((a + 1.0) + (a - 1.0) * cos - sa),
                (a + 1.0) - (a - 1.0) * cos + sa, 2.0 * ((a - 1.0) - (a + 1.0) * cos), (a + 1.0) - (a - 1.0) * cos - sa);
        }

        /// <summary>Coefficients that pass everything unchanged.</summary>
        public void GetBypassCofe(double[] c)
        {
            SetCofe(c, 1.0, 0.0, 0.0, 1.0, 0.0, 0.0);
        }

        /// <summary>Stores a biquad divided through by a0.</summary>
        private static void SetCofe(double[] c, double b0, double b1, double b2, double a0, double a1, double a2)
        {
            c[0] = b0 / a0;
            c[1] = b1 / a0;
            c[2] = b2 / a0;
            c[3] = 1.0;
            c[4] = a1 / a0;
            c[5] = a2 / a0;
        }

        /// <summary>
        /// Response in dB of the biquad c at freqHz. With φ = sin²(πf/fs) each of |B|² and |A|² is
        /// (x0+x1+x2)² − 4φ(x0x1 + 4x0x2 + x1x2) + 16φ²x0x2.
        /// </summary>
        public float GetGain(double[] c, double freqHz)
        {
            double s = Math.Sin(Math.PI * freqHz / PEQSampleRate);
            double phi = s * s;
            double num = Math.Pow(c[0] + c[1] + c[2], 2.0) - 4.0 * phi * (c[0] * c[1] + 4.0 * c[0] * c[2] + c[1] * c[2]) + 16.0 * phi * phi * c[0] * c[2];
            double den = Math.Pow(c[3] + c[4] + c[5], 2.0) - 4.0 * phi * (c[3] * c[4] + 4.0 * c[3] * c[5] + c[4] * c[5]) + 16.0 * phi * phi * c[3] * c[5];
            return (float)(10.0 * Math.Log10(num / den));
        }

        /// <summary>
        /// Rebuilds path as the open curve of the summed response dB: point i at
        /// (i + xOffset, zeroY − dB[i]·dBStep) for the first n columns.
        /// </summary>
        public void CalAllRpGain(GraphicsPath path, PointF[] pts, double[] dB, float zeroY, float dBStep, int n, float xOffset)
        {
            for (int i = 0; i < n; i++)
            {
                pts[i].X = i + xOffset;
                pts[i].Y = zeroY - (float)dB[i] * dBStep;
            }
            path.Reset();
            path.AddCurve(pts);
        }

        #endregion

        #region Drawing

        /// <summary>
        /// The grid under every PEQ graph: 690x300, the 625 columns from x 10 on the frequency
        /// axis of the tables, 0 dB at y 100 and 4.5 px a dB from +15 dB (y 32.5) to -30 dB (y 235).
        /// </summary>
        public Bitmap PEQCoordinate = DrawPEQCoordinate();
        /// <summary>Hit box of the 24x18 band handle of Form4bPEQ and Form6bPEQ, from its top-left corner.</summary>
        public GraphicsPath PEQSliderSliderPath = HitPath(false, 24, 18);
        /// <summary>Hit box of the 14 px band marker of FormEQ, from its top-left corner.</summary>
        public GraphicsPath FilterFerCheckPath = HitPath(true, 14, 14);
        /// <summary>The summed curve of an active EQ, and the flat line of a bypassed one.</summary>
        public Pen AllEQResponsePen = new Pen(Color.FromArgb(255, 255, 255, 0), 2f);
        /// <summary>The summed curve of a bypassed EQ.</summary>
        public Pen AllEQBpResponsePen = new Pen(Color.FromArgb(255, 255, 255, 224), 2f);
        /// <summary>The fill of each band, in its handle's colour.</summary>
        public Brush Filter1RoleBrush = new SolidBrush(Color.FromArgb(90, 224, 64, 64));
        public Brush Filter2RoleBrush = new SolidBrush(Color.FromArgb(90, 224, 160, 32));
        public Brush Filter3RoleBrush = new SolidBrush(Color.FromArgb(90, 64, 176, 64));
        public Brush Filter4RoleBrush = new SolidBrush(Color.FromArgb(90, 32, 144, 224));
        public Brush Filter5RoleBrush = new SolidBrush(Color.FromArgb(90, 160, 80, 208));
        public Brush Filter6RoleBrush = new SolidBrush(Color.FromArgb(90, 32, 192, 192));
        /// <summary>Band handles: normal, of the edited band (_s) and the swatches under the graph (_b).</summary>
        public Bitmap Img_FRPeq1Bar = ResourceData.FRPeq1Bar;
        public Bitmap Img_FRPeq2Bar = ResourceData.FRPeq2Bar;
        public Bitmap Img_FRPeq3Bar = ResourceData.FRPeq3Bar;
        public Bitmap Img_FRPeq4Bar = ResourceData.FRPeq4Bar;
        public Bitmap Img_FRPeq5Bar = ResourceData.FRPeq5Bar;
        public Bitmap Img_FRPeq6Bar = ResourceData.FRPeq6Bar;
        public Bitmap Img_FRPeq1Bar_s = ResourceData.FRPeq1Bar_s;
        public Bitmap Img_FRPeq2Bar_s = ResourceData.FRPeq2Bar_s;
        public Bitmap Img_FRPeq3Bar_s = ResourceData.FRPeq3Bar_s;
        public Bitmap Img_FRPeq4Bar_s = ResourceData.FRPeq4Bar_s;
        public Bitmap Img_FRPeq5Bar_s = ResourceData.FRPeq5Bar_s;
        public Bitmap Img_FRPeq6Bar_s = ResourceData.FRPeq6Bar_s;
        public Bitmap Img_FRPeq1Bar_b = ResourceData.FRPeq1Bar_b;
        public Bitmap Img_FRPeq2Bar_b = ResourceData.FRPeq2Bar_b;
        public Bitmap Img_FRPeq3Bar_b = ResourceData.FRPeq3Bar_b;
        public Bitmap Img_FRPeq4Bar_b = ResourceData.FRPeq4Bar_b;
        public Bitmap Img_FRPeq5Bar_b = ResourceData.FRPeq5Bar_b;
        public Bitmap Img_FRPeq6Bar_b = ResourceData.FRPeq6Bar_b;

        private static GraphicsPath HitPath(bool ellipse, int width, int height)
        {
            GraphicsPath path = new GraphicsPath();
            if (ellipse)
            {
                path.AddEllipse(0, 0, width, height);
            }
            else
            {
                path.AddRectangle(new Rectangle(0, 0, width, height));
            }
            return path;
        }

        /// <summary>
        /// Plot x of a frequency on the axis of the tables, for the grids of the PEQ and crossover
        /// graphs: frequency index 24·log2(f/1000) + 136 at x 59 + index·575/243.
        /// </summary>
        private static float FerToPx(double f)
        {
            return 59f + (float)((24.0 * Math.Log(f / 1000.0, 2.0) + 136.0) * 575.0 / 243.0);
        }

        private static Bitmap DrawPEQCoordinate()
        {
            Bitmap bmp = new Bitmap(690, 300);
            Graphics g = Graphics.FromImage(bmp);
            Pen grid = new Pen(Color.FromArgb(70, 76, 88));
            Brush text = new SolidBrush(Color.FromArgb(190, 190, 190));
            Font font = new Font(FontFamily.GenericSansSerif, 7f);
            g.Clear(Color.FromArgb(32, 36, 44));
            for (int db = 15; db >= -30; db -= 5)
            {
                float y = 100f - db * 4.5f;
                g.DrawLine(db == 0 ? Pens.Gray : grid, 10f, y, 634f, y);
                g.DrawString((db > 0 ? "+" : "") + db + "dB", font, text, 638f, y - 6f);
            }
            // Lines at 20, 30 .. 90 Hz, 200 .. 900 Hz and so on.
            for (int decade = 10; decade <= 10000; decade *= 10)
            {
                for (int m = 1; m <= 9; m++)
                {
                    float f = decade * m;
                    if (f < 20f || f > 20000f)
                    {
                        continue;
                    }
                    float x = FerToPx(f);
                    g.DrawLine(grid, x, 32.5f, x, 235f);
                    if (m == 1 || m == 2 || m == 5)
                    {
                        string label = f < 1000f ? f.ToString() : (f / 1000f) + "k";
                        g.DrawString(label, font, text, x - 8f, 240f);
                    }
                }
            }
            g.DrawRectangle(Pens.Gray, 10f, 32.5f, 624f, 202.5f);
            g.DrawString("Hz", font, text, 638f, 240f);
            font.Dispose();
            text.Dispose();
            grid.Dispose();
            g.Dispose();
            return bmp;
        }

        #endregion

        #region EQ editors and device

        /// <summary>The PEQ editors of the first-generation panels: 6 bands on inputs, 4 on outputs.</summary>
        public Form6bPEQ InAPEQForm, InBPEQForm, InCPEQForm, InDPEQForm;
        public Form4bPEQ Out1PEQForm, Out2PEQForm, Out3PEQForm, Out4PEQForm, Out5PEQForm, Out6PEQForm, Out7PEQForm, Out8PEQForm;
        /// <summary>The PEQ editors of the V2 panels: 9 bands on inputs, 8 on outputs.</summary>
        public FormEQ V2_InAPEQForm, V2_InBPEQForm, V2_InCPEQForm, V2_InDPEQForm;
        public FormEQ V2_Out1PEQForm, V2_Out2PEQForm, V2_Out3PEQForm, V2_Out4PEQForm, V2_Out5PEQForm, V2_Out6PEQForm, V2_Out7PEQForm, V2_Out8PEQForm;
        /// <summary>By channel: a PEQ editor of either kind is open.</summary>
        public bool[] OpenPEQFg = new bool[12];

        /// <summary>
        /// Writes channel ch's EQ to the processor. Mode 0 is a change of one band and writes that
        /// band's five bytes. The other modes (bypass or flatten in the first-generation editors;
        /// type change, bypass or flatten in FormEQ, whose numbers differ) write the channel's
        /// on/off byte and all ten bands.
        /// </summary>
        public void UpdateDeviceEQ(byte ch, byte mode, byte band)
        {
            if (mode == 0)
            {
                this.WriteDeviceProgm(OfsEqFiltr + (ch * 10 + band) * 5, 5);
                return;
            }
            this.WriteDeviceProgm(OfsEQFiltrEn + ch, 1);
            this.WriteDeviceProgm(OfsEqFiltr + ch * 50, 50);
        }

        #endregion
    }
}
