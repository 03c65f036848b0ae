/*
 * Runs the game under xunit against the stub engine, capturing console output so that level loads,
 * clip plays and Quit calls can be checked as text. Each test loads a scene, advances 0.25 s
 * frames with Program.Play and reads script state through Camera.main. The constructor resets the
 * output and the cursor for each test, but static state such as Time.time carries over from
 * earlier tests.
 */
#:package xunit.v3@3.2.2
#:project ../Game.csproj
using UnityEngine;
using Xunit;
using static Program;
using static Xunit.Assert;

public class GameTests {
	StringWriter output = new();
	public GameTests() { Console.SetOut(output); Cursor.visible = true; }
	static T Get<T>() => Camera.main.GetComponent<T>();

	[Fact]
	public void PlaysThrough() {
		Main();
		// "Play MainScene" lines are removed because their number follows the lightning, whose
		// count is only bounded in TitleToStormyNight.
		EndsWith("Play TitleScene\nLoadLevel MainScene\nLoadLevel GoToBed\nPlay GoToBed\nPlay GoToBed\nPlay GoToBed\nPlay GoToBed\nLoadLevel GoToBed2\nPlay GoToBed2\nLoadLevel GoToBed3\n", output.ToString().Replace("Play MainScene\n", ""));
	}

	[Fact]
	public void TitleToStormyNight() {
		Application.LoadLevel("TitleScene");
		Play(0.25f, KeyCode.Escape);
		False(Cursor.visible);
		Play(0.25f, KeyCode.Mouse0);
		Transform curtain = Get<CurtainAnimate>().leftCurtain;
		Get<CameraFollow>().target.position = new(5, 2, 3);
		int lit = 0, flashes = 0;
		// 600 frames of 0.25 s are 150 s of game time, and frame 120 falls at 30 s.
		for (int frame = 1; frame <= 600; frame++) {
			Play(0.25f);
			lit += Get<Light>().enabled ? 1 : 0;
			flashes += Get<Lightning>().skyboxmat.colors["_SkyMidColor"].b > 0.5f ? 1 : 0;
			if (frame == 120) InRange(curtain.position.x, 8.7f, 8.9f);
		}
		// Exact equality holds only once the move has finished, because the tween clamps progress
		// at 1, which leaves the curtain exactly at its target.
		Equal(17.64f, curtain.position.x);
		Equal(new(5, 0, 0), Camera.main.transform.position);
		InRange(lit, 5, 60);
		// The lightning clip is named MainScene, so this requires exactly one clip play for each
		// frame in which the light was on.
		Equal(lit, output.ToString().Split("Play").Length - 1);
		InRange(flashes, 5, 60);
		Play(0.25f, KeyCode.Escape);
		Equal("LoadLevel TitleScene\nQuit\nLoadLevel MainScene\nLoadLevel TitleScene\n", output.ToString().Replace("Play MainScene\n", ""));
	}

	[Fact]
	public void Bedtime() {
		Application.LoadLevel("GoToBed");
		TextMesh[] lines = Get<PoemDisplay>().tm;
		// 3.5 s is 14 frames, which should show the second line of the poem but not the third.
		Play(3.5f);
		True(lines[1].gameObject.activeSelf && !lines[2].gameObject.activeSelf);
		Play(8);
		True(lines[3].gameObject.activeSelf);
		Quake quake = Get<Quake>();
		Play(4);
		True(quake.bigeyeballs.activeSelf && !quake.smalleyeballs.activeSelf);
		NotEqual(new(), quake.transform.position);
		Play(4.5f);
		Equal(new(), quake.transform.position);
	}
}
