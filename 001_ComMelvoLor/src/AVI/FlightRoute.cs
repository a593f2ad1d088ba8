using System;
using System.Collections;
using System.Drawing;

namespace Com.MelvoLor.AVI
{
	/// <summary>
	/// Structure that describes the position of an object in the GeoChart world.
	/// </summary>
	public struct ObjectPosition
	{
		public float positionX;
		public float positionY;
		public float positionZ;
		public string regionKey;

		public ObjectPosition(string RegionKey, float x, float y, float z)
		{
			positionX = x;
			positionY = y;
			positionZ = z;
			regionKey = RegionKey;
		}
	}

	/// <summary>
	/// Class that simulates the flight of the camera based on the input positions,
	/// by localy interpolating the camera posotion
	/// </summary>
	public class FlightSimulator
	{

		/// <summary>
		/// Creates a route in the shape of the bouncing light between input objects
		/// </summary>
		/// <param name="op">ObjectPosition[] - Array of input objects</param>
		/// <param name="focusDistance">int - Number of units that focus lags from the camera</param>
		/// <param name="jumpMaxHeight">int - Height of object jumps</param>
		/// <param name="speedFactor">double - speed factor</param>
		/// <param name="minHopsBetweenObjects">int - Minimal number of slides between objects</param>
		/// <param name="regionHighlightHeight">int - Height of highlight</param>
		/// <param name="focusRelativeHeight">int - Elevation of focus above object</param>
		/// <param name="cameraRelativeHeight">int - Elevation of camera above object</param>
		/// <returns>Returns paths of FlightPosition</returns>
		public static FlightPosition[] CreateFlightRouteJumper (ObjectPosition[] op, int focusDistance, 
			int jumpMaxHeight, float speedFactor, int minHopsBetweenObjects, int regionHighlightHeight,
			int focusRelativeHeight, int cameraRelativeHeight)
		{
			ArrayList flightRoute = new ArrayList();
            
			// Each consecutive pair of positions yields one leg, so fewer than two positions give
			// an empty route. The last frame of one leg and the first frame of the next both sit
			// on the shared object.
			for (int i = 0 ; i < op.GetLength(0) - 1 ; i++) 
			{
				// koordinate pocetka i kraja
				float x1 = op[i].positionX;
				float z1 = op[i].positionZ;
				float y1 = op[i].positionY;
				float x2 = op[i + 1].positionX;
				float z2 = op[i + 1].positionZ;
				float y2 = op[i + 1].positionY;
				
				// kolika je optimalna velicina skoka
				int brojSegmenata = ProposeNumberOfSegments
					(new PointF(x1,z1), new PointF(x2,z2), speedFactor, minHopsBetweenObjects);

				// prvi tacan skok, drugi je 0.01 koordinate 2, da focus na kameri bude popravljen
				// izracuna se koordinata prve tacke fokusx, fokusy, fokusz
				float deltaX = x2 - x1;
				float deltaZ = z2 - z1;
				// Both control points lie about 99% of the way along, so the focus runs ahead of a
				// linear pace and leads the camera. Ground-plane curves keep Z in the PointF's Y.
				PointF[] fokusx = ArrayBezier(new PointF(x1, z1), 
					new PointF((int)(x1 + 0.99f * deltaX), (int)(z1 + deltaZ*0.99f)),
					new PointF(x2, z2),
					new PointF((int)(x2 - 0.01f * deltaX), (int)(z2 - deltaZ*0.01f)), brojSegmenata);
				PointF[] fokusy = ArrayBezier(new PointF(x1, y1 + focusRelativeHeight), 
					new PointF(x1, y1 + focusRelativeHeight), new PointF(x2, y2 + focusRelativeHeight), 
					new PointF(x2, y2 + focusRelativeHeight), brojSegmenata);

				// The camera ends each leg focusDistance behind its object on Z and swings further
				// back in between. For z1 = z2 = 0 the midpoint is 1.75 × focusDistance behind.
				PointF[] kamerax = ArrayBezier(new PointF(x1, z1 - focusDistance), 
					new PointF(x1, z1 - focusDistance * 2), new PointF(x2, z2 - focusDistance),
					new PointF(x2, z2 - focusDistance * 2), brojSegmenata);
				// Both control points add jumpMaxHeight, so with y1 = y2 the camera peaks at
				// cameraRelativeHeight + 0.75 × jumpMaxHeight at mid-leg.
				PointF[] kameray = ArrayBezier(new PointF(x1, y1 + cameraRelativeHeight), 
					new PointF(x1, y1 + cameraRelativeHeight + jumpMaxHeight),
					new PointF(x2, y2 + cameraRelativeHeight),
					new PointF(x2, y2 + cameraRelativeHeight + jumpMaxHeight), brojSegmenata);
				
				for (int j = 0 ; j < brojSegmenata ; j++) 
				{
					// dodavanje vrednosti u putanju leta
					FlightPosition f = new FlightPosition();
					f.cameraX = kamerax[j].X;
					f.cameraY = kameray[j].Y;
					// Z comes from the Y slot of the ground-plane curve.
					f.cameraZ = kamerax[j].Y;
					f.focusX = fokusx[j].X;
					f.focusY = fokusy[j].Y;
					f.focusZ = fokusx[j].Y;
					f.subSlideNo = j;

					f.startingObjKey = op[i].regionKey;
					f.endingObjKey = op[i + 1].regionKey;
					// The start weight falls from 1 to 0 and the end weight rises from 0 to 1 over
					// the leg. With a single segment, both are zero divided by zero.
					f.startingObjRelativeElevation = ((float)brojSegmenata - 1f - (float)j) / ((float)brojSegmenata - 1f);
					f.endingObjRelativeElevation = (float)j / ((float)brojSegmenata - 1f);
				
					ObjectPosition cp = new ObjectPosition("", f.cameraX, f.cameraY, f.cameraZ);
					ObjectPosition fp = new ObjectPosition("", f.focusX, f.focusY, f.focusZ);

					float[] angle = CalculateCameraAngle(cp, fp);
					// The angle array holds yaw then pitch, so the indices cross over here.
					f.angleX = angle[1];
					f.angleY = angle[0];
					f.angleZ = 0;

					flightRoute.Add(f);
				}
			}

			flightRoute.TrimToSize();
			FlightPosition[] returnValue = new FlightPosition[flightRoute.Count];
			for (int i = 0 ; i < flightRoute.Count ; i++)
			{
				returnValue[i] = (FlightPosition)flightRoute[i];
				// slideNo counts from 1 across the whole route, while subSlideNo restarts at 0 in
				// each leg.
				returnValue[i].slideNo = i + 1;
			}

			return returnValue;
		}

		/// <summary>
		/// Count the parameters of the camera for the input positions
		/// </summary>
		/// <param name="camera">ObjectPosition - input camera position</param>
		/// <param name="focus">ObjectPosition - input focus position</param>
		/// <returns>Angles of the camera</returns>
		public static float[] CalculateCameraAngle (ObjectPosition camera, ObjectPosition focus)
		{
			// izracunaj kut kamere, x rotira po kordinatnom sistemu x za ugao x odnosno gornji i donji ugao
			// izracunaj kut kamere, y rotira po kordinatnom sistemu y za ugao y
			double a = camera.positionX - focus.positionX;
			double b = camera.positionY - focus.positionY;
			double c = camera.positionZ - focus.positionZ;

			// x za ka_x
			double kax;
			// Yaw in degrees. When the camera is level with the focus on Z, it is ±90, opposite in
			// sign to the X offset. Otherwise atan is moved into the half facing +Z or −Z: with a
			// = 1, c = −1 gives −45 and c = 1 gives −135.
			if (Math.Abs(c) < 0.0001) 
			{
				kax = 90 * -Math.Sign(a);
			}
			else 
			{
				kax = Math.Atan(a / c) * 180 / Math.PI;
				kax = (c < 0) ? kax : -(Math.Sign(kax) * 180 - kax);
			}

			// y za ka_y
			double kay;
			// Pitch from the horizontal distance d: a camera 10 above and 10 away gives 45, and
			// straight above or below gives ±90.
			double d = Math.Sqrt(a * a + c * c);
			if (Math.Abs(d) < 0.0001) 
			{
				kay = 90 * Math.Sign(b);
			}
			else
			{
				kay = Math.Atan(b / d) * 180 / Math.PI;
				kay = (d > 0) ? kay : -(Math.Sign(kay) * 180 - kay);
			}

			float[] val = new float[2];
			val[0] = (float)kax;
			val[1] = (float)kay;

			return val;
		}

		/// <summary>
		/// Linear count of jump segmentation
		/// </summary>
		/// <param name="pointStart">PointF - start point of flyby</param>
		/// <param name="pointEnd">PointF - end point of flyby</param>
		/// <param name="speedFactor">float - speed factor</param>
		/// <param name="minimumHops">int - minimal hops</param>
		/// <returns>int - number of hops between start and end point</returns>
		public static int ProposeNumberOfSegments(PointF pointStart, PointF pointEnd, float speedFactor, int minimumHops)
		{
			// Ground-plane distance divided by speedFactor, truncated, but never below
			// minimumHops. From (0,0) to (30,40) at speedFactor 2 this gives 25.
			float diffX = pointEnd.X - pointStart.X;
			float diffY = pointEnd.Y - pointStart.Y;

			float dist = (float) Math.Sqrt(diffX*diffX + diffY*diffY);
			dist = (dist < 0) ? - dist: dist;
			dist = dist / speedFactor;

			int n = (int) dist;
			n = n < minimumHops ? minimumHops: n;

			return n;
		}

		/// <summary>
		/// Calculates intermediate jump points based on the bezier curves and start/end point
		/// </summary>
		/// <param name="pointStart">PointF - start point</param>
		/// <param name="poinCtrlStart">PointF - starting control point</param>
		/// <param name="pointEnd">PointF - end point</param>
		/// <param name="poinCtrlEnd">PointF - ending control point</param>
		/// <param name="brojSegmenata">int - number of hops</param>
		/// <returns>PointF[] - points of jump elevation</returns>
		public static PointF[] ArrayBezier (PointF pointStart, PointF poinCtrlStart, PointF pointEnd, PointF poinCtrlEnd, int brojSegmenata)
		{
			// Cubic Bezier in polynomial form, sampled at n evenly spaced t from 0 to 1; n = 5
			// gives t = 0, .25, .5, .75, 1. pointEnd comes before its control point. With n = 1
			// only the start point is returned, and with n = 0 the array is empty.
			PointF[] retVal = new PointF[brojSegmenata];

			float ax=0, bx=0, cx=0, ay=0, by=0, cy=0, t=0, mux=0, muy=0;
			int i;
			float pace = 1f / (brojSegmenata - 1f);

			cx = 3 * (poinCtrlStart.X - pointStart.X);
			bx = 3 * (poinCtrlEnd.X - poinCtrlStart.X) - cx;
			ax = pointEnd.X - pointStart.X - cx - bx;

			cy = 3 * (poinCtrlStart.Y - pointStart.Y);
			by = 3 * (poinCtrlEnd.Y - poinCtrlStart.Y) - cy;
			ay = pointEnd.Y - pointStart.Y - cy - by;

			t = 0;
			for (i = 0 ; i < brojSegmenata; i ++)
			{
				mux = (ax * t * t * t + bx * t * t + cx * t + pointStart.X);
				muy = (ay * t * t * t + by * t * t + cy * t + pointStart.Y);

				retVal[i].X = mux;
				retVal[i].Y = muy;

				// t accumulates by addition, so the last sample can differ slightly from pointEnd.
				t += pace;
			}

			return retVal;
		}
	}
}
