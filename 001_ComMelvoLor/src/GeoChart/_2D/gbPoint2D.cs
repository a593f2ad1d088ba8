namespace Com.MelvoLor.GeoChart._2D
{
	/// <summary>
	/// A texture coordinate, in texels of the face's bitmap.
	/// </summary>
	public struct gbPoint2D
	{
		public float X;
		public float Y;

		public gbPoint2D(float x, float y)
		{
			X = x;
			Y = y;
		}
	}
}
