/*
 * Reveals four text lines one by one, each with the clip, then loads the next scene.
 */
using UnityEngine;
using System.Collections;

public class PoemDisplay : MonoBehaviour {

	public AudioClip clip;
	public TextMesh[] tm;
	public float delaybetween = 2f;
	// Use this for initialization
	void Start () {
		StartCoroutine("DisplayPoem");
	}


	/// <summary>
	/// Needs tm to hold at least four entries; with the default 2-second delay, lines appear at 1,
	/// 3, 5 and 7 seconds and the scene loads at 11.
	/// </summary>
	public IEnumerator DisplayPoem()
	{
		yield return new WaitForSeconds(1f);
		tm[0].gameObject.SetActive(true);
		AudioSource.PlayClipAtPoint(clip, Camera.main.transform.position);
		yield return new WaitForSeconds(delaybetween);
		tm[1].gameObject.SetActive(true);
		AudioSource.PlayClipAtPoint(clip, Camera.main.transform.position);
		yield return new WaitForSeconds(delaybetween);
		tm[2].gameObject.SetActive(true);
		AudioSource.PlayClipAtPoint(clip, Camera.main.transform.position);
		yield return new WaitForSeconds(delaybetween);
		tm[3].gameObject.SetActive(true);
		AudioSource.PlayClipAtPoint(clip, Camera.main.transform.position);

		yield return new WaitForSeconds(delaybetween*2);
		Application.LoadLevel("GoToBed2");
	}
	// Update is called once per frame
	void Update () {
	
	}
}
