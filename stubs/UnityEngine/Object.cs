// Stand-in for the Unity engine (not the engine): objects, components, messages, Instantiate and Destroy.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;
		
		public static implicit operator bool(Object exists)
		{
			return !ReferenceEquals(exists, null) && !exists.destroyed;
		}
		
		// Copies each component afresh, with its public fields as a prefab's serialised ones, then wakes the copy.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here: any other Object fails this cast, unlike
			// Unity, whose Instantiate also clones a Component along with its object.
			GameObject source = (GameObject) original;
			GameObject copy = new GameObject(source.name + "(Clone)", true) { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach(Component part in source.components)
			{
				if(part is Transform)
					continue;
				Component made = copy.Attach((Component) Activator.CreateInstance(part.GetType()));
				foreach(FieldInfo field in part.GetType().GetFields())
					field.SetValue(made, field.GetValue(part));
			}
			copy.prefab = false;
			Engine.scene.Add(copy);
			Engine.log.Add("made " + copy.name + " at " + position);
			foreach(Component part in copy.components.ToArray())
				Engine.Send(part, "Awake", null);
			return copy;
		}
		
		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			// A component passed here fails the cast, unlike Unity, which destroys just that
			// component.
			Engine.doomed.Add((GameObject) obj);
		}
	}
	
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool prefab;
		
		public GameObject(string name) : this(name, false)
		{
		}
		
		// A prefab stays outside the running scene: only Instantiate brings a copy of it in.
		internal GameObject(string name, bool prefab)
		{
			this.name = name;
			this.prefab = prefab;
			transform = Attach(new Transform());
			if(!prefab)
				Engine.scene.Add(this);
		}
		
		internal T Attach<T>(T part) where T : Component
		{
			part.gameObject = this;
			components.Add(part);
			return part;
		}
		
		public T AddComponent<T>() where T : Component, new()
		{
			T part = Attach(new T());
			if(!prefab)
				Engine.Send(part, "Awake", null);
			return part;
		}
		
		public T GetComponent<T>() where T : Component
		{
			return (T) components.Find(part => part is T);
		}
		
		public static GameObject FindWithTag(string tag)
		{
			// An undefined tag simply gives null here, unlike Unity, which throws.
			return Engine.scene.Find(found => found.tag == tag && found);
		}
		
		/// <summary>
		/// Engine.Send finds only public methods, unlike Unity, whose SendMessage also reaches
		/// private ones.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach(Component part in components.ToArray())
				received |= Engine.Send(part, methodName, value);
			if(!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}
	
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public Camera camera { get { return gameObject.GetComponent<Camera>(); } }
		public Collider collider { get { return gameObject.GetComponent<Collider>(); } }
		
		public void SendMessage(string methodName, object value = null)
		{
			gameObject.SendMessage(methodName, value);
		}
	}
	
	public class MonoBehaviour : Component
	{
		internal bool started;
	}
	
	public enum Space
	{
		World,
		Self
	}
	
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion(System.Numerics.Quaternion.Identity);
		
		/// <summary>
		/// Read-only here, unlike Unity, where it can also be set.
		/// </summary>
		public Vector3 localEulerAngles
		{
			get
			{
				System.Numerics.Quaternion q = rotation.value;
				return new Vector3(Degrees(MathF.Asin(Math.Clamp(2 * (q.W * q.X - q.Y * q.Z), -1, 1))),
					Degrees(MathF.Atan2(2 * (q.X * q.Z + q.W * q.Y), 1 - 2 * (q.X * q.X + q.Y * q.Y))),
					Degrees(MathF.Atan2(2 * (q.X * q.Y + q.W * q.Z), 1 - 2 * (q.X * q.X + q.Z * q.Z))));
			}
		}
		
		static float Degrees(float radians)
		{
			return (radians * 180 / MathF.PI + 360) % 360;
		}
		
		// Turns by Euler angles in degrees, z first, then x, then y, in the object's own space.
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);
		}
		
		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Vector3 radians = eulerAngles * (MathF.PI / 180);
			System.Numerics.Quaternion turn = System.Numerics.Quaternion.CreateFromYawPitchRoll(radians.y, radians.x, radians.z);
			rotation.value = relativeTo == Space.Self ? rotation.value * turn : turn * rotation.value;
		}
		
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			System.Numerics.Vector3 forward = System.Numerics.Vector3.Normalize((worldPosition - position).numerics);
			System.Numerics.Vector3 right = System.Numerics.Vector3.Normalize(System.Numerics.Vector3.Cross(worldUp.numerics, forward));
			System.Numerics.Vector3 up = System.Numerics.Vector3.Cross(forward, right);
			rotation.value = System.Numerics.Quaternion.CreateFromRotationMatrix(new System.Numerics.Matrix4x4(
				right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, forward.X, forward.Y, forward.Z, 0, 0, 0, 0, 1));
		}
		
		public Vector3 TransformDirection(Vector3 direction)
		{
			return new Vector3(System.Numerics.Vector3.Transform(direction.numerics, rotation.value));
		}
	}
}
