using UnityEngine;

/// <summary>
/// Makes the touch effects of MainLogic from the prefabs set here. The scene holds one; the static
/// methods use it.
/// </summary>
public class SpecialEffectsScript : MonoBehaviour {
	public ParticleSystem explosionEffect;
	public ParticleSystem vortexEffect;
	public GameObject trailPrefab;

	private static SpecialEffectsScript instance;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// The explosion removes itself once it has played.
	/// </summary>
	public static ParticleSystem MakeExplosion(Vector3 position) {
		ParticleSystem effect = Instantiate(instance.explosionEffect, position, Quaternion.identity) as ParticleSystem;
		Destroy(effect.gameObject, effect.duration);
		return effect;
	}

	public static ParticleSystem MakeVortex(Vector3 position) {
		return Instantiate(instance.vortexEffect, position, Quaternion.identity) as ParticleSystem;
	}

	public static GameObject MakeTrail(Vector3 position) {
		return Instantiate(instance.trailPrefab, position, Quaternion.identity) as GameObject;
	}
}
