// A plain stand-in for the Unity engine: what the scripts and the start call.
global using Vector2 = System.Numerics.Vector2;
global using Vector3 = System.Numerics.Vector3;
global using Rect = System.Drawing.RectangleF;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

// Unity's names for the members of System.Numerics' Vector3 that the scripts use.
public static class Vector3Names {
	extension(Vector3 v) {
		public float x => v.X;
		public float y => v.Y;
		public static Vector3 zero => Vector3.Zero;
		public static Vector3 down => -Vector3.UnitY;
	}
}

public struct Quaternion { public static Quaternion identity; }

public record struct Color(float r, float g, float b, float a) {
	public static Color red => new(1, 0, 0, 1);
	public static Color blue => new(0, 0, 1, 1);
}

public enum ForceMode { Impulse }

public class Object {
	public string name;
	internal float removal = float.MaxValue;
	// The earliest removal stands.
	public static void Destroy(Object obj, float t = 0) => obj.removal = Math.Min(obj.removal, Time.time + t);

	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		GameObject from = ((Component)original).gameObject, copy = new(from.name + "(Clone)");
		copy.transform.position = position;
		copy.components = from.components.ConvertAll(c => (Component)c.MemberwiseClone());
		copy.components.ForEach(c => c.gameObject = copy);
		return copy.components[from.components.IndexOf((Component)original)];
	}

	public static T FindObjectOfType<T>() => Application.Components().OfType<T>().FirstOrDefault();
}

public class GameObject : Object {
	public Transform transform;
	public List<Component> components = new();
	public GameObject(string name) {
		this.name = name;
		transform = new Transform { gameObject = this };
		Application.scene.Add(this);
	}

	public T AddComponent<T>() where T : Component, new() {
		T c = new T { gameObject = this };
		components.Add(c);
		return c;
	}

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Renderer renderer => gameObject.GetComponent<Renderer>();
	public AudioSource audio => gameObject.GetComponent<AudioSource>();
}

public class Transform : Component {
	public Vector3 position;
	public void RotateAround(Vector3 point, Vector3 axis, float degrees) {
		position = point + Vector3.Transform(position - point, System.Numerics.Quaternion.CreateFromAxisAngle(axis, degrees * MathF.PI / 180));
	}
}

public class MonoBehaviour : Component { }

public class Rigidbody : Component {
	public Vector3 velocity;
	/// <summary>
	/// The mode is ignored and the force goes straight into velocity, as a Unity impulse would on a
	/// body of mass 1.
	/// </summary>
	public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
}

public class Collision { public GameObject gameObject; }

public class Renderer : Component { public Material material = new(); }

public class Material : Object {
	public Vector2 mainTextureOffset;
	Dictionary<string, Color> colors = new();

	public void SetColor(string name, Color color) => colors[name] = color;
	public Color GetColor(string name) => colors.GetValueOrDefault(name);
}

public class AudioClip : Object { }

public class AudioSource : Component {
	public void PlayOneShot(AudioClip clip) => Console.WriteLine(gameObject.name + " plays " + clip.name);
	public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine(clip.name + " plays at " + position);
}

public class Camera : Component {
	/// <summary>
	/// This gives the first camera in the scene, whereas Unity looks for the one tagged MainCamera.
	/// </summary>
	public static Camera main => FindObjectOfType<Camera>();
	// 60 degree vertical field, along +z.
	public Vector3 ScreenToWorldPoint(Vector3 p) {
		float unit = p.Z * MathF.Tan(MathF.PI / 6) / (Screen.height / 2f);
		return transform.position + new Vector3((p.X - Screen.width / 2f) * unit, (p.Y - Screen.height / 2f) * unit, p.Z);
	}
}

public static class Input {
	public static Vector3 mousePosition;
	public static bool held;
	internal static bool wasHeld;
	/// <summary>
	/// Every button number reads the one held flag; Unity tracks each button apart.
	/// </summary>
	public static bool GetMouseButton(int button) => held;
	public static bool GetMouseButtonDown(int button) => held && !wasHeld;
	public static bool GetMouseButtonUp(int button) => !held && wasHeld;
}

public static class Time { public static float deltaTime, time; }

public static class Screen { public static int width = 800, height = 600; }

public static class GUI {
	public static bool Button(Rect r, string text) {
		Console.WriteLine("[" + text + "]");
		// GUI rows count down from the top.
		return Input.GetMouseButtonDown(0) && r.Contains(Input.mousePosition.X, Screen.height - Input.mousePosition.Y);
	}
}

public static class Application {
	public static List<GameObject> scene = new();
	public static Dictionary<string, Action> levels = new();
	static HashSet<Component> started = new();
	public static void LoadLevel(string name) {
		scene.Clear();
		levels[name]();
	}

	public static void Frame(float deltaTime) {
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		Send(Components().FindAll(started.Add), "Start");
		// No gravity is applied here, unlike a Unity rigidbody by default.
		foreach (Rigidbody body in Components().OfType<Rigidbody>()) {
			Vector3 p = body.transform.position += body.velocity * deltaTime;
			foreach (GameObject g in scene) {
				if (g != body.gameObject && Vector3.Distance(g.transform.position, p) <= 1) {
					// This is sent on every frame the objects stay within 1 unit, and only to the
					// other object, unlike Unity, which sends it once on first contact and to both
					// sides.
					Send(g.components, "OnCollisionEnter", new Collision { gameObject = body.gameObject });
				}
			}
		}
		Send(Components(), "Update");
		Send(Components(), "OnGUI");
		scene.RemoveAll(g => g.removal <= Time.time);
		Input.wasHeld = Input.held;
	}

	internal static List<Component> Components() => scene.SelectMany(g => g.components).ToList();

	static void Send(List<Component> components, string message, params object[] args) {
		foreach (Component c in components) {
			c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
		}
	}
}
