/*
 * Declares the renderer's option enums: camera model, the six Euler rotation orders that
 * gbCamera4D.BuildEulerCamera switches on, culling planes, interpolation restart side, transform
 * targets and UVN computation mode.
 */
namespace Com.MelvoLor.GeoChart.Manager
{
	public enum CameraModel
	{
		Euler = 0,
		UVN   = 1
	}

	public enum CameraRotationSequence
	{
		XYZ = 0,
		YXZ = 1,
		XZY = 2,
		YZX = 3,
		ZYX = 4,
		ZXY = 5
	}

	public enum CullingFlags
	{
		CullXplane   = 0,
		CullYplane   = 1,
		CullZplane   = 2,
		CullXYZplane = 3
	}

	enum InterpolationRestart
	{
		LHS,
		RHS
	}

	public enum TransformationControlFlags
	{
		TransformLocalOnly        = 0,
		TransformTransOnly        = 1,
		TransformLocalToTrans     = 2,
		TransformCopyLocalToTrans = 3
	}

	public enum UVNcomputationMode
	{
		UvnModeSimple    = 0,
		UVNModeSpherical = 1
	}

}
