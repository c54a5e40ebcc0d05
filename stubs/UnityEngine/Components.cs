// Stand-in for the Unity engine: the components the scripts use. Nothing is drawn or heard; what would be is kept or said.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }
	public class Material : Object { public Texture mainTexture; }

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		internal override void Cloned() { material = new Material { mainTexture = material.mainTexture }; }
	}

	/// <summary>A screen-space picture: its rect is pixelInset moved by the transform's x and y as fractions of the screen.</summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		public Rect screenRect => new Rect(transform.position.x * Screen.width + pixelInset.x,
			transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		public bool HitTest(Vector3 screenPosition) => screenRect.Contains(screenPosition);
	}

	public class GUIText : Behaviour { public string text; }

	public enum LightShadows { None, Soft }
	public class Light : Behaviour
	{
		public float intensity = 1;
		public LightShadows shadows;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		Vector3 force;
		public void AddForce(Vector3 f) { force += f; }
		/// <summary>
		/// Only velocity changes here: no gravity is added and the body is never moved, unlike
		/// Unity, which applies gravity by default and moves the body.
		/// </summary>
		internal void Step() { velocity += force * (Time.fixedDeltaTime / mass); force = Vector3.zero; }
	}

	/// <summary>A box of the given size around its object's position.</summary>
	public class Collider : Component { public Vector3 size = Vector3.one; }

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1);
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (clip == null) Debug.LogError("PlayOneShot was called with a null AudioClip.");
			else Engine.Say($"{name} plays {clip.name}");
		}
	}

	public struct AnimatorStateInfo
	{
		public int tagHash;
		public float normalizedTime;
	}

	/// <summary>Keeps parameters; the state of each layer is the one the host puts it in.</summary>
	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		Dictionary<string, float> floats = new Dictionary<string, float>();
		Dictionary<int, AnimatorStateInfo> states = new Dictionary<int, AnimatorStateInfo>();

		public static int StringToHash(string name)
		{
			unchecked
			{
				int h = (int)2166136261;
				foreach (char c in name) h = (h ^ c) * 16777619;
				return h;
			}
		}

		public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
		public void SetBool(string name, bool value) => bools[name] = value;
		public float GetFloat(string name) => floats.TryGetValue(name, out var v) ? v : 0;
		public void SetFloat(string name, float value) => floats[name] = value;
		/// <summary>
		/// Sets the value at once, ignoring dampTime and deltaTime; Unity eases the parameter
		/// toward it over dampTime.
		/// </summary>
		public void SetFloat(string name, float value, float dampTime, float deltaTime) => floats[name] = value;
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => states.TryGetValue(layer, out var s) ? s : default;
		public void SetState(int layer, string tag, float normalizedTime) =>
			states[layer] = new AnimatorStateInfo { tagHash = StringToHash(tag), normalizedTime = normalizedTime };

		internal override void Cloned()
		{
			bools = new Dictionary<string, bool>(bools);
			floats = new Dictionary<string, float>(floats);
			states = new Dictionary<int, AnimatorStateInfo>(states);
		}
	}

	/// <summary>Keeps its settings and destination; no path is planned.</summary>
	public class NavMeshAgent : Behaviour
	{
		public bool updateRotation = true, updatePosition = true, pathPending;
		public Vector3 desiredVelocity, destination;
		/// <summary>
		/// Always true and no path is made, so nothing moves the agent, unlike Unity, which moves
		/// it along a planned path when updatePosition is on.
		/// </summary>
		public bool SetDestination(Vector3 target) { destination = target; return true; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	/// <summary>An orthographic camera looking along +z.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public static Camera main => Engine.Objects.FirstOrDefault(g => g.tag == "MainCamera" && g.activeInHierarchy)?.GetComponent<Camera>();
		float Half(int pixels) => orthographicSize * pixels / Screen.height;

		public Ray ScreenPointToRay(Vector3 p) => new Ray(transform.position +
			new Vector3((p.x / Screen.width - 0.5f) * 2 * Half(Screen.width), (p.y / Screen.height - 0.5f) * 2 * Half(Screen.height), 0),
			new Vector3(0, 0, 1));

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			var d = w - transform.position;
			return new Vector3((d.x / (2 * Half(Screen.width)) + 0.5f) * Screen.width, (d.y / (2 * Half(Screen.height)) + 0.5f) * Screen.height, d.z);
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray.origin, ray.direction, out hit);

		/// <summary>The nearest box collider of an active object that the ray enters.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			hit = default;
			float best = float.MaxValue;
			foreach (var c in Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()))
			{
				Vector3 lo = c.transform.position - c.size * 0.5f, hi = c.transform.position + c.size * 0.5f;
				float near = float.MinValue, far = float.MaxValue;
				bool miss = false;
				foreach (var (o, d, a, b) in new[] { (origin.x, direction.x, lo.x, hi.x), (origin.y, direction.y, lo.y, hi.y), (origin.z, direction.z, lo.z, hi.z) })
				{
					if (d == 0) { miss |= o < a || o > b; continue; }
					float t1 = (a - o) / d, t2 = (b - o) / d;
					near = System.Math.Max(near, System.Math.Min(t1, t2));
					far = System.Math.Min(far, System.Math.Max(t1, t2));
				}
				if (miss || near > far || far < 0) continue;
				// A ray starting inside a box hits it at distance 0 here, unlike Unity, whose
				// raycasts miss colliders that contain their origin.
				float t = System.Math.Max(near, 0);
				if (t < best) { best = t; hit = new RaycastHit { collider = c, point = origin + direction * t, distance = t }; }
			}
			return hit.collider != null;
		}
	}
}
