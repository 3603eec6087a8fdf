using System;

namespace DSP_Software
{
    public partial class MainForm
    {
        #region Frequency tables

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
            }
        }

        #endregion
    }
}
