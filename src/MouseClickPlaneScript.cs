/*
 * While Fire1 is held, casts a ray each frame from the main camera through the cursor, tests it
 * only against this object's collider within 1000 units, and records whether it hit.
 */
using UnityEngine;

public class MouseClickPlaneScript : MonoBehaviour
{
	public Ray ray;
	public RaycastHit hit;
	
	public Ray debugRay;
	public RaycastHit debugHit;
	
	public bool rayHasHitMe = false;
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if(Input.GetButton("Fire1"))
			CheckInput();
	}
	
	public virtual void CheckInput()
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		rayHasHitMe = collider.Raycast(ray, out hit, 1000);
	}
}
