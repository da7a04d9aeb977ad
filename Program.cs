/*
 * Builds the Assignment_3 scene from the UnityEngine classes, then reads standard input one line
 * at a time. Each line is played as a run of fixed frames, and the program prints the scene's
 * state after it. Play sets the static mouse position and button before stepping, so scripts see
 * that input on every frame of the line.
 */
using System.Collections.Generic;
using UnityEngine;

// The player: builds the scene and plays it from standard input.
public static class Program {

	public static void Main() {
		Application.levels["Assignment_3"] = Assignment_3;
		Application.LoadLevel("Assignment_3");
		// Input ends at a null line. Once the shield has been removed from the scene, Find gives
		// null and the line prints gone.
		for (string line; (line = System.Console.ReadLine()) != null;) {
			Play(line);
			Shield shield = Find<Shield>();
			System.Console.WriteLine($"shield {(shield == null ? "gone" : shield.health + " alpha " + ColorOf(shield).a.ToString("F1"))}"
				+ $" | heart {Find<MCPHeart>().health} | body {ColorOf(Find<MCP>())} | head {ColorOf(Find<MCPHead>())}"
				+ $" | grid {Find<Scroller>().renderer.material.mainTextureOffset} | orbit {Find<Rotate>().transform.position}"
				+ " | discs " + string.Join(" ", Discs().ConvertAll(g => g.transform.position)));
		}
	}

	// "x y held seconds": mouse pixel, button 0 held (1) or not, seconds of frames.
	public static void Play(string line) {
		const float step = 1 / 16f;
		string[] words = line.Split(' ');
		Input.mousePosition = new Vector3(float.Parse(words[0]), float.Parse(words[1]), 0);
		Input.held = words[2] == "1";
		float seconds = float.Parse(words[3]);
		// Frames are 1/16 s each and the count rounds up. For example, 0.1 s gives two frames (t =
		// 0 and 0.0625), 0.01 s gives one, and 0 gives none, though the mouse input is still set.
		for (float t = 0; t < seconds; t += step) {
			Application.Frame(step);
		}
	}

	public static T Find<T>() => Object.FindObjectOfType<T>();

	/// <summary>
	/// Instantiate names each copy after its source with (Clone) appended, so this finds the thrown
	/// copies and not the template named Disc.
	/// </summary>
	public static List<GameObject> Discs() => Application.scene.FindAll(g => g.name == "Disc(Clone)");

	static Color ColorOf(Component c) => c.renderer.material.GetColor("_Color");

	public static void Assignment_3() {
		new GameObject("Main Camera").AddComponent<Camera>();
		GameObject disc = new GameObject("Disc");
		// The template disc is taken out of the scene, so it gets no frames or collisions of its
		// own; the sling holds its Rigidbody.
		Application.scene.Remove(disc);
		disc.AddComponent<Disc>();
		disc.AddComponent<Decay>();
		SlingShot sling = Place<SlingShot>(-6, -1);
		sling.projectile = disc.AddComponent<Rigidbody>();
		sling.multiplier = 0.05f;
		sling.disc = Clip("disc");
		Shield shield = Place<Shield>(2, 0);
		shield.hit = Clip("hit");
		shield.derez = Clip("derez");
		MCPHeart heart = Place<MCPHeart>(6, 0);
		heart.hit = shield.hit;
		heart.explode = Clip("explode");
		MCP body = Place<MCP>(-4, 6);
		body.gameObject.AddComponent<MCPCollision>();
		// Body and head keep a reference to this one material object through their mcp fields.
		body.renderer.material = body.mcp = new Material();
		MCPHead head = Place<MCPHead>(-4, 9);
		head.mcp = body.mcp;
		head.heart = body.heart = heart.gameObject;
		head.renderer.material.SetColor("_Color", Color.red);
		Place<Rotate>(5, -5);
		Place<Scroller>(0, -10).scrollSpeed = new Vector2(0, 0.5f);
	}

	static T Place<T>(float x, float y) where T : Component, new() {
		GameObject g = new GameObject(typeof(T).Name);
		g.transform.position = new Vector3(x, y, 0);
		g.AddComponent<Renderer>();
		g.AddComponent<AudioSource>();
		return g.AddComponent<T>();
	}

	static AudioClip Clip(string name) => new AudioClip { name = name };
}
