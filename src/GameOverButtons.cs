/*
 * Wires the game over screen's two buttons so that a press plays a click sound and a release acts.
 * Main menu clears the pause flag, bumps the saved Ads counter and loads the MainMenu scene.
 * Resume resets the shared pause, death, health and score statics and reloads the current scene.
 * Start expects an object named HudCamera that carries an AudioScript.
 */
using UnityEngine;

public class GameOverButtons : MonoBehaviour {	
	public GameObject MainMenuButton;
	public GameObject ResumeButton;
	public GameObject GameoverObj;
	public GameObject Controls;
	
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
      // Each button is optional, and a null reference leaves that button unwired.
      if(MainMenuButton!=null)
		{		
		MainMenuButton.GetComponent<DialogButton>().TouchDown_Click_Event +=  MainMenuClickListener;
		MainMenuButton.GetComponent<DialogButton>().TouchUp_Click_Event += MainMenuUpClickListener;
		}
		
		if(ResumeButton!=null)
		{	
		ResumeButton.GetComponent<DialogButton>().TouchDown_Click_Event +=  RestartClickListener;
		ResumeButton.GetComponent<DialogButton>().TouchUp_Click_Event += RestartUpClickListener;
		}
		
	}
	
	private void MainMenuClickListener(GameObject sender)
	{		
		mAudioScript.playButtonClickSound();
		
	}
	
	private void MainMenuUpClickListener(GameObject sender)
	{
		StaticVariables.game_Pause = false;
		// GetInt returns 0 for a missing key, so the first exit stores 1.
		var adsCount = PlayerPrefs.GetInt("Ads");  
		adsCount = adsCount + 1;
		PlayerPrefs.SetInt("Ads", adsCount);
		Application.LoadLevel("MainMenu");
		
	}
	
	
	private void RestartClickListener(GameObject sender)
	{
		
		mAudioScript.playButtonClickSound();
	
		
	}
	
	private void RestartUpClickListener(GameObject sender)
	{		
		
		StaticVariables.game_Pause = false;
		StaticVariables.isHorseDead = false;
		GameoverObj.SetActive(false);
		Controls.SetActive(true);
		// These statics survive the scene reload, so they are reset here before the level reloads.
		StaticVariables.mHealth=100;
		StaticVariables.mScore = 0;
		Application.LoadLevel(Application.loadedLevel);
		
		
	}
}
