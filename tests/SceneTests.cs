/*
 * Drives the program through Main and Play with scripted mouse input, then checks the captured
 * console output and the objects left in the scene. The constructor routes console output into a
 * buffer. It then plays frames with the button up, so a press left in the static input state by an
 * earlier test is cleared. Finally it reloads the level through a run of Main with no input.
 */
using System;
using System.IO;
using System.Linq;
using System.Numerics;
using UnityEngine;
using Xunit;
using static Program;

// The scene is static, so the tests share one class, which runs them in turn.
public class SceneTests {
	StringWriter output = new StringWriter();

	public SceneTests() {
		Console.SetOut(output);
		Play("0 0 0 0.1");
		Run(0, "");
	}

	static void Run(int throws, string lines) {
		// Each throw presses at the screen centre for two frames, then releases at (200, 300) for
		// sixteen frames.
		Console.SetIn(new StringReader(string.Concat(Enumerable.Repeat("400 300 1 0.1\n200 300 0 1\n", throws)) + lines));
		Main();
	}

	void Shows(string text) => Assert.Contains(text, output.ToString());

	[Fact]
	public void ThrownDiscsFollowThePointerAndDecay() {
		Play("400 300 1 0.1");
		Play("200 250 0 0.01");
		SlingShot sling = Find<SlingShot>();
		GameObject disc = Assert.Single(Discs());
		Assert.Equal(sling.transform.position + new Vector3(2, 1, 0), disc.transform.position);
		// The expected launch velocity is the centre minus the release point, (400 − 200, 300 −
		// 250) = (200, 50), times the multiplier.
		Assert.Equal(new Vector3(200, 50, 0) * sling.multiplier, disc.GetComponent<Rigidbody>().velocity);
		Shows("SlingShot plays disc");
		Play("100 500 1 0.01");
		Assert.Equal(Camera.main.ScreenToWorldPoint(new Vector3(100, 500, 20)), disc.transform.position);
		// That was its first frame.
		Play($"100 500 1 {disc.GetComponent<Decay>().lifeSpan - 0.0625f}");
		Assert.Single(Discs());
		Play("100 500 1 0.01");
		Assert.Empty(Discs());
	}

	[Fact]
	public void TheShieldFadesAndDerezzes() {
		Run(5, "");
		for (int health = 5; health > 0; health--) {
			// Alpha is health over 5, so health 3 prints 0.6.
			Shows($"shield {health} alpha {health / 5f:F1} | heart 5");
		}
		Shows("derez plays at <2, 0, 0>");
		Shows("shield gone | heart 5");
	}

	[Fact]
	public void TheMCPTakesDiscsTurnsBlueAndRestarts() {
		// The last throw meets the body.
		Run(10, "400 450 1 0.1\n400 250 0 1");
		Shows($"heart 1 | body {Color.red} | head {Color.red}");
		Shows($"heart -1 | body {Color.blue} | head {Color.blue}");
		// Two pieces from the split mean explode was played exactly once.
		Assert.Equal(2, output.ToString().Split("MCPHeart plays explode").Length);
		Assert.Empty(Discs());
		Assert.Equal(-1, Find<MCPHeart>().health);
		Play("400 300 1 0.1");
		Assert.Equal(5, Find<MCPHeart>().health);
	}

	[Fact]
	public void TheOrbitTurnsAndTheGridScrolls() {
		// The orbit starts on the x axis.
		Play("0 0 0 0.01");
		Vector3 orbit = Find<Rotate>().transform.position;
		Assert.Equal(Find<Rotate>().rotationSpeed, Math.Atan2(orbit.Z, orbit.X) * 180 / Math.PI, 3);
		Assert.Equal(Find<Scroller>().scrollSpeed * Time.deltaTime, Find<Scroller>().renderer.material.mainTextureOffset);
	}
}
