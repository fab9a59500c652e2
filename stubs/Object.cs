// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform and
// MonoBehaviour with its coroutines. Only what the game's scripts call; the frame loop that
// drives them is EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// No == overload here, so a destroyed object does not compare equal to null, unlike Unity;
	/// only the bool conversion sees destruction.
	/// </summary>
	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>
		/// False for null and for destroyed objects.
		/// </summary>
		public static implicit operator bool (Object o) {
			return o != null && !o.destroyed;
		}

		/// <summary>
		/// Takes effect at once, unlike Unity, which destroys at the end of the frame; a removed
		/// component gets no OnDestroy here.
		/// </summary>
		public static void Destroy (Object o) {
			GameObject g = o as GameObject;
			Component c = o as Component;
			if (g != null) {
				foreach (Transform child in g.transform.children.ToArray ())
					Destroy (child.gameObject);
				foreach (Component each in g.components)
					each.destroyed = true;
				foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour> ())
					b.Call ("OnDestroy");
				GameObject.all.Remove (g);
			}
			else if (c != null) {
				c.gameObject.components.Remove (c);
			}
			if (o != null)
				o.destroyed = true;
		}

		public static void DontDestroyOnLoad (Object o) {
			GameObject g = o as GameObject;
			if (g != null)
				g.transform.root.gameObject.kept = true;
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		internal bool kept;

		public string tag = "Untagged";
		public int layer;
		public bool activeSelf = true;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		/// <summary>
		/// Active when it and all its parents are.
		/// </summary>
		public bool activeInHierarchy {
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only sets the flag, unlike Unity, which also calls OnEnable or OnDisable.
		/// </summary>
		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (string className) {
			return AddComponent (typeof(Component).Assembly.GetType ("UnityEngine." + className));
		}

		Component AddComponent (Type type) {
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			c.name = name;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () where T : Component {
			return components.OfType<T> ().ToArray ();
		}

		public GameObject gameObject { get { return this; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }

		public static GameObject Find (string name) {
			return all.FirstOrDefault (g => g.activeInHierarchy && g.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return all.FirstOrDefault (g => g.activeInHierarchy && g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return all.Where (g => g.activeInHierarchy && g.tag == tag).ToArray ();
		}

		/// <summary>
		/// Calls the named method, private ones included, on every behaviour of this object.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour> ())
				b.Call (methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		public T[] GetComponents<T> () where T : Component {
			return gameObject.GetComponents<T> ();
		}

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;

		public static void print (object message) {
			Debug.Log (message);
		}

		/// <summary>
		/// Runs the routine to its first yield at once; the frame loop resumes it later.
		/// </summary>
		public Coroutine StartCoroutine (IEnumerator routine) {
			Coroutine c = new Coroutine (this, routine);
			EngineHost.coroutines.Add (c);
			c.Step ();
			return c;
		}

		/// <summary>
		/// Stops that same enumerator only.
		/// </summary>
		public void StopCoroutine (IEnumerator routine) {
			EngineHost.coroutines.RemoveAll (c => c.routine == routine);
		}

		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		/// <summary>
		/// Calls a method of this behaviour by name if it has one; an exception is logged, as the
		/// engine does, and the game goes on.
		/// </summary>
		internal void Call (string methodName, object value = null) {
			string key = GetType ().FullName + "." + methodName;
			MethodInfo m;
			if (!methods.TryGetValue (key, out m)) {
				m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = m;
			}
			if (m == null)
				return;
			try {
				m.Invoke (this, m.GetParameters ().Length == 0 ? null : new object[] { value });
			}
			catch (TargetInvocationException e) {
				Debug.Log (e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " in " + GetType ().Name + "." + methodName);
			}
		}
	}

	public class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;

		internal Coroutine (MonoBehaviour owner, IEnumerator routine) {
			this.owner = owner;
			this.routine = routine;
		}

		internal void Step () {
			if (!routine.MoveNext ()) {
				EngineHost.coroutines.Remove (this);
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeAt = EngineHost.now + (wait != null ? wait.seconds : EngineHost.frameTime / 2);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;
		internal List<Transform> children = new List<Transform> ();
		Transform mParent;

		public Transform parent {
			get { return mParent; }
			set {
				if (mParent != null)
					mParent.children.Remove (this);
				mParent = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		/// <summary>
		/// The parent's position plus localPosition; the parents' rotation and scale are left out.
		/// </summary>
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		/// <summary>
		/// The local rotation here, unlike Unity, where eulerAngles is the world rotation.
		/// </summary>
		public Vector3 eulerAngles {
			get { return localEulerAngles; }
			set { localEulerAngles = value; }
		}

		public Transform root { get { return parent == null ? this : parent.root; } }

		public Transform GetChild (int index) {
			return children[index];
		}

		public Vector3 up { get { return TransformDirection (Vector3.up); } }

		/// <summary>
		/// Turns a direction by this object's rotation: z, then x, then y, in degrees.
		/// </summary>
		public Vector3 TransformDirection (Vector3 d) {
			double rx = localEulerAngles.x * Math.PI / 180, ry = localEulerAngles.y * Math.PI / 180, rz = localEulerAngles.z * Math.PI / 180;
			double x = d.x * Math.Cos (rz) - d.y * Math.Sin (rz), y = d.x * Math.Sin (rz) + d.y * Math.Cos (rz), z = d.z;
			double y2 = y * Math.Cos (rx) - z * Math.Sin (rx), z2 = y * Math.Sin (rx) + z * Math.Cos (rx);
			return new Vector3 ((float)(x * Math.Cos (ry) + z2 * Math.Sin (ry)), (float)y2, (float)(-x * Math.Sin (ry) + z2 * Math.Cos (ry)));
		}

		public void Translate (Vector3 translation) {
			position += TransformDirection (translation);
		}

		public void Rotate (Vector3 eulers) {
			Vector3 e = localEulerAngles + eulers;
			localEulerAngles = new Vector3 (Wrap (e.x), Wrap (e.y), Wrap (e.z));
		}

		/// <summary>
		/// Turns this object so that its forward axis points at the target.
		/// </summary>
		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			float yaw = (float)(Math.Atan2 (d.x, d.z) * 180 / Math.PI);
			float pitch = (float)(-Math.Atan2 (d.y, Math.Sqrt (d.x * d.x + d.z * d.z)) * 180 / Math.PI);
			localEulerAngles = new Vector3 (Wrap (pitch), Wrap (yaw), 0);
		}

		static float Wrap (float angle) {
			return ((angle % 360) + 360) % 360;
		}
	}
}
