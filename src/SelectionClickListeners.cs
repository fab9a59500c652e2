/*
 * Runs the bull selection screen. It keeps the "AdMob" object across scene loads, plays or pauses
 * the "mm" music according to the sound setting, and connects the touch-down and touch-up events
 * of three DialogButtons. Touch-down plays the "button" sound. Touch-up stores the chosen bull's
 * number in ClickListeners.BullID and loads the "howtoplay" scene.
 */
using UnityEngine;

public class SelectionClickListeners : MonoBehaviour {
	public GameObject Bull1;
	public GameObject Bull2;
	public GameObject Bull3;
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(GameObject.Find("AdMob"));
		if(!StaticVariables.soundsEnabled)
			GameObject.Find("mm").audio.Pause();	
		
		if(StaticVariables.soundsEnabled)
			GameObject.Find("mm").audio.Play();
		//Bull1 Events
		Bull1.GetComponent<DialogButton>().TouchDown_Click_Event += new System.Action<GameObject>(Bull1ClickListener);
		Bull1.GetComponent<DialogButton>().TouchUp_Click_Event += new System.Action<GameObject>(Bull1UpClickListener);
		//Bull2 Events
		Bull2.GetComponent<DialogButton>().TouchDown_Click_Event += new System.Action<GameObject>(Bull2ClickListener);
		Bull2.GetComponent<DialogButton>().TouchUp_Click_Event += new System.Action<GameObject>(Bull2UpClickListener);
		//Bull3 Events
		Bull3.GetComponent<DialogButton>().TouchDown_Click_Event += new System.Action<GameObject>(Bull3ClickListener);
		Bull3.GetComponent<DialogButton>().TouchUp_Click_Event += new System.Action<GameObject>(Bull3UpClickListener);
	}
	
	void Update()
	{
		// On Android, Escape is the back key and returns to "ModeSelection". On other platforms
		// this branch does nothing.
		if(Input.GetKeyDown(KeyCode.Escape) && Application.platform == RuntimePlatform.Android)
		{
			Application.LoadLevel("ModeSelection");
		}
	}
	void	Bull1ClickListener (GameObject sender)
	{
		GameObject.Find("button").audio.Play();
	}
	void	Bull1UpClickListener (GameObject sender)
	{
		
		// The choice is kept in a static field, so it is still set after the scene load below.
		ClickListeners.BullID = 1;
		Application.LoadLevel("howtoplay");
	}
	void	Bull2ClickListener (GameObject sender)
	{
		GameObject.Find("button").audio.Play();
	}
	void	Bull2UpClickListener (GameObject sender)
	{
		
		ClickListeners.BullID = 2;
		Application.LoadLevel("howtoplay");
	}
	void	Bull3ClickListener (GameObject sender)
	{
		GameObject.Find("button").audio.Play();
	}
	void	Bull3UpClickListener (GameObject sender)
	{
		
		ClickListeners.BullID = 3;
		Application.LoadLevel("howtoplay");
	}
}
