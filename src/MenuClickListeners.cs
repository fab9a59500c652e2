/*
 * Wires the Play, Sound, Rate Us and More Apps buttons. Pressing Play plays the click sound from
 * the AudioScript on Main Camera, and releasing it loads the BULL simulator scene. All four button
 * fields must be assigned, because Start dereferences each one without a null check.
 */
using UnityEngine;

public class MenuClickListeners : MonoBehaviour {
	
	public GameObject Play;
	public GameObject Sound;
	public GameObject RateUs;
	public GameObject MoreApps;
	
	private AudioScript mAudioScript;
	
	// Use this for initialization
	void Start () {
		
		// This is looked up before any button is wired, so the Play press handler has an
		// AudioScript to call.
		mAudioScript = GameObject.Find("Main Camera").GetComponent<AudioScript>();
		
		Play.GetComponent<DialogButton>().TouchDown_Click_Event +=  PlayClickListener;
		Play.GetComponent<DialogButton>().TouchUp_Click_Event += PlayUpClickListener;
		
		Sound.GetComponent<DialogButton>().TouchDown_Click_Event +=  SoundClickListener;
		Sound.GetComponent<DialogButton>().TouchUp_Click_Event += SoundUpClickListener;
		
		RateUs.GetComponent<DialogButton>().TouchDown_Click_Event +=  RateUsClickListener;
		RateUs.GetComponent<DialogButton>().TouchUp_Click_Event += RateUsUpClickListener;
		
		MoreApps.GetComponent<DialogButton>().TouchDown_Click_Event +=  MoreAppsClickListener;
		MoreApps.GetComponent<DialogButton>().TouchUp_Click_Event += MoreAppsUpClickListener;
	}
	
	private void PlayClickListener(GameObject sender)
	{	
		mAudioScript.playButtonClickSound();
		
	}
	
	private void PlayUpClickListener(GameObject sender)
	{		
		Application.LoadLevel("BULL simulator");
	}
	private void SoundClickListener(GameObject sender)
	{
		

	}
	
	private void SoundUpClickListener(GameObject sender)
	{
		
	}
	private void RateUsClickListener(GameObject sender)
	{
		

	}
	
	private void RateUsUpClickListener(GameObject sender)
	{
		
	}
	private void MoreAppsClickListener(GameObject sender)
	{
		

	}
	
	private void MoreAppsUpClickListener(GameObject sender)
	{
	
	}
}
