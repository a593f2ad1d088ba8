namespace Com.MelvoLor.GeoChart._4D
{
	/// <summary>
	/// A point in homogeneous coordinates; W is 1 for an ordinary point.
	/// </summary>
	public class gbPoint4D
	{
		public float X;
		public float Y;
		public float Z;
		public float W;

		public gbPoint4D()
		{
			W = 1;
		}

		public gbPoint4D(float x, float y, float z, float w)
		{
			X = x;
			Y = y;
			Z = z;
			W = w;
		}

		public gbPoint4D(gbPoint4D p)
		{
			X = p.X;
			Y = p.Y;
			Z = p.Z;
			W = p.W;
		}

		/// <summary>
		/// The point as a row vector times the matrix, so row 3 of the matrix translates it.
		/// Always returns a new point.
		/// </summary>
		public static gbPoint4D Multiply(gbPoint4D p, gbMatrix4D m)
		{
			float[] a = m.M;
			return new gbPoint4D(
				p.X * a[0] + p.Y * a[4] + p.Z * a[8] + p.W * a[12],
				p.X * a[1] + p.Y * a[5] + p.Z * a[9] + p.W * a[13],
				p.X * a[2] + p.Y * a[6] + p.Z * a[10] + p.W * a[14],
				p.X * a[3] + p.Y * a[7] + p.Z * a[11] + p.W * a[15]);
		}

		/// <summary>
		/// The vector from one point to another: to - from.
		/// </summary>
		public static gbVector4D Build(gbPoint4D from, gbPoint4D to)
		{
			return new gbVector4D(to.X - from.X, to.Y - from.Y, to.Z - from.Z, 1);
		}
	}
}
