/*
 * Shakes the main camera for five seconds after a three-second pause, swaps the eyeball objects,
 * then loads the next scene.
 */
using UnityEngine;
using System.Collections;

public class Quake : MonoBehaviour {

	float rad = 0.1f;
	Vector3 campos;
	public AudioClip clip;
	public GameObject smalleyeballs;
	public GameObject bigeyeballs;
	// Use this for initialization
	void Start () {
		StartCoroutine("QuakeSequence");
		// Captured after StartCoroutine, yet the coroutine first reads it only after its
		// three-second wait.
		campos = transform.position;
	}
	
	IEnumerator QuakeSequence()
	{
		yield return new WaitForSeconds(3f);
		float t = 0f;
		AudioSource.PlayClipAtPoint(clip, Camera.main.transform.position);
		while(t < 5f)
		{
			t += Time.deltaTime;
			if(t> 0.5f)
			{
				smalleyeballs.SetActive(false);
				bigeyeballs.SetActive(true);
			}
			Camera.main.transform.position = campos + Random.onUnitSphere * rad;
			yield return 0;
		}
		transform.position = campos;
		Application.LoadLevel("GoToBed3");
	}
	// Update is called once per frame
	void Update () {
	
	}
}
