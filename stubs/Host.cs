/*
 * Stand-in for the Unity engine, not the engine: the host's side. It builds the levels that the
 * program registers, runs the life cycle and the coroutines frame by frame in simulated time, hands
 * taps to objects and draws the screen as text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine {

	public static class Host {
		public const float Step = 0.02f;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wakeAt;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<string> levels = new List<string>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static bool building;
		static string pending;
		static AsyncOperation operation;
		static float time;
		static int frame;

		public static string Level { get; private set; }

		// The index of a level is the order of registration.
		public static void Register(string level, Action build) {
			if (!builders.ContainsKey(level))
				levels.Add(level);
			builders[level] = build;
		}

		public static void Launch(string prefsFile) {
			Unload(true);
			routines.Clear();
			time = 0;
			frame = 0;
			PlayerPrefs.Load(prefsFile);
			Request(levels[0], null);
			Load();
		}

		public static void Run(float seconds) {
			for (float end = time + seconds; time < end; )
				Frame();
		}

		// Runs frames until no coroutine, Start or load is pending (at most a simulated hour).
		public static void Settle() {
			for (int i = 0; i < 180000 && Pending(); i++)
				Frame();
		}
		static bool Pending() {
			return pending != null || routines.Count > 0 || Active().Any(b => b.awake && !b.started);
		}

		public static bool Tap(string name) {
			GameObject go = objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy && o.collider != null && o.collider.enabled);
			if (go == null) {
				Debug.Log("Nothing to tap under the name " + name);
				return false;
			}
			go.Send("OnMouseDown");
			return true;
		}

		public static GameObject Find(string name) {
			return objects.FirstOrDefault(go => go.name == name);
		}

		// The renderer's stand-in: each active object with the sprite it shows, the clip it last
		// played, the sound it played, and whether it can't be tapped.
		public static string ScreenText() {
			StringBuilder text = new StringBuilder("== " + Level + " (" + Screen.orientation + ")\n");
			foreach (GameObject go in objects.Where(o => o.transform.parent == null))
				Describe(go, "", text);
			return text.ToString();
		}
		static void Describe(GameObject go, string indent, StringBuilder text) {
			if (!go.activeSelf)
				return;
			SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
			AudioSource source = go.GetComponent<AudioSource>();
			text.Append(indent + go.name);
			if (renderer != null && renderer.sprite != null)
				text.Append("  sprite " + renderer.sprite.name);
			if (go.animation != null && go.animation.played != null)
				text.Append("  clip " + go.animation.played);
			if (source != null && source.played != null)
				text.Append("  sound " + source.played.name);
			if (go.collider != null && !go.collider.enabled)
				text.Append("  (no tap)");
			text.Append('\n');
			foreach (Transform child in go.transform.children)
				Describe(child.gameObject, indent + "  ", text);
		}

		internal static void Request(string level, AsyncOperation asyncOperation) {
			if (!builders.ContainsKey(level)) {
				Debug.Log("Level '" + level + "' couldn't be loaded");
				return;
			}
			pending = level;
			operation = asyncOperation;
		}

		// A frame: Start, Update, the coroutines that are due, then the load that was asked for.
		static void Frame() {
			frame++;
			time += Step;
			foreach (MonoBehaviour b in Active())
				if (b.awake && !b.started) {
					b.started = true;
					Call(b, "Start");
				}
			foreach (MonoBehaviour b in Active())
				if (b.started)
					Call(b, "Update");
			foreach (Routine r in routines.ToList())
				if (r.owner == null || r.frame < frame && time >= r.wakeAt && !Next(r))
					routines.Remove(r);
			if (pending != null)
				Load();
		}
		static List<MonoBehaviour> Active() {
			return objects.Where(go => go.activeInHierarchy).SelectMany(go => go.Behaviours()).ToList();
		}

		// Every object not kept is destroyed, the level is built, then its active objects wake.
		static void Load() {
			Unload(false);
			Level = pending;
			pending = null;
			building = true;
			builders[Level]();
			building = false;
			foreach (GameObject go in objects.ToList())
				if (go.activeInHierarchy)
					foreach (MonoBehaviour b in go.Behaviours())
						if (!b.awake)
							b.Wake();
			if (operation != null)
				operation.isDone = true;
			operation = null;
		}
		static void Unload(bool all) {
			foreach (GameObject go in objects.Where(o => o.transform.parent == null).ToList())
				if (all || !go.kept)
					Object.Destroy(go);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) {
			Routine r = new Routine { owner = owner, body = body };
			if (Next(r))
				routines.Add(r);
		}
		// Runs a coroutine to its next yield: WaitForSeconds waits that long, anything else a frame.
		static bool Next(Routine r) {
			try {
				if (!r.body.MoveNext())
					return false;
			} catch (Exception e) {
				Debug.Log(e);
				return false;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.wakeAt = time + (wait == null ? 0 : wait.seconds);
			r.frame = frame;
			return true;
		}

		internal static MethodInfo Find(MonoBehaviour target, string method) {
			(Type, string) key = (target.GetType(), method);
			if (!methods.TryGetValue(key, out MethodInfo found)) {
				for (Type t = key.Item1; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
					found = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[key] = found;
			}
			return found;
		}
		// Calls a message, private ones too; as in the engine, an exception is logged and play goes on.
		internal static object Call(MonoBehaviour target, string method) {
			MethodInfo m = Find(target, method);
			try {
				return m == null ? null : m.Invoke(target, null);
			} catch (TargetInvocationException e) {
				Debug.Log(e.InnerException);
				return null;
			}
		}
	}
}
