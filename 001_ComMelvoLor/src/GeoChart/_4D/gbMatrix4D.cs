namespace Com.MelvoLor.GeoChart._4D
{
	/// <summary>
	/// A 4x4 matrix stored row by row; points and vectors are row vectors multiplied on its left.
	/// </summary>
	public class gbMatrix4D
	{
		internal float[] M = new float[16];

		/// <summary>
		/// Never changed by any operation, so it can be shared.
		/// </summary>
		public static readonly gbMatrix4D Identity = new gbMatrix4D();

		public gbMatrix4D()
		{
			M[0] = M[5] = M[10] = M[15] = 1;
		}

		public gbMatrix4D(float m00, float m01, float m02, float m03,
			float m10, float m11, float m12, float m13,
			float m20, float m21, float m22, float m23,
			float m30, float m31, float m32, float m33)
			: this(new float[] { m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33 })
		{
		}

		public gbMatrix4D(float[] values)
		{
			System.Array.Copy(values, M, 16);
		}

		/// <summary>
		/// The product a * b.
		/// </summary>
		public static gbMatrix4D Multiply(gbMatrix4D a, gbMatrix4D b)
		{
			gbMatrix4D r = new gbMatrix4D();
			for (int row = 0; row < 4; row++)
			{
				for (int col = 0; col < 4; col++)
				{
					float sum = 0;
					for (int k = 0; k < 4; k++)
					{
						sum += a.M[row * 4 + k] * b.M[k * 4 + col];
					}
					r.M[row * 4 + col] = sum;
				}
			}
			return r;
		}
	}
}
