/*
 * Runs the 3D main menu. It wires the More Apps, Sound, Play and Rate Us buttons, keeps the sound
 * icon matched to the shared soundsEnabled flag, and loads Selection when Play is released. It
 * also cycles the menu horse through five idle clips: runIdleAnim blends the idle clip and arms a
 * three-second timer, after which Update plays the next clip together with a playMusic call.
 */
using UnityEngine;

public class MainMenuClickListeners : MonoBehaviour {
	
	public GameObject MoreApps;
	
	public GameObject Sound;
	public GameObject Play;
	public GameObject RateUs;
	
	public Transform player;
	
	private string[] AnimationClipsIdle;
	private int animIndex;
	
	private bool checkedforDelay = false;
	private float delayTime = 3;
	
	private AudioScript mAudioScript;
	
	// Use this for initialization
	void Start () {
		// Order matters here, because runOtherAnimation passes the same index to playMusic that
		// picks the clip, which pairs each clip with one playMusic value.
		AnimationClipsIdle = new string[]{"horse_rear_up_mm","horse_sniff_mm","horse_eating_mm","horse_kick_ground_mm","horse_looking_around_mm"};
		MoreApps.GetComponent<DialogButton>().TouchDown_Click_Event +=  MoreAppsClickListener;
		MoreApps.GetComponent<DialogButton>().TouchUp_Click_Event += MoreAppsUpClickListener;
		
		Sound.GetComponent<DialogButton>().TouchDown_Click_Event +=  SoundClickListener;
		
		Play.GetComponent<DialogButton>().TouchDown_Click_Event +=  PlayClickListener;
		Play.GetComponent<DialogButton>().TouchUp_Click_Event += PlayUpClickListener;
		
		RateUs.GetComponent<DialogButton>().TouchDown_Click_Event +=  RateUsClickListener;
		RateUs.GetComponent<DialogButton>().TouchUp_Click_Event += RateUsUpClickListener;
		mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
		// This passes -1, the same value used when sound is switched back on, while -2 is used
		// when it is switched off.
		mAudioScript.playMusic(-1);
		if(StaticVariables.soundsEnabled)
		{
			Sound.GetComponent<SpriteRenderer>().sprite = Resources.Load("2D/sound", typeof(Sprite)) as Sprite;
		}
		else
		{
			Sound.GetComponent<SpriteRenderer>().sprite = Resources.Load("2D/sounddisable", typeof(Sprite)) as Sprite;
		}
				
	}
	
	private void MoreAppsClickListener(GameObject sender)
	{
		
		mAudioScript.playButtonClickSound();
	
		
	}
	
	private void MoreAppsUpClickListener(GameObject sender)
	{
		mAudioScript.playButtonClickSound();
	}
	
	private void RateUsClickListener(GameObject sender)
	{
		
		mAudioScript.playButtonClickSound();
		
	}
	
	private void RateUsUpClickListener(GameObject sender)
	{
	
	}
	
	private void SoundClickListener(GameObject sender)
	{
		// The flag toggles on press only, because no release handler is attached to Sound.
		StaticVariables.soundsEnabled = !StaticVariables.soundsEnabled;	
		
		if(StaticVariables.soundsEnabled)
		{
			Sound.GetComponent<SpriteRenderer>().sprite = Resources.Load("2D/sound", typeof(Sprite)) as Sprite;
			mAudioScript.playMusic(-1);
		}
		else
		{
			Sound.GetComponent<SpriteRenderer>().sprite = Resources.Load("2D/sounddisable", typeof(Sprite)) as Sprite;
			mAudioScript.playMusic(-2);
		}
			
	}
	
	private void PlayClickListener(GameObject sender)
	{
			
		
			mAudioScript.playButtonClickSound();
	}
	
	private void PlayUpClickListener(GameObject sender)
	{		Application.LoadLevel("Selection");
		
	}
	
	public void runIdleAnim()
	{
		player.animation.Blend("horse_Idle_mm");
		checkedforDelay = true;
	}
	
	
	void runOtherAnimation()
	{	
		mAudioScript.playMusic(animIndex);
		player.animation.Play(AnimationClipsIdle[animIndex]);
		animIndex++;
		// The index wraps after the fifth clip, so the sequence 0, 1, 2, 3, 4 repeats.
		if(animIndex>4)
		{
			animIndex = 0;	
		}
			
	}
	
	void Update()	
	{
		// runIdleAnim arms this countdown. At zero the timer is refilled to 3 and the flag is
		// cleared, so each arming produces one next clip.
		if(checkedforDelay)
		{
			delayTime -= 1*Time.deltaTime;
			if(delayTime <= 0)
			{
				delayTime = 3;	
				runOtherAnimation();	
				checkedforDelay = false;
			}
		}
	}
}
