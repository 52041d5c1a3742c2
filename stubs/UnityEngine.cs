// Stand-in for the Unity engine (the Unity 4 API), not Unity's code: only the members that the game's scripts
// call. It renders nothing and runs no physics; the host side (Host.cs) makes the objects, runs the frames and
// hands in input, collisions and triggers. What a player would see or hear is printed, one line each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityHost;

namespace UnityEngine {
	public class Object {
		string objectName;
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>
		/// The object is marked and removed at once, together with every object under it, whereas
		/// Unity defers Destroy until the end of the current frame.
		/// </summary>
		public static void Destroy(Object o) {
			o.destroyed = true;
			GameObject go = o as GameObject;
			if (go != null)
				Host.objects.RemoveAll(other => other.IsUnder(go.transform));
			else
				((Component)o).gameObject.components.Remove((Component)o);
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		bool activeSelf = true;
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool active {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.active); }
			set { activeSelf = value; }
		}

		public void SetActiveRecursively(bool state) {
			foreach (GameObject o in Host.objects.Where(o => o.IsUnder(transform)))
				o.activeSelf = state;
		}

		internal bool IsUnder(Transform ancestor) {
			for (Transform t = transform; t != null; t = t.parent)
				if (t == ancestor)
					return true;
			return false;
		}

		public static GameObject Find(string path) {
			string[] names = path.Split('/');
			return Host.objects.FirstOrDefault(o => o.active && Matches(o.transform, names, names.Length - 1));
		}

		static bool Matches(Transform t, string[] names, int i) {
			return t != null && t.name == names[i] && (i == 0 || Matches(t.parent, names, i - 1));
		}

		public Component AddComponent(Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.type) == null)
					AddComponent(required.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public void SendMessage(string methodName, object value = null) {
			if (active)
				foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
					Host.Call(script, methodName, value);
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine(System.Collections.IEnumerator routine) { Host.StartCoroutine(this, routine); }
	}

	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }
		public Vector3 right { get { return rotation * new Vector3(1, 0, 0); } }
		public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool freezeRotation;
		// Mass 1, one fixed step of 0.02 s: the force changes the velocity at once.
		public void AddForce(Vector3 force) { velocity = velocity + force * 0.02f; }
		/// <summary>
		/// The position is ignored, so no torque results, whereas Unity also spins the body when
		/// the force acts off its centre of mass.
		/// </summary>
		public void AddForceAtPosition(Vector3 force, Vector3 position) { AddForce(force); }
	}

	public class Collider : Component {
	}

	public class Collision {
		public readonly GameObject gameObject;
		public Collision(GameObject gameObject) { this.gameObject = gameObject; }
	}

	public class Renderer : Behaviour {
	}

	public class LineRenderer : Renderer {
	}

	public class Camera : Behaviour {
		public Rect rect = new Rect(0, 0, 1, 1);
	}

	public class GUITexture : Behaviour {
		public Texture texture;
		public Rect pixelInset;
		/// <summary>
		/// Only pixelInset is tested, while Unity also places the texture by its transform's
		/// position and scale.
		/// </summary>
		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play() {
			// isPlaying stays true until Stop is called, whereas in Unity it turns false once the
			// clip finishes.
			isPlaying = true;
			Heard(clip, volume);
		}

		public void Stop() {
			isPlaying = false;
			Host.Print("sound: " + name + " stops");
		}

		public void PlayOneShot(AudioClip clip, float volumeScale = 1) { Heard(clip, volume * volumeScale); }

		void Heard(AudioClip sound, float level) {
			Host.Print("sound: " + name + " plays " + sound.name + " at " + Host.Number(level * AudioListener.volume));
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Animation : Behaviour {
		public AnimationClip clip;
		public void Play() { Play(clip.name); }
		public void Play(string animation) { Host.Print("animation: " + name + " plays " + animation); }
		public void CrossFade(string animation, float fadeLength) { Host.Print("animation: " + name + " cross-fades to " + animation); }
	}

	public class AudioClip : Object {
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class AnimationClip : Object {
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		public static float timeScale = 1;
		/// <summary>
		/// A fixed step of 0.02 seconds scaled by timeScale, where Unity measures the real time of
		/// the last frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }
	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		internal static float mouseX, mouseY;
		internal static bool fire, escape;
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		/// <summary>
		/// An axis other than these two gives 0 here, whereas Unity reports an error for an axis
		/// that is not set up.
		/// </summary>
		public static float GetAxis(string axisName) { return axisName == "Mouse X" ? mouseX : axisName == "Mouse Y" ? mouseY : 0; }
		public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && fire; }
		public static bool GetKeyUp(KeyCode key) { return key == KeyCode.Escape && escape; }
	}

	public static class Application {
		public static RuntimePlatform platform { get; internal set; }
		public static void LoadLevel(string name) { Host.levelToLoad = name; }
		public static void OpenURL(string url) { Host.Print("url: " + url); }
		public static void Quit() { Host.Print("quit"); }
	}

	// Kept in a file, so that a setting outlives the run: one "key<TAB>value" a line, at Host.PrefsPath.
	public static class PlayerPrefs {
		public static int GetInt(string key) {
			string line = Lines().FirstOrDefault(l => l.StartsWith(key + "\t"));
			return line == null ? 0 : int.Parse(line.Substring(key.Length + 1));
		}

		public static void SetInt(string key, int value) {
			List<string> lines = Lines().Where(l => !l.StartsWith(key + "\t")).ToList();
			lines.Add(key + "\t" + value);
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Host.PrefsPath)));
			File.WriteAllLines(Host.PrefsPath, lines);
		}

		static string[] Lines() { return File.Exists(Host.PrefsPath) ? File.ReadAllLines(Host.PrefsPath) : new string[0]; }
	}

	public static class Debug {
		public static void Log(object message) { Host.Print("log: " + message); }
	}

	public static class Screen {
		public static int width = 1024;
		public static int height = 768;
	}

	public static class GUI {
		public static Color color = new Color(1, 1, 1, 1);
		public static int depth;
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector3 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public override string ToString() { return "(" + Host.Number(x) + ", " + Host.Number(y) + ", " + Host.Number(width) + ", " + Host.Number(height) + ")"; }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return "(" + Host.Number(x) + ", " + Host.Number(y) + ", " + Host.Number(z) + ")"; }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// Unity's order: about z, then x, then y; degrees.
		public static Quaternion Euler(float x, float y, float z) { return Turn(y, 0, 1, 0) * Turn(x, 1, 0, 0) * Turn(z, 0, 0, 1); }
		public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

		static Quaternion Turn(float degrees, float ax, float ay, float az) {
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}

		public Vector3 eulerAngles {
			get {
				double pitch = Math.Asin(Math.Max(-1, Math.Min(1, 2 * (w * x - y * z))));
				return new Vector3(Degrees(pitch), Degrees(Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y))),
					Degrees(Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z))));
			}
		}

		static float Degrees(double radians) { return (float)((radians * 180 / Math.PI + 360) % 360); }
	}

	public static class Mathf {
		public static float Max(float a, float b) { return Math.Max(a, b); }
		public static float Clamp(float value, float min, float max) { return Math.Max(min, Math.Min(max, value)); }
		public static float Clamp01(float value) { return Clamp(value, 0, 1); }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute {
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}
}
