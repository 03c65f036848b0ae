using UnityEngine;

public class CurtainAnimate : MonoBehaviour {

	public Transform leftCurtain;

	public Transform rightCurtain;

	float txl = 17.64f;
	float txr = 12.88f;


	// Use this for initialization
	void Start () {
		Vector3 lp = leftCurtain.position;
		Vector3 rp = rightCurtain.position;

		Vector3 lpl = lp;
		lpl.x = txl;

		Vector3 lpr = rp;
		lpr.x = txr;
		iTween.MoveTo(leftCurtain.gameObject, lpl, 60f);
		iTween.MoveTo(rightCurtain.gameObject, lpr, 60f);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
