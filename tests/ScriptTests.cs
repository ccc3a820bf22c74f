/*
 * Checks the game scripts against the stub UnityEngine classes. Each test builds a small scene,
 * sets the static Input, calls a script's Update, OnGUI or other method directly, and asserts on
 * tags, velocities, GUI insets, PlayerPrefs and console text. Console output is captured so the
 * OpenURL, LoadLevel and GUI.Label lines can be compared as strings. Put, Click, Pieces and
 * Scooter build the objects each test needs, and Menu runs one button script in a fresh scene per
 * case.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's state is static: every test starts from an empty scene with only the camera.
public class ScriptTests {
	StringWriter output = new StringWriter();
	GameObject cam;

	public ScriptTests() {
		// xUnit makes a new instance for each test, so output holds only this test's lines.
		Console.SetOut(output);
		Input.touches = new Touch[0];
		Input.leftDown = Input.leftUp = false;
		// Each frame counts as half a second; the expected speeds and turns in the Controles tests
		// were taken with this step.
		Time.deltaTime = 0.5f;
		// PlayerPrefs is static, so a record left by an earlier test is reset to 0.
		PlayerPrefs.SetInt("Record1", 0);
		NewScene();
	}

	void NewScene() {
		GameObject.scene.Clear();
		cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
	}

	// An object with a Collider straight ahead of the camera, at the centre pixel
	static GameObject Put(string name, float x, float z) {
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, 0, z);
		g.AddComponent<Collider>();
		return g;
	}

	static void Click(float x, float y) {
		Input.leftDown = true;
		// Pixel (400, 300) is the centre of the 800 x 600 screen, whose ray runs straight along
		// +z. leftDown stays set until a test or the next constructor clears it.
		Input.mousePosition = new Vector3(x, y, 0);
	}

	void Menu<T>(string name, float z, string expected) where T : MonoBehaviour, new() {
		NewScene();
		// Rebuilding the scene first keeps earlier buttons out of the raycast.
		T script = Put(name, 0, z).AddComponent<T>();
		Click(400, 300);
		// T is known only as a MonoBehaviour, so Update is found by name, as the host's Call does.
		typeof(T).GetMethod("Update").Invoke(script, null);
		Assert.Equal(expected, output.ToString().Trim());
		// Cleared so the next case compares only its own lines.
		output.GetStringBuilder().Clear();
	}

	[Fact]
	public void MenuButtonsOpenTheirStorePageOrLoadTheirScene() {
		Menu<Bustling>("Bustling", 10, "csad" + Environment.NewLine + "OpenURL https://play.google.com/store/apps/details?id=com.example.bustling");
		Menu<Sharp>("Sharp", 10, "OpenURL https://play.google.com/store/apps/details?id=com.example.sharprush");
		Menu<IxdeniaGames>("Ixdenia", 10, "LoadLevel IxdeniaGames");
		Menu<back>("Back", 10, "LoadLevel GameOver");
		Menu<botaoplayagain>("PlayAgain", 10, "LoadLevel Fuga");
	}

	[Fact]
	public void MenuButtonsReachOnlyTwentyUnits() {
		// At z 25 the object is past the 20-unit reach, so the click prints nothing and the
		// trimmed output is empty.
		Menu<Sharp>("Sharp", 25, "");
		Menu<back>("Back", 25, "");
	}

	[Fact]
	public void MudancaTagsItsObjectWhileTheClickIsHeld() {
		GameObject button = Put("MenuButton", 0, 10);
		mudança script = button.AddComponent<mudança>();
		Click(400, 300);
		script.Update();
		Assert.Equal("Player", button.tag);
		// With no down and no up, the tag holds.
		Input.leftDown = false;
		script.Update();
		Assert.Equal("Player", button.tag);
		// Only the up frame gives the tag back; leftDown is already false here.
		Input.leftUp = true;
		script.Update();
		Assert.Equal("Untagged", button.tag);
	}

	[Fact]
	public void ColisaoRetagsOnCollision() {
		Colisão script = new GameObject("Scooter").AddComponent<Colisão>();
		script.OnCollisionEnter(new Collision());
		Assert.Equal("Respawn", script.gameObject.tag);
	}

	// Two pieces side by side ahead of the camera and a third, of the same group, far from them
	Rigidbody[] Pieces() {
		GameObject group = new GameObject("Pieces");
		Rigidbody[] bodies = new Rigidbody[3];
		// With radius 0.3, the pieces at x 0 and 0.6 exactly touch, while the one at x 3 is some
		// 2.4 units from the nearer one's surface.
		float[] xs = { 0, 0.6f, 3 };
		for (int i = 0; i < 3; i++) {
			GameObject piece = Put("Piece", xs[i], 10);
			piece.GetComponent<Collider>().radius = 0.3f;
			piece.transform.parent = group.transform;
			bodies[i] = piece.AddComponent<Rigidbody>();
			bodies[i].useGravity = false;
		}
		return bodies;
	}

	[Fact]
	public void DestruicaoDropsTheGroupAndPushesNearPiecesOnATapOrClick() {
		Destruição script = cam.AddComponent<Destruição>();
		Rigidbody[] bodies = Pieces();
		// A finger on the centre pixel: the ray meets piece 0's near side at (0, 0, 9.7). From
		// that point piece 0 lies along +z and piece 1 at (0.6, 0, 0.3), matching the signs
		// asserted below.
		Input.touches = new Touch[] { new Touch { position = new Vector2(400, 300) } };
		script.Update();
		Assert.Equal("Player", bodies[0].gameObject.tag);
		// Every piece of the group drops, even piece 2, which gets no push.
		Assert.All(bodies, b => Assert.True(b.useGravity));
		Assert.True(bodies[0].velocity.z > 0);
		Assert.True(bodies[1].velocity.x > 0);
		Assert.Equal(0, bodies[2].velocity.magnitude);

		// A held finger does not fire again; a click does
		Vector3 pushed = bodies[0].velocity;
		// Input.touches still holds the same finger, so this frame must change nothing.
		script.Update();
		Assert.Equal(pushed, bodies[0].velocity);
		Input.touches = new Touch[0];
		// Clearing the touch first leaves the click as the only input.
		Click(400, 300);
		script.Update();
		Assert.True(bodies[0].velocity.z > pushed.z);
	}

	[Fact]
	public void DestruicaoSimpleExplosionScoresAndPushesTheHitPiece() {
		Destruição script = cam.AddComponent<Destruição>();
		Rigidbody[] bodies = Pieces();
		// Same centre pixel, passed straight to the method; here piece 1 stays still, unlike the
		// tap case.
		script.AddExplosaoSimples(new Vector3(400, 300, 0));
		Assert.Equal("Player", bodies[0].gameObject.tag);
		Assert.All(bodies, b => Assert.True(b.useGravity));
		Assert.True(bodies[0].velocity.z > 0);
		Assert.Equal(0, bodies[1].velocity.magnitude);
	}

	[Fact]
	public void PlacarCountsPlayersKeepsTheRecordAndRestarts() {
		Placar script = cam.AddComponent<Placar>();
		new GameObject("A").tag = "Player";
		GameObject b = new GameObject("B");
		b.tag = "Player";
		script.Update();
		// Two Player-tagged objects give a score of 2, which becomes the record.
		Assert.Equal(2, PlayerPrefs.GetInt("Record1"));
		b.tag = "Untagged";
		// The score falls to 1 but the record keeps its 2.
		script.Update();
		script.OnGUI();
		Assert.Equal(2, PlayerPrefs.GetInt("Record1"));
		Assert.Equal("Pontos: 1" + Environment.NewLine + "Record: 2", output.ToString().Trim());
		// Mouse y 570 from the bottom is GUI y 30 from the top, so the point is (770, 30) in GUI
		// terms, near the top-right corner; the restart button must cover it.
		Click(770, 570);
		script.OnGUI();
		Assert.Contains("LoadLevel Destruiçao", output.ToString());
	}

	// The joystick as the host lays it out, FunçãoAnalogic first: on 800 x 600 its centre is (160, 150), radius 80
	Controles Scooter() {
		GameObject stick = new GameObject("Stick");
		stick.AddComponent<GUITexture>();
		GameObject joystick = new GameObject("Joystick");
		joystick.AddComponent<GUITexture>();
		FunçãoAnalogic funcao = joystick.AddComponent<FunçãoAnalogic>();
		funcao.Proporcao = 20;
		funcao.Margem = 5;
		funcao.Analogico = stick.transform;
		// Run once here so the joystick and stick insets are set before Controles reads them.
		funcao.Update();
		GameObject scooter = new GameObject("Scooter");
		scooter.AddComponent<Rigidbody>();
		Controles script = scooter.AddComponent<Controles>();
		script.MaxAcel = 10;
		script.MaxRot = 90;
		script.Limite = joystick.transform;
		script.Analogico = stick.transform;
		return script;
	}

	[Fact]
	public void ControlesDrivesTheScooterFromTheJoystick() {
		Controles script = Scooter();
		// Touch (200, 190) is 40 pixels right of and above the centre (160, 150), about 57 from it
		// and so inside the radius of 80. The stick inset moves by those same 40 pixels on each
		// axis.
		Input.touches = new Touch[] { new Touch { position = new Vector2(200, 190) } };
		script.Update();
		Assert.Equal(new Rect(-280, -190, 160, 160), script.Analogico.guiTexture.pixelInset);
		Assert.Equal(2.5f, script.AcelAtual);
		Assert.Equal(22.5f, script.RotAtual);
		Assert.Equal(2.5f, script.rigidbody.velocity.z);
		Assert.True(script.transform.forward.x > 0);

		// With the finger lifted, the stick goes back to its rest inset and speed and turn halve
		// to 1.25 and 11.25.
		Input.touches = new Touch[0];
		script.Update();
		Assert.Equal(new Rect(-320, -230, 160, 160), script.Analogico.guiTexture.pixelInset);
		Assert.Equal(1.25f, script.AcelAtual);
		Assert.Equal(11.25f, script.RotAtual);
	}

	[Fact]
	public void ControlesIgnoresATouchOutsideTheJoystick() {
		Controles script = Scooter();
		// This touch is 140 pixels right of the centre, beyond the radius of 80, so it is ignored
		// and nothing moves.
		Input.touches = new Touch[] { new Touch { position = new Vector2(300, 150) } };
		script.Update();
		Assert.Equal(new Rect(-320, -230, 160, 160), script.Analogico.guiTexture.pixelInset);
		Assert.Equal(0, script.AcelAtual);
		Assert.Equal(0, script.rigidbody.velocity.magnitude);
	}

	[Fact]
	public void FuncaoAnalogicSizesAndPlacesTheJoystick() {
		Controles script = Scooter();
		// These are the insets left by FunçãoAnalogic's single Update inside Scooter; the stick
		// takes its rest place of (-320, -230) only once Controles runs.
		Assert.Equal(new Rect(-320, -230, 160, 160), script.Limite.guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 0, 160, 160), script.Analogico.guiTexture.pixelInset);
	}
}
