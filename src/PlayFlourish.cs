/*
 * Plays the clip once at the main camera whenever DoFlourish is called.
 */
using UnityEngine;

public class PlayFlourish : MonoBehaviour {

	public AudioClip clip;
	public void DoFlourish()
	{
		AudioSource.PlayClipAtPoint(clip, Camera.main.transform.position);
	}
}
