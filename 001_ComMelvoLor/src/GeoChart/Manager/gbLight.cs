using System.Drawing;
using Com.MelvoLor.GeoChart._4D;

namespace Com.MelvoLor.GeoChart.Manager
{
	/// <summary>
	/// State of a light source
	/// </summary>
	public enum LightState
	{
		On,     // light source is on
		Off     // light source is off
	}

	/// <summary>
	/// light types supported
	/// </summary>
	public enum LightType
	{
		Ambient     = 0, // basic ambient light
		Infinite    = 1, // infinite light source
		Point       = 2, // point light source
		Spotlight1  = 3, // spotlight type 1 (simple)
		Spotlight2  = 4  // spotlight type 2 (complex)
	};
	

	/// <summary>
	/// One light source. The T-prefixed fields are the transformed copies of the world-space
	/// fields.
	/// </summary>
	public class gbLight
	{
		// basic light data 
		public int                  id;             // id of light, index into light all
		public LightState           lightState;     // state of light
		public LightType            lightType;      // type of light, fixed
		public Color                Ambient;
		public Color                Diffuse;
		public Color                Specular;            // colors intensities for each model

		public gbPoint4D            Position;       // position of light in world coordinates         
		/// <summary>
		/// Only the vector part of TPosition is used.
		/// </summary>
		public gbPoint4D            TPosition;      // position of light in world/camera coordinates (vector only!)  

		public gbVector4D           Direction;      // direction of light     
		public gbVector4D           TDirection;      // direction of light     

		// final lighting terms for runtime computation     
		// Ip = kc*Ic*cos(a) + kl*Ic*d + kq*Ic*d^2 + ...
		// kc*Ic*cos(a) is color diffuse term, kl and kq are linear and quadratic attenuation terms
		// Ip is final intensity
		// ip is passed into rendering functions for polygon

		// distance constants
		// note: these will allow us to make nonphysical lights that
		// don't decrease in intensity over distance
		float   kc;     // constant term
		float   kl;     // linear term
		float   kq;     // quadratic term

		// general spotlight parameters
		float   spot_inner;  // inner angle for spot light
		float   spot_outer;  // outer angle for spot light
		float   pf;      // power factor/falloff for spot light

		/// <summary>
		/// Puts a new light in lights[index]. The direction is normalised, and the T fields start
		/// as copies of the world-space ones.
		/// </summary>
		public static void InitLight(gbLight[] lights, int index, LightState state, LightType type,
			gbPoint4D position, gbVector4D direction, Color ambient, Color diffuse, Color specular,
			float kc, float kl, float kq, float spotInner, float spotOuter, float pf)
		{
			gbLight light = new gbLight();
			light.id = index;
			light.lightState = state;
			light.lightType = type;
			light.Ambient = ambient;
			light.Diffuse = diffuse;
			light.Specular = specular;
			light.Position = new gbPoint4D(position);
			light.Direction = new gbVector4D(direction);
			light.Direction.Normalize();
			light.TPosition = new gbPoint4D(light.Position);
			light.TDirection = new gbVector4D(light.Direction);
			light.kc = kc;
			light.kl = kl;
			light.kq = kq;
			light.spot_inner = spotInner;
			light.spot_outer = spotOuter;
			light.pf = pf;
			lights[index] = light;
		}
	}

}
