// Stand-in for the Unity engine (not the engine): its value types, with System.Numerics doing the arithmetic.
namespace UnityEngine
{
	/// <summary>
	/// Equality is the default exact comparison of fields, and there is no == operator, unlike
	/// Unity, whose == counts vectors less than 1E-05 apart as equal.
	/// </summary>
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
		
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		
		internal Vector3(System.Numerics.Vector3 value) : this(value.X, value.Y, value.Z)
		{
		}
		
		internal System.Numerics.Vector3 numerics { get { return new System.Numerics.Vector3(x, y, z); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return numerics.Length(); } }
		
		// Too short a vector becomes zero.
		public void Normalize()
		{
			float length = magnitude;
			this = length > 1E-05f ? this * (1 / length) : new Vector3();
		}
		
		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.numerics + b.numerics);
		}
		
		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.numerics - b.numerics);
		}
		
		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.numerics * d);
		}
		
		public override string ToString()
		{
			return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")";
		}
	}
	
	public struct Quaternion
	{
		internal System.Numerics.Quaternion value;
		
		internal Quaternion(System.Numerics.Quaternion value)
		{
			this.value = value;
		}
	}
	
	public record struct Ray(Vector3 origin, Vector3 direction);
	
	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
		public float distance;
	}
	
	public record struct Color(float r, float g, float b, float a = 1)
	{
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color blue { get { return new Color(0, 0, 1); } }
	}
	
	public record struct Rect(float x, float y, float width, float height);
}
