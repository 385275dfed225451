// Stand-in for the Unity engine's object model (UnityEngine.dll): Object, GameObject, Component,
// Transform, Behaviour and MonoBehaviour, with only the members the game's scripts and the example
// host call. Positions follow the parent's position (no parent rotation or scale); a Quaternion
// keeps Euler angles. The frame loop, physics and scenes are in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		string mName;
		internal bool destroyed;
		public virtual string name { get { return mName; } set { mName = value; } }
		internal virtual bool Dead { get { return destroyed; } }

		// A destroyed object compares equal to null and tests false, as in Unity.
		public static bool operator ==(Object a, Object b) {
			bool an = (object)a == null || a.Dead, bn = (object)b == null || b.Dead;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }

		public static void Destroy(Object obj, float t = 0) { Engine.Destroy(obj, t); }
		/// <summary>
		/// Instantiate casts the original to GameObject in this stub, so passing any other Object
		/// throws InvalidCastException, whereas Unity's Instantiate clones any Object.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			return Engine.Instantiate((GameObject)original, position, rotation);
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			Add(transform);
			Engine.objects.Add(this);
		}
		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive(bool value) {
			bool before = activeInHierarchy;
			activeSelf = value;
			if (before && !activeInHierarchy) Engine.Deactivated(this);
			if (!before && activeInHierarchy) Engine.Awake(this);
		}
		internal Component Add(Component c) {
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T AddComponent<T>() where T : Component, new() { return (T)Add(new T()); }
		public T GetComponent<T>() {
			foreach (var c in components) if (c is T t) return t;
			return default(T);
		}
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		/// <summary>
		/// A name containing '/' is compared whole here, whereas Unity's GameObject.Find walks it
		/// as a path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool Dead { get { return gameObject.destroyed; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Collider collider { get { return gameObject.collider; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.camera; } }
		public Animation animation { get { return gameObject.animation; } }
	}

	public class Transform : Component {
		Transform mParent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation;

		public Vector3 position {
			get { return mParent == null ? localPosition : mParent.position + localPosition; }
			set { localPosition = mParent == null ? value : value - mParent.position; }
		}
		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}
		// Setting the parent keeps the world position, as in Unity.
		public Transform parent {
			get { return mParent; }
			set {
				Vector3 p = position;
				if (mParent != null) mParent.children.Remove(this);
				mParent = value;
				if (value != null) value.children.Add(this);
				position = p;
			}
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int i) { return children[i]; }

		public void LookAt(Vector3 target) {
			Vector3 d = target - position;
			float flat = Mathf.Sqrt(d.x * d.x + d.z * d.z);
			eulerAngles = new Vector3(-Mathf.Atan2(d.y, flat) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
		}
		/// <summary>
		/// The up vector is ignored in this stub, unlike Unity, which uses it to orient the result.
		/// </summary>
		public void LookAt(Vector3 target, Vector3 up) { LookAt(target); }
		public void Translate(Vector3 v) { position = position + rotation * v; }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
		internal readonly List<Routine> routines = new List<Routine>();

		public static void print(object message) { Console.WriteLine(message); }
		public void StartCoroutine(string methodName) {
			Engine.StartRoutine(this, (IEnumerator)Engine.Send(this, methodName));
		}
		public void Invoke(string methodName, float time) { Engine.StartRoutine(this, Later(methodName, time)); }
		IEnumerator Later(string methodName, float time) {
			yield return new WaitForSeconds(time);
			Engine.Send(this, methodName);
		}
	}

	internal class Routine {
		public IEnumerator it;
		public float at;
		public int frame;
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class HideInInspector : Attribute { }
	public class ExecuteInEditMode : Attribute { }
	/// <summary>
	/// The type is ignored, so AddComponent adds no required component here, unlike Unity.
	/// </summary>
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
