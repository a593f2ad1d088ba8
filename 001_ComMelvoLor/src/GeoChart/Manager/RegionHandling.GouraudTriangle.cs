using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Com.MelvoLor.GeoChart.Common;

namespace Com.MelvoLor.GeoChart.Manager
{
	public sealed partial class RegionHandling
	{
		/// <summary>
		/// Fills one triangle of a face with Gouraud shading into scr, keeping a z-buffer in which
		/// a larger stored value means nearer, since the stored value is 1/(z+0.5). A pixel is
		/// written when its slot still holds 0 or holds a smaller value than the new one, and each
		/// written pixel also takes the face's region, category and series IDs. Faces that are
		/// inactive, back-facing, clipped or null draw nothing.
		/// </summary>
		internal static void Draw_Gouraud_TriangleINVZBUFFER(gbPoly4D face, Bitmap scr, gbZbuffer buffer, bool borderIsVisible, ClippingRectangle cr)
		{
			int temp_clip_min_x = cr.min_clip_x;
			int temp_clip_max_x = cr.max_clip_x;
			int temp_clip_min_y = cr.min_clip_y;
			int temp_clip_max_y = cr.max_clip_y;

			int vindex0 = face.AngleA;
				
			int vindex1 = face.AngleB;
				
			int vindex2 = face.AngleC;
			TriangleTypeDrawing tri_type = TriangleTypeDrawing.None;
			InterpolationRestart INTERP_RESTART = InterpolationRestart.LHS;

			float dxs, dy, dyl, dyr, dr_dx, dg_dx, db_dx, dz_dx, zi;
			int xi, yi;
			float red, green, blue, xstart, xend, ystart, yrestart, yend,
				xl, dxdyl, xr, dxdyr, redl, dr_dyl, greenl, dg_dyl, bluel, db_dyl, zl, dz_dyl,
				redr, dr_dyr, greenr, dg_dyr, bluer, db_dyr, zr, dz_dyr, curz, newz,
				temp_x1, temp_y1, temp_z1, red1, green1, blue1,
				temp_x2, temp_y2, temp_z2, red2, green2, blue2,
				temp_x3, temp_y3, temp_z3, red3, green3, blue3;
			int red_index_0, green_index_0, blue_index_0;
			int red_index_1, green_index_1, blue_index_1;
			int red_index_2, green_index_2, blue_index_2;
			float[][] zbuffer = buffer.zbuffer;
			byte[][] zQueue = buffer.zQueue;
			byte zproiority = 0;
			int line_AB = 0;
			int line_BC = 0;
			int line_CA = 0;
			Color line_color = face.BorderColor;
			if (face.IsActive && !face.IsBackFace && !face.IsClipped && !face.IsNULL)
			{
				// test by trivial half-plane rejection 
				if ( ( (face.tvlist[vindex0].v.Y < temp_clip_min_y) && 
					(face.tvlist[vindex1].v.Y < temp_clip_min_y) && 
					(face.tvlist[vindex2].v.Y < temp_clip_min_y )) || 
					( (face.tvlist[vindex0].v.Y > temp_clip_max_y) && 
					(face.tvlist[vindex1].v.Y > temp_clip_max_y) && 
					(face.tvlist[vindex2].v.Y > temp_clip_max_y)) ||
					( (face.tvlist[vindex0].v.X < temp_clip_min_x) && 
					(face.tvlist[vindex1].v.X < temp_clip_min_x ) && 
					(face.tvlist[vindex2].v.X < temp_clip_min_x )) || 
					((face.tvlist[vindex0].v.X > temp_clip_max_x) && 
					(face.tvlist[vindex1].v.X > temp_clip_max_x) && 
					(face.tvlist[vindex2].v.X > temp_clip_max_x))) 
					return;
    
				// test if it's a line
					if ( ((face.tvlist[face.AngleA].v.X == face.tvlist[face.AngleB].v.X) && 
					(face.tvlist[face.AngleB].v.X == face.tvlist[face.AngleC].v.X)) || 
					((face.tvlist[face.AngleA].v.Y == face.tvlist[face.AngleB].v.Y) && 
					(face.tvlist[face.AngleB].v.Y == face.tvlist[face.AngleC].v.Y)) )
					return;

				red_index_0 = face.LitColor[0].R;
				green_index_0 = face.LitColor[0].G;
				blue_index_0 = face.LitColor[0].B;
				red_index_1 = face.LitColor[1].R;
				green_index_1 = face.LitColor[1].G;
				blue_index_1 = face.LitColor[1].B;
				red_index_2 = face.LitColor[2].R;
				green_index_2 = face.LitColor[2].G;
				blue_index_2 = face.LitColor[2].B;

				// 1.	Border lines
				if (face.lineABisBorderLine) line_AB = 1;
				if (face.lineBCisBorderLine) line_BC = 1;
				if (face.lineCAisBorderLine) line_CA = 1;

				// Top and bottom faces get priority 20 and the other faces 10. The value is
				// written into zQueue next to each pixel this face wins.
				if (face.isTopFace || face.isBottomFace) zproiority = 20;
				else zproiority = 10;

				// 2.	sort the vertices by y-coordinate so that vertex 0 has the smallest y
            
				// first sort v0 and v1
				if (face.tvlist[vindex1].v.Y < face.tvlist[vindex0].v.Y)
				{
					gcUtil.SWAP(ref vindex0, ref vindex1); // angle 
					// Each swap of two vertices also swaps the two border flags that change
					// meaning. After swapping v0 and v1, edge A–B is still the same edge, but B–C
					// and C–A trade places. The colour swaps below keep each colour with its own
					// vertex.
					gcUtil.SWAP(ref line_BC, ref line_CA); // border lines
					gcUtil.SWAP(ref red_index_0, ref red_index_1); // polygon color corrsponds with angle 
					gcUtil.SWAP(ref green_index_0, ref green_index_1);
					gcUtil.SWAP(ref blue_index_0, ref blue_index_1);
				}
            
				// now test v0 against v2
				if (face.tvlist[vindex2].v.Y < face.tvlist[vindex0].v.Y)
				{
					gcUtil.SWAP(ref vindex0, ref vindex2);
					// Swapping v0 and v2 keeps C–A in place and exchanges A–B with B–C.
					gcUtil.SWAP(ref line_AB, ref line_BC);
					gcUtil.SWAP(ref red_index_0, ref red_index_2);
					gcUtil.SWAP(ref green_index_0, ref green_index_2);
					gcUtil.SWAP(ref blue_index_0, ref blue_index_2);
				}
            
				// now test v1 against v2
				if (face.tvlist[vindex2].v.Y < face.tvlist[vindex1].v.Y)
				{
					gcUtil.SWAP(ref vindex1, ref vindex2);
					// Swapping v1 and v2 keeps B–C in place and exchanges A–B with C–A.
					gcUtil.SWAP(ref line_AB, ref line_CA);
					gcUtil.SWAP(ref red_index_1, ref red_index_2);
					gcUtil.SWAP(ref green_index_1, ref green_index_2);
					gcUtil.SWAP(ref blue_index_1, ref blue_index_2);
				}
            
				// now that vertices have been sorted in Y, let's test for trivial cases
				// of triangles with a flat side
				// first let's test for flat top
				if ( face.tvlist[vindex0].v.Y == face.tvlist[vindex1].v.Y )
				{
					// set triangle type for later
					tri_type = TriangleTypeDrawing.FlatTop;

					// now test if side is oriented correctly
					if (face.tvlist[vindex1].v.X < face.tvlist[vindex0].v.X)
					{
						gcUtil.SWAP(ref vindex0, ref vindex1);
						gcUtil.SWAP(ref line_BC, ref line_CA);
						gcUtil.SWAP(ref red_index_0, ref red_index_1);
						gcUtil.SWAP(ref green_index_0, ref green_index_1);
						gcUtil.SWAP(ref blue_index_0, ref blue_index_1);
					} // end if edges need to be switched
				} // end if top is flat
				else if (face.tvlist[vindex1].v.Y  == face.tvlist[vindex2].v.Y)
				{
					// set triangle type for later
					tri_type = TriangleTypeDrawing.FlatBottom;

					// now test if side is oriented correctly
					if (face.tvlist[vindex2].v.X < face.tvlist[vindex1].v.X)
					{
						gcUtil.SWAP(ref vindex1, ref vindex2);
						gcUtil.SWAP(ref line_AB, ref line_CA);
						gcUtil.SWAP(ref red_index_1, ref red_index_2);
						gcUtil.SWAP(ref green_index_1, ref green_index_2);
						gcUtil.SWAP(ref blue_index_1, ref blue_index_2);
					} // end if edges need to be switched
				} // end if bottom is flat
				else
				{
					// must be a general triangle
					tri_type = TriangleTypeDrawing.General;
				} // end else

         
				// 3. Gouraud Shading
				// now the vertices are sorted in ascending y order
				temp_x1 = (int) (face.tvlist[vindex0].v.X + 0.5);
				temp_y1 = (int) (face.tvlist[vindex0].v.Y + 0.5); // the v1 is upmost one.
				// Depth is stored as its inverse, so it can be interpolated linearly across screen
				// space. The +0.5 keeps the divisor away from zero for z near 0; for example z =
				// 1.5 gives 1/2 = 0.5 and z = 3.5 gives 0.25, so the nearer point has the larger
				// value.
				temp_z1 = 1f/(face.tvlist[vindex0].v.Z + 0.5f);
				red1 = red_index_0;
				green1 = green_index_0;
				blue1 = blue_index_0;

				temp_x2 = (int) (face.tvlist[vindex1].v.X + 0.5);
				temp_y2 = (int) (face.tvlist[vindex1].v.Y + 0.5);
				temp_z2 = 1f/(face.tvlist[vindex1].v.Z + 0.5f);
				red2 = red_index_1;
				green2 = green_index_1;
				blue2 = blue_index_1;

				temp_x3 = (int) (face.tvlist[vindex2].v.X + 0.5);
				temp_y3 = (int) (face.tvlist[vindex2].v.Y + 0.5);
				temp_z3 = 1f/(face.tvlist[vindex2].v.Z + 0.5f);
				red3 = red_index_2;
				green3 = green_index_2;
				blue3 = blue_index_2;

				// yrestart takes temp_y2 before any later swap of vertex 2 and 3 in the general
				// case. It therefore stays the y of the middle vertex, where the short edge ends
				// and the edge that finished must restart.
				yrestart = temp_y2; // y at which the general triangle changes its edge

				// 4. handle each case
				if (tri_type != TriangleTypeDrawing.General) // flat-top or flat-bottom type triangle
				{
					if (tri_type == TriangleTypeDrawing.FlatTop)
					{ 
						// dy may be 0 after rounding, for example y1 = 10.4 and y3 = 10.6 round to
						// 10 and 11, but y values 10.4 and 10.45 both round to 10. In that case
						// the float division below yields infinity or NaN instead of throwing.
						dy = temp_y3 - temp_y1; 

						// left edge runs from vertex1 to vertex3
						dxdyl = (temp_x3 - temp_x1)/dy;   // left edge slope
						dr_dyl = (red3 - red1)/dy;   // left edge red slope
						dg_dyl = (green3 - green1)/dy;   // left edge green slope
						db_dyl = (blue3 - blue1)/dy;   // left edge blue slope
						dz_dyl = (temp_z3 - temp_z1)/dy;

						// right edge runs from vertex2 to vertex3
						dxdyr = (temp_x3 - temp_x2)/dy;   // right edge slope
						dr_dyr = (red3 - red2)/dy;   // right edge red slope
						dg_dyr = (green3 - green2)/dy;   // right edge green slope
						db_dyr = (blue3 - blue2)/dy;   // right edge blue slope
						dz_dyr = (temp_z3 - temp_z2)/dy;

						// test for y clipping
						if (temp_y1 < temp_clip_min_y)
						{
							// compute overclip
							dy = temp_clip_min_y - temp_y1;

							// compute new left side
							xl = dxdyl * dy + temp_x1;
							redl = dr_dyl * dy + red1;
							greenl = dg_dyl * dy + green1;
							bluel = db_dyl * dy + blue1;
							zl = dz_dyl * dy + temp_z1;

							// now adjust right side
							xr = dxdyr * dy + temp_x2;
							redr = dr_dyr * dy + red2;
							greenr = dg_dyr * dy + green2;
							bluer = db_dyr * dy + blue2;
							zr = dz_dyr * dy + temp_z2;

							// compute new starting y
							ystart = temp_clip_min_y;
						} // end if y clipping needed
						else
						{
							xl = temp_x1;
							xr = temp_x2;
							redl = red1;
							greenl = green1;
							bluel = blue1;
							zl = temp_z1;
							redr = red2;
							greenr = green2;
							bluer = blue2;
							zr = temp_z2;

							ystart = temp_y1;
						} // end else no y clipping
					} // end if top is flat
					else  // must be FlatBottom
					{
						dy = temp_y2 - temp_y1;   

						// left edge runs from vertex1 to vertex2
						dxdyl = (temp_x2 - temp_x1)/dy;   // left edge slope
						dr_dyl = (red2 - red1)/dy;   // left edge red slope
						dg_dyl = (green2 - green1)/dy;   // left edge green slope
						db_dyl = (blue2 - blue1)/dy;   // left edge blue slope
						dz_dyl = (temp_z2 - temp_z1)/dy;   

						// right edge runs from vertex1 to vertex3
						dxdyr = (temp_x3 - temp_x1)/dy;   // right edge slope
						dr_dyr = (red3 - red1)/dy;   // right edge red slope
						dg_dyr = (green3 - green1)/dy;   // right edge green slope
						db_dyr = (blue3 - blue1)/dy;   // right edge blue slope
						dz_dyr = (temp_z3 - temp_z1)/dy;   

						// test for y clipping
						if (temp_y1 < temp_clip_min_y)
						{
							// compute overclip
							dy = temp_clip_min_y - temp_y1;

							// compute new left side
							xl = dxdyl * dy + temp_x1;
							redl = dr_dyl * dy + red1;
							greenl = dg_dyl * dy + green1;
							bluel = db_dyl * dy + blue1;
							zl = dz_dyl * dy + temp_z1;

							// now adjust right side
							xr = dxdyr * dy + temp_x1;
							redr = dr_dyr * dy + red1;
							greenr = dg_dyr * dy + green1;
							bluer = db_dyr * dy + blue1;
							zr = dz_dyr * dy + temp_z1;

							// compute new starting y
							ystart = temp_clip_min_y;
						} // end if y clipping needed
						else
						{
							// no initial y clipping
							xl = temp_x1;
							xr = temp_x1;
							redl = red1;
							greenl = green1;
							bluel = blue1;
							zl = temp_z1;
							redr = red1;
							greenr = green1;
							bluer = blue1;
							zr = temp_z1;

							ystart = temp_y1;
						} // end else no clipping
					} // end else flat bottom
       
					if( (yend=temp_y3)>temp_clip_max_y )    
						yend=temp_clip_max_y;        

					// test for x clipping when rendering pixels
					if ((temp_x1 < temp_clip_min_x) || (temp_x1 > temp_clip_max_x) ||
						(temp_x2 < temp_clip_min_x) || (temp_x2 > temp_clip_max_x) ||
						(temp_x3 < temp_clip_min_x) || (temp_x3 > temp_clip_max_x))
					{
						// clip version
						for (yi = (int)ystart; yi <= yend; yi++)
						{
							// Colours are rounded at the start of each span while the edge values
							// keep their fraction, so rounding error does not pile up from one
							// line to the next.
							xstart = (int)Math.Round(xl); 
							xend = (int)Math.Round(xr);
							red = (int)Math.Round(redl);
							green = (int)Math.Round(greenl);
							blue = (int)Math.Round(bluel);
							zi = zl;

							// compute interpolants along the scan line
							if ((dxs = xend - xstart) > 0)
							{
								dr_dx = (redr - redl) / dxs;
								dg_dx = (greenr - greenl) / dxs;
								db_dx = (bluer - bluel) / dxs;
								dz_dx = (zr - zl) / dxs;
							}
							else
							{
								dr_dx = redr - redl;
								dg_dx = greenr - greenl;
								db_dx = bluer - bluel;
								dz_dx = zr - zl;
							}
					
							// test for x clipping, LHS
							if (xstart < temp_clip_min_x)
							{
								// x clip away
								dxs = temp_clip_min_x - xstart;
								red += dxs * dr_dx;
								green += dxs * dg_dx;
								blue += dxs * db_dx;
								zi += dxs * dz_dx;
						
								xstart = temp_clip_min_x;
							} // end if
                
							if (xend > temp_clip_max_x)    
								xend = temp_clip_max_x;        

							for (xi = (int)xstart; xi <= xend; xi++)
							{
								curz = zbuffer[yi][xi]; 
								newz = zi; 
								// A stored 0 marks a pixel no face has written yet. Because
								// inverse depth grows as z shrinks, curz < newz means the new
								// pixel is nearer than the one already there.
								if ((zbuffer[yi][xi] == 0f)||(curz < newz)) 
								{
									scr.SetPixel(xi,yi,Color.FromArgb((int)red,(int)green,(int)blue));
									zbuffer[yi][xi] = zi;
									zQueue[yi][xi] = zproiority;

									buffer.smartChartRegionID[yi][xi] = face.smartChartRegionID; 
									buffer.smartChartCategoryID[yi][xi] = face.smartChartCategoryID; 
									buffer.smartChartSeriesID[yi][xi] = face.smartChartSeriesID; 
								}

								// interpolate colors and z 
								red += dr_dx;
								green += dg_dx;
								blue += db_dx;
								zi += dz_dx;
							} // end for x
                
							// interpolate along the edges
							xl += dxdyl;
							redl += dr_dyl;
							greenl += dg_dyl;
							bluel += db_dyl;
							zl += dz_dyl;

							xr += dxdyr;
							redr += dr_dyr;
							greenr += dg_dyr;
							bluer += db_dyr;
							zr += dz_dyr;
						} // end for y
					} // end clip version
					else
					{
						// non-clip version
						for (yi = (int)ystart; yi <= yend; yi++)
						{
							xstart = (int)Math.Round(xl); 
							xend = (int)Math.Round(xr);
							red = (int)Math.Round(redl);
							green = (int)Math.Round(greenl);
							blue = (int)Math.Round(bluel);
							zi = zl;

							// compute interpolants along the scan line
							if ((dxs = xend - xstart) > 0)
							{
								dr_dx = (redr - redl) / dxs;
								dg_dx = (greenr - greenl) / dxs;
								db_dx = (bluer - bluel) / dxs;
								dz_dx = (zr - zl) / dxs;
							}
							else
							{
								dr_dx = redr - redl;
								dg_dx = greenr - greenl;
								db_dx = bluer - bluel;
								dz_dx = zr - zl;
							}

							for (xi = (int)xstart; xi <= xend; xi++)
							{
								curz = zbuffer[yi][xi]; 
								newz = zi; 
								if ((zbuffer[yi][xi] == 0f)||(curz < newz)) 
								{
									scr.SetPixel(xi,yi,Color.FromArgb((int)red,(int)green,(int)blue));
									zbuffer[yi][xi] = zi;
									zQueue[yi][xi] = zproiority;

									buffer.smartChartRegionID[yi][xi] = face.smartChartRegionID; 
									buffer.smartChartCategoryID[yi][xi] = face.smartChartCategoryID; 
									buffer.smartChartSeriesID[yi][xi] = face.smartChartSeriesID; 
								}

								// interpolate colors and z 
								red += dr_dx;
								green += dg_dx;
								blue += db_dx;
								zi += dz_dx;
							} // end for x
                
							// interpolate along the edges
							xl += dxdyl;
							redl += dr_dyl;
							greenl += dg_dyl;
							bluel += db_dyl;
							zl += dz_dyl;

							xr += dxdyr;
							redr += dr_dyr;
							greenr += dg_dyr;
							bluer += db_dyr;
							zr += dz_dyr;
						} // end for y
					} // end else
				} // end if not GENERAL TRIANGLE		
				else  
				{ // must be a general triangle		
					if( (yend=temp_y3)>temp_clip_max_y )    
						yend=temp_clip_max_y;        

					// test for h-clippings
					if (temp_y2 < temp_clip_min_y) // upper half clipped away completely
					{		
						// left edge runs from vertex2 to vertex3
						dyl = temp_y3 - temp_y2;
						dxdyl = (temp_x3 - temp_x2)/dyl;
						dr_dyl = (red3 - red2)/dyl;
						dg_dyl = (green3 - green2)/dyl;
						db_dyl = (blue3 - blue2)/dyl;
						dz_dyl = (temp_z3 - temp_z2)/dyl;

						// right edge runs from vertex1 to vertex3
						dyr = temp_y3 - temp_y1;
						dxdyr = (temp_x3 - temp_x1)/dyr;
						dr_dyr = (red3 - red1)/dyr;
						dg_dyr = (green3 - green1)/dyr;
						db_dyr = (blue3 - blue1)/dyr;
						dz_dyr = (temp_z3 - temp_z1)/dyr;

						// compute overclip
						dyr = temp_clip_min_y - temp_y1;
						dyl = temp_clip_min_y - temp_y2;

						// compute each edge versus the clipping edge
						xl = dxdyl*dyl + temp_x2;
						redl = dr_dyl*dyl + red2;
						greenl = dg_dyl*dyl + green2;
						bluel = db_dyl*dyl + blue2;
						zl = dz_dyl*dyl + temp_z2;

						xr = dxdyr*dyr + temp_x1;
						redr = dr_dyr*dyr + red1;
						greenr = dg_dyr*dyr + green1;
						bluer = db_dyr*dyr + blue1;
						zr = dz_dyr*dyr + temp_z1;

						ystart = temp_clip_min_y;

						// In this branch the 1→3 edge is on the left when its slope is larger, so
						// the edge values and vertices 2 and 3 are swapped to keep xl ≤ xr. The
						// restart flag then points at the right side.
						if (dxdyr > dxdyl)
						{
							gcUtil.SWAP(ref dxdyl, ref dxdyr);
							gcUtil.SWAP(ref dr_dyl, ref dr_dyr);
							gcUtil.SWAP(ref dg_dyl, ref dg_dyr);
							gcUtil.SWAP(ref db_dyl, ref db_dyr);
							gcUtil.SWAP(ref dz_dyl, ref dz_dyr);
							gcUtil.SWAP(ref xl, ref xr);
							gcUtil.SWAP(ref redl, ref redr);
							gcUtil.SWAP(ref greenl, ref greenr);
							gcUtil.SWAP(ref bluel, ref bluer);
							gcUtil.SWAP(ref zl, ref zr);
							gcUtil.SWAP(ref temp_x2, ref temp_x3);
							gcUtil.SWAP(ref temp_y2, ref temp_y3);
							gcUtil.SWAP(ref red2, ref red3);
							gcUtil.SWAP(ref green2, ref green3);
							gcUtil.SWAP(ref blue2, ref blue3);
							gcUtil.SWAP(ref temp_z2, ref temp_z3);
							// Swapping vertices 2 and 3 also swaps the A–B and C–A flags, so the
							// border test further on still matches the right edges.
							gcUtil.SWAP(ref line_AB, ref line_CA);

							// With RHS set, the edge that switches at yrestart is the right-hand
							// one. Because the vertices were swapped, it restarts from temp_x3,
							// which is the old middle vertex.
							INTERP_RESTART = InterpolationRestart.RHS;
						}
					} // end if upper half clipped
					else if (temp_y1 < temp_clip_min_y) // clip upper half
					{
						// left edge runs from vertex1 to vertex2
						dyl = temp_y2 - temp_y1;
						dxdyl = (temp_x2 - temp_x1)/dyl;
						dr_dyl = (red2 - red1)/dyl;
						dg_dyl = (green2 - green1)/dyl;
						db_dyl = (blue2 - blue1)/dyl;
						dz_dyl = (temp_z2 - temp_z1)/dyl;

						// right edge runs from vertex1 to vertex3
						dyr = temp_y3 - temp_y1;
						dxdyr = (temp_x3 - temp_x1)/dyr;
						dr_dyr = (red3 - red1)/dyr;
						dg_dyr = (green3 - green1)/dyr;
						db_dyr = (blue3 - blue1)/dyr;
						dz_dyr = (temp_z3 - temp_z1)/dyr;

						// compute overclip
						dy = temp_clip_min_y - temp_y1;

						// compute each edge versus the clipping edge
						xl = dxdyl*dy + temp_x1;
						redl = dr_dyl*dy + red1;
						greenl = dg_dyl*dy + green1;
						bluel = db_dyl*dy + blue1;
						zl = dz_dyl*dy + temp_z1;

						xr = dxdyr*dy + temp_x1;
						redr = dr_dyr*dy + red1;
						greenr = dg_dyr*dy + green1;
						bluer = db_dyr*dy + blue1;
						zr = dz_dyr*dy + temp_z1;

						ystart = temp_clip_min_y;

						// If the long edge 1→3 has the smaller slope, it lies left of the 1→2
						// edge. The sides are exchanged, and the change of edge then happens on
						// the right.
						if (dxdyr < dxdyl)
						{
							gcUtil.SWAP(ref dxdyl, ref dxdyr);
							gcUtil.SWAP(ref dr_dyl, ref dr_dyr);
							gcUtil.SWAP(ref dg_dyl, ref dg_dyr);
							gcUtil.SWAP(ref db_dyl, ref db_dyr);
							gcUtil.SWAP(ref dz_dyl, ref dz_dyr);
							gcUtil.SWAP(ref xl, ref xr);
							gcUtil.SWAP(ref redl, ref redr);
							gcUtil.SWAP(ref greenl, ref greenr);
							gcUtil.SWAP(ref bluel, ref bluer);
							gcUtil.SWAP(ref zl, ref zr);
							gcUtil.SWAP(ref temp_x2, ref temp_x3);
							gcUtil.SWAP(ref temp_y2, ref temp_y3);
							gcUtil.SWAP(ref red2, ref red3);
							gcUtil.SWAP(ref green2, ref green3);
							gcUtil.SWAP(ref blue2, ref blue3);
							gcUtil.SWAP(ref temp_z2, ref temp_z3);
							gcUtil.SWAP(ref line_AB, ref line_CA);

							INTERP_RESTART = InterpolationRestart.RHS;
						}
					} // end if clip upper half
					else // no initial y clip
					{
						// left edge runs from vertex1 to vertex2
						dyl = temp_y2 - temp_y1;
						dxdyl = (temp_x2 - temp_x1)/dyl;
						dr_dyl = (red2 - red1)/dyl;
						dg_dyl = (green2 - green1)/dyl;
						db_dyl = (blue2 - blue1)/dyl;
						dz_dyl = (temp_z2 - temp_z1)/dyl;

						// right edge runs from vertex1 to vertex3
						dyr = temp_y3 - temp_y1;
						dxdyr = (temp_x3 - temp_x1)/dyr;
						dr_dyr = (red3 - red1)/dyr;
						dg_dyr = (green3 - green1)/dyr;
						db_dyr = (blue3 - blue1)/dyr;
						dz_dyr = (temp_z3 - temp_z1)/dyr;

						// both edges start at vertex1
						xl = temp_x1;
						xr = temp_x1;
						redl = red1;
						greenl = green1;
						bluel = blue1;
						zl = temp_z1;
						redr = red1;
						greenr = green1;
						bluer = blue1;
						zr = temp_z1;

						ystart = temp_y1;

						// The same left/right fix-up is applied when the triangle is not clipped
						// above.
						if (dxdyr < dxdyl)
						{
							gcUtil.SWAP(ref dxdyl, ref dxdyr);
							gcUtil.SWAP(ref dr_dyl, ref dr_dyr);
							gcUtil.SWAP(ref dg_dyl, ref dg_dyr);
							gcUtil.SWAP(ref db_dyl, ref db_dyr);
							gcUtil.SWAP(ref dz_dyl, ref dz_dyr);
							gcUtil.SWAP(ref xl, ref xr);
							gcUtil.SWAP(ref redl, ref redr);
							gcUtil.SWAP(ref greenl, ref greenr);
							gcUtil.SWAP(ref bluel, ref bluer);
							gcUtil.SWAP(ref zl, ref zr);
							gcUtil.SWAP(ref temp_x2, ref temp_x3);
							gcUtil.SWAP(ref temp_y2, ref temp_y3);
							gcUtil.SWAP(ref red2, ref red3);
							gcUtil.SWAP(ref green2, ref green3);
							gcUtil.SWAP(ref blue2, ref blue3);
							gcUtil.SWAP(ref temp_z2, ref temp_z3);
							gcUtil.SWAP(ref line_AB, ref line_CA);

							INTERP_RESTART = InterpolationRestart.RHS;
						}
					} // end else no initial y clip

					// test for x clipping when rendering pixels
					if ((temp_x1 < temp_clip_min_x) || (temp_x1 > temp_clip_max_x) ||
						(temp_x2 < temp_clip_min_x) || (temp_x2 > temp_clip_max_x) ||
						(temp_x3 < temp_clip_min_x) || (temp_x3 > temp_clip_max_x))
					{
						// clip version 
						// draw the triangle
						for (yi = (int)ystart; yi <= yend; yi++)
						{
							xstart = (int)Math.Round(xl); 
							xend = (int)Math.Round(xr);
							red = (int)Math.Round(redl);
							green = (int)Math.Round(greenl);
							blue = (int)Math.Round(bluel);
							zi = zl;

							// compute interpolants along the scan line
							if ((dxs = xend - xstart) > 0)
							{
								dr_dx = (redr - redl) / dxs;
								dg_dx = (greenr - greenl) / dxs;
								db_dx = (bluer - bluel) / dxs;
								dz_dx = (zr - zl) / dxs;
							}
							else
							{
								dr_dx = redr - redl;
								dg_dx = greenr - greenl;
								db_dx = bluer - bluel;
								dz_dx = zr - zl;
							}
					
							// test for x clipping, LHS
							if (xstart < temp_clip_min_x)
							{
								// x clip away
								dxs = temp_clip_min_x - xstart;
								red += dxs * dr_dx;
								green += dxs * dg_dx;
								blue += dxs * db_dx;
								zi += dxs * dz_dx;
						
								xstart = temp_clip_min_x;
							} // end if
                
							if (xend > temp_clip_max_x)    
								xend = temp_clip_max_x;        

							// draw horizontal line
							for (xi = (int)xstart; xi <= xend; xi++)
							{
								curz = zbuffer[yi][xi]; 
								newz = zi; 
								if ((zbuffer[yi][xi] == 0f)||(curz < newz)) 
								{
									scr.SetPixel(xi,yi,Color.FromArgb((int)red,(int)green,(int)blue));
									zbuffer[yi][xi] = zi;
									zQueue[yi][xi] = zproiority;

									buffer.smartChartRegionID[yi][xi] = face.smartChartRegionID; 
									buffer.smartChartCategoryID[yi][xi] = face.smartChartCategoryID; 
									buffer.smartChartSeriesID[yi][xi] = face.smartChartSeriesID; 
								}

								// interpolate colors and z
								red += dr_dx;
								green += dg_dx;
								blue += db_dx;
								zi += dz_dx;
							} // end for x
                
							// interpolate along the edges
							xl += dxdyl;
							redl += dr_dyl;
							greenl += dg_dyl;
							bluel += db_dyl;
							zl += dz_dyl;

							xr += dxdyr;
							redr += dr_dyr;
							greenr += dg_dyr;
							bluer += db_dyr;
							zr += dz_dyr;

							// test for interpolant restart
							if (yi == yrestart)
							{
								if (INTERP_RESTART == InterpolationRestart.LHS)
								{
									dyl = temp_y3 - temp_y2;
									dxdyl = (temp_x3 - temp_x2)/dyl;
									dr_dyl = (red3 - red2)/dyl;
									dg_dyl = (green3 - green2)/dyl;
									db_dyl = (blue3 - blue2)/dyl;
									dz_dyl = (temp_z3 - temp_z2)/dyl;
							
									xl = temp_x2;
									redl = red2;
									greenl = green2;
									bluel = blue2;
									zl = temp_z2;
									
									// interpolate
									xl += dxdyl;
									redl += dr_dyl;
									greenl += dg_dyl;
									bluel += db_dyl;
									zl += dz_dyl;
								} // end if
								else
								{
									// must be the RHS
									dyr = temp_y2 - temp_y3;
									dxdyr = (temp_x2 - temp_x3)/dyr;
									dr_dyr = (red2 - red3)/dyr;
									dg_dyr = (green2 - green3)/dyr;
									db_dyr = (blue2 - blue3)/dyr;
									dz_dyr = (temp_z2 - temp_z3)/dyr;

									xr = temp_x3;
									redr = red3;
									greenr = green3;
									bluer = blue3;
									zr = temp_z3;

									// interpolate
									xr += dxdyr;
									redr += dr_dyr;
									greenr += dg_dyr;
									bluer += db_dyr;
									zr += dz_dyr;
								} // end else
							} // end if
						} // end for
					} // end if
					else
					{
						// draw the triangle
						for (yi = (int)ystart; yi <= yend; yi++)
						{
							xstart = (int)Math.Round(xl); 
							xend = (int)Math.Round(xr);
							red = (int)Math.Round(redl);
							green = (int)Math.Round(greenl);
							blue = (int)Math.Round(bluel);
							zi = zl;

							// compute interpolants along the scan line
							if ((dxs = xend - xstart) > 0)
							{
								dr_dx = (redr - redl) / dxs;
								dg_dx = (greenr - greenl) / dxs;
								db_dx = (bluer - bluel) / dxs;
								dz_dx = (zr - zl) / dxs;
							}
							else
							{
								dr_dx = redr - redl;
								dg_dx = greenr - greenl;
								db_dx = bluer - bluel;
								dz_dx = zr - zl;
							}

							// draw horizontal line
							for (xi = (int)xstart; xi <= xend; xi++)
							{
								curz = zbuffer[yi][xi]; 
								newz = zi; 
								if ((zbuffer[yi][xi] == 0f)||(curz < newz)) 
								{
									scr.SetPixel(xi,yi,Color.FromArgb((int)red,(int)green,(int)blue));
									zbuffer[yi][xi] = zi;
									zQueue[yi][xi] = zproiority;

									buffer.smartChartRegionID[yi][xi] = face.smartChartRegionID; 
									buffer.smartChartCategoryID[yi][xi] = face.smartChartCategoryID; 
									buffer.smartChartSeriesID[yi][xi] = face.smartChartSeriesID; 
								}

								// interpolate colors and z
								red += dr_dx;
								green += dg_dx;
								blue += db_dx;
								zi += dz_dx;
							} // end for x
                
							// interpolate along the edges
							xl += dxdyl;
							redl += dr_dyl;
							greenl += dg_dyl;
							bluel += db_dyl;
							zl += dz_dyl;

							xr += dxdyr;
							redr += dr_dyr;
							greenr += dg_dyr;
							bluer += db_dyr;
							zr += dz_dyr;

							// test for interpolant restart
							if (yi == yrestart)
							{
								if (INTERP_RESTART == InterpolationRestart.LHS)// LHS
								{
									dyl = temp_y3 - temp_y2;
									dxdyl = (temp_x3 - temp_x2)/dyl;
									dr_dyl = (red3 - red2)/dyl;
									dg_dyl = (green3 - green2)/dyl;
									db_dyl = (blue3 - blue2)/dyl;
									dz_dyl = (temp_z3 - temp_z2)/dyl;
							
									xl = temp_x2;
									redl = red2;
									greenl = green2;
									bluel = blue2;
									zl = temp_z2;

									// interpolate
									xl += dxdyl;
									redl += dr_dyl;
									greenl += dg_dyl;
									bluel += db_dyl;
									zl += dz_dyl;
								} // end if
								else //RHS
								{
									dyr = temp_y2 - temp_y3;
									dxdyr = (temp_x2 - temp_x3)/dyr;
									dr_dyr = (red2 - red3)/dyr;
									dg_dyr = (green2 - green3)/dyr;
									db_dyr = (blue2 - blue3)/dyr;
									dz_dyr = (temp_z2 - temp_z3)/dyr;

									xr = temp_x3;
									redr = red3;
									greenr = green3;
									bluer = blue3;
									zr = temp_z3;

									// interpolate
									xr += dxdyr;
									redr += dr_dyr;
									greenr += dg_dyr;
									bluer += db_dyr;
									zr += dz_dyr;
								} // end else
							} // end if
						} // end for
					} // end else
				} // end else for general triangle
			
				// Borders are drawn after the fill and use the rounded vertex positions and
				// inverse depths, so the lines sit on the edges of the filled triangle. The border
				// flags have followed every vertex swap.
				if (borderIsVisible)
				{
					if (line_AB == 1) Draw_Clip_Line(temp_x1, temp_y1, temp_z1, temp_x2, temp_y2, temp_z2, line_color, scr, buffer, cr);
					if (line_BC == 1) Draw_Clip_Line(temp_x2, temp_y2, temp_z2, temp_x3, temp_y3, temp_z3, line_color, scr, buffer, cr);
					if (line_CA == 1) Draw_Clip_Line(temp_x3, temp_y3, temp_z3, temp_x1, temp_y1, temp_z1, line_color, scr, buffer, cr);
				}
			}
		}
	}
}
