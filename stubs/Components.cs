// Stand-in for the Unity components the scripts use: sphere colliders and raycasts, renderers and
// materials, sprites, lines, animators, legacy animations, audio sources, cameras, the nav mesh
// agent and the UI scrollbar. They keep their state; nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine {
	// A sphere around its object's position.
	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
		public float radius = 0.5f;
		internal bool Live { get { return enabled && !Dead && gameObject.activeInHierarchy; } }
	}

	public class Material {
		public Color color = Color.white;
		internal Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string name, Vector2 offset) { offsets[name] = offset; }
		public Vector2 GetTextureOffset(string name) { return offsets.TryGetValue(name, out var v) ? v : new Vector2(); }
		internal Material Copy() { return new Material { color = color, offsets = new Dictionary<string, Vector2>(offsets) }; }
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class LineRenderer : Renderer {
		public Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	public class Canvas : Behaviour {
		public Camera worldCamera;
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out var v) && v; }
	}

	public class AnimationState {
		public float speed = 1;
	}

	public class Animation : Behaviour {
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;
		public void Play(string clip) { playing = clip; }
		public AnimationState this[string clip] {
			get {
				if (!states.ContainsKey(clip)) states[clip] = new AnimationState();
				return states[clip];
			}
		}
	}

	public class AudioSource : Behaviour {
		public float pitch = 1, volume = 1;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	// The view looks straight down: screen point (x, y) is world (x, z = y), 1 unit a pixel.
	public class Camera : Behaviour {
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5;
		public static Camera main {
			get {
				var o = Engine.objects.Find(g => g.tag == "MainCamera" && g.activeInHierarchy && g.camera);
				return o == null ? null : o.camera;
			}
		}
		public Ray ScreenPointToRay(Vector3 p) { return new Ray { origin = new Vector3(p.x, 1000, p.y) }; }
		public Vector3 WorldToScreenPoint(Vector3 p) { return new Vector3(p.x, p.z, 1000 - p.y); }
	}

	public struct Ray {
		public Vector3 origin;
	}

	public struct RaycastHit {
		public Vector3 point;
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics {
		// The nearest non-trigger collider under the ray, passing over layer 2 (Ignore Raycast).
		public static bool Raycast(Ray ray, out RaycastHit hit) {
			hit = new RaycastHit();
			float best = float.MinValue;
			foreach (var c in Engine.Colliders()) {
				if (c.isTrigger || c.gameObject.layer == 2) continue;
				Vector3 p = c.transform.position;
				float dx = ray.origin.x - p.x, dz = ray.origin.z - p.z, d2 = c.radius * c.radius - dx * dx - dz * dz;
				if (d2 < 0 || p.y + Mathf.Sqrt(d2) <= best) continue;
				best = p.y + Mathf.Sqrt(d2);
				hit.collider = c;
				hit.point = new Vector3(ray.origin.x, best, ray.origin.z);
			}
			return hit.collider != null;
		}
	}

	// Walks its object straight to the destination. A disabled or deactivated agent drops its path.
	public class NavMeshAgent : Behaviour {
		public float speed = 3.5f;
		internal Vector3 destination;
		internal bool hasPath;
		public bool SetDestination(Vector3 target) {
			hasPath = enabled && gameObject.activeInHierarchy;
			destination = target;
			return hasPath;
		}
		internal void Move() {
			if (!enabled) hasPath = false;
			if (!hasPath) return;
			Vector3 d = destination - transform.position;
			float step = speed * Time.deltaTime;
			if (d.magnitude <= step) {
				transform.position = destination;
				hasPath = false;
			} else {
				transform.position = transform.position + d * (step / d.magnitude);
			}
		}
	}
}

namespace UnityEngine.UI {
	public class Scrollbar : Behaviour {
		float mSize = 1;
		public float size { get { return mSize; } set { mSize = Mathf.Clamp01(value); } }
	}
}
