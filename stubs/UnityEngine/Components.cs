// Stand-in for the Unity components and assets the game's scripts use: Camera, renderers,
// CanvasGroup, 2D trigger colliders, UnityEngine.UI (Text, Image, Button), UnityEngine.Audio's
// AudioMixer, SerializeField and PlayerPrefs (kept in a plain file in the working folder).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class SerializeField : Attribute {
	}

	public class Sprite : Object {
	}

	public class Camera : Behaviour {
		// The active object tagged "MainCamera".
		public static Camera main {
			// This stub ignores the Camera's enabled flag, unlike Unity, whose Camera.main only
			// returns an enabled camera.
			get { return GameObject.FindGameObjectsWithTag ("MainCamera").Select (g => g.GetComponent<Camera> ()).FirstOrDefault (); }
		}
	}

	public class SpriteRenderer : Component {
		public Color color = new Color (1, 1, 1);
	}

	public class ParticleSystem : Component {
		public Color startColor = new Color (1, 1, 1);
	}

	public class CanvasGroup : Behaviour {
		public float alpha = 1;
		public bool interactable = true;
		public bool blocksRaycasts = true;
	}

	public class Collider2D : Behaviour {
		public bool isTrigger;
	}

	public class CircleCollider2D : Collider2D {
		public Vector2 offset;
		public float radius = 0.5f;

		internal bool Overlaps (CircleCollider2D other) {
			Vector3 d = transform.TransformPoint (offset) - other.transform.TransformPoint (other.offset);
			float reach = Radius () + other.Radius ();
			return d.x * d.x + d.y * d.y < reach * reach;
		}

		float Radius () {
			Vector3 s = transform.lossyScale;
			return radius * Math.Max (Math.Abs (s.x), Math.Abs (s.y));
		}
	}

	public static class PlayerPrefs {
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, object> ();
					foreach (string line in File.Exists (FileName) ? File.ReadAllLines (FileName) : new string [0]) {
						string[] part = line.Split ('\t', 3);
						values [part [1]] = part [0] == "i" ? int.Parse (part [2]) : part [0] == "f" ? float.Parse (part [2], CultureInfo.InvariantCulture) : part [2];
					}
				}
				return values;
			}
		}

		public static int GetInt (string key) {
			return Values.TryGetValue (key, out object v) && v is int i ? i : 0;
		}

		public static float GetFloat (string key) {
			return Values.TryGetValue (key, out object v) && v is float f ? f : 0;
		}

		public static string GetString (string key) {
			return Values.TryGetValue (key, out object v) && v is string s ? s : "";
		}

		public static void SetInt (string key, int value) {
			Values [key] = value;
		}

		public static void SetFloat (string key, float value) {
			Values [key] = value;
		}

		public static void SetString (string key, string value) {
			Values [key] = value;
		}

		public static void DeleteAll () {
			Values.Clear ();
		}

		public static void Save () {
			File.WriteAllLines (FileName, Values.Select (p => (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + p.Key + "\t" + Convert.ToString (p.Value, CultureInfo.InvariantCulture)));
		}

		// The next use reads the file again, as a new run of the player would.
		internal static void Forget () {
			values = null;
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
		public Color color = new Color (1, 1, 1);
	}

	public class Image : Behaviour {
		public Sprite sprite;
		public Color color = new Color (1, 1, 1);
	}

	public class Button : Behaviour {
		public bool interactable = true;
	}
}

namespace UnityEngine.Audio {

	public class AudioMixer : Object {
		readonly Dictionary<string, float> values = new Dictionary<string, float> ();

		/// <summary>
		/// This stub accepts any name and always returns true, unlike Unity, which returns false
		/// for a parameter the mixer does not expose.
		/// </summary>
		public bool SetFloat (string name, float value) {
			values [name] = value;
			return true;
		}

		public bool GetFloat (string name, out float value) {
			return values.TryGetValue (name, out value);
		}
	}
}
