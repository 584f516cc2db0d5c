// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour): only what the game's scripts call, run by the frame loop in Player.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }
		internal bool destroyed;

		// Takes effect at the end of the frame: a GameObject goes with its children, a component alone.
		public static void Destroy (Object obj) {
			if (obj is GameObject go) {
				go.dying = true;
			}
			Player.destroy.Add (obj);
		}

		public static void DontDestroyOnLoad (Object target) {
			// This stub keeps the topmost ancestor of a child, unlike Unity, which keeps only root
			// objects and warns for a child.
			Transform t = target is GameObject go ? go.transform : ((Component) target).transform;
			while (t.parent != null) {
				t = t.parent;
			}
			t.gameObject.kept = true;
		}

		// Clones the whole hierarchy; serialized fields are copied, and references to parts of the
		// original hierarchy point at the clone's own parts.
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject source = original as GameObject ?? ((Component) (Object) original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			Player.building++;
			GameObject copy = Copy (source, map);
			foreach (KeyValuePair<Object, Object> pair in map) {
				if (pair.Key is Component && !(pair.Key is Transform)) {
					CopyFields (pair.Key, pair.Value, map);
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Player.building--;
			Player.Awake ();
			return (T) map [original];
		}

		static GameObject Copy (GameObject source, Dictionary<Object, Object> map) {
			GameObject copy = new GameObject (source.name, source.transform is RectTransform ? new [] { typeof (RectTransform) } : new Type [0]);
			copy.tag = source.tag;
			copy.SetActive (source.activeSelf);
			Transform from = source.transform, to = copy.transform;
			to.localPosition = from.localPosition;
			to.localRotation = from.localRotation;
			to.localScale = from.localScale;
			map [source] = copy;
			map [from] = to;
			foreach (Component c in source.components) {
				if (!(c is Transform)) {
					map [c] = copy.AddComponent (c.GetType ());
				}
			}
			for (int i = 0; i < from.childCount; i++) {
				Copy (from.GetChild (i).gameObject, map).transform.SetParent (to, false);
			}
			return copy;
		}

		static void CopyFields (object from, object to, Dictionary<Object, Object> map) {
			for (Type t = from.GetType (); t != typeof (Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsPublic || f.IsDefined (typeof (SerializeField))) {
						object value = f.GetValue (from);
						// Arrays get one level of copying, but any other value, a List included,
						// is shared with the original, unlike Unity, which gives the clone its own
						// copy of serialized lists.
						if (value is Array array) {
							Array copy = (Array) array.Clone ();
							for (int i = 0; i < copy.Length; i++) {
								copy.SetValue (Remap (copy.GetValue (i), map), i);
							}
							value = copy;
						}
						f.SetValue (to, Remap (value, map));
					}
				}
			}
		}

		static object Remap (object value, Dictionary<Object, Object> map) {
			return value is Object o && map.TryGetValue (o, out Object copy) ? copy : value;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool inScene = true, kept, dying;
		bool active = true;

		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return inScene && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		// As in Unity, naming typeof(RectTransform) among the components makes it a UI object.
		public GameObject (string name, params Type[] components) {
			this.name = name;
			transform = Array.IndexOf (components, typeof (RectTransform)) >= 0 ? new RectTransform () : new Transform ();
			transform.go = this;
			this.components.Add (transform);
			Player.scene.Add (this);
			foreach (Type t in components) {
				if (t != typeof (RectTransform)) {
					AddComponent (t);
				}
			}
		}

		public void SetActive (bool value) {
			// This stub only sets the flag, unlike Unity, which also calls OnEnable or OnDisable
			// on the object's scripts.
			active = value;
		}

		public Component AddComponent (Type type) {
			Component c = (Component) Activator.CreateInstance (type);
			c.go = this;
			components.Add (c);
			if (c is MonoBehaviour mb) {
				Player.awake.Add (mb);
				Player.Awake ();
			}
			return c;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			// An undefined tag gives an empty array in this stub, unlike Unity, which throws.
			return Player.scene.Where (g => g.tag == tag && g.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object {
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public T GetComponent<T> () {
			return go.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		// Runs the routine at once up to its first yield, then each frame after Update.
		public void StartCoroutine (IEnumerator routine) {
			Player.Step (new Player.Routine { owner = this, body = routine });
		}

		public void StopCoroutine (IEnumerator routine) {
			Player.routines.RemoveAll (r => r.body == routine);
		}

		public void StopAllCoroutines () {
			Player.routines.RemoveAll (r => r.owner == this);
		}

		// Stops the routines of this behaviour made by the iterator method of that exact name.
		public void StopCoroutine (string methodName) {
			Player.routines.RemoveAll (r => r.owner == this && r.body.GetType ().Name.StartsWith ("<" + methodName + ">"));
		}
	}
}
