/*
 * Redraws the parametric-EQ frequency-response picture for the current channel ConID, using the
 * six-filter parameter tables held on pMainForm. Drawing runs in two stages that share form
 * fields. A cached stage paints the coordinate grid, plus the shaded responses and marker images
 * of every filter except the one being edited, into LastTimeFilterBg, and leaves their response
 * data in LastAllFilterFerResponseData. A live stage then copies that bitmap into ImgFrequencyRp,
 * adds the edited filter and the combined curve, and hands the result to FerRp_PB. The cached
 * stage is rebuilt only when the edited filter number changes or is 0, so repeated edits of one
 * filter recompute just that filter and the combined curve on each call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DSP_Software
{
	public partial class Form6bPEQ : Form
	{
		/// <summary>
		/// UpDateNum picks what is redrawn. 0 rebuilds everything into the cached background. 1 to
		/// 6 name the filter being edited, which is column UpDateNum-1 of the [ConID, filter]
		/// tables on pMainForm; for example, 3 means column 2, PEQ3RolePath, Filter3RoleBrush and
		/// the Img_FRPeq3Bar images. Callers must change only that filter's parameters between
		/// calls with the same number, because the other five are taken from the cache and are not
		/// recomputed.
		/// </summary>
		private void UpDateChFilterData(int UpDateNum)//更新所有通道的FilterData
		{
            // One Graphics variable is reused for two different bitmaps: first the cached
            // background, then the visible image. Each one is disposed before the variable is
            // reassigned.
            Graphics grfh;

            // Rebuild test. A call with 0 always rebuilds, because the first test is true. The
            // rebuild stores 0 as the last number, so the next call rebuilds too, whatever number
            // it passes. For example, calls 0, 2, 2, 2, 5 rebuild on the first, second and fifth
            // call only; the two repeated 2s reuse the cached background and data.
            if (LastTimeChangeFilterNum == 0 || LastTimeChangeFilterNum != UpDateNum)
            {
            	// The calls below pass this array in both response-data positions, so it is zeroed
            	// first to stop the previous rebuild's values from feeding into this one.
            	Array.Clear(LastAllFilterFerResponseData ,0,LastAllFilterFerResponseData.Length);
            	
                // The cached background is repainted from scratch each rebuild, starting with
                // pMainForm.PEQCoordinate drawn at 690 by 300, the same size the live stage later
                // copies.
                grfh = Graphics.FromImage(LastTimeFilterBg);
                //绘制背景图
                grfh.DrawImage(pMainForm.PEQCoordinate, 0, 0, 690, 300);

                // Antialiasing is switched on only after the grid bitmap is copied, so it affects
                // the filled paths and curves drawn next.
                grfh.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                // Branch 0 computes all six filters and also bakes the combined curve into the
                // background. The live stage has no branch for 0, so for this value the picture
                // shown is exactly this cached bitmap.
                if (UpDateNum == 0)
                {
                    // Arguments come from row ConID, column 0. EqFiltrFo is passed as stored and
                    // is also used as an index into PEQFerRpImgFilterIndexToPx for the markers.
                    // EqFiltrQ is an index into PEQQValData. Gain is scaled by 0.1, so a stored 60
                    // arrives as 6.0 and a stored -35 as -3.5. The trailing 100f, 4.5f, 625, 10f,
                    // true, true are the same in every call in this method.
                    GetPEQFilterFerResponse(PEQ1RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 0], pMainForm.EqFiltrFo[ConID, 0], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 0]], pMainForm.EqFiltrGain[ConID, 0] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ2RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 1], pMainForm.EqFiltrFo[ConID, 1], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 1]], pMainForm.EqFiltrGain[ConID, 1] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ3RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 2], pMainForm.EqFiltrFo[ConID, 2], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 2]], pMainForm.EqFiltrGain[ConID, 2] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ4RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 3], pMainForm.EqFiltrFo[ConID, 3], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 3]], pMainForm.EqFiltrGain[ConID, 3] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ5RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 4], pMainForm.EqFiltrFo[ConID, 4], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 4]], pMainForm.EqFiltrGain[ConID, 4] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ6RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 5], pMainForm.EqFiltrFo[ConID, 5], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 5]], pMainForm.EqFiltrGain[ConID, 5] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    // The combined path is built here only in branch 0. In branches 1 to 6 the
                    // live stage builds it instead, because it must include the edited filter.
                    pMainForm.CalAllRpGain(AllFilterRolePath, TempCalFilterPoin, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f);

					// A filter whose stored gain is exactly 0 gets no shaded area, though its
					// response was still computed into the shared array above.
					if ( pMainForm.EqFiltrGain[ConID, 0]!=0 )       grfh.FillPath(pMainForm.Filter1RoleBrush, PEQ1RolePath); 
					if ( pMainForm.EqFiltrGain[ConID, 1]!=0 )       grfh.FillPath(pMainForm.Filter2RoleBrush, PEQ2RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 2]!=0 )       grfh.FillPath(pMainForm.Filter3RoleBrush, PEQ3RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 3]!=0 )       grfh.FillPath(pMainForm.Filter4RoleBrush, PEQ4RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 4]!=0 )       grfh.FillPath(pMainForm.Filter5RoleBrush, PEQ5RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 5]!=0 )       grfh.FillPath(pMainForm.Filter6RoleBrush, PEQ6RolePath);

					// When EQFiltrEn for the channel is 1, the combined curve uses
					// AllEQResponsePen. Otherwise it is drawn with AllEQBpResponsePen, and
					// AllEQResponsePen draws a flat line at y 100 instead. That line spans x 10 to
					// 635, which is the 10f offset plus the 625 passed to the response calls.
					if(pMainForm.EQFiltrEn[ConID] == 1)        grfh.DrawPath(pMainForm.AllEQResponsePen, AllFilterRolePath);
					else
					{
						grfh.DrawPath(pMainForm.AllEQBpResponsePen, AllFilterRolePath);
						grfh.DrawLine(pMainForm.AllEQResponsePen, 10, 100,  635, 100);
					}

					// Marker images are drawn only while the picture box has focus. Each is 24 by
					// 18 pixels, placed 12 pixels left of the table x so it is centred on it, with
					// y = 91 - stored gain * 0.45. A stored gain of 0 gives y 91, so the 18-pixel
					// image is centred on the y 100 flat line. A stored 60 (6.0 after scaling)
					// gives 91 - 27 = 64, which is 4.5 pixels per scaled unit, matching the 4.5f
					// passed to the response calls.
					if (FerRp_PB.Focused) 
					{
					grfh.DrawImage(pMainForm.Img_FRPeq1Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 0]]-12, 91-pMainForm.EqFiltrGain[ConID, 0]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq2Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 1]]-12, 91-pMainForm.EqFiltrGain[ConID, 1]*0.45f, 24f, 18f  );
					grfh.DrawImage(pMainForm.Img_FRPeq3Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 2]]-12, 91-pMainForm.EqFiltrGain[ConID, 2]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq4Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 3]]-12, 91-pMainForm.EqFiltrGain[ConID, 3]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq5Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 4]]-12, 91-pMainForm.EqFiltrGain[ConID, 4]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq6Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 5]]-12, 91-pMainForm.EqFiltrGain[ConID, 5]*0.45f, 24f, 18f );
					}
                }
                else if (UpDateNum == 1)
                {
                    // Branch 1 leaves out filter column 0, the one being edited; the live stage
                    // draws it on every call. No CalAllRpGain here, so the cached background holds
                    // no combined curve in branches 1 to 6.
                    GetPEQFilterFerResponse(PEQ2RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 1], pMainForm.EqFiltrFo[ConID, 1], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 1]], pMainForm.EqFiltrGain[ConID, 1] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ3RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 2], pMainForm.EqFiltrFo[ConID, 2], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 2]], pMainForm.EqFiltrGain[ConID, 2] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ4RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 3], pMainForm.EqFiltrFo[ConID, 3], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 3]], pMainForm.EqFiltrGain[ConID, 3] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ5RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 4], pMainForm.EqFiltrFo[ConID, 4], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 4]], pMainForm.EqFiltrGain[ConID, 4] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ6RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 5], pMainForm.EqFiltrFo[ConID, 5], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 5]], pMainForm.EqFiltrGain[ConID, 5] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);

					// Only the five fixed filters are shaded into the cache. The zero-gain rule is
					// the same as in branch 0.
					if ( pMainForm.EqFiltrGain[ConID, 1]!=0 )       grfh.FillPath(pMainForm.Filter2RoleBrush, PEQ2RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 2]!=0 )       grfh.FillPath(pMainForm.Filter3RoleBrush, PEQ3RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 3]!=0 )       grfh.FillPath(pMainForm.Filter4RoleBrush, PEQ4RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 4]!=0 )       grfh.FillPath(pMainForm.Filter5RoleBrush, PEQ5RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 5]!=0 )       grfh.FillPath(pMainForm.Filter6RoleBrush, PEQ6RolePath);

					// The fixed filters get the plain marker images. The edited filter's marker is
					// added later from its _s image, so it can look different and always sits on
					// top.
					if (FerRp_PB.Focused) 
					{
					grfh.DrawImage(pMainForm.Img_FRPeq2Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 1]]-12, 91-pMainForm.EqFiltrGain[ConID, 1]*0.45f, 24f, 18f  );
					grfh.DrawImage(pMainForm.Img_FRPeq3Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 2]]-12, 91-pMainForm.EqFiltrGain[ConID, 2]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq4Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 3]]-12, 91-pMainForm.EqFiltrGain[ConID, 3]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq5Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 4]]-12, 91-pMainForm.EqFiltrGain[ConID, 4]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq6Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 5]]-12, 91-pMainForm.EqFiltrGain[ConID, 5]*0.45f, 24f, 18f );
					}
                }
                else if (UpDateNum == 2)
                {
                    // Branch 2 caches columns 0, 2, 3, 4 and 5, leaving out column 1 for the live
                    // stage.
                    GetPEQFilterFerResponse(PEQ1RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 0], pMainForm.EqFiltrFo[ConID, 0], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 0]], pMainForm.EqFiltrGain[ConID, 0] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ3RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 2], pMainForm.EqFiltrFo[ConID, 2], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 2]], pMainForm.EqFiltrGain[ConID, 2] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ4RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 3], pMainForm.EqFiltrFo[ConID, 3], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 3]], pMainForm.EqFiltrGain[ConID, 3] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ5RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 4], pMainForm.EqFiltrFo[ConID, 4], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 4]], pMainForm.EqFiltrGain[ConID, 4] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ6RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 5], pMainForm.EqFiltrFo[ConID, 5], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 5]], pMainForm.EqFiltrGain[ConID, 5] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);

					// The fill order follows column order, so where shaded areas overlap, a later
					// filter's brush paints over an earlier one.
					if ( pMainForm.EqFiltrGain[ConID, 0]!=0 )       grfh.FillPath(pMainForm.Filter1RoleBrush, PEQ1RolePath); 
					if ( pMainForm.EqFiltrGain[ConID, 2]!=0 )       grfh.FillPath(pMainForm.Filter3RoleBrush, PEQ3RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 3]!=0 )       grfh.FillPath(pMainForm.Filter4RoleBrush, PEQ4RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 4]!=0 )       grfh.FillPath(pMainForm.Filter5RoleBrush, PEQ5RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 5]!=0 )       grfh.FillPath(pMainForm.Filter6RoleBrush, PEQ6RolePath);

					// These markers use the same position formula as branch 0, just without column
					// 1.
					if (FerRp_PB.Focused) 
					{
					grfh.DrawImage(pMainForm.Img_FRPeq1Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 0]]-12, 91-pMainForm.EqFiltrGain[ConID, 0]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq3Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 2]]-12, 91-pMainForm.EqFiltrGain[ConID, 2]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq4Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 3]]-12, 91-pMainForm.EqFiltrGain[ConID, 3]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq5Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 4]]-12, 91-pMainForm.EqFiltrGain[ConID, 4]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq6Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 5]]-12, 91-pMainForm.EqFiltrGain[ConID, 5]*0.45f, 24f, 18f );
					}
                }
                else if (UpDateNum == 3)
                {
                    // Branch 3 caches every column except 2.
                    GetPEQFilterFerResponse(PEQ1RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 0], pMainForm.EqFiltrFo[ConID, 0], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 0]], pMainForm.EqFiltrGain[ConID, 0] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ2RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 1], pMainForm.EqFiltrFo[ConID, 1], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 1]], pMainForm.EqFiltrGain[ConID, 1] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ4RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 3], pMainForm.EqFiltrFo[ConID, 3], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 3]], pMainForm.EqFiltrGain[ConID, 3] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ5RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 4], pMainForm.EqFiltrFo[ConID, 4], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 4]], pMainForm.EqFiltrGain[ConID, 4] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ6RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 5], pMainForm.EqFiltrFo[ConID, 5], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 5]], pMainForm.EqFiltrGain[ConID, 5] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);

					// Shading for the five cached filters, skipping column 2.
					if ( pMainForm.EqFiltrGain[ConID, 0]!=0 )       grfh.FillPath(pMainForm.Filter1RoleBrush, PEQ1RolePath); 
					if ( pMainForm.EqFiltrGain[ConID, 1]!=0 )       grfh.FillPath(pMainForm.Filter2RoleBrush, PEQ2RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 3]!=0 )       grfh.FillPath(pMainForm.Filter4RoleBrush, PEQ4RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 4]!=0 )       grfh.FillPath(pMainForm.Filter5RoleBrush, PEQ5RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 5]!=0 )       grfh.FillPath(pMainForm.Filter6RoleBrush, PEQ6RolePath);

					// Markers for the cached filters, skipping column 2.
					if (FerRp_PB.Focused) 
					{
					grfh.DrawImage(pMainForm.Img_FRPeq1Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 0]]-12, 91-pMainForm.EqFiltrGain[ConID, 0]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq2Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 1]]-12, 91-pMainForm.EqFiltrGain[ConID, 1]*0.45f, 24f, 18f  );
					grfh.DrawImage(pMainForm.Img_FRPeq4Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 3]]-12, 91-pMainForm.EqFiltrGain[ConID, 3]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq5Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 4]]-12, 91-pMainForm.EqFiltrGain[ConID, 4]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq6Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 5]]-12, 91-pMainForm.EqFiltrGain[ConID, 5]*0.45f, 24f, 18f );
					}
                }
                else if (UpDateNum == 4)
                {
                    // Branch 4 caches every column except 3.
                    GetPEQFilterFerResponse(PEQ1RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 0], pMainForm.EqFiltrFo[ConID, 0], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 0]], pMainForm.EqFiltrGain[ConID, 0] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ2RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 1], pMainForm.EqFiltrFo[ConID, 1], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 1]], pMainForm.EqFiltrGain[ConID, 1] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ3RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 2], pMainForm.EqFiltrFo[ConID, 2], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 2]], pMainForm.EqFiltrGain[ConID, 2] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ5RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 4], pMainForm.EqFiltrFo[ConID, 4], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 4]], pMainForm.EqFiltrGain[ConID, 4] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ6RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 5], pMainForm.EqFiltrFo[ConID, 5], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 5]], pMainForm.EqFiltrGain[ConID, 5] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);

					// Shading for the five cached filters, skipping column 3.
					if ( pMainForm.EqFiltrGain[ConID, 0]!=0 )       grfh.FillPath(pMainForm.Filter1RoleBrush, PEQ1RolePath); 
					if ( pMainForm.EqFiltrGain[ConID, 1]!=0 )       grfh.FillPath(pMainForm.Filter2RoleBrush, PEQ2RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 2]!=0 )       grfh.FillPath(pMainForm.Filter3RoleBrush, PEQ3RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 4]!=0 )       grfh.FillPath(pMainForm.Filter5RoleBrush, PEQ5RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 5]!=0 )       grfh.FillPath(pMainForm.Filter6RoleBrush, PEQ6RolePath);

					// Markers for the cached filters, skipping column 3.
					if (FerRp_PB.Focused) 
					{
					grfh.DrawImage(pMainForm.Img_FRPeq1Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 0]]-12, 91-pMainForm.EqFiltrGain[ConID, 0]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq2Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 1]]-12, 91-pMainForm.EqFiltrGain[ConID, 1]*0.45f, 24f, 18f  );
					grfh.DrawImage(pMainForm.Img_FRPeq3Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 2]]-12, 91-pMainForm.EqFiltrGain[ConID, 2]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq5Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 4]]-12, 91-pMainForm.EqFiltrGain[ConID, 4]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq6Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 5]]-12, 91-pMainForm.EqFiltrGain[ConID, 5]*0.45f, 24f, 18f );
					}
                }
                else if (UpDateNum == 5)
                {
                    // Branch 5 caches every column except 4.
                    GetPEQFilterFerResponse(PEQ1RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 0], pMainForm.EqFiltrFo[ConID, 0], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 0]], pMainForm.EqFiltrGain[ConID, 0] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ2RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 1], pMainForm.EqFiltrFo[ConID, 1], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 1]], pMainForm.EqFiltrGain[ConID, 1] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ3RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 2], pMainForm.EqFiltrFo[ConID, 2], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 2]], pMainForm.EqFiltrGain[ConID, 2] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ4RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 3], pMainForm.EqFiltrFo[ConID, 3], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 3]], pMainForm.EqFiltrGain[ConID, 3] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ6RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 5], pMainForm.EqFiltrFo[ConID, 5], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 5]], pMainForm.EqFiltrGain[ConID, 5] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);

					// Shading for the five cached filters, skipping column 4.
					if ( pMainForm.EqFiltrGain[ConID, 0]!=0 )       grfh.FillPath(pMainForm.Filter1RoleBrush, PEQ1RolePath); 
					if ( pMainForm.EqFiltrGain[ConID, 1]!=0 )       grfh.FillPath(pMainForm.Filter2RoleBrush, PEQ2RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 2]!=0 )       grfh.FillPath(pMainForm.Filter3RoleBrush, PEQ3RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 3]!=0 )       grfh.FillPath(pMainForm.Filter4RoleBrush, PEQ4RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 5]!=0 )       grfh.FillPath(pMainForm.Filter6RoleBrush, PEQ6RolePath);

					// Markers for the cached filters, skipping column 4.
					if (FerRp_PB.Focused) 
					{
					grfh.DrawImage(pMainForm.Img_FRPeq1Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 0]]-12, 91-pMainForm.EqFiltrGain[ConID, 0]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq2Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 1]]-12, 91-pMainForm.EqFiltrGain[ConID, 1]*0.45f, 24f, 18f  );
					grfh.DrawImage(pMainForm.Img_FRPeq3Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 2]]-12, 91-pMainForm.EqFiltrGain[ConID, 2]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq4Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 3]]-12, 91-pMainForm.EqFiltrGain[ConID, 3]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq6Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 5]]-12, 91-pMainForm.EqFiltrGain[ConID, 5]*0.45f, 24f, 18f );
					}
                }
                else if (UpDateNum == 6)
                {
                    // Branch 6 caches every column except 5, the last filter.
                    GetPEQFilterFerResponse(PEQ1RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 0], pMainForm.EqFiltrFo[ConID, 0], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 0]], pMainForm.EqFiltrGain[ConID, 0] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ2RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 1], pMainForm.EqFiltrFo[ConID, 1], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 1]], pMainForm.EqFiltrGain[ConID, 1] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ3RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 2], pMainForm.EqFiltrFo[ConID, 2], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 2]], pMainForm.EqFiltrGain[ConID, 2] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ4RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 3], pMainForm.EqFiltrFo[ConID, 3], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 3]], pMainForm.EqFiltrGain[ConID, 3] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                    GetPEQFilterFerResponse(PEQ5RolePath, TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 4], pMainForm.EqFiltrFo[ConID, 4], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 4]], pMainForm.EqFiltrGain[ConID, 4] * 0.1F, LastAllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);

					// Shading for columns 0 to 4.
					if ( pMainForm.EqFiltrGain[ConID, 0]!=0 )       grfh.FillPath(pMainForm.Filter1RoleBrush, PEQ1RolePath); 
					if ( pMainForm.EqFiltrGain[ConID, 1]!=0 )       grfh.FillPath(pMainForm.Filter2RoleBrush, PEQ2RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 2]!=0 )       grfh.FillPath(pMainForm.Filter3RoleBrush, PEQ3RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 3]!=0 )       grfh.FillPath(pMainForm.Filter4RoleBrush, PEQ4RolePath);
					if ( pMainForm.EqFiltrGain[ConID, 4]!=0 )       grfh.FillPath(pMainForm.Filter5RoleBrush, PEQ5RolePath);

					// Markers for columns 0 to 4.
					if (FerRp_PB.Focused) 
					{
					grfh.DrawImage(pMainForm.Img_FRPeq1Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 0]]-12, 91-pMainForm.EqFiltrGain[ConID, 0]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq2Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 1]]-12, 91-pMainForm.EqFiltrGain[ConID, 1]*0.45f, 24f, 18f  );
					grfh.DrawImage(pMainForm.Img_FRPeq3Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 2]]-12, 91-pMainForm.EqFiltrGain[ConID, 2]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq4Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 3]]-12, 91-pMainForm.EqFiltrGain[ConID, 3]*0.45f, 24f, 18f );
					grfh.DrawImage(pMainForm.Img_FRPeq5Bar, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 4]]-12, 91-pMainForm.EqFiltrGain[ConID, 4]*0.45f, 24f, 18f );
					}
                }
                // A number outside 0 to 6 matches no branch. The background then holds only the
                // grid, and the response array stays zeroed.
                grfh.Dispose();

                // Recording the number lets later calls with the same value 1 to 6 skip the
                // rebuild.
                LastTimeChangeFilterNum = UpDateNum;
            }
			//实时显示滤波器响应界面部分
            grfh = Graphics.FromImage(ImgFrequencyRp);
            // Each call starts the visible image from the cached bitmap, which wipes the previous
            // live drawing of the edited filter, the combined curve and the focused marker.
            grfh.DrawImage(LastTimeFilterBg, 0, 0, 690, 300);
            // Antialiasing is set again because this is a new Graphics object, and the setting
            // does not carry over from the one disposed above.
            grfh.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // The live branches mirror the cached ones. For number n, only column n-1 is computed
            // and drawn, using the same argument scaling as the cached stage.
            if (UpDateNum == 1)
            {
                // Unlike the cached stage, the live array AllFilterFerResponseData goes in the
                // first response position and the cached LastAllFilterFerResponseData in the
                // second. So this call sees the data left by the other five filters next to the
                // edited filter's own parameters.
                GetPEQFilterFerResponse(PEQ1RolePath , TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 0], pMainForm.EqFiltrFo[ConID, 0], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 0]], pMainForm.EqFiltrGain[ConID, 0] * 0.1F,
                            AllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
                // The combined path is rebuilt on every live call from the live array, so it
                // follows the edited filter as its parameters change.
                pMainForm.CalAllRpGain(AllFilterRolePath, TempCalFilterPoin, AllFilterFerResponseData, 100f, 4.5f, 625, 10f);
                // The edited filter is shaded before the combined curve is drawn, so the curve is
                // painted over the shading.
                if (pMainForm.EqFiltrGain[ConID, 0] != 0) grfh.FillPath(pMainForm.Filter1RoleBrush, PEQ1RolePath);
                
				// Same pen choice as the cached stage, including the flat line at y 100 when
				// EQFiltrEn is not 1.
				if(pMainForm.EQFiltrEn[ConID] == 1)       grfh.DrawPath(pMainForm.AllEQResponsePen, AllFilterRolePath);
				else
				{
					grfh.DrawPath(pMainForm.AllEQBpResponsePen, AllFilterRolePath);
					grfh.DrawLine(pMainForm.AllEQResponsePen, 10, 100,  635, 100);
				}
				                
				// The edited filter's marker uses the _s image and is drawn last, so it sits above
				// every cached marker and curve. Its position uses the same formula as the cached
				// markers.
				if (FerRp_PB.Focused) grfh.DrawImage(pMainForm.Img_FRPeq1Bar_s, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 0]]-12, 91-pMainForm.EqFiltrGain[ConID, 0]*0.45f, 24f,18f);
            }
			else if (UpDateNum == 2)
			{
				// Live drawing for filter 2: column 1, PEQ2RolePath, and the same live and cached
				// array pairing as branch 1.
				GetPEQFilterFerResponse(PEQ2RolePath , TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 1], pMainForm.EqFiltrFo[ConID, 1], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 1]], pMainForm.EqFiltrGain[ConID, 1] * 0.1F,
				            AllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
				// Recomputed on every call with 2, so the combined curve includes filter 2's
				// current settings.
				pMainForm.CalAllRpGain(AllFilterRolePath, TempCalFilterPoin, AllFilterFerResponseData, 100f, 4.5f, 625, 10f);
				// A stored gain of 0 leaves filter 2 unshaded, while it still contributes to the
				// combined curve above.
				if (pMainForm.EqFiltrGain[ConID, 1] != 0) grfh.FillPath(pMainForm.Filter2RoleBrush, PEQ2RolePath);     
				
				// The pen depends only on EQFiltrEn for this channel, not on which filter is being
				// edited.
				if(pMainForm.EQFiltrEn[ConID] == 1)       grfh.DrawPath(pMainForm.AllEQResponsePen, AllFilterRolePath);
				else
				{
					grfh.DrawPath(pMainForm.AllEQBpResponsePen, AllFilterRolePath);
					grfh.DrawLine(pMainForm.AllEQResponsePen, 10, 100,  635, 100);
				}
				
				// The focused marker for filter 2 comes from the _s image, placed at column 1's
				// table x and gain-derived y.
				if (FerRp_PB.Focused) grfh.DrawImage(pMainForm.Img_FRPeq2Bar_s, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 1]]-12, 91 - pMainForm.EqFiltrGain[ConID, 1] * 0.45f,  24f,18f);
			}
			else if (UpDateNum == 3)
			{
				// Live drawing for filter 3 uses column 2.
				GetPEQFilterFerResponse(PEQ3RolePath , TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 2], pMainForm.EqFiltrFo[ConID, 2], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 2]], pMainForm.EqFiltrGain[ConID, 2] * 0.1F,
				            AllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
				// The combined path is rebuilt from the live array, as in the other live branches.
				pMainForm.CalAllRpGain(AllFilterRolePath, TempCalFilterPoin, AllFilterFerResponseData, 100f, 4.5f, 625, 10f);
				// Shading for filter 3 goes under the combined curve drawn next.
				if (pMainForm.EqFiltrGain[ConID, 2] != 0) grfh.FillPath(pMainForm.Filter3RoleBrush, PEQ3RolePath);     
				
				// Same pen rule as the other live branches.
				if(pMainForm.EQFiltrEn[ConID] == 1)       grfh.DrawPath(pMainForm.AllEQResponsePen, AllFilterRolePath);
				else
				{
					// Flat-line case for filter 3's branch, with the same coordinates as the
					// cached stage.
					grfh.DrawPath(pMainForm.AllEQBpResponsePen, AllFilterRolePath);
					grfh.DrawLine(pMainForm.AllEQResponsePen, 10, 100,  635, 100);
				}
				
				// Filter 3's marker uses the _s image at column 2's position.
				if (FerRp_PB.Focused) grfh.DrawImage(pMainForm.Img_FRPeq3Bar_s, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 2]]-12, 91 - pMainForm.EqFiltrGain[ConID, 2] * 0.45f,  24f,18f);
			}
			else if (UpDateNum == 4)
			{
				// Live drawing for filter 4 uses column 3.
				GetPEQFilterFerResponse(PEQ4RolePath , TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 3], pMainForm.EqFiltrFo[ConID, 3], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 3]], pMainForm.EqFiltrGain[ConID, 3] * 0.1F,
				            AllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
				// Combined path from the live array.
				pMainForm.CalAllRpGain(AllFilterRolePath, TempCalFilterPoin, AllFilterFerResponseData, 100f, 4.5f, 625, 10f);
				// Filter 4 is shaded only when its stored gain is nonzero.
				if (pMainForm.EqFiltrGain[ConID, 3] != 0) grfh.FillPath(pMainForm.Filter4RoleBrush, PEQ4RolePath);     
				
				// Pen choice follows EQFiltrEn.
				if(pMainForm.EQFiltrEn[ConID] == 1)       grfh.DrawPath(pMainForm.AllEQResponsePen, AllFilterRolePath);
				else
				{
					// Flat-line case, the same as the other branches.
					grfh.DrawPath(pMainForm.AllEQBpResponsePen, AllFilterRolePath);
					grfh.DrawLine(pMainForm.AllEQResponsePen, 10, 100,  635, 100);
				}
				
				// Filter 4's marker, drawn last, at column 3's position.
				if (FerRp_PB.Focused) grfh.DrawImage(pMainForm.Img_FRPeq4Bar_s, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 3]]-12, 91 - pMainForm.EqFiltrGain[ConID, 3] * 0.45f,  24f,18f);
			}
			else if (UpDateNum == 5)
			{
				// Live drawing for filter 5 uses column 4.
				GetPEQFilterFerResponse(PEQ5RolePath , TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 4], pMainForm.EqFiltrFo[ConID, 4], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 4]], pMainForm.EqFiltrGain[ConID, 4] * 0.1F,
				            AllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
				// Combined path from the live array.
				pMainForm.CalAllRpGain(AllFilterRolePath, TempCalFilterPoin, AllFilterFerResponseData, 100f, 4.5f, 625, 10f);
				// Filter 5 is shaded under the curve when its gain is nonzero.
				if (pMainForm.EqFiltrGain[ConID, 4] != 0) grfh.FillPath(pMainForm.Filter5RoleBrush, PEQ5RolePath);     
				
				// Pen choice follows EQFiltrEn.
				if(pMainForm.EQFiltrEn[ConID] == 1)       grfh.DrawPath(pMainForm.AllEQResponsePen, AllFilterRolePath);
				else
				{
					// Flat-line case, the same as the other branches.
					grfh.DrawPath(pMainForm.AllEQBpResponsePen, AllFilterRolePath);
					grfh.DrawLine(pMainForm.AllEQResponsePen, 10, 100,  635, 100);
				}
				
				// Filter 5's marker, drawn last, at column 4's position.
				if (FerRp_PB.Focused) grfh.DrawImage(pMainForm.Img_FRPeq5Bar_s, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 4]]-12, 91 - pMainForm.EqFiltrGain[ConID, 4] * 0.45f,  24f,18f);
			}
			else if (UpDateNum == 6)
			{
				// Live drawing for filter 6 uses column 5, the last column of the parameter
				// tables.
				GetPEQFilterFerResponse(PEQ6RolePath , TempCalFilterPoin, pMainForm.EqFiltrTyp[ConID, 5], pMainForm.EqFiltrFo[ConID, 5], pMainForm.PEQQValData[pMainForm.EqFiltrQ[ConID, 5]], pMainForm.EqFiltrGain[ConID, 5] * 0.1F,
				            AllFilterFerResponseData, LastAllFilterFerResponseData, 100f, 4.5f, 625, 10f, true, true);
				// Combined path from the live array.
				pMainForm.CalAllRpGain(AllFilterRolePath, TempCalFilterPoin, AllFilterFerResponseData, 100f, 4.5f, 625, 10f);
				// Filter 6 is shaded when its gain is nonzero.
				if (pMainForm.EqFiltrGain[ConID, 5] != 0) grfh.FillPath(pMainForm.Filter6RoleBrush, PEQ6RolePath);     
				
				// Pen choice follows EQFiltrEn.
				if(pMainForm.EQFiltrEn[ConID] == 1)       grfh.DrawPath(pMainForm.AllEQResponsePen, AllFilterRolePath);
				else
				{
					// Flat-line case, the same as the other branches.
					grfh.DrawPath(pMainForm.AllEQBpResponsePen, AllFilterRolePath);
					grfh.DrawLine(pMainForm.AllEQResponsePen, 10, 100,  635, 100);
				}
				
				// Filter 6's marker, drawn last, at column 5's position.
				if (FerRp_PB.Focused) grfh.DrawImage(pMainForm.Img_FRPeq6Bar_s, pMainForm.PEQFerRpImgFilterIndexToPx[pMainForm.EqFiltrFo[ConID, 5]]-12, 91 - pMainForm.EqFiltrGain[ConID, 5] * 0.45f,  24f,18f);
			}
			
            // Disposing the Graphics ends drawing on ImgFrequencyRp. The bitmap itself stays
            // alive, because the picture box takes it next.
            grfh.Dispose();
            // The same ImgFrequencyRp object is assigned to the picture box on every call,
            // including calls with 0 or an unknown number, where it holds just a copy of the
            // cached background.
            FerRp_PB.Image = ImgFrequencyRp;
		}
		
	}
}
