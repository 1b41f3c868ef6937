/*
 * Spins this object while the left mouse button is dragged, but only for a drag that began on its
 * collider, as tracked by OnMouseDown and OnMouseUp.
 */
using UnityEngine;

public class HandRB : MonoBehaviour
{
	public bool mouseClickedMe = false;
	public float xRotateForce;
	public float yRotateForce;
	
	float mouse_X;
	
	float rotate_X;
	float rotate_Y;
	float rotate_Z;
	
	
	// Update is called once per frame
	public virtual void Update ()
	{
		mouse_X = Input.GetAxis("Mouse X");

		rotate_X = transform.localEulerAngles.x;
		rotate_Y = transform.localEulerAngles.y;
		rotate_Z = transform.localEulerAngles.z;
	
		if(Input.GetMouseButton (0))
		{
			if(mouseClickedMe == true)
			{
				xRotateForce = Input.GetAxis("Mouse X") * 10;
				yRotateForce = Input.GetAxis("Mouse Y") * 10;
				// Mouse Y pitches about local x and negated Mouse X yaws about local y, each
				// scaled by 10.
				transform.Rotate(yRotateForce, -xRotateForce, 0);
			}
		}
	}
	
	public virtual void OnMouseDown()
	{
		mouseClickedMe = true;
	}
	
	public virtual void OnMouseUp()
	{
		mouseClickedMe = false;
	}
}
