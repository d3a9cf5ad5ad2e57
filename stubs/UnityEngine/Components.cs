// Stand-in for the Unity engine, not Unity itself: camera, GUI, sprites, plain 2D physics, particles,
// sound and animation. There is no renderer: these keep the state that the scripts set and read.
using System.Collections.Generic;

namespace UnityEngine {

	// Orthographic, half-height 5, looking at its own x and y.
	public class Camera : Behaviour {
		internal const float halfHeight = 5;
		internal static float halfWidth { get { return halfHeight * Screen.width / Screen.height; } }

		public static Camera main {
			get {
				GameObject holder = GameObject.FindGameObjectWithTag ("MainCamera");
				return holder == null ? null : holder.GetComponent<Camera> ();
			}
		}

		public Vector3 ViewportToWorldPoint (Vector3 v) {
			Vector3 p = transform.position;
			return new Vector3 (p.x + (v.x - 0.5f) * 2 * halfWidth, p.y + (v.y - 0.5f) * 2 * halfHeight, p.z + v.z);
		}

		public Vector3 ScreenToWorldPoint (Vector3 s) {
			return ViewportToWorldPoint (new Vector3 (s.x / Screen.width, s.y / Screen.height, s.z));
		}

		public Vector3 WorldToViewportPoint (Vector3 w) {
			Vector3 p = transform.position;
			return new Vector3 ((w.x - p.x) / (2 * halfWidth) + 0.5f, (w.y - p.y) / (2 * halfHeight) + 0.5f, w.z - p.z);
		}

		internal bool Sees (Vector3 w) {
			Vector3 v = WorldToViewportPoint (w);
			return v.x >= 0 && v.x <= 1 && v.y >= 0 && v.y <= 1;
		}
	}

	// Its screen rect lies around its viewport position, sized by fontSize and the length of its text.
	public class GUIText : Behaviour {
		public string text = "";
		public Color color = Color.white;
		public int fontSize;

		internal Rect screenRect {
			get {
				float width = 0.6f * fontSize * text.Length;
				return new Rect (transform.position.x * Screen.width - width / 2, transform.position.y * Screen.height - fontSize / 2f, width, fontSize);
			}
		}
	}

	// Its screen rect lies at its viewport position, offset and sized by pixelInset.
	public class GUITexture : Behaviour {
		public Rect pixelInset;

		internal Rect screenRect {
			get { return new Rect (transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height); }
		}

		public bool HitTest (Vector3 screenPosition) { return screenRect.Holds (screenPosition); }
	}

	public class Renderer : Component {
		public bool enabled = true;
		internal bool wasVisible;

		public bool isVisible {
			get { return enabled && gameObject.live && Camera.main != null && Camera.main.Sees (transform.position); }
		}
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = Color.white;
		public int sortingOrder;
	}

	public class Sprite : Object { }

	public class Collider2D : Behaviour {
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1, 1);

		internal bool Holds (Vector2 p) {
			Vector3 c = transform.position;
			return System.Math.Abs (p.x - c.x) <= size.x / 2 && System.Math.Abs (p.y - c.y) <= size.y / 2;
		}

		internal bool Overlaps (BoxCollider2D other) {
			Vector3 a = transform.position, b = other.transform.position;
			return System.Math.Abs (a.x - b.x) < (size.x + other.size.x) / 2 && System.Math.Abs (a.y - b.y) < (size.y + other.size.y) / 2;
		}
	}

	// Mass 1: a force changes the velocity by force x 0.02.
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float angularVelocity;
		public void AddForce (Vector2 force) { velocity = velocity + force * 0.02f; }
	}

	public class Collision2D {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public struct RaycastHit2D {
		public Collider2D collider;
		public Vector2 point;
	}

	public static class Physics2D {
		// Only a ray with no direction is cast here: it finds the collider under the point.
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction) {
			return new RaycastHit2D { collider = Engine.ColliderAt (origin), point = origin };
		}
	}

	// Plays for one second after Play, and each time its object becomes live.
	public class ParticleSystem : Component {
		double until = -1;
		public void Play () { until = Engine.time + 1; }
		public bool isPlaying { get { return Engine.time < until; } }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public void Play () { Player.Print ("sound " + (clip ? clip.name : name)); }
	}

	public class Animator : Behaviour {
		internal Dictionary<string, int> values = new Dictionary<string, int> ();
		public void SetInteger (string name, int value) { values[name] = value; }
	}
}
