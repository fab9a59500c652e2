using UnityEngine;

/// <summary>
/// Score popup: while it lives, draws the +5 that ObjectsCollsion adds.
/// </summary>
public class point1 : MonoBehaviour {
	public GUISkin PointSkin;

	void OnGUI () {
		GUI.skin = PointSkin;
		GUI.Label (new Rect (Screen.width / 2, Screen.height / 3, 100, 50), "+5");
	}
}
