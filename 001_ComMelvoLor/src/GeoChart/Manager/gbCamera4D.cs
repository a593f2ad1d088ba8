using System;
using Com.MelvoLor.GeoChart._3D;
using Com.MelvoLor.GeoChart._4D;

namespace Com.MelvoLor.GeoChart.Manager
{
	/// <summary>
	/// Camera state: position, Euler angles, the uvn basis, frustum planes, viewport figures and
	/// the three transform matrices.
	/// </summary>
	public class gbCamera4D
	{
		
		public CameraModel cameraModel;
		
		// common
		public gbPoint4D    Position;          // World position of camera
		public gbPoint4D    Target;            // Target u-v-n (used by some modes)
		/// <summary>
		/// Angles are in degrees, and BuildEulerCamera converts them to radians. For example, 90
		/// gives pi/2.
		/// </summary>
		public gbVector4D   Direction;         // Euler camera angles

		// uvn camera model
		public gbVector4D   u,v,n;            // Basis for uvn camera
		public float        ViewingDistance;  // Viewing distance   
		public float        FOV;              // Field of view

		// these further define the viewing frustrum
		public float        NearClipZ;         // Near z=constant clipping plane
		public float        FarClipZ;          // Far z=constant clipping plane
		public gbPlane3D    rt_clip_plane;     // Right clipping plane
		public gbPlane3D    lt_clip_plane;     // Left clipping plane
		public gbPlane3D    tp_clip_plane;     // Top clipping plane
		public gbPlane3D    bt_clip_plane;     // Bottom clipping plane

		// viewplane dimensions
		public float        viewplane_width;   // Width of the viewplane
		public float        viewplane_height;  // Height of the viewplane

		// viewport dimensions
		public float        viewport_width;    // Width of screen/window
		public float        viewport_height;   // Height of screen/window

		/// <summary>
		/// The screen center is a float, so it can hold a half pixel, for example 399.5.
		/// </summary>
		public float        viewport_center_x; // Center of screen/window
		public float        viewport_center_y; // ..
		public float        aspect_ratio;      // Aspect ratio of viewport

		// transformation matrices
		public gbMatrix4D   mcam;             // World to camera coords
		public gbMatrix4D   mper;             // Camera to perspective coords
		public gbMatrix4D   mscr;             // Perspective to screen coords

		/// <summary>
		/// Creates a camera at position, turned by the Euler angles of direction, with a viewplane
		/// 2 units wide and a viewing distance that makes it span fov degrees.
		/// </summary>
		public static gbCamera4D InitCamera(CameraModel model, gbVector4D position, gbVector4D direction, gbVector4D target,
			float nearZ, float farZ, float fov, int width, int height)
		{
			gbCamera4D cam = new gbCamera4D();
			cam.cameraModel = model;
			cam.Position = new gbPoint4D(position.X, position.Y, position.Z, 1);
			cam.Direction = new gbVector4D(direction);
			cam.Target = new gbPoint4D(target.X, target.Y, target.Z, 1);

			cam.u = new gbVector4D(1, 0, 0, 1);
			cam.v = new gbVector4D(0, 1, 0, 1);
			cam.n = new gbVector4D(0, 0, 1, 1);

			cam.NearClipZ = nearZ;
			cam.FarClipZ = farZ;
			cam.FOV = fov;

			cam.viewport_width = width;
			cam.viewport_height = height;
			cam.viewport_center_x = (width - 1) / 2f;
			cam.viewport_center_y = (height - 1) / 2f;
			cam.aspect_ratio = (float)width / (float)height;

			cam.viewplane_width = 2;
			cam.viewplane_height = 2 / cam.aspect_ratio;
			cam.ViewingDistance = 0.5f * cam.viewplane_width / (float)Math.Tan(fov * Math.PI / 360.0);

			cam.mcam = new gbMatrix4D();
			cam.mper = new gbMatrix4D();
			cam.mscr = new gbMatrix4D();
			return cam;
		}

		/// <summary>
		/// This function create the world to camera transform using the 
		/// Euler camera model
		/// </summary>
		/// <param name="cam">the camera</param>
		/// <param name="cam_rot_seq">the order in which the rotations about the axes are applied</param>
		public static void BuildEulerCamera(gbCamera4D cam, CameraRotationSequence cam_rot_seq)
		{
			// Step 1: Create the translation matrix to translate the camera 
			// position to the origin
			gbMatrix4D mt_inv = new gbMatrix4D(1, 0, 0, 0,   
				0, 1, 0, 0,   
				0, 0, 1, 0,
				-cam.Position.X, -cam.Position.Y, -cam.Position.Z, 1);

			// Each axis's sine and cosine are recomputed just before its matrix is built, so the
			// two variables are reused in turn.
			float cos_theta;    // used to compute each sin,cos only once
			float sin_theta;

			// Step 2: Create the inverse rotation sequence for the camera
			float theta_z = cam.Direction.Z; 
			float theta_y = cam.Direction.Y; 
			float theta_x = cam.Direction.X; 

			// rotate -z about z axis
			cos_theta = (float)Math.Cos(theta_z*Math.PI/180.0);
			// The sine is negated to invert the rotation: the world turns by -theta so the camera
			// ends up facing down its own axis.
			sin_theta = (float)-Math.Sin(theta_z*Math.PI/180.0);

			// set the matrix element values
			gbMatrix4D mz_inv = new gbMatrix4D(cos_theta, sin_theta, 0, 0, 
				-sin_theta, cos_theta,  0, 0, 
				0,          0,          1, 0, 
				0, 0, 0, 1);

			// rotate -y about y axis
			cos_theta = (float)Math.Cos(theta_y*Math.PI/180.0);
			sin_theta = (float)-Math.Sin(theta_y*Math.PI/180.0);
      
			// set the matrix element values
			gbMatrix4D my_inv = new gbMatrix4D( cos_theta, 0, -sin_theta,0,
				0, 1, 0, 0,
				sin_theta, 0, cos_theta,0,
				0, 0, 0,      1
				);

			// rotate -x about x axis
			cos_theta = (float)Math.Cos(theta_x*Math.PI/180.0);
			sin_theta = (float)-Math.Sin(theta_x*Math.PI/180.0);

			// set the matrix element values
			gbMatrix4D mx_inv = new gbMatrix4D(1, 0,          0,         0,
				0, cos_theta, sin_theta, 0,
				0, -sin_theta, cos_theta, 0,
				0, 0,          0,         1
				);


			// combine the rotations in the requested order, then
			// multiply translation and rotation

			gbMatrix4D mrot = new gbMatrix4D(), mt;

			// The product order follows the enum name, read left to right. Any other value leaves
			// mrot as a default-constructed matrix.
			switch( cam_rot_seq )
			{
				case CameraRotationSequence.XYZ :
					mt   = gbMatrix4D.Multiply(mx_inv, my_inv);
					mrot = gbMatrix4D.Multiply(mt, mz_inv);
					break;
				case CameraRotationSequence.YXZ :
					mt   = gbMatrix4D.Multiply(my_inv, mx_inv);
					mrot = gbMatrix4D.Multiply(mt, mz_inv);
					break;
				case CameraRotationSequence.XZY :
					mt   = gbMatrix4D.Multiply( mx_inv, mz_inv);
					mrot = gbMatrix4D.Multiply(mt, my_inv);
					break;
				case CameraRotationSequence.YZX :
					mt   = gbMatrix4D.Multiply( my_inv, mz_inv);
					mrot = gbMatrix4D.Multiply(mt, mx_inv);
					break;
				case CameraRotationSequence.ZYX :
					mt   = gbMatrix4D.Multiply( mz_inv, my_inv);
					mrot = gbMatrix4D.Multiply(mt, mx_inv);
					break;
				case CameraRotationSequence.ZXY :
					mt   = gbMatrix4D.Multiply( mz_inv, mx_inv);
					mrot = gbMatrix4D.Multiply(mt, my_inv);
					break;
			}
			
			
			// The translation comes first, so points are moved relative to the camera before they
			// are rotated. Swapping the order would rotate about the world origin instead.
			cam.mcam = gbMatrix4D.Multiply(mt_inv,mrot);

		}

	}
}
