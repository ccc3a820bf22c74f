// A plain stand-in for the Unity engine, so that the scripts in src/ run outside Unity: only the members they call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }
		/// <summary>
		/// True for any non-null reference, unlike Unity, where a destroyed object also converts to
		/// false.
		/// </summary>
		public static implicit operator bool(Object o) { return o != null; }
	}

	public class GameObject : Object {
		// Every GameObject made: the scene.
		public static List<GameObject> scene = new List<GameObject>();
		public string tag = "Untagged";
		public Transform transform;
		public List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return scene.Where(g => g.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
		public Camera camera { get { return gameObject.GetComponent<Camera>(); } }
		public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture>(); } }
	}

	public class MonoBehaviour : Component {
	}

	public class Transform : Component {
		public Vector3 position;
		Transform p;
		List<Transform> children = new List<Transform>();
		float yaw;
		public Transform parent {
			get { return p; }
			set {
				if (p != null) p.children.Remove(this);
				p = value;
				if (p != null) p.children.Add(this);
			}
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int i) { return children[i]; }
		public Vector3 forward { get { float r = yaw * Mathf.Deg2Rad; return new Vector3((float)Math.Sin(r), 0, (float)Math.Cos(r)); } }
		public Vector3 up { get { return new Vector3(0, 1, 0); } }
		// Turns about the vertical axis only, in degrees.
		public void Rotate(float x, float y, float z) { yaw += y; }
	}

	public class GUITexture : Component {
		public Rect pixelInset;
	}

	public class Collider : Component {
		public float radius = 0.5f;
	}

	public class Collision {
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool useGravity = true;
		// Pushes away from position, weaker with distance, as one 0.02 s step on a body of mass 1.
		public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier) {
			Vector3 d = transform.position - position;
			if (d.magnitude > radius) return;
			velocity = velocity + d.normalized * (force * (1 - d.magnitude / radius) * 0.02f);
		}
	}

	public class Camera : Component {
		public static Camera main {
			get {
				GameObject g = GameObject.scene.FirstOrDefault(o => o.tag == "MainCamera");
				return g == null ? null : g.GetComponent<Camera>();
			}
		}
		// Looks along +z with a 60 degree vertical view; pixel y counts from the bottom.
		public Ray ScreenPointToRay(Vector3 point) {
			float s = (float)Math.Tan(30 * Mathf.Deg2Rad) / (Screen.height / 2f);
			Vector3 d = new Vector3((point.x - Screen.width / 2f) * s, (point.y - Screen.height / 2f) * s, 1);
			return new Ray(transform.position, d);
		}
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public Vector3 point;
		public Rigidbody rigidbody { get { return collider.rigidbody; } }
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics {
		public static bool Raycast(Ray ray, out RaycastHit hit) {
			return Raycast(ray, out hit, float.PositiveInfinity);
		}
		// The nearest sphere collider whose near side the ray meets within maxDistance.
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) {
			hit = new RaycastHit();
			float best = maxDistance;
			foreach (Collider c in Colliders()) {
				Vector3 o = ray.origin - c.transform.position;
				float b = Vector3.Dot(o, ray.direction);
				float q = b * b - Vector3.Dot(o, o) + c.radius * c.radius;
				if (q < 0) continue;
				float t = -b - (float)Math.Sqrt(q);
				if (t < 0 || t > best) continue;
				best = t;
				hit.collider = c;
				hit.point = ray.origin + ray.direction * t;
			}
			return hit.collider != null;
		}
		public static Collider[] OverlapSphere(Vector3 position, float radius) {
			return Colliders().Where(c => (c.transform.position - position).magnitude <= radius + c.radius).ToArray();
		}
		static IEnumerable<Collider> Colliders() {
			return GameObject.scene.SelectMany(g => g.components.OfType<Collider>());
		}
	}

	public struct Touch {
		public Vector2 position;
	}

	// The host sets these each frame; a button's down or up holds for that one frame.
	public static class Input {
		public static bool leftDown, leftUp;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int i) { return touches[i]; }
		/// <summary>
		/// Only the left button (0) can report down or up here; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && leftDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && leftUp; }
	}

	public static class Screen {
		public static int width = 800, height = 600;
	}

	public static class Time {
		public static float deltaTime = 0.02f;
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static float Distance(Vector2 a, Vector2 b) { return new Vector3(a.x - b.x, a.y - b.y, 0).magnitude; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public float magnitude { get { return (float)Math.Sqrt(Dot(this, this)); } }
		public Vector3 normalized { get { float m = magnitude; return m > 0 ? this * (1 / m) : this; } }
		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public Vector2 position { get { return new Vector2(x, y); } }
		public override string ToString() { return string.Format("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height); }
	}

	public static class Mathf {
		public const float Deg2Rad = (float)(Math.PI / 180);
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	// No browser and no scenes here: each prints one line naming the address or the scene.
	public static class Application {
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		public static void LoadLevel(string name) { Console.WriteLine("LoadLevel " + name); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live in memory only and are lost when the process ends, unlike Unity, which keeps
		/// them between runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { int v; return ints.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class GUI {
		/// <summary>
		/// Prints the text and ignores the rect, unlike Unity, which draws the label on screen.
		/// </summary>
		public static void Label(Rect position, string text) { Console.WriteLine(text); }
		// GUI rects count y from the top of the screen, the mouse from the bottom.
		public static bool Button(Rect position, string text) {
			Vector3 m = Input.mousePosition;
			float y = Screen.height - m.y;
			// True on the frame the left button goes down inside the rect, unlike Unity, whose
			// GUI.Button reports a click when the button is released over it; touches are not read
			// here.
			return Input.GetMouseButtonDown(0) && m.x >= position.x && m.x < position.x + position.width && y >= position.y && y < position.y + position.height;
		}
	}
}
