// Stand-in for the Unity engine's built-in components: 2D physics bodies and box colliders,
// the animator, audio, the camera and the UI's Text and Image. Nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>Moves by velocity each frame and gains gravityScale x 9.81 downward.</summary>
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float gravityScale = 1;
	}

	/// <summary>A box of the given size centred on its object; rotation is ignored.</summary>
	public class Collider2D : Behaviour {
		public Vector2 size = new Vector2 (1, 1);
		public bool isTrigger;

		internal bool Overlaps (Collider2D o) {
			Vector3 a = transform.position, b = o.transform.position;
			return System.Math.Abs (a.x - b.x) * 2 < size.x + o.size.x && System.Math.Abs (a.y - b.y) * 2 < size.y + o.size.y;
		}
	}

	/// <summary>
	/// Keeps the state played and the bools set. A state listed in ends sends its message to its
	/// object once it has played for its length, as an animation event would.
	/// </summary>
	public class Animator : Behaviour {
		public Dictionary<string, (float length, string message)> ends = new Dictionary<string, (float, string)> ();
		string state;
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		float played;
		bool sent;

		public void Play (string stateName) => Play (stateName, -1, 0f);

		public void Play (string stateName, int layer, float normalizedTime) {
			state = stateName;
			played = 0;
			sent = false;
		}

		public void SetBool (string name, bool value) => bools [name] = value;

		internal void Advance () {
			if (state == null || sent || !ends.TryGetValue (state, out var end)) return;
			played += Engine.FrameTime;
			if (played >= end.length - 1e-4f) {
				sent = true;
				gameObject.SendMessage (end.message);
			}
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;

		public void Play () { }
	}

	/// <summary>An orthographic view of half-height 5 around its object.</summary>
	public class Camera : Behaviour {
		const float HalfHeight = 5;

		public static Camera main {
			get {
				foreach (GameObject o in Engine.Objects) {
					if (o.tag == "MainCamera" && o.GetComponent<Camera> () != null) return o.GetComponent<Camera> ();
				}
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint (Vector3 p) {
			Vector3 c = transform.position;
			float h = HalfHeight, w = h * Screen.width / Screen.height;
			return new Vector3 (c.x + (p.x / Screen.width * 2 - 1) * w, c.y + (p.y / Screen.height * 2 - 1) * h, p.z);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour { }
}
