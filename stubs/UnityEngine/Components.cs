// Stand-in for the Unity engine (not the engine): camera, box collider, renderer, sound, GUI labels and gizmos,
// with no screen or sound device: what is drawn or played is kept for the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Component
	{
		public float orthographicSize = 5;
		
		public static Camera main
		{
			get
			{
				GameObject found = GameObject.FindWithTag("MainCamera");
				return found ? found.GetComponent<Camera>() : null;
			}
		}
		
		// Orthographic, over a screen of 800 x 600 pixels with (0, 0) at the bottom left.
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 offset = new Vector3((position.x / 400 - 1) * orthographicSize * 4 / 3, (position.y / 300 - 1) * orthographicSize, 0);
			return new Ray(transform.position + transform.TransformDirection(offset), transform.TransformDirection(Vector3.forward));
		}
	}
	
	// A box of the given size, centred on its object and not turned with it.
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);
		
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			System.Numerics.Vector3 origin = ray.origin.numerics, direction = ray.direction.numerics;
			System.Numerics.Vector3 low = ((transform.position - size * 0.5f).numerics - origin) / direction;
			System.Numerics.Vector3 high = ((transform.position + size * 0.5f).numerics - origin) / direction;
			float near = Math.Max(Largest(System.Numerics.Vector3.Min(low, high)), 0);
			hitInfo = new RaycastHit { point = new Vector3(origin + direction * near), collider = this, distance = near };
			return near <= -Largest(-System.Numerics.Vector3.Max(low, high)) && near <= maxDistance;
		}
		
		internal bool Overlaps(Collider other)
		{
			System.Numerics.Vector3 gap = System.Numerics.Vector3.Abs((transform.position - other.transform.position).numerics);
			return Largest(gap - (size + other.size).numerics / 2) < 0;
		}
		
		static float Largest(System.Numerics.Vector3 value)
		{
			return Math.Max(value.X, Math.Max(value.Y, value.Z));
		}
	}
	
	public class Renderer : Component
	{
		public bool enabled = true;
	}
	
	public class AudioClip : Object
	{
	}
	
	public class AudioSource : Component
	{
		public AudioClip clip;
		
		public void Play()
		{
			PlayOneShot(clip);
		}
		
		public void PlayOneShot(AudioClip clip)
		{
			Engine.log.Add("sound " + (clip ? clip.name : "none") + " from " + gameObject.name);
		}
	}
	
	public class GUIStyle
	{
	}
	
	public static class GUI
	{
		public static Color contentColor;
		internal static List<string> labels = new List<string>();
		
		public static void Label(Rect position, string text)
		{
			labels.Add(text);
		}
		
		public static void Label(Rect position, string text, GUIStyle style)
		{
			labels.Add(text);
		}
	}
	
	public static class Gizmos
	{
		public static Color color;
		
		public static void DrawRay(Vector3 from, Vector3 direction)
		{
			Engine.log.Add("gizmo ray " + color + " from " + from + " along " + direction);
		}
	}
}
