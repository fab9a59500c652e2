using UnityEngine;

/// <summary>
/// Score popup: while it lives, draws the +20 that ObjectsCollsion adds.
/// </summary>
public class point2 : MonoBehaviour {
	public GUISkin PointSkin;

	void OnGUI () {
		GUI.skin = PointSkin;
		GUI.Label (new Rect (Screen.width / 2, Screen.height / 3, 100, 50), "+20");
	}
}
