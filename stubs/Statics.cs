// Stand-in for the Unity engine's static services: time, input, screen, application, prefs, log,
// ray casts and the immediate-mode GUI. The host side (EngineHost) sets what they report.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace UnityEngine {

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float fixedDeltaTime { get { return 0.02f; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
		public int fingerId;
	}

	public enum KeyCode { Space, Escape }

	public static class Input {
		public static Vector3 mousePosition { get; internal set; }
		internal static bool mouseDown, mouseHeld, mouseUp;
		internal static List<Touch> touches = new List<Touch> ();
		internal static HashSet<string> keysDown = new HashSet<string> (), keysUp = new HashSet<string> ();

		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButton (int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && mouseUp; }

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch (int index) { return touches[index]; }

		public static bool GetKeyDown (KeyCode key) { return GetKeyDown (key.ToString ().ToLower ()); }
		public static bool GetKeyDown (string name) { return keysDown.Contains (name); }
		public static bool GetKeyUp (string name) { return keysUp.Contains (name); }
	}

	public enum ScreenOrientation { Portrait, LandscapeLeft }

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
		public static ScreenOrientation orientation { get; set; }
		public static int sleepTimeout { get; set; }
	}

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application {
		public static RuntimePlatform platform { get; internal set; }
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// The level loads at the end of this frame.
		/// </summary>
		public static void LoadLevel (string name) { EngineHost.pendingLevel = name; }
		public static void LoadLevel (int index) { EngineHost.pendingLevel = EngineHost.levelOrder[index]; }

		/// <summary>
		/// No browser here: the address is written out.
		/// </summary>
		public static void OpenURL (string url) { EngineHost.output ("open " + url); }

		public static NetworkReachability internetReachability {
			get { return NetworkInterface.GetIsNetworkAvailable () ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs {
		internal static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Debug {
		public static void Log (object message) { EngineHost.output (message + ""); }
		public static void DrawRay (Vector3 start, Vector3 dir) { }
	}

	public static class Physics {
		public static bool Raycast (Ray ray, out RaycastHit hit, float distance) {
			return Raycast (ray.origin, ray.direction, out hit, distance, -1);
		}

		/// <summary>
		/// The nearest enabled box collider on an active object in the layer mask that the ray
		/// meets within the distance; the box is position plus center, size times localScale.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float distance, int layerMask) {
			hit = new RaycastHit ();
			Vector3 d = direction.normalized;
			float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
			foreach (GameObject g in GameObject.all.Where (g => g.activeInHierarchy && (layerMask & 1 << g.layer) != 0).ToArray ())
				foreach (BoxCollider box in g.GetComponents<BoxCollider> ()) {
					if (!box.enabled)
						continue;
					Vector3 c = g.transform.position + box.center, h = Vector3.Scale (box.size, g.transform.localScale) / 2;
					float[] min = { c.x - h.x, c.y - h.y, c.z - h.z }, max = { c.x + h.x, c.y + h.y, c.z + h.z };
					float near = 0, far = distance;
					for (int i = 0; i < 3 && near <= far; i++) {
						if (Math.Abs (dir[i]) < 1e-6f) {
							if (o[i] < min[i] || o[i] > max[i])
								near = far + 1;
							continue;
						}
						float t1 = (min[i] - o[i]) / dir[i], t2 = (max[i] - o[i]) / dir[i];
						near = Math.Max (near, Math.Min (t1, t2));
						far = Math.Min (far, Math.Max (t1, t2));
					}
					if (near <= far && (hit.collider == null || near < hit.distance))
						hit = new RaycastHit { collider = box, distance = near };
				}
			return hit.collider != null;
		}
	}

	public static class Physics2D {
		/// <summary>
		/// A point test: the box collider that holds the point; the direction is not used.
		/// </summary>
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction) {
			foreach (GameObject g in GameObject.all.Where (g => g.activeInHierarchy).ToArray ())
				foreach (BoxCollider2D box in g.GetComponents<BoxCollider2D> ()) {
					Vector3 p = g.transform.position, s = g.transform.localScale;
					if (box.enabled && Math.Abs (origin.x - p.x) <= box.size.x * s.x / 2 && Math.Abs (origin.y - p.y) <= box.size.y * s.y / 2)
						return new RaycastHit2D { collider = box };
				}
			return new RaycastHit2D ();
		}
	}

	/// <summary>
	/// Immediate-mode GUI: a button is pressed in the frame the mouse goes down inside it (y from
	/// the top); every text drawn is kept for the host to show.
	/// </summary>
	public static class GUI {
		public delegate void WindowFunction (int id);

		public static GUISkin skin;
		static Vector2 offset;

		public static bool Button (Rect position, string text) {
			EngineHost.labels.Add (text);
			Rect r = new Rect (position.x + offset.x, position.y + offset.y, position.width, position.height);
			return Input.GetMouseButtonDown (0) && r.Contains (new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		public static void Label (Rect position, string text) {
			EngineHost.labels.Add (text);
		}

		public static Rect Window (int id, Rect clientRect, WindowFunction func, string text) {
			EngineHost.labels.Add (text);
			offset = new Vector2 (clientRect.x, clientRect.y);
			func (id);
			offset = Vector2.zero;
			return clientRect;
		}
	}
}
