/*
 * Scan-converts one textured triangle of a chart face into a bitmap with perspective-correct
 * texture mapping and a 1/z depth test, then draws the face's flagged border edges if asked. The
 * one static method sorts the three screen vertices top to bottom and classifies the triangle as
 * flat-top, flat-bottom or general. It then walks a left and a right edge row by row, stepping x,
 * 1/z, u/z and v/z by constant slopes, and fills each span between them. Each pixel that passes
 * the depth test takes its texel colour, and the shared gbZbuffer receives the pixel's 1/z, a
 * depth tag and the face's region, category and series IDs. A cell holding 0 counts as empty, so
 * later faces drawn into the same buffer replace a pixel only where they are nearer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Com.MelvoLor.GeoChart;

namespace Com.MelvoLor.GeoChart.Manager
{
    public sealed partial class RegionHandling
    {


        /// <summary>
        /// Reads screen-space vertices from face.tvlist, where X and Y are pixel positions and Z is
        /// depth. Texture coordinates txrA to txrC are in texel units, because the per-pixel u and
        /// v go straight into GetPixel. Writes scr and buffer only at pixels inside cr. When
        /// borderIsVisible is true, it then draws the flagged edges through Draw_Clip_Line with the
        /// border colour.
        /// </summary>
        internal static void Draw_Textured_Perspective_Triangle_INVZB_16(gbPoly4D face, Bitmap scr, gbZbuffer buffer, bool borderIsVisible, ClippingRectangle cr)
        {

            /////////////////////////////////////////////////////////////////////
            // 
            // polygon drawing - INVZB WITH 1/Z textures(write buffer)
            //
            /////////////////////////////////////////////////////////////////////
            //
            int min_clip_x = cr.min_clip_x;							// clipping rectangle 
            int max_clip_x = cr.max_clip_x;
            int min_clip_y = cr.min_clip_y;
            int max_clip_y = cr.max_clip_y;

            // These local copies of the vertex indices are reordered by the sort below. The face's
            // own AngleA to AngleC stay unchanged, which is why the degenerate test further down
            // can read them directly.
            int vindex_0 = face.AngleA,	// face vertex indices
                vindex_1 = face.AngleB,
                vindex_2 = face.AngleC;

            // Set once by the classification below. It picks one of three scan paths, each with a
            // clipped and an unclipped copy of the row loop.
            TriangleTypeDrawing triangle_type = TriangleTypeDrawing.None;

            // Tells which side holds the edge that ends at the middle vertex. It stays LHS unless
            // the general-case setup exchanges the two edges. When the scan reaches line_y1, it
            // decides whether the left or the right slope is rebuilt.
            InterpolationRestart sr = InterpolationRestart.LHS;

            Bitmap texture = face.texture;
            int width = texture.Width, height = texture.Height;


            float buff_width = buffer.width;
            float buff_height = buffer.height;
            // Every per-pixel array in the buffer is indexed [row][column], that is [y][x]. It
            // must have a cell for every pixel inside the clip rectangle, since spans are clipped
            // to cr and never to the buffer's own size.
            float[][] zb = buffer.zbuffer;
            byte[][] zQueue = buffer.zQueue;
            byte depth = 0;


            // These three flags hold 1 when the edge from slot 0 to 1, from 1 to 2 or from 2 to 0
            // is a border line. Each swap of vertex slots below also swaps the matching flags, so
            // a flag keeps following its own edge.
            int line1st = 0;
            int line2st = 0;
            int line3st = 0;
            Color bc = face.BorderColor;

            // Several checks return before anything is drawn. The first is face state: inactive,
            // back-facing, clipped or null-flagged faces are skipped. The next test drops
            // triangles whose three vertices all lie beyond the same clip edge. The last drops
            // triangles whose three X values or three Y values are all equal. In that last test &&
            // binds tighter than ||, so each pair of equalities is tested together.
            if (!face.IsActive || face.IsBackFace || face.IsClipped || face.IsNULL)
                return;

            // this triangle is clipped out of the view plane, skip it!
            if ((face.tvlist[vindex_0].v.Y < min_clip_y && face.tvlist[vindex_1].v.Y < min_clip_y && face.tvlist[vindex_2].v.Y < min_clip_y)
                || (face.tvlist[vindex_0].v.Y > max_clip_y && face.tvlist[vindex_1].v.Y > max_clip_y && face.tvlist[vindex_2].v.Y > max_clip_y)
                || (face.tvlist[vindex_0].v.X < min_clip_x && face.tvlist[vindex_1].v.X < min_clip_x && face.tvlist[vindex_2].v.X < min_clip_x)
                || (face.tvlist[vindex_0].v.X > max_clip_x && face.tvlist[vindex_1].v.X > max_clip_x && face.tvlist[vindex_2].v.X > max_clip_x))
                return;

            // is this a line, triangles that have no physical relativity..drop through
            if ((face.tvlist[face.AngleA].v.X == face.tvlist[face.AngleB].v.X) && (face.tvlist[face.AngleB].v.X == face.tvlist[face.AngleC].v.X)
                || (face.tvlist[face.AngleA].v.Y == face.tvlist[face.AngleB].v.Y) && (face.tvlist[face.AngleB].v.Y == face.tvlist[face.AngleC].v.Y))
                return;

            // The lit colour of each vertex is read once here. Every sort swap below moves these
            // colours along with their vertex, so they stay matched to the right corner.
            int r_base0 = face.LitColor[0].R, g_base0 = face.LitColor[0].G, b_base0 = face.LitColor[0].B,		// base color of triangle
                    r_base1 = face.LitColor[1].R, g_base1 = face.LitColor[1].G, b_base1 = face.LitColor[1].B,		// base color of triangle
                    r_base2 = face.LitColor[2].R, g_base2 = face.LitColor[2].G, b_base2 = face.LitColor[2].B;		// base color of triangle
            // xs to vs_top track the left edge and xe to ve_top the right edge at the current row.
            // The z, u and v values here hold 1/z, u/z and v/z. Those change linearly across the
            // screen after projection, while z, u and v themselves do not.
            float xs, rs_top, gs_top, bs_top, zs_top, us_top, vs_top,	// left edge interpolants
                  xe, re_top, ge_top, be_top, ze_top, ue_top, ve_top;	// right edge interpolants
            // Per-row increments for each left and right interpolant. Adding them once per row
            // moves both edges down by exactly one scan line.
            float dx_left, dr_left, dg_left, db_left, dz_left, du_left, dv_left,	// left edge slopes
                  dx_right, dr_right, dg_right, db_right, dz_right, du_right, dv_right;	// right edge slopes
            // Per-pixel increments across the current span. They are rebuilt on every row from the
            // two edge values and the span width.
            float _dr_right, _dg_right, _db_right, _dz_right, _du_right, _dv_right;	// span slopes
            // ooz, uoz and voz hold 1/z, u/z and v/z at the current pixel. They start at the left
            // edge values and are stepped by the span slopes.
            float fxr_left, fxg_left, fxb_left, ooz, uoz, voz;	// span interpolants
            float dx, dy, time;
            int x_start, x_end, xi, yl, line_y;
            // Texture coordinates travel with their vertices through every swap. Further down they
            // are multiplied by 1/z so they can be stepped linearly.
            float tu0 = face.txrA.X, tv0 = face.txrA.Y,	// texture coordinates
                        tu1 = face.txrB.X, tv1 = face.txrB.Y,	// texture coordinates
                        tu2 = face.txrC.X, tv2 = face.txrC.Y;	// texture coordinates

            // txr and tvlist entries are paired A with A, B with B and C with C. That pairing is
            // why edge AB maps to line1st before any sorting.
            if (face.lineABisBorderLine)
                line1st = 1;
            if (face.lineBCisBorderLine)
                line2st = 1;
            if (face.lineCAisBorderLine)
                line3st = 1;



            // The tag is 20 for top or bottom faces and 10 for the rest. It is stored in zQueue
            // for every pixel this face wins.
            if (face.isTopFace || face.isBottomFace)
                depth = 20;
            else
                depth = 10;

            // check order of vertices and rearrange so that they are sorted top to bottom

            if (face.tvlist[vindex_1].v.Y < face.tvlist[vindex_0].v.Y) {
                // Three compare-and-swaps sort the slots by Y, leaving slot 0 topmost and slot 2
                // lowest. For example, Y values A=30, B=10 and C=20 give (B,A,C) after the first
                // swap and (B,C,A) after the third. The second swap does nothing, since 20 is not
                // above 10.
                gcUtil.SWAP(ref vindex_0, ref vindex_1); gcUtil.SWAP(ref tu0, ref tu1); gcUtil.SWAP(ref tv0, ref tv1);
                // Exchanging slots 0 and 1 keeps edge 0-1 the same. The old edge 0-2 becomes edge
                // 1-2 and the old edge 1-2 becomes edge 2-0, so only line2st and line3st trade.
                gcUtil.SWAP(ref line2st, ref line3st);
                gcUtil.SWAP(ref r_base0, ref r_base1); gcUtil.SWAP(ref g_base0, ref g_base1); gcUtil.SWAP(ref b_base0, ref b_base1);
            }
            if (face.tvlist[vindex_2].v.Y < face.tvlist[vindex_0].v.Y) {
                gcUtil.SWAP(ref vindex_0, ref vindex_2); gcUtil.SWAP(ref tu0, ref tu2); gcUtil.SWAP(ref tv0, ref tv2);
                // Exchanging slots 0 and 2 turns the old edge 2-1 into edge 0-1 and the old edge
                // 1-0 into edge 1-2, so line1st and line2st trade.
                gcUtil.SWAP(ref line1st, ref line2st);
                gcUtil.SWAP(ref r_base0, ref r_base2); gcUtil.SWAP(ref g_base0, ref g_base2); gcUtil.SWAP(ref b_base0, ref b_base2);
            }
            if (face.tvlist[vindex_2].v.Y < face.tvlist[vindex_1].v.Y) {
                gcUtil.SWAP(ref vindex_1, ref vindex_2); gcUtil.SWAP(ref tu1, ref tu2); gcUtil.SWAP(ref tv1, ref tv2);
                // Exchanging slots 1 and 2 turns the old edge 0-2 into edge 0-1 and the old edge
                // 1-0 into edge 2-0, so line1st and line3st trade.
                gcUtil.SWAP(ref line1st, ref line3st);
                gcUtil.SWAP(ref r_base1, ref r_base2); gcUtil.SWAP(ref g_base1, ref g_base2); gcUtil.SWAP(ref b_base1, ref b_base2);
            }

            // now test for trivial flat sided cases
            if (face.tvlist[vindex_0].v.Y == face.tvlist[vindex_1].v.Y) // FLAT TRIANGLE
            {
                // set triangle type
                triangle_type = TriangleTypeDrawing.FlatTop;

                // sort vertices left to right
                if (face.tvlist[vindex_1].v.X < face.tvlist[vindex_0].v.X) {
                    // In a flat-top triangle, slot 0 becomes the top-left and slot 1 the top-right
                    // corner, with slot 2 as the lone bottom vertex. The flatness test compares
                    // unrounded Y values, so a nearly flat top still takes the general path.
                    gcUtil.SWAP(ref vindex_0, ref vindex_1); gcUtil.SWAP(ref tu0, ref tu1); gcUtil.SWAP(ref tv0, ref tv1);
                    gcUtil.SWAP(ref line2st, ref line3st);
                    gcUtil.SWAP(ref r_base0, ref r_base1); gcUtil.SWAP(ref g_base0, ref g_base1); gcUtil.SWAP(ref b_base0, ref b_base1);
                }

            } // end if
            else if (face.tvlist[vindex_1].v.Y == face.tvlist[vindex_2].v.Y) {
                // set triangle type
                triangle_type = TriangleTypeDrawing.FlatBottom;

                // sort vertices left to right
                if (face.tvlist[vindex_2].v.X < face.tvlist[vindex_1].v.X) {
                    // In a flat-bottom triangle, slot 1 becomes the bottom-left and slot 2 the
                    // bottom-right corner, under the lone top vertex in slot 0.
                    gcUtil.SWAP(ref vindex_1, ref vindex_2); gcUtil.SWAP(ref tu1, ref tu2); gcUtil.SWAP(ref tv1, ref tv2);
                    gcUtil.SWAP(ref line1st, ref line3st);
                    gcUtil.SWAP(ref r_base1, ref r_base2); gcUtil.SWAP(ref g_base1, ref g_base2); gcUtil.SWAP(ref b_base1, ref b_base2);
                }
            } // end if
            else // must be a general triangle
            {
                // set triangle type
                triangle_type = TriangleTypeDrawing.General;

            } // end else

            // Adding 0.5 before the int cast rounds a non-negative coordinate to the nearest
            // pixel: 12.6 gives 13 and 12.4 gives 12. All slopes and row counts below work on
            // these integer positions.
            int x0 = (int)(face.tvlist[vindex_0].v.X + 0.5),
                y0 = (int)(face.tvlist[vindex_0].v.Y + 0.5),
                r0 = r_base0, g0 = g_base0, b0 = b_base0;
            // Depth is carried as 1/(Z + 0.5). For example, Z = 9.5 gives 0.1 and Z = 19.5 gives
            // 0.05, so a nearer point has the larger value. The depth test in the pixel loops
            // relies on this ordering.
            float inv_z0 = (1.0f / (face.tvlist[vindex_0].v.Z + 0.5f));

            // Premultiplying by 1/z makes u/z linear across the screen. For example, tu0 = 64 at Z
            // = 3.5 has inv_z0 = 0.25 and becomes 16.
            tu0 *= inv_z0;
            tv0 *= inv_z0;

            int x1 = (int)(face.tvlist[vindex_1].v.X + 0.5),
                y1 = (int)(face.tvlist[vindex_1].v.Y + 0.5),
                r1 = r_base1, g1 = g_base1, b1 = b_base1;
            // Same conversion for the second slot.
            float inv_z1 = (1.0f / (face.tvlist[vindex_1].v.Z + 0.5f));
            tu1 *= inv_z1;
            tv1 *= inv_z1;

            int x2 = (int)(face.tvlist[vindex_2].v.X + 0.5),
                y2 = (int)(face.tvlist[vindex_2].v.Y + 0.5),
                r2 = r_base2, g2 = g_base2, b2 = b_base2;
            // Same conversion for the third slot.
            float inv_z2 = (1.0f / (face.tvlist[vindex_2].v.Z + 0.5f));
            tu2 *= inv_z2;
            tv2 *= inv_z2;

            // Holds the last row to draw, inclusive: the bottom vertex row clamped to max_clip_y.
            int yres; // used to compute limit of for loops
            // Captured before the general-case setup can exchange slots 1 and 2. It therefore
            // keeps the row of the original middle vertex, which is where an edge has to be
            // rebuilt.
            int line_y1 = y1; // scan line where the edge changes

            //loop through triangle
            if (triangle_type != TriangleTypeDrawing.General) {
                // the following lines of code take advantage of the fact that the 
                // for each type of flat triangle, one of the loops (right or left) is fixed
                // and there for can be computed before the scan lines are rendered
                if (triangle_type == TriangleTypeDrawing.FlatTop) {
                    // In a flat-top triangle both edges run from the top row to slot 2, so they
                    // share one row count, dy = y2 - y0. For example, (10,5), (30,5) and (20,15)
                    // give dy = 10, a left x slope of 1 and a right x slope of -1. The span
                    // shrinks from 20 pixels to a single point.
                    dy = (float)(y2 - y0);

                    dx_left = (float)(x2 - x0) / dy;
                    dr_left = ((float)r2 - r0) / dy;
                    dg_left = ((float)g2 - g0) / dy;
                    db_left = ((float)b2 - b0) / dy;
                    dz_left = ((float)inv_z2 - inv_z0) / dy;
                    du_left = ((float)tu2 - tu0) / dy;
                    dv_left = ((float)tv2 - tv0) / dy;

                    // The right edge runs from the top-right corner, slot 1, down to the same
                    // bottom vertex.
                    dx_right = (float)(x2 - x1) / dy;
                    dr_right = ((float)r2 - r1) / dy;
                    dg_right = ((float)g2 - g1) / dy;
                    db_right = ((float)b2 - b1) / dy;
                    dz_right = ((float)inv_z2 - inv_z1) / dy;
                    du_right = ((float)tu2 - tu1) / dy;
                    dv_right = ((float)tv2 - tv1) / dy;

                    // When the top row is above the clip, both edges jump ahead by the number of
                    // hidden rows in one multiply instead of stepping. For example, y0 = -4,
                    // min_clip_y = 0 and dx_left = 1 put xs at x0 + 4 on row 0.
                    if (y0 < min_clip_y) {
                        dy = (float)(min_clip_y - y0);
                        xs = dx_left * dy + x0;
                        rs_top = dr_left * dy + r0;
                        gs_top = dg_left * dy + g0;
                        bs_top = db_left * dy + b0;
                        zs_top = dz_left * dy + inv_z0;
                        us_top = du_left * dy + tu0;
                        vs_top = dv_left * dy + tv0;
                        xe = dx_right * dy + x1;
                        re_top = dr_right * dy + r1;
                        ge_top = dg_right * dy + g1;
                        be_top = db_right * dy + b1;
                        ze_top = dz_right * dy + inv_z1;
                        ue_top = du_right * dy + tu1;
                        ve_top = dv_right * dy + tv1;
                        line_y = min_clip_y;
                    } // end if top is off screen
                    else {
                        // Nothing is clipped at the top, so the edges start exactly at the two top
                        // corners.
                        xs = (float)x0;
                        rs_top = (float)r0;
                        gs_top = (float)g0;
                        bs_top = (float)b0;
                        zs_top = (float)inv_z0;
                        us_top = (float)tu0;
                        vs_top = (float)tv0;
                        xe = (float)x1;
                        re_top = (float)r1;
                        ge_top = (float)g1;
                        be_top = (float)b1;
                        ze_top = (float)inv_z1;
                        ue_top = (float)tu1;
                        ve_top = (float)tv1;
                        line_y = (int)y0;
                    } // end else

                    // Rows below max_clip_y are never scanned. Because the loops use <=, the
                    // bottom vertex row itself is drawn.
                    if (y2 > max_clip_y)
                        yres = max_clip_y;
                    else
                        yres = y2;

                    // Per-span horizontal clipping is needed only if some vertex lies outside the
                    // clip's X range. Otherwise the second loop skips those checks, since span
                    // ends lie on edges between vertices that are all inside.
                    if (x0 < min_clip_x || x0 > max_clip_x ||
                      x1 < min_clip_x || x1 > max_clip_x ||
                      x2 < min_clip_x || x2 > max_clip_x) {
                        // One pass per visible row. The edge values are stepped at the end of each
                        // pass, so on every row they describe that row.
                        for (yl = line_y; yl <= yres; yl++) {
                            // compute span interpolants
                            x_start = (int)System.Math.Round(xs);
                            // Math.Round rounds midpoints to even: 2.5 gives 2 and 3.5 gives 4. A
                            // span end at exactly .5 can therefore land one pixel off the +0.5
                            // rounding used for the vertices.
                            x_end = (int)System.Math.Round(xe);
                            fxr_left = (int)System.Math.Round(rs_top);
                            fxg_left = (int)System.Math.Round(gs_top);
                            fxb_left = (int)System.Math.Round(bs_top);
                            // The perspective interpolants start at the left edge's values for
                            // this row.
                            ooz = zs_top;
                            uoz = us_top;
                            voz = vs_top;

                            // recalculate r, g, b and z slopes
                            if ((dx = x_end - x_start) > 0) {
                                // Dividing the edge-to-edge change by the span width makes the
                                // stepped value reach the right edge at x_end. For example, ooz
                                // 0.1 at x_start 10 and 0.2 at x_end 20 gives 0.01 per pixel.
                                _dr_right = (re_top - rs_top) / dx;
                                _dg_right = (ge_top - gs_top) / dx;
                                _db_right = (be_top - bs_top) / dx;
                                _dz_right = (ze_top - zs_top) / dx;
                                _du_right = (ue_top - us_top) / dx;
                                _dv_right = (ve_top - vs_top) / dx;
                            } // end if
                            else {
                                // span of a single pixel
                                _dr_right = re_top - rs_top;
                                // With dx at zero the full difference serves as the step, since
                                // only one pixel is drawn. If dx is negative, the span is empty
                                // and the pixel loop does not run.
                                _dg_right = ge_top - gs_top;
                                _db_right = be_top - bs_top;
                                _dz_right = ze_top - zs_top;
                                _du_right = ue_top - us_top;
                                _dv_right = ve_top - vs_top;

                            } // end else

                            if (x_start < min_clip_x) {
                                // Pixels left of the clip are skipped by advancing every span
                                // interpolant by their count. For example, x_start = -3 with
                                // min_clip_x = 0 adds three steps and starts drawing at column 0
                                // with the right values.
                                dx = min_clip_x - x_start;
                                fxr_left += dx * _dr_right;
                                fxg_left += dx * _dg_right;
                                fxb_left += dx * _db_right;
                                ooz += dx * _dz_right;
                                uoz += dx * _du_right;
                                voz += dx * _dv_right;
                                x_start = min_clip_x;
                            } // end if

                            // Clamping only the end is enough, because the interpolants are
                            // stepped from the left and pixels past the clip are never reached.
                            if (x_end > max_clip_x)
                                x_end = max_clip_x;

                            for (xi = x_start; xi <= x_end; xi++) {
                                // zb and zbufferValue read the same cell. The test below treats 0
                                // as an empty cell and a smaller stored 1/z as a farther surface.
                                float zbufferValue = zb[yl][xi];
                                float czDifferce = Math.Abs(ooz - zbufferValue);
                                // attempt to put polygon into buffer

                                if (zb[yl][xi] == 0 || zbufferValue < ooz) {
                                    // A pixel is written only when the cell is empty or the new
                                    // 1/z is larger, that is, nearer; on a tie the earlier pixel
                                    // stays. Dividing by 1/z recovers the perspective-correct
                                    // texel. For example, halfway between u/z 0 and 16 with 1/z
                                    // 0.5 and 0.25 gives 8 / 0.375, which truncates to texel 21
                                    // instead of the linear 32.
                                    int u = (int)(uoz / ooz);
                                    int v = (int)(voz / ooz);
                                    Color co = texture.GetPixel(u, v);
                                    scr.SetPixel(xi, yl, co);
                                    // latest value is closer to the view, place in buffer
                                    zb[yl][xi] = ooz;
                                    // The winning pixel's 1/z, depth tag and region, category and
                                    // series IDs are stored together. All buffer entries for a
                                    // pixel therefore describe the same face.
                                    zQueue[yl][xi] = depth;
                                    buffer.smartChartRegionID[yl][xi] = face.smartChartRegionID;
                                    buffer.smartChartCategoryID[yl][xi] = face.smartChartCategoryID;
                                    buffer.smartChartSeriesID[yl][xi] = face.smartChartSeriesID;

                                } // end if

                                // interpolate z,rgb
                                fxr_left += _dr_right;
                                fxg_left += _dg_right;
                                fxb_left += _db_right;
                                // Stepping happens on every pixel, whether drawn or not, so hidden
                                // pixels do not shift the texture on later ones.
                                ooz += _dz_right;
                                uoz += _du_right;
                                voz += _dv_right;
                            } // end for xi

                            // interpolate x along right and left edges, r,g,b and z
                            xs += dx_left;
                            // Both edges move down one row. In a flat-top triangle both edges end
                            // at slot 2, so no edge changes partway down.
                            rs_top += dr_left;
                            gs_top += dg_left;
                            bs_top += db_left;
                            zs_top += dz_left;
                            us_top += du_left;
                            vs_top += dv_left;
                            xe += dx_right;
                            re_top += dr_right;
                            ge_top += dg_right;
                            be_top += db_right;
                            ze_top += dz_right;
                            ue_top += du_right;
                            ve_top += dv_right;

                        } // end for yl
                    } else
                        for (yl = line_y; yl <= yres; yl++) {
                            // compute span interpolants
                            x_start = (int)System.Math.Round(xs);
                            // This loop matches the clipped loop above minus the left and right
                            // span clipping, which the vertex test above has shown is not needed.
                            x_end = (int)System.Math.Round(xe);
                            fxr_left = (int)System.Math.Round(rs_top);
                            fxg_left = (int)System.Math.Round(gs_top);
                            fxb_left = (int)System.Math.Round(bs_top);
                            ooz = zs_top;
                            uoz = us_top;
                            voz = vs_top;

                            // recalculate r, g, b and z slopes
                            if ((dx = x_end - x_start) > 0) {
                                _dr_right = (re_top - rs_top) / dx;
                                _dg_right = (ge_top - gs_top) / dx;
                                _db_right = (be_top - bs_top) / dx;
                                _dz_right = (ze_top - zs_top) / dx;
                                _du_right = (ue_top - us_top) / dx;
                                _dv_right = (ve_top - vs_top) / dx;
                            } // end if
                            else {
                                // span of a single pixel
                                _dr_right = re_top - rs_top;
                                _dg_right = ge_top - gs_top;
                                _db_right = be_top - bs_top;
                                _dz_right = ze_top - zs_top;
                                _du_right = ue_top - us_top;
                                _dv_right = ve_top - vs_top;

                            } // end else

                            // The span runs unclipped from x_start to x_end inclusive, as every
                            // vertex lies inside the horizontal clip range.
                            for (xi = x_start; xi <= x_end; xi++) {
                                float zbufferValue = zb[yl][xi];
                                float czDifferce = Math.Abs(ooz - zbufferValue);
                                ///////////////////////
                                // attempt to put polygon into buffer
                                if (zb[yl][xi] == 0 || zbufferValue < ooz) {
                                    // Texel lookup and buffer update are identical to the clipped
                                    // loop.
                                    int u = (int)(uoz / ooz);
                                    int v = (int)(voz / ooz);
                                    Color co = texture.GetPixel(u, v);
                                    scr.SetPixel(xi, yl, co);
                                    // latest value is closer to the view, place in buffer
                                    zb[yl][xi] = ooz;
                                    zQueue[yl][xi] = depth;
                                    buffer.smartChartRegionID[yl][xi] = face.smartChartRegionID;
                                    buffer.smartChartCategoryID[yl][xi] = face.smartChartCategoryID;
                                    buffer.smartChartSeriesID[yl][xi] = face.smartChartSeriesID;

                                } // end if

                                // interpolate z,rgb
                                fxr_left += _dr_right;
                                fxg_left += _dg_right;
                                fxb_left += _db_right;
                                ooz += _dz_right;
                                uoz += _du_right;
                                voz += _dv_right;
                            } // end for xi

                            // Edge stepping is the same as in the clipped loop.
                            xs += dx_left;
                            rs_top += dr_left;
                            gs_top += dg_left;
                            bs_top += db_left;
                            zs_top += dz_left;
                            us_top += du_left;
                            vs_top += dv_left;
                            xe += dx_right;
                            re_top += dr_right;
                            ge_top += dg_right;
                            be_top += db_right;
                            ze_top += dz_right;
                            ue_top += du_right;
                            ve_top += dv_right;
                        } // end for yl
                } // end if FLAT TOP TRIANGLE

                else // must be FlatBottom
                    {

                    // In a flat-bottom triangle both edges leave the top vertex and end on the
                    // same bottom row, so y1 - y0 serves as the row count for both. For example,
                    // an apex (20,5) over (10,15) and (30,15) gives x slopes of -1 on the left and
                    // 1 on the right.
                    dy = (float)(y1 - y0);
                    dx_left = (float)(x1 - x0) / dy;
                    dr_left = ((float)r1 - r0) / dy;
                    dg_left = ((float)g1 - g0) / dy;
                    db_left = ((float)b1 - b0) / dy;
                    dz_left = ((float)inv_z1 - inv_z0) / dy;
                    du_left = ((float)tu1 - tu0) / dy;
                    dv_left = ((float)tv1 - tv0) / dy;

                    // The right edge goes from the apex to the bottom-right corner in slot 2.
                    dx_right = (float)(x2 - x0) / dy;
                    dr_right = ((float)r2 - r0) / dy;
                    dg_right = ((float)g2 - g0) / dy;
                    db_right = ((float)b2 - b0) / dy;
                    dz_right = ((float)inv_z2 - inv_z0) / dy;
                    du_right = ((float)tu2 - tu0) / dy;
                    dv_right = ((float)tv2 - tv0) / dy;
                    // initial values
                    if (y0 < min_clip_y) {
                        // When the apex is above the clip, both edges skip the hidden rows from
                        // the apex in one multiply.
                        dy = min_clip_y - y0;
                        xs = dx_left * dy + x0;
                        rs_top = dr_left * dy + r0;
                        gs_top = dg_left * dy + g0;
                        bs_top = db_left * dy + b0;
                        zs_top = dz_left * dy + inv_z0;
                        us_top = du_left * dy + tu0;
                        vs_top = dv_left * dy + tv0;

                        xe = dx_right * dy + x0;
                        re_top = dr_right * dy + r0;
                        ge_top = dg_right * dy + g0;
                        be_top = db_right * dy + b0;
                        ze_top = dz_right * dy + inv_z0;
                        ue_top = du_right * dy + tu0;
                        ve_top = dv_right * dy + tv0;

                        line_y = min_clip_y;
                    } // end if top of triangle is off screen
                    else {
                        // Both edges start at the apex, so the first row is a span of one pixel.
                        xs = (float)x0;
                        rs_top = (float)r0;
                        gs_top = (float)g0;
                        bs_top = (float)b0;
                        zs_top = (float)inv_z0;
                        us_top = (float)tu0;
                        vs_top = (float)tv0;

                        xe = (float)x0;
                        re_top = (float)r0;
                        ge_top = (float)g0;
                        be_top = (float)b0;
                        ze_top = (float)inv_z0;
                        ue_top = (float)tu0;
                        ve_top = (float)tv0;

                        line_y = (int)y0;
                    } // end else

                    // test for bottom clip, always
                    if (y2 > max_clip_y)
                        yres = max_clip_y;
                    else
                        yres = y2;

                    // The same vertex test as the flat-top case picks clipped or unclipped spans.
                    if (x0 < min_clip_x || x0 > max_clip_x ||
                      x1 < min_clip_x || x1 > max_clip_x ||
                      x2 < min_clip_x || x2 > max_clip_x) {
                        for (yl = line_y; yl <= yres; yl++) {
                            // compute span interpolants
                            x_start = (int)System.Math.Round(xs);
                            // Span setup, per-pixel slopes and clipping below match the flat-top
                            // loop.
                            x_end = (int)System.Math.Round(xe);
                            fxr_left = (int)System.Math.Round(rs_top);
                            fxg_left = (int)System.Math.Round(gs_top);
                            fxb_left = (int)System.Math.Round(bs_top);
                            ooz = zs_top;
                            uoz = us_top;
                            voz = vs_top;

                            // recalculate r, g, b and z slopes
                            if ((dx = x_end - x_start) > 0) {
                                _dr_right = (re_top - rs_top) / dx;
                                _dg_right = (ge_top - gs_top) / dx;
                                _db_right = (be_top - bs_top) / dx;
                                _dz_right = (ze_top - zs_top) / dx;
                                _du_right = (ue_top - us_top) / dx;
                                _dv_right = (ve_top - vs_top) / dx;
                            } // end if
                            else {
                                // span of a single pixel
                                _dr_right = re_top - rs_top;
                                _dg_right = ge_top - gs_top;
                                _db_right = be_top - bs_top;
                                _dz_right = ze_top - zs_top;
                                _du_right = ue_top - us_top;
                                _dv_right = ve_top - vs_top;

                            } // end else

                            // Pixels left of the clip are skipped by stepping the interpolants
                            // forward, as in the flat-top case.
                            if (x_start < min_clip_x) {
                                dx = min_clip_x - x_start;
                                fxr_left += dx * _dr_right;
                                fxg_left += dx * _dg_right;
                                fxb_left += dx * _db_right;
                                ooz += dx * _dz_right;
                                uoz += dx * _du_right;
                                voz += dx * _dv_right;
                                x_start = min_clip_x;
                            } // end if

                            if (x_end > max_clip_x)
                                x_end = max_clip_x;

                            for (xi = x_start; xi <= x_end; xi++) {
                                float zbufferValue = zb[yl][xi];
                                float czDifferce = Math.Abs(ooz - zbufferValue);
                                ///////////////////////
                                // attempt to put polygon into buffer
                                if (zb[yl][xi] == 0 || zbufferValue < ooz) {
                                    // Perspective divide and depth test are the same as above:
                                    // only an empty cell or a nearer 1/z is written.
                                    int u = (int)(uoz / ooz);
                                    int v = (int)(voz / ooz);
                                    Color co = texture.GetPixel(u, v);
                                    scr.SetPixel(xi, yl, co);
                                    // latest value is closer to the view, place in buffer
                                    zb[yl][xi] = ooz;
                                    zQueue[yl][xi] = depth;
                                    buffer.smartChartRegionID[yl][xi] = face.smartChartRegionID;
                                    buffer.smartChartCategoryID[yl][xi] = face.smartChartCategoryID;
                                    buffer.smartChartSeriesID[yl][xi] = face.smartChartSeriesID;

                                } // end if

                                // interpolate z,rgb
                                fxr_left += _dr_right;
                                fxg_left += _dg_right;
                                fxb_left += _db_right;
                                ooz += _dz_right;
                                uoz += _du_right;
                                voz += _dv_right;
                            } // end for xi

                            // interpolate x along right and left edges,r,g,b and z
                            xs += dx_left;
                            // Both edges move down one row. They end together on the flat bottom
                            // row, so no edge is rebuilt.
                            rs_top += dr_left;
                            gs_top += dg_left;
                            bs_top += db_left;
                            zs_top += dz_left;
                            us_top += du_left;
                            vs_top += dv_left;
                            xe += dx_right;
                            re_top += dr_right;
                            ge_top += dg_right;
                            be_top += db_right;
                            ze_top += dz_right;
                            ue_top += du_right;
                            ve_top += dv_right;
                        } // end for yl
                    } else
                        for (yl = line_y; yl <= yres; yl++) {
                            // compute span interpolants
                            x_start = (int)System.Math.Round(xs);
                            // This is the unclipped flat-bottom loop, used when every vertex lies
                            // inside the clip's X range.
                            x_end = (int)System.Math.Round(xe);
                            fxr_left = (int)System.Math.Round(rs_top);
                            fxg_left = (int)System.Math.Round(gs_top);
                            fxb_left = (int)System.Math.Round(bs_top);
                            ooz = zs_top;
                            uoz = us_top;
                            voz = vs_top;

                            // recalculate r, g, b and z slopes
                            if ((dx = x_end - x_start) > 0) {
                                _dr_right = (re_top - rs_top) / dx;
                                _dg_right = (ge_top - gs_top) / dx;
                                _db_right = (be_top - bs_top) / dx;
                                _dz_right = (ze_top - zs_top) / dx;
                                _du_right = (ue_top - us_top) / dx;
                                _dv_right = (ve_top - vs_top) / dx;
                            } // end if
                            else {
                                // span of a single pixel
                                _dr_right = re_top - rs_top;
                                _dg_right = ge_top - gs_top;
                                _db_right = be_top - bs_top;
                                _dz_right = ze_top - zs_top;
                                _du_right = ue_top - us_top;
                                _dv_right = ve_top - vs_top;

                            } // end else

                            for (xi = x_start; xi <= x_end; xi++) {
                                float zbufferValue = zb[yl][xi];
                                float czDifferce = Math.Abs(ooz - zbufferValue);
                                ///////////////////////
                                // attempt to put polygon into buffer
                                if (zb[yl][xi] == 0 || zbufferValue < ooz) {
                                    // Texel lookup and buffer update are the same as the other
                                    // loops.
                                    int u = (int)(uoz / ooz);
                                    int v = (int)(voz / ooz);
                                    Color co = texture.GetPixel(u, v);
                                    scr.SetPixel(xi, yl, co);
                                    // latest value is closer to the view, place in buffer
                                    zb[yl][xi] = ooz;
                                    zQueue[yl][xi] = depth;
                                    buffer.smartChartRegionID[yl][xi] = face.smartChartRegionID;
                                    buffer.smartChartCategoryID[yl][xi] = face.smartChartCategoryID;
                                    buffer.smartChartSeriesID[yl][xi] = face.smartChartSeriesID;

                                } // end if

                                // interpolate z,rgb
                                fxr_left += _dr_right;
                                fxg_left += _dg_right;
                                fxb_left += _db_right;
                                ooz += _dz_right;
                                uoz += _du_right;
                                voz += _dv_right;
                            } // end for xi

                            // Edge stepping is the same as in the clipped flat-bottom loop.
                            xs += dx_left;
                            rs_top += dr_left;
                            gs_top += dg_left;
                            bs_top += db_left;
                            zs_top += dz_left;
                            us_top += du_left;
                            vs_top += dv_left;
                            xe += dx_right;
                            re_top += dr_right;
                            ge_top += dg_right;
                            be_top += db_right;
                            ze_top += dz_right;
                            ue_top += du_right;
                            ve_top += dv_right;
                        } // end for yl
                } // end else flat bottom

            } // end if
            else if (triangle_type == TriangleTypeDrawing.General) {
                // test for bottom clip, always
                if (y2 > max_clip_y)
                    yres = max_clip_y;
                else
                    yres = y2;

                // When the middle vertex is above the clip, the part of the triangle above it is
                // hidden. Only the two edges that meet at slot 2 remain: 1 to 2 and 0 to 2.
                // Because line_y1 lies above the first drawn row, the restart test never fires.
                if (y1 < min_clip_y)	// vertex 1 lies above the clip region
                {
                    // The short edge from the middle vertex to the bottom starts as the left edge;
                    // the swap below corrects the side if needed.
                    dy = (float)(y2 - y1);
                    dx_left = (float)(x2 - x1) / dy;
                    dr_left = ((float)r2 - r1) / dy;
                    dg_left = ((float)g2 - g1) / dy;
                    db_left = ((float)b2 - b1) / dy;
                    dz_left = ((float)inv_z2 - inv_z1) / dy;
                    du_left = ((float)tu2 - tu1) / dy;
                    dv_left = ((float)tv2 - tv1) / dy;

                    // The long edge from top to bottom starts as the right edge.
                    time = (float)(y2 - y0);
                    dx_right = (float)(x2 - x0) / time;
                    dr_right = ((float)r2 - r0) / time;
                    dg_right = ((float)g2 - g0) / time;
                    db_right = ((float)b2 - b0) / time;
                    dz_right = ((float)inv_z2 - inv_z0) / time;
                    du_right = ((float)tu2 - tu0) / time;
                    dv_right = ((float)tv2 - tv0) / time;

                    // clip
                    time = (float)(min_clip_y - y0);
                    // Each edge is advanced from its own start vertex to the first visible row.
                    // The long edge skips min_clip_y - y0 rows and the short edge skips min_clip_y
                    // - y1.
                    dy = (float)(min_clip_y - y1);
                    xs = dx_left * dy + x1;
                    rs_top = dr_left * dy + r1;
                    gs_top = dg_left * dy + g1;
                    bs_top = db_left * dy + b1;
                    zs_top = dz_left * dy + inv_z1;
                    us_top = du_left * dy + tu1;
                    vs_top = dv_left * dy + tv1;

                    xe = dx_right * time + x0;
                    re_top = dr_right * time + r0;
                    ge_top = dg_right * time + g0;
                    be_top = db_right * time + b0;
                    ze_top = dz_right * time + inv_z0;
                    ue_top = du_right * time + tu0;
                    ve_top = dv_right * time + tv0;

                    line_y = min_clip_y;

                    // make sure the left edge is on the left
                    if (dx_right > dx_left) {
                        // Both edges meet at the bottom vertex, so above it the edge with the
                        // larger x slope lies further left. If the right edge has the larger
                        // slope, every slope and edge value swaps, along with slots 1 and 2 and
                        // their border flags.
                        gcUtil.SWAP(ref dx_left, ref dx_right); gcUtil.SWAP(ref dr_left, ref dr_right);
                        gcUtil.SWAP(ref dg_left, ref dg_right); gcUtil.SWAP(ref db_left, ref db_right);
                        gcUtil.SWAP(ref dz_left, ref dz_right); gcUtil.SWAP(ref du_left, ref du_right);
                        gcUtil.SWAP(ref dv_left, ref dv_right); gcUtil.SWAP(ref xs, ref xe);
                        gcUtil.SWAP(ref rs_top, ref re_top); gcUtil.SWAP(ref gs_top, ref ge_top);
                        gcUtil.SWAP(ref bs_top, ref be_top); gcUtil.SWAP(ref zs_top, ref ze_top);
                        gcUtil.SWAP(ref us_top, ref ue_top); gcUtil.SWAP(ref vs_top, ref ve_top);
                        gcUtil.SWAP(ref x1, ref x2); gcUtil.SWAP(ref y1, ref y2);
                        gcUtil.SWAP(ref r1, ref r2); gcUtil.SWAP(ref g1, ref g2);
                        gcUtil.SWAP(ref b1, ref b2); gcUtil.SWAP(ref inv_z1, ref inv_z2);
                        gcUtil.SWAP(ref tu1, ref tu2); gcUtil.SWAP(ref tv1, ref tv2);
                        // After slots 1 and 2 trade, the old edge 0-2 becomes edge 0-1, so line1st
                        // and line3st trade.
                        gcUtil.SWAP(ref line1st, ref line3st);
                        // Set for consistency with the other branches. It has no effect here,
                        // because the scan starts below line_y1.
                        sr = InterpolationRestart.RHS;
                    } // end if
                } else if (y0 < min_clip_y) // vertex 0 lies above the clip region
                {
                    // The top vertex is above the clip but the middle vertex is not. The short
                    // edge, 0 to 1, starts on the left and the long edge, 0 to 2, on the right,
                    // both beginning at slot 0.
                    dy = (float)(y1 - y0);
                    dx_left = (float)(x1 - x0) / dy;
                    dr_left = ((float)r1 - r0) / dy;
                    dg_left = ((float)g1 - g0) / dy;
                    db_left = ((float)b1 - b0) / dy;
                    dz_left = ((float)inv_z1 - inv_z0) / dy;
                    du_left = ((float)tu1 - tu0) / dy;
                    dv_left = ((float)tv1 - tv0) / dy;

                    time = (float)(y2 - y0);
                    dx_right = (float)(x2 - x0) / time;
                    dr_right = ((float)r2 - r0) / time;
                    dg_right = ((float)g2 - g0) / time;
                    db_right = ((float)b2 - b0) / time;
                    dz_right = ((float)inv_z2 - inv_z0) / time;
                    du_right = ((float)tu2 - tu0) / time;
                    dv_right = ((float)tv2 - tv0) / time;

                    // clip
                    dy = (float)(min_clip_y - y0);
                    // Both edges start at slot 0, so both skip the same min_clip_y - y0 hidden
                    // rows.
                    xs = dx_left * dy + x0;
                    rs_top = dr_left * dy + r0;
                    gs_top = dg_left * dy + g0;
                    bs_top = db_left * dy + b0;
                    zs_top = dz_left * dy + inv_z0;
                    us_top = du_left * dy + tu0;
                    vs_top = dv_left * dy + tv0;

                    xe = dx_right * dy + x0;
                    re_top = dr_right * dy + r0;
                    ge_top = dg_right * dy + g0;
                    be_top = db_right * dy + b0;
                    ze_top = dz_right * dy + inv_z0;
                    ue_top = du_right * dy + tu0;
                    ve_top = dv_right * dy + tv0;

                    line_y = min_clip_y;

                    // make sure the left edge is on the left
                    if (dx_right < dx_left) {
                        // Both edges leave the top vertex, so the one with the smaller x slope
                        // lies on the left. If the short edge leans further right, the sides swap,
                        // with slots 1 and 2 and their flags exchanged.
                        gcUtil.SWAP(ref dx_left, ref dx_right); gcUtil.SWAP(ref dr_left, ref dr_right);
                        gcUtil.SWAP(ref dg_left, ref dg_right); gcUtil.SWAP(ref db_left, ref db_right);
                        gcUtil.SWAP(ref dz_left, ref dz_right); gcUtil.SWAP(ref du_left, ref du_right);
                        gcUtil.SWAP(ref dv_left, ref dv_right); gcUtil.SWAP(ref xs, ref xe);
                        gcUtil.SWAP(ref rs_top, ref re_top); gcUtil.SWAP(ref gs_top, ref ge_top);
                        gcUtil.SWAP(ref bs_top, ref be_top); gcUtil.SWAP(ref zs_top, ref ze_top);
                        gcUtil.SWAP(ref us_top, ref ue_top); gcUtil.SWAP(ref vs_top, ref ve_top);
                        gcUtil.SWAP(ref x1, ref x2); gcUtil.SWAP(ref y1, ref y2);
                        gcUtil.SWAP(ref r1, ref r2); gcUtil.SWAP(ref g1, ref g2);
                        gcUtil.SWAP(ref b1, ref b2); gcUtil.SWAP(ref inv_z1, ref inv_z2);
                        gcUtil.SWAP(ref tu1, ref tu2); gcUtil.SWAP(ref tv1, ref tv2);
                        gcUtil.SWAP(ref line1st, ref line3st);
                        // Now the short edge, which ends at the middle vertex, is on the right.
                        // That is the slope rebuilt when the scan reaches line_y1.
                        sr = InterpolationRestart.RHS;
                    } // end if
                } // end if
                else // no initial clipping needed
                {
                    // With no top clipping, both edges start at slot 0 on row y0. The short edge,
                    // 0 to 1, is placed on the left and the long edge, 0 to 2, on the right.
                    dy = (float)(y1 - y0);
                    dx_left = (float)(x1 - x0) / dy;
                    dr_left = ((float)r1 - r0) / dy;
                    dg_left = ((float)g1 - g0) / dy;
                    db_left = ((float)b1 - b0) / dy;
                    dz_left = ((float)inv_z1 - inv_z0) / dy;
                    du_left = ((float)tu1 - tu0) / dy;
                    dv_left = ((float)tv1 - tv0) / dy;

                    time = (float)(y2 - y0);
                    dx_right = (float)(x2 - x0) / time;
                    dr_right = ((float)r2 - r0) / time;
                    dg_right = ((float)g2 - g0) / time;
                    db_right = ((float)b2 - b0) / time;
                    dz_right = ((float)inv_z2 - inv_z0) / time;
                    du_right = ((float)tu2 - tu0) / time;
                    dv_right = ((float)tv2 - tv0) / time;

                    // Both edges start at the top vertex, so the first row is a single point.
                    xs = (float)x0;
                    rs_top = (float)r0;
                    gs_top = (float)g0;
                    bs_top = (float)b0;
                    zs_top = (float)inv_z0;
                    us_top = (float)tu0;
                    vs_top = (float)tv0;

                    xe = (float)x0;
                    re_top = (float)r0;
                    ge_top = (float)g0;
                    be_top = (float)b0;
                    ze_top = (float)inv_z0;
                    ue_top = (float)tu0;
                    ve_top = (float)tv0;

                    line_y = (int)y0;

                    // make sure the left edge is on the left
                    if (dx_right < dx_left) {
                        // For example, y0 = 0, y1 = 10, y2 = 20 and x0 = 50, x1 = 80, x2 = 60 give
                        // a left slope of 3 and a right slope of 0.5, so the edges swap.
                        // Afterwards slot 1 holds (60,20) and slot 2 holds (80,10). line_y1 stays
                        // 10.
                        gcUtil.SWAP(ref dx_left, ref dx_right); gcUtil.SWAP(ref dr_left, ref dr_right);
                        gcUtil.SWAP(ref dg_left, ref dg_right); gcUtil.SWAP(ref db_left, ref db_right);
                        gcUtil.SWAP(ref dz_left, ref dz_right); gcUtil.SWAP(ref du_left, ref du_right);
                        gcUtil.SWAP(ref dv_left, ref dv_right); gcUtil.SWAP(ref xs, ref xe);
                        gcUtil.SWAP(ref rs_top, ref re_top); gcUtil.SWAP(ref gs_top, ref ge_top);
                        gcUtil.SWAP(ref bs_top, ref be_top); gcUtil.SWAP(ref zs_top, ref ze_top);
                        gcUtil.SWAP(ref us_top, ref ue_top); gcUtil.SWAP(ref vs_top, ref ve_top);
                        gcUtil.SWAP(ref x1, ref x2); gcUtil.SWAP(ref y1, ref y2);
                        gcUtil.SWAP(ref r1, ref r2); gcUtil.SWAP(ref g1, ref g2);
                        gcUtil.SWAP(ref b1, ref b2); gcUtil.SWAP(ref inv_z1, ref inv_z2);
                        gcUtil.SWAP(ref tu1, ref tu2); gcUtil.SWAP(ref tv1, ref tv2);
                        gcUtil.SWAP(ref line1st, ref line3st);
                        // The middle vertex now sits in slot 2 on the right side. The restart
                        // below therefore rebuilds the right edge from slot 2 to slot 1.
                        sr = InterpolationRestart.RHS;
                    } // end if
                } // end else
                  // scan convert triangle
                ///////////////////////////////
                if (x0 < min_clip_x || x0 > max_clip_x ||
                    x1 < min_clip_x || x1 > max_clip_x ||
                    x2 < min_clip_x || x2 > max_clip_x) {
                    // General rows use the same span setup, clipping and pixel loop as the flat
                    // cases, plus an edge switch at the middle vertex row.
                    for (yl = line_y; yl <= yres; yl++) {
                        // compute span interpolants
                        x_start = (int)System.Math.Round(xs);
                        // Span ends use Math.Round, as in the flat cases.
                        x_end = (int)System.Math.Round(xe);
                        fxr_left = (int)System.Math.Round(rs_top);
                        fxg_left = (int)System.Math.Round(gs_top);
                        fxb_left = (int)System.Math.Round(bs_top);
                        ooz = zs_top;
                        uoz = us_top;
                        voz = vs_top;

                        // recalculate r, g, b and z slopes
                        if ((dx = x_end - x_start) > 0) {
                            _dr_right = (re_top - rs_top) / dx;
                            _dg_right = (ge_top - gs_top) / dx;
                            _db_right = (be_top - bs_top) / dx;
                            _dz_right = (ze_top - zs_top) / dx;
                            _du_right = (ue_top - us_top) / dx;
                            _dv_right = (ve_top - vs_top) / dx;
                        } // end if
                        else {
                            // span of a single pixel
                            _dr_right = re_top - rs_top;
                            _dg_right = ge_top - gs_top;
                            _db_right = be_top - bs_top;
                            _dz_right = ze_top - zs_top;
                            _du_right = ue_top - us_top;
                            _dv_right = ve_top - vs_top;

                        } // end else

                        // Left clipping of the span works as in the flat cases.
                        if (x_start < min_clip_x) {
                            dx = min_clip_x - x_start;
                            fxr_left += dx * _dr_right;
                            fxg_left += dx * _dg_right;
                            fxb_left += dx * _db_right;
                            ooz += dx * _dz_right;
                            uoz += dx * _du_right;
                            voz += dx * _dv_right;
                            x_start = min_clip_x;
                        } // end if

                        if (x_end > max_clip_x)
                            x_end = max_clip_x;

                        for (xi = x_start; xi <= x_end; xi++) {
                            float zbufferValue = zb[yl][xi];
                            float czDifferce = System.Math.Abs(ooz - zbufferValue);
                            ///////////////////////
                            // attempt to put polygon into buffer
                            if (zb[yl][xi] == 0 || zbufferValue < ooz) {
                                // Perspective divide and depth test are the same as in the flat
                                // loops.
                                int u = (int)(uoz / ooz);
                                int v = (int)(voz / ooz);
                                Color co = texture.GetPixel(u, v);
                                scr.SetPixel(xi, yl, co);
                                // latest value is closer to the view, place in buffer
                                zb[yl][xi] = ooz;

                                zQueue[yl][xi] = depth;
                                buffer.smartChartRegionID[yl][xi] = face.smartChartRegionID;
                                buffer.smartChartCategoryID[yl][xi] = face.smartChartCategoryID;
                                buffer.smartChartSeriesID[yl][xi] = face.smartChartSeriesID;


                            } // end if

                            // interpolate z,rgb
                            fxr_left += _dr_right;
                            fxg_left += _dg_right;
                            fxb_left += _db_right;
                            ooz += _dz_right;
                            uoz += _du_right;
                            voz += _dv_right;
                        } // end for xi

                        // interpolate x along right and left edges
                        xs += dx_left;
                        // Edges are stepped before the switch test. On the row of the middle
                        // vertex this produces values for the next row that are then overwritten.
                        rs_top += dr_left;
                        gs_top += dg_left;
                        bs_top += db_left;
                        zs_top += dz_left;
                        us_top += du_left;
                        vs_top += dv_left;
                        xe += dx_right;
                        re_top += dr_right;
                        ge_top += dg_right;
                        be_top += db_right;
                        ze_top += dz_right;
                        ue_top += du_right;
                        ve_top += dv_right;

                        // Once the row of the original middle vertex has been drawn, the short
                        // edge that ended there is replaced by the edge from the middle vertex to
                        // the bottom. For example, (50,0), (20,10) and (60,20) switch the left
                        // slope from -3 to 4 after row 10.
                        if (yl == line_y1) {
                            // test for new edge needed, on the left or on the right side
                            if (sr == InterpolationRestart.LHS) {
                                // hit vertex 1, recalc the left slope from vertex 1 to 2 and reset
                                // z, texture and rgb from vertex 1
                                dy = (float)(y2 - y1);
                                // The middle vertex is on the left, so the new left edge runs from
                                // slot 1 to slot 2.
                                dx_left = (float)(x2 - x1) / dy;
                                dr_left = ((float)r2 - r1) / dy;
                                dg_left = ((float)g2 - g1) / dy;
                                db_left = ((float)b2 - b1) / dy;
                                dz_left = ((float)inv_z2 - inv_z1) / dy;
                                du_left = ((float)tu2 - tu1) / dy;
                                dv_left = ((float)tv2 - tv1) / dy;

                                // The values restart from the exact vertex instead of the stepped
                                // sum, so any drift gathered along the short edge is dropped. The
                                // one-row step after this is needed because row y1 is already
                                // drawn.
                                xs = x1;
                                rs_top = r1;
                                gs_top = g1;
                                bs_top = b1;
                                zs_top = inv_z1;
                                us_top = tu1;
                                vs_top = tv1;

                                // interpolate down new edge, by 1 pixel
                                xs += dx_left;
                                rs_top += dr_left;
                                gs_top += dg_left;
                                bs_top += db_left;
                                zs_top += dz_left;
                                us_top += du_left;
                                vs_top += dv_left;
                            } // end if
                            else {
                                // hit the middle vertex on the right, recalc the right slope
                                // and reset z, texture and rgb from that vertex
                                time = (float)(y1 - y2);
                                // After the side swap, slot 2 holds the middle vertex and slot 1
                                // the bottom, so y1 - y2 is the positive row count. For example,
                                // (60,20) and (80,10) give a right slope of -2: xe restarts at 80
                                // and is 78 on the next row.
                                dx_right = (float)(x1 - x2) / time;
                                dr_right = ((float)r1 - r2) / time;
                                dg_right = ((float)g1 - g2) / time;
                                db_right = ((float)b1 - b2) / time;
                                dz_right = ((float)inv_z1 - inv_z2) / time;
                                du_right = ((float)tu1 - tu2) / time;
                                dv_right = ((float)tv1 - tv2) / time;

                                // The right edge restarts at the middle vertex's exact values. It
                                // then steps one row, because that row has already been drawn.
                                xe = x2;
                                re_top = r2;
                                ge_top = g2;
                                be_top = b2;
                                ze_top = inv_z2;
                                ue_top = tu2;
                                ve_top = tv2;

                                // interpolate down new edge, by 1 pixel
                                xe += dx_right;
                                re_top += dr_right;
                                ge_top += dg_right;
                                be_top += db_right;
                                ze_top += dz_right;
                                ue_top += du_right;
                                ve_top += dv_right;
                            } // end else
                        } // end if handle new edge
                    } // end for yl
                } else
                    for (yl = line_y; yl <= yres; yl++) {
                        // compute span interpolants
                        x_start = (int)System.Math.Round(xs);
                        // This general loop has no horizontal clipping. It is used when every
                        // vertex lies inside the clip's X range.
                        x_end = (int)System.Math.Round(xe);
                        fxr_left = (int)System.Math.Round(rs_top);
                        fxg_left = (int)System.Math.Round(gs_top);
                        fxb_left = (int)System.Math.Round(bs_top);
                        ooz = zs_top;
                        uoz = us_top;
                        voz = vs_top;

                        // recalculate r, g, b and z slopes
                        if ((dx = x_end - x_start) > 0) {
                            _dr_right = (re_top - rs_top) / dx;
                            _dg_right = (ge_top - gs_top) / dx;
                            _db_right = (be_top - bs_top) / dx;
                            _dz_right = (ze_top - zs_top) / dx;
                            _du_right = (ue_top - us_top) / dx;
                            _dv_right = (ve_top - vs_top) / dx;
                        } // end if
                        else {
                            // span of a single pixel
                            _dr_right = re_top - rs_top;
                            _dg_right = ge_top - gs_top;
                            _db_right = be_top - bs_top;
                            _dz_right = ze_top - zs_top;
                            _du_right = ue_top - us_top;
                            _dv_right = ve_top - vs_top;

                        } // end else

                        for (xi = x_start; xi <= x_end; xi++) {
                            float zbufferValue = zb[yl][xi];
                            float czDifferce = System.Math.Abs(ooz - zbufferValue);
                            ///////////////////////
                            // attempt to put polygon into buffer
                            if (zb[yl][xi] == 0 || zbufferValue < ooz) {
                                // Texel lookup and buffer update are the same as in the clipped
                                // general loop.
                                int u = (int)(uoz / ooz);
                                int v = (int)(voz / ooz);
                                Color co = texture.GetPixel(u, v);
                                scr.SetPixel(xi, yl, co);
                                // latest value is closer to the view, place in buffer
                                zb[yl][xi] = ooz;
                                zQueue[yl][xi] = depth;
                                buffer.smartChartRegionID[yl][xi] = face.smartChartRegionID;
                                buffer.smartChartCategoryID[yl][xi] = face.smartChartCategoryID;
                                buffer.smartChartSeriesID[yl][xi] = face.smartChartSeriesID;


                            } // end if

                            // interpolate z,rgb
                            fxr_left += _dr_right;
                            fxg_left += _dg_right;
                            fxb_left += _db_right;
                            ooz += _dz_right;
                            uoz += _du_right;
                            voz += _dv_right;
                        } // end for xi

                        // interpolate x along right and left edges
                        xs += dx_left;
                        // Edges step one row before the middle-vertex test, just as in the clipped
                        // loop.
                        rs_top += dr_left;
                        gs_top += dg_left;
                        bs_top += db_left;
                        zs_top += dz_left;
                        us_top += du_left;
                        vs_top += dv_left;
                        xe += dx_right;
                        re_top += dr_right;
                        ge_top += dg_right;
                        be_top += db_right;
                        ze_top += dz_right;
                        ue_top += du_right;
                        ve_top += dv_right;

                        // The edge switch at line_y1 repeats the clipped loop's logic: a left
                        // restart from slot 1, or a right restart from slot 2 after a swap.
                        if (yl == line_y1) {
                            // test for new edge needed, on the left or on the right side
                            if (sr == InterpolationRestart.LHS) {
                                // hit vertex 1, recalc the left slope from vertex 1 to 2 and reset
                                // z, texture and rgb from vertex 1
                                dy = (float)(y2 - y1);
                                // The new left edge runs from the middle vertex to the bottom
                                // vertex.
                                dx_left = (float)(x2 - x1) / dy;
                                dr_left = ((float)r2 - r1) / dy;
                                dg_left = ((float)g2 - g1) / dy;
                                db_left = ((float)b2 - b1) / dy;
                                dz_left = ((float)inv_z2 - inv_z1) / dy;
                                du_left = ((float)tu2 - tu1) / dy;
                                dv_left = ((float)tv2 - tv1) / dy;

                                xs = x1;
                                rs_top = r1;
                                gs_top = g1;
                                bs_top = b1;
                                zs_top = inv_z1;
                                us_top = tu1;
                                vs_top = tv1;

                                // interpolate down new edge, by 1 pixel
                                xs += dx_left;
                                rs_top += dr_left;
                                gs_top += dg_left;
                                bs_top += db_left;
                                zs_top += dz_left;
                                us_top += du_left;
                                vs_top += dv_left;
                            } // end if
                            else {
                                // hit the middle vertex on the right, recalc the right slope
                                // and reset z, texture and rgb from that vertex
                                time = (float)(y1 - y2);
                                // The new right edge runs from the middle vertex, now in slot 2,
                                // down to the bottom vertex in slot 1.
                                dx_right = (float)(x1 - x2) / time;
                                dr_right = ((float)r1 - r2) / time;
                                dg_right = ((float)g1 - g2) / time;
                                db_right = ((float)b1 - b2) / time;
                                dz_right = ((float)inv_z1 - inv_z2) / time;
                                du_right = ((float)tu1 - tu2) / time;
                                dv_right = ((float)tv1 - tv2) / time;

                                xe = x2;
                                re_top = r2;
                                ge_top = g2;
                                be_top = b2;
                                ze_top = inv_z2;
                                ue_top = tu2;
                                ve_top = tv2;

                                // interpolate down new edge, by 1 pixel
                                xe += dx_right;
                                re_top += dr_right;
                                ge_top += dg_right;
                                be_top += db_right;
                                ze_top += dz_right;
                                ue_top += du_right;
                                ve_top += dv_right;
                            } // end else
                        } // end if handle new edge
                    } // end for yl
                ///////////////////////////////////

            } // end else general

            /////////////
            // draw the border lines
            if (borderIsVisible) {
                // Borders are drawn after the fill, using the rounded slot positions and their
                // 1/z. The slots may have been reordered, but each flag moved with its edge, so
                // each call draws an edge the face marked as a border.
                if (line1st == 1)
                    Draw_Clip_Line((int)x0, (int)y0, inv_z0, (int)x1, (int)y1, inv_z1, bc, scr, buffer, cr);
                if (line2st == 1)
                    Draw_Clip_Line((int)x1, (int)y1, inv_z1, (int)x2, (int)y2, inv_z2, bc, scr, buffer, cr);
                if (line3st == 1)
                    Draw_Clip_Line((int)x2, (int)y2, inv_z2, (int)x0, (int)y0, inv_z0, bc, scr, buffer, cr);
            }





        }//end method

    }//end class
}//end namespace
