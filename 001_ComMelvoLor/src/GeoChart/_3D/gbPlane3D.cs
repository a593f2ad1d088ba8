namespace Com.MelvoLor.GeoChart._3D
{
	/// <summary>
	/// A clipping plane of the camera's frustum; the camera keeps four, and nothing reads them.
	/// </summary>
	public class gbPlane3D
	{
	}
}
