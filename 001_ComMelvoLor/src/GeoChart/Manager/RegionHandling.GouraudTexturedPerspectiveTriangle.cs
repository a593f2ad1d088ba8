/*
 * Rasterizes one screen-space triangle into a bitmap: a texture is scaled by per-vertex lit
 * colors, and texels are sampled with perspective correction. The vertices are sorted by Y and the
 * triangle is classed as flat-top, flat-bottom or general. Scanlines are then walked from top to
 * bottom, stepping left and right edge values once per row and span values once per pixel. A pixel
 * is written only if it passes the depth test against the shared z-buffer, which is then updated
 * along with the zQueue byte and the face's region, category and series IDs. Edges flagged as
 * borders are drawn last through Draw_Clip_Line.
 */
using System;
using System.Drawing;

namespace Com.MelvoLor.GeoChart.Manager
{
	public sealed partial class RegionHandling
	{
		/// <summary>
		/// Draws face into scr, using buffer for depth and per-pixel ownership and limiting output
		/// to the rows and columns of cr. It returns without drawing for inactive, back-facing,
		/// clipped or null faces, for faces lying wholly beyond one side of cr, and for faces whose
		/// three X or three Y values coincide. Border edges are drawn only when borderIsVisible is
		/// true.
		/// </summary>
		internal static void Draw_Gouraud_Textured_Perspective_Triangle_INVZB_16(gbPoly4D face, Bitmap scr, gbZbuffer buffer, bool borderIsVisible, ClippingRectangle cr)
		{
			// Clip bounds are inclusive: rows and columns equal to the max values are still drawn,
			// because the loops run with <= up to them.
			int min_clip_x = cr.min_clip_x;
			int max_clip_x = cr.max_clip_x;
			int min_clip_y = cr.min_clip_y;
			int max_clip_y = cr.max_clip_y;

			// f1..f3 start as the face's vertex indices A, B and C and are reordered below; the
			// 1/2/3 suffixes of every other per-vertex local follow the same slots.
			int f1 = face.AngleA, f2 = face.AngleB, f3 = face.AngleC;
			TriangleTypeDrawing tri_type = TriangleTypeDrawing.None;
			// Selects which edge of a general triangle is replaced at the middle vertex row; it
			// stays LHS unless a left/right swap below moves the middle vertex into slot 3.
			InterpolationRestart resetSide = InterpolationRestart.LHS;
			float dx, defxi, dyl, dyr;
			float ri_dx, gi_dx, bi_dx, zi_dx, uu_dx, vv_dx;
			float z, uus, vvs, ril, gil, bil;
			float xs, xe, lxi, rxi;
			float lri, rri, ri, rei;
			float lgi, rgi, gi, gei;
			float lbi, rbi, bi, bei;
			float lui, rui, uis, ueis;
			float lvi, rvi, vis, veis;
			float lzi, rzi, zi, zei;
			float zb, zpoly;
			int x1, y1, x2, y2, x3, y3;
			int xi, yi, xstart, xend, ystart, ytop, yrestart;
			Color c;
			Bitmap texture = face.texture;
			int texWidth = texture.Width;
			int texHeight = texture.Height;

			int bufferWidth = buffer.width;
			int bufferHeight = buffer.height;
			float[][] buffz = buffer.zbuffer;
			byte[][] buffq = buffer.zQueue;
			int depthFactor = 0;
			// Each flag belongs to an edge between sorted slots: borderAB is slots 1-2, borderBC
			// is 2-3 and borderCA is 3-1, so every vertex swap also swaps the flags of the two
			// edges that change.
			int borderAB = 0, borderBC = 0, borderCA = 0;
			int RR, GG, BB;

			if ((face.IsActive == false) ||
				(face.IsBackFace == true) ||
				(face.IsClipped == true) ||
				(face.IsNULL == true))
			{
				return;
			}

			// trivial clipping rejection
			if ((face.tvlist[f1].v.Y < min_clip_y && face.tvlist[f2].v.Y < min_clip_y && face.tvlist[f3].v.Y < min_clip_y) ||
				(face.tvlist[f1].v.Y > max_clip_y && face.tvlist[f2].v.Y > max_clip_y && face.tvlist[f3].v.Y > max_clip_y) ||
				(face.tvlist[f1].v.X < min_clip_x && face.tvlist[f2].v.X < min_clip_x && face.tvlist[f3].v.X < min_clip_x) ||
				(face.tvlist[f1].v.X > max_clip_x && face.tvlist[f2].v.X > max_clip_x && face.tvlist[f3].v.X > max_clip_x))
			{
				// Triangles that straddle a clip edge are not rejected here; their rows and
				// columns outside cr are skipped during rasterization instead.
				return;
			}

			// make sure this isn't a zero area triangle
			if ((face.tvlist[face.AngleA].v.X == face.tvlist[face.AngleB].v.X &&
				face.tvlist[face.AngleB].v.X == face.tvlist[face.AngleC].v.X) ||
				(face.tvlist[face.AngleA].v.Y == face.tvlist[face.AngleB].v.Y &&
				face.tvlist[face.AngleB].v.Y == face.tvlist[face.AngleC].v.Y))
			{
				// Only all-equal X or all-equal Y is caught, using the unrounded coordinates, so
				// collinear vertices on a slanted line pass this test.
				return;
			}

			// intialize vertex intensities
			int _ir1 = face.LitColor[0].R, _ig1 = face.LitColor[0].G, _ib1 = face.LitColor[0].B;
			int _ir2 = face.LitColor[1].R, _ig2 = face.LitColor[1].G, _ib2 = face.LitColor[1].B;
			int _ir3 = face.LitColor[2].R, _ig3 = face.LitColor[2].G, _ib3 = face.LitColor[2].B;

			// reset vertex texture coordinates
			float _u1 = face.txrA.X, _v1 = face.txrA.Y;
			// After the perspective divide these coordinates are used directly as pixel indices
			// into the texture, not as 0..1 fractions.
			float _u2 = face.txrB.X, _v2 = face.txrB.Y;
			float _u3 = face.txrC.X, _v3 = face.txrC.Y;


			// is this face a border face?
			if (face.lineABisBorderLine == true)
			{
				borderAB = 1;
			}
			if (face.lineBCisBorderLine == true)
			{
				borderBC = 1;
			}
			if (face.lineCAisBorderLine == true)
			{
				borderCA = 1;
			}

			// depthFactor is the byte written into zQueue for every pixel this face draws.
			if (face.isTopFace == true || face.isBottomFace == true)
			{
				depthFactor = 20;
			}
			else
			{
				depthFactor = 10;
			}

			// sort the co-ordinates in Y-order
			if (face.tvlist[f2].v.Y < face.tvlist[f1].v.Y)
			{
				// Three compare-and-swap steps sort the slots so that y1 <= y2 <= y3; each swap
				// carries the vertex's texture coordinates, lit color and border flags with it, so
				// they stay paired.
				gcUtil.SWAP(ref f1, ref f2);
				gcUtil.SWAP(ref _u1, ref _u2);
				gcUtil.SWAP(ref _v1, ref _v2);
				gcUtil.SWAP(ref borderBC, ref borderCA);
                gcUtil.SWAP(ref _ir1, ref _ir2);
                gcUtil.SWAP(ref _ig1, ref _ig2);
                gcUtil.SWAP(ref _ib1, ref _ib2);
			}

			// Example: Y values 5, 1, 3 for A, B, C become 1, 5, 3 after the first swap; this test
			// does nothing, and the next swap gives 1, 3, 5.
			if (face.tvlist[f3].v.Y < face.tvlist[f1].v.Y)
			{
				gcUtil.SWAP(ref f1, ref f3);
                gcUtil.SWAP(ref _u1, ref _u3);
                gcUtil.SWAP(ref _v1, ref _v3);
				gcUtil.SWAP(ref borderAB, ref borderBC);
                gcUtil.SWAP(ref _ir1, ref _ir3);
                gcUtil.SWAP(ref _ig1, ref _ig3);
                gcUtil.SWAP(ref _ib1, ref _ib3);
			}
			if (face.tvlist[f3].v.Y < face.tvlist[f2].v.Y)
			{
				gcUtil.SWAP(ref f2, ref f3);
                gcUtil.SWAP(ref _u2, ref _u3);
                gcUtil.SWAP(ref _v2, ref _v3);
				gcUtil.SWAP(ref borderAB, ref borderCA);
                gcUtil.SWAP(ref _ir2, ref _ir3);
                gcUtil.SWAP(ref _ig2, ref _ig3);
                gcUtil.SWAP(ref _ib2, ref _ib3);
			}

			// now test for trianglular degenerate cases related to
			// flat-top or flat-bottom
			if (face.tvlist[f1].v.Y == face.tvlist[f2].v.Y)
			{
				// Slots 1 and 2 share the top row, so once slot 1 is left of slot 2 the left edge
				// runs from 1 to 3 and the right edge from 2 to 3.
				tri_type = TriangleTypeDrawing.FlatTop;

				// sort vertices left to right
				if (face.tvlist[f2].v.X < face.tvlist[f1].v.X)
				{
                    gcUtil.SWAP(ref f1, ref f2);
					gcUtil.SWAP(ref _u1, ref _u2);
					gcUtil.SWAP(ref _v1, ref _v2);
					gcUtil.SWAP(ref borderBC, ref borderCA);
                    gcUtil.SWAP(ref _ir1, ref _ir2);
                    gcUtil.SWAP(ref _ig1, ref _ig2);
                    gcUtil.SWAP(ref _ib1, ref _ib2);
				}
			}
			else if (face.tvlist[f2].v.Y == face.tvlist[f3].v.Y)
			{
				// Slots 2 and 3 share the bottom row; both edges start at slot 1, with the left
				// edge ending at slot 2 and the right at slot 3.
				tri_type = TriangleTypeDrawing.FlatBottom;

				// sort vertices left to right
				if (face.tvlist[f3].v.X < face.tvlist[f2].v.X)
				{
                    gcUtil.SWAP(ref f2, ref f3);
					gcUtil.SWAP(ref _u2, ref _u3);
					gcUtil.SWAP(ref _v2, ref _v3);
					gcUtil.SWAP(ref borderAB, ref borderCA);
                    gcUtil.SWAP(ref _ir2, ref _ir3);
                    gcUtil.SWAP(ref _ig2, ref _ig3);
                    gcUtil.SWAP(ref _ib2, ref _ib3);
				}
			}
			else
			{
				// must be a general triangle
				tri_type = TriangleTypeDrawing.General;
			}

			// Screen coordinates are rounded to the nearest whole pixel; the equality tests above
			// used the unrounded values.
			x1 = (int)(face.tvlist[f1].v.X + 0.5);
			y1 = (int)(face.tvlist[f1].v.Y + 0.5);

			// solving the inverse z, multiply by 1/z to avoid floating point
			// divides
			float _iz1 = 1.0f / (face.tvlist[f1].v.Z + 0.5f);
			// _iz1 is 1/(Z + 0.5). u and v are premultiplied by it so that u/z, v/z and 1/z, which
			// vary linearly across the screen, can be stepped linearly and divided again at each
			// pixel.
			_u1 *= _iz1;
			_v1 *= _iz1;

			x2 = (int)(face.tvlist[f2].v.X + 0.5);
			y2 = (int)(face.tvlist[f2].v.Y + 0.5);

			float _iz2 = 1.0f / (face.tvlist[f2].v.Z + 0.5f);
			_u2 *= _iz2;
			_v2 *= _iz2;

			x3 = (int)(face.tvlist[f3].v.X + 0.5);
			y3 = (int)(face.tvlist[f3].v.Y + 0.5);
			
			float _iz3 = 1.0f / (face.tvlist[f3].v.Z + 0.5f);
			_u3 *= _iz3;
			_v3 *= _iz3;

			// row where the changing edge of a general triangle restarts
			yrestart = y2;

			// Flat triangles have no edge change partway down, so one pair of edges covers every
			// row from ystart to ytop.
			if (tri_type != TriangleTypeDrawing.General)
			{
				if (tri_type == TriangleTypeDrawing.FlatTop)
				{
					// compute all deltas
					defxi = (float)(y3 - y1);
					// Every per-row slope divides by the height y3 - y1, since both edges of a
					// flat top span it. Example: x1=2, x3=8, y1=0, y3=12 gives lxi=0.5 pixels per
					// row.
					lxi = ((float)(x3 - x1)) / defxi;
					lri = ((float)(_ir3 - _ir1)) / defxi;
					lgi = ((float)(_ig3 - _ig1)) / defxi;
					lbi = ((float)(_ib3 - _ib1)) / defxi;
					lzi = ((float)(_iz3 - _iz1)) / defxi;
					lui = (_u3 - _u1) / defxi;
					lvi = (_v3 - _v1) / defxi;

					rxi = ((float)(x3 - x2)) / defxi;
					rri = ((float)(_ir3 - _ir2)) / defxi;
					rgi = ((float)(_ig3 - _ig2)) / defxi;
					rbi = ((float)(_ib3 - _ib2)) / defxi;
					rzi = ((float)(_iz3 - _iz2)) / defxi;
					rui = (_u3 - _u2) / defxi;
					rvi = (_v3 - _v2) / defxi;

					// When the top row lies above the clip, every interpolant is advanced by the
					// number of skipped rows in one step. Example: y1=-3 and min_clip_y=0 give
					// defxi=3, so xs = x1 + 3*lxi and drawing starts at row 0.
					if (y1 < min_clip_y)
					{
						defxi = (float)(min_clip_y - y1);
						xs = lxi * defxi + x1;
						ri = lri * defxi + _ir1;
						gi = lgi * defxi + _ig1;
						bi = lbi * defxi + _ib1;
						zi = lzi * defxi + _iz1;
						uis = lui * defxi + _u1;
						vis = lvi * defxi + _v1;

						xe = rxi * defxi + x2;
						rei = rri * defxi + _ir2;
						gei = rgi * defxi + _ig2;
						bei = rbi * defxi + _ib2;
						zei = rzi * defxi + _iz2;
						ueis = rui * defxi + _u2;
						veis = rvi * defxi + _v2;

						ystart = min_clip_y;
					}
					else
					{
						// Unclipped start: left values begin at slot 1 and right values at slot 2,
						// the two ends of the top row.
						xs = x1;
						xe = x2;

						ri = _ir1;
						gi = _ig1;
						bi = _ib1;

						rei = _ir2;
						gei = _ig2;
						bei = _ib2;

						zi = _iz1;
						zei = _iz2;

						uis = _u1;
						ueis = _u2;

						vis = _v1;
						veis = _v2;

						ystart = y1;
					}
				} // end if flat top
				else
				{
					// compute all deltas
					defxi = (float)(y2 - y1);
					// Both edges span y2 - y1 rows, which equals y3 - y1 here because y2 == y3.
					lxi = ((float)(x2 - x1)) / defxi;
					lri = ((float)(_ir2 - _ir1)) / defxi;
					lgi = ((float)(_ig2 - _ig1)) / defxi;
					lbi = ((float)(_ib2 - _ib1)) / defxi;
					lzi = ((float)(_iz2 - _iz1)) / defxi;
					lui = (_u2 - _u1) / defxi;
					lvi = (_v2 - _v1) / defxi;

					rxi = ((float)(x3 - x1)) / defxi;
					rri = ((float)(_ir3 - _ir1)) / defxi;
					rgi = ((float)(_ig3 - _ig1)) / defxi;
					rbi = ((float)(_ib3 - _ib1)) / defxi;
					rzi = ((float)(_iz3 - _iz1)) / defxi;
					rui = (_u3 - _u1) / defxi;
					rvi = (_v3 - _v1) / defxi;

					if (y1 < min_clip_y)
					{
						defxi = (float)(min_clip_y - y1);
						xs = lxi * defxi + x1;
						ri = lri * defxi + _ir1;
						gi = lgi * defxi + _ig1;
						bi = lbi * defxi + _ib1;
						zi = lzi * defxi + _iz1;
						uis = lui * defxi + _u1;
						vis = lvi * defxi + _v1;

						xe = rxi * defxi + x1;
						rei = rri * defxi + _ir1;
						gei = rgi * defxi + _ig1;
						bei = rbi * defxi + _ib1;
						zei = rzi * defxi + _iz1;
						ueis = rui * defxi + _u1;
						veis = rvi * defxi + _v1;

						ystart = min_clip_y;
					}
					else
					{
						// Both edges begin at the single top vertex, so the first row is at most
						// one pixel wide.
						xs = x1;
						xe = x1;

						ri = _ir1;
						gi = _ig1;
						bi = _ib1;

						rei = _ir1;
						gei = _ig1;
						bei = _ib1;

						zi = _iz1;
						zei = _iz1;

						uis = _u1;
						ueis = _u1;

						vis = _v1;
						veis = _v1;

						ystart = y1;
					}
				} // end else flat bottom

				// test if the upper part of the triangle is off bottom clipping edge
				ytop = y3;

				// The last drawn row is the lower of y3 and max_clip_y. If any rounded vertex X
				// lies outside the column range, the loop that clips each span is used. Otherwise
				// every span stays between the vertex X values, and the loop without column checks
				// is used.
				if (y3 > max_clip_y)
					ytop = max_clip_y;

				// test for h clipping
				if (x1 < min_clip_x || x1 > max_clip_x || x2 < min_clip_x ||
					x2 > max_clip_x || x3 < min_clip_x || x3 > max_clip_x)
				{
					// clip each scanline row
					for (yi = ystart; yi <= ytop; yi++)
					{
						// need to clamp each left ri..bei and right ri..bei, these may interpolate past 255!
						xstart = (int)Math.Round(xs);
						// Span ends and the left lit color are rounded to whole values on each
						// row, while z, u and v keep their fractions.
						xend = (int)Math.Round(xe);

						ril = (int)Math.Round(ri);
						gil = (int)Math.Round(gi);
						bil = (int)Math.Round(bi);

						z = zi;

						uus = uis;
						vvs = vis;

						// compute the horizontal deltas
						if ((dx = xend - xstart) > 0)
						{
							// Per-pixel steps spread the left-to-right difference over dx pixels.
							// Example: ri=100, rei=200, xstart=10 and xend=20 give ri_dx=10 per
							// pixel.
							ri_dx = (rei - ri) / dx;
							gi_dx = (gei - gi) / dx;
							bi_dx = (bei - bi) / dx;
							zi_dx = (zei - z) / dx;
							uu_dx = (ueis - uus) / dx;
							vv_dx = (veis - vvs) / dx;
						}
						else
						{
							// When dx is zero the span is one pixel and this step is only applied
							// after that pixel is done; when dx is negative the pixel loop does
							// not run at all.
							ri_dx = rei - ri;
							gi_dx = gei - gi;
							bi_dx = bei - bi;
							zi_dx = zei - z;
							uu_dx = ueis - uus;
							vv_dx = veis - vvs;
						} // end else

						// perform x clipping
						if (xstart < min_clip_x)
						{
							// The left clip skips hidden pixels in one step. Example: xstart=-4
							// and min_clip_x=0 advance every value, z included, by 4 pixel steps,
							// and the loop starts at column 0.
							dx = min_clip_x - xstart;
							ril += (dx * ri_dx);
							gil += (dx * gi_dx);
							bil += (dx * bi_dx);
							z += (dx * zi_dx);
							uus += (dx * uu_dx);
							vvs += (dx * vv_dx);
							xstart = min_clip_x;
						}

						// The right clip only shortens the loop, because all values are stepped
						// from the left end.
						if (xend > max_clip_x)
							xend = max_clip_x;

						for (xi = xstart; xi <= xend; xi++)
						{
							// The depth test works on inverse depth: a stored 0 marks an unwritten
							// cell, otherwise the larger value wins, so a tie keeps the earlier
							// pixel.
							zb = (float)buffz[yi][xi];
							zpoly = z;

							if (zb == 0 || zb < zpoly)
							{
								// Dividing u/z and v/z by the interpolated 1/z gives
								// perspective-correct texel coordinates; the int cast truncates
								// toward zero.
								int txxx = (int)(uus / z);
								int tyyy = (int)(vvs / z);
								c = texture.GetPixel(txxx, tyyy);

								RR = c.R;
								GG = c.G;
								BB = c.B;

								// Each texel channel is scaled by the lit color as a fraction of
								// 255. Example: texel R=200 with ril=128 gives 200*128/255, which
								// is about 100.4 and is truncated to 100.
								RR = (int)(RR * ((float)((float)ril / 255.0f)));
								GG = (int)(GG * ((float)((float)gil / 255.0f)));
								BB = (int)(BB * ((float)((float)bil / 255.0f)));

								// Interpolated lit values can overshoot 255, so each result is
								// capped at 255 before the color is built.
								RR = (RR > 255) ? (255) : (RR);
								GG = (GG > 255) ? (255) : (GG);
								BB = (BB > 255) ? (255) : (BB);

								scr.SetPixel(xi, yi, System.Drawing.Color.FromArgb(RR, GG, BB));

								// Only drawn pixels update the buffer; depth, the zQueue byte and
								// the three IDs all come from this face, so every layer of the
								// buffer describes the same winning face.
								buffz[yi][xi] = z;
								buffq[yi][xi] = (byte)depthFactor;
								buffer.smartChartRegionID[yi][xi] = face.smartChartRegionID;
								buffer.smartChartCategoryID[yi][xi] = face.smartChartCategoryID;
								buffer.smartChartSeriesID[yi][xi] = face.smartChartSeriesID;
							}

							// Steps are applied for every column, including pixels that failed the
							// depth test, so the values stay aligned with xi.
							ril += ri_dx;
							gil += gi_dx;
							bil += bi_dx;
							z += zi_dx;
							uus += uu_dx;
							vvs += vv_dx;
						} // end for xi
						// Edge values move down one row: left values use the l* slopes and right
						// values the r* slopes.
						xs += lxi;
						ri += lri;
						gi += lgi;
						bi += lbi;
						zi += lzi;

						xe += rxi;

						rei += rri;
						gei += rgi;
						bei += rbi;

						zei += rzi;

						uis += lui;
						vis += lvi;

						ueis += rui;
						veis += rvi;
					} // end for yi
				}
				else
				{
					// do the rasterization without h clip
					for (yi = ystart; yi <= ytop; yi++)
					{
						// need to clamp each left ri..bei and right ri..bei, these may interpolate past 255!
						xstart = (int)Math.Round(xs);
						// This span setup matches the clipped loop but skips column clamping,
						// since every vertex X lies inside the column range here.
						xend = (int)Math.Round(xe);

						ril = (int)Math.Round(ri);
						gil = (int)Math.Round(gi);
						bil = (int)Math.Round(bi);

						z = zi;

						uus = uis;
						vvs = vis;

						// compute the horizontal deltas
						if ((dx = xend - xstart) > 0)
						{
							ri_dx = (rei - ri) / dx;
							gi_dx = (gei - gi) / dx;
							bi_dx = (bei - bi) / dx;
							zi_dx = (zei - z) / dx;
							uu_dx = (ueis - uus) / dx;
							vv_dx = (veis - vvs) / dx;
						}
						else
						{
							ri_dx = rei - ri;
							gi_dx = gei - gi;
							bi_dx = bei - bi;
							zi_dx = zei - z;
							uu_dx = ueis - uus;
							vv_dx = veis - vvs;
						} // end else

						for (xi = xstart; xi <= xend; xi++)
						{
							zb = (float)buffz[yi][xi];
							zpoly = z;

							if (zb == 0 || zb < zpoly)
							{
								int txxx = (int)(uus / z);
								int tyyy = (int)(vvs / z);
								c = texture.GetPixel(txxx, tyyy);

								RR = c.R;
								GG = c.G;
								BB = c.B;
								RR = (int)(RR * ((float)((float)ril / 255.0f)));
								GG = (int)(GG * ((float)((float)gil / 255.0f)));
								BB = (int)(BB * ((float)((float)bil / 255.0f)));

								RR = (RR > 255) ? (255) : (RR);
								GG = (GG > 255) ? (255) : (GG);
								BB = (BB > 255) ? (255) : (BB);

								scr.SetPixel(xi, yi, System.Drawing.Color.FromArgb(RR, GG, BB));

								buffz[yi][xi] = z;
								buffq[yi][xi] = (byte)depthFactor;
								buffer.smartChartRegionID[yi][xi] = face.smartChartRegionID;
								buffer.smartChartCategoryID[yi][xi] = face.smartChartCategoryID;
								buffer.smartChartSeriesID[yi][xi] = face.smartChartSeriesID;
							}

							ril += ri_dx;
							gil += gi_dx;
							bil += bi_dx;
							z += zi_dx;
							uus += uu_dx;
							vvs += vv_dx;
						} // end for xi
						xs += lxi;
						ri += lri;
						gi += lgi;
						bi += lbi;
						zi += lzi;

						xe += rxi;

						rei += rri;
						gei += rgi;
						bei += rbi;

						zei += rzi;

						uis += lui;
						vis += lvi;

						ueis += rui;
						veis += rvi;
					} // end for yi
				}
			} // end if not general
			else
			{
				// must be and arbitrary triangle, hence, we have to draw both a
				// flat bottom and a flat top triangle at the same time
				// first test for h clipping, then draw with clipping or without
				if (tri_type == TriangleTypeDrawing.General)
				{
					// test if the upper part of the triangle is off bottom clipping edge
					ytop = y3;

					// ytop is read from slot 3 before any slot swap below, so it still holds the
					// lowest row.
					if (y3 > max_clip_y)
						ytop = max_clip_y;

					// set interpolants
					if (y2 < min_clip_y)
					{
						// The middle vertex is above the clip top, so the upper half is invisible.
						// The left edge starts directly as 2 to 3 and the right as 1 to 3, each
						// advanced to min_clip_y by its own row count. Because yi begins below y2,
						// the restart is never reached.
						dyl = y3 - y2;

						lxi = ((float)(x3 - x2)) / dyl;
						lri = ((float)(_ir3 - _ir2)) / dyl;
						lgi = ((float)(_ig3 - _ig2)) / dyl;
						lbi = ((float)(_ib3 - _ib2)) / dyl;
						lzi = ((float)(_iz3 - _iz2)) / dyl;
						lui = (_u3 - _u2) / dyl;
						lvi = (_v3 - _v2) / dyl;

						dyr = y3 - y1;

						rxi = ((float)(x3 - x1)) / dyr;
						rri = ((float)(_ir3 - _ir1)) / dyr;
						rgi = ((float)(_ig3 - _ig1)) / dyr;
						rbi = ((float)(_ib3 - _ib1)) / dyr;
						rzi = ((float)(_iz3 - _iz1)) / dyr;
						rui = (_u3 - _u1) / dyr;
						rvi = (_v3 - _v1) / dyr;

						// Example: y1=-10, y2=-4 and min_clip_y=0 give dyr=10 rows along the long
						// edge and dyl=4 rows along the lower short edge.
						dyr = (min_clip_y - y1);
						dyl = (min_clip_y - y2);

						xs = lxi * dyl + x2;
						ri = lri * dyl + _ir2;
						gi = lgi * dyl + _ig2;
						bi = lbi * dyl + _ib2;
						zi = lzi * dyl + _iz2;
						uis = lui * dyl + _u2;
						vis = lvi * dyl + _v2;

						xe = rxi * dyr + x1;
						rei = rri * dyr + _ir1;
						gei = rgi * dyr + _ig1;
						bei = rbi * dyr + _ib1;
						zei = rzi * dyr + _iz1;
						ueis = rui * dyr + _u1;
						veis = rvi * dyr + _v1;

						ystart = min_clip_y;

						// make sure the left edge is on the left
						if (rxi > lxi)
						{
							// Both edges here end at slot 3, so the one with the larger X step per
							// row lies further left above it; if that is the right edge, all left
							// and right values trade places.
							gcUtil.SWAP(ref lxi, ref rxi);
							gcUtil.SWAP(ref lri, ref rri);
							gcUtil.SWAP(ref lgi, ref rgi);
							gcUtil.SWAP(ref lbi, ref rbi);
							gcUtil.SWAP(ref lzi, ref rzi);
							gcUtil.SWAP(ref lui, ref rui);
							gcUtil.SWAP(ref lvi, ref rvi);
							gcUtil.SWAP(ref xs, ref xe);
							gcUtil.SWAP(ref ri, ref rei);
							gcUtil.SWAP(ref gi, ref gei);
							gcUtil.SWAP(ref bi, ref bei);
							gcUtil.SWAP(ref zi, ref zei);
							gcUtil.SWAP(ref uis, ref ueis);
							gcUtil.SWAP(ref vis, ref veis);
							// Slots 2 and 3 trade their positions, colors, depths and texture
							// values, and borderAB trades with borderCA, so the edge flags still
							// match the slot pairs used for the border lines.
							gcUtil.SWAP(ref x2, ref x3);
							gcUtil.SWAP(ref y2, ref y3);
							gcUtil.SWAP(ref _ir2, ref _ir3);
							gcUtil.SWAP(ref _ig2, ref _ig3);
							gcUtil.SWAP(ref _ib2, ref _ib3);
							gcUtil.SWAP(ref _iz2, ref _iz3);
							gcUtil.SWAP(ref _u2, ref _u3);
							gcUtil.SWAP(ref _v2, ref _v3);
							gcUtil.SWAP(ref borderAB, ref borderCA);

							// RHS marks the right edge as the one that restarts at the middle
							// vertex, which now sits in slot 3.
							resetSide = InterpolationRestart.RHS;
						}
					}
					else if (y1 < min_clip_y)
					{
						// The top vertex is above the clip but the middle vertex is not. Both
						// edges start at slot 1 and are advanced by min_clip_y - y1 rows, and the
						// restart still happens at y2.
						dyl = y2 - y1;

						lxi = ((float)(x2 - x1)) / dyl;
						lri = ((float)(_ir2 - _ir1)) / dyl;
						lgi = ((float)(_ig2 - _ig1)) / dyl;
						lbi = ((float)(_ib2 - _ib1)) / dyl;
						lzi = ((float)(_iz2 - _iz1)) / dyl;
						lui = (_u2 - _u1) / dyl;
						lvi = (_v2 - _v1) / dyl;

						dyr = y3 - y1;

						rxi = ((float)(x3 - x1)) / dyr;
						rri = ((float)(_ir3 - _ir1)) / dyr;
						rgi = ((float)(_ig3 - _ig1)) / dyr;
						rbi = ((float)(_ib3 - _ib1)) / dyr;
						rzi = ((float)(_iz3 - _iz1)) / dyr;
						rui = (_u3 - _u1) / dyr;
						rvi = (_v3 - _v1) / dyr;

						defxi = (float)(min_clip_y - y1);

						xs = lxi * defxi + x1;
						ri = lri * defxi + _ir1;
						gi = lgi * defxi + _ig1;
						bi = lbi * defxi + _ib1;
						zi = lzi * defxi + _iz1;
						uis = lui * defxi + _u1;
						vis = lvi * defxi + _v1;

						xe = rxi * defxi + x1;
						rei = rri * defxi + _ir1;
						gei = rgi * defxi + _ig1;
						bei = rbi * defxi + _ib1;
						zei = rzi * defxi + _iz1;
						ueis = rui * defxi + _u1;
						veis = rvi * defxi + _v1;

						ystart = min_clip_y;

						// make sure the left edge is on the left
						if (rxi < lxi)
						{
							// Both edges start at slot 1, so the left one must have the smaller X
							// step per row; otherwise sides and slots 2 and 3 are exchanged.
							gcUtil.SWAP(ref lxi, ref rxi);
							gcUtil.SWAP(ref lri, ref rri);
							gcUtil.SWAP(ref lgi, ref rgi);
							gcUtil.SWAP(ref lbi, ref rbi);
							gcUtil.SWAP(ref lzi, ref rzi);
							gcUtil.SWAP(ref lui, ref rui);
							gcUtil.SWAP(ref lvi, ref rvi);
							gcUtil.SWAP(ref xs, ref xe);
							gcUtil.SWAP(ref ri, ref rei);
							gcUtil.SWAP(ref gi, ref gei);
							gcUtil.SWAP(ref bi, ref bei);
							gcUtil.SWAP(ref zi, ref zei);
							gcUtil.SWAP(ref uis, ref ueis);
							gcUtil.SWAP(ref vis, ref veis);
							gcUtil.SWAP(ref x2, ref x3);
							gcUtil.SWAP(ref y2, ref y3);
							gcUtil.SWAP(ref _ir2, ref _ir3);
							gcUtil.SWAP(ref _ig2, ref _ig3);
							gcUtil.SWAP(ref _ib2, ref _ib3);
							gcUtil.SWAP(ref _iz2, ref _iz3);
							gcUtil.SWAP(ref _u2, ref _u3);
							gcUtil.SWAP(ref _v2, ref _v3);
							gcUtil.SWAP(ref borderAB, ref borderCA);

							resetSide = InterpolationRestart.RHS;
						}
					}
					else
					{
						// Unclipped general start: both edges begin at slot 1 on row y1, with the
						// short edge from 1 to 2 on the left unless the test below swaps them.
						dyl = y2 - y1;

						lxi = ((float)(x2 - x1)) / dyl;
						lri = ((float)(_ir2 - _ir1)) / dyl;
						lgi = ((float)(_ig2 - _ig1)) / dyl;
						lbi = ((float)(_ib2 - _ib1)) / dyl;
						lzi = ((float)(_iz2 - _iz1)) / dyl;
						lui = (_u2 - _u1) / dyl;
						lvi = (_v2 - _v1) / dyl;

						dyr = y3 - y1;

						rxi = ((float)(x3 - x1)) / dyr;
						rri = ((float)(_ir3 - _ir1)) / dyr;
						rgi = ((float)(_ig3 - _ig1)) / dyr;
						rbi = ((float)(_ib3 - _ib1)) / dyr;
						rzi = ((float)(_iz3 - _iz1)) / dyr;
						rui = (_u3 - _u1) / dyr;
						rvi = (_v3 - _v1) / dyr;

						// Example without a swap: x1=10, y1=0, x2=0, y2=4, x3=12, y3=10 give
						// lxi=-2.5 and rxi=0.2, so the left edge is already 1 to 2 and LHS stays.
						xs = x1;
						xe = x1;

						ri = _ir1;
						gi = _ig1;
						bi = _ib1;

						rei = _ir1;
						gei = _ig1;
						bei = _ib1;

						zi = _iz1;
						zei = _iz1;

						uis = _u1;
						ueis = _u1;

						vis = _v1;
						veis = _v1;

						ystart = y1;

						// make sure the left edge is on the left
						if (rxi < lxi)
						{
							// Example with a swap: x2=20 instead gives lxi=(20-10)/4=2.5, which is
							// more than rxi=0.2. The edges trade places, slot 3 becomes the middle
							// vertex (20, 4), slot 2 becomes (12, 10), and the restart side
							// becomes RHS.
							gcUtil.SWAP(ref lxi, ref rxi);
							gcUtil.SWAP(ref lri, ref rri);
							gcUtil.SWAP(ref lgi, ref rgi);
							gcUtil.SWAP(ref lbi, ref rbi);
							gcUtil.SWAP(ref lzi, ref rzi);
							gcUtil.SWAP(ref lui, ref rui);
							gcUtil.SWAP(ref lvi, ref rvi);
							gcUtil.SWAP(ref xs, ref xe);
							gcUtil.SWAP(ref ri, ref rei);
							gcUtil.SWAP(ref gi, ref gei);
							gcUtil.SWAP(ref bi, ref bei);
							gcUtil.SWAP(ref zi, ref zei);
							gcUtil.SWAP(ref uis, ref ueis);
							gcUtil.SWAP(ref vis, ref veis);
							gcUtil.SWAP(ref x2, ref x3);
							gcUtil.SWAP(ref y2, ref y3);
							gcUtil.SWAP(ref _ir2, ref _ir3);
							gcUtil.SWAP(ref _ig2, ref _ig3);
							gcUtil.SWAP(ref _ib2, ref _ib3);
							gcUtil.SWAP(ref _iz2, ref _iz3);
							gcUtil.SWAP(ref _u2, ref _u3);
							gcUtil.SWAP(ref _v2, ref _v3);
							gcUtil.SWAP(ref borderAB, ref borderCA);

							resetSide = InterpolationRestart.RHS;
						}
					}

					// test for h clipping
					if ((x1 < min_clip_x || x1 > max_clip_x) ||
						(x2 < min_clip_x || x2 > max_clip_x) ||
						(x3 < min_clip_x || x3 > max_clip_x))
					{
						// clip version
						// rasterize the triangle
						for (yi = ystart; yi <= ytop; yi++)
						{
							// need to clamp each left ri..bei and right ri..bei, these may interpolate past 255!
							xstart = (int)Math.Round(xs);
							// Span drawing matches the flat-triangle loops; only the edge restart
							// at yrestart is added.
							xend = (int)Math.Round(xe);

							ril = (int)Math.Round(ri);
							gil = (int)Math.Round(gi);
							bil = (int)Math.Round(bi);

							z = zi;

							uus = uis;
							vvs = vis;

							// compute the horizontal deltas
							if ((dx = xend - xstart) > 0)
							{
								ri_dx = (rei - ri) / dx;
								gi_dx = (gei - gi) / dx;
								bi_dx = (bei - bi) / dx;
								zi_dx = (zei - z) / dx;
								uu_dx = (ueis - uus) / dx;
								vv_dx = (veis - vvs) / dx;
							}
							else
							{
								ri_dx = rei - ri;
								gi_dx = gei - gi;
								bi_dx = bei - bi;
								zi_dx = zei - z;
								uu_dx = ueis - uus;
								vv_dx = veis - vvs;
							} // end else

							// perform x clipping
							if (xstart < min_clip_x)
							{
								dx = min_clip_x - xstart;
								ril += (dx * ri_dx);
								gil += (dx * gi_dx);
								bil += (dx * bi_dx);
								z += (dx * zi_dx);
								uus += (dx * uu_dx);
								vvs += (dx * vv_dx);
								xstart = min_clip_x;
							}

							if (xend > max_clip_x)
								xend = max_clip_x;

							for (xi = xstart; xi <= xend; xi++)
							{
								zb = (float)buffz[yi][xi];
								zpoly = z;

								if (zb == 0 || zb < zpoly)
								{
									int tx = (int)(uus / z);
									int ty = (int)(vvs / z);
									c = texture.GetPixel(tx, ty);

									RR = c.R;
									GG = c.G;
									BB = c.B;
									RR = (int)(RR * ((float)((float)ril / 255.0f)));
									GG = (int)(GG * ((float)((float)gil / 255.0f)));
									BB = (int)(BB * ((float)((float)bil / 255.0f)));

									RR = (RR > 255) ? (255) : (RR);
									GG = (GG > 255) ? (255) : (GG);
									BB = (BB > 255) ? (255) : (BB);

									scr.SetPixel(xi, yi, System.Drawing.Color.FromArgb(RR, GG, BB));

									buffz[yi][xi] = z;
									buffq[yi][xi] = (byte)depthFactor;
									buffer.smartChartRegionID[yi][xi] = face.smartChartRegionID;
									buffer.smartChartCategoryID[yi][xi] = face.smartChartCategoryID;
									buffer.smartChartSeriesID[yi][xi] = face.smartChartSeriesID;
								}

								ril += ri_dx;
								gil += gi_dx;
								bil += bi_dx;
								z += zi_dx;
								uus += uu_dx;
								vvs += vv_dx;
							} // end for xi

							xs += lxi;
							ri += lri;
							gi += lgi;
							bi += lbi;
							zi += lzi;

							xe += rxi;

							rei += rri;
							gei += rgi;
							bei += rbi;

							zei += rzi;

							uis += lui;
							vis += lvi;

							ueis += rui;
							veis += rvi;

							// test for yi hitting lower 1/2 break
							if (yi == yrestart)
							{
								// test which side of triangle the left or right is changing
								if (resetSide == InterpolationRestart.LHS)
								{
									// LHS

									// recompute slope for LHS of triangle
									dyl = y3 - y2;

									// At the middle row the left edge is replaced by the edge from
									// 2 to 3. With x2=0, y2=4, x3=12, y3=10 this gives lxi=12/6=2,
									// and xs starts at 0 and steps to 2 for row 5. Row 4 itself
									// was drawn with the old edge.
									lxi = ((float)(x3 - x2)) / dyl;
									lri = ((float)(_ir3 - _ir2)) / dyl;
									lgi = ((float)(_ig3 - _ig2)) / dyl;
									lbi = ((float)(_ib3 - _ib2)) / dyl;
									lzi = ((float)(_iz3 - _iz2)) / dyl;
									lui = (_u3 - _u2) / dyl;
									lvi = (_v3 - _v2) / dyl;

									// set starting values
									xs = x2;
									ri = _ir2;
									gi = _ig2;
									bi = _ib2;
									zi = _iz2;
									uis = _u2;
									vis = _v2;

									// step into the next row
									xs += lxi;
									// This single step is needed because the span for row yrestart
									// is already drawn; without it row yrestart+1 would start at
									// the middle vertex position again.
									ri += lri;
									gi += lgi;
									bi += lbi;
									zi += lzi;
									uis += lui;
									vis += lvi;
								}
								else
								{
									// RHS

									// recompute slope for RHS of triangle
									dyr = y2 - y3;
									// After a swap, slot 3 holds the middle vertex and slot 2 the
									// bottom one, so the new right edge runs from 3 to 2. In the
									// swap example dyr=10-4=6 and rxi=(12-20)/6, about -1.33.
									rxi = ((float)(x2 - x3)) / dyr;
									rri = ((float)(_ir2 - _ir3)) / dyr;
									rgi = ((float)(_ig2 - _ig3)) / dyr;
									rbi = ((float)(_ib2 - _ib3)) / dyr;
									rzi = ((float)(_iz2 - _iz3)) / dyr;
									rui = (_u2 - _u3) / dyr;
									rvi = (_v2 - _v3) / dyr;

									// set starting values
									xe = x3;
									rei = _ir3;
									gei = _ig3;
									bei = _ib3;
									zei = _iz3;
									ueis = _u3;
									veis = _v3;

									// step into the next row
									xe += rxi;
									rei += rri;
									gei += rgi;
									bei += rbi;
									zei += rzi;
									ueis += rui;
									veis += rvi;
								} // end else RHS
							} // end if hit lower 1/2 break
						} // end for yi
					}
					else
					{
						// non-clip version
						// rasterize the triangle
						for (yi = ystart; yi <= ytop; yi++)
						{
							// need to clamp each left ri..bei and right ri..bei, these may interpolate past 255!
							xstart = (int)Math.Round(xs);
							// This is the loop without column clamping; its edge restart works the
							// same way as in the clipped loop above.
							xend = (int)Math.Round(xe);

							ril = (int)Math.Round(ri);
							gil = (int)Math.Round(gi);
							bil = (int)Math.Round(bi);

							z = zi;

							uus = uis;
							vvs = vis;

							// compute the horizontal deltas
							if ((dx = xend - xstart) > 0)
							{
								ri_dx = (rei - ri) / dx;
								gi_dx = (gei - gi) / dx;
								bi_dx = (bei - bi) / dx;
								zi_dx = (zei - z) / dx;
								uu_dx = (ueis - uus) / dx;
								vv_dx = (veis - vvs) / dx;
							}
							else
							{
								ri_dx = rei - ri;
								gi_dx = gei - gi;
								bi_dx = bei - bi;
								zi_dx = zei - z;
								uu_dx = ueis - uus;
								vv_dx = veis - vvs;
							} // end else

							for (xi = xstart; xi <= xend; xi++)
							{
								zb = (float)buffz[yi][xi];
								zpoly = z;

								if (zb == 0 || zb < zpoly)
								{
									int tx = (int)(uus / z);
									int ty = (int)(vvs / z);
									c = texture.GetPixel(tx, ty);

									RR = c.R;
									GG = c.G;
									BB = c.B;
									RR = (int)(RR * ((float)((float)ril / 255.0f)));
									GG = (int)(GG * ((float)((float)gil / 255.0f)));
									BB = (int)(BB * ((float)((float)bil / 255.0f)));

									RR = (RR > 255) ? (255) : (RR);
									GG = (GG > 255) ? (255) : (GG);
									BB = (BB > 255) ? (255) : (BB);

									scr.SetPixel(xi, yi, System.Drawing.Color.FromArgb(RR, GG, BB));

									buffz[yi][xi] = z;
									buffq[yi][xi] = (byte)depthFactor;
									buffer.smartChartRegionID[yi][xi] = face.smartChartRegionID;
									buffer.smartChartCategoryID[yi][xi] = face.smartChartCategoryID;
									buffer.smartChartSeriesID[yi][xi] = face.smartChartSeriesID;
								}

								ril += ri_dx;
								gil += gi_dx;
								bil += bi_dx;
								z += zi_dx;
								uus += uu_dx;
								vvs += vv_dx;
							} // end for xi

							xs += lxi;
							ri += lri;
							gi += lgi;
							bi += lbi;
							zi += lzi;

							xe += rxi;

							rei += rri;
							gei += rgi;
							bei += rbi;

							zei += rzi;

							uis += lui;
							vis += lvi;

							ueis += rui;
							veis += rvi;

							// test for yi hitting lower 1/2 break
							if (yi == yrestart)
							{
								// test which side of triangle the left or right is changing
								if (resetSide == InterpolationRestart.LHS)
								{
									// LHS
									// recompute slope for LHS of triangle
									dyl = y3 - y2;

									lxi = ((float)(x3 - x2)) / dyl;
									lri = ((float)(_ir3 - _ir2)) / dyl;
									lgi = ((float)(_ig3 - _ig2)) / dyl;
									lbi = ((float)(_ib3 - _ib2)) / dyl;
									lzi = ((float)(_iz3 - _iz2)) / dyl;
									lui = (_u3 - _u2) / dyl;
									lvi = (_v3 - _v2) / dyl;

									// set starting values
									xs = x2;
									ri = _ir2;
									gi = _ig2;
									bi = _ib2;
									zi = _iz2;
									uis = _u2;
									vis = _v2;

									// step into the next row
									xs += lxi;
									ri += lri;
									gi += lgi;
									bi += lbi;
									zi += lzi;
									uis += lui;
									vis += lvi;
								}
								else
								{
									// RHS
									// recompute slope for RHS of triangle
									dyr = y2 - y3;
									rxi = ((float)(x2 - x3)) / dyr;
									rri = ((float)(_ir2 - _ir3)) / dyr;
									rgi = ((float)(_ig2 - _ig3)) / dyr;
									rbi = ((float)(_ib2 - _ib3)) / dyr;
									rzi = ((float)(_iz2 - _iz3)) / dyr;
									rui = (_u2 - _u3) / dyr;
									rvi = (_v2 - _v3) / dyr;

									// set starting values
									xe = x3;
									rei = _ir3;
									gei = _ig3;
									bei = _ib3;
									zei = _iz3;
									ueis = _u3;
									veis = _v3;

									// step into the next row
									xe += rxi;
									rei += rri;
									gei += rgi;
									bei += rbi;
									zei += rzi;
									ueis += rui;
									veis += rvi;
								} // end else RHS
							} // end if hit lower 1/2 break
						} // end for yi
					}
				}
			} // end else general

			// Borders are drawn after the fill, using the rounded, sorted endpoints and their 1/z
			// values. The flags were swapped together with the slots, so each flag still names the
			// edge it was set for.
			if (borderIsVisible == true)
			{
				if (borderAB == 1)
				{
					// AB here is the edge between sorted slots 1 and 2, which need not be the
					// face's original A and B.
					Draw_Clip_Line(x1, y1, _iz1, x2, y2, _iz2, face.BorderColor, scr, buffer, cr);
				}
				if (borderBC == 1)
				{
					Draw_Clip_Line(x2, y2, _iz2, x3, y3, _iz3, face.BorderColor, scr, buffer, cr);
				}
				if (borderCA == 1)
				{
					Draw_Clip_Line(x3, y3, _iz3, x1, y1, _iz1, face.BorderColor, scr, buffer, cr);
				}
			}
		} // end Draw_Gouraud_Textured_Perspective_Triangle_INVZB_16
	} // end class RegionHandling
}
