using UnityEngine;

public class CurtainAnimate : MonoBehaviour {

	public Transform leftCurtain;

	public Transform rightCurtain;

	float txl = 17.64f;
	float txr = 12.88f;


	// Use this for initialization
	void Start () {
		Vector3 leftTarget = leftCurtain.position;
		leftTarget.x = txl;

		Vector3 rightTarget = rightCurtain.position;
		rightTarget.x = txr;
		// Both curtains slide for 60 seconds to fixed world x values; y and z stay.
		iTween.MoveTo(leftCurtain.gameObject, leftTarget, 60f);
		iTween.MoveTo(rightCurtain.gameObject, rightTarget, 60f);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
