// Stand-in for the Unity engine's objects and components: a plain object tree with the members the
// game's scripts call. It renders nothing; Engine.cs runs the scripts.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		internal virtual bool Alive { get { return !destroyed; } }

		// As in Unity, a destroyed object compares equal to null and tests false.
		static bool IsNull (Object o) { return o is null || !o.Alive; }
		public static bool operator == (Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !IsNull(o); }
		public override bool Equals (object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode () { return base.GetHashCode(); }

		/// <summary>
		/// Destruction happens at once here, while Unity waits until the end of the frame. Passing
		/// a component throws an InvalidCastException, where Unity would remove just that
		/// component.
		/// </summary>
		public static void Destroy (Object obj) { Engine.Destroy((GameObject)obj); }

		public static void DontDestroyOnLoad (Object target) { ((GameObject)target).keep = true; }

		public static Object[] FindObjectsOfType (Type type) {
			List<Component> found = new List<Component>();
			foreach (GameObject go in Engine.objects) {
				if (go.active) found.AddRange(go.components.FindAll(type.IsInstanceOfType));
			}
			Array result = Array.CreateInstance(type, found.Count);
			((ICollection)found).CopyTo(result, 0);
			return (Object[])result;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = Copy((GameObject)original, null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (GameObject go in copy.Tree()) {
				if (go.active) Engine.Enable(go);
			}
			return copy;
		}

		static GameObject Copy (GameObject original, Transform parent) {
			GameObject copy = new GameObject(original.name);
			copy.activeSelf = original.activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.rotation = original.transform.rotation;
			foreach (Component c in original.components) {
				if (c is Transform) continue;
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				if (k is MonoBehaviour s) s.awoken = s.enabledNow = s.started = false;
				copy.components.Add(k);
			}
			foreach (Transform child in original.transform.children) Copy(child.gameObject, copy.transform);
			return copy;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool keep;
		public readonly Transform transform = new Transform();

		public GameObject (string name) {
			this.name = name;
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool active { get { return activeSelf; } }

		public static GameObject Find (string name) {
			return Engine.objects.Find(go => go.activeSelf && go.name == name);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (activeSelf) Engine.Enable(this);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T t) return t;
			}
			return null;
		}

		// Sets the object and all its children first, then tells the scripts of each.
		public void SetActiveRecursively (bool state) {
			List<GameObject> all = Tree();
			foreach (GameObject go in all) go.activeSelf = state;
			foreach (GameObject go in all) {
				if (state) Engine.Enable(go); else Engine.Disable(go);
			}
		}

		internal List<GameObject> Tree () {
			List<GameObject> all = new List<GameObject> { this };
			foreach (Transform child in transform.children) all.AddRange(child.gameObject.Tree());
			return all;
		}

		public void SendMessage (string methodName) { Send(methodName, new object[0]); }

		public void SendMessage (string methodName, object value) { Send(methodName, new object[] { value }); }

		void Send (string methodName, object[] args) {
			bool received = false;
			foreach (Component c in components.ToArray()) {
				if (c is MonoBehaviour s && Engine.Method(s, methodName) != null) {
					received = true;
					Engine.Call(s, methodName, args);
				}
			}
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		internal override bool Alive { get { return gameObject.Alive; } }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion rotation;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform is not null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value is not null) value.children.Add(this);
			}
		}

		public Vector3 position {
			get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
			// Only the parent's position is added or subtracted; the parent's rotation and scale
			// are ignored, unlike in Unity.
			set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index) { return children[index]; }

		public Transform FindChild (string name) { return children.Find(c => c.gameObject.name == name); }
	}

	public class MonoBehaviour : Component {
		internal bool awoken, enabledNow, started;

		public void Invoke (string methodName, float time) { Engine.Schedule(this, methodName, time); }

		public void StartCoroutine (string methodName) { Engine.Step(this, (IEnumerator)Engine.Call(this, methodName)); }
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public bool mute;

		public void PlayOneShot (AudioClip clip) {
			// Nothing is played: the stub only logs the clip's name, and only when the source is
			// not muted.
			if (!mute) Debug.Log("PlayOneShot " + clip.name);
		}
	}
}
