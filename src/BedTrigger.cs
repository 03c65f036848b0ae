using UnityEngine;

public class BedTrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Any collider entering, of any tag, loads the GoToBed scene.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		Application.LoadLevel("GoToBed");
	}
}
