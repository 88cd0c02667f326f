using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: Unity is not here, so this console program plays the host's part. It builds the scene
/// named by its argument (default ghetto_new), then reads host events from standard input, one a line,
/// and prints after each what the screen shows and what Debug.Log printed.
///   tap NAME                  a finger down and up on the object named
///   drag X1 Y1 X2 Y2          a finger down at a world point, moving to another, then up
///   down X Y | move X Y | up X Y   the same, one step a line, the finger held between them
///   pinch X Y FROM TO         two fingers about a point, their distance going from FROM to TO
///   wait SECONDS              frames without input
///   hoop                      the ball falls through the hoop: Upper_trigger, then Down_trigger
///   trigger NAME              the ball enters that trigger
///   hit NAME OTHER SPEED      the object named hits the other at that speed
///   escape | left | right     the phone's back key, the Left and Right buttons
/// </summary>
public static class Program {
	public const float frame = 0.02f;

	public static void Main(string[] args) {
		Start(args.Length > 0 ? args[0] : "ghetto_new");
		Print();
		string line;
		while ((line = Console.ReadLine()) != null) {
			if (line.Trim().Length == 0 || line.StartsWith("#"))
				continue;
			Console.WriteLine("> " + line);
			try {
				Do(line);
			}
			catch (Exception e) {
				Console.WriteLine("error: " + e.Message);
			}
			Print();
		}
	}

	public static void Start(string scene) {
		Host.scene_builder = Scenes.Build;
		Application.LoadLevel(scene);
		Host.Frame(frame);
		Host.Frame(frame);
	}

	public static void Do(string line) {
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		Func<int, float> n = i => float.Parse(w[i], CultureInfo.InvariantCulture);
		if (w[0] == "tap") {
			Vector2 at = Screen(Where(w[1]));
			Frame(Touch(at, TouchPhase.Began, 1, 0));
			Frame(Touch(at, TouchPhase.Ended, 1, 0));
		}
		else if (w[0] == "drag") {
			Vector2 from = Screen(new Vector2(n(1), n(2))), to = Screen(new Vector2(n(3), n(4)));
			Frame(Touch(from, TouchPhase.Began, 1, 0));
			for (int i = 1; i <= 5; i++)
				Frame(Touch(from + (to - from) * (i / 5f), TouchPhase.Moved, 0, 0));
			Frame(Touch(to, TouchPhase.Ended, 0, 0));
		}
		else if (w[0] == "down" || w[0] == "move" || w[0] == "up") {
			TouchPhase phase = w[0] == "down" ? TouchPhase.Began : w[0] == "move" ? TouchPhase.Moved : TouchPhase.Ended;
			Frame(Touch(Screen(new Vector2(n(1), n(2))), phase, 0, 0));
		}
		else if (w[0] == "pinch") {
			for (int i = 0; i <= 6; i++) {
				TouchPhase phase = i == 0 ? TouchPhase.Began : i == 6 ? TouchPhase.Ended : TouchPhase.Moved;
				float half = (n(3) + (n(4) - n(3)) * Math.Min(i, 5) / 5f) / 2;
				Frame(Touch(Screen(new Vector2(n(1) - half, n(2))), phase, 0, 0), Touch(Screen(new Vector2(n(1) + half, n(2))), phase, 0, 1));
			}
		}
		else if (w[0] == "wait") {
			for (float t = 0; t < n(1); t += frame)
				Frame();
		}
		else if (w[0] == "hoop") {
			Trigger("Upper_trigger");
			Trigger("Down_trigger");
		}
		else if (w[0] == "trigger") {
			Trigger(w[1]);
		}
		else if (w[0] == "hit") {
			GameObject mover = GameObject.Find(w[1]);
			mover.rigidbody2D.velocity = new Vector2(0, -n(3));
			Host.Collide(mover, GameObject.Find(w[2]));
		}
		else if (w[0] == "escape" || w[0] == "left" || w[0] == "right") {
			Host.SetInput(new Touch[0], w[0] == "escape" ? "Escape" : w[0] == "left" ? "Left" : "Right");
			Host.Frame(frame);
		}
		else {
			Console.WriteLine("unknown event: " + w[0]);
			return;
		}
		// Frames for what the event started: new objects start, a loaded scene builds.
		Frame();
		Frame();
	}

	static Touch Touch(Vector2 position, TouchPhase phase, int taps, int finger) {
		return new Touch { position = position, phase = phase, tapCount = taps, fingerId = finger };
	}

	static void Frame(params Touch[] touches) {
		Host.SetInput(touches);
		Host.Frame(frame);
	}

	static Vector2 Screen(Vector2 world) {
		return Camera.main.WorldToScreenPoint(world);
	}

	// Where a finger touches the object: its collider's centre.
	static Vector2 Where(string name) {
		GameObject go = GameObject.Find(name);
		BoxCollider box = go.GetComponent<BoxCollider>();
		return go.transform.position + (box == null ? Vector3.zero : box.center);
	}

	static void Trigger(string name) {
		GameObject.Find("ball").SendMessage("OnTriggerEnter2D", GameObject.Find(name).GetComponent<Collider2D>(), SendMessageOptions.DontRequireReceiver);
	}

	public static void Print() {
		List<string> shown = new List<string>();
		foreach (GameObject go in Host.Scene()) {
			SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
			if (sprite != null && sprite.enabled && sprite.sprite != null)
				shown.Add(go.name + (sprite.sprite.name == go.name ? "" : "=" + sprite.sprite.name) + (go.transform.localScale.x != 1 ? " x" + go.transform.localScale.x.ToString("0.##") : ""));
			TextMesh text = go.GetComponent<TextMesh>();
			if (text != null && text.text.Length > 0)
				shown.Add(go.name + " \"" + text.text + "\"");
			GUITexture bar = go.GetComponent<GUITexture>();
			if (bar != null)
				shown.Add(go.name + " " + bar.pixelInset.width.ToString("0") + "px");
		}
		Console.WriteLine("[" + Application.loadedLevelName + "] " + string.Join(" ", shown));
		foreach (string line in Host.log)
			Console.WriteLine("log: " + line);
		Host.log.Clear();
	}
}
