// Stand-in for the Unity engine (not the engine): the frame loop that Unity runs around the scripts,
// and the input, time and log that its host sets and reads.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<string> log = new List<string>();
		internal static HashSet<GameObject> doomed = new HashSet<GameObject>();
		static List<(MonoBehaviour, IEnumerator)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static GameObject mouseTarget;
		
		// Calls that public method of the component, with the value when it takes one; false when it has none.
		internal static bool Send(Component part, string methodName, object value)
		{
			MethodInfo method = part.GetType().GetMethod(methodName);
			if(method != null)
				method.Invoke(part, method.GetParameters().Length == 0 ? null : new[] { value });
			return method != null;
		}
		
		static List<MonoBehaviour> Behaviours()
		{
			return scene.ToArray().SelectMany(found => found.components.OfType<MonoBehaviour>()).ToList();
		}
		
		internal static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			var waiting = coroutines.ToArray();
			foreach(MonoBehaviour behaviour in Behaviours())
				if(!behaviour.started)
				{
					behaviour.started = true;
					MethodInfo start = behaviour.GetType().GetMethod("Start");
					if(start != null && start.Invoke(behaviour, null) is IEnumerator routine && routine.MoveNext())
						coroutines.Add((behaviour, routine));
				}
			foreach(MonoBehaviour behaviour in Behaviours())
				if(behaviour.started)
					Send(behaviour, "Update", null);
			foreach(var (behaviour, routine) in waiting)
				if(!behaviour.gameObject || !routine.MoveNext())
					coroutines.Remove((behaviour, routine));
			Triggers();
			Mouse();
			// OnGUI runs once for the layout event and once for the repaint; the labels are the repaint's.
			for(int guiEvent = 0; guiEvent < 2; guiEvent++)
			{
				GUI.labels.Clear();
				foreach(MonoBehaviour behaviour in Behaviours())
					if(behaviour.started)
						Send(behaviour, "OnGUI", null);
			}
			foreach(GameObject gone in doomed)
			{
				scene.Remove(gone);
				gone.destroyed = true;
				log.Add("destroyed " + gone.name);
			}
			doomed.Clear();
			Input.previous = new HashSet<string>(Input.held);
		}
		
		// OnTriggerEnter on both objects on the frame two boxes start to overlap, where one is a trigger.
		static void Triggers()
		{
			List<Collider> colliders = scene.Select(found => found.GetComponent<Collider>()).Where(found => found).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for(int i = 0; i < colliders.Count; i++)
				for(int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if((a.isTrigger || b.isTrigger) && a.Overlaps(b) && now.Add((a, b)) && !touching.Contains((a, b)))
					{
						foreach(Component part in a.gameObject.components.ToArray())
							Send(part, "OnTriggerEnter", b);
						foreach(Component part in b.gameObject.components.ToArray())
							Send(part, "OnTriggerEnter", a);
					}
				}
			touching = now;
		}
		
		// OnMouseDown on the nearest collider under the mouse as button 0 goes down, then OnMouseDrag and OnMouseUp on it.
		static void Mouse()
		{
			string message = "OnMouseDrag";
			if(Input.GetButtonDown("Mouse0"))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				float nearest = float.PositiveInfinity;
				mouseTarget = null;
				foreach(GameObject found in scene)
				{
					RaycastHit hit;
					Collider box = found.GetComponent<Collider>();
					if(box && box.Raycast(ray, out hit, nearest))
					{
						nearest = hit.distance;
						mouseTarget = found;
					}
				}
				message = "OnMouseDown";
			}
			else if(!Input.GetMouseButton(0))
				message = "OnMouseUp";
			if(mouseTarget)
				foreach(Component part in mouseTarget.components.ToArray())
					Send(part, message, null);
			if(message == "OnMouseUp")
				mouseTarget = null;
		}
		
		internal static void DrawGizmos()
		{
			foreach(MonoBehaviour behaviour in Behaviours())
				Send(behaviour, "OnDrawGizmos", null);
		}
		
		// Empties the scene and the input, for a new run.
		internal static void Clear()
		{
			scene.Clear();
			log.Clear();
			doomed.Clear();
			coroutines.Clear();
			touching.Clear();
			mouseTarget = null;
			Input.held.Clear();
			Input.previous.Clear();
			Input.axes.Clear();
		}
	}
	
	public static class Time
	{
		public static float deltaTime;
	}
	
	public static class Random
	{
		static System.Random generator = new System.Random(1);
		
		public static float value { get { return (float) generator.NextDouble(); } }
	}
	
	public static class Input
	{
		internal static HashSet<string> held = new HashSet<string>();
		internal static HashSet<string> previous = new HashSet<string>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition;
		
		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}
		
		public static bool GetButton(string buttonName)
		{
			return held.Contains(buttonName);
		}
		
		public static bool GetButtonDown(string buttonName)
		{
			return held.Contains(buttonName) && !previous.Contains(buttonName);
		}
		
		public static bool GetMouseButton(int button)
		{
			return GetButton("Mouse" + button);
		}
	}
	
	public static class Debug
	{
		public static void LogError(object message)
		{
			Engine.log.Add("error: " + message);
		}
	}
	
	public static class Application
	{
		public static void LoadLevelAdditiveAsync(string levelName)
		{
			Engine.log.Add("load level " + levelName + " additively");
		}
	}
}
