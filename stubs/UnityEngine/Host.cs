// Stand-in for the Unity engine (not Unity itself): the host's side, what the Unity player does around
// the project's code. The example and the tests call these; the project's own code never does.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<KeyValuePair<float, Object>> timed_destroys = new List<KeyValuePair<float, Object>>();
		// What Debug.Log printed, for the host to show.
		public static List<string> log = new List<string>();
		// Builds the named scene when the project's code loads it.
		public static Action<string> scene_builder;

		// The objects of the scene, in the order they joined it.
		public static List<GameObject> Scene() { return scene.FindAll(go => go.activeInHierarchy); }

		public static void SetPersistentDataPath(string path) { Application.persistentDataPath = path; }

		// A registered prefab stays out of the scene; Resources.Load returns it.
		public static void RegisterPrefab(string path, GameObject prefab)
		{
			Resources.prefabs[path] = prefab;
			scene.RemoveAll(go => IsIn(go.transform, prefab.transform));
		}

		static bool IsIn(Transform t, Transform root) { return t != null && (t == root || IsIn(t.parent, root)); }

		// The input of the next frame: its touches, and the keys and buttons down in it.
		public static void SetInput(Touch[] touches, params string[] down)
		{
			Input.touches = touches;
			Input.down = new List<string>(down);
		}

		public static void Collide(GameObject a, GameObject b)
		{
			a.SendMessage("OnCollisionEnter2D", new Collision2D(b), SendMessageOptions.DontRequireReceiver);
			b.SendMessage("OnCollisionEnter2D", new Collision2D(a), SendMessageOptions.DontRequireReceiver);
		}

		// One frame: Awake and OnEnable the first time, Start once before the first Update, then Update,
		// for every enabled MonoBehaviour active in the hierarchy; a level loads at the frame's end.
		public static void Frame(float seconds)
		{
			Time.deltaTime = Math.Min(seconds, Time.maximumDeltaTime) * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var due in timed_destroys.FindAll(d => d.Key <= Time.time)) {
				timed_destroys.Remove(due);
				Object.Destroy(due.Value);
			}
			GameObject[] objects = scene.ToArray();
			Each(objects, b => !b.awoken, b => { b.awoken = true; b.Call("Awake", null); b.Call("OnEnable", null); });
			Each(objects, b => b.awoken && !b.started, b => { b.started = true; b.Call("Start", null); });
			Each(objects, b => b.started, b => b.Call("Update", null));
			SetInput(new Touch[0]);
			if (Application.level_to_load != null) {
				string level = Application.level_to_load;
				Application.level_to_load = null;
				foreach (GameObject go in scene.ToArray())
					Object.Destroy(go);
				Application.loadedLevelName = level;
				if (scene_builder != null)
					scene_builder(level);
			}
		}

		static void Each(GameObject[] objects, Predicate<MonoBehaviour> when, Action<MonoBehaviour> call)
		{
			foreach (GameObject go in objects) {
				foreach (MonoBehaviour b in go.Behaviours()) {
					if (!go.destroyed && go.activeInHierarchy && b.enabled && !b.destroyed && when(b))
						call(b);
				}
			}
		}
	}
}
