using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a test as a new install: an empty data folder, the statics as at launch, and the scene
/// built by the example, driven by the example's own host events.
/// </summary>
static class Fresh {
	public static void Install() {
		Host.scene_builder = null;
		Application.LoadLevel("none");
		Host.Frame(0);
		Host.SetPersistentDataPath(Path.Combine(Path.GetTempPath(), "basketball-tests", Guid.NewGuid().ToString()));
		foreach (var field in typeof(global::Game).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public))
			field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		global::Game.sound = global::Game.music = true;
		global::Game.next_interstitial = 1;
		Ball_choose.ball_n = 0;
		Time.timeScale = 1;
		Time.fixedDeltaTime = 0.02f;
		Time.maximumDeltaTime = 0.3333f;
		Social.Active = new UnityEngine.SocialPlatforms.Local();
		Host.log.Clear();
	}

	public static void Scene(string name) {
		Install();
		Program.Start(name);
	}

	// The game scene with the first launch's help closed.
	public static void Game() {
		Scene("ghetto_new");
		Do("tap help");
		Do("tap help");
	}

	// A game started: its first jumper waits for the aim.
	public static void Playing() {
		Game();
		Do("tap play");
	}

	// A jump and a throw, then the ball's second in the air.
	public static void Throw() {
		Do("drag 0 0 -5 -5");
		Do("drag 0 0 3 5");
		Do("wait 1.1");
	}

	public static void Do(string line) {
		Program.Do(line);
	}

	public static T Find<T>(string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	public static bool Logged(string text) {
		return Host.log.Exists(line => line.Contains(text));
	}
}
