// Stand-in for Unity's Android Java bridge, standing in for the device: an object records the
// calls made on it, and the current activity's startActivity prints the intent it is given, as
// the share sheet would show it.
using System.Collections.Generic;

namespace UnityEngine {

	public class AndroidJavaObject {
		readonly string className;
		readonly List<string> calls = new List<string> ();

		public AndroidJavaObject (string className, params object[] args) {
			this.className = className;
		}

		public T Call<T> (string methodName, params object[] args) {
			calls.Add (methodName + " " + string.Join (" = ", args));
			return this is T self ? self : default (T);
		}

		public void Call (string methodName, params object[] args) {
			if (methodName == "startActivity" && args [0] is AndroidJavaObject intent) {
				Debug.Log ("Share sheet: " + string.Join ("; ", intent.calls));
			}
			Call<object> (methodName, args);
		}

		// A string field answers "ClassName.FIELD"; an object field is the current activity.
		public T GetStatic<T> (string fieldName) {
			return (T) (typeof (T) == typeof (string) ? className + "." + fieldName : (object) new AndroidJavaObject ("android.app.Activity"));
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base (className) {
		}
	}
}
