// A plain stand-in for the Unity engine, with its frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
	internal object Call(string methodName, params object[] args) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Transform : Component { public Vector3 position; }

public class GameObject {
	internal List<Component> components = new();
	public Transform transform;
	public bool activeSelf = true;
	public GameObject() => transform = AddComponent<Transform>();
	public void SetActive(bool value) => activeSelf = value;
	public void SendMessage(string methodName, object value) => components.ForEach(component => component.Call(methodName, value));

	public T AddComponent<T>() where T : Component, new() {
		T component = new T { gameObject = this };
		components.Add(component);
		return component;
	}
}

public class MonoBehaviour : Component {
	internal static List<MonoBehaviour> scene = new();
	List<IEnumerator> coroutines = new();
	bool started;
	public MonoBehaviour() => scene.Add(this);

	public void StartCoroutine(string methodName) {
		IEnumerator routine = (IEnumerator)Call(methodName);
		routine.MoveNext();
		coroutines.Add(routine);
	}

	public static void RunFrame(float deltaTime) {
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		List<MonoBehaviour> running = scene;
		foreach (string message in new[] { "StartOnce", "FixedUpdate", "Update", "ResumeCoroutines", "LateUpdate" })
			foreach (MonoBehaviour script in running.ToArray()) script.Call(message);
		Input.keyDown = KeyCode.None;
	}

	internal void StartOnce() { if (!started) Call("Start"); started = true; }

	internal void ResumeCoroutines() => coroutines.ForEach(routine => { if (!(routine.Current is WaitForSeconds wait) || wait.end <= Time.time) routine.MoveNext(); });
}

public class Camera : Component {
	public static Camera main;
	/// <summary>
	/// Camera.main here is whichever Camera was constructed last, whereas Unity returns the enabled
	/// camera tagged MainCamera.
	/// </summary>
	public Camera() => main = this;
}
/// <summary>
/// enabled starts false in this stub, whereas a Unity Light starts enabled.
/// </summary>
public class Light : Component { public bool enabled; }
public class Collider : Component { }
public class TextMesh : Component { }
public class AudioClip { public string name; }

public class AudioSource {
	public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("Play " + clip.name);
}

public class Material {
	public Dictionary<string, Color> colors = new();
	public void SetColor(string name, Color color) => colors[name] = color;
}

public record struct Color(float r, float g, float b);

public record struct Vector3(float x, float y, float z) {
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public record WaitForSeconds(float seconds) { internal float end = Time.time + seconds; }
public static class Time { public static float deltaTime, time; }

public static class Random {
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	public static Vector3 onUnitSphere {
		get {
			float angle = System.Random.Shared.NextSingle() * 2 * MathF.PI;
			// This gives a point on the unit circle in the XY plane with z 0, unlike Unity, which
			// returns a point anywhere on the 3D unit sphere.
			return new(MathF.Cos(angle), MathF.Sin(angle), 0);
		}
	}
}

public enum KeyCode { None, Escape, Space, Mouse0 }

public static class Input {
	public static KeyCode keyDown;
	public static bool GetKeyDown(KeyCode key) => key == keyDown;
	public static bool GetMouseButtonDown(int button) => keyDown == KeyCode.Mouse0 + button;
}
public static class Cursor { public static bool visible = true; }

public static class Application {
	public static void Quit() => Console.WriteLine("Quit");

	public static void LoadLevel(string name) {
		Console.WriteLine("LoadLevel " + name);
		MonoBehaviour.scene = new();
		Program.Build(name);
	}
}
