// Stand-in for the Unity engine's player loop: scenes, frames, physics, triggers and the
// driver's pointer and GUI presses. It renders nothing and plays no sound.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	/// <summary>
	/// The one stand-in world. The start program and the tests register scenes, load them, run
	/// frames and press the pointer or a GUI label; the scripts reach it through the Unity API.
	/// </summary>
	public static class Engine {
		public const float FrameTime = 1f / 60f;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();
		static List<Action> later = new List<Action> ();
		static readonly HashSet<string> guiPresses = new HashSet<string> ();
		static string pendingScene;
		static bool inFrame;
		internal static bool building, pressed, held, down, up;
		internal static Vector3 pointer;
		internal static int frames, loadFrame;

		public static string SceneName { get; private set; }
		/// <summary>Labels of the GUI buttons drawn in the last frame.</summary>
		public static readonly List<string> GuiLabels = new List<string> ();
		/// <summary>Colour of the last full-screen texture drawn in the last frame, if any.</summary>
		public static Color? Overlay { get; internal set; }
		/// <summary>Active objects of the scene, in creation order.</summary>
		public static IEnumerable<GameObject> Objects => objects.Where (o => o.activeSelf && !o.dying).ToList ();

		public static void Register (string scene, Action build) { scenes [scene] = build; }
		public static void Press (float x, float y) { pointer = new Vector3 (x, y, 0); pressed = true; }
		public static void Release () { pressed = false; }
		public static void PressGui (string label) { guiPresses.Add (label); }

		/// <summary>A blank object outside the scene: never found, updated or woken; a child of parent if one is given.</summary>
		public static GameObject Prefab (string name, string tag, GameObject parent = null) {
			GameObject g = new GameObject (name, true) { tag = tag };
			parent?.children.Add (g);
			return g;
		}

		/// <summary>Clears the world, the input and the clock, so that a test starts afresh.</summary>
		public static void Reset () {
			foreach (GameObject o in objects) o.Kill ();
			objects.Clear ();
			touching.Clear ();
			later.Clear ();
			guiPresses.Clear ();
			pendingScene = SceneName = null;
			inFrame = pressed = held = down = up = false;
			frames = loadFrame = 0;
		}

		internal static void LoadScene (string name) {
			pendingScene = name;
			if (!inFrame) Load ();
		}

		internal static void Later (Action action) { later.Add (action); }

		internal static bool GuiButton (string label) {
			GuiLabels.Add (label);
			return guiPresses.Remove (label);
		}

		internal static void Wake (GameObject o) {
			if (building || o.prefab || !o.activeSelf) return;
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour> ().ToList ()) {
				if (!b.awoken) {
					b.awoken = true;
					b.Send ("Awake");
				}
			}
		}

		static bool Live (Component c) => !c.destroyed && c.gameObject.activeSelf && !c.gameObject.dying;

		static void Each (string message, Func<MonoBehaviour, bool> when) {
			foreach (MonoBehaviour b in objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ()) {
				if (Live (b) && b.enabled && b.awoken && when (b)) b.Send (message);
			}
		}

		/// <summary>Runs one frame of 1/60 s.</summary>
		public static void Step () {
			inFrame = true;
			frames++;
			down = pressed && !held;
			up = !pressed && held;
			held = pressed;
			List<Action> due = later;
			later = new List<Action> ();

			// A script is marked started as it is sent Start, so Start runs once, before its first Update.
			Each ("Start", b => !b.started && (b.started = true));
			Each ("Update", b => b.started);
			Physics ();
			foreach (Animator a in objects.Select (o => o.GetComponent<Animator> ()).Where (a => a != null && Live (a) && a.enabled).ToList ()) a.Advance ();
			foreach (Action action in due) action ();
			// Unity calls OnGUI at least twice a frame: for layout and for repaint.
			for (int pass = 0; pass < 2; pass++) {
				Overlay = null;
				GuiLabels.Clear ();
				Each ("OnGUI", b => b.started);
			}
			guiPresses.Clear ();

			foreach (GameObject o in objects.Where (o => o.dying).ToList ()) {
				objects.Remove (o);
				o.Kill ();
			}
			inFrame = false;
			if (pendingScene != null) Load ();
		}

		static void Physics () {
			foreach (Rigidbody2D r in objects.Select (o => o.GetComponent<Rigidbody2D> ()).Where (r => r != null && Live (r)).ToList ()) {
				r.velocity.y -= r.gravityScale * 9.81f * FrameTime;
				r.transform.position = (Vector2)r.transform.position + r.velocity * FrameTime;
			}
			List<Collider2D> colliders = objects.Select (o => o.GetComponent<Collider2D> ()).Where (c => c != null && Live (c) && c.enabled).ToList ();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider2D a = colliders [i], b = colliders [j];
					if (!(a.isTrigger || b.isTrigger) || !a.Overlaps (b)) continue;
					now.Add ((a, b));
					string message = touching.Contains ((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
					a.gameObject.SendMessage (message, b);
					b.gameObject.SendMessage (message, a);
				}
			}
			touching = now;
		}

		static void Load () {
			Action build = scenes [pendingScene];
			SceneName = pendingScene;
			pendingScene = null;
			foreach (GameObject o in objects.Where (o => !o.kept).ToList ()) {
				objects.Remove (o);
				o.Kill ();
			}
			loadFrame = frames;
			building = true;
			build ();
			building = false;
			// Scripts find each other in Awake, so no Awake runs before the whole scene exists.
			foreach (GameObject o in objects.ToList ()) Wake (o);
		}
	}
}
