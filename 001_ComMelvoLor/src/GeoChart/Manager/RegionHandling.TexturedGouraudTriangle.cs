/*
 * Fills one textured, Gouraud-shaded triangle into a Bitmap, scanline by scanline, and records
 * depth and chart IDs per pixel in a gbZbuffer. The face is rejected early if inactive,
 * back-facing, clipped, null, wholly outside the clip rectangle or degenerate. Its vertices are
 * then sorted by Y, and texture coordinates, lit colours and border flags are swapped along with
 * them. Left and right edges interpolate X, colour, 1/z and texture U/V down the rows; each span
 * interpolates them across. A pixel is written only if it passes the inverse-depth test. Marked
 * border edges are drawn afterwards with Draw_Clip_Line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.MelvoLor.GeoChart.Manager
{
    /// <summary>
    /// Provides resources for drawing solid rotating 3D objects (geobodies) on the screen.
    /// Drawing is accomplished using the painter's algorithm - drawing furthest objects first.
    ///
    /// Note: Z-buffering is required to do smart chart highlighting - as it gives us a packet of meta-data
    /// about the screen, including "what region was drawn at this x,y position?".
    /// We conduct an inverse Z-buffer to give more memory space to the Z values farther away from the camera.
    /// </summary>
    public sealed partial class RegionHandling
    {
        #region Draw Textured Triangle INVZBUFFER INVZQUEUE
        /// <summary>
        /// Draw Textured Triangle INVZBUFFER INVZQUEUE
        /// </summary>
        internal static void Draw_Textured_Gouraud_TriangleINVZBUFFER
            (gbPoly4D face,
            Bitmap scr,
            gbZbuffer buffer,
            bool borderIsVisible,
            ClippingRectangle cr)
        {
            // Clip bounds are inclusive: the row loops run up to and including max_clip_y, and
            // spans are clamped to max_clip_x. The bitmap and every buffer array must therefore
            // accept those indices.
            int min_clip_x = cr.min_clip_x;
            int max_clip_x = cr.max_clip_x;
            int min_clip_y = cr.min_clip_y;
            int max_clip_y = cr.max_clip_y;
            // Vertex indices into face.tvlist are copied into int locals, so the Y sort below
            // reorders only these locals and leaves the face untouched.
            int AngleA = face.AngleA;
            int AngleB = face.AngleB;
            int AngleC = face.AngleC;
            // Set after sorting to FlatTop, FlatBottom or General; it picks which setup and
            // scanline loops run.
            TriangleTypeDrawing triangle_type = TriangleTypeDrawing.None;
            // Only General triangles use this. LHS means the left edge ends at the middle vertex
            // and is replaced there; a slope swap during setup sets RHS, so the right edge is
            // replaced instead.
            InterpolationRestart interpolation_restart_type = InterpolationRestart.LHS;
            // xold and xnew hold the rounded left and right ends of the current span; they are
            // floats only because they are mixed with float slopes.
            float xnew = 0.0f;
            float xold = 0.0f;
            // y and dy are reused as row counts (edge heights or clip offsets) that divide the
            // edge deltas, so every slope is a float.
            float y = 0.0f;
            float dy = 0.0f;
            // xleft and xright are the fractional X positions of the two active edges on the
            // current scanline; the matching slopes are their change per row.
            float xleft = 0.0f;
            float xleft_slope = 0.0f;
            float xright = 0.0f;
            float xright_slope = 0.0f;
            int scanline = 0;
            int yend = 0;
            int xstart = 0;
            float dx = 0.0f;
            // Colour of the left edge on the current row; it starts at a vertex colour and the
            // Rslope/Gslope/Bslope values are added once per scanline.
            float RGBLeft_R = 0.0f;
            float RGBLeft_G = 0.0f;
            float RGBLeft_B = 0.0f;
            float RGBLeft_Rslope = 0.0f;
            float RGBLeft_Gslope = 0.0f;
            float RGBLeft_Bslope = 0.0f;
            // Colour of the right edge, stepped the same way as the left edge colour.
            float RGBRight_R = 0.0f;
            float RGBRight_G = 0.0f;
            float RGBRight_B = 0.0f;
            float RGBRight_Rslope = 0.0f;
            float RGBRight_Gslope = 0.0f;
            float RGBRight_Bslope = 0.0f;
            // Colour of the current pixel inside a span; it starts from the rounded left edge
            // colour and moves by the RGB_Dslope values per pixel.
            float Current_R = 0.0f;
            float Current_G = 0.0f;
            float Current_B = 0.0f;
            // Colour change per pixel across the current span, recomputed on every scanline from
            // the two edge colours.
            float RGB_Dslope_Rx = 0f;
            float RGB_Dslope_Gx = 0f;
            float RGB_Dslope_Bx = 0f;
            // z is the interpolated inverse depth of the current pixel. The izz values are inverse
            // depths on the left and right edges, and izxleft_slope is their change per pixel
            // across a span.
            float z = 0f;
            float izxleft_slope = 0f;
            float izzleft = 0f;
            float izzleft_slope = 0f;
            float izzright = 0f;
            float izzright_slope = 0f;
            // Per-pixel change of texture U (ixxleft_slope) and V (ixxleft_slopeR) across the
            // current span.
            float ixxleft_slope = 0;
            float ixxleft_slopeR = 0;
            // Texture coordinates of the current pixel and of both edges; the edge values are
            // stepped per row and the current values per pixel, like the colours.
            float Current_U_Texture = 0f;
            float Current_V_Texture = 0f;
            float Left_U_Texture = 0f;
            float Left_V_Texture = 0f;
            float Right_U_Texture = 0f;
            float Right_V_Texture = 0f;
            float Left_U_TextureSlope = 0f;
            float Left_V_TextureSlope = 0f;
            float Right_U_TextureSlope = 0f;
            float Right_V_TextureSlope = 0f;

            // yleft is the first scanline drawn (the top vertex row or min_clip_y). yright is the
            // middle vertex row, where General triangles swap one edge.
            int yleft = 0;
            int yright = 0;
            // Rounded screen position, inverse depth and lit colour of the sorted vertices; 1 is
            // the top vertex, and 3 is the bottom until a General slope swap exchanges 2 and 3.
            int x1 = 0;
            int y1 = 0;
            float InterpolatedZ1 = 0;
            int R1 = 0;
            int G1 = 0;
            int B1 = 0;

            int x2 = 0;
            int y2 = 0;
            float InterpolatedZ2 = 0;
            int R2 = 0;
            int G2 = 0;
            int B2 = 0;

            int x3 = 0;
            int y3 = 0;
            float InterpolatedZ3 = 0;
            int R3 = 0;
            int G3 = 0;
            int B3 = 0;

            // Integer texel coordinates for each vertex, truncated from the face's float texture
            // coordinates and sorted with the vertices.
            int tu1 = 0;
            int tv1 = 0;
            int tu2 = 0;
            int tv2 = 0;
            int tu3 = 0;
            int tv3 = 0;

            // Texel channels after they are scaled by the interpolated light colour.
            int adjustedRed = 0;
            int adjustedGreen = 0;
            int adjustedBlue = 0;

            // dy_texture holds two different things: first the number of rows skipped by top
            // clipping, then the truncated V coordinate in the pixel loops.
            int dx_texture;
            int dy_texture;
            Color Texel = Color.White;
            // Source texture for every texel lookup; GetPixel is called once per pixel that passes
            // the depth test.
            Bitmap texture = face.texture;

            // We no longer confirm that the z-buffer and texture are the same dimension
            int textureWidth = texture.Width;
            // These size values are read here but are not used by any of the bounds logic below.
            int textureHeight = texture.Height;
            int bufferWidth = buffer.width;
            int bufferHeight = buffer.height;

            // Jagged arrays indexed [scanline][x]; bufferZ holds inverse depth, where 0.0f marks a
            // cell nothing has been drawn to yet.
            float[][] bufferZ = buffer.zbuffer;
            byte[][] bufferQ = buffer.zQueue;

            // Byte written into zQueue for every pixel this face wins; its value depends on
            // whether the face is marked top/bottom.
            byte currentQueueValue = 0;

            // Border flags for edges AB, BC and CA as 0 or 1. They are swapped whenever vertices
            // are relabelled, so each flag stays with the same physical edge.
            int useABborderLine = 0;
            int useBCborderLine = 0;
            int useCAborderLine = 0;
            // Colour passed to Draw_Clip_Line for the border edges at the end.
            Color boarderColor = face.BorderColor;

            // Inactive, back-facing, clipped or null faces produce no pixels, buffer writes or
            // border lines.
            if (face.IsActive == false) return;

            if (face.IsBackFace == true) return;

            if (face.IsClipped == true) return;

            if (face.IsNULL == true) return;

            // Trivial rejection: && binds tighter than ||, so the face is skipped only when all
            // three unrounded vertices lie beyond the same clip edge. Triangles that straddle an
            // edge fall through to per-row and per-span clipping.
            if (face.tvlist[AngleA].v.Y < min_clip_y
                && face.tvlist[AngleB].v.Y < min_clip_y
                && face.tvlist[AngleC].v.Y < min_clip_y
                || face.tvlist[AngleA].v.Y > max_clip_y
                && face.tvlist[AngleB].v.Y > max_clip_y
                && face.tvlist[AngleC].v.Y > max_clip_y
                || face.tvlist[AngleA].v.X < min_clip_x
                && face.tvlist[AngleB].v.X < min_clip_x
                && face.tvlist[AngleC].v.X < min_clip_x
                || face.tvlist[AngleA].v.X > max_clip_x
                && face.tvlist[AngleB].v.X > max_clip_x
                && face.tvlist[AngleC].v.X > max_clip_x)
            {
                return;
            }


            // All three X equal or all three Y equal means a zero-area triangle. The comparison
            // uses the raw float coordinates, before rounding.
            if ((face.tvlist[face.AngleA].v.X == face.tvlist[face.AngleB].v.X
                && face.tvlist[face.AngleB].v.X == face.tvlist[face.AngleC].v.X)
                || (face.tvlist[face.AngleA].v.Y == face.tvlist[face.AngleB].v.Y
                && face.tvlist[face.AngleB].v.Y == face.tvlist[face.AngleC].v.Y))
            {
                return;
            }




            // Gouraud is active
            int p1_red = face.LitColor[0].R;
            // LitColor[0], [1] and [2] are the per-vertex lit colours for A, B and C. Splitting
            // them into separate ints lets each channel be swapped with its vertex during sorting.
            int p1_green = face.LitColor[0].G;
            int p1_blue = face.LitColor[0].B;

            int p2_red = face.LitColor[1].R;
            int p2_green = face.LitColor[1].G;
            int p2_blue = face.LitColor[1].B;

            int p3_red = face.LitColor[2].R;
            int p3_green = face.LitColor[2].G;
            int p3_blue = face.LitColor[2].B;


            // Save the texture U and V indexes
            tu1 = (int)face.txrA.X;
            // Texture coordinates are truncated toward zero here, so a U of 63.9 becomes texel
            // column 63.
            tv1 = (int)face.txrA.Y;

            tu2 = (int)face.txrB.X;
            tv2 = (int)face.txrB.Y;

            tu3 = (int)face.txrC.X;
            tv3 = (int)face.txrC.Y;



            // Copy the face's border edge markings into the swappable flags.
            if (face.lineABisBorderLine == true)
            {
                useABborderLine = 1;
            }

            if (face.lineBCisBorderLine == true)
            {
                useBCborderLine = 1;
            }

            if (face.lineCAisBorderLine == true)
            {
                useCAborderLine = 1;
            }



            // Top and bottom faces store 20 in the queue buffer and all other faces store 10.
            if (face.isTopFace == true || face.isBottomFace == true)
            {
                currentQueueValue = 20;
            }
            else
            {
                currentQueueValue = 10;
            }

            // First of three compare-and-swap steps that sort vertices by ascending screen Y. For
            // Y values A=30, B=10, C=20: step one gives 10,30,20; step two leaves it; step three
            // gives 10,20,30.
            if (face.tvlist[AngleB].v.Y < face.tvlist[AngleA].v.Y)
            {
                gcUtil.SWAP(ref AngleA, ref AngleB);
                gcUtil.SWAP(ref tu1, ref tu2);
                gcUtil.SWAP(ref tv1, ref tv2);

                // After A and B trade places, the old edge BC joins the new A and C, so the BC and
                // CA flags trade places and AB stays.
                gcUtil.SWAP(ref useBCborderLine, ref useCAborderLine);

                gcUtil.SWAP(ref p1_red, ref p2_red);
                gcUtil.SWAP(ref p1_green, ref p2_green);
                gcUtil.SWAP(ref p1_blue, ref p2_blue);
            }

            // Second sort step: bring the smallest Y into slot A.
            if (face.tvlist[AngleC].v.Y < face.tvlist[AngleA].v.Y)
            {
                gcUtil.SWAP(ref AngleA, ref AngleC);
                gcUtil.SWAP(ref tu1, ref tu3);
                gcUtil.SWAP(ref tv1, ref tv3);

                // After A and C trade places, the old edge AB joins the new C and B, so the AB and
                // BC flags trade places and CA stays.
                gcUtil.SWAP(ref useABborderLine, ref useBCborderLine);

                gcUtil.SWAP(ref p1_red, ref p3_red);
                gcUtil.SWAP(ref p1_green, ref p3_green);
                gcUtil.SWAP(ref p1_blue, ref p3_blue);
            }

            // Last sort step: order the middle and bottom vertices so that B's Y is no greater
            // than C's.
            if (face.tvlist[AngleC].v.Y < face.tvlist[AngleB].v.Y)
            {
                gcUtil.SWAP(ref AngleB, ref AngleC);
                gcUtil.SWAP(ref tu2, ref tu3);
                gcUtil.SWAP(ref tv2, ref tv3);

                // After B and C trade places, the old edge AB joins A and the new C, so the AB and
                // CA flags trade places and BC stays.
                gcUtil.SWAP(ref useABborderLine, ref useCAborderLine);

                gcUtil.SWAP(ref p2_red, ref p3_red);
                gcUtil.SWAP(ref p2_green, ref p3_green);
                gcUtil.SWAP(ref p2_blue, ref p3_blue);
            }

            // Flat top: A and B share the top row. They are reordered so A is the left vertex,
            // which lets the setup use A→C as the left edge and B→C as the right edge.
            if (face.tvlist[AngleA].v.Y == face.tvlist[AngleB].v.Y)
            {
                triangle_type = TriangleTypeDrawing.FlatTop;
                if (face.tvlist[AngleB].v.X < face.tvlist[AngleA].v.X)
                {
                    gcUtil.SWAP(ref AngleA, ref AngleB);
                    gcUtil.SWAP(ref tu1, ref tu2);
                    gcUtil.SWAP(ref tv1, ref tv2);

                    // Same relabelling as the first sort step: exchanging A and B swaps the BC and
                    // CA flags.
                    gcUtil.SWAP(ref useBCborderLine, ref useCAborderLine);
                    gcUtil.SWAP(ref p1_red, ref p2_red);
                    gcUtil.SWAP(ref p1_green, ref p2_green);
                    gcUtil.SWAP(ref p1_blue, ref p2_blue);
                }
            }
            else if (face.tvlist[AngleB].v.Y == face.tvlist[AngleC].v.Y)
            {
                // Flat bottom: B and C share the bottom row. B is made the left one, so the edges
                // are A→B on the left and A→C on the right.
                triangle_type = TriangleTypeDrawing.FlatBottom;
                if (face.tvlist[AngleC].v.X < face.tvlist[AngleB].v.X)
                {
                    gcUtil.SWAP(ref AngleB, ref AngleC);
                    gcUtil.SWAP(ref tu2, ref tu3);
                    gcUtil.SWAP(ref tv2, ref tv3);

                    // Exchanging B and C swaps the AB and CA flags, as in the third sort step.
                    gcUtil.SWAP(ref useABborderLine, ref useCAborderLine);
                    gcUtil.SWAP(ref p2_red, ref p3_red);
                    gcUtil.SWAP(ref p2_green, ref p3_green);
                    gcUtil.SWAP(ref p2_blue, ref p3_blue);
                }
            }
            else
            {
                // No two vertices share a row. One edge changes at the middle vertex row, which is
                // handled inside the General loops.
                triangle_type = TriangleTypeDrawing.General;
            }

            // Adding 0.5 before the int cast rounds positive coordinates to the nearest pixel
            // (12.6 gives 13). Negative values still truncate toward zero (-2.7 gives -2).
            x1 = (int)(face.tvlist[AngleA].v.X + 0.5);
            y1 = (int)(face.tvlist[AngleA].v.Y + 0.5);
            // Inverse depth: Z = 1.5 gives 0.5 and Z = 9.5 gives 0.1, so nearer points get larger
            // values. 1/z is what gets interpolated linearly across the screen and compared in the
            // buffer.
            InterpolatedZ1 = 1 / (face.tvlist[AngleA].v.Z + 0.5f);
            R1 = p1_red;
            G1 = p1_green;
            B1 = p1_blue;


            x2 = (int)(face.tvlist[AngleB].v.X + 0.5);
            y2 = (int)(face.tvlist[AngleB].v.Y + 0.5);
            InterpolatedZ2 = 1 / (face.tvlist[AngleB].v.Z + 0.5f);
            R2 = p2_red;
            G2 = p2_green;
            B2 = p2_blue;


            x3 = (int)(face.tvlist[AngleC].v.X + 0.5);
            y3 = (int)(face.tvlist[AngleC].v.Y + 0.5);
            InterpolatedZ3 = 1 / (face.tvlist[AngleC].v.Z + 0.5f);
            R3 = p3_red;
            G3 = p3_green;
            B3 = p3_blue;


            // Capture the middle vertex row before any General slope swap exchanges y2 and y3. The
            // restart test in the General loops therefore always refers to the original middle
            // vertex.
            yright = y2;
            if (triangle_type != TriangleTypeDrawing.General)
            {

                if (triangle_type == TriangleTypeDrawing.FlatTop)
                {
                    // Height of the flat-top triangle, from the shared top row to the bottom
                    // vertex.
                    y = (int)y3 - (int)y1;

                    // Per-row increments along the left edge A→C. Because y is float, these are
                    // float divisions: x1 = 10, x3 = 30, y = 20 gives 1.0 pixel per row.
                    xleft_slope = ((int)x3 - (int)x1) / y;
                    RGBLeft_Rslope = ((float)R3 - (float)R1) / y;
                    RGBLeft_Gslope = ((float)G3 - (float)G1) / y;
                    RGBLeft_Bslope = ((float)B3 - (float)B1) / y;
                    izzleft_slope = (InterpolatedZ3 - InterpolatedZ1) / y;
                    Left_U_TextureSlope = ((int)tu3 - (int)tu1) / y;
                    Left_V_TextureSlope = ((int)tv3 - (int)tv1) / y;

                    // Per-row increments along the right edge B→C, which ends at the same bottom
                    // vertex as the left edge.
                    xright_slope = ((int)x3 - (int)x2) / y;
                    RGBRight_Rslope = ((float)R3 - (float)R2) / y;
                    RGBRight_Gslope = ((float)G3 - (float)G2) / y;
                    RGBRight_Bslope = ((float)B3 - (float)B2) / y;
                    izzright_slope = (InterpolatedZ3 - InterpolatedZ2) / y;
                    Right_U_TextureSlope = ((int)tu3 - (int)tu2) / y;
                    Right_V_TextureSlope = ((int)tv3 - (int)tv2) / y;



                    // The top row is above the clip rectangle, so both edges jump forward by the
                    // number of hidden rows. With y1 = -5 and min_clip_y = 0, the jump is 5 rows,
                    // and with the slope above xleft = 10 + 5·1 = 15.
                    if (y1 < min_clip_y)
                    {
                        dy_texture = (min_clip_y - y1);
                        xleft = xleft_slope * dy_texture + x1;
                        RGBLeft_R = RGBLeft_Rslope * dy_texture + p1_red;
                        RGBLeft_G = RGBLeft_Gslope * dy_texture + p1_green;
                        RGBLeft_B = RGBLeft_Bslope * dy_texture + p1_blue;
                        izzleft = izzleft_slope * dy_texture + InterpolatedZ1;
                        Left_U_Texture = Left_U_TextureSlope * dy_texture + tu1;
                        Left_V_Texture = Left_V_TextureSlope * dy_texture + tv1;

                        xright = xright_slope * dy_texture + x2;
                        RGBRight_R = RGBRight_Rslope * dy_texture + R2;
                        RGBRight_G = RGBRight_Gslope * dy_texture + G2;
                        RGBRight_B = RGBRight_Bslope * dy_texture + B2;
                        izzright = izzright_slope * dy_texture + InterpolatedZ2;
                        Right_U_Texture = Right_U_TextureSlope * dy_texture + tu2;
                        Right_V_Texture = Right_V_TextureSlope * dy_texture + tv2;
                        // Drawing starts at the first visible row.
                        yleft = min_clip_y;
                    }
                    else
                    {
                        // Top row is visible, so each edge starts exactly at its own top vertex: A
                        // on the left, B on the right.
                        xleft = x1;
                        RGBLeft_R = p1_red;
                        RGBLeft_G = p1_green;
                        RGBLeft_B = p1_blue;
                        izzleft = InterpolatedZ1;
                        Left_U_Texture = tu1;
                        Left_V_Texture = tv1;

                        xright = x2;
                        RGBRight_R = R2;
                        RGBRight_G = G2;
                        RGBRight_B = B2;
                        izzright = InterpolatedZ2;
                        Right_U_Texture = tu2;
                        Right_V_Texture = tv2;
                        yleft = y1;
                    }
                }
                else
                {//Triangle Flattop Bottom

                    // Height of the flat-bottom triangle, from apex A down to the shared row of B
                    // and C.
                    y = ((int)y2 - (int)y1);

                    // Left edge A→B. U and V divide by an explicit float, which matches the other
                    // slopes because y is already float.
                    xleft_slope = ((int)x2 - (int)x1) / y;
                    RGBLeft_Rslope = ((float)R2 - (float)R1) / y;
                    RGBLeft_Gslope = ((float)G2 - (float)G1) / y;
                    RGBLeft_Bslope = ((float)B2 - (float)B1) / y;
                    izzleft_slope = (InterpolatedZ2 - InterpolatedZ1) / y;
                    Left_U_TextureSlope = ((int)tu2 - (int)tu1) / (float)y;
                    Left_V_TextureSlope = ((int)tv2 - (int)tv1) / (float)y;

                    // Right edge A→C. Both edges leave the same apex and spread apart because B
                    // was ordered left of C.
                    xright_slope = ((int)x3 - (int)x1) / y;
                    RGBRight_Rslope = ((float)R3 - (float)R1) / y;
                    RGBRight_Gslope = ((float)G3 - (float)G1) / y;
                    RGBRight_Bslope = ((float)B3 - (float)B1) / y;
                    izzright_slope = (InterpolatedZ3 - InterpolatedZ1) / y;
                    Right_U_TextureSlope = ((int)tu3 - (int)tu1) / y;
                    Right_V_TextureSlope = ((int)tv3 - (int)tv1) / y;


                    // Skip the rows above min_clip_y by advancing both edges from apex A by the
                    // same row count.
                    if (y1 < min_clip_y)
                    {
                        dy_texture = (min_clip_y - y1);
                        xleft = xleft_slope * dy_texture + x1;
                        RGBLeft_R = RGBLeft_Rslope * dy_texture + R1;
                        RGBLeft_G = RGBLeft_Gslope * dy_texture + G1;
                        RGBLeft_B = RGBLeft_Bslope * dy_texture + B1;
                        izzleft = izzleft_slope * dy_texture + InterpolatedZ1;
                        Left_U_Texture = Left_U_TextureSlope * dy_texture + tu1;
                        Left_V_Texture = Left_V_TextureSlope * dy_texture + tv1;

                        xright = xright_slope * dy_texture + x1;
                        RGBRight_R = RGBRight_Rslope * dy_texture + R1;
                        RGBRight_G = RGBRight_Gslope * dy_texture + G1;
                        RGBRight_B = RGBRight_Bslope * dy_texture + B1;
                        izzright = izzright_slope * dy_texture + InterpolatedZ1;
                        Right_U_Texture = Right_U_TextureSlope * dy_texture + tu1;
                        Right_V_Texture = Right_V_TextureSlope * dy_texture + tv1;
                        yleft = min_clip_y;
                    }
                    else
                    {
                        xleft = x1;
                        RGBLeft_R = R1;
                        RGBLeft_G = G1;
                        RGBLeft_B = B1;
                        izzleft = InterpolatedZ1;
                        Left_U_Texture = tu1;
                        Left_V_Texture = tv1;

                        // Without top clipping, both edges start at apex A, so the first span is a
                        // single pixel wide.
                        xright = x1;
                        RGBRight_R = R1;
                        RGBRight_G = G1;
                        RGBRight_B = B1;
                        izzright = InterpolatedZ1;
                        Right_U_Texture = tu1;
                        Right_V_Texture = tv1;
                        yleft = y1;
                    }
                }

                // Last row to draw, inclusive: the bottom vertex row, or max_clip_y if the
                // triangle extends below it.
                if (max_clip_y < y3)
                {
                    yend = max_clip_y;
                }
                else
                {
                    yend = (int)y3;
                }

                // If any rounded vertex is outside the horizontal clip range, the loop that clamps
                // each span is used. Otherwise a loop without the clamp tests is used.
                if (x1 < min_clip_x
                    || x1 > max_clip_x
                    || x2 < min_clip_x
                    || x2 > max_clip_x
                    || x3 < min_clip_x
                    || x3 > max_clip_x)
                {

                    // One pass per visible scanline, from yleft to yend inclusive. If yleft >
                    // yend, nothing is drawn.
                    for (scanline = yleft; scanline <= yend; scanline++)
                    {
                        // Math.Round uses banker's rounding, so 14.5 becomes 14 and 15.5 becomes
                        // 16. Spans start and end on whole pixels.
                        xold = (int)Math.Round(xleft);
                        xnew = (int)Math.Round(xright);

                        // The starting colour is rounded, but the per-pixel slopes below use the
                        // unrounded edge colours.
                        Current_R = (int)Math.Round(RGBLeft_R);
                        Current_G = (int)Math.Round(RGBLeft_G);
                        Current_B = (int)Math.Round(RGBLeft_B);

                        // Pixel interpolation starts from the left edge values at the current row.
                        z = izzleft;
                        Current_U_Texture = Left_U_Texture;
                        Current_V_Texture = Left_V_Texture;

                        dx = (xnew - xold);
                        // A span of dx pixels gets per-pixel increments equal to the edge
                        // difference divided by dx. When dx ≤ 0, the span has one pixel or none,
                        // and the full difference is used because no step is actually taken.
                        if (dx > 0)
                        {
                            RGB_Dslope_Rx = (RGBRight_R - RGBLeft_R) / dx;
                            RGB_Dslope_Gx = (RGBRight_G - RGBLeft_G) / dx;
                            RGB_Dslope_Bx = (RGBRight_B - RGBLeft_B) / dx;

                            izxleft_slope = (izzright - izzleft) / dx;
                            ixxleft_slope = (Right_U_Texture - Left_U_Texture) / dx;
                            ixxleft_slopeR = (Right_V_Texture - Left_V_Texture) / dx;
                        }
                        else
                        {
                            RGB_Dslope_Rx = RGBRight_R - RGBLeft_R;
                            RGB_Dslope_Gx = RGBRight_G - RGBLeft_G;
                            RGB_Dslope_Bx = RGBRight_B - RGBLeft_B;

                            izxleft_slope = izzright - izzleft;
                            ixxleft_slope = Right_U_Texture - Left_U_Texture;
                            ixxleft_slopeR = Right_V_Texture - Left_V_Texture;
                        }

                        // X Clip Left
                        if (xold < min_clip_x)
                        {
                            // Skip the hidden pixels at the left of the span by adding their
                            // increments in one step. With xold = -3 and min_clip_x = 0, three
                            // steps are added, so a red slope of 2 adds 6 to Current_R.
                            dx = (min_clip_x - xold);
                            Current_R = Current_R + dx * RGB_Dslope_Rx;
                            Current_G = Current_G + dx * RGB_Dslope_Gx;
                            Current_B = Current_B + dx * RGB_Dslope_Bx;
                            z = z + dx * izxleft_slope;
                            Current_U_Texture = Current_U_Texture + dx * ixxleft_slope;
                            Current_V_Texture = Current_V_Texture + dx * ixxleft_slopeR;
                            // The span now begins at the left clip column.
                            xold = (int)min_clip_x;
                        }

                        // X Clip Right.
                        if (xnew > max_clip_x)
                        {
                            // The right end is clamped only. The interpolants are not touched,
                            // because the pixels past it are simply not visited.
                            xnew = (int)max_clip_x;
                        }
                        xstart = (int)xold;
                        // Inclusive span, so the pixel at xnew is drawn as well. If xnew is less
                        // than xold, no pixel is drawn on this row.
                        for (; xstart <= xnew; xstart++)
                        {
                            // Stored inverse depth at this pixel, read before this face can
                            // overwrite it.
                            float zbuffer = bufferZ[scanline][xstart];
                            // zbuffering
                            float z1 = z;

                            float zb = z - zbuffer;
                            if (zb < 0) zb = -zb;
                            // Draw if the cell is empty (0.0f) or the stored 1/z is smaller,
                            // meaning the stored surface is farther away. For example, stored 0.1
                            // and incoming 0.5 draws. An equal value does not draw, so the first
                            // face at a given depth keeps the pixel.
                            if (bufferZ[scanline][xstart] == 0.0f || zbuffer < z)
                            {
                                // Interpolated texture coordinates are truncated to a texel.
                                // Bitmap.GetPixel throws ArgumentOutOfRangeException if they fall
                                // outside the texture, so U and V must stay within its size.
                                dx_texture = (int)Current_U_Texture;
                                dy_texture = (int)Current_V_Texture;

                                Texel = texture.GetPixel(dx_texture, dy_texture);
                                adjustedRed = Texel.R;
                                adjustedGreen = Texel.G;
                                adjustedBlue = Texel.B;


                                // Modulate the texel by the Gouraud light colour as a fraction of
                                // 255. Texel red 200 with Current_R 128 gives (int)(200 × 0.502) =
                                // 100.
                                adjustedRed = (int)(adjustedRed * (Current_R / 255f));
                                adjustedGreen = (int)(adjustedGreen * (Current_G / 255f));
                                adjustedBlue = (int)(adjustedBlue * (Current_B / 255f));

                                // Only the upper bound is clamped, to keep each channel at or
                                // below 255 for Color.FromArgb.
                                adjustedRed = (adjustedRed <= 255 ? adjustedRed : 255);
                                adjustedGreen = (adjustedGreen <= 255 ? adjustedGreen : 255);
                                adjustedBlue = (adjustedBlue <= 255 ? adjustedBlue : 255);

                                // The three-argument Color.FromArgb makes a fully opaque colour,
                                // so the face replaces the screen pixel instead of blending with
                                // it.
                                scr.SetPixel(xstart, scanline, Color.FromArgb(adjustedRed, adjustedGreen, adjustedBlue));

                                // Store the depth this pixel was tested with, before the per-pixel
                                // step below changes z.
                                bufferZ[scanline][xstart] = z1;
                                // Record queue value and the face's region, category and series
                                // IDs, so a later lookup by x,y can tell which chart element owns
                                // the pixel.
                                bufferQ[scanline][xstart] = currentQueueValue;
                                buffer.smartChartRegionID[scanline][xstart] = face.smartChartRegionID;
                                buffer.smartChartCategoryID[scanline][xstart] = face.smartChartCategoryID;
                                buffer.smartChartSeriesID[scanline][xstart] = face.smartChartSeriesID;
                            }

                            // Advance every interpolant by one pixel, whether or not the pixel was
                            // drawn, so the following pixels stay in step.
                            Current_R += RGB_Dslope_Rx;
                            Current_G += RGB_Dslope_Gx;
                            Current_B += RGB_Dslope_Bx;
                            z += izxleft_slope;
                            Current_U_Texture += ixxleft_slope;
                            Current_V_Texture += ixxleft_slopeR;
                        }

                        // Move both edges down one row. After the last row the values are left
                        // past the bottom vertex but are not used again.
                        xleft += xleft_slope;
                        RGBLeft_R += RGBLeft_Rslope;
                        RGBLeft_G += RGBLeft_Gslope;
                        RGBLeft_B += RGBLeft_Bslope;
                        izzleft += izzleft_slope;
                        Left_U_Texture += Left_U_TextureSlope;
                        Left_V_Texture += Left_V_TextureSlope;

                        xright += xright_slope;
                        RGBRight_R += RGBRight_Rslope;
                        RGBRight_G += RGBRight_Gslope;
                        RGBRight_B += RGBRight_Bslope;
                        izzright += izzright_slope;
                        Right_U_Texture += Right_U_TextureSlope;
                        Right_V_Texture += Right_V_TextureSlope;
                    }// scanline

                }
                else
                {//no clip needed

                    // Same per-row work as the clipped loop, but with no span clamping. It relies
                    // on every vertex lying inside the horizontal clip range.
                    for (scanline = yleft; scanline <= yend; scanline++)
                    {
                        // Round the edge positions and start colour for this row, as in the
                        // clipped loop.
                        xold = (int)Math.Round(xleft);
                        xnew = (int)Math.Round(xright);
                        Current_R = (int)Math.Round(RGBLeft_R);
                        Current_G = (int)Math.Round(RGBLeft_G);
                        Current_B = (int)Math.Round(RGBLeft_B);

                        z = izzleft;
                        Current_U_Texture = Left_U_Texture;
                        Current_V_Texture = Left_V_Texture;

                        // Per-pixel increments across the span, with the single-pixel case handled
                        // as in the clipped loop.
                        dx = (xnew - xold);
                        if (dx > 0)
                        {
                            RGB_Dslope_Rx = (RGBRight_R - RGBLeft_R) / dx;
                            RGB_Dslope_Gx = (RGBRight_G - RGBLeft_G) / dx;
                            RGB_Dslope_Bx = (RGBRight_B - RGBLeft_B) / dx;

                            izxleft_slope = (izzright - izzleft) / dx;
                            ixxleft_slope = (Right_U_Texture - Left_U_Texture) / dx;
                            ixxleft_slopeR = (Right_V_Texture - Left_V_Texture) / dx;
                        }
                        else
                        {
                            RGB_Dslope_Rx = RGBRight_R - RGBLeft_R;
                            RGB_Dslope_Gx = RGBRight_G - RGBLeft_G;
                            RGB_Dslope_Bx = RGBRight_B - RGBLeft_B;

                            izxleft_slope = izzright - izzleft;
                            ixxleft_slope = Right_U_Texture - Left_U_Texture;
                            ixxleft_slopeR = Right_V_Texture - Left_V_Texture;
                        }

                        // The span runs from the rounded left edge to the rounded right edge, both
                        // inclusive, without clamping.
                        for (xstart = (int)xold; xstart <= xnew; xstart++)
                        {
                            float zbuffer = bufferZ[scanline][xstart];
                            // zbuffering
                            float z1 = z;
                            float zb = z - zbuffer;
                            if (zb < 0) zb = -zb;
                            // Same inverse depth test: draw into an empty cell or over a farther
                            // surface.
                            if (bufferZ[scanline][xstart] == 0.0f || zbuffer < z)
                            {
                                dx_texture = (int)Current_U_Texture;
                                dy_texture = (int)Current_V_Texture;

                                // Fetch the texel at the truncated U and V; both must be inside
                                // the texture bounds.
                                Texel = texture.GetPixel(dx_texture, dy_texture);
                                adjustedRed = Texel.R;
                                adjustedGreen = Texel.G;
                                adjustedBlue = Texel.B;


                                // Light the texel with the interpolated vertex colour, then cap
                                // each channel at 255.
                                adjustedRed = (int)(adjustedRed * (Current_R / 255f));
                                adjustedGreen = (int)(adjustedGreen * (Current_G / 255f));
                                adjustedBlue = (int)(adjustedBlue * (Current_B / 255f));

                                adjustedRed = (adjustedRed <= 255 ? adjustedRed : 255);
                                adjustedGreen = (adjustedGreen <= 255 ? adjustedGreen : 255);
                                adjustedBlue = (adjustedBlue <= 255 ? adjustedBlue : 255);

                                // Write the opaque shaded texel to the screen bitmap.
                                scr.SetPixel(xstart, scanline, Color.FromArgb(adjustedRed, adjustedGreen, adjustedBlue));


                                // Keep the depth, queue byte and chart IDs in step with the pixel
                                // just written.
                                bufferZ[scanline][xstart] = z1;
                                bufferQ[scanline][xstart] = currentQueueValue;
                                buffer.smartChartRegionID[scanline][xstart] = face.smartChartRegionID;
                                buffer.smartChartCategoryID[scanline][xstart] = face.smartChartCategoryID;
                                buffer.smartChartSeriesID[scanline][xstart] = face.smartChartSeriesID;
                            }

                            // Step to the next pixel.
                            Current_R += RGB_Dslope_Rx;
                            Current_G += RGB_Dslope_Gx;
                            Current_B += RGB_Dslope_Bx;
                            z += izxleft_slope;
                            Current_U_Texture += ixxleft_slope;
                            Current_V_Texture += ixxleft_slopeR;
                        }

                        // Step both edges to the next row.
                        xleft += xleft_slope;
                        RGBLeft_R += RGBLeft_Rslope;
                        RGBLeft_G += RGBLeft_Gslope;
                        RGBLeft_B += RGBLeft_Bslope;
                        izzleft += izzleft_slope;
                        Left_U_Texture += Left_U_TextureSlope;
                        Left_V_Texture += Left_V_TextureSlope;

                        xright += xright_slope;
                        RGBRight_R += RGBRight_Rslope;
                        RGBRight_G += RGBRight_Gslope;
                        RGBRight_B += RGBRight_Bslope;
                        izzright += izzright_slope;
                        Right_U_Texture += Right_U_TextureSlope;
                        Right_V_Texture += Right_V_TextureSlope;
                    }// scanline

                }// x clipping / no clip
            }
            else if (triangle_type == TriangleTypeDrawing.General)
            {
                // The bottom row is taken from y3 before any slope swap, so it belongs to the
                // lowest vertex.
                if (max_clip_y < y3)
                {
                    yend = max_clip_y;
                }
                else
                {
                    yend = (int)y3;
                }

                // The middle vertex is above the clip top, so the upper part of the triangle is
                // hidden. Drawing starts with the left edge on B→C and the right edge on A→C, and
                // both run to C.
                if (y2 < min_clip_y)//vertex 2 has been clipped
                {
                    // Height of the lower edge from the middle vertex to the bottom vertex.
                    dy = (int)y3 - (int)y2;

                    // Per-row increments along B→C.
                    xleft_slope = ((int)x3 - (int)x2) / dy;
                    RGBLeft_Rslope = ((float)R3 - (float)R2) / dy;
                    RGBLeft_Gslope = ((float)G3 - (float)G2) / dy;
                    RGBLeft_Bslope = ((float)B3 - (float)B2) / dy;
                    izzleft_slope = (InterpolatedZ3 - InterpolatedZ2) / dy;
                    Left_U_TextureSlope = ((int)tu3 - (int)tu2) / dy;
                    Left_V_TextureSlope = ((int)tv3 - (int)tv2) / dy;

                    // Height of the long edge from top to bottom vertex.
                    y = (int)y3 - (int)y1;

                    // Per-row increments along A→C.
                    xright_slope = ((int)x3 - (int)x1) / y;
                    RGBRight_Rslope = ((float)R3 - (float)R1) / y;
                    RGBRight_Gslope = ((float)G3 - (float)G1) / y;
                    RGBRight_Bslope = ((float)B3 - (float)B1) / y;
                    izzright_slope = (InterpolatedZ3 - InterpolatedZ1) / y;
                    Right_U_TextureSlope = ((int)tu3 - (int)tu1) / y;
                    Right_V_TextureSlope = ((int)tv3 - (int)tv1) / y;


                    // The two edges start from different vertices, so each gets its own row
                    // offset. With y1 = -20, y2 = -5 and min_clip_y = 0, the long edge moves 20
                    // rows from A and the short edge moves 5 rows from B.
                    y = (int)min_clip_y - y1;
                    dy_texture = (int)min_clip_y - (int)y2;
                    // Left edge state at the first visible row, measured from B along B→C.
                    xleft = xleft_slope * dy_texture + x2;
                    RGBLeft_R = RGBLeft_Rslope * dy_texture + R2;
                    RGBLeft_G = RGBLeft_Gslope * dy_texture + G2;
                    RGBLeft_B = RGBLeft_Bslope * dy_texture + B2;
                    izzleft = izzleft_slope * dy_texture + InterpolatedZ2;
                    Left_U_Texture = Left_U_TextureSlope * dy_texture + tu2;
                    Left_V_Texture = Left_V_TextureSlope * dy_texture + tv2;

                    // Right edge state at the first visible row, measured from A along A→C.
                    xright = xright_slope * y + x1;
                    RGBRight_R = RGBRight_Rslope * y + p1_red;
                    RGBRight_G = RGBRight_Gslope * y + p1_green;
                    RGBRight_B = RGBRight_Bslope * y + p1_blue;
                    izzright = izzright_slope * y + InterpolatedZ1;
                    Right_U_Texture = Right_U_TextureSlope * y + tu1;
                    Right_V_Texture = Right_V_TextureSlope * y + tv1;

                    // Drawing begins at the clip top.
                    yleft = min_clip_y;
                    // Both edges meet at C, so the edge with the larger slope is the leftmost one
                    // above C. For example, slope 0.5 versus 1.0 puts the 1.0 edge half a pixel
                    // further left one row above C. The comparison is > here, because the edges
                    // converge instead of spreading from A.
                    if (xright_slope > xleft_slope)
                    {
                        gcUtil.SWAP(ref xleft_slope, ref xright_slope);
                        gcUtil.SWAP(ref RGBLeft_Rslope, ref RGBRight_Rslope);
                        gcUtil.SWAP(ref RGBLeft_Gslope, ref RGBRight_Gslope);
                        gcUtil.SWAP(ref RGBLeft_Bslope, ref RGBRight_Bslope);
                        gcUtil.SWAP(ref izzleft_slope, ref izzright_slope);
                        gcUtil.SWAP(ref Left_U_TextureSlope, ref Right_U_TextureSlope);
                        gcUtil.SWAP(ref Left_V_TextureSlope, ref Right_V_TextureSlope);

                        gcUtil.SWAP(ref xleft, ref xright);
                        gcUtil.SWAP(ref RGBLeft_R, ref RGBRight_R);
                        gcUtil.SWAP(ref RGBLeft_G, ref RGBRight_G);
                        gcUtil.SWAP(ref RGBLeft_B, ref RGBRight_B);
                        gcUtil.SWAP(ref izzleft, ref izzright);
                        gcUtil.SWAP(ref Left_U_Texture, ref Right_U_Texture);
                        gcUtil.SWAP(ref Left_V_Texture, ref Right_V_Texture);

                        // Vertices 2 and 3 are exchanged with the edges, so the border lines and
                        // the restart code see the relabelled triangle.
                        gcUtil.SWAP(ref x2, ref x3);
                        gcUtil.SWAP(ref y2, ref y3);
                        gcUtil.SWAP(ref InterpolatedZ2, ref InterpolatedZ3);
                        gcUtil.SWAP(ref R2, ref R3);
                        gcUtil.SWAP(ref G2, ref G3);
                        gcUtil.SWAP(ref B2, ref B3);

                        gcUtil.SWAP(ref tu2, ref tu3);
                        gcUtil.SWAP(ref tv2, ref tv3);

                        // Relabelling B and C turns AB into CA, so those flags are exchanged to
                        // keep each one on its physical edge.
                        gcUtil.SWAP(ref useABborderLine, ref useCAborderLine);
                        // Marks the right edge as the one to replace at yright. In this branch
                        // yright is above min_clip_y, so the replacement is never reached.
                        interpolation_restart_type = InterpolationRestart.RHS;
                    }
                }
                else if (y1 < min_clip_y)
                {
                    // The top vertex is above the clip top, but the middle vertex is not. Both
                    // edges still start at A, so they are advanced by the same row count.
                    dy = (int)y2 - (int)y1;

                    // Short edge A→B, first taken as the left edge.
                    xleft_slope = ((int)x2 - (int)x1) / dy;
                    RGBLeft_Rslope = ((float)R2 - (float)R1) / dy;
                    RGBLeft_Gslope = ((float)G2 - (float)G1) / dy;
                    RGBLeft_Bslope = ((float)B2 - (float)B1) / dy;
                    izzleft_slope = (InterpolatedZ2 - InterpolatedZ1) / dy;
                    Left_U_TextureSlope = ((int)tu2 - (int)tu1) / dy;
                    Left_V_TextureSlope = ((int)tv2 - (int)tv1) / dy;

                    // Long edge A→C, first taken as the right edge.
                    y = (int)y3 - (int)y1;

                    xright_slope = ((int)x3 - (int)x1) / y;
                    RGBRight_Rslope = ((float)R3 - (float)R1) / y;
                    RGBRight_Gslope = ((float)G3 - (float)G1) / y;
                    RGBRight_Bslope = ((float)B3 - (float)B1) / y;
                    izzright_slope = (InterpolatedZ3 - InterpolatedZ1) / y;
                    Right_U_TextureSlope = ((int)tu3 - (int)tu1) / y;
                    Right_V_TextureSlope = ((int)tv3 - (int)tv1) / y;

                    // Rows hidden above the clip top, for example 5 when y1 = -5 and min_clip_y =
                    // 0.
                    dy_texture = (int)min_clip_y - (int)y1;
                    xleft = xleft_slope * dy_texture + x1;
                    RGBLeft_R = RGBLeft_Rslope * dy_texture + p1_red;
                    RGBLeft_G = RGBLeft_Gslope * dy_texture + p1_green;
                    RGBLeft_B = RGBLeft_Bslope * dy_texture + p1_blue;
                    izzleft = izzleft_slope * dy_texture + InterpolatedZ1;
                    Left_U_Texture = Left_U_TextureSlope * dy_texture + tu1;
                    Left_V_Texture = Left_V_TextureSlope * dy_texture + tv1;

                    // Right edge state at the first visible row, moved the same number of rows
                    // from A.
                    xright = xright_slope * dy_texture + x1;
                    RGBRight_R = RGBRight_Rslope * dy_texture + p1_red;
                    RGBRight_G = RGBRight_Gslope * dy_texture + p1_green;
                    RGBRight_B = RGBRight_Bslope * dy_texture + p1_blue;
                    izzright = izzright_slope * dy_texture + InterpolatedZ1;
                    Right_U_Texture = Right_U_TextureSlope * dy_texture + tu1;
                    Right_V_Texture = Right_V_TextureSlope * dy_texture + tv1;
                    // Drawing begins at the clip top.
                    yleft = min_clip_y;
                    // The edges spread from A, so the one with the smaller slope lies to the left.
                    // If A→C has the smaller slope, the two edges are swapped. For example, slopes
                    // 0.5 for A→B and -1 for A→C put A→C 1.5 pixels further left after one row.
                    if (xright_slope < xleft_slope)
                    {
                        gcUtil.SWAP(ref xleft_slope, ref xright_slope);
                        gcUtil.SWAP(ref RGBLeft_Rslope, ref RGBRight_Rslope);
                        gcUtil.SWAP(ref RGBLeft_Gslope, ref RGBRight_Gslope);
                        gcUtil.SWAP(ref RGBLeft_Bslope, ref RGBRight_Bslope);
                        gcUtil.SWAP(ref izzleft_slope, ref izzright_slope);
                        gcUtil.SWAP(ref Left_U_TextureSlope, ref Right_U_TextureSlope);
                        gcUtil.SWAP(ref Left_V_TextureSlope, ref Right_V_TextureSlope);

                        gcUtil.SWAP(ref xleft, ref xright);
                        gcUtil.SWAP(ref RGBLeft_R, ref RGBRight_R);
                        gcUtil.SWAP(ref RGBLeft_G, ref RGBRight_G);
                        gcUtil.SWAP(ref RGBLeft_B, ref RGBRight_B);
                        gcUtil.SWAP(ref izzleft, ref izzright);
                        gcUtil.SWAP(ref Left_U_Texture, ref Right_U_Texture);
                        gcUtil.SWAP(ref Left_V_Texture, ref Right_V_Texture);

                        // Exchange vertices 2 and 3 so that, after the swap, vertex 3 is the
                        // middle vertex on the right and vertex 2 is the bottom. This is the
                        // arrangement the RHS restart expects.
                        gcUtil.SWAP(ref x2, ref x3);
                        gcUtil.SWAP(ref y2, ref y3);
                        gcUtil.SWAP(ref InterpolatedZ2, ref InterpolatedZ3);
                        gcUtil.SWAP(ref R2, ref R3);
                        gcUtil.SWAP(ref G2, ref G3);
                        gcUtil.SWAP(ref B2, ref B3);

                        gcUtil.SWAP(ref tu2, ref tu3);
                        gcUtil.SWAP(ref tv2, ref tv3);

                        // Keep the border flags on the same physical edges after relabelling B and
                        // C.
                        gcUtil.SWAP(ref useABborderLine, ref useCAborderLine);
                        // The right edge (now ending at the middle vertex) is the one replaced at
                        // yright.
                        interpolation_restart_type = InterpolationRestart.RHS;
                    }
                }
                else
                {
                    // No vertical clipping is needed. The short edge A→B and the long edge A→C are
                    // set up from apex A.
                    dy = (int)y2 - (int)y1;

                    xleft_slope = ((int)x2 - (int)x1) / dy;
                    RGBLeft_Rslope = ((float)R2 - (float)R1) / dy;
                    RGBLeft_Gslope = ((float)G2 - (float)G1) / dy;
                    RGBLeft_Bslope = ((float)B2 - (float)B1) / dy;
                    izzleft_slope = (InterpolatedZ2 - InterpolatedZ1) / dy;
                    Left_U_TextureSlope = ((int)tu2 - (int)tu1) / dy;
                    Left_V_TextureSlope = ((int)tv2 - (int)tv1) / dy;

                    y = (int)y3 - (int)y1;

                    xright_slope = ((int)x3 - (int)x1) / y;
                    RGBRight_Rslope = ((float)R3 - (float)R1) / y;
                    RGBRight_Gslope = ((float)G3 - (float)G1) / y;
                    RGBRight_Bslope = ((float)B3 - (float)B1) / y;
                    izzright_slope = (InterpolatedZ3 - InterpolatedZ1) / y;
                    Right_U_TextureSlope = ((int)tu3 - (int)tu1) / y;
                    Right_V_TextureSlope = ((int)tv3 - (int)tv1) / y;


                    // Both edges start at apex A on its own row.
                    xleft = x1;
                    RGBLeft_R = p1_red;
                    RGBLeft_G = p1_green;
                    RGBLeft_B = p1_blue;
                    izzleft = InterpolatedZ1;
                    Left_U_Texture = tu1;
                    Left_V_Texture = tv1;

                    xright = x1;
                    RGBRight_R = p1_red;
                    RGBRight_G = p1_green;
                    RGBRight_B = p1_blue;
                    izzright = InterpolatedZ1;
                    Right_U_Texture = tu1;
                    Right_V_Texture = tv1;
                    // Drawing starts at the top vertex row.
                    yleft = y1;
                    // Same left/right decision as in the top-clipped branch: the smaller slope
                    // from A gives the left edge.
                    if (xright_slope < xleft_slope)
                    {
                        gcUtil.SWAP(ref xleft_slope, ref xright_slope);
                        gcUtil.SWAP(ref RGBLeft_Rslope, ref RGBRight_Rslope);
                        gcUtil.SWAP(ref RGBLeft_Gslope, ref RGBRight_Gslope);
                        gcUtil.SWAP(ref RGBLeft_Bslope, ref RGBRight_Bslope);
                        gcUtil.SWAP(ref izzleft_slope, ref izzright_slope);
                        gcUtil.SWAP(ref Left_U_TextureSlope, ref Right_U_TextureSlope);
                        gcUtil.SWAP(ref Left_V_TextureSlope, ref Right_V_TextureSlope);

                        gcUtil.SWAP(ref xleft, ref xright);
                        gcUtil.SWAP(ref RGBLeft_R, ref RGBRight_R);
                        gcUtil.SWAP(ref RGBLeft_G, ref RGBRight_G);
                        gcUtil.SWAP(ref RGBLeft_B, ref RGBRight_B);
                        gcUtil.SWAP(ref izzleft, ref izzright);
                        gcUtil.SWAP(ref Left_U_Texture, ref Right_U_Texture);
                        gcUtil.SWAP(ref Left_V_Texture, ref Right_V_Texture);

                        gcUtil.SWAP(ref x2, ref x3);
                        gcUtil.SWAP(ref y2, ref y3);
                        gcUtil.SWAP(ref InterpolatedZ2, ref InterpolatedZ3);
                        gcUtil.SWAP(ref R2, ref R3);
                        gcUtil.SWAP(ref G2, ref G3);
                        gcUtil.SWAP(ref B2, ref B3);

                        gcUtil.SWAP(ref tu2, ref tu3);
                        gcUtil.SWAP(ref tv2, ref tv3);

                        // Relabel the border flags with the vertices, then switch the restart to
                        // the right edge.
                        gcUtil.SWAP(ref useABborderLine, ref useCAborderLine);
                        interpolation_restart_type = InterpolationRestart.RHS;
                    }
                }

                // As for flat triangles, spans are clamped only if some vertex lies outside the
                // horizontal clip range.
                if (x1 < min_clip_x
                    || x1 > max_clip_x
                    || x2 < min_clip_x
                    || x2 > max_clip_x
                    || x3 < min_clip_x
                    || x3 > max_clip_x)
                {
                    // Row loop for General triangles with horizontal clipping. Unlike the flat
                    // loops, it can replace one edge at the middle vertex row.
                    for (scanline = yleft; scanline <= yend; scanline++)
                    {
                        // Round edge positions and start colour for this row.
                        xold = (int)Math.Round(xleft);
                        xnew = (int)Math.Round(xright);
                        Current_R = (int)Math.Round(RGBLeft_R);
                        Current_G = (int)Math.Round(RGBLeft_G);
                        Current_B = (int)Math.Round(RGBLeft_B);

                        z = izzleft;
                        Current_U_Texture = Left_U_Texture;
                        Current_V_Texture = Left_V_Texture;

                        // Per-pixel increments across the span, using the full difference when the
                        // span has one pixel or none.
                        dx = (xnew - xold);
                        if (dx > 0)
                        {
                            RGB_Dslope_Rx = (RGBRight_R - RGBLeft_R) / dx;
                            RGB_Dslope_Gx = (RGBRight_G - RGBLeft_G) / dx;
                            RGB_Dslope_Bx = (RGBRight_B - RGBLeft_B) / dx;

                            izxleft_slope = (izzright - izzleft) / dx;
                            ixxleft_slope = (Right_U_Texture - Left_U_Texture) / dx;
                            ixxleft_slopeR = (Right_V_Texture - Left_V_Texture) / dx;
                        }
                        else
                        {
                            RGB_Dslope_Rx = RGBRight_R - RGBLeft_R;
                            RGB_Dslope_Gx = RGBRight_G - RGBLeft_G;
                            RGB_Dslope_Bx = RGBRight_B - RGBLeft_B;

                            izxleft_slope = izzright - izzleft;
                            ixxleft_slope = Right_U_Texture - Left_U_Texture;
                            ixxleft_slopeR = Right_V_Texture - Left_V_Texture;
                        }

                        // X Clip Left
                        if (xold < min_clip_x)
                        {
                            // Advance the start of the span to min_clip_x by adding the increments
                            // for the skipped pixels.
                            dx = (min_clip_x - xold);
                            Current_R = Current_R + dx * RGB_Dslope_Rx;
                            Current_G = Current_G + dx * RGB_Dslope_Gx;
                            Current_B = Current_B + dx * RGB_Dslope_Bx;
                            z = z + dx * izxleft_slope;
                            Current_U_Texture = Current_U_Texture + dx * ixxleft_slope;
                            Current_V_Texture = Current_V_Texture + dx * ixxleft_slopeR;
                            xold = (int)min_clip_x;
                        }

                        // X Clip Right.
                        if (xnew > max_clip_x)
                        {
                            // Clamp the right end of the span to the last visible column.
                            xnew = (int)max_clip_x;
                        }

                        // Inclusive span from the clipped left end to the clamped right end.
                        for (xstart = (int)xold; xstart <= xnew; xstart++)
                        {
                            float zbuffer = bufferZ[scanline][xstart];
                            // zbuffering
                            float z1 = z;

                            float zb = z - zbuffer;
                            if (zb < 0) zb = -zb;
                            // Inverse depth test: an empty cell or a farther stored surface lets
                            // this pixel through.
                            if (bufferZ[scanline][xstart] == 0.0f || zbuffer < z)
                            {
                                dx_texture = (int)Current_U_Texture;
                                dy_texture = (int)Current_V_Texture;

                                // Texel lookup at truncated U and V, which must lie inside the
                                // texture.
                                Texel = texture.GetPixel(dx_texture, dy_texture);
                                adjustedRed = Texel.R;
                                adjustedGreen = Texel.G;
                                adjustedBlue = Texel.B;


                                // Scale the texel by the light colour and cap each channel at 255.
                                adjustedRed = (int)(adjustedRed * (Current_R / 255f));
                                adjustedGreen = (int)(adjustedGreen * (Current_G / 255f));
                                adjustedBlue = (int)(adjustedBlue * (Current_B / 255f));

                                adjustedRed = (adjustedRed <= 255 ? adjustedRed : 255);
                                adjustedGreen = (adjustedGreen <= 255 ? adjustedGreen : 255);
                                adjustedBlue = (adjustedBlue <= 255 ? adjustedBlue : 255);

                                scr.SetPixel(xstart, scanline, Color.FromArgb(adjustedRed, adjustedGreen, adjustedBlue));

                                // Store depth, queue byte and chart IDs for the pixel just drawn.
                                bufferZ[scanline][xstart] = z1;
                                bufferQ[scanline][xstart] = currentQueueValue;
                                buffer.smartChartRegionID[scanline][xstart] = face.smartChartRegionID;
                                buffer.smartChartCategoryID[scanline][xstart] = face.smartChartCategoryID;
                                buffer.smartChartSeriesID[scanline][xstart] = face.smartChartSeriesID;
                            }


                            // Step the interpolants one pixel to the right.
                            Current_R += RGB_Dslope_Rx;
                            Current_G += RGB_Dslope_Gx;
                            Current_B += RGB_Dslope_Bx;
                            z += izxleft_slope;
                            Current_U_Texture += ixxleft_slope;
                            Current_V_Texture += ixxleft_slopeR;
                        }

                        // Step both edges down one row; a completed short edge is replaced just
                        // below.
                        xleft += xleft_slope;
                        RGBLeft_R += RGBLeft_Rslope;
                        RGBLeft_G += RGBLeft_Gslope;
                        RGBLeft_B += RGBLeft_Bslope;
                        izzleft += izzleft_slope;
                        Left_U_Texture += Left_U_TextureSlope;
                        Left_V_Texture += Left_V_TextureSlope;

                        xright += xright_slope;
                        RGBRight_R += RGBRight_Rslope;
                        RGBRight_G += RGBRight_Gslope;
                        RGBRight_B += RGBRight_Bslope;
                        izzright += izzright_slope;
                        Right_U_Texture += Right_U_TextureSlope;
                        Right_V_Texture += Right_V_TextureSlope;

                        // After the middle vertex row has been drawn and both edges stepped, the
                        // edge that ended at the middle vertex is replaced for the rows below it.
                        if (scanline == yright)
                        {
                            // LHS: the left edge was A→B, so it becomes B→C.
                            if (interpolation_restart_type == InterpolationRestart.LHS)
                            {
                                // New left edge from the middle vertex to the bottom: y2 = 10, y3
                                // = 30, x2 = 5, x3 = 25 gives a slope of 1.0.
                                y = (int)y3 - (int)y2;
                                xleft_slope = ((int)x3 - (int)x2) / y;

                                RGBLeft_Rslope = ((float)R3 - (float)R2) / y;
                                RGBLeft_Gslope = ((float)G3 - (float)G2) / y;
                                RGBLeft_Bslope = ((float)B3 - (float)B2) / y;

                                izzleft_slope = (InterpolatedZ3 - InterpolatedZ2) / y;
                                Left_U_TextureSlope = ((int)tu3 - (int)tu2) / y;
                                Left_V_TextureSlope = ((int)tv3 - (int)tv2) / y;

                                // Restart at the middle vertex's exact values instead of the
                                // stepped ones, which removes drift built up along the short edge.
                                xleft = x2;
                                RGBLeft_R = R2;
                                RGBLeft_G = G2;
                                RGBLeft_B = B2;
                                izzleft = InterpolatedZ2;
                                Left_U_Texture = tu2;
                                Left_V_Texture = tv2;

                                // Advance one row at once, because the next scanline is yright +
                                // 1. In the example, xleft goes from 5 to 6.
                                xleft += xleft_slope;
                                RGBLeft_R += RGBLeft_Rslope;
                                RGBLeft_G += RGBLeft_Gslope;
                                RGBLeft_B += RGBLeft_Bslope;
                                izzleft += izzleft_slope;
                                Left_U_Texture += Left_U_TextureSlope;
                                Left_V_Texture += Left_V_TextureSlope;
                            }
                            else
                            {
                                // RHS: after the swap, vertex 3 is the middle vertex and vertex 2
                                // the bottom, so the new right edge runs from 3 to 2. Middle
                                // (40,10) and bottom (20,30) give y = 20 and a slope of -1.
                                y = (int)y2 - (int)y3;
                                xright_slope = ((int)x2 - (int)x3) / y;
                                RGBRight_Rslope = ((float)R2 - (float)R3) / y;
                                RGBRight_Gslope = ((float)G2 - (float)G3) / y;
                                RGBRight_Bslope = ((float)B2 - (float)B3) / y;
                                izzright_slope = (InterpolatedZ2 - InterpolatedZ3) / y;
                                Right_U_TextureSlope = ((int)tu2 - (int)tu3) / y;
                                Right_V_TextureSlope = ((int)tv2 - (int)tv3) / y;


                                // Restart the right edge at the middle vertex's exact values.
                                xright = x3;
                                RGBRight_R = R3;
                                RGBRight_G = G3;
                                RGBRight_B = B3;
                                izzright = InterpolatedZ3;
                                Right_U_Texture = tu3;
                                Right_V_Texture = tv3;

                                // Advance one row, giving x = 39 at row 11 in the example.
                                xright += xright_slope;
                                RGBRight_R += RGBRight_Rslope;
                                RGBRight_G += RGBRight_Gslope;
                                RGBRight_B += RGBRight_Bslope;
                                izzright += izzright_slope;
                                Right_U_Texture += Right_U_TextureSlope;
                                Right_V_Texture += Right_V_TextureSlope;
                            }
                        }
                    }// scanline
                }
                else // x no clipping needed
                {//version without x clipping
                    // Same General row loop without span clamping. It is used only when all three
                    // rounded vertices lie within the horizontal clip range.
                    for (scanline = yleft; scanline <= yend; scanline++)
                    {
                        xold = (int)Math.Round(xleft);
                        xnew = (int)Math.Round(xright);
                        Current_R = (int)Math.Round(RGBLeft_R);
                        Current_G = (int)Math.Round(RGBLeft_G);
                        Current_B = (int)Math.Round(RGBLeft_B);

                        z = izzleft;
                        Current_U_Texture = Left_U_Texture;
                        Current_V_Texture = Left_V_Texture;

                        // Per-pixel increments across the span, with the same single-pixel
                        // fallback.
                        dx = (xnew - xold);
                        if (dx > 0)
                        {
                            RGB_Dslope_Rx = (RGBRight_R - RGBLeft_R) / dx;
                            RGB_Dslope_Gx = (RGBRight_G - RGBLeft_G) / dx;
                            RGB_Dslope_Bx = (RGBRight_B - RGBLeft_B) / dx;

                            izxleft_slope = (izzright - izzleft) / dx;
                            ixxleft_slope = (Right_U_Texture - Left_U_Texture) / dx;
                            ixxleft_slopeR = (Right_V_Texture - Left_V_Texture) / dx;
                        }
                        else
                        {
                            RGB_Dslope_Rx = RGBRight_R - RGBLeft_R;
                            RGB_Dslope_Gx = RGBRight_G - RGBLeft_G;
                            RGB_Dslope_Bx = RGBRight_B - RGBLeft_B;

                            izxleft_slope = izzright - izzleft;
                            ixxleft_slope = Right_U_Texture - Left_U_Texture;
                            ixxleft_slopeR = Right_V_Texture - Left_V_Texture;
                        }

                        // Inclusive span between the rounded edges, without clamping.
                        for (xstart = (int)xold; xstart <= xnew; xstart++)
                        {
                            float zbuffer = bufferZ[scanline][xstart];
                            // zbuffering
                            float z1 = z;
                            float zb = z - zbuffer;
                            if (zb < 0) zb = -zb;
                            // Draw only into an empty cell or over a farther surface, as in the
                            // other loops.
                            if (bufferZ[scanline][xstart] == 0.0f || zbuffer < z)
                            {
                                dx_texture = (int)Current_U_Texture;
                                dy_texture = (int)Current_V_Texture;
                                // Texel fetch at truncated U and V, which must lie inside the
                                // texture.
                                Texel = texture.GetPixel(dx_texture, dy_texture);
                                adjustedRed = Texel.R;
                                adjustedGreen = Texel.G;
                                adjustedBlue = Texel.B;
                                // Modulate by the light colour as a fraction of 255, then cap each
                                // channel at 255.
                                adjustedRed = (int)(adjustedRed * (Current_R / 255f));
                                adjustedGreen = (int)(adjustedGreen * (Current_G / 255f));
                                adjustedBlue = (int)(adjustedBlue * (Current_B / 255f));
                                adjustedRed = (adjustedRed <= 255 ? adjustedRed : 255);
                                adjustedGreen = (adjustedGreen <= 255 ? adjustedGreen : 255);
                                adjustedBlue = (adjustedBlue <= 255 ? adjustedBlue : 255);

                                // Opaque write of the shaded texel.
                                scr.SetPixel(xstart, scanline, Color.FromArgb(adjustedRed, adjustedGreen, adjustedBlue));

                                // Keep depth, queue byte and chart IDs aligned with the pixel just
                                // drawn.
                                bufferZ[scanline][xstart] = z1;
                                bufferQ[scanline][xstart] = currentQueueValue;
                                buffer.smartChartRegionID[scanline][xstart] = face.smartChartRegionID;
                                buffer.smartChartCategoryID[scanline][xstart] = face.smartChartCategoryID;
                                buffer.smartChartSeriesID[scanline][xstart] = face.smartChartSeriesID;
                            }

                            Current_R += RGB_Dslope_Rx;
                            Current_G += RGB_Dslope_Gx;
                            Current_B += RGB_Dslope_Bx;
                            z += izxleft_slope;
                            Current_U_Texture += ixxleft_slope;
                            Current_V_Texture += ixxleft_slopeR;
                        }

                        // Step both edges to the next row before testing for the middle vertex
                        // row.
                        xleft += xleft_slope;
                        RGBLeft_R += RGBLeft_Rslope;
                        RGBLeft_G += RGBLeft_Gslope;
                        RGBLeft_B += RGBLeft_Bslope;
                        izzleft += izzleft_slope;
                        Left_U_Texture += Left_U_TextureSlope;
                        Left_V_Texture += Left_V_TextureSlope;

                        xright += xright_slope;
                        RGBRight_R += RGBRight_Rslope;
                        RGBRight_G += RGBRight_Gslope;
                        RGBRight_B += RGBRight_Bslope;
                        izzright += izzright_slope;
                        Right_U_Texture += Right_U_TextureSlope;
                        Right_V_Texture += Right_V_TextureSlope;

                        // At the middle vertex row, replace whichever edge ended there.
                        if (scanline == yright)
                        {
                            // LHS case: the left edge continues from the middle vertex to the
                            // bottom vertex.
                            if (interpolation_restart_type == InterpolationRestart.LHS)
                            {
                                y = (int)y3 - (int)y2;
                                xleft_slope = ((int)x3 - (int)x2) / y;

                                RGBLeft_Rslope = ((float)R3 - (float)R2) / y;
                                RGBLeft_Gslope = ((float)G3 - (float)G2) / y;
                                RGBLeft_Bslope = ((float)B3 - (float)B2) / y;

                                izzleft_slope = (InterpolatedZ3 - InterpolatedZ2) / y;
                                // Dividing by an explicit float gives the same result as the
                                // clipped loop, because y is already float.
                                Left_U_TextureSlope = ((int)tu3 - (int)tu2) / (float)y;
                                Left_V_TextureSlope = ((int)tv3 - (int)tv2) / (float)y;

                                // Restart the left edge from the middle vertex's own values.
                                xleft = x2;
                                RGBLeft_R = R2;
                                RGBLeft_G = G2;
                                RGBLeft_B = B2;
                                izzleft = InterpolatedZ2;
                                Left_U_Texture = tu2;
                                Left_V_Texture = tv2;

                                // Step once so the values match row yright + 1.
                                xleft += xleft_slope;
                                RGBLeft_R += RGBLeft_Rslope;
                                RGBLeft_G += RGBLeft_Gslope;
                                RGBLeft_B += RGBLeft_Bslope;
                                izzleft += izzleft_slope;
                                Left_U_Texture += Left_U_TextureSlope;
                                Left_V_Texture += Left_V_TextureSlope;
                            }
                            else
                            {
                                // RHS case: after the setup swap, the right edge runs from vertex
                                // 3 (the middle) down to vertex 2 (the bottom).
                                y = (int)y2 - (int)y3;

                                // Per-row increments for the new right edge, computed the same way
                                // as in the clipped loop.
                                xright_slope = ((int)x2 - (int)x3) / (float)y;
                                RGBRight_Rslope = ((float)R2 - (float)R3) / (float)y;
                                RGBRight_Gslope = ((float)G2 - (float)G3) / (float)y;
                                RGBRight_Bslope = ((float)B2 - (float)B3) / (float)y;
                                izzright_slope = (InterpolatedZ2 - InterpolatedZ3) / (float)y;
                                Right_U_TextureSlope = ((int)tu2 - (int)tu3) / (float)y;
                                Right_V_TextureSlope = ((int)tv2 - (int)tv3) / (float)y;

                                // Restart the right edge from the middle vertex's own values.
                                xright = x3;
                                RGBRight_R = R3;
                                RGBRight_G = G3;
                                RGBRight_B = B3;
                                izzright = InterpolatedZ3;
                                Right_U_Texture = tu3;
                                Right_V_Texture = tv3;

                                // Step once so the values match row yright + 1.
                                xright += xright_slope;
                                RGBRight_R += RGBRight_Rslope;
                                RGBRight_G += RGBRight_Gslope;
                                RGBRight_B += RGBRight_Bslope;
                                izzright += izzright_slope;
                                Right_U_Texture += Right_U_TextureSlope;
                                Right_V_Texture += Right_V_TextureSlope;
                            }
                        }
                    }// scanline
                }
            }

            // Borders are drawn after the fill and use the sorted, rounded vertices and their
            // inverse depths. Because the flags were swapped whenever vertices were relabelled,
            // each marked edge is drawn between its own two vertices.
            if (borderIsVisible == true)
            {
                // Edge between vertices 1 and 2.
                if (useABborderLine == 1)
                {
                    // Draw_Clip_Line receives the same buffer and clip rectangle as the fill.
                    Draw_Clip_Line(x1, y1, InterpolatedZ1, x2, y2, InterpolatedZ2, boarderColor, scr, buffer, cr);
                }

                // Edge between vertices 2 and 3.
                if (useBCborderLine == 1)
                {
                    // Draw the B–C border from vertex 2 to vertex 3.
                    Draw_Clip_Line(x2, y2, InterpolatedZ2, x3, y3, InterpolatedZ3, boarderColor, scr, buffer, cr);
                }

                // Edge between vertices 3 and 1, closing the triangle.
                if (useCAborderLine == 1)
                {
                    // Draw the C–A border from vertex 3 back to vertex 1.
                    Draw_Clip_Line(x3, y3, InterpolatedZ3, x1, y1, InterpolatedZ1, boarderColor, scr, buffer, cr);
                }
            }
        }// Draw_Textured_Gouraud_TriangleINVZBUFFER


        #endregion
    }
}
