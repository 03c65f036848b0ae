// The host: builds each scene with blank placeholder assets and plays the game through.
using UnityEngine;

/// <summary>
/// Main is the scripted run-through and Play and Build are its helpers, all static so that the
/// tests can call them with using static Program.
/// </summary>
public static class Program {
	public static GameObject bed;

	/// <summary>
	/// Main plays the title flourish, presses Space for one frame, then moves the player one unit
	/// along x per 0.25 s frame until x reaches 300, fires the bed trigger by hand and runs 20 s
	/// more for the later scenes.
	/// </summary>
	public static void Main() {
		Application.LoadLevel("TitleScene");
		Camera.main.GetComponent<PlayFlourish>().DoFlourish();
		Play(0.25f, KeyCode.Space);
		Transform player = Camera.main.GetComponent<CameraFollow>().target;
		// Transform.position is a field holding a struct, so x++ changes the stored position in
		// place rather than a copy.
		for (; player.position.x < 300; player.position.x++) Play(0.25f);
		bed.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		Play(20);
	}

	/// <summary>
	/// The key lasts one frame only, because RunFrame resets Input.keyDown afterwards; frames are
	/// counted up by 0.25 s, so Play(0.25f) runs 1 frame, Play(3.5f) runs 14 and Play(20) runs 80.
	/// </summary>
	public static void Play(float seconds, KeyCode key = default) {
		Input.keyDown = key;
		for (float time = 0; time < seconds; time += 0.25f) MonoBehaviour.RunFrame(0.25f);
	}

	/// <summary>
	/// Build is called by the stub LoadLevel after it empties the scene list; any other level name,
	/// such as GoToBed3, gets only a camera.
	/// </summary>
	public static void Build(string level) {
		// The clip is named after the level so that each console line "Play <name>" shows which
		// scene played a sound.
		AudioClip clip = new() { name = level };
		GameObject camera = new();
		// Every script goes on the camera object, and constructing Camera makes it Camera.main, so
		// Camera.main.GetComponent finds them all.
		T Add<T>() where T : Component, new() => camera.AddComponent<T>();
		Add<Camera>();
		if (level == "TitleScene") {
			Add<StartScript>();
			Add<PlayFlourish>().clip = clip;
		} else if (level == "MainScene") {
			Add<CameraFollow>().target = new GameObject().AddComponent<Collider>().transform;
			Add<ExitToTitleScript>();
			CurtainAnimate curtains = Add<CurtainAnimate>();
			curtains.leftCurtain = new GameObject().transform;
			curtains.rightCurtain = new GameObject().transform;
			Add<Light>();
			Lightning lightning = Add<Lightning>();
			lightning.skyboxmat = new();
			lightning.clip = clip;
			// The bed is kept in a static field so that Main can send it OnTriggerEnter directly.
			bed = new GameObject().AddComponent<BedTrigger>().gameObject;
		} else if (level == "GoToBed") {
			PoemDisplay poem = Add<PoemDisplay>();
			poem.clip = clip;
			poem.tm = new TextMesh[4];
			for (int line = 0; line < 4; line++) poem.tm[line] = new GameObject { activeSelf = false }.AddComponent<TextMesh>();
		} else if (level == "GoToBed2") {
			Quake quake = Add<Quake>();
			quake.clip = clip;
			quake.smalleyeballs = new();
			quake.bigeyeballs = new() { activeSelf = false };
		}
	}
}
