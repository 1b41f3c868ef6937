using UnityEngine;

/// <summary>
/// Empty placeholder behaviour.
/// </summary>
public class NinjaObstacleScript : MonoBehaviour
{
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}
}
