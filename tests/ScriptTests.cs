using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the stand-in's static scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
	public ScriptTests()
	{
		Engine.Clear();
	}
	
	// Prefabs here are the moving objects, and their boxes are triggers.
	static GameObject Make(string name, Vector3 position, float size = 0, bool prefab = false)
	{
		GameObject made = new GameObject(name, prefab);
		made.transform.position = position;
		if(size > 0)
		{
			Collider box = made.AddComponent<Collider>();
			box.size = new Vector3(size, size, size);
			box.isTrigger = prefab;
		}
		return made;
	}
	
	static void Frames(int count, float deltaTime = 0.1f)
	{
		for(int i = 0; i < count; i++)
			Engine.Frame(deltaTime);
	}
	
	static int Count(string name)
	{
		return Engine.scene.Count(found => found.name == name);
	}
	
	/// <summary>
	/// Tagged MainCamera so that Camera.main finds it; at z -10 and with no turn it looks along +z
	/// through the origin.
	/// </summary>
	static GameObject MainCamera(float orthographicSize)
	{
		GameObject view = Make("Camera", new Vector3(0, 0, -10));
		view.tag = "MainCamera";
		view.AddComponent<Camera>().orthographicSize = orthographicSize;
		return view;
	}
	
	[Fact]
	public void EnemyChasesThePlayerOnZeroAndDiesOnceItsDamageTotalsMaxHealth()
	{
		Make("Player", new Vector3(10, 0, 0)).tag = "Player";
		Enemy enemy = Make("Enemy", new Vector3(0, 0, 3)).AddComponent<Enemy>();
		enemy.deathSquib = Make("Squib", new Vector3(), 0, true);
		Frames(1);
		Assert.Equal(0, enemy.transform.position.z);
		Assert.Equal(0, enemy.transform.position.y);
		// Starting from x 0, one 0.1-second frame moves it by speed * 0.1, so x / 0.1 is the speed
		// it used; z is pulled from 3 to 0.
		Assert.InRange(enemy.transform.position.x / 0.1f, enemy.minSpeed, enemy.maxSpeed);
		enemy.TakeDamage(60);
		Frames(1);
		Assert.True(enemy.gameObject);
		// 60 alone leaves it alive and the further 40 kills it; the object leaves the scene only
		// at the end of the next frame.
		enemy.TakeDamage(20);
		enemy.TakeDamage(20);
		Frames(1);
		Assert.False(enemy.gameObject);
		Assert.Equal(1, Count("Squib(Clone)"));
		
		Enemy other = Make("Enemy", new Vector3()).AddComponent<Enemy>();
		other.deathSquib = enemy.deathSquib;
		other.DestroySelf();
		Assert.Equal(2, Count("Squib(Clone)"));
		Frames(1);
		Assert.False(other.gameObject);
	}
	
	[Fact]
	public void SpawnerHidesAndSpawnsUpToItsCapOnlyWhileThePlayerIsInRange()
	{
		GameObject player = Make("Player", new Vector3(3, 0, 0));
		player.tag = "Player";
		GameObject enemy = Make("Enemy", new Vector3(), 0, true);
		enemy.AddComponent<Enemy>().deathSquib = Make("Squib", new Vector3(), 0, true);
		GameObject spawner = Make("Spawner", new Vector3());
		spawner.AddComponent<Renderer>();
		spawner.AddComponent<EnemySpawnerScript>().enemyToSpawn = enemy;
		Assert.False(spawner.GetComponent<Renderer>().enabled);
		Frames(250);
		player.transform.position = new Vector3(60, 0, 0);
		Frames(250);
		// No clone appears while the player sits at distance 3 and then 60, yet at distance 40 two
		// appear within 400 frames.
		Assert.Equal(0, Count("Enemy(Clone)"));
		player.transform.position = new Vector3(0, 40, 0);
		Frames(400);
		Assert.Equal(2, Count("Enemy(Clone)"));
		// The enemy's death tells its spawner ChildDied.
		Engine.scene.Find(found => found.name == "Enemy(Clone)").SendMessage("DestroySelf");
		Frames(1);
		Assert.Equal(1, Count("Enemy(Clone)"));
		Frames(400);
		Assert.Equal(2, Count("Enemy(Clone)"));
	}
	
	[Fact]
	public void ProjectileFliesToItsAimDamagesEnemiesStopsOnOthersAndPassesThePlayer()
	{
		Make("Player", new Vector3(), 6).tag = "Player";
		GameObject shot = Make("Shot", new Vector3(), 0.2f, true);
		shot.AddComponent<AudioSource>();
		shot.AddComponent<Projectile>().g_deathSquib = Make("Squib", new Vector3(), 0, true);
		Projectile Fire(Vector3 target)
		{
			GameObject fired = (GameObject) Object.Instantiate(shot, new Vector3(), shot.transform.rotation);
			fired.SendMessage("SetAimVec", target);
			return fired.GetComponent<Projectile>();
		}
		
		Projectile flying = Fire(new Vector3(10, 0, 0));
		Frames(1);
		Assert.True(flying.gameObject);
		// One 0.1-second frame moved it 2 units toward (10, 0, 0), so it flies at 20 units a
		// second, with its up axis turned to +x.
		Assert.Equal(new Vector3(2, 0, 0), flying.transform.position);
		Assert.Equal(1, flying.transform.TransformDirection(Vector3.up).x, 4);
		Frames(50);
		// It overlapped the player's box of 6 from its first frame without being stopped, and is
		// gone within 50 frames with no squib.
		Assert.False(flying.gameObject);
		Assert.Equal(0, Count("Squib(Clone)"));
		
		GameObject enemy = Make("Enemy", new Vector3(4, 0, 0), 2);
		enemy.tag = "Enemy";
		Enemy target = enemy.AddComponent<Enemy>();
		target.maxHealth = 25;
		target.deathSquib = Make("EnemySquib", new Vector3(), 0, true);
		Projectile hitting = Fire(new Vector3(4, 0, 0));
		Frames(3);
		Assert.False(hitting.gameObject);
		// The enemy of maxHealth 25 dies from one shot, and a shot that hits an enemy leaves no
		// squib of its own.
		Assert.False(enemy);
		Assert.Equal(0, Count("Squib(Clone)"));
		
		// A non-trigger box with no Enemy on it stops the shot, which then leaves one squib.
		Make("Wall", new Vector3(-4, 0, 0), 1);
		Projectile stopped = Fire(new Vector3(-4, 0, 0));
		Frames(3);
		Assert.False(stopped.gameObject);
		Assert.Equal(1, Count("Squib(Clone)"));
	}
	
	[Fact]
	public void MineSoundsOnStartAndExplodesAfterItsLifetimeOrOnFire3()
	{
		GameObject mine = Make("Mine", new Vector3(), 0, true);
		mine.AddComponent<AudioSource>();
		Mine prefab = mine.AddComponent<Mine>();
		prefab.deploy_snd = new AudioClip { name = "deploy" };
		prefab.deathSquib = Make("Blast", new Vector3(), 0, true);
		prefab.lifetime = 1;
		GameObject timed = (GameObject) Object.Instantiate(mine, new Vector3(), mine.transform.rotation);
		Frames(1);
		Assert.Contains("sound deploy from Mine(Clone)", Engine.log);
		Frames(8);
		Assert.True(timed);
		Frames(3);
		// With lifetime 1 the copy still lives after 0.9 seconds and is gone by 1.2, leaving one
		// blast.
		Assert.False(timed);
		Assert.Equal(1, Count("Blast(Clone)"));
		
		GameObject fired = (GameObject) Object.Instantiate(mine, new Vector3(), mine.transform.rotation);
		Frames(1);
		Input.held.Add("Fire3");
		Frames(1);
		Assert.False(fired);
		Assert.Equal(2, Count("Blast(Clone)"));
	}
	
	[Fact]
	public void HudDrawsScoreControlsAndTheDefeatForFiveSeconds()
	{
		GameObject hud = Make("HUD", new Vector3());
		hud.AddComponent<AudioSource>();
		AudioClip defeated = new AudioClip();
		hud.AddComponent<HUDScript_Bririnia>().defeatedSound = defeated;
		hud.SendMessage("UpdateScore", 7);
		Frames(1);
		Assert.Equal(new[] { "Score: 7", "Controls:", "WASD keys to move around", "Shoot using the mouse" }, GUI.labels);
		hud.SendMessage("ShowLoserMessage");
		Assert.Same(defeated, hud.GetComponent<AudioSource>().clip);
		// With one-second frames the message still shows after four seconds and is gone after the
		// fifth.
		Frames(4, 1);
		Assert.Contains("You were defeated!!!", GUI.labels);
		Frames(1, 1);
		Assert.DoesNotContain("You were defeated!!!", GUI.labels);
	}
	
	[Fact]
	public void HandTurnsWithTheMouseOnlyWhileADragThatBeganOnItIsHeld()
	{
		MainCamera(5);
		HandRB hand = Make("Hand", new Vector3(), 2).AddComponent<HandRB>();
		Make("Finger", new Vector3(0, 1.5f, 0), 1).AddComponent<FingerJoint>().myHand = hand.gameObject;
		Input.axes["Mouse X"] = 1;
		Input.held.Add("Mouse0");
		// At size 5 this screen point maps to about (-5.83, -4.17), outside the hand's box of ±1,
		// so the press begins on nothing and the held drag turns no hand.
		Input.mousePosition = new Vector3(50, 50, 0);
		Frames(3);
		Assert.Equal(new Vector3(), hand.transform.localEulerAngles);
		Input.held.Clear();
		Frames(1);
		// The screen centre maps to x 0, y 0: inside the hand's box and below the finger's. The
		// drag therefore begins on the hand, and two frames leave it at 350, which is -10 degrees
		// about y.
		Input.mousePosition = new Vector3(400, 300, 0);
		Input.held.Add("Mouse0");
		Frames(2);
		Assert.Equal(350, hand.transform.localEulerAngles.y, 3);
		Input.held.Clear();
		Frames(2);
		Assert.False(hand.mouseClickedMe);
		Assert.Equal(350, hand.transform.localEulerAngles.y, 3);
	}
	
	[Fact]
	public void CameraKeepsItsOffsetOnZeroYAndEasesToEachTargetIn45Frames()
	{
		GameObject player = Make("Player", new Vector3(3, 0, 0));
		player.tag = "Player";
		GameObject view = MainCamera(10);
		view.transform.position = new Vector3(5, 2, -10);
		view.AddComponent<NinjaRotatingCameraScript>();
		Frames(1);
		player.transform.position = new Vector3(10, 5, 0);
		Frames(1);
		// The camera keeps its x offset of 2 from the player (10 + 2) and its z, while y stays 0
		// although the player is at 5.
		Assert.Equal(new Vector3(12, 0, -10), view.transform.position);
		view.SendMessage("SetXDistance", 11f);
		view.SendMessage("SetZDistance", -19f);
		view.SendMessage("SetOrthographicSize", 5.5f);
		Frames(20);
		Assert.InRange(view.transform.position.x, 13, 20);
		Assert.InRange(view.GetComponent<Camera>().orthographicSize, 6, 9);
		Frames(26);
		// After 46 frames it sits at the player's x plus the new distance (10 + 11), at the new z
		// and size, and it holds there.
		Assert.Equal(new Vector3(21, 0, -19), view.transform.position);
		Assert.Equal(5.5f, view.GetComponent<Camera>().orthographicSize);
		Frames(5);
		Assert.Equal(new Vector3(21, 0, -19), view.transform.position);
	}
	
	[Fact]
	public void LoaderAsksForTheLevelOneFrameAfterItStarts()
	{
		Make("Loader", new Vector3()).AddComponent<LoaderScript>();
		Frames(1);
		Assert.Empty(Engine.log);
		Frames(1);
		Assert.Equal(new[] { "load level LC_Scene1 additively" }, Engine.log);
	}
	
	[Fact]
	public void PlaneCatchesTheMouseOnlyWhileFire1IsHeld()
	{
		MainCamera(5);
		MouseClickPlaneScript plane = Make("Plane", new Vector3(0, 0, 1), 10).AddComponent<MouseClickPlaneScript>();
		Input.mousePosition = new Vector3(600, 450, 0);
		Input.held.Add("Fire1");
		Frames(1);
		Assert.True(plane.rayHasHitMe);
		// At size 5, (600, 450) maps to x = (600/400 - 1) * 5 * 4/3 = 3.333 and y = (450/300 - 1)
		// * 5 = 2.5. The ray from z -10 meets the box's near face at 1 - 10/2 = -4.
		Assert.Equal(3.333f, plane.hit.point.x, 3);
		Assert.Equal(2.5f, plane.hit.point.y, 3);
		Assert.Equal(-4, plane.hit.point.z, 3);
		Input.mousePosition = new Vector3(0, 0, 0);
		Frames(1);
		Assert.False(plane.rayHasHitMe);
		Input.held.Clear();
		Input.mousePosition = new Vector3(400, 300, 0);
		Frames(1);
		Assert.False(plane.rayHasHitMe);
	}
}
