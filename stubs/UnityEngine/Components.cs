// Stand-ins for Unity's renderers, sprites, materials, animators, audio, rigidbodies, colliders, text
// meshes and Physics.CapsuleCast. Nothing is drawn or played: each keeps what the game sets, so a host
// can read it. Missing art is a blank placeholder.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Sprite : Object
	{
		public Sprite() { name = "blank"; }
		public Sprite(string name) { this.name = name; }
	}

	public class Material : Object
	{
		public Shader shader;
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public Color color = Color.white;
		public void SetFloat(string n, float v) => floats[n] = v;
		public float GetFloat(string n) => floats.TryGetValue(n, out var v) ? v : 0f;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material mat;
		public Material material { get => mat ??= new Material { name = "Default-Material" }; set => mat = value; }
		public int sortingOrder;
		public string sortingLayerName = "Default";
		internal override void OnCloned() { if (mat != null) mat = new Material { name = mat.name, shader = mat.shader, color = mat.color }; }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Animator : Behaviour
	{
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public readonly List<string> played = new List<string>();
		public float speed = 1f;
		public string current;
		public void Play(string state) { current = state; played.Add(state); }
		public void Play(string state, int layer) => Play(state);
		public void Play(string state, int layer, float normalizedTime) => Play(state);
		public void SetBool(string n, bool v) => bools[n] = v;
		public bool GetBool(string n) => bools.TryGetValue(n, out var v) && v;
		/// <summary>
		/// A trigger here stays true until SetBool or Rebind clears it, unlike Unity, where a
		/// trigger is reset once a transition uses it.
		/// </summary>
		public void SetTrigger(string n) => bools[n] = true;
		public void Rebind() { bools.Clear(); current = null; }
		internal override void OnCloned() { }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop, mute;
		public bool isPlaying { get; private set; }
		public readonly List<AudioClip> played = new List<AudioClip>();
		public void Play() { isPlaying = true; played.Add(clip); }
		public void PlayOneShot(AudioClip c) { played.Add(c); }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation, isKinematic, useGravity = true;
		public Vector3 velocity;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		public Vector2 offset;
		public Vector2 center { get => offset; set => offset = value; }

		internal bool Overlaps(BoxCollider2D o)
		{
			// Uses position and scale only, so a box turned about z is tested as if unturned,
			// unlike Unity's BoxCollider2D, which turns with its transform.
			Vector3 a = transform.position + (Vector3)Vector2Scale(offset, transform.lossyScale);
			Vector3 b = o.transform.position + (Vector3)Vector2Scale(o.offset, o.transform.lossyScale);
			Vector3 sa = transform.lossyScale, sb = o.transform.lossyScale;
			return Mathf.Abs(a.x - b.x) * 2f <= Mathf.Abs(size.x * sa.x) + Mathf.Abs(o.size.x * sb.x)
				&& Mathf.Abs(a.y - b.y) * 2f <= Mathf.Abs(size.y * sa.y) + Mathf.Abs(o.size.y * sb.y);
		}

		static Vector2 Vector2Scale(Vector2 v, Vector3 s) => new Vector2(v.x * s.x, v.y * s.y);
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Vector3 point;
		public Transform transform => collider?.transform;
	}

	public static class Physics
	{
		// A capsule from point1 to point2 swept along direction: the nearest enabled 3D box collider whose
		// box (centre and size, scaled) the sweep reaches within maxDistance.
		public static bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			direction = direction.normalized;
			float best = float.MaxValue;
			foreach (var go in GameObject.all.Where(g => g.activeInHierarchy).ToArray())
				foreach (var c in go.components.OfType<BoxCollider>())
				{
					if (!c.enabled || !c) continue;
					Vector3 s = c.transform.lossyScale;
					// Rotation is ignored here too, so every box is taken as axis-aligned; and
					// only rays from the two end points are cast against the box grown by radius,
					// with square rather than rounded corners, so a box thinner than the gap
					// between the ends can be passed over, and a corner can count as a hit or a
					// miss where Unity's exact sweep gives the other.
					Vector3 centre = c.transform.position + Vector3.Scale(c.center, s);
					Vector3 half = Vector3.Scale(c.size, s) * 0.5f;
					half = new Vector3(Mathf.Abs(half.x) + radius, Mathf.Abs(half.y) + radius, Mathf.Abs(half.z) + radius);
					// Skip the boxes the capsule already stands in (its own body).
					if (Inside(point1, centre, half) || Inside(point2, centre, half)) continue;
					for (int k = 0; k <= 1; k++)
					{
						Vector3 origin = k == 0 ? point1 : point2;
						float d = Slab(origin, direction, centre, half);
						if (d >= 0 && d <= maxDistance && d < best)
						{
							best = d;
							hit = new RaycastHit { collider = c, distance = d, point = origin + direction * d };
						}
					}
				}
			return best != float.MaxValue;
		}

		static bool Inside(Vector3 p, Vector3 c, Vector3 h) =>
			Mathf.Abs(p.x - c.x) <= h.x && Mathf.Abs(p.y - c.y) <= h.y && Mathf.Abs(p.z - c.z) <= h.z;

		// Ray against an axis-aligned box: distance to entry, or -1.
		static float Slab(Vector3 o, Vector3 d, Vector3 c, Vector3 h)
		{
			float tmin = 0f, tmax = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float lo = c[i] - h[i], hi = c[i] + h[i];
				if (Mathf.Abs(d[i]) < 1e-8f)
				{
					if (o[i] < lo || o[i] > hi) return -1f;
					continue;
				}
				float t1 = (lo - o[i]) / d[i], t2 = (hi - o[i]) / d[i];
				if (t1 > t2) (t1, t2) = (t2, t1);
				tmin = Mathf.Max(tmin, t1);
				tmax = Mathf.Min(tmax, t2);
				if (tmin > tmax) return -1f;
			}
			return tmin;
		}
	}
}
