namespace Com.MelvoLor.GeoChart._4D
{
	/// <summary>
	/// A vertex: its position v, its normal n, and whether transforms may move it.
	/// </summary>
	public class gbVertex4D
	{
		public gbPoint4D v;
		public gbVector4D n;
		public bool StateTransformable = true;

		public gbVertex4D()
		{
			v = new gbPoint4D();
			n = new gbVector4D(0, 0, 0, 1);
		}

		/// <summary>
		/// A deep copy: moving the copy's point leaves the original where it is.
		/// </summary>
		public gbVertex4D(gbVertex4D other)
		{
			v = new gbPoint4D(other.v);
			n = new gbVector4D(other.n);
			StateTransformable = other.StateTransformable;
		}
	}
}
