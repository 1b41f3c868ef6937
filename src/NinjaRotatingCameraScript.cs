/*
 * Follows the player along x at a set offset, pins y to 0, and eases the offset, the camera's z
 * and its orthographic size toward targets set by SetXDistance, SetZDistance and
 * SetOrthographicSize. Each setter splits the remaining gap into 45 equal steps applied once per
 * frame, so a transition lasts 45 frames whatever the frame rate. The Update helpers snap to the
 * target once a step overshoots it. Start must find a Player-tagged object, since every later step
 * reads its position.
 */
using UnityEngine;

public class NinjaRotatingCameraScript : MonoBehaviour
{
	public int cameraRotationDir = 1; //1 = east  2 = north  3 = west   4 = south
	private float xOffset;
	private float xTargetDistance;
	private float xDistanceDelta;
	private float zTargetDistance;
	private float zDistanceDelta;
	private float targetOrthographicSize;
	private float orthoDelta;
	private GameObject thePlayer;
	
	// Use this for initialization
	public virtual void Start ()
	{
		thePlayer = GameObject.FindWithTag("Player");
		xOffset = transform.position.x - thePlayer.transform.position.x;
		xTargetDistance = xOffset;
		xDistanceDelta = 0;
		zTargetDistance = transform.position.z;
		zDistanceDelta = 0;
		targetOrthographicSize = camera.orthographicSize;
		orthoDelta = 0;
	}
	
	public virtual void Update ()
	{
		UpdateXDistance();
		UpdateZDistance();
		UpdateOrthographicSize();
		// This runs after UpdateZDistance, so the z it just moved is kept while x follows the
		// player.
		transform.position = new Vector3(thePlayer.transform.position.x + xOffset, 0, transform.position.z);
	}
	
	public virtual void UpdateXDistance()
	{
		if(xDistanceDelta != 0)
		{
			xOffset = xOffset + xDistanceDelta;
			if((xDistanceDelta > 0 && xOffset > xTargetDistance) || (xDistanceDelta < 0 && xOffset < xTargetDistance))
			{
				xDistanceDelta = 0;
				xOffset = xTargetDistance;
			}
		}
	}
	
	public virtual void UpdateZDistance()
	{
		if(zDistanceDelta != 0)
		{
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + zDistanceDelta);
			if((zDistanceDelta > 0) && (transform.position.z > zTargetDistance))
			{
				zDistanceDelta = 0;
				transform.position = new Vector3(transform.position.x, transform.position.y, zTargetDistance);
			}
			if((zDistanceDelta < 0) && (transform.position.z < zTargetDistance))
			{
				zDistanceDelta = 0;
				transform.position = new Vector3(transform.position.x, transform.position.y, zTargetDistance);
			}
		}
	}
	
	public virtual void UpdateOrthographicSize()
	{
		if(orthoDelta != 0)
		{
			camera.orthographicSize = camera.orthographicSize + orthoDelta;
			if(orthoDelta > 0 && camera.orthographicSize > targetOrthographicSize)
			{
				orthoDelta = 0;
				camera.orthographicSize = targetOrthographicSize;
			}
			else if(orthoDelta < 0 && camera.orthographicSize < targetOrthographicSize)
			{
				orthoDelta = 0;
				camera.orthographicSize = targetOrthographicSize;
			}
		}
	}
	
	public virtual void SetXDistance(float val)
	{
		this.xTargetDistance = val;
		// From an offset of 2, a target of 11 gives 0.2 per frame; a target equal to the current
		// value gives 0 and leaves nothing to animate.
		this.xDistanceDelta = (val - this.xOffset) / 45;
	}
	
	public virtual void SetZDistance(float val)
	{
		this.zTargetDistance = val;
		this.zDistanceDelta = (val - this.transform.position.z) / 45;
	}
	
	public virtual void SetOrthographicSize(float val)
	{
		this.targetOrthographicSize = val;
		this.orthoDelta = (val - this.camera.orthographicSize) / 45;
	}
	
	public virtual void SetRotation(float val)
	{
	}
}
