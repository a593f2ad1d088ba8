/*
 * Holds a three-dimensional point whose coordinates are set once by the constructor and compared
 * by exact float equality.
 */
namespace Com.MelvoLor.GeoChart.Common
{
	/// <summary>
	/// Immutable point, compared by value with == and !=, like Vector3D.
	/// </summary>
	public class Point3D
	{
		private float x;
		private float y;
		private float z;

		public Point3D(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public float X { get { return this.x; } }
		public float Y { get { return this.y; } }
		public float Z { get { return this.z; } }

		public static bool operator ==(Point3D a, Point3D b)
		{
			// A null operand throws when its X is read, and a NaN coordinate never equals
			// anything.
			return (a.X == b.X && a.Y == b.Y && a.Z == b.Z);
		}

		public static bool operator !=(Point3D a, Point3D b)
		{
			// Defined as the negation of ==, so the two operators always agree.
			return !(a == b);
		}
	}
}
