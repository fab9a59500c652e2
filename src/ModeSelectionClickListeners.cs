using UnityEngine;

/// <summary>
/// Mode selection menu: pressing a mode plays a click sound, and releasing it stores the mode (1
/// free, 2 challenge) and loads the Selection scene.
/// </summary>
public class ModeSelectionClickListeners : MonoBehaviour {
	public GameObject FreeMode;
	public GameObject ChallengeMode;
	// Use this for initialization
	void Start () {
		FreeMode.GetComponent<DialogButton>().TouchDown_Click_Event += new System.Action<GameObject>(ModeClickListener);
		FreeMode.GetComponent<DialogButton>().TouchUp_Click_Event += new System.Action<GameObject>(FreeModeUpClickListener);
		ChallengeMode.GetComponent<DialogButton>().TouchDown_Click_Event += new System.Action<GameObject>(ModeClickListener);
		ChallengeMode.GetComponent<DialogButton>().TouchUp_Click_Event += new System.Action<GameObject>(ChallengeModeUpClickListener);
	}
	void	ModeClickListener (GameObject sender)
	{
		GameObject.Find("button").audio.Play();
	}
	void	FreeModeUpClickListener (GameObject sender)
	{
		StaticVariables.gameMode = 1;
		Application.LoadLevel("Selection");
	}
	void	ChallengeModeUpClickListener (GameObject sender)
	{
		StaticVariables.gameMode = 2;
		Application.LoadLevel("Selection");
	}
}
