using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DSP_Software
{
    public partial class MainForm
    {
        #region Crossover

        /// <summary>
        /// The crossover filter types in combo box order, the value of XoverTyp. The crossover
        /// windows list these names and XoverPalFilterResponse draws each with the prototype of
        /// the same index in XoverTypPoly.
        /// </summary>
        public static readonly string[] XoverTypName =
        {
            "Butterworth 12dB", "Butterworth 18dB", "Butterworth 24dB",
            "Linkwitz-Riley 12dB", "Linkwitz-Riley 24dB",
            "Bessel 12dB", "Bessel 18dB", "Bessel 24dB"
        };

        /// <summary>
        /// Denominator of each type's low-pass prototype, coefficients of s^0, s^1, ... with the
        /// cut-off at s = j: -3 dB there for Butterworth and Bessel, -6 dB for Linkwitz-Riley
        /// (a Butterworth of half the order, squared). Each order adds 6 dB an octave of slope.
        /// </summary>
        private static readonly double[][] XoverTypPoly =
        {
            new double[] { 1, 1.41421, 1 },
            new double[] { 1, 2, 2, 1 },
            new double[] { 1, 2.61313, 3.41421, 2.61313, 1 },
            new double[] { 1, 2, 1 },
            new double[] { 1, 2.82843, 4, 2.82843, 1 },
            new double[] { 1, 1.36165, 0.61803 },
            new double[] { 1, 1.75567, 1.23295, 0.36078 },
            new double[] { 1, 2.11392, 1.91513, 0.89965, 0.19018 }
        };

        /// <summary>
        /// Response in dB of each output over the 625 plot columns: row 0 the high-pass, row 1
        /// the low-pass, so that one side can be recomputed while the other is kept.
        /// </summary>
        public double[,] Out1XoverResponseData = new double[2, 625];
        public double[,] Out2XoverResponseData = new double[2, 625];
        public double[,] Out3XoverResponseData = new double[2, 625];
        public double[,] Out4XoverResponseData = new double[2, 625];
        public double[,] Out5XoverResponseData = new double[2, 625];
        public double[,] Out6XoverResponseData = new double[2, 625];
        public double[,] Out7XoverResponseData = new double[2, 625];
        public double[,] Out8XoverResponseData = new double[2, 625];

        /// <summary>
        /// Closed area under each output's summed response, shared by every crossover window.
        /// UpdateAllXoverFill computes all of them whenever the program changes.
        /// </summary>
        public GraphicsPath XoverCh1Fill = new GraphicsPath();
        public GraphicsPath XoverCh2Fill = new GraphicsPath();
        public GraphicsPath XoverCh3Fill = new GraphicsPath();
        public GraphicsPath XoverCh4Fill = new GraphicsPath();
        public GraphicsPath XoverCh5Fill = new GraphicsPath();
        public GraphicsPath XoverCh6Fill = new GraphicsPath();
        public GraphicsPath XoverCh7Fill = new GraphicsPath();
        public GraphicsPath XoverCh8Fill = new GraphicsPath();

        public Brush Xover1Brush = new SolidBrush(Color.FromArgb(90, 255, 64, 64));
        public Brush Xover2Brush = new SolidBrush(Color.FromArgb(90, 255, 160, 0));
        public Brush Xover3Brush = new SolidBrush(Color.FromArgb(90, 240, 240, 0));
        public Brush Xover4Brush = new SolidBrush(Color.FromArgb(90, 64, 220, 64));
        public Brush Xover5Brush = new SolidBrush(Color.FromArgb(90, 0, 220, 220));
        public Brush Xover6Brush = new SolidBrush(Color.FromArgb(90, 64, 110, 255));
        public Brush Xover7Brush = new SolidBrush(Color.FromArgb(90, 170, 80, 255));
        public Brush Xover8Brush = new SolidBrush(Color.FromArgb(90, 255, 80, 200));
        public Pen XoverSelectedPen = new Pen(Color.FromArgb(255, 255, 255, 0), 2f);
        public Pen XoverNoSelectedPen = new Pen(Color.FromArgb(255, 170, 170, 170), 1f);

        /// <summary>
        /// Hit area of a cut-off marker, in the frame the windows test it in (origin 4 px left of
        /// the marker's frequency pixel and 67 px down; 3 px left of an off marker's image).
        /// </summary>
        public GraphicsPath XoverSelectedBar = XoverBarPath();
        /// <summary>Grid of the crossover graph, on the frequency axis of the PEQ graphs.</summary>
        public Bitmap XoverCoordinate = DrawXoverCoordinate();
        public Bitmap Img_XoverBar = ResourceData.Xover_Bar;
        public Bitmap Img_XoverSelBar = ResourceData.Xover_SelBar;

        public FormXover Out1XoverForm;
        public FormXover Out2XoverForm;
        public FormXover Out3XoverForm;
        public FormXover Out4XoverForm;
        public FormXover Out5XoverForm;
        public FormXover Out6XoverForm;
        public FormXover Out7XoverForm;
        public FormXover Out8XoverForm;
        /// <summary>True while the crossover window of output 1..8 (index 0..7) is open.</summary>
        public bool[] OpenXoverFg = new bool[8];

        /// <summary>y of 0 dB in the crossover graph, and its scale; the frame ends at y 202.</summary>
        private const float XoverZeroY = 34f;
        private const float XoverDBStep = 4f;

        private static GraphicsPath XoverBarPath()
        {
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(new Rectangle(-1, 3, 13, 9));
            return path;
        }

        /// <summary>
        /// Draws the 690x230 grid: the frame area x 10..634, y 10..202, a line at each decade
        /// step of frequency and every 6 dB from 0 dB (y 34) down to -42 dB (y 202).
        /// </summary>
        private static Bitmap DrawXoverCoordinate()
        {
            Bitmap img = new Bitmap(690, 230);
            Graphics g = Graphics.FromImage(img);
            g.Clear(Color.FromArgb(24, 28, 40));
            Pen grid = new Pen(Color.FromArgb(70, 80, 100), 1f);
            Brush text = new SolidBrush(Color.FromArgb(200, 200, 210));
            Font font = new Font("Microsoft Sans Serif", 7f);
            int[] freqs = { 20, 50, 100, 200, 500, 1000, 2000, 5000, 10000, 20000 };
            foreach (int f in freqs)
            {
                float x = FerToPx(f);
                g.DrawLine(grid, x, 10f, x, 202f);
                string label = (f < 1000) ? f.ToString() : (f / 1000).ToString() + "k";
                g.DrawString(label, font, text, x - 8f, 206f);
            }
            for (int dB = 0; dB >= -42; dB -= 6)
            {
                float y = XoverZeroY - dB * XoverDBStep;
                g.DrawLine(grid, 10f, y, 634f, y);
                g.DrawString(dB.ToString() + "dB", font, text, 638f, y - 6f);
            }
            font.Dispose();
            text.Dispose();
            grid.Dispose();
            g.Dispose();
            return img;
        }

        /// <summary>
        /// Recomputes the high-pass (hpLp 0) or low-pass (1) response of output outIdx (0..7) from
        /// XoverTyp and XoverFo into row hpLp of data; an off filter is flat. With buildPath the
        /// fill path is rebuilt from the sum of both rows, closed down to the frame's bottom when
        /// closeFill is set.
        /// </summary>
        public void XoverPalFilterResponse(int outIdx, int hpLp, double[,] data, GraphicsPath fill, bool closeFill, bool buildPath)
        {
            byte code = this.XoverFo[outIdx, hpLp];
            bool off = (hpLp == 0) ? (code == 0) : (code == 244);
            double[] poly = XoverTypPoly[this.XoverTyp[outIdx, hpLp]];
            for (int c = 0; c < 625; c++)
            {
                data[hpLp, c] = 0.0;
                if (!off)
                {
                    // The high-pass is the low-pass prototype at s = 1/s: x = fc / f.
                    double x = (hpLp == 0) ? (this.PEQFilterFreData[code - 1] / this.PEQFerRpImgPxToFer[c]) : (this.PEQFerRpImgPxToFer[c] / this.PEQFilterFreData[code]);
                    double re = 0.0;
                    double im = 0.0;
                    double xk = 1.0;
                    for (int k = 0; k < poly.Length; k++)
                    {
                        // (jx)^k cycles through 1, j, -1, -j.
                        switch (k % 4)
                        {
                            case 0: re += poly[k] * xk; break;
                            case 1: im += poly[k] * xk; break;
                            case 2: re -= poly[k] * xk; break;
                            case 3: im -= poly[k] * xk; break;
                        }
                        xk *= x;
                    }
                    data[hpLp, c] = -10.0 * Math.Log10(re * re + im * im);
                }
            }
            if (buildPath)
            {
                PointF[] pts = new PointF[625];
                for (int c = 0; c < 625; c++)
                {
                    float y = XoverZeroY - (float)(data[0, c] + data[1, c]) * XoverDBStep;
                    pts[c] = new PointF(c + 10f, Math.Min(y, 202f));
                }
                fill.Reset();
                fill.AddLines(pts);
                if (closeFill)
                {
                    fill.AddLine(634f, 202f, 10f, 202f);
                    fill.CloseFigure();
                }
            }
        }

        /// <summary>
        /// Recomputes the responses and fills of all eight outputs from the program. Call it
        /// whenever the program changes as a whole (start, recall, paste).
        /// </summary>
        public void UpdateAllXoverFill()
        {
            double[][,] data = { this.Out1XoverResponseData, this.Out2XoverResponseData, this.Out3XoverResponseData, this.Out4XoverResponseData, this.Out5XoverResponseData, this.Out6XoverResponseData, this.Out7XoverResponseData, this.Out8XoverResponseData };
            GraphicsPath[] fill = { this.XoverCh1Fill, this.XoverCh2Fill, this.XoverCh3Fill, this.XoverCh4Fill, this.XoverCh5Fill, this.XoverCh6Fill, this.XoverCh7Fill, this.XoverCh8Fill };
            for (int o = 0; o < 8; o++)
            {
                this.XoverPalFilterResponse(o, 0, data[o], fill[o], true, false);
                this.XoverPalFilterResponse(o, 1, data[o], fill[o], true, true);
            }
        }

        /// <summary>
        /// Text of a crossover code: "Off" for high-pass (hpLp 0) code 0 and low-pass code 244,
        /// else the frequency in Hz, precise enough to read back to the same code. High-pass codes
        /// are the frequency index + 1.
        /// </summary>
        public string GetXoverFilterFerText(byte code, byte hpLp)
        {
            if ((hpLp == 0) ? (code == 0) : (code == 244))
            {
                return "Off";
            }
            return this.GetPEQFilterFerText((byte)((hpLp == 0) ? (code - 1) : code));
        }

        /// <summary>
        /// Writes the type and frequency of one side (0 = high-pass, 1 = low-pass) of output id
        /// (4..11 for outputs 1..8) to the processor.
        /// </summary>
        public void UpdateDeviceXover(byte id, byte hpLp)
        {
            this.WriteDeviceProgm(OfsXover + (id - 4) * 4 + hpLp * 2, 2);
        }

        /// <summary>
        /// Shows a change of output changedCh (1..8) in every open crossover window but the one of
        /// output selfCh (1..8) that made it.
        /// </summary>
        public void UpdateAllXoverFormUI(int selfCh, int changedCh)
        {
            FormXover[] forms = { this.Out1XoverForm, this.Out2XoverForm, this.Out3XoverForm, this.Out4XoverForm, this.Out5XoverForm, this.Out6XoverForm, this.Out7XoverForm, this.Out8XoverForm };
            for (int k = 0; k < 8; k++)
            {
                if (this.OpenXoverFg[k] && (k + 1 != selfCh))
                {
                    forms[k].UpdateUI(changedCh);
                    forms[k].ReDrawFerRpImg(0, 0);
                }
            }
        }

        #endregion
    }
}
