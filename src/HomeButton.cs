/*
 * Hooks up one home button. A press plays the click sound through the AudioScript on Main Camera,
 * and a release loads the MainMenu3D scene. A null HomeButtonObject leaves nothing wired.
 */
using UnityEngine;

public class HomeButton : MonoBehaviour {
	
	public GameObject HomeButtonObject;
	
	private AudioScript mAudioScript;
	
	// Use this for initialization
	void Start () {
		
		mAudioScript = GameObject.Find("Main Camera").GetComponent<AudioScript>();
		
		
		if(HomeButtonObject!=null)
		{
			HomeButtonObject.GetComponent<DialogButton>().TouchDown_Click_Event +=  HomeClickListener;
			HomeButtonObject.GetComponent<DialogButton>().TouchUp_Click_Event += HomeUpClickListener;
		}
		
	}
	
	private void HomeClickListener(GameObject sender)
	{
		mAudioScript.playButtonClickSound();
	
		
	}
	
	private void HomeUpClickListener(GameObject sender)
	{		Application.LoadLevel("MainMenu3D");

	}
}
