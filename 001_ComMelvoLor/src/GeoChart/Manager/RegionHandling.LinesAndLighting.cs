/*
 * Draws depth-tested line segments into a Bitmap and works out lit vertex colours for an object's
 * triangles. Both line paths follow the same three steps. The endpoints are copied, cut to a
 * ClippingRectangle by outcode clipping, and then stepped pixel by pixel with an error-term walk.
 * Draw_Clip_Line takes raw coordinates and depth, while Draw_Clip_LineINVZ takes vertices, rounds
 * their screen position and converts depth to its reciprocal. Every drawn pixel also updates the
 * shared gbZbuffer arrays in place, so later draws test against it. Light_Object walks an object's
 * triangles, sets each processed poly's IsLit flag and stores three clamped colours in its
 * LitColor slots.
 */
namespace Com.MelvoLor.GeoChart.Manager
{
	using System;
	using System.Drawing;
	using Com.MelvoLor.GeoChart._4D;

	public sealed partial class RegionHandling
	{
		/// <summary>
		/// Works on copies of the endpoints, because Clip_Line rewrites its six arguments by ref to
		/// the clipped segment, and Draw_Line is called only when clipping reports that something
		/// remains.
		/// </summary>
		internal static void Draw_Clip_Line(float x0, float y0, float z0, float x1, float y1, float z1, Color lineColor,
			Bitmap scr, gbZbuffer buffer, ClippingRectangle cr)
		{
			float x00, y00, z00, x11, y11, z11;
			float width = scr.Width;
			float height = scr.Height;
			x00 = x0;
			y00 = y0;
			z00 = z0;
			x11 = x1;
			y11 = y1;
			z11 = z1;
			// A return of 1 means the clipped segment lies inside the rectangle and can be drawn.
			// A return of 0 means nothing is drawn and the bitmap and buffers stay untouched.
			if(RegionHandling.Clip_Line(ref x00, ref y00, ref z00, ref x11, ref y11, ref z11, width, height, cr) == 1)
			{
				RegionHandling.Draw_Line(x00, y00, z00, x11, y11, z11, lineColor, scr, buffer);
			}
		}

		/// <summary>
		/// Returns 1 and leaves both endpoints inside the clip rectangle, moved along the segment
		/// if they were outside, or returns 0 when no part of the segment can be kept; z is
		/// interpolated alongside the coordinate being solved for.
		/// </summary>
		private static int Clip_Line(ref float x1, ref float y1, ref float z1, ref float x2, ref float y2, ref float z2,
			float maxWidth, float maxHeight, ClippingRectangle cr)
		{
			// The unclipped endpoints are saved, so each intersection comes from the full segment
			// even after x1 or y1 has already been overwritten; the corner cases rely on this when
			// they retry against a second edge.
			float i_x1 = x1;
			float i_y1 = y1;
			float i_z1 = z1;
			float i_x2 = x2;
			float i_y2 = y2;
			float i_z2 = z2;
			float min_clip_x = cr.min_clip_x;
			float max_clip_x = cr.max_clip_x;
			float min_clip_y = cr.min_clip_y;
			float max_clip_y = cr.max_clip_y;
			// Outcode bits are 2 for y below min_clip_y, 4 for y above max_clip_y, 8 for x above
			// max_clip_x and 16 for x below min_clip_x. Each pair is exclusive, so a code can only
			// be 0, 2, 4, 8, 16, 10, 12, 18 or 20, which are exactly the switch cases.
			int code_p0 = 0;
			int code_p1 = 0;
			if(y1 < min_clip_y)
			{
				code_p0 = code_p0 + 2;
			}
			else if(y1 > max_clip_y)
			{
				code_p0 = code_p0 + 4;
			}
			if(x1 < min_clip_x)
			{
				code_p0 = code_p0 + 16;
			}
			else if(x1 > max_clip_x)
			{
				code_p0 = code_p0 + 8;
			}
			if(y2 < min_clip_y)
			{
				code_p1 = code_p1 + 2;
			}
			else if(y2 > max_clip_y)
			{
				code_p1 = code_p1 + 4;
			}
			if(x2 < min_clip_x)
			{
				code_p1 = code_p1 + 16;
			}
			else if(x2 > max_clip_x)
			{
				code_p1 = code_p1 + 8;
			}
			// A shared bit means both endpoints lie past the same edge. For example, with both y
			// values below min_clip_y, both codes contain 2 and the segment cannot cross the
			// rectangle, so it is rejected without arithmetic.
			if((code_p0 & code_p1) != 0)
			{
				return 0;
			}
			// Both endpoints are inside, so the segment is accepted with its coordinates
			// untouched.
			if(code_p0 == 0 && code_p1 == 0)
			{
				return 1;
			}
			// Single-bit codes slide the first endpoint along the original segment onto that one
			// edge. For rectangle x 0..99, p0 (-10,50) and p1 (50,50), code 16 gives x1 = 0 and y1
			// = 50 + 0.5 + 10*0/60 = 50.5.
			switch(code_p0)
			{
				case 2:
				/* y1 < min_clip_y */
					y1 = min_clip_y;
					x1 = x1 + 0.5f + (min_clip_y - i_y1) * (i_x2 - i_x1) / (i_y2 - i_y1);
					z1 = z1 + 0.5f + (min_clip_y - i_y1) * (i_z2 - i_z1) / (i_y2 - i_y1);
					break;
				case 4:
				/* y1 > max_clip_y */
					y1 = max_clip_y;
					x1 = x1 + 0.5f + (max_clip_y - i_y1) * (i_x2 - i_x1) / (i_y2 - i_y1);
					z1 = z1 + 0.5f + (max_clip_y - i_y1) * (i_z2 - i_z1) / (i_y2 - i_y1);
					break;
				case 8:
				/* x1 > max_clip_x */
					x1 = max_clip_x;
					y1 = y1 + 0.5f + (max_clip_x - i_x1) * (i_y2 - i_y1) / (i_x2 - i_x1);
					z1 = z1 + 0.5f + (max_clip_x - i_x1) * (i_z2 - i_z1) / (i_x2 - i_x1);
					break;
				case 16:
				/* x1 < min_clip_x */
					x1 = min_clip_x;
					y1 = y1 + 0.5f + (min_clip_x - i_x1) * (i_y2 - i_y1) / (i_x2 - i_x1);
					z1 = z1 + 0.5f + (min_clip_x - i_x1) * (i_z2 - i_z1) / (i_x2 - i_x1);
					break;
				// Corner codes first try the horizontal edge. If the crossing found there is still
				// outside the x range, the segment must enter through the vertical edge, so x1, y1
				// and z1 are recomputed from the saved originals against that edge.
				case 10:
					y1 = min_clip_y;		/* y1 < min_clip_y */
					x1 = x1 + 0.5f + (min_clip_y - i_y1) * (i_x2 - i_x1) / (i_y2 - i_y1);
					z1 = z1 + 0.5f + (min_clip_y - i_y1) * (i_z2 - i_z1) / (i_y2 - i_y1);
					if((x1 > max_clip_x) || (x1 < min_clip_x)) /* x1 > max_clip_x || x1 < min_clip_x */
					{
						x1 = max_clip_x;
						y1 = i_y1 + 0.5f + (max_clip_x - i_x1) * (i_y2 - i_y1) / (i_x2 - i_x1);
						z1 = i_z1 + 0.5f + (max_clip_x - i_x1) * (i_z2 - i_z1) / (i_x2 - i_x1);
					}
					break;

				// Code 12 is above max_clip_y and right of max_clip_x, so the fallback edge is
				// max_clip_x.
				case 12: /* y1 > max_clip_y */
					y1 = max_clip_y;
					x1 = x1 + 0.5f + (max_clip_y - i_y1) * (i_x2 - i_x1) / (i_y2 - i_y1);
					z1 = z1 + 0.5f + (max_clip_y - i_y1) * (i_z2 - i_z1) / (i_y2 - i_y1);
					if((x1 > max_clip_x) || (x1 < min_clip_x)) /* x1 > max_clip_x || x1 < min_clip_x*/
					{
						x1 = max_clip_x;
						y1 = i_y1 + 0.5f + (max_clip_x - i_x1) * (i_y2 - i_y1) / (i_x2 - i_x1);
						z1 = i_z1 + 0.5f + (max_clip_x - i_x1) * (i_z2 - i_z1) / (i_x2 - i_x1);
					}
					break;

				// Codes 18 and 20 include the left bit, so their fallback edge is min_clip_x.
				case 18: /* y1 < min_clip_y */
					y1 = min_clip_y;
					x1 = x1 + 0.5f + (min_clip_y - i_y1) * (i_x2 - i_x1) / (i_y2 - i_y1);
					z1 = z1 + 0.5f + (min_clip_y - i_y1) * (i_z2 - i_z1) / (i_y2 - i_y1);
					if((x1 > max_clip_x) || (x1 < min_clip_x)) /* x1 > max_clip_x || x1 < min_clip_x */
					{
						x1 = min_clip_x;
						y1 = i_y1 + 0.5f + (min_clip_x - i_x1) * (i_y2 - i_y1) / (i_x2 - i_x1);
						z1 = i_z1 + 0.5f + (min_clip_x - i_x1) * (i_z2 - i_z1) / (i_x2 - i_x1);
					}
					break;
				case 20: /* y1 > max_clip_y */
					y1 = max_clip_y;
					x1 = x1 + 0.5f + (max_clip_y - i_y1) * (i_x2 - i_x1) / (i_y2 - i_y1);
					z1 = z1 + 0.5f + (max_clip_y - i_y1) * (i_z2 - i_z1) / (i_y2 - i_y1);
					if((x1 > max_clip_x) || (x1 < min_clip_x)) /* x1 > max_clip_x || x1 < min_clip_x */
					{
						x1 = min_clip_x;
						y1 = i_y1 + 0.5f + (min_clip_x - i_x1) * (i_y2 - i_y1) / (i_x2 - i_x1);
						z1 = i_z1 + 0.5f + (min_clip_x - i_x1) * (i_z2 - i_z1) / (i_x2 - i_x1);
					}
					break;
			}/* end switch */
			// The second endpoint is clipped the same way, with deltas taken toward the first
			// endpoint. The y or x difference here cannot be zero, because an equal value would
			// have put both endpoints past the same edge and been rejected at the shared-bit test.
			switch(code_p1)
			{
				case 2: /* y2 < min_clip_y */
					y2 = min_clip_y;
					x2 = x2 + (min_clip_y - i_y2) * (i_x1 - i_x2) / (i_y1 - i_y2);
					z2 = z2 + (min_clip_y - i_y2) * (i_z1 - i_z2) / (i_y1 - i_y2);
					break;
				case 4:	/* y2 > max_clip_y */
					y2 = max_clip_y;
					x2 = x2 + (max_clip_y - i_y2) * (i_x1 - i_x2) / (i_y1 - i_y2);
					z2 = z2 + (max_clip_y - i_y2) * (i_z1 - i_z2) / (i_y1 - i_y2);
					break;
				case 8:	/* x2 > max_clip_x */
					x2 = max_clip_x;
					y2 = y2 + (max_clip_x - i_x2) * (i_y1 - i_y2) / (i_x1 - i_x2);
					z2 = z2 + (max_clip_x - i_x2) * (i_z1 - i_z2) / (i_x1 - i_x2);
					break;
				case 16:/* x2 < min_clip_x */
					x2 = min_clip_x;
					y2 = y2 + (min_clip_x - i_x2) * (i_y1 - i_y2) / (i_x1 - i_x2);
					z2 = z2 + (min_clip_x - i_x2) * (i_z1 - i_z2) / (i_x1 - i_x2);
					break;
				case 10: /* y2 < min_clip_y */
					y2 = min_clip_y;
					x2 = x2 + 0.5f + (min_clip_y - i_y2) * (i_x1 - i_x2) / (i_y1 - i_y2);
					z2 = z2 + 0.5f + (min_clip_y - i_y2) * (i_z1 - i_z2) / (i_y1 - i_y2);
					if((x2 > max_clip_x) || (x2 < min_clip_x)) /* x2 > max_clip_x || x2 < min_clip_x */
					{
						x2 = max_clip_x;
						y2 = i_y2 + 0.5f + (max_clip_x - i_x2) * (i_y1 - i_y2) / (i_x1 - i_x2);
						z2 = i_z2 + 0.5f + (max_clip_x - i_x2) * (i_z1 - i_z2) / (i_x1 - i_x2);
					}
					break;
				case 12: /* y2 > max_clip_y */
					y2 = max_clip_y;
					x2 = x2 + 0.5f + (max_clip_y - i_y2) * (i_x1 - i_x2) / (i_y1 - i_y2);
					z2 = z2 + 0.5f + (max_clip_y - i_y2) * (i_z1 - i_z2) / (i_y1 - i_y2);
					if((x2 > max_clip_x) || (x2 < min_clip_x)) /* x2 > max_clip_x || x2 < min_clip_x */
					{
						x2 = max_clip_x;
						y2 = i_y2 + 0.5f + (max_clip_x - i_x2) * (i_y1 - i_y2) / (i_x1 - i_x2);
						z2 = i_z2 + 0.5f + (max_clip_x - i_x2) * (i_z1 - i_z2) / (i_x1 - i_x2);
					}
					break;
				case 18: /* y2 < min_clip_y */
					y2 = min_clip_y;
					x2 = x2 + 0.5f + (min_clip_y - i_y2) * (i_x1 - i_x2) / (i_y1 - i_y2);
					z2 = z2 + 0.5f + (min_clip_y - i_y2) * (i_z1 - i_z2) / (i_y1 - i_y2);
					if((x2 > max_clip_x) || (x2 < min_clip_x)) /* x2 > max_clip_x || x2 < min_clip_x */
					{
						x2 = min_clip_x;
						y2 = i_y2 + 0.5f + (min_clip_x - i_x2) * (i_y1 - i_y2) / (i_x1 - i_x2);
						z2 = i_z2 + 0.5f + (min_clip_x - i_x2) * (i_z1 - i_z2) / (i_x1 - i_x2);
					}
					break;
				case 20: /* y2 > max_clip_y */
					x2 = x2 + 0.5f + (max_clip_y - i_y2) * (i_x1 - i_x2) / (i_y1 - i_y2);
					y2 = max_clip_y;
					z2 = z2 + 0.5f + (max_clip_y - i_y2) * (i_z1 - i_z2) / (i_y1 - i_y2);
					if((x2 > max_clip_x) || (x2 < min_clip_x)) /* x2 > max_clip_x || x2 < min_clip_x */
					{
						x2 = min_clip_x;
						y2 = i_y2 + 0.5f + (min_clip_x - i_x2) * (i_y1 - i_y2) / (i_x1 - i_x2);
						z2 = i_z2 + 0.5f + (min_clip_x - i_x2) * (i_z1 - i_z2) / (i_x1 - i_x2);
					}
					break;

			}
			// After clipping, both endpoints must lie inside the rectangle. A segment whose
			// endpoints sit in different outside regions can still miss a corner, and its computed
			// crossing then stays outside, so it is rejected here.
			if((x1 >= min_clip_x) && (x1 <= max_clip_x) && (y1 >= min_clip_y) && (y1 <= max_clip_y) &&
				(x2 >= min_clip_x) && (x2 <= max_clip_x) && (y2 >= min_clip_y) && (y2 <= max_clip_y))
			{
				x1 = x1;
				y1 = y1;
				z1 = z1;
				x2 = x2;
				y2 = y2;
				z2 = z2;
				return 1;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Draws from (x0,y0) to (x1,y1) inclusive by stepping one pixel along the longer axis each
		/// iteration, interpolating z linearly and writing a pixel only where it passes the depth
		/// test; it relies on the caller having clipped the endpoints into indexable range.
		/// </summary>
		private static int Draw_Line(float x0, float y0, float z0, float x1,
			float y1, float z1, Color lineColor, Bitmap scr, gbZbuffer buffer)
		{
			float dx;
			float dy;
			float dz;
			float step_x;
			float step_y;
			float dxx;
			float dyy;
			float i;
			float step_z;
			int x;
			int y;
			// Both arrays are indexed row first, as [y][x].
			float[][] zb = buffer.zbuffer;
			byte[][] zq = buffer.zQueue;
			dx = x1 - x0;
			dy = y1 - y0;
			// Raising both depths by 0.3% makes a line score slightly higher than a stored value
			// at the same depth, which favours it under the larger-wins test below when the depths
			// are positive.
			z0 = z0 * 1.003f;
			z1 = z1 * 1.003f;
			dz = z1 - z0;
			float z = z0;
			// The signs become unit steps, and dx and dy become absolute lengths that drive the
			// loop count and the error term.
			if(dx >= 0)
			{
				step_x = 1;
			}
			else
			{
				step_x = -1;
				dx = -dx;
			}
			if(dy >= 0)
			{
				step_y = 1;
			}
			else
			{
				step_y = -1;
				dy = -dy;
			}
			// Doubled lengths let the error term advance by whole steps without fractions.
			dxx = dx * 2;
			dyy = dy * 2;
			// step_z is dz divided by the absolute length of the major axis, so z moves from z0 to
			// z1 over the walk. For example, x from 0 to 10 with z from 1 to 2 gives a step of 0.1
			// over 11 pixels.
			if(dx > dy)
			{
				step_z = dz / (x1 - x0);
				if(x1 - x0 < 0)
				{
					step_z = -step_z;
				}
			}
			else
			{
				step_z = dz / (y1 - y0);
				if(y1 - y0 < 0)
				{
					step_z = -step_z;
				}
			}
			// The x-major walk starts the error term at 2dy - dx. For dx=4 and dy=2, it plots
			// (0,0), (1,1), (2,1), (3,2) and (4,2), taking a y step whenever the term is not
			// negative.
			if(dx > dy)
			{
				i = dyy - dx;
				// The loop runs dx+1 times, so both endpoints are plotted.
				for(float dx_temp = 0;dx_temp <= dx;dx_temp = dx_temp + 1)
				{
					// Casting truncates the fractional clipped coordinates, so a clipped y of 50.5
					// lands on row 50.
					x = (int)x0;
					y = (int)y0;
					float T = zb[y][x];
					float front = z;
					float temp = front - T;
					if(temp < 0)
					{
						temp = -temp;
					}
					// A stored 0 counts as empty and is always overwritten; otherwise the pixel is
					// drawn only when the line's z exceeds the stored value, so a larger z is
					// treated as nearer.
					if(zb[y][x] == 0 || T < front)
					{
						scr.SetPixel(x, y, lineColor);
						zb[y][x] = z;
						// Each winning pixel also gets the value 30 in the matching zQueue cell,
						// next to its new depth.
						zq[y][x] = 30;
					}
					// When the error term is not negative, take a minor-axis step and pay back the
					// doubled major length.
					if(i >= 0)
					{
						i = i - dxx;
						y0 = y0 + step_y;
					}
					i = i + dyy;
					x0 = x0 + step_x;
					z = z + step_z;
				}
			}
			else
			{
				// The y-major walk mirrors the x-major one with the roles of x and y swapped,
				// starting the error term at 2dx - dy.
				i = dxx - dy;
				for(float dy_temp = 0;dy_temp <= dy;dy_temp = dy_temp + 1)
				{
					x = (int)x0;
					y = (int)y0;
					float T = zb[y][x];
					float front = z;
					float temp = front - T;
					if(temp < 0)
					{
						temp = -temp;
					}
					if(zb[y][x] == 0 || T < front)
					{
						scr.SetPixel(x, y, lineColor);
						zb[y][x] = z;
						zq[y][x] = 30;
					}
					if(i >= 0)
					{
						i = i - dyy;
						x0 = x0 + step_x;

					}
					i = i + dxx;
					y0 = y0 + step_y;
					z = z + step_z;
				}
			}
			return 1;
		}

		/*new clip method cohen and sutherland method increased*/
		internal static void Draw_Clip_LineINVZ(gbVertex4D p0, gbVertex4D p1, Color lineColor, Bitmap scr, gbZbuffer buffer, ClippingRectangle cr)
		{

			// Takes vertices, rounds X and Y to whole pixels and stores depth as 1/(Z+0.5), then
			// clips and draws with the INVZ pair. The (int) cast truncates toward zero, so the
			// +0.5 rounds only non-negative coordinates to nearest.
			float x0, y0, z0, x1, y1, z1;
			float width = scr.Width;
			float height = scr.Height;
			x0 = (int)(p0.v.X + 0.5f);
			y0 = (int)(p0.v.Y + 0.5f);
			// For example, Z = 1.5 gives 1/2 = 0.5. A smaller Z gives a larger value, which the
			// larger-wins depth test in Draw_LineINVZ then favours.
			z0 = 1 / (p0.v.Z + 0.5f);
			x1 = (int)(p1.v.X + 0.5f);
			y1 = (int)(p1.v.Y + 0.5f);
			z1 = 1 / (p1.v.Z + 0.5f);

			if(Clip_LineINVZ(ref x0, ref y0, ref z0, ref x1, ref y1, ref z1, width, height, cr) == 1)
			{
				RegionHandling.Draw_LineINVZ(x0, y0, z0, x1, y1, z1, lineColor, scr, buffer);
			}
		}

		/// <summary>
		/// Uses the same outcode scheme and edge choices as Clip_Line. Here z is interpolated
		/// without an offset, and every interpolated x or y carries +0.5, including the single-edge
		/// cases of the second endpoint.
		/// </summary>
		private static int Clip_LineINVZ(ref float x1, ref float y1, ref float z1, ref float x2, ref float y2, ref float z2, float maxWidth, float maxHeight, ClippingRectangle cr)
		{
			float i_x1 = x1;
			float i_y1 = y1;
			float i_z1 = z1;
			float i_x2 = x2;
			float i_y2 = y2;
			float i_z2 = z2;
			float min_clip_x = cr.min_clip_x;
			float max_clip_x = cr.max_clip_x;
			float min_clip_y = cr.min_clip_y;
			float max_clip_y = cr.max_clip_y;
			int code_p0 = 0;
			int code_p1 = 0;
			if (y1 < min_clip_y)
			{
				code_p0 = code_p0 + 2;
			}
			else if (y1 > max_clip_y)
			{
				code_p0 = code_p0 + 4;
			}
			if (x1 < min_clip_x)
			{
				code_p0 = code_p0 + 16;
			}
			else if (x1 > max_clip_x)
			{
				code_p0 = code_p0 + 8;
			}
			if (y2 < min_clip_y)
			{
				code_p1 = code_p1 + 2;
			}
			else if (y2 > max_clip_y)
			{
				code_p1 = code_p1 + 4;
			}
			if (x2 < min_clip_x)
			{
				code_p1 = code_p1 + 16;
			}
			else if (x2 > max_clip_x)
			{
				code_p1 = code_p1 + 8;
			}
			// The shared-bit rejection and the both-inside acceptance work exactly as in
			// Clip_Line.
			if ((code_p0 & code_p1) != 0)
			{
				return 0;
			}
			if (code_p0 == 0 && code_p1 == 0)
			{
				return 1;
			}
			switch (code_p0)
			{
				case 2:
					/* y1 < min_clip_y */
					y1 = min_clip_y;
					x1 = x1 + 0.5f + (min_clip_y - i_y1) * (i_x2 - i_x1) / (i_y2 - i_y1);
					// The reciprocal depth is interpolated linearly in the same proportion as x
					// along the segment.
					z1 = z1 + (min_clip_y - i_y1) * (i_z2 - i_z1) / (i_y2 - i_y1);
					break;
				case 4:
					/* y1 > max_clip_y */
					y1 = max_clip_y;
					x1 = x1 + 0.5f + (max_clip_y - i_y1) * (i_x2 - i_x1) / (i_y2 - i_y1);
					z1 = z1 + (max_clip_y - i_y1) * (i_z2 - i_z1) / (i_y2 - i_y1);
					break;
				case 8:
					/* x1 > max_clip_x */
					x1 = max_clip_x;
					y1 = y1 + 0.5f + (max_clip_x - i_x1) * (i_y2 - i_y1) / (i_x2 - i_x1);
					z1 = z1 + (max_clip_x - i_x1) * (i_z2 - i_z1) / (i_x2 - i_x1);
					break;
				case 16:
					/* x1 < min_clip_x */
					x1 = min_clip_x;
					y1 = y1 + 0.5f + (min_clip_x - i_x1) * (i_y2 - i_y1) / (i_x2 - i_x1);
					z1 = z1 + (min_clip_x - i_x1) * (i_z2 - i_z1) / (i_x2 - i_x1);
					break;
				case 10:
					y1 = min_clip_y;		/* y1 < min_clip_y */
					x1 = x1 + 0.5f + (min_clip_y - i_y1) * (i_x2 - i_x1) / (i_y2 - i_y1);
					z1 = z1 + (min_clip_y - i_y1) * (i_z2 - i_z1) / (i_y2 - i_y1);
					if ((x1 > max_clip_x) || (x1 < min_clip_x)) /* x1 > max_clip_x || x1 < min_clip_x */
					{
						x1 = max_clip_x;
						y1 = i_y1 + 0.5f + (max_clip_x - i_x1) * (i_y2 - i_y1) / (i_x2 - i_x1);
						z1 = i_z1 + (max_clip_x - i_x1) * (i_z2 - i_z1) / (i_x2 - i_x1);
					}
					break;

				case 12: /* y1 > max_clip_y */
					y1 = max_clip_y;
					x1 = x1 + 0.5f + (max_clip_y - i_y1) * (i_x2 - i_x1) / (i_y2 - i_y1);
					z1 = z1 + (max_clip_y - i_y1) * (i_z2 - i_z1) / (i_y2 - i_y1);
					if ((x1 > max_clip_x) || (x1 < min_clip_x)) /* x1 > max_clip_x || x1 < min_clip_x*/
					{
						x1 = max_clip_x;
						y1 = i_y1 + 0.5f + (max_clip_x - i_x1) * (i_y2 - i_y1) / (i_x2 - i_x1);
						z1 = i_z1 + (max_clip_x - i_x1) * (i_z2 - i_z1) / (i_x2 - i_x1);
					}
					break;

				case 18: /* y1 < min_clip_y */
					y1 = min_clip_y;
					x1 = x1 + 0.5f + (min_clip_y - i_y1) * (i_x2 - i_x1) / (i_y2 - i_y1);
					z1 = z1 + (min_clip_y - i_y1) * (i_z2 - i_z1) / (i_y2 - i_y1);
					if ((x1 > max_clip_x) || (x1 < min_clip_x)) /* x1 > max_clip_x || x1 < min_clip_x */
					{
						x1 = min_clip_x;
						y1 = i_y1 + 0.5f + (min_clip_x - i_x1) * (i_y2 - i_y1) / (i_x2 - i_x1);
						z1 = i_z1 + (min_clip_x - i_x1) * (i_z2 - i_z1) / (i_x2 - i_x1);
					}
					break;
				case 20: /* y1 > max_clip_y */
					y1 = max_clip_y;
					x1 = x1 + 0.5f + (max_clip_y - i_y1) * (i_x2 - i_x1) / (i_y2 - i_y1);
					z1 = z1 + (max_clip_y - i_y1) * (i_z2 - i_z1) / (i_y2 - i_y1);
					if ((x1 > max_clip_x) || (x1 < min_clip_x)) /* x1 > max_clip_x || x1 < min_clip_x */
					{
						x1 = min_clip_x;
						y1 = i_y1 + 0.5f + (min_clip_x - i_x1) * (i_y2 - i_y1) / (i_x2 - i_x1);
						z1 = i_z1 + (min_clip_x - i_x1) * (i_z2 - i_z1) / (i_x2 - i_x1);
					}
					break;
			}/* end switch */
			// The second endpoint is interpolated toward the first endpoint's saved values.
			switch (code_p1)
			{
				case 2: /* y2 < min_clip_y */
					y2 = min_clip_y;
					x2 = x2 + 0.5f + (min_clip_y - i_y2) * (i_x1 - i_x2) / (i_y1 - i_y2);
					z2 = z2 + (min_clip_y - i_y2) * (i_z1 - i_z2) / (i_y1 - i_y2);
					break;
				case 4:	/* y2 > max_clip_y */
					y2 = max_clip_y;
					x2 = x2 + 0.5f + (max_clip_y - i_y2) * (i_x1 - i_x2) / (i_y1 - i_y2);
					z2 = z2 + (max_clip_y - i_y2) * (i_z1 - i_z2) / (i_y1 - i_y2);
					break;
				case 8:	/* x2 > max_clip_x */
					x2 = max_clip_x;
					y2 = y2 + 0.5f + (max_clip_x - i_x2) * (i_y1 - i_y2) / (i_x1 - i_x2);
					z2 = z2 + (max_clip_x - i_x2) * (i_z1 - i_z2) / (i_x1 - i_x2);
					break;
				case 16:/* x2 < min_clip_x */
					x2 = min_clip_x;
					y2 = y2 + 0.5f + (min_clip_x - i_x2) * (i_y1 - i_y2) / (i_x1 - i_x2);
					z2 = z2 + (min_clip_x - i_x2) * (i_z1 - i_z2) / (i_x1 - i_x2);
					break;
				case 10: /* y2 < min_clip_y */
					y2 = min_clip_y;
					x2 = x2 + 0.5f + (min_clip_y - i_y2) * (i_x1 - i_x2) / (i_y1 - i_y2);
					z2 = z2 + (min_clip_y - i_y2) * (i_z1 - i_z2) / (i_y1 - i_y2);
					if ((x2 > max_clip_x) || (x2 < min_clip_x)) /* x2 > max_clip_x || x2 < min_clip_x */
					{
						x2 = max_clip_x;
						y2 = i_y2 + 0.5f + (max_clip_x - i_x2) * (i_y1 - i_y2) / (i_x1 - i_x2);
						z2 = i_z2 + (max_clip_x - i_x2) * (i_z1 - i_z2) / (i_x1 - i_x2);
					}
					break;
				case 12: /* y2 > max_clip_y */
					y2 = max_clip_y;
					x2 = x2 + 0.5f + (max_clip_y - i_y2) * (i_x1 - i_x2) / (i_y1 - i_y2);
					z2 = z2 + (max_clip_y - i_y2) * (i_z1 - i_z2) / (i_y1 - i_y2);
					if ((x2 > max_clip_x) || (x2 < min_clip_x)) /* x2 > max_clip_x || x2 < min_clip_x */
					{
						x2 = max_clip_x;
						y2 = i_y2 + 0.5f + (max_clip_x - i_x2) * (i_y1 - i_y2) / (i_x1 - i_x2);
						z2 = i_z2 + (max_clip_x - i_x2) * (i_z1 - i_z2) / (i_x1 - i_x2);
					}
					break;
				case 18: /* y2 < min_clip_y */
					y2 = min_clip_y;
					x2 = x2 + 0.5f + (min_clip_y - i_y2) * (i_x1 - i_x2) / (i_y1 - i_y2);
					z2 = z2 + (min_clip_y - i_y2) * (i_z1 - i_z2) / (i_y1 - i_y2);
					if ((x2 > max_clip_x) || (x2 < min_clip_x)) /* x2 > max_clip_x || x2 < min_clip_x */
					{
						x2 = min_clip_x;
						y2 = i_y2 + 0.5f + (min_clip_x - i_x2) * (i_y1 - i_y2) / (i_x1 - i_x2);
						z2 = i_z2 + (min_clip_x - i_x2) * (i_z1 - i_z2) / (i_x1 - i_x2);
					}
					break;
				case 20: /* y2 > max_clip_y */
					x2 = x2 + 0.5f + (max_clip_y - i_y2) * (i_x1 - i_x2) / (i_y1 - i_y2);
					y2 = max_clip_y;
					z2 = z2 + (max_clip_y - i_y2) * (i_z1 - i_z2) / (i_y1 - i_y2);
					if ((x2 > max_clip_x) || (x2 < min_clip_x)) /* x2 > max_clip_x || x2 < min_clip_x */
					{
						x2 = min_clip_x;
						y2 = i_y2 + 0.5f + (min_clip_x - i_x2) * (i_y1 - i_y2) / (i_x1 - i_x2);
						z2 = i_z2 + (min_clip_x - i_x2) * (i_z1 - i_z2) / (i_x1 - i_x2);
					}
					break;

			}
			// The same final check as in Clip_Line catches segments that pass outside a corner.
			if ((x1 >= min_clip_x) && (x1 <= max_clip_x) && (y1 >= min_clip_y) && (y1 <= max_clip_y) &&
				(x2 >= min_clip_x) && (x2 <= max_clip_x) && (y2 >= min_clip_y) && (y2 <= max_clip_y))
			{
				x1 = x1;
				y1 = y1;
				z1 = z1;
				x2 = x2;
				y2 = y2;
				z2 = z2;
				return 1;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Uses the same walk, depth test and zQueue mark as Draw_Line, but the incoming reciprocal
		/// depths are used as given with no 1.003 scaling.
		/// </summary>
		private static int Draw_LineINVZ(float x0, float y0, float z0, float x1,
			float y1, float z1, Color lineColor, Bitmap scr, gbZbuffer buffer)
		{
			float dx;
			float dy;
			float dz;
			float step_x;
			float step_y;
			float dxx;
			float dyy;
			float i;
			float step_z;
			int x;
			int y;
			float[][] zb = buffer.zbuffer;
			byte[][] zq = buffer.zQueue;
			dx = x1 - x0;
			dy = y1 - y0;
			// Here z holds 1/(Z+0.5), so interpolating it steps the reciprocal depth evenly per
			// pixel.
			dz = z1 - z0;
			float z = z0;
			if (dx >= 0)
			{
				step_x = 1;
			}
			else
			{
				step_x = -1;
				dx = -dx;
			}
			if (dy >= 0)
			{
				step_y = 1;
			}
			else
			{
				step_y = -1;
				dy = -dy;
			}
			dxx = dx * 2;
			dyy = dy * 2;
			if (dx > dy)
			{
				step_z = dz / (x1 - x0);
				if (x1 - x0 < 0)
				{
					step_z = -step_z;
				}
			}
			else
			{
				step_z = dz / (y1 - y0);
				if (y1 - y0 < 0)
				{
					step_z = -step_z;
				}
			}
			if (dx > dy)
			{
				i = dyy - dx;
				for (float dx_temp = 0; dx_temp <= dx; dx_temp = dx_temp + 1)
				{
					x = (int)x0;
					y = (int)y0;
					

					float T = zb[y][x];
					float front = z;
					float temp = front - T;
					if (temp < 0)
					{
						temp = -temp;
					}
					// A stored 0 always loses; otherwise the larger reciprocal wins, which means
					// the smaller Z+0.5 when values are positive.
					if (zb[y][x] == 0 || T < front)
					{
						scr.SetPixel(x, y, lineColor);
						zb[y][x] = z;
						zq[y][x] = 30;
					}
					if (i >= 0)
					{
						i = i - dxx;
						y0 = y0 + step_y;
					}
					i = i + dyy;
					x0 = x0 + step_x;
					z = z + step_z;
				}
			}
			else
			{
				i = dxx - dy;
				for (float dy_temp = 0; dy_temp <= dy; dy_temp = dy_temp + 1)
				{
					x = (int)x0;
					y = (int)y0;

					float T = zb[y][x];
					float front = z;
					float temp = front - T;
					if (temp < 0)
					{
						temp = -temp;
					}
					if (zb[y][x] == 0 || T < front)
					{
						scr.SetPixel(x, y, lineColor);
						zb[y][x] = z;
						zq[y][x] = 30;
					}
					if (i >= 0)
					{
						i = i - dyy;
						x0 = x0 + step_x;

					}
					i = i + dxx;
					y0 = y0 + step_y;
					z = z + step_z;
				}
			}
			return 1;
		}

		/// <summary>
		/// Fills LitColor[0..2] for each eligible triangle from its base colour and every light
		/// that is not Off. It always returns 0, including when the whole object is skipped.
		/// </summary>
		public static int Light_Object(gbObject4D obj, gbCamera4D camera, gbLight[] lights)
		{
			int a, b, c = 0;		// used to hold indices for lighting calculations

			float red = 0, green = 0, blue = 0;								// base color
			float lit_red = 0, lit_green = 0, lit_blue = 0;					// accumulated color
			float lit_red0 = 0, lit_green0 = 0, lit_blue0 = 0;				// vertex 0 color
			float lit_red1 = 0, lit_green1 = 0, lit_blue1 = 0;				// vertex 1 color
			float lit_red2 = 0, lit_green2 = 0, lit_blue2 = 0;				// vertex 2 color
			float dp;
			gbPoint4D lightpoint;
			gbPoint4D lightdirection;
			gbVector4D surfaceNormal;
			gbPoint4D sumOfRays;


			// An inactive, culled, invisible or null object is skipped entirely and no poly flags
			// change.
			if(!obj.StateActive || obj.StateCulled || !obj.StateVisible || obj.StateNull)
			{
				return 0;
			}

			// unpack the number of polys in this object
			for(int face = 0; face < obj.Triangles.GetLength(0); face++)
			{
				// The outer index picks both this array of polys and the matching row of
				// PointsTRAN used to look up vertices.
				gbPoly4D[] temp = obj.Triangles[face];
				// process each poly
				for(int poly = 0; poly < temp.GetLength(0); poly++)
				{
					gbPoly4D currentPoly = temp[poly];
					// Polys that are inactive, back-facing, clipped, null or already lit are
					// skipped, so calling this again does not relight a poly until IsLit is
					// cleared.
					if(currentPoly.IsActive && !currentPoly.IsBackFace && !currentPoly.IsClipped &&
						!currentPoly.IsNULL && !currentPoly.IsLit)
					{
						// The flag is set before any lighting, so a poly stays marked even if an
						// unsupported light type throws partway through.
						currentPoly.IsLit = true;
						a = currentPoly.AngleA;
						b = currentPoly.AngleB;
						c = currentPoly.AngleC;
						// The per-vertex sums are reset here, so a poly that is neither flat,
						// texture nor Gouraud ends up with black in all three slots.
						lit_red0 = 0; lit_green0 = 0; lit_blue0 = 0;
						lit_red1 = 0; lit_green1 = 0; lit_blue1 = 0;
						lit_red2 = 0; lit_green2 = 0; lit_blue2 = 0;
						// Flat and texture modes light the face once and copy the running total to
						// all three vertices after each light, so with no lit lights every channel
						// stays 0.
						if(currentPoly.ShadeModeIsFlat || currentPoly.ShadeModeIsTexture)
						{
							red = currentPoly.color.R;
							green = currentPoly.color.G;
							blue = currentPoly.color.B;
							lit_red = 0;
							lit_green = 0;
							lit_blue = 0;
							// Lights are summed in array order. An Off light is skipped, and any
							// type other than Ambient or Infinite throws.
							foreach(gbLight light in lights)
							{
								if(light.lightState == LightState.Off)
								{
									continue;
								}
								switch(light.lightType)
								{
									case LightType.Ambient:

										// simply multiply each channel against the color itself
										lit_red = lit_red + (light.Ambient.R * red) / 256;
										// Ambient adds Ambient times the base colour divided by
										// 256 to each channel, so an ambient channel of 256 would
										// reproduce the base value.
										lit_green = lit_green + (light.Ambient.G * green) / 256;
										lit_blue = lit_blue + (light.Ambient.B * blue) / 256;
										// as there are three vertices, you have to assign all three colors
										// even in flat mode, because we don't know which vertex will be used
										lit_red0 = lit_red;
										lit_red1 = lit_red;
										lit_red2 = lit_red;
										lit_green0 = lit_green;
										lit_green1 = lit_green;
										lit_green2 = lit_green;
										lit_blue0 = lit_blue;
										lit_blue1 = lit_blue;
										lit_blue2 = lit_blue;
										break;
									case LightType.Infinite:
										// These are the triangle's three transformed vertex
										// positions, taken by the indices AngleA, AngleB and
										// AngleC.
										lightpoint = obj.PointsTRAN[face][a].v;
										lightdirection = obj.PointsTRAN[face][b].v;
										sumOfRays = obj.PointsTRAN[face][c].v;
										gbVector4D ray1, ray2;
										ray1 = gbVector4D.Build(lightpoint, lightdirection);
										ray2 = gbVector4D.Build(lightpoint, sumOfRays);
										// The face normal is the cross product of the edge from
										// vertex a to b with the edge from a to c. Its direction
										// therefore depends on the order of the three vertices.
										surfaceNormal = gbVector4D.CrossProduct(ray1, ray2);
										surfaceNormal.Normalize();
										// Only a positive dot product with TDirection adds light,
										// so faces turned away from the light keep just their
										// ambient part.
										dp = gbVector4D.DotProduct(surfaceNormal, light.TDirection);
										if(dp > 0)
										{
											float kl;
											// kl is 128*dp, so the contribution equals
											// Diffuse*colour*dp/256. For example, Diffuse.R 255,
											// red 200 and dp 0.5 give 255*200*64/32768, which is
											// about 99.6.
											kl = 128 * (dp);
											lit_red = lit_red + (light.Diffuse.R * red * kl) / 32768;
											lit_green = lit_green + (light.Diffuse.G * green * kl) / 32768;
											lit_blue = lit_blue + (light.Diffuse.B * blue * kl) / 32768;
										}
										lit_red0 = lit_red;
										lit_red1 = lit_red;
										lit_red2 = lit_red;
										lit_green0 = lit_green;
										lit_green1 = lit_green;
										lit_green2 = lit_green;
										lit_blue0 = lit_blue;
										lit_blue1 = lit_blue;
										lit_blue2 = lit_blue;
										break;
									// An unknown light type stops lighting for the whole object,
									// not just for this poly.
									default:
										throw new ArgumentException("Light type not supported");
								}
							}
						}
						else
							if(currentPoly.ShadeModeIsGouraud)
						{
							// Gouraud mode keeps separate sums for each vertex and lights each one
							// from its own normal.
							red = currentPoly.color.R;
							green = currentPoly.color.G;
							blue = currentPoly.color.B;
							lit_red0 = 0;
							lit_green0 = 0;
							lit_blue0 = 0;
							lit_red1 = 0;
							lit_green1 = 0;
							lit_blue1 = 0;
							lit_red2 = 0;
							lit_green2 = 0;
							lit_blue2 = 0;
							foreach(gbLight light in lights)
							{
								if(light.lightState == LightState.Off)
								{
									continue;
								}
								switch(light.lightType)
								{
									case LightType.Ambient:
										// simply multiply each channel against the color itself

										float aRedL = (light.Ambient.R * red) / 255;
										// The Gouraud ambient term divides by 255, where the flat
										// path divides by 256.
										float aGreenL = (light.Ambient.G * green) / 255;
										float aBlueL = (light.Ambient.B * blue) / 255;

										// vertex 0
										lit_red0 = lit_red0 + aRedL;
										lit_green0 = lit_green0 + aGreenL;
										lit_blue0 = lit_blue0 + aBlueL;

										// vertex 1
										lit_red1 = lit_red1 + aRedL;
										lit_green1 = lit_green1 + aGreenL;
										lit_blue1 = lit_blue1 + aBlueL;

										// vertex 2
										lit_red2 = lit_red2 + aRedL;
										lit_green2 = lit_green2 + aGreenL;
										lit_blue2 = lit_blue2 + aBlueL;

										break;

									case LightType.Infinite:
										// use normal for vertex 0
										gbVector4D nv;
										// The vertex normals are in world space; the camera's
										// turn brings them to the camera space of TDirection,
										// where flat mode takes its face normal.
										nv = gbVector4D.Multiply(obj.PointsTRAN[face][a].n, camera.mcam);
										nv.Normalize();

										// A negative or zero result leaves vertex 0 unchanged for
										// this light.
										dp = gbVector4D.DotProduct(nv, light.TDirection);

										if(dp > 0)
										{
											float kl = 128 * (dp);
											lit_red0 = lit_red0 + (light.Diffuse.R * red * kl) / 32768;
											lit_green0 = lit_green0 + (light.Diffuse.G * green * kl) / 32768;
											lit_blue0 = lit_blue0 + (light.Diffuse.B * blue * kl) / 32768;
										}

										// vertex 1
										gbVector4D nv1;
										// Vertex 1 repeats the vertex 0 steps with the normal at
										// index b.
										nv1 = gbVector4D.Multiply(obj.PointsTRAN[face][b].n, camera.mcam);
										nv1.Normalize();

										dp = gbVector4D.DotProduct(nv1, light.TDirection);
										if(dp > 0)
										{
											float kl = 128 * (dp);
											lit_red1 = lit_red1 + (light.Diffuse.R * red * kl) / 32768;
											lit_green1 = lit_green1 + (light.Diffuse.G * green * kl) / 32768;
											lit_blue1 = lit_blue1 + (light.Diffuse.B * blue * kl) / 32768;
										}

										// vertex 2
										gbVector4D nv2;
										// Vertex 2 uses the normal at index c.
										nv2 = gbVector4D.Multiply(obj.PointsTRAN[face][c].n, camera.mcam);
										nv2.Normalize();
										// diffuse dot product of normal and light source
										dp = gbVector4D.DotProduct(nv2, light.TDirection);

										if(dp > 0)
										{
											float kl = 128 * (dp);
											lit_red2 = lit_red2 + (light.Diffuse.R * red * kl) / 32768;
											lit_green2 = lit_green2 + (light.Diffuse.G * green * kl) / 32768;
											lit_blue2 = lit_blue2 + (light.Diffuse.B * blue * kl) / 32768;
										}

										break;
									default:
										throw new ArgumentException("Light type not supported");
								}
							}
						}
						// The channels are capped at 255 because Color.FromArgb rejects larger
						// components. No lower cap is applied, since every term added is a
						// non-negative product.
						lit_red0 = Math.Min(lit_red0, 255);
						lit_green0 = Math.Min(lit_green0, 255);
						lit_blue0 = Math.Min(lit_blue0, 255);
						lit_red1 = Math.Min(lit_red1, 255);
						lit_green1 = Math.Min(lit_green1, 255);
						lit_blue1 = Math.Min(lit_blue1, 255);
						lit_red2 = Math.Min(lit_red2, 255);
						lit_green2 = Math.Min(lit_green2, 255);
						lit_blue2 = Math.Min(lit_blue2, 255);
						// assign color as integer rgb
						currentPoly.LitColor[0] = Color.FromArgb((int)lit_red0, (int)lit_green0, (int)lit_blue0);
						currentPoly.LitColor[1] = Color.FromArgb((int)lit_red1, (int)lit_green1, (int)lit_blue1);
						currentPoly.LitColor[2] = Color.FromArgb((int)lit_red2, (int)lit_green2, (int)lit_blue2);
					}

				}

			}

			return 0;

		}
	}
	/* end Class */
}/* end namespace */
