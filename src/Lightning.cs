/*
 * Flickers a lightning effect: each physics step may flash the skybox colour and, separately, the
 * light with a sound.
 */
using UnityEngine;

public class Lightning : MonoBehaviour {
	
	public Material skyboxmat;
	public AudioClip clip;
	Color SkyMatColor = new Color(14.0f/255, 4.0f/255, 49.0f/255);
	Color SkyFlashColor = new Color(14.0f/255, 45.0f/255, 158.0f/255);
	// Use this for initialization
	void Start () {
		
	}
	
	void FixedUpdate () {
		// Integer Range excludes 30, so values 0 to 29 give a 1-in-30 chance.
		if(Random.Range (0,30) == 0)
		{
			skyboxmat.SetColor("_SkyMidColor", SkyFlashColor);
		}
		else
		{
			skyboxmat.SetColor("_SkyMidColor", SkyMatColor);
		}
		if(Random.Range(0,30) == 0)
		{
			GetComponent<Light>().enabled = true;
			AudioSource.PlayClipAtPoint(clip, Camera.main.transform.position);
		}
		else
		{
			GetComponent<Light>().enabled = false;
		}
	}
}
