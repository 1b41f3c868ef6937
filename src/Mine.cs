/*
 * Plays its deploy sound when created and explodes after lifetime seconds or as soon as Fire3 is
 * pressed; exploding spawns deathSquib and removes the mine.
 */
using UnityEngine;

public class Mine : MonoBehaviour
{
	public float firingSpeed;
	public Quaternion targetRot;
	public float lifetime = 5;
	private GameObject myOwner;
	public GameObject deathSquib;
	public AudioClip deploy_snd;
	
	// Use this for initialization
	public virtual void Start ()
	{
		audio.PlayOneShot(deploy_snd);		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		lifetime -= Time.deltaTime;
				
		if(lifetime < 0)  //we are done..
			Explode();
		
		// Every live mine polls this button, so one press detonates all of them at once.
		if(Input.GetButtonDown("Fire3"))
			Explode();
	}
	
	public virtual void SetOwner(GameObject owner)
	{
		myOwner = owner;
	}
	
	public virtual void Explode()
	{
		Instantiate(deathSquib, transform.position, transform.rotation);
		Destroy(gameObject);
	}
	
	/// <summary>
	/// Draws the mine's local x, y and z axes in red, green and blue in the editor.
	/// </summary>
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
