using System;

namespace Com.MelvoLor.GeoChart._4D
{
	/// <summary>
	/// A direction; every operation here works on X, Y and Z and leaves W aside.
	/// </summary>
	public class gbVector4D
	{
		public float X;
		public float Y;
		public float Z;
		public float W;

		public gbVector4D()
		{
			W = 1;
		}

		public gbVector4D(float x, float y, float z, float w)
		{
			X = x;
			Y = y;
			Z = z;
			W = w;
		}

		public gbVector4D(gbVector4D v)
		{
			X = v.X;
			Y = v.Y;
			Z = v.Z;
			W = v.W;
		}

		public static gbVector4D FromXYZW(float x, float y, float z, float w)
		{
			return new gbVector4D(x, y, z, w);
		}

		/// <summary>
		/// The vector from one point to another: to - from.
		/// </summary>
		public static gbVector4D Build(gbPoint4D from, gbPoint4D to)
		{
			return gbPoint4D.Build(from, to);
		}

		public static gbVector4D Build(gbVector4D from, gbVector4D to)
		{
			return new gbVector4D(to.X - from.X, to.Y - from.Y, to.Z - from.Z, 1);
		}

		public static gbVector4D CrossProduct(gbVector4D a, gbVector4D b)
		{
			return new gbVector4D(
				a.Y * b.Z - a.Z * b.Y,
				a.Z * b.X - a.X * b.Z,
				a.X * b.Y - a.Y * b.X,
				1);
		}

		public static float DotProduct(gbVector4D a, gbVector4D b)
		{
			return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
		}

		/// <summary>
		/// Scales X, Y and Z to length 1 in place; a zero vector stays as it is.
		/// </summary>
		public void Normalize()
		{
			float length = (float)Math.Sqrt(X * X + Y * Y + Z * Z);
			if (length == 0)
			{
				return;
			}
			X /= length;
			Y /= length;
			Z /= length;
		}

		/// <summary>
		/// The vector as a row times the upper 3x3 of the matrix: a direction is not translated.
		/// </summary>
		public static gbVector4D Multiply(gbVector4D v, gbMatrix4D m)
		{
			float[] a = m.M;
			return new gbVector4D(
				v.X * a[0] + v.Y * a[4] + v.Z * a[8],
				v.X * a[1] + v.Y * a[5] + v.Z * a[9],
				v.X * a[2] + v.Y * a[6] + v.Z * a[10],
				v.W);
		}
	}
}
