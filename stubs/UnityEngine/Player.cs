// Stand-in for the Unity player, not Unity itself: loads a scene, then reads commands, one a line,
// and prints what happens. Tests drive the same methods that the commands call.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine {

	public static class Player {
		public static TextWriter output = Console.Out;
		public static bool quit;

		internal static void Print (string line) { output.WriteLine (line); }

		// Commands: tap NAME, key NAME, wait S, show [NAME]. End of input, or a quit, ends the run.
		public static void Run (string firstScene, TextReader input, TextWriter output) {
			Player.output = output;
			Load (firstScene);
			string line;
			while (!quit && (line = input.ReadLine ()) != null) {
				string[] words = line.Trim ().Split (' ', 2);
				string argument = words.Length > 1 ? words[1].Trim () : null;
				switch (words[0]) {
				case "tap": Tap (argument); break;
				case "key": Key (argument); break;
				case "wait": Wait (float.Parse (argument, CultureInfo.InvariantCulture)); break;
				case "show": Show (argument); break;
				}
			}
		}

		public static void Load (string scene) { Engine.Load (scene); }

		// A scene's part that is built only to be copied: it is not in the scene.
		public static T Prefab<T> (T part) where T : Component {
			foreach (GameObject g in Engine.Tree (part.gameObject))
				g.inScene = false;
			return part;
		}

		static void Frame () {
			if (!quit)
				Engine.Frame ();
		}

		// Presses the pointer at the object's screen point for one frame, and releases it on the next.
		public static void Tap (string name) {
			GameObject target = Engine.objects.FirstOrDefault (g => g.name == name && g.live);
			if (target == null) {
				Print ("no " + name);
				return;
			}
			Vector3 point = target.transform.position;
			if (target.GetComponent<GUIText> () == null && target.GetComponent<GUITexture> () == null)
				point = Camera.main.WorldToViewportPoint (point);
			Input.point = new Vector3 (point.x * Screen.width, point.y * Screen.height, 0);
			Input.pressed = true;
			Engine.tapped = target;
			Frame ();
			Input.pressed = false;
			Frame ();
		}

		public static void Key (string name) {
			if (!Enum.TryParse (name, out Input.held)) {
				Print ("no " + name);
				return;
			}
			Frame ();
			Input.held = KeyCode.None;
		}

		public static void Wait (float seconds) {
			for (int i = (int)Math.Round (seconds / 0.02); i > 0; i--)
				Frame ();
		}

		public static void Show (string name) {
			foreach (GameObject g in Engine.objects.ToArray ())
				if (g.live && (name == null || g.name == name))
					Print (Describe (g));
		}

		static string Number (float f) { return f.ToString ("F2", CultureInfo.InvariantCulture); }

		static string Describe (GameObject g) {
			StringBuilder line = new StringBuilder (g.name);
			GUIText guiText = g.GetComponent<GUIText> ();
			Text text = g.GetComponent<Text> ();
			GUITexture texture = g.GetComponent<GUITexture> ();
			SpriteRenderer sprite = g.GetComponent<SpriteRenderer> ();
			Collider2D collider = g.GetComponent<Collider2D> ();
			Image image = g.GetComponent<Image> ();
			Animator animator = g.GetComponent<Animator> ();
			if (guiText != null)
				line.Append (guiText.enabled ? " text=\"" : " text(off)=\"").Append (guiText.text).Append ('"');
			if (text != null)
				line.Append (" text=\"").Append (text.text).Append ('"');
			if (texture != null)
				line.Append (" texture=").Append (texture.enabled ? "on" : "off");
			if (sprite != null)
				line.Append (" renderer=").Append (sprite.enabled ? "on" : "off").Append (" sprite=").Append (sprite.sprite ? sprite.sprite.name : "none");
			if (sprite != null || guiText != null) {
				Color c = sprite != null ? sprite.color : guiText.color;
				line.Append (" color=").Append (string.Join (",", new[] { c.r, c.g, c.b, c.a }.Select (Number)));
			}
			if (collider != null)
				line.Append (" collider=").Append (collider.enabled ? "on" : "off");
			if (image != null)
				line.Append (" fill=").Append (Number (image.fillAmount));
			if (animator != null)
				foreach (var value in animator.values)
					line.Append (' ').Append (value.Key).Append ('=').Append (value.Value);
			Vector3 at = g.transform.position;
			return line.Append (" at=").Append (Number (at.x)).Append (',').Append (Number (at.y)).ToString ();
		}
	}
}
