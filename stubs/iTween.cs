// Stand-in for the iTween tweening plug-in: only ScaleTo with an elastic ease-out, the one tween
// the game's buttons use, run frame by frame.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { easeOutElastic }

	Vector3 from;
	float toX;
	float toY;
	float time;
	float elapsed;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>
	/// Tweens localScale x and y to the targets over "time" seconds; a new call replaces the
	/// object's running scale tween.
	/// </summary>
	public static void ScaleTo (GameObject target, Hashtable args) {
		iTween tween = target.GetComponent<iTween> ();
		if (tween == null)
			tween = target.AddComponent<iTween> ();
		tween.elapsed = 0;
		tween.from = target.transform.localScale;
		tween.toX = Convert.ToSingle (args["x"]);
		tween.toY = Convert.ToSingle (args["y"]);
		tween.time = Convert.ToSingle (args["time"]);
	}

	void Update () {
		if (elapsed >= time)
			return;
		elapsed += Time.deltaTime;
		float p = Math.Min (1, elapsed / time);
		// Elastic ease-out: overshoots and settles on the target at p = 1.
		float e = p >= 1 ? 1 : (float)(Math.Pow (2, -10 * p) * Math.Sin ((p - 0.075) * 2 * Math.PI / 0.3) + 1);
		transform.localScale = new Vector3 (from.x + (toX - from.x) * e, from.y + (toY - from.y) * e, from.z);
	}
}
