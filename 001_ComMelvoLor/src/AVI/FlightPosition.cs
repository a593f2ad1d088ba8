/*
 * Holds one camera stop: slide and sub-slide numbers, start and end object keys with their
 * relative elevations, and camera, focus and angle triples.
 */
namespace Com.MelvoLor.AVI
{
	public struct FlightPosition
	{

		public int slideNo;
		public int subSlideNo;
		
		public string startingObjKey;
		public string endingObjKey;

		public float startingObjRelativeElevation;
		public float endingObjRelativeElevation;
		
		public float cameraX;
		public float cameraY;
		public float cameraZ;

		public float focusX;
		public float focusY;
		public float focusZ;
		
		public float angleX;
		public float angleY;
		public float angleZ;

	}
}
