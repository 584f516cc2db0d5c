// Stand-in for Unity's Transform and RectTransform: a hierarchy with local position, rotation
// (about z only, as the game turns nothing else) and scale.
using System.Collections.Generic;

namespace UnityEngine {

	public class Transform : Component {
		readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Transform parent { get; private set; }
		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index) {
			return children [index];
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.TransformPoint (localPosition); }
			set { localPosition = parent == null ? value : parent.InverseTransformPoint (value); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}

		public Vector3 lossyScale {
			get {
				Vector3 s = parent == null ? new Vector3 (1, 1, 1) : parent.lossyScale;
				return new Vector3 (s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
			}
		}

		public Vector3 TransformPoint (Vector3 p) {
			p = localPosition + localRotation * new Vector3 (p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
			return parent == null ? p : parent.TransformPoint (p);
		}

		public Vector3 InverseTransformPoint (Vector3 p) {
			if (parent != null) {
				p = parent.InverseTransformPoint (p);
			}
			p = Quaternion.Inverse (localRotation) * (p - localPosition);
			return new Vector3 (p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
		}

		public void Rotate (Vector3 eulers) {
			localRotation = localRotation * Quaternion.Euler (eulers.x, eulers.y, eulers.z);
		}

		public void SetParent (Transform parent) {
			SetParent (parent, true);
		}

		public void SetParent (Transform parent, bool worldPositionStays) {
			Vector3 p = position;
			Quaternion r = rotation;
			if (this.parent != null) {
				this.parent.children.Remove (this);
			}
			this.parent = parent;
			if (parent != null) {
				parent.children.Add (this);
			}
			if (worldPositionStays) {
				position = p;
				rotation = r;
			}
		}
	}

	public class RectTransform : Transform {
		public Vector2 anchoredPosition {
			get { return localPosition; }
			set { localPosition = new Vector3 (value.x, value.y, localPosition.z); }
		}
	}
}
