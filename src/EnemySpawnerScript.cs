/*
 * Instantiates enemyToSpawn near itself at random intervals while fewer than maxChildrenAtOnce of
 * its enemies are alive. It counts one up on each spawn and one down when an enemy sends
 * ChildDied. It spawns only when the player is farther than tooCloseDeactivationDist and nearer
 * than tooFarDeactivationDist; otherwise the attempt is skipped and the timer restarts.
 */
using UnityEngine;

public class EnemySpawnerScript : MonoBehaviour
{
	public GameObject enemyToSpawn; // we are going to instantiate this
	public float minTimeBetweenSpawns = 2;
	public float maxTimeBetweenSpawns = 11.0f;
	public float maxSpawnDistance = 6; //how much can the enemies spawn away from us. the more, the more challenging
	private GameObject deactivationTarget; // the player
	
	private float spawnTimer = 10;
	public int maxChildrenAtOnce = 2;
	public float tooCloseDeactivationDist = 9;
	public float tooFarDeactivationDist = 50;
	private int children = 0;
	
	// Use this for initialization
	public virtual void Awake ()
	{
		renderer.enabled = false;
		deactivationTarget = GameObject.FindWithTag("Player");
		// This first delay has no minimum, so it can be anywhere from 0 to maxTimeBetweenSpawns.
		spawnTimer = Random.value * maxTimeBetweenSpawns;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{	
		if(children < maxChildrenAtOnce)
		{
			spawnTimer -= Time.deltaTime;
			if(spawnTimer < 0)
				SpawnChild();
		}
	}
	
	public virtual void ResetSpawnTimer()
	{
		spawnTimer = Random.value * maxTimeBetweenSpawns;
		// For example, 0.1 * 11 = 1.1 is raised to the 2-second minimum.
		if(spawnTimer < minTimeBetweenSpawns)
			spawnTimer = minTimeBetweenSpawns;
	}
	
	public virtual void SpawnChild()
	{
		Vector3 playerDist = transform.position - deactivationTarget.transform.position;
		if(playerDist.magnitude > tooCloseDeactivationDist && playerDist.magnitude < tooFarDeactivationDist)
		{
			// Both offsets lie in [0, maxSpawnDistance], so children appear only above and to the
			// right of the spawner.
			Vector3 spawnVector = new Vector3(Random.value * maxSpawnDistance, Random.value * maxSpawnDistance, 0);
			GameObject newChildObject = (GameObject) Instantiate(enemyToSpawn, transform.position + spawnVector, transform.rotation);
			newChildObject.SendMessage("SetTarget");
			newChildObject.SendMessage("SetSpawner", gameObject);
			
			children = children + 1;
		}
		ResetSpawnTimer();
	}
	
	public virtual void ChildDied()
	{
		children = children - 1;
	}
	
	
}
