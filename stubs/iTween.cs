// A replacement for iTween's MoveTo alone: an even pace over game time.
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 from, to;
	float time, progress;

	public static void MoveTo(GameObject target, Vector3 position, float time) {
		iTween tween = target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = position;
		tween.time = time;
	}

	void Update () {
		// Linear, unlike iTween's default easing.
		progress = System.Math.Min(progress + Time.deltaTime / time, 1);
		transform.position = from * (1 - progress) + to * progress;
	}
}
