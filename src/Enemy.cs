/*
 * Chases the object tagged Player in a straight line at a random per-instance speed, and dies once
 * damage drives its health to zero or below. On death it spawns its death effect, tells that
 * effect whether to play sound, notifies its spawner through ChildDied and the player through
 * EnemyDestroyed by SendMessage, then destroys itself.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
	
	public GameObject deathSquib; // we are going to instantiate this on our death
	
	// Slime Like Movement
	public float minSpeed = 2.5F;
	public float maxSpeed = 5;
	private float health = 10000;
	public float maxHealth = 100;
	private float mySpeed;
	private GameObject myTarget ;
	
	//Monsterfactory
	private GameObject mySpawner ;
	
	// Use this for initialization
	public virtual void Start ()
	{
		// Random.value is in [0, 1], so the speed falls in [0, maxSpeed] and is then raised to
		// minSpeed: 0.3 * 5 = 1.5 becomes 2.5.
		mySpeed = Random.value * maxSpeed;
		if(mySpeed < minSpeed)
			mySpeed = minSpeed;
		
		health = maxHealth;
		myTarget = GameObject.FindWithTag("Player");		
		Vector3 zPosFixed = transform.position;
		zPosFixed.z = 0;
		transform.position = zPosFixed;
	}
	
	public virtual void Update ()
	{
		if(myTarget != null)
		{
			Vector3 dirVector = myTarget.transform.position - transform.position;
			dirVector.Normalize();
			transform.position += dirVector * Time.deltaTime * mySpeed;		
		}
		
		// Checked after moving, so the hit that empties health ends the enemy on its next Update;
		// with the defaults of 100 health and 25 projectile damage, that is the fourth hit.
		if(health <= 0)
			OnDeath(true);
	}
	
	// Called from our spawner script
	public virtual void SetTarget()
	{
		myTarget = GameObject.FindWithTag("Player");
	}
	
	public virtual void SetSpawner(GameObject spawner)
	{
		mySpawner = spawner;
	}
	
	
	public virtual void TakeDamage(float damage)
	{
		health -= damage;
	}
	
	// For NinjaProto Handling Only
	public virtual void DestroySelf()
	{
		OnDeath(false);
	}
	
	public virtual void OnDeath(bool playDeathSound)
	{
		GameObject player = GameObject.FindWithTag("Player");
		GameObject newDeathObject = (GameObject) Instantiate(deathSquib, transform.position, transform.rotation);
		newDeathObject.SendMessage("SetSoundEnabled", playDeathSound);
			
		if(mySpawner)
			mySpawner.SendMessage("ChildDied");
		
		//NinjaProto
		if(player)
			player.SendMessage("EnemyDestroyed");
		Destroy(gameObject);
	}
}
