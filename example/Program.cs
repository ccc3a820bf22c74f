// Does Unity's part for the scripts in src/: lays out one scene in code, reads input lines, runs frames.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

class Program {
	static void Main() {
		// float.Parse on command arguments and the F2 formatting in Show both follow the current
		// culture; the invariant culture keeps the decimal point a dot on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Every simulated frame counts as 0.1 s, so any rate scaled by deltaTime advances a tenth
		// of its per-second value each frame.
		Time.deltaTime = 0.1f;
		GameObject cam = new GameObject("Main Camera");
		// Camera.main finds the camera by this tag, and Put calls Camera.main, so the camera must
		// exist and be tagged before the first Put.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		// Kept so the explode command can call it directly.
		Destruição destruicao = cam.AddComponent<Destruição>();
		cam.AddComponent<Placar>();

		// Menu objects 10 units away along the pixel row y = 500
		Put("Bustling", 100, 500, 10).AddComponent<Bustling>();
		Put("Sharp", 200, 500, 10).AddComponent<Sharp>();
		Put("Ixdenia", 300, 500, 10).AddComponent<IxdeniaGames>();
		Put("ButtonPub", 400, 500, 10).AddComponent<Butaopublicidade>();
		Put("Back", 500, 500, 10).AddComponent<back>();
		GameObject again = Put("PlayAgain", 600, 500, 10);
		again.AddComponent<botaoplayagain>();
		again.AddComponent<PlayAgainButton>();
		Put("MenuButton", 700, 500, 10).AddComponent<mudança>();
		// Beyond the menu buttons' 20-unit reach
		Put("Sharp", 400, 400, 30);

		GameObject pieces = new GameObject("Pieces");
		for (int i = 0; i < 3; i++) {
			// These are pixels 360, 400 and 440 on row 200, 8 units out. The centres land about
			// 0.6 units apart, less than the 0.7 of two radii, so neighbouring pieces overlap.
			GameObject piece = Put("Piece" + (i + 1), 360 + 40 * i, 200, 8);
			piece.GetComponent<Collider>().radius = 0.35f;
			// Gravity starts off; Show prints the flag, so a script that switches it on shows up
			// there.
			piece.AddComponent<Rigidbody>().useGravity = false;
			// Parenting all three to one Pieces object lets the group be reached through that
			// parent's children.
			piece.transform.parent = pieces.transform;
		}

		GameObject stick = new GameObject("Stick");
		stick.AddComponent<GUITexture>();
		GameObject joystick = new GameObject("Joystick");
		joystick.AddComponent<GUITexture>();
		// The joystick is made before the scooter, so each frame Call reaches FunçãoAnalogic's
		// Update before Controles reads the joystick and stick transforms.
		FunçãoAnalogic funcao = joystick.AddComponent<FunçãoAnalogic>();
		funcao.Proporcao = 20;
		funcao.Margem = 5;
		funcao.Analogico = stick.transform;

		GameObject scooter = new GameObject("Scooter");
		// The scooter sits behind the camera, which is at the origin looking along +z. A screen
		// ray meets its collider only at a negative distance, which Raycast skips, so clicks and
		// taps never pick it.
		scooter.transform.position = new Vector3(0, 0, -5);
		scooter.AddComponent<Collider>();
		scooter.AddComponent<Rigidbody>();
		Controles controles = scooter.AddComponent<Controles>();
		controles.MaxAcel = 10;
		controles.MaxRot = 90;
		controles.Limite = joystick.transform;
		controles.Analogico = stick.transform;
		scooter.AddComponent<Colisão>();

		// Start runs once on every script, in scene order, before the first input line.
		Call(GameObject.scene, "Start");
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			Console.WriteLine("> " + line);
			// Input commands run one frame and wait runs its count. Hit, explode, show and unknown
			// words run none and go straight to the next line.
			int frames = 1;
			switch (w[0]) {
			case "down":
				Input.leftDown = true;
				Input.mousePosition = Pixel(w);
				break;
			case "up":
				Input.leftUp = true;
				break;
			case "touch":
				// The touch stays in Input.touches on every later frame until a lift line clears
				// it, while down and up last one frame.
				Input.touches = new Touch[] { new Touch { position = Pixel(w) } };
				break;
			case "lift":
				Input.touches = new Touch[0];
				break;
			case "wait":
				frames = int.Parse(w[1]);
				break;
			case "hit":
				// The call reaches every object with that name, so both Sharp objects would get
				// it.
				Call(GameObject.scene.Where(g => g.name == w[1]), "OnCollisionEnter", new Collision());
				continue;
			case "explode":
				destruicao.AddExplosaoSimples(Pixel(w));
				continue;
			case "show":
				Show();
				continue;
			default:
				Console.WriteLine("unknown line");
				continue;
			}
			for (int i = 0; i < frames; i++) {
				Call(GameObject.scene, "Update");
				Call(GameObject.scene, "OnGUI");
				// After the first frame of a wait, a click no longer reports down or up.
				Input.leftDown = Input.leftUp = false;
			}
		}
	}

	// An object with a Collider, dist units from the camera through pixel (x, y)
	static GameObject Put(string name, float x, float y, float dist) {
		GameObject g = new GameObject(name);
		// Only the ray's direction is used, so the object lands dist units from the origin, where
		// the camera sits; pixel (400, 300) gives (0, 0, dist).
		g.transform.position = Camera.main.ScreenPointToRay(new Vector3(x, y, 0)).direction * dist;
		g.AddComponent<Collider>();
		return g;
	}

	static Vector2 Pixel(string[] w) {
		// A command needs two numbers after its word; fewer throws IndexOutOfRangeException, which
		// nothing catches, so the run ends.
		return new Vector2(float.Parse(w[1]), float.Parse(w[2]));
	}

	// As Unity does: each script's method is found by its name.
	static void Call(System.Collections.Generic.IEnumerable<GameObject> objects, string method, params object[] args) {
		// ToList collects the scripts before any is called, so a script that makes a GameObject or
		// component during the call does not disturb the loop; anything made then is reached from
		// the next Call on.
		foreach (MonoBehaviour b in objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList()) {
			// GetMethod with a name alone finds only public methods, so a script's Start, Update,
			// OnGUI or OnCollisionEnter must be public to run here.
			var m = b.GetType().GetMethod(method);
			if (m != null) m.Invoke(b, args);
		}
	}

	static void Show() {
		foreach (GameObject g in GameObject.scene) {
			string s = g.name + " [" + g.tag + "] at " + g.transform.position;
			Rigidbody r = g.GetComponent<Rigidbody>();
			// if (r) relies on Object's bool conversion, which is true only when the component was
			// found.
			if (r) s += " velocity " + r.velocity + " gravity " + (r.useGravity ? "on" : "off");
			GUITexture t = g.GetComponent<GUITexture>();
			if (t) s += " inset " + t.pixelInset;
			Controles c = g.GetComponent<Controles>();
			if (c) s += " speed " + c.AcelAtual.ToString("F2") + " turn " + c.RotAtual.ToString("F2");
			Console.WriteLine(s);
		}
	}
}
