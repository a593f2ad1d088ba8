/*
 * Fills one triangular face of a chart into a bitmap with a single lit colour, testing and
 * updating a shared depth buffer pixel by pixel. The face is skipped if it is flagged inactive,
 * back-facing, clipped or null, lies wholly past one clip edge, or collapses to a line. Otherwise
 * the vertices are sorted by y and the triangle is classed as flat-top, flat-bottom or general.
 * Each class is walked scanline by scanline between a left and a right edge, interpolating x and
 * inverse depth. Each pixel that wins the depth test also gets a layer code and the face's region,
 * category and series IDs in the buffer's parallel per-pixel arrays.
 */
using System;
using System.Drawing;

namespace Com.MelvoLor.GeoChart.Manager
{
    public sealed partial class RegionHandling
    {
        /// <summary>
        /// The buffer arrays are indexed [row][column], so the clip rectangle in cr is assumed to
        /// lie within both the bitmap and the buffer.
        /// </summary>
        internal static void Draw_FlatShade_TriangleINVZBUFFER(gbPoly4D face, Bitmap scr, gbZbuffer buffer, bool borderIsVisible, ClippingRectangle cr)
        {
            int xleft, xright, ytop, ybottom, suby;
            // Working copies of the face's three vertex indices; later steps reorder them by y and
            // x without changing the face itself.
            int v0 = face.AngleA, v1 = face.AngleB, v2 = face.AngleC;

            // The drawing type picks the scan path; restart records which edge (left or right)
            // must switch to the b-to-c edge when the general case passes the middle vertex.
            TriangleTypeDrawing drawing_type = TriangleTypeDrawing.None;
            InterpolationRestart restart = InterpolationRestart.LHS;

            /* Get clipping  */
            xleft = cr.min_clip_x;
            xright = cr.max_clip_x;
            ytop = cr.min_clip_y;
            ybottom = cr.max_clip_y;
            float xl, xr, zl, zr;
            float dxl, dxr, dzl, dzr;
            float ax, ay, az, bx, by, bz, cx, cy, cz;
            int xs, xe;
            float y, ymid, yend;
            float dy, dyl, dyr, dx, dz, z;

            Color color;

            // The depth, layer and ID arrays are shared with every other face drawn into the same
            // buffer, so draw order matters only through the depth test.
            float[][] verticalZelement = buffer.zbuffer;
            byte[][] scrZindex = buffer.zQueue;
            // zc is the layer code stored per pixel in zQueue; it is set once per face below.
            byte zc = 0 ;
    
            float zxdiff = 0 ;
            float ziz  = 0 ;

            // Faces flagged by earlier pipeline stages are not drawn at all.
            if (!face.IsActive || face.IsBackFace || 
                face.IsClipped || face.IsNULL)
            {
                return;
            }
     

            /* Check to see if the face is above, below or to the left or
             * right of the clipping area. */
            if ((face.tvlist[v0].v.Y < ytop) && (face.tvlist[v1].v.Y < ytop)
                    && (face.tvlist[v2].v.Y < ytop)
                || (face.tvlist[v0].v.Y > ybottom) && (face.tvlist[v1].v.Y > ybottom)
                    && (face.tvlist[v2].v.Y > ybottom)
                || (face.tvlist[v0].v.X < xleft) && (face.tvlist[v1].v.X < xleft)
                    && (face.tvlist[v2].v.X < xleft)
                || (face.tvlist[v0].v.X > xright) && (face.tvlist[v1].v.X > xright)
                    && (face.tvlist[v2].v.X > xright))
            {
                // A face that only straddles a clip edge is not rejected here; it is trimmed per
                // scanline further down.
                return;
            }

            /* Check to see if the face is just a single line, and if so,
             * exit immediately. */
            if (((face.tvlist[face.AngleA].v.X == face.tvlist[face.AngleB].v.X)
                    && (face.tvlist[face.AngleB].v.X == 
                    face.tvlist[face.AngleC].v.X)) ||((face.tvlist[face.AngleA].v.Y == face.tvlist[face.AngleB].v.Y)
                    && (face.tvlist[face.AngleB].v.Y == 
                    face.tvlist[face.AngleC].v.Y)))
            {
	            // A triangle whose three vertices share one x or one y has no area; rejecting it
	            // here also keeps the slope divisions below from dividing by a zero height.
	            return;
            }

            // Flat shading: only the first lit colour is used, for every pixel of the face.
            color = (Color)face.LitColor[0];

            // Each edge's border flag is copied to a 0/1 value so it can be swapped together with
            // the vertices during sorting.
            int line_ab = 0 ;
            int line_bc = 0 ;
            int line_ca = 0 ;

            if( face.lineABisBorderLine ) {
	            line_ab = 1 ;		
            }
            if( face.lineBCisBorderLine ) {
	            line_bc = 1 ;		
            }
            if( face.lineCAisBorderLine ) {
	            line_ca = 1 ;		
            }

            // Top and bottom faces get layer code 20, all other faces 10.
            if (face.isTopFace || face.isBottomFace )
            {
                zc = 20 ;
            } else {
                zc = 10 ;
            }
            /* Sort the angles by y, ascending. */
            if (face.tvlist[v1].v.Y < face.tvlist[v0].v.Y)
            {
	                // These three compare-and-swap steps leave v0.Y <= v1.Y <= v2.Y, for example y
	                // values 30, 10, 20 become 10, 20, 30.
	                gcUtil.SWAP(ref v0, ref v1);gcUtil.SWAP(ref line_bc, ref line_ca);
            }

            if (face.tvlist[v2].v.Y < face.tvlist[v0].v.Y)
            {
	                gcUtil.SWAP(ref v0, ref v2);gcUtil.SWAP(ref line_ab, ref line_bc);
            }

            if (face.tvlist[v2].v.Y < face.tvlist[v1].v.Y)
            {
	                gcUtil.SWAP(ref v1, ref v2);gcUtil.SWAP(ref line_ab, ref line_ca);
            }

            /* Determine the type of drawing required for the triangle. */
            if (face.tvlist[v0].v.Y == face.tvlist[v1].v.Y)
            {
                // In a flat-top triangle v0 and v1 share the top row; they are ordered so v0 is
                // the left end and both edges run down to v2.
                drawing_type = TriangleTypeDrawing.FlatTop;
                if ((face.tvlist[v1].v.X) < (face.tvlist[v0].v.X))
                {
	                    gcUtil.SWAP(ref v0, ref v1);
	                    gcUtil.SWAP(ref line_bc, ref line_ca);
                }
            }
            else if (face.tvlist[v1].v.Y == face.tvlist[v2].v.Y)
            {
                // In a flat-bottom triangle v1 and v2 share the bottom row; v1 is made the left
                // end so both edges run down from v0 to it.
                drawing_type = TriangleTypeDrawing.FlatBottom;
                if ((face.tvlist[v2].v.X) < (face.tvlist[v1].v.X))
                {
	                    gcUtil.SWAP(ref v1, ref v2);
	                    gcUtil.SWAP(ref line_ab, ref line_ca);
                }
            }
            else
            {
                drawing_type = TriangleTypeDrawing.General;
            }

                /* Initalize variables required for scan conversion. */
                ax = (int)((face.tvlist[v0].v.X) + 0.5); 
                // Adding 0.5 before the int cast rounds x and y to the nearest pixel for
                // non-negative coordinates, for example 12.6 becomes 13.
                ay = (int)((face.tvlist[v0].v.Y) + 0.5); 
                // Depth is kept as 1/(z + 0.5), so a smaller z gives a larger stored value; z =
                // 1.5 gives 0.5 and z = 3.5 gives 0.25. This inverse depth is what gets
                // interpolated and compared.
                az = 1 /((face.tvlist[v0].v.Z) + 0.5f); 

                bx = (int)((face.tvlist[v1].v.X) + 0.5); 
                by = (int)((face.tvlist[v1].v.Y) + 0.5); 
                bz = 1 /((face.tvlist[v1].v.Z) + 0.5f); 
                cx = (int)((face.tvlist[v2].v.X) + 0.5); 
                cy = (int)((face.tvlist[v2].v.Y) + 0.5); 
                cz = 1 /((face.tvlist[v2].v.Z) + 0.5f); 
                // ymid is the y of the middle vertex, taken before any later swap of b and c, so
                // it keeps marking the row where the general case changes edges.
                ymid = by;

            if (drawing_type != TriangleTypeDrawing.General)
            {
                if (drawing_type == TriangleTypeDrawing.FlatTop)
                {
                    // Flat top: the left edge runs a to c and the right edge b to c, both over the
                    // same height, so each slope is the change per scanline.
                    dy = cy - ay;
                    dxl = (cx - ax) / dy;
                    dzl = (cz - az) / dy;
                    dxr = (cx - bx) / dy;
                    dzr = (cz - bz) / dy;
                    // If the top row is above the clip area, both edges are advanced by the
                    // skipped rows; for example ay = 5, ytop = 10 and dxl = 0.5 give xl = ax +
                    // 2.5.
                    if (ay < ytop)
                    {
                        dy = ytop - ay;
                        xl = (dxl * dy) + ax;
                        zl = (dzl * dy) + az;
                        xr = (dxr * dy) + bx;
                        zr = (dzr * dy) + bz;
                        y = ytop;
                    }
                    else
                    {
                        xl = ax;
                        xr = bx;
                        zl = az;
                        zr = bz;
                        y = ay;
                    }
                }
                else
                {
                    // Flat bottom: both edges start at a and end at the bottom row, b on the left
                    // and c on the right.
                    dy = by - ay;
                    dxl = (bx - ax) / dy;
                    dzl = (bz - az) / dy;
                    dxr = (cx - ax) / dy;
                    dzr = (cz - az) / dy;
                    if (ay < ytop)
                    {
                        dy = ytop - ay;
                        xl = (dxl * dy) + ax;
                        zl = (dzl * dy) + az;
                        xr = (dxr * dy) + ax;
                        zr = (dzr * dy) + az;
                        y = ytop;
                    }
                    else
                    {
                        xl = ax;
                        xr = ax;
                        zl = az;
                        zr = az;
                        y = ay;
                    }
                }

                // Rows below the clip area are not drawn; the loop stops at ybottom instead.
                yend = cy;
                if (yend > ybottom)
                {
                    yend = ybottom;
                }

                // Per-pixel x clamping is done only when some vertex lies outside the horizontal
                // clip range; otherwise the unclamped loop further down is used.
                if (ax < xleft || ax > xright || bx < xleft || bx > xright
                    || cx < xleft || cx > xright)
                {
                    // clip edge lines
                    for (suby = (int)y; suby <= yend; suby++)
                    {
                        // Span ends are rounded from the interpolated edge positions, and the span
                        // includes both ends.
                        xs = (int)Math.Round(xl);
                        xe = (int)Math.Round(xr);
                        z = zl;
                        // dz is the inverse-depth step per pixel; for example zl = 0.2, zr = 0.4
                        // over xs = 10 to xe = 14 gives dx = 4 and dz = 0.05. For a one-pixel
                        // span, dz is never applied before the next row.
                        if ((dx = xe - xs) > 0)
                        {
                            dz = (zr - zl) / dx;
                        }
                        else
                        {
                            dz = zr - zl;
                        }
                        // When the span starts left of the clip area, z is advanced by the skipped
                        // pixel count so depth at xleft matches the unclipped interpolation.
                        if (xs < xleft)
                        {
                            dx = xleft - xs;
                            z += dx * dz;
                            xs = xleft;
                        }
                        if (xe > xright)
                        {
                            xe = xright;
                        }

                        // The depth test treats 0 as an empty cell and otherwise draws only when
                        // the new inverse depth is larger, meaning nearer. An equal value does not
                        // overwrite.
                        for (int x = xs; x <= xe; x++)
                        {
                            float tmpFloatZ = verticalZelement[suby][x];
                            ziz = z;
                            zxdiff = ziz - tmpFloatZ;
                            if (zxdiff < 0)
                            {
                                zxdiff = -zxdiff;
                            }

                            // A winning pixel updates the bitmap, the depth value, the layer code
                            // and the three ID arrays together, so all of them keep describing the
                            // same face at that pixel.
                            if ((0 == verticalZelement[suby][x]) || (tmpFloatZ < ziz))
                            {
                                scr.SetPixel(x, suby, color);
                                verticalZelement[suby][x] = z;
                                scrZindex[suby][x] = zc;
                                buffer.smartChartRegionID[suby][x] = face.smartChartRegionID;
                                buffer.smartChartCategoryID[suby][x] = face.smartChartCategoryID;
                                buffer.smartChartSeriesID[suby][x] = face.smartChartSeriesID;
                            }
                            z += dz;
                        }

                        // Both edges step one scanline down by their per-row slopes.
                        xl += dxl;
                        zl += dzl;
                        xr += dxr;
                        zr += dzr;
                    }
                    return;
                }

                // This loop is the same as the clamped one but does not limit xs and xe, so it
                // relies on all three vertices lying inside [xleft, xright].
                for (suby = (int)y; suby <= yend; suby++)
                {
                    xs = (int)Math.Round(xl);
                    xe = (int)Math.Round(xr);
                    z = zl;
                    if ((dx = xe - xs) > 0)
                    {
                        dz = (zr - zl) / dx;
                    }
                    else
                    {
                        dz = zr - zl;
                    }

                    for (int x = xs; x <= xe; x++)
                    {
                        float tmpFloatZ = verticalZelement[suby][x];
                        ziz = z;
                        zxdiff = ziz - tmpFloatZ;
                        if (zxdiff < 0)
                        {
                            zxdiff = -zxdiff;
                        }

                        if ((0 == verticalZelement[suby][x]) || (tmpFloatZ < ziz))
                        {
                            scr.SetPixel(x, suby, color);
                            verticalZelement[suby][x] = z;
                            scrZindex[suby][x] = zc;
                            buffer.smartChartRegionID[suby][x] = face.smartChartRegionID;
                            buffer.smartChartCategoryID[suby][x] = face.smartChartCategoryID;
                            buffer.smartChartSeriesID[suby][x] = face.smartChartSeriesID;
                        }
                        z += dz;
                    }
                    xl += dxl;
                    zl += dzl;
                    xr += dxr;
                    zr += dzr;
                }
                return;
            }
            
            if (drawing_type == TriangleTypeDrawing.General)
            {
                /* Scan convert both sides of the triangle simultaneously.
                * When we reach the middle vertex, restart the interpolation
                * of the side that ends there. */

                yend = cy;
                if (yend > ybottom)
                {
                    yend = ybottom;
                }

                // General case: the long edge runs a to c, and the short side is a to b and then b
                // to c. If the middle vertex is already above the clip area, the short side starts
                // directly on its b-to-c part.
                if (by < ytop)
                {
                    dyl = cy - by;
                    dxl = (cx - bx) / dyl;
                    dzl = (cz - bz) / dyl;
                    dyr = cy - ay;
                    dxr = (cx - ax) / dyr;
                    dzr = (cz - az) / dyr;
                    // dyr and dyl are reused here as the number of rows each edge must skip to
                    // reach ytop.
                    dyr = ytop - ay;
                    dyl = ytop - by;
                    xl = (dxl * dyl) + bx;
                    zl = (dzl * dyl) + bz;
                    xr = (dxr * dyr) + ax;
                    zr = (dzr * dyr) + az;
                    y = ytop;
                    
                    // Two edges converging at c from above have the left one moving right faster,
                    // so a larger right slope means the edges are swapped. Swapping b and c keeps
                    // the restart data tied to the new right edge. Because the loop starts at
                    // ytop, which is past ymid, the restart below is not reached in this case.
                    if (dxr > dxl)
                    {
                        gcUtil.SWAP(ref dxl, ref dxr);
                        gcUtil.SWAP(ref dzl, ref dzr);
                        gcUtil.SWAP(ref xl, ref xr);
                        gcUtil.SWAP(ref zl, ref zr);
                        gcUtil.SWAP(ref bx, ref cx); gcUtil.SWAP(ref by, ref cy); gcUtil.SWAP(ref bz, ref cz);
                        gcUtil.SWAP(ref line_ab, ref line_ca);
                        restart = InterpolationRestart.RHS;
                    }
                }
                else if (ay < ytop)
                {
                    // The top vertex is above the clip area but the middle one is not. Both edges
                    // start at a and are advanced to ytop before any restart.
                    dyl = by - ay;
                    dxl = (bx - ax) / dyl;
                    dzl = (bz - az) / dyl;
                    dyr = cy - ay;
                    dxr = (cx - ax) / dyr;
                    dzr = (cz - az) / dyr;
                    dy = ytop - ay;
                    xl = (dxl * dy) + ax;
                    zl = (dzl * dy) + az;
                    xr = (dxr * dy) + ax;
                    zr = (dzr * dy) + az;
                    y = ytop;
                    // Edges spreading out from a have the left one with the smaller slope, so dxr
                    // < dxl means a-to-c is really the left edge. In that case the edges and b/c
                    // are swapped, and the right side is the one that restarts at ymid.
                    if (dxr < dxl)
                    {
                        gcUtil.SWAP(ref dxl, ref dxr);
                        gcUtil.SWAP(ref dzl, ref dzr);
                        gcUtil.SWAP(ref xl, ref xr);
                        gcUtil.SWAP(ref zl, ref zr);
                        gcUtil.SWAP(ref bx, ref cx); gcUtil.SWAP(ref by, ref cy); gcUtil.SWAP(ref bz, ref cz);
                        gcUtil.SWAP(ref line_ab, ref line_ca);
                        restart = InterpolationRestart.RHS;
                    }
                }
                else
                {
                    // With no vertical clipping needed, both edges start at vertex a with zero
                    // width.
                    dyl = by - ay;
                    dxl = (bx - ax) / dyl;
                    dzl = (bz - az) / dyl;
                    dyr = cy - ay;
                    dxr = (cx - ax) / dyr;
                    dzr = (cz - az) / dyr;
                    xl = ax;
                    xr = ax;
                    zl = az;
                    zr = az;
                    y = ay;
                    if (dxr < dxl)
                    {
                        gcUtil.SWAP(ref dxl, ref dxr);
                        gcUtil.SWAP(ref dzl, ref dzr);
                        gcUtil.SWAP(ref xl, ref xr);
                        gcUtil.SWAP(ref zl, ref zr);
                        gcUtil.SWAP(ref bx, ref cx); gcUtil.SWAP(ref by, ref cy); gcUtil.SWAP(ref bz, ref cz);
                        gcUtil.SWAP(ref line_ab, ref line_ca);
                        restart = InterpolationRestart.RHS;
                    }
                }

                // The clamped and unclamped general loops match the flat-triangle ones, adding
                // only the edge restart at the middle row.
                if (ax < xleft || ax > xright || bx < xleft || bx > xright
                    || cx < xleft || cx > xright)
                {
                    // clip edge lines
                    for (suby = (int)y; suby <= yend; suby++)
                    {
                        xs = (int)Math.Round(xl);
                        xe = (int)Math.Round(xr);
                        z = zl;
                        if ((dx = xe - xs) > 0)
                        {
                            dz = (zr - zl) / dx;
                        }
                        else
                        {
                            dz = zr - zl;
                        }
                        if (xs < xleft)
                        {
                            dx = xleft - xs;
                            z += dx * dz;
                            xs = xleft;
                        }
                        if (xe > xright)
                        {
                            xe = xright;
                        }

                        for (int x = xs; x <= xe; x++)
                        {
                            float tmpFloatZ = verticalZelement[suby][x];
                            ziz = z;
                            zxdiff = ziz - tmpFloatZ;
                            if (zxdiff < 0)
                            {
                                zxdiff = -zxdiff;
                            }

                            if ((0 == verticalZelement[suby][x]) || (tmpFloatZ < ziz))
                            {
                                scr.SetPixel(x, suby, color);
                                verticalZelement[suby][x] = z;
                                scrZindex[suby][x] = zc;
                                buffer.smartChartRegionID[suby][x] = face.smartChartRegionID;
                                buffer.smartChartCategoryID[suby][x] = face.smartChartCategoryID;
                                buffer.smartChartSeriesID[suby][x] = face.smartChartSeriesID;
                            }
                            z += dz;
                        }

                        xl += dxl;
                        zl += dzl;
                        xr += dxr;
                        zr += dzr;

                        // The edge variables were already advanced past row ymid above. The
                        // restarted edge therefore begins at b and takes one step, so it is
                        // correct for row ymid + 1.
                        if (suby == ymid)
                        {
                            if (restart == InterpolationRestart.LHS)
                            {
                                // Left restart: the left edge now follows b to c. Its slope is
                                // recomputed from the exact vertex rather than carried over from
                                // accumulated steps.
                                dyl = cy - by;
                                dxl = (cx - bx) / dyl;
                                dzl = (cz - bz) / dyl;
                                xl = bx;
                                zl = bz;
                                xl += dxl;
                                zl += dzl;
                            }
                            else
                            {
                                // Right restart after a swap: b and c hold each other's original
                                // values, so this is the original b-to-c edge. It is recomputed
                                // from the original b and stepped one row.
                                dyr = by - cy;
                                dxr = (bx - cx) / dyr;
                                dzr = (bz - cz) / dyr;
                                xr = cx;
                                zr = cz;
                                xr += dxr;
                                zr += dzr;
                            }
                        }
                    }
                    return;
                }

                // Unclamped general loop, used only when every vertex lies inside the horizontal
                // clip range.
                for (suby = (int)y; suby <= yend; suby++)
                {
                    xs = (int)Math.Round(xl);
                    xe = (int)Math.Round(xr);
                    z = zl;
                    if ((dx = xe - xs) > 0)
                    {
                        dz = (zr - zl) / dx;
                    }
                    else
                    {
                        dz = zr - zl;
                    }

                    for (int x = xs; x <= xe; x++)
                    {
                        float tmpFloatZ = verticalZelement[suby][x];
                        ziz = z;
                        zxdiff = ziz - tmpFloatZ;
                        if (zxdiff < 0)
                        {
                            zxdiff = -zxdiff;
                        }

                        if ((0 == verticalZelement[suby][x]) || (tmpFloatZ < ziz))
                        {
                            scr.SetPixel(x, suby, color);
                            verticalZelement[suby][x] = z;
                            scrZindex[suby][x] = zc;
                            buffer.smartChartRegionID[suby][x] = face.smartChartRegionID;
                            buffer.smartChartCategoryID[suby][x] = face.smartChartCategoryID;
                            buffer.smartChartSeriesID[suby][x] = face.smartChartSeriesID;
                        }
                        z += dz;
                    }
                    xl += dxl;
                    zl += dzl;
                    xr += dxr;
                    zr += dzr;

                    // This is the same middle-row edge switch as in the clamped loop, applied
                    // after the edges step past row ymid.
                    if (suby == ymid)
                    {
                        if (restart == InterpolationRestart.LHS)
                        {
                            dyl = cy - by;
                            dxl = (cx - bx) / dyl;
                            dzl = (cz - bz) / dyl;
                            xl = bx;
                            zl = bz;
                            xl += dxl;
                            zl += dzl;
                        }
                        else
                        {
                            dyr = by - cy;
                            dxr = (bx - cx) / dyr;
                            dzr = (bz - cz) / dyr;
                            xr = cx;
                            zr = cz;
                            xr += dxr;
                            zr += dzr;
                        }
                    }
                }
            }
        }
    }
}
