// The host side of the engine stand-in, not an engine API: it runs the frames, loads levels
// through the builder a host hands it, and takes the input a host sets before a frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class EngineHost {
		public const float frameTime = 0.02f;
		internal static double now;
		static double levelStart;
		internal static List<Coroutine> coroutines = new List<Coroutine> ();
		internal static string pendingLevel;
		internal static string[] levelOrder;
		static Action<string> builder;

		/// <summary>
		/// Where level loads, opened addresses and log lines are written.
		/// </summary>
		public static Action<string> output = Console.WriteLine;
		public static List<string> labels = new List<string> ();
		public static string level { get; private set; }

		/// <summary>
		/// Clears every object, coroutine, pref and input, then loads the first level.
		/// </summary>
		public static void Start (string[] order, Action<string> levelBuilder, string first) {
			foreach (GameObject g in GameObject.all.ToArray ())
				Object.Destroy (g);
			coroutines.Clear ();
			PlayerPrefs.ints.Clear ();
			Input.touches.Clear ();
			Input.keysDown.Clear ();
			Input.keysUp.Clear ();
			Input.mouseHeld = false;
			pendingLevel = null;
			Application.platform = RuntimePlatform.LinuxPlayer;
			levelOrder = order;
			builder = levelBuilder;
			LoadLevel (first);
		}

		/// <summary>
		/// Destroys every object not kept with DontDestroyOnLoad and builds the level.
		/// </summary>
		static void LoadLevel (string name) {
			foreach (GameObject g in GameObject.all.Where (g => !g.transform.root.gameObject.kept).ToArray ())
				Object.Destroy (g);
			level = name;
			Application.loadedLevel = Array.IndexOf (levelOrder, name);
			levelStart = now;
			Time.timeSinceLevelLoad = 0;
			output ("level " + name);
			builder (name);
		}

		public static IEnumerable<GameObject> objects {
			get { return GameObject.all.Where (g => g.activeInHierarchy).ToArray (); }
		}

		static IEnumerable<MonoBehaviour> behaviours {
			get { return objects.SelectMany (g => g.GetComponents<MonoBehaviour> ()).ToArray (); }
		}

		static bool live (MonoBehaviour b) {
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// One frame: wakes new behaviours (every Awake, then every Start), then Update, the
		/// coroutines that are due, OnGUI, and last a pending level load.
		/// </summary>
		public static void Frame () {
			now = Math.Round (now + frameTime, 6);
			Time.deltaTime = frameTime;
			Time.timeSinceLevelLoad = (float)(now - levelStart);
			foreach (MonoBehaviour b in behaviours.Where (b => !b.awoken)) {
				b.awoken = true;
				b.Call ("Awake");
			}
			foreach (MonoBehaviour b in behaviours.Where (b => !b.started && live (b))) {
				b.started = true;
				b.Call ("Start");
			}
			foreach (MonoBehaviour b in behaviours.Where (b => b.started))
				if (live (b))
					b.Call ("Update");
			foreach (Coroutine c in coroutines.ToArray ())
				if (!c.owner.gameObject.activeInHierarchy || c.owner.destroyed)
					coroutines.Remove (c);
				else if (now >= c.resumeAt - 1e-6 && coroutines.Contains (c))
					c.Step ();
			labels.Clear ();
			foreach (MonoBehaviour b in behaviours.Where (b => b.started))
				if (live (b))
					b.Call ("OnGUI");
			Input.mouseDown = Input.mouseUp = false;
			Input.keysDown.Clear ();
			Input.keysUp.Clear ();
			Input.touches = Input.touches.Where (t => t.phase != TouchPhase.Ended).Select (t => new Touch { position = t.position, phase = TouchPhase.Stationary, fingerId = t.fingerId }).ToList ();
			if (pendingLevel != null) {
				string name = pendingLevel;
				pendingLevel = null;
				LoadLevel (name);
			}
		}

		public static void Wait (float seconds) {
			for (float t = 0; t < seconds - frameTime / 2; t += frameTime)
				Frame ();
		}

		/// <summary>
		/// Mouse button 0 goes down at the point in one frame and stays held.
		/// </summary>
		public static void Press (float x, float y) {
			Input.mousePosition = new Vector3 (x, y, 0);
			Input.mouseDown = Input.mouseHeld = true;
			Frame ();
		}

		public static void Drag (float x, float y) {
			Input.mousePosition = new Vector3 (x, y, 0);
			Frame ();
		}

		public static void Release () {
			Input.mouseHeld = false;
			Input.mouseUp = true;
			Frame ();
		}

		public static void Click (float x, float y) {
			Press (x, y);
			Release ();
		}

		/// <summary>
		/// The finger touches, or moves to, the point for one frame; it stays until Lift. A new
		/// finger comes last in the touch list.
		/// </summary>
		public static void Touch (float x, float y, int finger = 0) {
			int index = Input.touches.FindIndex (t => t.fingerId == finger);
			Touch touch = new Touch { position = new Vector2 (x, y), phase = index < 0 ? TouchPhase.Began : TouchPhase.Moved, fingerId = finger };
			if (index < 0)
				Input.touches.Add (touch);
			else
				Input.touches[index] = touch;
			Frame ();
		}

		/// <summary>
		/// The finger ends its touch in one frame, or every finger when none is named.
		/// </summary>
		public static void Lift (int finger = -1) {
			Input.touches = Input.touches.Select (t => new Touch { position = t.position, phase = finger < 0 || t.fingerId == finger ? TouchPhase.Ended : t.phase, fingerId = t.fingerId }).ToList ();
			Frame ();
		}

		/// <summary>
		/// The key goes down in one frame and up in the next one that runs.
		/// </summary>
		public static void Key (string name) {
			Input.keysDown.Add (name);
			Frame ();
			Input.keysUp.Add (name);
		}

		public static void SetPlatform (RuntimePlatform platform) {
			Application.platform = platform;
		}

		/// <summary>
		/// Every behaviour gets OnApplicationQuit.
		/// </summary>
		public static void Quit () {
			foreach (MonoBehaviour b in GameObject.all.SelectMany (g => g.GetComponents<MonoBehaviour> ()).ToArray ())
				b.Call ("OnApplicationQuit");
		}
	}
}
