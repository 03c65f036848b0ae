using UnityEngine;

public class CameraFollow : MonoBehaviour {

	public Transform target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void LateUpdate () {
		Vector3 p = transform.position;
		// Only x tracks the target; y and z stay unchanged.
		p.x = target.position.x;
		transform.position = p;
	}
}
