/*
 * Waits one frame, then starts loading LC_Scene1 additively in the background.
 */
using UnityEngine;
using System.Collections;

public class LoaderScript : MonoBehaviour
{
	// Use this for initialization
	public IEnumerator Start () {
yield return null;
Application.LoadLevelAdditiveAsync("LC_Scene1");
	}
}
