/*
 * Flies in a straight line toward the point given to SetAimVec and expires after g_lifetime
 * seconds. On touching anything not tagged Player it destroys itself, damaging Enemy-tagged
 * objects through TakeDamage and spawning g_deathSquib for everything else.
 */
using UnityEngine;

public class Projectile : MonoBehaviour
{
	private Vector3 g_aimVec;
	public float g_firingSpeed = 20;
	public Quaternion g_targetRot;
	public float g_lifetime = 5;
	public float g_damage = 25;
	private GameObject g_myOwner;
	public GameObject g_deathSquib;
	
	// Use this for initialization
	public virtual void Start ()
	{
		audio.Play();
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
		g_lifetime -= Time.deltaTime;
		
		if(g_lifetime < 0 )  //we are done..
		Destroy(gameObject);
		
		// g_aimVec stays zero until SetAimVec runs, so a projectile that is never aimed sits still
		// until it expires.
		transform.position = transform.position + g_aimVec * Time.deltaTime;
		
	}
	
	public virtual void SetOwner(GameObject owner)
	{
		g_myOwner = owner;
	}
	
	public virtual void SetAimVec(Vector3 targetVec)
	{
		g_aimVec = targetVec - transform.position;
		g_aimVec.Normalize();
		g_aimVec *= g_firingSpeed;
		transform.LookAt(targetVec, Vector3.up);		
		// LookAt points local z at the target; this extra 90-degree turn about local x makes local
		// y point there instead.
		transform.Rotate(new Vector3(90, 0, 0), Space.Self);
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.tag != "Player")
		{
			if(other.tag == "Enemy")
			{
				other.SendMessage("TakeDamage", g_damage);
			}
			else
			{
				Instantiate(g_deathSquib, transform.position, transform.rotation);
				
			}
			Destroy(gameObject);	
		}
	}

	public virtual void OnDrawGizmos()
	{
		Gizmos.color = Color.red;
		Gizmos.DrawRay(transform.position, transform.TransformDirection(Vector3.right));
		
		Gizmos.color = Color.green;
		Gizmos.DrawRay(transform.position, transform.TransformDirection(Vector3.up));
		
		Gizmos.color = Color.blue;
		Gizmos.DrawRay(transform.position, transform.TransformDirection(Vector3.forward));		
	}
}
