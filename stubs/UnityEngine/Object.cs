// Stand-in for the Unity engine, not Unity itself: objects, components and the scripts' base class,
// with only the members that src/ and the scene code call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Dead (Object o) { return ReferenceEquals (o, null) || o.destroyed; }
		public static implicit operator bool (Object o) { return !Dead (o); }
		public static bool operator == (Object a, Object b) { return Dead (a) ? Dead (b) : ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object other) { return ReferenceEquals (this, other); }
		public override int GetHashCode () { return base.GetHashCode (); }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// The rotation argument is dropped here, unlike Unity, which gives the copy that
			// rotation.
			return Engine.Instantiate (original, position);
		}

		public static void Destroy (Object obj) {
			Engine.destroys.Add (Engine.Owner (obj));
		}

		public static void DontDestroyOnLoad (Object target) {
			Engine.Owner (target).kept = true;
		}

		public static Object[] FindObjectsOfType (Type type) {
			Component[] found = Engine.components.Where (c => type.IsInstanceOfType (c) && c.gameObject.live).ToArray ();
			Array result = Array.CreateInstance (type, found.Length);
			Array.Copy (found, result, found.Length);
			return (Object[])result;
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		internal bool inScene = true, kept;
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; }
		public Transform transform { get; private set; }

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			Engine.objects.Add (this);
			transform = new Transform ();
			Engine.Attach (this, transform);
		}

		// Live: in the scene, not destroyed, and active together with all its parents.
		internal bool live {
			get { return inScene && !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.live); }
		}

		public T GetComponent<T> () {
			foreach (Component c in components)
				if (c is T found)
					return found;
			return default (T);
		}

		public T AddComponent<T> () where T : Component, new () {
			return (T)Engine.Add (this, new T ());
		}

		public bool CompareTag (string other) { return tag == other; }

		public void SetActive (bool value) { Engine.SetActive (this, value); }

		public static GameObject FindGameObjectWithTag (string other) {
			// A tag that is not defined gives null in this stub, unlike Unity, which throws; as in
			// Unity, only an active object in the scene is found.
			return Engine.objects.FirstOrDefault (g => g.tag == other && g.live);
		}
	}

	public class Component : Object {
		internal bool awoken, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public bool CompareTag (string other) { return gameObject.CompareTag (other); }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine (string methodName) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Engine.StartCoroutine (this, (IEnumerator)method.Invoke (this, null));
		}
	}

	// Positions are absolute; the parent only groups.
	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Transform parent;
		public void Translate (Vector3 translation) { position = position + translation; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute {
		public Type requiredType;
		public RequireComponent (Type requiredType) { this.requiredType = requiredType; }
	}

	public sealed class ExecuteInEditMode : Attribute { }

	public sealed class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
