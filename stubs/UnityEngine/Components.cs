// Stand-in for the Unity engine (not Unity itself): the components that the project calls. Nothing is
// drawn, played or simulated; each keeps what is set on it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object { }

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
	}

	public class LineRenderer : Behaviour
	{
		Vector3[] positions = new Vector3[2];
		public int sortingOrder;
		public void SetVertexCount(int count) { System.Array.Resize(ref positions, count); }
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
		public Vector3 GetPosition(int index) { return positions[index]; }
		/// <summary>
		/// Widths are thrown away in this stub; Unity's SetWidth sets the line's start and end
		/// widths.
		/// </summary>
		public void SetWidth(float start, float end) { }
	}

	public class TrailRenderer : Behaviour
	{
		public float time = 5;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying, mute;
		public float pitch = 1;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Animator : Behaviour
	{
		Dictionary<string, int> integers = new Dictionary<string, int>();
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetInteger(string name, int value) { integers[name] = value; }
		public int GetInteger(string name) { int value; integers.TryGetValue(name, out value); return value; }
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool value; bools.TryGetValue(name, out value); return value; }
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class ParticleSystem : Component
	{
		public float duration = 1;
	}

	public class BoxCollider : Behaviour
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1;
		public float gravityScale = 1;
		/// <summary>
		/// The stub changes velocity at once by force over mass times fixedDeltaTime, where Unity
		/// applies the force during its next physics step.
		/// </summary>
		public void AddForce(Vector2 force) { velocity = velocity + force / mass * Time.fixedDeltaTime; }
	}

	public class HingeJoint2D : Behaviour { }

	public class Collider2D : Behaviour { }

	public class Collision2D
	{
		internal Collision2D(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Transform transform;
	}

	// Orthographic, looking along +z: a screen pixel maps to the world through orthographicSize.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main {
			get {
				GameObject go = Host.scene.Find(o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() != null && o.GetComponent<Camera>().enabled);
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		float units_per_pixel { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * units_per_pixel, c.y + (p.y - Screen.height / 2f) * units_per_pixel, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			return new Vector3((w.x - c.x) / units_per_pixel + Screen.width / 2f, (w.y - c.y) / units_per_pixel + Screen.height / 2f, w.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			p.z = 0;
			return new Ray(ScreenToWorldPoint(p), new Vector3(0, 0, 1));
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		// The nearest enabled BoxCollider on an active object whose box holds the ray's x and y.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject go in Host.scene) {
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box == null || !box.enabled || !go.activeInHierarchy)
					continue;
				Vector3 c = go.transform.position + box.center, s = go.transform.localScale;
				float front = c.z - box.size.z * s.z / 2;
				// Only x and y are tested, the ray's direction and any rotation are ignored, and
				// BoxCollider is the only collider; Unity instead casts along the ray against
				// every enabled 3D collider.
				if (System.Math.Abs(ray.origin.x - c.x) <= box.size.x * s.x / 2 && System.Math.Abs(ray.origin.y - c.y) <= box.size.y * s.y / 2 && front >= ray.origin.z && front < nearest) {
					nearest = front;
					hit.point = new Vector3(ray.origin.x, ray.origin.y, front);
					hit.transform = go.transform;
				}
			}
			return hit.transform != null;
		}
	}
}
