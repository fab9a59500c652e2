/*
 * Wires the pause menu's Main Menu, restart and resume buttons, each of which plays a click sound
 * on press and acts on release. Every release clears the shared pause flag. Main menu also bumps
 * the saved Ads counter and loads MainMenu, and restart reloads the scene for the current
 * gameMode. Resume restores the sound flag from the saved preference, plays the gameplay music if
 * sound is enabled, and swaps the pause panel for the controls.
 */
using UnityEngine;

public class PauseMenuButtons : MonoBehaviour {
public GameObject MainMenuButton;
	public GameObject restart;
	public GameObject PauseObj;
	public GameObject Controls;
	public GameObject resume;

private AudioScript mAudioScript;
	
	void OnApplicationQuit()
    {
      Debug.Log("   *****   Unity3D :     OnApplicationQuit()    called");
    }
	void onApplicationResume()
	{
	
	}
	void onApplicationPause(bool isPaued)
	{
	
	}
	// Use this for initialization
	void Start () {
		
		mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();	
      if(MainMenuButton!=null)
		{		
		MainMenuButton.GetComponent<DialogButton>().TouchDown_Click_Event +=  MainMenuClickListener;
		MainMenuButton.GetComponent<DialogButton>().TouchUp_Click_Event += MainMenuUpClickListener;
		}
		
		if(restart!=null)
		{	
		restart.GetComponent<DialogButton>().TouchDown_Click_Event +=  restartClickListener;
		restart.GetComponent<DialogButton>().TouchUp_Click_Event += restartUpClickListener;
		}
		
		if(resume!=null)
		{	
		resume.GetComponent<DialogButton>().TouchDown_Click_Event +=  resumeClickListener;
		resume.GetComponent<DialogButton>().TouchUp_Click_Event += resumeUpClickListener;
		}
	}
	
	private void MainMenuClickListener(GameObject sender)
	{		
		mAudioScript.playButtonClickSound();
		
	}
	
	private void MainMenuUpClickListener(GameObject sender)
	{
	StaticVariables.game_Pause = false;
		// A missing key reads as 0, so the counter becomes 1 on the first exit.
		var adsCount = PlayerPrefs.GetInt("Ads");  
		adsCount = adsCount + 1;
		PlayerPrefs.SetInt("Ads", adsCount);
		Application.LoadLevel("MainMenu");
		
	}
	
	
	private void restartClickListener(GameObject sender)
	{
		
		mAudioScript.playButtonClickSound();
		
	}
	
	private void restartUpClickListener(GameObject sender)
	{		
		
		StaticVariables.game_Pause = false;
		PauseObj.SetActive(false);
		Controls.SetActive(true);
		// Only gameMode 1 or 2 reloads a scene; other values just hide the pause panel and show
		// the controls.
		if(StaticVariables.gameMode == 1)
		{
			Application.LoadLevel("Bull Simulator Free Mode");
		}
		else if(StaticVariables.gameMode == 2)
		{
			Application.LoadLevel("Bull Simulator Challenge Mode");
		}
	}
	
	private void resumeClickListener(GameObject sender)
	{
		
		mAudioScript.playButtonClickSound();
		
	}
	
	private void resumeUpClickListener(GameObject sender)
	{		
		
		StaticVariables.game_Pause = false;
		// A saved value of 1 turns sound off and 0 turns it on, while any other value keeps the
		// current flag.
		var soundSetting = PlayerPrefs.GetInt("sound");  
print(""+soundSetting);
if(soundSetting == 1)
{
StaticVariables.soundsEnabled = false;
}
 if(soundSetting == 0)
{

StaticVariables.soundsEnabled = true;
}
if(StaticVariables.soundsEnabled)
{
GameObject.Find("gameplay").audio.Play();
}
		PauseObj.SetActive(false);
		Controls.SetActive(true);
	}
}
