/*
 * Drives the game from typed commands. Main loads the first level and passes each line of standard
 * input to Run. At the end of input, it has the host send OnApplicationQuit to every behaviour.
 * Run picks a command by its first word and turns it into host input such as clicks, drags,
 * touches, keys and waits, each of which runs frames. Send delivers a collision, trigger or other
 * message by hand, and Show prints the active objects and the last frame's GUI labels.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: builds the levels, reads typed commands one a line from standard input, runs the
/// frames and writes out what the game shows. At the end of input the game quits.
/// </summary>
public static class Program {
	public static void Main (string[] args) {
		// The first argument names the starting level; with none, the game starts at Loading.
		Levels.Start (args.Length > 0 ? args[0] : "Loading");
		string line;
		while ((line = Console.ReadLine ()) != null)
			Run (line);
		EngineHost.Quit ();
	}

	static float Number (string[] words, int index) {
		// Invariant culture makes "1.5" read as one and a half on every machine. A missing or
		// non-numeric word throws out of Run.
		return float.Parse (words[index], CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Carries out one typed command.
	/// </summary>
	public static void Run (string line) {
		// Runs of spaces are dropped, and a blank line does nothing.
		string[] w = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		// A click with one word clicks a named object. Its world position goes through the first
		// HUDCamera-tagged camera to a screen point, so the click lands where that camera shows
		// it.
		if (w[0] == "click" && w.Length == 2) {
			GameObject target = GameObject.Find (w[1]);
			GameObject hud = GameObject.FindGameObjectWithTag ("HUDCamera");
			if (target == null || hud == null)
				Console.WriteLine ("no object " + w[1] + " on the HUD");
			else {
				Vector3 p = hud.camera.WorldToScreenPoint (target.transform.position);
				EngineHost.Click (p.x, p.y);
			}
		}
		else if (w[0] == "click")
			EngineHost.Click (Number (w, 1), Number (w, 2));
		else if (w[0] == "press")
			EngineHost.Press (Number (w, 1), Number (w, 2));
		else if (w[0] == "drag")
			EngineHost.Drag (Number (w, 1), Number (w, 2));
		else if (w[0] == "release")
			EngineHost.Release ();
		else if (w[0] == "touch")
			EngineHost.Touch (Number (w, 1), Number (w, 2), w.Length > 3 ? (int)Number (w, 3) : 0);
		else if (w[0] == "lift")
			EngineHost.Lift (w.Length > 1 ? (int)Number (w, 1) : -1);
		else if (w[0] == "key")
			EngineHost.Key (w[1]);
		else if (w[0] == "platform")
			EngineHost.SetPlatform ((RuntimePlatform)Enum.Parse (typeof(RuntimePlatform), w[1], true));
		else if (w[0] == "wait")
			EngineHost.Wait (Number (w, 1));
		else if (w[0] == "send")
			Send (w);
		else if (w[0] == "show")
			Show ();
		else
			Console.WriteLine ("unknown command: " + line);
	}

	/// <summary>
	/// What the engine would deliver: a collision or trigger with the other object, or an
	/// animation event.
	/// </summary>
	static void Send (string[] w) {
		GameObject target = GameObject.Find (w[1]);
		// The fourth word names the other object. A message starting with OnCollision gets a
		// Collision, any other gets that object's Collider, and with no such object the message
		// carries null.
		GameObject other = w.Length > 3 ? GameObject.Find (w[3]) : null;
		object value = null;
		if (other != null)
			value = w[2].StartsWith ("OnCollision") ? new Collision (other) : (object)other.GetComponent<Collider> ();
		if (target == null)
			Console.WriteLine ("no object " + w[1]);
		else
			target.SendMessage (w[2], value);
	}

	static void Show () {
		Console.WriteLine ("level " + EngineHost.level);
		// Only objects active in the hierarchy are listed, so hidden panels and their buttons do
		// not appear.
		foreach (GameObject g in EngineHost.objects) {
			string s = g.name + " " + g.transform.position;
			TextMesh text = g.GetComponent<TextMesh> ();
			SpriteRenderer sprite = g.GetComponent<SpriteRenderer> ();
			Renderer renderer = g.GetComponent<Renderer> ();
			Animation animation = g.GetComponent<Animation> ();
			if (text != null)
				s += " text \"" + text.text + "\"";
			if (sprite != null)
				s += " sprite " + (sprite.sprite != null ? sprite.sprite.name : "none") + (sprite.enabled ? " shown" : " hidden");
			if (renderer != null && renderer.material.mainTexture != null)
				s += " texture " + renderer.material.mainTexture.name;
			if (animation != null && animation.playingClip != null)
				s += " clip " + animation.playingClip;
			foreach (AudioSource source in g.GetComponents<AudioSource> ())
				if (source.isPlaying)
					s += " playing " + (source.clip != null ? source.clip.name : "sound");
			Console.WriteLine (s);
		}
		// The host clears the labels before each frame's OnGUI calls, so these come from the last
		// frame run.
		foreach (string label in EngineHost.labels)
			Console.WriteLine ("gui " + label);
	}
}
