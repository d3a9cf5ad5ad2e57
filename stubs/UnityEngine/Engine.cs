// Stand-in for the Unity engine, not Unity itself: the engine's own part. It keeps the scene, sends
// the scripts' messages by reflection, runs frames, coroutines and plain 2D physics, and loads scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine {

	static class Engine {
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Component> components = new List<Component> ();
		internal static List<GameObject> destroys = new List<GameObject> ();
		internal static string activeScene, pendingScene;
		internal static double time;
		internal static GameObject tapped;
		static bool building;
		static GameObject pressedObject;
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)> ();
		static List<Routine> routines = new List<Routine> ();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		class Routine {
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal double resume;
		}

		internal static GameObject Owner (Object o) { return o as GameObject ?? ((Component)o).gameObject; }

		static GameObject Root (GameObject g) {
			while (g.transform.parent != null)
				g = g.transform.parent.gameObject;
			return g;
		}

		// The object and all below it, in creation order.
		internal static List<GameObject> Tree (GameObject root) {
			return objects.Where (g => {
				for (Transform t = g.transform; t != null; t = t.parent)
					if (ReferenceEquals (t.gameObject, root))
						return true;
				return false;
			}).ToList ();
		}

		// Messages --------------------------------------------------------------------------------

		static void Call (Component c, string message, params object[] args) {
			if (!(c is MonoBehaviour) || c.destroyed)
				return;
			(Type, string) key = (c.GetType (), message);
			if (!methods.TryGetValue (key, out MethodInfo method))
				methods[key] = method = c.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (c, BindingFlags.DoNotWrapExceptions, null, method.GetParameters ().Length == 0 ? null : args, null);
		}

		static void Message (GameObject g, string message, params object[] args) {
			foreach (Component c in g.components.ToArray ())
				if (g.live)
					Call (c, message, args);
		}

		static void Broadcast (string message) {
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour b && b.started && b.enabled && b.gameObject.live)
					Call (b, message);
		}

		static void Starts () {
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour b && !b.started && b.enabled && b.gameObject.live) {
					b.started = true;
					Call (b, "Start");
				}
		}

		// A component whose object becomes live: Awake the first time, OnEnable each time.
		static void Enable (Component c) {
			if (!c.awoken) {
				c.awoken = true;
				Call (c, "Awake");
			}
			Call (c, "OnEnable");
			if (c is ParticleSystem particles)
				particles.Play ();
		}

		// Objects ---------------------------------------------------------------------------------

		internal static void Attach (GameObject g, Component c) {
			c.gameObject = g;
			g.components.Add (c);
			components.Add (c);
		}

		internal static Component Add (GameObject g, Component c) {
			foreach (RequireComponent required in c.GetType ().GetCustomAttributes (typeof (RequireComponent), true))
				if (!g.components.Any (required.requiredType.IsInstanceOfType))
					Add (g, (Component)Activator.CreateInstance (required.requiredType));
			Attach (g, c);
			if (!building && g.live)
				Enable (c);
			return c;
		}

		internal static void SetActive (GameObject g, bool value) {
			if (g.activeSelf == value)
				return;
			List<GameObject> tree = Tree (g);
			bool[] was = tree.Select (t => t.live).ToArray ();
			g.activeSelf = value;
			for (int i = 0; i < tree.Count; i++)
				if (!building && !was[i] && tree[i].live)
					foreach (Component c in tree[i].components.ToArray ())
						Enable (c);
		}

		// Copies the object with its components and children; references into the original's own
		// hierarchy are pointed at the copy.
		internal static Object Instantiate (Object original, Vector3 position) {
			GameObject source = Owner (original);
			List<GameObject> tree = Tree (source);
			Dictionary<Object, Object> copies = new Dictionary<Object, Object> ();
			foreach (GameObject g in tree) {
				GameObject copy = new GameObject (g == source ? g.name + "(Clone)" : g.name);
				copy.tag = g.tag;
				copy.activeSelf = g.activeSelf;
				copies[g] = copy;
				copies[g.transform] = copy.transform;
				foreach (Component c in g.components.Skip (1)) {
					Component part = (Component)Activator.CreateInstance (c.GetType ());
					Attach (copy, part);
					copies[c] = part;
				}
			}
			foreach (KeyValuePair<Object, Object> pair in copies.ToArray ())
				if (pair.Key is Component c)
					CopyFields (c, (Component)pair.Value, copies);
			Vector3 shift = position - source.transform.position;
			foreach (GameObject g in tree)
				((GameObject)copies[g]).transform.position = g.transform.position + shift;
			((GameObject)copies[source]).transform.parent = null;
			foreach (GameObject g in tree)
				if (((GameObject)copies[g]).live)
					foreach (Component c in ((GameObject)copies[g]).components.ToArray ())
						Enable (c);
			return copies[original];
		}

		static void CopyFields (Component from, Component to, Dictionary<Object, Object> copies) {
			for (Type t = from.GetType (); t != typeof (Object); t = t.BaseType)
				foreach (FieldInfo field in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					// Every instance field is copied, private and non-serialized ones included.
					// Unity's Instantiate copies only serialized fields and leaves the rest at
					// their defaults.
					object value = field.GetValue (from);
					if (value is Object o && copies.TryGetValue (o, out Object copy))
						value = copy;
					field.SetValue (to, value);
				}
			to.awoken = to.started = false;
		}

		static void Remove (GameObject g) {
			foreach (GameObject t in Tree (g)) {
				t.destroyed = true;
				foreach (Component c in t.components)
					c.destroyed = true;
			}
		}

		static void Sweep () {
			objects.RemoveAll (g => g.destroyed);
			components.RemoveAll (c => c.destroyed);
		}

		// Scenes ----------------------------------------------------------------------------------

		internal static void Load (string name) {
			pendingScene = null;
			if (!SceneManager.scenes.TryGetValue (name, out Action build)) {
				Player.Print ("no scene " + name);
				return;
			}
			foreach (GameObject g in objects.ToArray ())
				if (!Root (g).kept)
					Remove (g);
			Sweep ();
			building = true;
			build ();
			building = false;
			activeScene = name;
			Player.Print ("scene " + name);
			foreach (Component c in components.ToArray ())
				if (!c.awoken && c.gameObject.live)
					Enable (c);
			Starts ();
		}

		// Coroutines ------------------------------------------------------------------------------

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) {
			Routine routine = new Routine { owner = owner, body = body };
			if (Resume (routine))
				routines.Add (routine);
		}

		static bool Resume (Routine routine) {
			if (!routine.body.MoveNext ())
				return false;
			// Every yield must be a WaitForSeconds here. A yield return null or any other
			// instruction throws an InvalidCastException in this stub, where Unity would wait a
			// frame or honour the instruction.
			routine.resume = time + ((WaitForSeconds)routine.body.Current).seconds;
			return true;
		}

		static void Coroutines () {
			foreach (Routine routine in routines.ToArray ())
				if (!routine.owner.gameObject.live || (time >= routine.resume - 1e-6 && !Resume (routine)))
					routines.Remove (routine);
		}

		// Physics and the pointer -----------------------------------------------------------------

		static bool Live (Behaviour b) { return b.enabled && b.gameObject.live; }

		internal static Collider2D ColliderAt (Vector2 point) {
			for (int i = components.Count - 1; i >= 0; i--)
				if (components[i] is BoxCollider2D box && Live (box) && box.Holds (point))
					return box;
			return null;
		}

		static void Physics () {
			float step = Time.deltaTime;
			foreach (Component c in components.ToArray ())
				if (c is Rigidbody2D body) {
					if (!body.gameObject.live) {
						body.velocity = Vector2.zero;
						continue;
					}
					// Every body falls at a fixed 9.81 and is never pushed out of the boxes it
					// overlaps. This stub has no gravityScale, mass, drag or collision response,
					// unlike Unity's Rigidbody2D.
					body.velocity.y -= 9.81f * step;
					body.transform.position.x += body.velocity.x * step;
					body.transform.position.y += body.velocity.y * step;
				}
			List<BoxCollider2D> boxes = components.OfType<BoxCollider2D> ().Where (Live).ToList ();
			HashSet<(BoxCollider2D, BoxCollider2D)> now = new HashSet<(BoxCollider2D, BoxCollider2D)> ();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++) {
					BoxCollider2D a = boxes[i], b = boxes[j];
					if ((a.GetComponent<Rigidbody2D> () == null && b.GetComponent<Rigidbody2D> () == null) || !a.Overlaps (b))
						continue;
					now.Add ((a, b));
					if (touching.Contains ((a, b)))
						continue;
					// Only the Enter messages are sent. Unity also sends OnTriggerStay2D,
					// OnTriggerExit2D, OnCollisionStay2D and OnCollisionExit2D, which this stub
					// never calls.
					if (a.isTrigger || b.isTrigger) {
						Message (a.gameObject, "OnTriggerEnter2D", b);
						Message (b.gameObject, "OnTriggerEnter2D", a);
					} else {
						Message (a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
						Message (b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
					}
				}
			touching = now;
		}

		// The GUI lies above the world; newest first.
		static GameObject UnderPointer () {
			for (int i = components.Count - 1; i >= 0; i--) {
				Component c = components[i];
				if ((c is GUIText text && Live (text) && text.screenRect.Holds (Input.point))
					|| (c is GUITexture texture && Live (texture) && texture.HitTest (Input.point)))
					return c.gameObject;
			}
			Camera cam = Camera.main;
			Collider2D hit = cam == null ? null : ColliderAt (cam.ScreenToWorldPoint (Input.point));
			return hit == null ? null : hit.gameObject;
		}

		// The topmost Button takes the click: the newest live one at the tapped Button's place.
		static void Mouse () {
			if (Input.pressed) {
				Vector3 at = tapped.transform.position;
				if (tapped.GetComponent<Button> () != null && tapped.live)
					components.OfType<Button> ().Last (b => b.gameObject.live && b.transform.position.Equals (at)).onClick.Invoke ();
				else if ((pressedObject = UnderPointer ()) != null)
					Message (pressedObject, "OnMouseDown");
			} else if (pressedObject != null) {
				Message (pressedObject, "OnMouseUp");
				pressedObject = null;
			}
		}

		/// <summary>
		/// Only OnBecameInvisible is sent. Unity also sends OnBecameVisible when a renderer comes
		/// into view, which this stub never does.
		/// </summary>
		static void Visibility () {
			foreach (Component c in components.ToArray ())
				if (c is Renderer r) {
					bool visible = r.isVisible;
					if (r.wasVisible && !visible)
						Message (r.gameObject, "OnBecameInvisible");
					r.wasVisible = visible;
				}
		}

		// One frame ------------------------------------------------------------------------------

		internal static void Frame () {
			time += Time.deltaTime;
			Starts ();
			Broadcast ("FixedUpdate");
			Physics ();
			Mouse ();
			Starts ();
			Broadcast ("Update");
			Coroutines ();
			Visibility ();
			foreach (GameObject g in destroys)
				Remove (g);
			destroys.Clear ();
			Sweep ();
			if (pendingScene != null)
				Load (pendingScene);
		}
	}
}
