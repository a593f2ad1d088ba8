/*
 * Holds a slice's position and its start and end angles.
 */
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Com.MelvoLor.PieSlicer;

namespace Com.MelvoLor.PieSlicer
{
	public struct PieSliceData
	{
		public int pos;
		public float angleStart;
		public float angleEnd;
	}
	
}
