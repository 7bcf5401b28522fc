/*
 * Stand-in for the Unity engine, not the engine: its objects and components, with only the members
 * that the scripts in src/ call. Host runs their life cycle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// As in the engine, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return this == o as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.root.kept = true;
		}

		// Here at once, in the engine at the end of the frame: the object and its children are gone.
		public static void Destroy(Object obj) {
			// Only a GameObject can be destroyed in this stub; a Component passed here throws
			// InvalidCastException, whereas Unity removes just that component.
			GameObject go = (GameObject)obj;
			foreach (Transform child in go.transform.children)
				Destroy(child.gameObject);
			go.destroyed = true;
			go.components.ForEach(c => c.destroyed = true);
			Host.objects.Remove(go);
		}

		public static Object FindObjectOfType(Type type) {
			return Host.objects.Where(go => go.activeInHierarchy).Select(go => go.GetComponent(type)).FirstOrDefault(c => c != null);
		}
	}

	public sealed class GameObject : Object {
		/// <summary>
		/// Any string is taken as a tag here, whereas Unity throws when a tag that is not defined
		/// in the project is set or searched for.
		/// </summary>
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public readonly Transform transform;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		internal GameObject root {
			get { return transform.parent == null ? this : transform.parent.gameObject.root; }
		}
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public T GetComponent<T>() where T : Component {
			return GetComponent(typeof(T)) as T;
		}
		internal Component GetComponent(Type type) {
			return components.FirstOrDefault(c => type.IsInstanceOfType(c));
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}
		Component AddComponent(Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.type) == null)
					AddComponent(required.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && !Host.building && activeInHierarchy)
				b.Wake();
			return c;
		}

		internal List<MonoBehaviour> Behaviours() {
			return components.OfType<MonoBehaviour>().ToList();
		}

		// Awake and OnEnable reach the behaviours that this switch activates, OnDisable those it deactivates.
		public void SetActive(bool value) {
			List<GameObject> tree = new List<GameObject>();
			Collect(tree);
			List<bool> before = tree.ConvertAll(go => go.activeInHierarchy);
			activeSelf = value;
			for (int i = 0; i < tree.Count; i++)
				if (!Host.building && tree[i].activeInHierarchy != before[i])
					foreach (MonoBehaviour b in tree[i].Behaviours())
						if (value)
							b.Wake();
						else if (b.awake)
							Host.Call(b, "OnDisable");
		}
		void Collect(List<GameObject> tree) {
			tree.Add(this);
			foreach (Transform child in transform.children)
				child.gameObject.Collect(tree);
		}

		internal bool Send(string method) {
			bool found = false;
			foreach (MonoBehaviour b in Behaviours())
				if (Host.Find(b, method) != null) {
					found = true;
					Host.Call(b, method);
				}
			return found;
		}
		public void SendMessage(string methodName) {
			if (!Send(methodName))
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Host.objects.FirstOrDefault(go => go.tag == tag && go.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		/// <summary>
		/// A plain field in this stub: turning it off calls no OnDisable, and Host still runs the
		/// behaviour's Start and Update, whereas Unity sends OnDisable and stops Update for a
		/// disabled behaviour.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awake, started;

		internal void Wake() {
			if (!awake) {
				awake = true;
				Host.Call(this, "Awake");
			}
			Host.Call(this, "OnEnable");
		}

		public void StartCoroutine(IEnumerator routine) {
			Host.StartCoroutine(this, routine);
		}
		public void StartCoroutine(string methodName) {
			StartCoroutine((IEnumerator)Host.Call(this, methodName));
		}
	}

	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}
	}

	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class SpriteRenderer : Component { public Sprite sprite; }
	public class TextMesh : Component { }
	public class Collider : Component { public bool enabled = true; }
	public class AudioListener : Behaviour { }

	public class Camera : Behaviour {
		public static Camera main {
			get {
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}
	}

	// There are no clips: Play records the one asked for.
	public class Animation : Behaviour {
		public string played;
		public bool Play(string animation) {
			played = animation;
			return true;
		}
	}

	public class AudioSource : Behaviour {
		public float pitch = 1;
		public AudioClip played;
		/// <summary>
		/// Only records the clip and ignores volumeScale; no sound is played, unlike Unity.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale) {
			played = clip;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Math.Clamp(t, 0, 1);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}
}
