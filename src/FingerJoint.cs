using UnityEngine;

public class FingerJoint : MonoBehaviour
{
	public GameObject myHand; // this is the parent object of the finger
	
	/// <summary>
	/// Empty; only receives drags on this collider.
	/// </summary>
	public virtual void OnMouseDrag()
	{
		
		
	}
}
