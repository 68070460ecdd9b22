// Stand-in for the Unity engine's objects, game objects and components: only what the
// scripts call, with Unity's rules for finding, waking, messaging, copying and destroying.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
#pragma warning disable 660, 661
	public class Object {
		internal bool destroyed;
		public string name { get; set; }

		/// <summary>A destroyed object compares equal to null, as in Unity.</summary>
		public static bool operator == (Object a, Object b) {
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) => !(a == b);

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy (Object obj) {
			// Destroying a component does nothing in this stub, while Unity removes that component
			// at the end of the frame.
			if (obj is GameObject g && g != null) {
				g.dying = true;
				// Child objects go with their parent.
				foreach (GameObject child in g.children) Destroy (child);
			}
		}

		public static void DontDestroyOnLoad (Object target) {
			(target as GameObject ?? (target as Component)?.gameObject).kept = true;
		}

		public static T Instantiate<T> (T original) where T : Object =>
			(T)(Object)GameObject.Clone ((GameObject)(Object)original, null, null);

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object =>
			(T)(Object)GameObject.Clone ((GameObject)(Object)original, position, rotation);
	}
#pragma warning restore 660, 661

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal readonly List<GameObject> children = new List<GameObject> ();
		internal bool prefab, dying, kept;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject () : this ("New Game Object") { }
		public GameObject (string name) : this (name, false) { }

		internal GameObject (string name, bool prefab) {
			this.name = name;
			this.prefab = prefab;
			transform = new Transform ();
			transform.go = this;
			if (!prefab) Engine.objects.Add (this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => active;

		public void SetActive (bool value) {
			active = value;
			Engine.Wake (this);
		}

		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.active && !o.destroyed && o.name == name);

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.go = this;
			// Unity's serializer gives public lists, arrays and strings empty values.
			foreach (FieldInfo f in typeof (T).GetFields (BindingFlags.Public | BindingFlags.Instance)) {
				if (f.GetValue (c) != null) continue;
				if (f.FieldType == typeof (string)) f.SetValue (c, "");
				else if (f.FieldType.IsArray) f.SetValue (c, Array.CreateInstance (f.FieldType.GetElementType (), 0));
				else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition () == typeof (List<>)) f.SetValue (c, Activator.CreateInstance (f.FieldType));
			}
			components.Add (c);
			Engine.Wake (this);
			return c;
		}

		/// <summary>Reaches every script of an active object, private methods too.</summary>
		public void SendMessage (string methodName, object value = null) {
			if (!active || dying || destroyed) return;
			// A method that no script has is skipped silently here, while Unity's SendMessage by
			// default logs an error when nothing receives it.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToList ()) b.Send (methodName, value);
		}

		internal void Kill () {
			destroyed = true;
			foreach (Component c in components) c.destroyed = true;
		}

		internal static GameObject Clone (GameObject original, Vector3? position, Quaternion? rotation) {
			GameObject copy = new GameObject (original.name + "(Clone)") { tag = original.tag, active = original.active };
			copy.transform.position = position ?? original.transform.position;
			copy.transform.rotation = rotation ?? original.transform.rotation;
			foreach (Component c in original.components) {
				Component k = (Component)Activator.CreateInstance (c.GetType ());
				k.go = copy;
				if (c is Behaviour b) ((Behaviour)k).enabled = b.enabled;
				// Only public fields are copied in this stub, while Unity's Instantiate also
				// copies private fields marked SerializeField.
				foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
					object value = f.GetValue (c);
					if (value is Array array) value = array.Clone ();
					else if (value is IList && f.FieldType.IsGenericType) value = Activator.CreateInstance (f.FieldType, value);
					f.SetValue (k, value);
				}
				copy.components.Add (k);
			}
			// A prefab's child objects come with it, keeping their names and their places beside it.
			foreach (GameObject child in original.children) {
				Vector2 at = (Vector2)copy.transform.position + ((Vector2)child.transform.position - (Vector2)original.transform.position);
				GameObject c = Clone (child, at, null);
				c.name = child.name;
				copy.children.Add (c);
			}
			Engine.Wake (copy);
			return copy;
		}
	}

	public class Component : Object {
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public T GetComponent<T> () => go.GetComponent<T> ();
		public void SendMessage (string methodName, object value) => go.SendMessage (methodName, value);
	}

	public class Transform : Component {
		Vector3 at;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>Moving an object moves its child objects with it.</summary>
		public Vector3 position {
			get => at;
			set {
				Vector2 by = (Vector2)value - (Vector2)at;
				at = value;
				foreach (GameObject child in go.children) child.transform.position = (Vector2)child.transform.position + by;
			}
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
		/// <summary>
		/// Only this object's own active flag counts here, while Unity also requires every parent
		/// to be active.
		/// </summary>
		public bool isActiveAndEnabled => enabled && go.activeSelf;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		public static void print (object message) => Debug.Log (message);

		/// <summary>Calls the named method of this script, with or without its one argument.</summary>
		internal void Send (string name, object value = null) {
			if (!methods.TryGetValue ((GetType (), name), out MethodInfo m)) {
				for (Type t = GetType (); m == null && t != typeof (MonoBehaviour); t = t.BaseType) {
					m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault (x => x.Name == name && x.GetParameters ().Length <= 1);
				}
				methods [(GetType (), name)] = m;
			}
			if (m == null || destroyed || go.dying) return;
			object[] args = m.GetParameters ().Length == 1 ? new[] { value } : null;
			try {
				m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
			} catch (Exception e) {
				// As in Unity, a script's exception goes to the console and the frame goes on.
				Debug.LogException (e);
			}
		}
	}
}
