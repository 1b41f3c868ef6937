/*
 * Draws the score, a fixed controls legend and, for five seconds after ShowLoserMessage, a defeat
 * banner with immediate-mode GUI; the score changes only through UpdateScore.
 */
using UnityEngine;

public class HUDScript_Bririnia : MonoBehaviour
{
	public GUIStyle LargeTextStyle;
	private int playerScore = 0;
	private float showLoserMessage = 0;
	public AudioClip defeatedSound;
		
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// Counts down once a frame; OnGUI runs several times a frame.
		if(showLoserMessage > 0)
			showLoserMessage -= Time.deltaTime;
	}
	
	public virtual void Awake()
	{
		
	}
	
	public virtual void Start()
	{
		
	}
	
	
	public virtual void OnGUI()
	{
		GUI.contentColor = new Color(255, 0, 0);
		string theText = "Score: " + playerScore;
		GUI.Label(new Rect(300, 10, 100, 20), theText);
		GUI.contentColor = new Color(255, 255, 255);
		GUI.Label(new Rect(10, 10, 100, 20), "Controls:");
		GUI.Label(new Rect(10, 25, 150, 20), "WASD keys to move around");
		GUI.Label(new Rect(10, 40, 150, 20), "Shoot using the mouse");
		if(showLoserMessage > 0)
		{
			GUI.Label(new Rect(150, 200, 300, 100), "You were defeated!!!", LargeTextStyle);
			
		}
	}
	
	public virtual void UpdateScore(int newScore)
	{
		// Replaces the score rather than adding to it, so callers pass the running total.
		playerScore = newScore;
	}
	
	public virtual void ShowLoserMessage()
	{
		// Seconds the banner stays up; Update counts it down and OnGUI shows it while it is
		// positive.
		showLoserMessage = 5;
		audio.clip = defeatedSound;
	}
}
