/*
 * Renders the crossover frequency-response graph for up to eight output channels into a bitmap
 * shown in FerRp_PB. Drawing is done in two layers. A cached bitmap, NextTimeFrequencyRpImg, holds
 * the background grid plus every ticked channel except the one being edited. ImgFrequencyRp then
 * receives a copy of that cache, with the edited channel drawn on top in the highlighted style and
 * a frame around the plot. The cache is rebuilt only when the edited channel or PTyp differs from
 * the values remembered in LastTimeChangeFilterNum and LastTimePType, so repeated calls for the
 * same channel redraw one path instead of eight. Paths, brushes, pens, marker images, marker
 * values and the pixel lookup table all belong to pMainForm and are shared with it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
#pragma warning disable 0219

namespace DSP_Software
{
    public partial class FormXover : Form
    {
        #region XoverResponse
        /// <summary>
        /// Redraws the graph after a change to one channel. ReDrawCh 1 to 8 picks the channel to
        /// highlight; 0 means no highlight, and every ticked channel is then drawn plainly. PTyp 1
        /// or 2 picks which single variant of XoverPalFilterResponse runs for that channel, and any
        /// other value runs both. The method assigns FerRp_PB.Image, so it has to run on the thread
        /// that owns that control. Example: ReDrawCh 3 with PTyp 1 caches the ticked channels among
        /// 1, 2 and 4 to 8, then draws channel 3 over them.
        /// </summary>
        public void ReDrawFerRpImg(int ReDrawCh, int PTyp)
        {
            // One Graphics variable serves both layers in turn, first the cache bitmap and then
            // the displayed bitmap. Each Graphics is disposed before the variable is reused or the
            // method returns.
            Graphics g;
            // Decides whether the cache must be rebuilt. A rebuild happens when PTyp or ReDrawCh
            // is 0, or when nothing usable is remembered: a remembered channel of 0 or above 7, or
            // a remembered PTyp of 0 or above 2. It also happens when either argument differs from
            // the remembered value. Example: two calls with (3, 1) rebuild once and reuse the
            // cache the second time, and a following (3, 2) rebuilds. After a channel-8 call the
            // remembered channel is 8, which is above 7, so the next call always rebuilds.
            if (PTyp == 0 || ReDrawCh == 0 || LastTimeChangeFilterNum == 0 || LastTimeChangeFilterNum > 7 ||
                ReDrawCh != LastTimeChangeFilterNum || LastTimePType == 0 || LastTimePType != PTyp || LastTimePType > 2)
            {
                // The cache bitmap keeps its content between calls. The test above does not look
                // at checkboxes, or at another channel's XoverFo values or path. Such changes
                // therefore reach the cached layer only after a call that rebuilds it, for
                // instance one with ReDrawCh or PTyp of 0.
                g = Graphics.FromImage(NextTimeFrequencyRpImg);
                // The background image is copied first, scaled to the full 690 by 230 area, and
                // this overwrites whatever the cache held. Paths from an earlier build therefore
                // do not linger, and every channel drawn below lands on top of this grid.
                g.DrawImage(pMainForm.XoverCoordinate, 0, 0, 690, 230);
                // Antialiasing is set after the background copy and applies to the path fills and
                // outlines that follow, smoothing the curve edges.
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // When there is no channel to highlight (ReDrawCh 0), or when PTyp is 0, every
                // ticked channel goes into the cache and none is excluded. So with PTyp 0 and a
                // channel of 1 to 8, that channel is cached here and is also drawn again in the
                // highlighted style in the second layer.
                if (ReDrawCh == 0 || PTyp == 0)//All
                {
                    // Each channel is drawn only if its show checkbox is ticked; an unticked
                    // channel leaves no fill, outline or markers in this layer. Channels are drawn
                    // in order from 1 to 8, so a later channel is painted over an earlier one
                    // wherever their areas overlap.
                    if (Xover1S_CB.Checked)
                    {
                        // The fill comes before the outline so the outline is not covered by its
                        // own fill. Channel n always pairs the checkbox, brush and path whose
                        // names carry n with row n - 1 of XoverFo.
                        g.FillPath(pMainForm.Xover1Brush, pMainForm.XoverCh1Fill);
                        // Cached channels are outlined with XoverNoSelectedPen and marked with
                        // Img_XoverBar. The highlighted channel later uses XoverSelectedPen and
                        // Img_XoverSelBar, and that difference is what sets it apart on screen.
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh1Fill);
                        // Places the lower marker. A value of 0 pins it at x = 48, which also
                        // keeps the lookup below from reading index -1. Any other value v reads
                        // PEQFerRpImgFilterIndexToPx[v - 1], and 5 is subtracted so the 9-pixel
                        // marker straddles that pixel. Example: v = 1 reads entry 0, and if that
                        // entry were 60 the marker would span x = 55 to 63.
                        if (pMainForm.XoverFo[0, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 0] - 1] - 5, 70, 9, 9);
                        // Places the upper marker. Unlike the lower marker, its value indexes the
                        // table directly with no minus one, so v = 100 reads entry 100. The value
                        // 244 pins it at x = 633, and the 9-pixel marker then ends at 642, inside
                        // the 690-pixel image. Both markers sit at y = 70 with a fixed 9 by 9
                        // size.
                        if (pMainForm.XoverFo[0, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 1]] - 5, 70, 9, 9);
                    }
                    // Channel 2 repeats the same steps using row 1 of XoverFo; in every block the
                    // row is the channel number minus one. All markers share y = 70, so markers of
                    // different channels at the same table index land on exactly the same spot.
                    if (Xover2S_CB.Checked)
                    {
                        // Channel 2's fill is painted after channel 1's, so it lies over channel 1
                        // wherever the two regions overlap.
                        g.FillPath(pMainForm.Xover2Brush, pMainForm.XoverCh2Fill);
                        // Every cached channel gets the same outline pen, so in this layer the
                        // channels are told apart only by their brushes.
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh2Fill);
                        // There is no bounds check before the lookup. Every nonzero lower value
                        // must be at most the table's length, and every upper value other than 244
                        // must be below that length. Otherwise the array access throws
                        // IndexOutOfRangeException and the method stops partway through drawing.
                        if (pMainForm.XoverFo[1, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 0] - 1] - 5, 70, 9, 9);
                        // Example for channel 2: XoverFo[1, 1] = 244 skips the table and draws at
                        // x = 633, while 243 reads entry 243 and subtracts 5.
                        if (pMainForm.XoverFo[1, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 1]] - 5, 70, 9, 9);
                    }
                    // Channel 3 uses row 2 of XoverFo with Xover3Brush and XoverCh3Fill. Its
                    // markers use the same Img_XoverBar image as every other cached channel, so a
                    // marker's image alone does not tell which channel it belongs to.
                    if (Xover3S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover3Brush, pMainForm.XoverCh3Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh3Fill);
                        // Example for channel 3: XoverFo[2, 0] = 0 and XoverFo[2, 1] = 244 put the
                        // two markers at x = 48 and x = 633, the two fixed end positions, without
                        // reading the table.
                        if (pMainForm.XoverFo[2, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[2, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 1]] - 5, 70, 9, 9);
                    }
                    // Channel 4 follows with row 3. Each block depends only on its own checkbox,
                    // so any subset of the eight channels can be ticked. If none is ticked, the
                    // cache holds only the grid.
                    if (Xover4S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover4Brush, pMainForm.XoverCh4Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh4Fill);
                        // Example for channel 4: XoverFo[3, 0] = 12 reads entry 11, while
                        // XoverFo[3, 1] = 12 reads entry 12. Equal lower and upper values
                        // therefore map to neighbouring table entries.
                        if (pMainForm.XoverFo[3, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[3, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 1]] - 5, 70, 9, 9);
                    }
                    // Channel 5 uses row 4 of XoverFo, Xover5Brush and XoverCh5Fill. The path
                    // object belongs to pMainForm and is drawn in whatever state it holds when the
                    // cache is built.
                    if (Xover5S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover5Brush, pMainForm.XoverCh5Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh5Fill);
                        // Marker x positions are the table entry minus 5. A table entry below 5
                        // would place the marker's left edge left of the image, and the part
                        // outside the bitmap is clipped.
                        if (pMainForm.XoverFo[4, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[4, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 1]] - 5, 70, 9, 9);
                    }
                    // Channel 6 uses row 5 of XoverFo. Its fill and outline come from XoverCh6Fill
                    // as it stands at build time, not when later overlays are drawn from the
                    // reused cache.
                    if (Xover6S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover6Brush, pMainForm.XoverCh6Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh6Fill);
                        if (pMainForm.XoverFo[5, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 0] - 1] - 5, 70, 9, 9);
                        // Example for channel 6: an upper value of 0 is not special. XoverFo[5, 1]
                        // = 0 reads entry 0 of the table, whereas a lower value of 0 is pinned to
                        // x = 48.
                        if (pMainForm.XoverFo[5, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 1]] - 5, 70, 9, 9);
                    }
                    // Channel 7 uses row 6 of XoverFo and is painted after channels 1 to 6, so its
                    // fill lies over theirs.
                    if (Xover7S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover7Brush, pMainForm.XoverCh7Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh7Fill);
                        if (pMainForm.XoverFo[6, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 0] - 1] - 5, 70, 9, 9);
                        // Example for channel 7: XoverFo[6, 1] = 50 reads entry 50, subtracts 5,
                        // and draws the 9-pixel marker from that x at y = 70.
                        if (pMainForm.XoverFo[6, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 1]] - 5, 70, 9, 9);
                    }
                    // Channel 8 uses row 7 of XoverFo. It is the last block in this branch, so it
                    // ends up topmost among the cached channels.
                    if (Xover8S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover8Brush, pMainForm.XoverCh8Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh8Fill);
                        // Channel 8's lower marker follows the same rule, with 0 pinned and any
                        // other value looked up one entry earlier. After this block the cache
                        // holds every ticked channel.
                        if (pMainForm.XoverFo[7, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[7, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 1]] - 5, 70, 9, 9);
                    }
                }
                else if (ReDrawCh == 1)
                {
                    // When channel 1 is the edited channel it is left out of the cache, because
                    // the second layer draws it highlighted on top. Only channels 2 to 8 are
                    // cached here, each still gated by its checkbox.
                    if (Xover2S_CB.Checked)
                    {
                        // These blocks match the ones in the first branch. A change to how a
                        // cached channel is drawn has to be made in every branch that includes
                        // that channel, or the look will depend on which channel is being edited.
                        g.FillPath(pMainForm.Xover2Brush, pMainForm.XoverCh2Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh2Fill);
                        if (pMainForm.XoverFo[1, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[1, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 1]] - 5, 70, 9, 9);
                    }
                    // With channel 1 absent, channel 2 is the first path drawn over the grid in
                    // this layer, and channel 3 is painted over it.
                    if (Xover3S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover3Brush, pMainForm.XoverCh3Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh3Fill);
                        if (pMainForm.XoverFo[2, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[2, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover4S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover4Brush, pMainForm.XoverCh4Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh4Fill);
                        // Example for channel 4 in this branch: XoverFo[3, 0] = 2 reads entry 1,
                        // giving the same position it would have in any other branch.
                        if (pMainForm.XoverFo[3, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[3, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover5S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover5Brush, pMainForm.XoverCh5Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh5Fill);
                        if (pMainForm.XoverFo[4, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[4, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover6S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover6Brush, pMainForm.XoverCh6Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh6Fill);
                        if (pMainForm.XoverFo[5, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[5, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover7S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover7Brush, pMainForm.XoverCh7Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh7Fill);
                        if (pMainForm.XoverFo[6, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[6, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 1]] - 5, 70, 9, 9);
                    }
                    // Channel 8 closes this branch. The cache now holds channels 2 to 8, and
                    // channel 1 waits for the second layer.
                    if (Xover8S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover8Brush, pMainForm.XoverCh8Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh8Fill);
                        if (pMainForm.XoverFo[7, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[7, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 1]] - 5, 70, 9, 9);
                    }
                }
                else if (ReDrawCh == 2)
                {
                    // Here channel 2 is the edited one. Channel 1 is cached, channel 2 is skipped,
                    // and channels 3 to 8 follow, so the remaining channels keep their usual
                    // stacking order.
                    if (Xover1S_CB.Checked)
                    {
                        // Channel 1 is drawn first, directly on the grid, as in the first branch.
                        g.FillPath(pMainForm.Xover1Brush, pMainForm.XoverCh1Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh1Fill);
                        if (pMainForm.XoverFo[0, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[0, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 1]] - 5, 70, 9, 9);
                    }
                    // Channel 3 is the next drawn after channel 1 because channel 2's block is
                    // missing from this branch.
                    if (Xover3S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover3Brush, pMainForm.XoverCh3Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh3Fill);
                        if (pMainForm.XoverFo[2, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[2, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover4S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover4Brush, pMainForm.XoverCh4Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh4Fill);
                        // Example for channel 4: XoverFo[3, 0] = 0 pins the lower marker at x = 48
                        // regardless of what table entry 0 holds.
                        if (pMainForm.XoverFo[3, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[3, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover5S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover5Brush, pMainForm.XoverCh5Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh5Fill);
                        if (pMainForm.XoverFo[4, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[4, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover6S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover6Brush, pMainForm.XoverCh6Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh6Fill);
                        if (pMainForm.XoverFo[5, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[5, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover7S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover7Brush, pMainForm.XoverCh7Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh7Fill);
                        if (pMainForm.XoverFo[6, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[6, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover8S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover8Brush, pMainForm.XoverCh8Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh8Fill);
                        if (pMainForm.XoverFo[7, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[7, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 1]] - 5, 70, 9, 9);
                    }
                }
                else if (ReDrawCh == 3)
                {
                    // With channel 3 edited, the cached channels are 1, 2 and 4 to 8. Channel 3's
                    // old shape is therefore absent from the reused cache while its new shape is
                    // drawn on top.
                    if (Xover1S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover1Brush, pMainForm.XoverCh1Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh1Fill);
                        if (pMainForm.XoverFo[0, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[0, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 1]] - 5, 70, 9, 9);
                    }
                    // Channel 2 precedes channel 4 here; their relative order is the same as in
                    // the first branch.
                    if (Xover2S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover2Brush, pMainForm.XoverCh2Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh2Fill);
                        if (pMainForm.XoverFo[1, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[1, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 1]] - 5, 70, 9, 9);
                    }
                    // Channel 4 follows directly after channel 2, because channel 3's block is
                    // missing from this branch.
                    if (Xover4S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover4Brush, pMainForm.XoverCh4Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh4Fill);
                        if (pMainForm.XoverFo[3, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[3, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover5S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover5Brush, pMainForm.XoverCh5Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh5Fill);
                        if (pMainForm.XoverFo[4, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 0] - 1] - 5, 70, 9, 9);
                        // Example for channel 5: XoverFo[4, 1] = 244 draws its upper marker at x =
                        // 633, the same spot used by every other channel at that value.
                        if (pMainForm.XoverFo[4, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover6S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover6Brush, pMainForm.XoverCh6Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh6Fill);
                        if (pMainForm.XoverFo[5, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[5, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover7S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover7Brush, pMainForm.XoverCh7Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh7Fill);
                        if (pMainForm.XoverFo[6, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[6, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover8S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover8Brush, pMainForm.XoverCh8Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh8Fill);
                        if (pMainForm.XoverFo[7, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[7, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 1]] - 5, 70, 9, 9);
                    }
                }
                else if (ReDrawCh == 4)
                {
                    // With channel 4 edited, channels 1 to 3 and 5 to 8 are cached.
                    if (Xover1S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover1Brush, pMainForm.XoverCh1Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh1Fill);
                        if (pMainForm.XoverFo[0, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[0, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover2S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover2Brush, pMainForm.XoverCh2Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh2Fill);
                        if (pMainForm.XoverFo[1, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[1, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover3S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover3Brush, pMainForm.XoverCh3Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh3Fill);
                        if (pMainForm.XoverFo[2, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[2, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 1]] - 5, 70, 9, 9);
                    }
                    // Channel 5 comes right after channel 3 here because channel 4 is skipped.
                    if (Xover5S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover5Brush, pMainForm.XoverCh5Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh5Fill);
                        if (pMainForm.XoverFo[4, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[4, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover6S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover6Brush, pMainForm.XoverCh6Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh6Fill);
                        // Example for channel 6: XoverFo[5, 0] = 20 reads entry 19, and the
                        // marker's left edge is that entry minus 5.
                        if (pMainForm.XoverFo[5, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[5, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover7S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover7Brush, pMainForm.XoverCh7Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh7Fill);
                        if (pMainForm.XoverFo[6, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[6, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover8S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover8Brush, pMainForm.XoverCh8Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh8Fill);
                        if (pMainForm.XoverFo[7, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[7, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 1]] - 5, 70, 9, 9);
                    }
                }
                else if (ReDrawCh == 5)
                {
                    // With channel 5 edited, channels 1 to 4 and 6 to 8 are cached.
                    if (Xover1S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover1Brush, pMainForm.XoverCh1Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh1Fill);
                        if (pMainForm.XoverFo[0, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[0, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover2S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover2Brush, pMainForm.XoverCh2Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh2Fill);
                        if (pMainForm.XoverFo[1, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[1, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover3S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover3Brush, pMainForm.XoverCh3Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh3Fill);
                        if (pMainForm.XoverFo[2, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[2, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover4S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover4Brush, pMainForm.XoverCh4Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh4Fill);
                        if (pMainForm.XoverFo[3, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[3, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 1]] - 5, 70, 9, 9);
                    }
                    // Channel 6 follows channel 4 directly because channel 5's block is missing
                    // from this branch.
                    if (Xover6S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover6Brush, pMainForm.XoverCh6Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh6Fill);
                        if (pMainForm.XoverFo[5, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[5, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover7S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover7Brush, pMainForm.XoverCh7Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh7Fill);
                        if (pMainForm.XoverFo[6, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 0] - 1] - 5, 70, 9, 9);
                        // Example for channel 7: XoverFo[6, 1] = 1 reads entry 1. A lower value of
                        // 1 would read entry 0 instead.
                        if (pMainForm.XoverFo[6, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover8S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover8Brush, pMainForm.XoverCh8Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh8Fill);
                        if (pMainForm.XoverFo[7, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[7, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 1]] - 5, 70, 9, 9);
                    }
                }
                else if (ReDrawCh == 6)
                {
                    // With channel 6 edited, channels 1 to 5, 7 and 8 are cached.
                    if (Xover1S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover1Brush, pMainForm.XoverCh1Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh1Fill);
                        if (pMainForm.XoverFo[0, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[0, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover2S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover2Brush, pMainForm.XoverCh2Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh2Fill);
                        if (pMainForm.XoverFo[1, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[1, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover3S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover3Brush, pMainForm.XoverCh3Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh3Fill);
                        if (pMainForm.XoverFo[2, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[2, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover4S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover4Brush, pMainForm.XoverCh4Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh4Fill);
                        if (pMainForm.XoverFo[3, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[3, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover5S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover5Brush, pMainForm.XoverCh5Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh5Fill);
                        if (pMainForm.XoverFo[4, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[4, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 1]] - 5, 70, 9, 9);
                    }
                    // Channel 7 follows channel 5 directly because channel 6's block is missing
                    // from this branch.
                    if (Xover7S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover7Brush, pMainForm.XoverCh7Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh7Fill);
                        if (pMainForm.XoverFo[6, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[6, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover8S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover8Brush, pMainForm.XoverCh8Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh8Fill);
                        if (pMainForm.XoverFo[7, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 0] - 1] - 5, 70, 9, 9);
                        // Example for channel 8: XoverFo[7, 1] = 243 reads entry 243. Only 244
                        // uses the fixed x = 633.
                        if (pMainForm.XoverFo[7, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 1]] - 5, 70, 9, 9);
                    }
                }
                else if (ReDrawCh == 7)
                {
                    // With channel 7 edited, channels 1 to 6 and 8 are cached.
                    if (Xover1S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover1Brush, pMainForm.XoverCh1Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh1Fill);
                        if (pMainForm.XoverFo[0, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[0, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover2S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover2Brush, pMainForm.XoverCh2Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh2Fill);
                        if (pMainForm.XoverFo[1, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[1, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover3S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover3Brush, pMainForm.XoverCh3Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh3Fill);
                        if (pMainForm.XoverFo[2, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[2, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover4S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover4Brush, pMainForm.XoverCh4Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh4Fill);
                        if (pMainForm.XoverFo[3, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[3, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover5S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover5Brush, pMainForm.XoverCh5Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh5Fill);
                        if (pMainForm.XoverFo[4, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[4, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover6S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover6Brush, pMainForm.XoverCh6Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh6Fill);
                        if (pMainForm.XoverFo[5, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[5, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 1]] - 5, 70, 9, 9);
                    }
                    // Channel 8 is drawn right after channel 6 because channel 7's block is
                    // missing from this branch.
                    if (Xover8S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover8Brush, pMainForm.XoverCh8Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh8Fill);
                        if (pMainForm.XoverFo[7, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[7, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 1]] - 5, 70, 9, 9);
                    }
                }
                else if (ReDrawCh == 8)
                {
                    // With channel 8 edited, channels 1 to 7 are cached. The remembered channel
                    // then becomes 8, which the rebuild test treats as above 7, so the following
                    // call rebuilds the cache again.
                    if (Xover1S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover1Brush, pMainForm.XoverCh1Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh1Fill);
                        if (pMainForm.XoverFo[0, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[0, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover2S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover2Brush, pMainForm.XoverCh2Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh2Fill);
                        if (pMainForm.XoverFo[1, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[1, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover3S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover3Brush, pMainForm.XoverCh3Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh3Fill);
                        if (pMainForm.XoverFo[2, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[2, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover4S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover4Brush, pMainForm.XoverCh4Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh4Fill);
                        if (pMainForm.XoverFo[3, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[3, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover5S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover5Brush, pMainForm.XoverCh5Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh5Fill);
                        if (pMainForm.XoverFo[4, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[4, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 1]] - 5, 70, 9, 9);
                    }
                    if (Xover6S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover6Brush, pMainForm.XoverCh6Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh6Fill);
                        if (pMainForm.XoverFo[5, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[5, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 1]] - 5, 70, 9, 9);
                    }
                    // Channel 7 is the last cached path in this branch, and channel 8 appears only
                    // in the second layer.
                    if (Xover7S_CB.Checked)
                    {
                        g.FillPath(pMainForm.Xover7Brush, pMainForm.XoverCh7Fill);
                        g.DrawPath(pMainForm.XoverNoSelectedPen, pMainForm.XoverCh7Fill);
                        if (pMainForm.XoverFo[6, 0] == 0)
                            g.DrawImage(pMainForm.Img_XoverBar, 48, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 0] - 1] - 5, 70, 9, 9);
                        if (pMainForm.XoverFo[6, 1] == 244)
                            g.DrawImage(pMainForm.Img_XoverBar, 633, 70, 9, 9);
                        else
                            g.DrawImage(pMainForm.Img_XoverBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 1]] - 5, 70, 9, 9);
                    }
                }
                // The cache Graphics is released inside the rebuild branch, since this branch is
                // the only place it was created.
                g.Dispose();
                // The remembered channel and PTyp are updated only after a rebuild. When a rebuild
                // is skipped they are left alone, and they already equal the arguments in that
                // case.
                LastTimeChangeFilterNum = ReDrawCh;
                LastTimePType = PTyp;
            }

            // The second layer runs on every call, whether or not a rebuild happened, and draws
            // into ImgFrequencyRp, the bitmap handed to the picture box.
            g = Graphics.FromImage(ImgFrequencyRp);
            // Copying the whole cache over ImgFrequencyRp erases the previous highlight, so only
            // the channel named in this call ends up highlighted.
            g.DrawImage(NextTimeFrequencyRpImg, 0, 0, 690, 230);
            // This is a new Graphics object, so antialiasing is set again; the setting on the
            // cache Graphics does not carry over.
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Only channels 1 to 8 get a highlight. For ReDrawCh 0, or any value above 8, none of
            // these branches runs, and the displayed image is the cache plus the frame.
            if (ReDrawCh == 1)
            {
                // The first argument is the zero-based channel (0 for channel 1) and goes with
                // that channel's response data and path. PTyp 1 passes 0 as the second argument
                // and PTyp 2 passes 1, each with true as both final flags.
                if (PTyp == 1)
                    pMainForm.XoverPalFilterResponse(0, 0,pMainForm.Out1XoverResponseData, pMainForm.XoverCh1Fill, true, true);
                else if (PTyp == 2)
                    pMainForm.XoverPalFilterResponse(0, 1, pMainForm.Out1XoverResponseData, pMainForm.XoverCh1Fill, true, true);
                else
                {
                    // For PTyp 0, or any value other than 1 and 2, both variants run on the same
                    // data and path: first with second argument 0 and a false last flag, then with
                    // 1 and true. The sequence thus ends with the same true last flag that the
                    // single-variant calls use.
                    pMainForm.XoverPalFilterResponse(0, 0, pMainForm.Out1XoverResponseData, pMainForm.XoverCh1Fill, true, false);
                    pMainForm.XoverPalFilterResponse(0, 1, pMainForm.Out1XoverResponseData, pMainForm.XoverCh1Fill, true, true);
                }
                // XoverPalFilterResponse runs before this check, so it runs even when the checkbox
                // is unticked; only the drawing is skipped.
                if (Xover1S_CB.Checked)
                {
                    // The fill comes after the response call, so the path is drawn in whatever
                    // state that call leaves it in. Drawn last, it lies over every cached channel.
                    g.FillPath(pMainForm.Xover1Brush, pMainForm.XoverCh1Fill);
                    // XoverSelectedPen replaces the cached layer's pen, which is what makes the
                    // outline of the edited channel stand out.
                    g.DrawPath(pMainForm.XoverSelectedPen, pMainForm.XoverCh1Fill);
                    // Highlighted markers use Img_XoverSelBar at the same positions as cached
                    // markers. A lower value of 0 pins the marker at x = 48; otherwise it is table
                    // entry v - 1 minus 5.
                    if (pMainForm.XoverFo[0, 0] == 0)
                        g.DrawImage(pMainForm.Img_XoverSelBar, 48, 70, 9, 9);
                    else
                        g.DrawImage(pMainForm.Img_XoverSelBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 0] - 1] - 5, 70, 9, 9);
                    // The upper value 244 pins the marker at x = 633; otherwise it is table entry
                    // v minus 5. This matches the cached layer, so a channel's markers do not
                    // shift when it becomes highlighted.
                    if (pMainForm.XoverFo[0, 1] == 244)
                        g.DrawImage(pMainForm.Img_XoverSelBar, 633, 70, 9, 9);
                    else
                        g.DrawImage(pMainForm.Img_XoverSelBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[0, 1]] - 5, 70, 9, 9);
                }
            }
            else if (ReDrawCh == 2)
            {
                // Channel 2 maps to first argument 1, Out2XoverResponseData, XoverCh2Fill and
                // XoverFo row 1. Each branch below shifts these four together.
                if (PTyp == 1)
                    pMainForm.XoverPalFilterResponse(1, 0, pMainForm.Out2XoverResponseData, pMainForm.XoverCh2Fill, true, true);
                else if (PTyp == 2)
                    pMainForm.XoverPalFilterResponse(1, 1, pMainForm.Out2XoverResponseData, pMainForm.XoverCh2Fill, true, true);
                else
                {
                    pMainForm.XoverPalFilterResponse(1, 0, pMainForm.Out2XoverResponseData, pMainForm.XoverCh2Fill, true, false);
                    pMainForm.XoverPalFilterResponse(1, 1, pMainForm.Out2XoverResponseData, pMainForm.XoverCh2Fill, true, true);
                }
                if (Xover2S_CB.Checked)
                {
                    g.FillPath(pMainForm.Xover2Brush, pMainForm.XoverCh2Fill);
                    g.DrawPath(pMainForm.XoverSelectedPen, pMainForm.XoverCh2Fill);
                    // Example: channel 2 highlighted with XoverFo[1, 0] = 30 draws Img_XoverSelBar
                    // at table entry 29 minus 5, at y = 70.
                    if (pMainForm.XoverFo[1, 0] == 0)
                        g.DrawImage(pMainForm.Img_XoverSelBar, 48, 70, 9, 9);
                    else
                        g.DrawImage(pMainForm.Img_XoverSelBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 0] - 1] - 5, 70, 9, 9);
                    if (pMainForm.XoverFo[1, 1] == 244)
                        g.DrawImage(pMainForm.Img_XoverSelBar, 633, 70, 9, 9);
                    else
                        g.DrawImage(pMainForm.Img_XoverSelBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[1, 1]] - 5, 70, 9, 9);
                }
            }
            else if (ReDrawCh == 3)
            {
                // Channel 3 maps to first argument 2, Out3XoverResponseData and XoverCh3Fill. If
                // channel 3 was also cached because PTyp was 0, the highlighted copy is painted
                // over the cached copy.
                if (PTyp == 1)
                    pMainForm.XoverPalFilterResponse(2, 0, pMainForm.Out3XoverResponseData, pMainForm.XoverCh3Fill, true, true);
                else if (PTyp == 2)
                    pMainForm.XoverPalFilterResponse(2, 1, pMainForm.Out3XoverResponseData, pMainForm.XoverCh3Fill, true, true);
                else
                {
                    pMainForm.XoverPalFilterResponse(2, 0, pMainForm.Out3XoverResponseData, pMainForm.XoverCh3Fill, true, false);
                    pMainForm.XoverPalFilterResponse(2, 1, pMainForm.Out3XoverResponseData, pMainForm.XoverCh3Fill, true, true);
                }
                if (Xover3S_CB.Checked)
                {
                    g.FillPath(pMainForm.Xover3Brush, pMainForm.XoverCh3Fill);
                    g.DrawPath(pMainForm.XoverSelectedPen, pMainForm.XoverCh3Fill);
                    if (pMainForm.XoverFo[2, 0] == 0)
                        g.DrawImage(pMainForm.Img_XoverSelBar, 48, 70, 9, 9);
                    else
                        g.DrawImage(pMainForm.Img_XoverSelBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 0] - 1] - 5, 70, 9, 9);
                    // Example: XoverFo[2, 1] = 244 puts channel 3's highlighted upper marker at x
                    // = 633, exactly over where its cached marker would be.
                    if (pMainForm.XoverFo[2, 1] == 244)
                        g.DrawImage(pMainForm.Img_XoverSelBar, 633, 70, 9, 9);
                    else
                        g.DrawImage(pMainForm.Img_XoverSelBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[2, 1]] - 5, 70, 9, 9);
                }
            }
            else if (ReDrawCh == 4)
            {
                // Channel 4 maps to first argument 3, Out4XoverResponseData, XoverCh4Fill and row
                // 3 of XoverFo.
                if (PTyp == 1)
                    pMainForm.XoverPalFilterResponse(3, 0, pMainForm.Out4XoverResponseData, pMainForm.XoverCh4Fill, true, true);
                else if (PTyp == 2)
                    pMainForm.XoverPalFilterResponse(3, 1, pMainForm.Out4XoverResponseData, pMainForm.XoverCh4Fill, true, true);
                else
                {
                    pMainForm.XoverPalFilterResponse(3, 0, pMainForm.Out4XoverResponseData, pMainForm.XoverCh4Fill, true, false);
                    pMainForm.XoverPalFilterResponse(3, 1, pMainForm.Out4XoverResponseData, pMainForm.XoverCh4Fill, true, true);
                }
                // If channel 4 is unticked, nothing of it is shown at all. It was left out of the
                // cache as the edited channel, and this check skips the highlight too.
                if (Xover4S_CB.Checked)
                {
                    g.FillPath(pMainForm.Xover4Brush, pMainForm.XoverCh4Fill);
                    g.DrawPath(pMainForm.XoverSelectedPen, pMainForm.XoverCh4Fill);
                    if (pMainForm.XoverFo[3, 0] == 0)
                        g.DrawImage(pMainForm.Img_XoverSelBar, 48, 70, 9, 9);
                    else
                        g.DrawImage(pMainForm.Img_XoverSelBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 0] - 1] - 5, 70, 9, 9);
                    if (pMainForm.XoverFo[3, 1] == 244)
                        g.DrawImage(pMainForm.Img_XoverSelBar, 633, 70, 9, 9);
                    else
                        g.DrawImage(pMainForm.Img_XoverSelBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[3, 1]] - 5, 70, 9, 9);
                }
            }
            else if (ReDrawCh == 5)
            {
                // Channel 5 maps to first argument 4, Out5XoverResponseData, XoverCh5Fill and row
                // 4 of XoverFo.
                if (PTyp == 1)
                    pMainForm.XoverPalFilterResponse(4, 0, pMainForm.Out5XoverResponseData, pMainForm.XoverCh5Fill, true, true);
                else if (PTyp == 2)
                    pMainForm.XoverPalFilterResponse(4, 1, pMainForm.Out5XoverResponseData, pMainForm.XoverCh5Fill, true, true);
                else
                {
                    pMainForm.XoverPalFilterResponse(4, 0, pMainForm.Out5XoverResponseData, pMainForm.XoverCh5Fill, true, false);
                    pMainForm.XoverPalFilterResponse(4, 1, pMainForm.Out5XoverResponseData, pMainForm.XoverCh5Fill, true, true);
                }
                if (Xover5S_CB.Checked)
                {
                    g.FillPath(pMainForm.Xover5Brush, pMainForm.XoverCh5Fill);
                    g.DrawPath(pMainForm.XoverSelectedPen, pMainForm.XoverCh5Fill);
                    // Example: XoverFo[4, 0] = 5 reads entry 4 for channel 5's highlighted lower
                    // marker.
                    if (pMainForm.XoverFo[4, 0] == 0)
                        g.DrawImage(pMainForm.Img_XoverSelBar, 48, 70, 9, 9);
                    else
                        g.DrawImage(pMainForm.Img_XoverSelBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 0] - 1] - 5, 70, 9, 9);
                    if (pMainForm.XoverFo[4, 1] == 244)
                        g.DrawImage(pMainForm.Img_XoverSelBar, 633, 70, 9, 9);
                    else
                        g.DrawImage(pMainForm.Img_XoverSelBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[4, 1]] - 5, 70, 9, 9);
                }
            }
            else if (ReDrawCh == 6)
            {
                // Channel 6 maps to first argument 5, Out6XoverResponseData, XoverCh6Fill and row
                // 5 of XoverFo.
                if (PTyp == 1)
                    pMainForm.XoverPalFilterResponse(5, 0, pMainForm.Out6XoverResponseData, pMainForm.XoverCh6Fill, true, true);
                else if (PTyp == 2)
                    pMainForm.XoverPalFilterResponse(5, 1, pMainForm.Out6XoverResponseData, pMainForm.XoverCh6Fill, true, true);
                else
                {
                    pMainForm.XoverPalFilterResponse(5, 0, pMainForm.Out6XoverResponseData, pMainForm.XoverCh6Fill, true, false);
                    pMainForm.XoverPalFilterResponse(5, 1, pMainForm.Out6XoverResponseData, pMainForm.XoverCh6Fill, true, true);
                }
                if (Xover6S_CB.Checked)
                {
                    g.FillPath(pMainForm.Xover6Brush, pMainForm.XoverCh6Fill);
                    g.DrawPath(pMainForm.XoverSelectedPen, pMainForm.XoverCh6Fill);
                    if (pMainForm.XoverFo[5, 0] == 0)
                        g.DrawImage(pMainForm.Img_XoverSelBar, 48, 70, 9, 9);
                    else
                        g.DrawImage(pMainForm.Img_XoverSelBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 0] - 1] - 5, 70, 9, 9);
                    if (pMainForm.XoverFo[5, 1] == 244)
                        g.DrawImage(pMainForm.Img_XoverSelBar, 633, 70, 9, 9);
                    else
                        g.DrawImage(pMainForm.Img_XoverSelBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[5, 1]] - 5, 70, 9, 9);
                }
            }
            else if (ReDrawCh == 7)
            {
                // Channel 7 maps to first argument 6, Out7XoverResponseData, XoverCh7Fill and row
                // 6 of XoverFo.
                if (PTyp == 1)
                    pMainForm.XoverPalFilterResponse(6, 0, pMainForm.Out7XoverResponseData, pMainForm.XoverCh7Fill, true, true);
                else if (PTyp == 2)
                    pMainForm.XoverPalFilterResponse(6, 1, pMainForm.Out7XoverResponseData, pMainForm.XoverCh7Fill, true, true);
                else
                {
                    pMainForm.XoverPalFilterResponse(6, 0, pMainForm.Out7XoverResponseData, pMainForm.XoverCh7Fill, true, false);
                    pMainForm.XoverPalFilterResponse(6, 1, pMainForm.Out7XoverResponseData, pMainForm.XoverCh7Fill, true, true);
                }
                if (Xover7S_CB.Checked)
                {
                    g.FillPath(pMainForm.Xover7Brush, pMainForm.XoverCh7Fill);
                    g.DrawPath(pMainForm.XoverSelectedPen, pMainForm.XoverCh7Fill);
                    if (pMainForm.XoverFo[6, 0] == 0)
                        g.DrawImage(pMainForm.Img_XoverSelBar, 48, 70, 9, 9);
                    else
                        g.DrawImage(pMainForm.Img_XoverSelBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 0] - 1] - 5, 70, 9, 9);
                    if (pMainForm.XoverFo[6, 1] == 244)
                        g.DrawImage(pMainForm.Img_XoverSelBar, 633, 70, 9, 9);
                    else
                        g.DrawImage(pMainForm.Img_XoverSelBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[6, 1]] - 5, 70, 9, 9);
                }
            }
            else if (ReDrawCh == 8)
            {
                // Channel 8 maps to first argument 7, Out8XoverResponseData, XoverCh8Fill and row
                // 7 of XoverFo. After a call for this channel the next call rebuilds the cache, as
                // the rebuild test shows.
                if (PTyp == 1)
                    pMainForm.XoverPalFilterResponse(7, 0, pMainForm.Out8XoverResponseData, pMainForm.XoverCh8Fill, true, true);
                else if (PTyp == 2)
                    pMainForm.XoverPalFilterResponse(7, 1, pMainForm.Out8XoverResponseData, pMainForm.XoverCh8Fill, true, true);
                else
                {
                    pMainForm.XoverPalFilterResponse(7, 0, pMainForm.Out8XoverResponseData, pMainForm.XoverCh8Fill, true, false);
                    pMainForm.XoverPalFilterResponse(7, 1, pMainForm.Out8XoverResponseData, pMainForm.XoverCh8Fill, true, true);
                }
                if (Xover8S_CB.Checked)
                {
                    g.FillPath(pMainForm.Xover8Brush, pMainForm.XoverCh8Fill);
                    g.DrawPath(pMainForm.XoverSelectedPen, pMainForm.XoverCh8Fill);
                    if (pMainForm.XoverFo[7, 0] == 0)
                        g.DrawImage(pMainForm.Img_XoverSelBar, 48, 70, 9, 9);
                    else
                        g.DrawImage(pMainForm.Img_XoverSelBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 0] - 1] - 5, 70, 9, 9);
                    // Example: XoverFo[7, 1] = 10 puts channel 8's highlighted upper marker at
                    // table entry 10 minus 5.
                    if (pMainForm.XoverFo[7, 1] == 244)
                        g.DrawImage(pMainForm.Img_XoverSelBar, 633, 70, 9, 9);
                    else
                        g.DrawImage(pMainForm.Img_XoverSelBar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.XoverFo[7, 1]] - 5, 70, 9, 9);
                }
            }
            // The frame is drawn last so no fill or marker covers it. It starts at (10, 10) with a
            // size of 624 by 192, so its right edge lies at x = 634 and its bottom at y = 202.
            g.DrawRectangle(FilterFrlinePen, 10, 10, 624, 192);
            // Releases the Graphics for the displayed bitmap before the image is handed to the
            // picture box.
            g.Dispose();
            // The same bitmap object is assigned on every call, with its contents replaced by the
            // drawing above.
            FerRp_PB.Image = ImgFrequencyRp;
        }
        #endregion
    }
}
