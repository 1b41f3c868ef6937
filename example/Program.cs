// The start: builds one level's scene on the engine stand-in and runs it a frame per line of standard input,
// doing the engine's part and the calls of the player's scripts, which are not part of this code.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Program
{
	/// <summary>
	/// Makes an object with a box collider of the given size centred on it. With prefab true the
	/// object stays out of the running scene, so it only serves Instantiate, and AddComponent skips
	/// Awake on it.
	/// </summary>
	static GameObject Box(string name, Vector3 position, Vector3 size, bool isTrigger, bool prefab)
	{
		GameObject made = new GameObject(name, prefab);
		made.transform.position = position;
		Collider box = made.AddComponent<Collider>();
		box.size = size;
		box.isTrigger = isTrigger;
		return made;
	}
	
	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}
	
	/// <summary>
	/// Parses "x,y" or "x,y,z" in invariant culture, so "1.5,2" gives (1.5, 2, 0). A single number
	/// throws IndexOutOfRangeException and a malformed one FormatException; Main logs either as a
	/// bad token.
	/// </summary>
	static Vector3 Read(string text)
	{
		float[] numbers = text.Split(',').Select(number => float.Parse(number, CultureInfo.InvariantCulture)).ToArray();
		return new Vector3(numbers[0], numbers[1], numbers.Length > 2 ? numbers[2] : 0);
	}
	
	public static void Main()
	{
		GameObject player = Box("Player", new Vector3(), new Vector3(1, 1, 1), false, false);
		player.tag = "Player";
		GameObject view = new GameObject("Camera") { tag = "MainCamera" };
		view.transform.position = new Vector3(0, 0, -10);
		Camera lens = view.AddComponent<Camera>();
		lens.orthographicSize = 10;
		view.AddComponent<NinjaRotatingCameraScript>();
		GameObject hud = new GameObject("HUD");
		hud.AddComponent<AudioSource>();
		hud.AddComponent<HUDScript_Bririnia>().defeatedSound = Clip("defeated");
		
		GameObject enemy = Box("Enemy", new Vector3(), new Vector3(1, 1, 4), true, true);
		enemy.tag = "Enemy";
		Enemy chaser = enemy.AddComponent<Enemy>();
		chaser.deathSquib = new GameObject("EnemySquib", true);
		chaser.maxHealth = 25;
		GameObject spawner = new GameObject("Spawner");
		spawner.transform.position = new Vector3(20, 0, 0);
		spawner.AddComponent<Renderer>();
		spawner.AddComponent<EnemySpawnerScript>().enemyToSpawn = enemy;
		GameObject shot = Box("Projectile", new Vector3(), new Vector3(0.2f, 0.2f, 0.2f), true, true);
		shot.AddComponent<AudioSource>().clip = Clip("shot");
		shot.AddComponent<Projectile>().g_deathSquib = new GameObject("ShotSquib", true);
		GameObject mine = new GameObject("Mine", true);
		mine.AddComponent<AudioSource>();
		Mine bomb = mine.AddComponent<Mine>();
		bomb.deploy_snd = Clip("deploy");
		bomb.deathSquib = new GameObject("MineSquib", true);
		
		MouseClickPlaneScript plane = Box("Plane", new Vector3(0, 0, 1), new Vector3(200, 200, 0.1f), false, false).AddComponent<MouseClickPlaneScript>();
		GameObject hand = Box("Hand", new Vector3(-10, 6, 0), new Vector3(2, 2, 2), false, false);
		hand.AddComponent<HandRB>();
		Box("Finger", new Vector3(-10, 7.5f, 0), new Vector3(0.5f, 1, 0.5f), false, false).AddComponent<FingerJoint>().myHand = hand;
		new GameObject("Loader").AddComponent<LoaderScript>();
		
		string labels = "";
		int frame = 0;
		for(string line; (line = Console.ReadLine()) != null; )
		{
			string[] tokens = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int repeat = 1;
			// A last token such as "x5" runs the line for five frames, and "x0" for none. TryParse
			// leaves repeat at 0 when it fails, hence the else. A token like "x" stays in the list
			// and is logged as unknown.
			if(tokens.Length > 0 && tokens[^1].StartsWith("x") && int.TryParse(tokens[^1].Substring(1), out repeat))
				tokens = tokens[..^1];
			else
				repeat = 1;
			for(int n = 0; n < repeat; n++)
			{
				Input.held.Clear();
				Input.axes.Clear();
				foreach(string token in tokens)
				{
					try
					{
						Apply(token, player, mine);
					}
					catch(Exception error)
					{
						Engine.log.Add("bad token " + token + ": " + error.Message);
					}
				}
				// Read before Engine.Frame, which ends by copying held into previous; after that,
				// GetButtonDown would report false for the same press.
				bool shoot = Input.GetButtonDown("Fire1");
				Engine.Frame(0.05f);
				// rayHasHitMe and hit are read after the frame, so they hold what the plane's
				// script left during this frame.
				if(shoot && plane.rayHasHitMe)
				{
					GameObject fired = (GameObject) UnityEngine.Object.Instantiate(shot, player.transform.position, shot.transform.rotation);
					fired.SendMessage("SetOwner", player);
					fired.SendMessage("SetAimVec", plane.hit.point);
				}
				// Prefab enemies are never in the scene, and destroyed ones left it at the end of
				// the frame, so only live copies are counted.
				GameObject[] enemies = Engine.scene.Where(found => found.tag == "Enemy").ToArray();
				Console.WriteLine("frame " + ++frame + ": player " + player.transform.position + ", camera " + view.transform.position
					+ " size " + lens.orthographicSize.ToString("F2") + ", " + enemies.Length + " enemies " + string.Join(" ", enemies.Select(found => found.transform.position))
					+ ", hand " + hand.transform.localEulerAngles + ", plane hit " + (plane.rayHasHitMe ? plane.hit.point.ToString() : "none"));
				foreach(string happened in Engine.log)
					Console.WriteLine("  " + happened);
				Engine.log.Clear();
				if(string.Join(" | ", GUI.labels) != labels)
					Console.WriteLine("  HUD: " + (labels = string.Join(" | ", GUI.labels)));
			}
		}
	}
	
	/// <summary>
	/// Buttons are held for this frame, while "gizmos" and "mine" act at once, before the frame
	/// runs. A "mouse", "move" or "player" token without "=" throws IndexOutOfRangeException, and
	/// an unknown token throws ArgumentException; Main logs both.
	/// </summary>
	static void Apply(string token, GameObject player, GameObject mine)
	{
		string[] pair = token.Split('=');
		if(token == "Fire1" || token == "Fire3" || token == "Mouse0")
			Input.held.Add(token);
		else if(token == "gizmos")
			Engine.DrawGizmos();
		else if(token == "mine")
			((GameObject) UnityEngine.Object.Instantiate(mine, player.transform.position, mine.transform.rotation)).SendMessage("SetOwner", player);
		else if(pair[0] == "mouse")
			Input.mousePosition = Read(pair[1]);
		else if(pair[0] == "move")
		{
			// One "move=1,-0.5" sets Mouse X to 1 and Mouse Y to -0.5.
			Input.axes["Mouse X"] = Read(pair[1]).x;
			Input.axes["Mouse Y"] = Read(pair[1]).y;
		}
		else if(pair[0] == "player")
			player.transform.position = Read(pair[1]);
		else if(pair[0].Contains('.'))
		{
			// NAME.METHOD or NAME.METHOD=VALUE, the value read as the type of the method's parameter.
			string[] call = pair[0].Split('.');
			// Only objects in the scene are found, by exact name, so copies need their "(Clone)"
			// suffix and prefabs cannot be reached.
			GameObject target = Engine.scene.Find(found => found.name == call[0]);
			if(!target)
				throw new ArgumentException("no object is named " + call[0]);
			// The first component with a public one-parameter method of that name decides how the
			// value is read. An overloaded name makes GetMethod throw AmbiguousMatchException,
			// which is logged.
			MethodInfo method = target.components.Select(part => part.GetType().GetMethod(call[1])).FirstOrDefault(found => found != null && found.GetParameters().Length == 1);
			Type type = method == null ? typeof(string) : method.GetParameters()[0].ParameterType;
			// Without a value, null is passed. With one, "HUD.UpdateScore=7" against an int
			// parameter turns the text into 7; text that cannot convert throws and is logged.
			target.SendMessage(call[1], pair.Length < 2 ? null : Convert.ChangeType(pair[1], type, CultureInfo.InvariantCulture));
		}
		else
			throw new ArgumentException("unknown token");
	}
}
