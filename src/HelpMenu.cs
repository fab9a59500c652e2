/*
 * Runs the help screen. It keeps a named object alive across scene loads, plays or pauses the mm
 * object's audio to match the sound flag, and loads the scene for the chosen mode when Play is
 * released. On Android the back key returns to ModeSelection.
 */
using UnityEngine;

public class HelpMenu : MonoBehaviour {
	
	public GameObject Play;
	
	private AudioScript mAudioScript;
	
	// Use this for initialization
	void Start () {
		
		DontDestroyOnLoad(GameObject.Find("AdMob"));//admob
		if(!StaticVariables.soundsEnabled)
		{
			GameObject.Find("mm").audio.Pause();
		}
		if(StaticVariables.soundsEnabled)
		{
			GameObject.Find("mm").audio.Play();
		}
		Play.GetComponent<DialogButton>().TouchDown_Click_Event +=  PlayClickListener;
		Play.GetComponent<DialogButton>().TouchUp_Click_Event += PlayUpClickListener;
		
	}
	
	void Update()
	{ 
		if (Input.GetKeyDown(KeyCode.Escape) && Application.platform == RuntimePlatform.Android) 
		{
				Application.LoadLevel("ModeSelection");			
		}
	}
	private void PlayClickListener(GameObject sender)
	{
		GameObject.Find("button").audio.Play();
	}
	
	private void PlayUpClickListener(GameObject sender)
	{
		// The loading sprite is shown first. gameMode 1 loads the free scene and 2 loads the
		// challenge scene, while any other value loads nothing and leaves the sprite visible.
		GameObject.Find("loading").GetComponent<SpriteRenderer>().enabled = true;
		if(StaticVariables.gameMode == 1)
		{
			Application.LoadLevel("Bull Simulator Free Mode");
		}
		else if(StaticVariables.gameMode == 2)
		{
			Application.LoadLevel("Bull Simulator Challenge Mode");
		}		
	}
	
	
}
