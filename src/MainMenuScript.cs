/*
 * Runs the main menu: on start it keeps the screen awake and restores the saved sound preference,
 * and each left click is hit-tested through the HUD camera to pick a menu action by collider tag.
 * The stored "sound" key uses 1 for muted and 0 for on; Start and the sound toggle both set
 * StaticVariables.soundsEnabled from it, pause or play the music object "mm" and swap the sprite
 * on the "sound" object. Other tags load the mode selection scene or open external pages, each
 * playing the "button" click.
 */
using UnityEngine;


public class MainMenuScript : MonoBehaviour {

    // this variable is used to track whether this is the first application launch or the app was just resumed from the background  
    private static bool isAppLaunch = true;

    /// <summary>
    /// Resets the static launch flag, which survives scene reloads within a session.
    /// </summary>
    void OnApplicationQuit()
	{
	    Debug.Log("   *****   Unity3D :     OnApplicationQuit()    called");
	    isAppLaunch = true;
    }

    void onApplicationResume()
    {
    }

    void onApplicationPause(bool isPaued)
    {
    }

    // Use this for initialization
    void Start () 
	{
	
        if(isAppLaunch)
		{
            isAppLaunch = false;
        }

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		// A missing key reads as 0, so sound starts enabled; any value other than 0 or 1 leaves
		// soundsEnabled unchanged.
		int soundSetting = PlayerPrefs.GetInt("sound");
		print (soundSetting+"");

		
		if(soundSetting == 1)
		{
			StaticVariables.soundsEnabled = false;
		}
		
		
		if(soundSetting == 0)
		{
			StaticVariables.soundsEnabled = true;
		}
		
		
		if(StaticVariables.soundsEnabled == false)
		{
			
			// Objects named "mm" and "sound" must exist in the scene, because Find returns null
			// and the lines below would throw.
			GameObject.Find("mm").audio.Pause();
			
			GameObject.Find("sound").GetComponent<SpriteRenderer>().sprite = Resources.Load("mute", typeof(Sprite)) as Sprite;
			
		}
		
		if(StaticVariables.soundsEnabled == true)
		{
			
			GameObject.Find("mm").audio.Play();
			
			GameObject.Find("sound").GetComponent<SpriteRenderer>().sprite = Resources.Load("sound", typeof(Sprite)) as Sprite;
		
		
		}
	}


	public Camera hudCamera;

	public static bool sound ;

	
	// Update is called once per frame
	void Update () 
	{

		if (Input.GetMouseButtonDown(0)  )
		{

			// A zero direction makes this a point test: it returns the collider under the clicked
			// world point, if any.
			RaycastHit2D hit = Physics2D.Raycast (hudCamera.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			
			if(hit){

				if(hit.collider.tag == "play")
				{
					GameObject.Find("button").audio.Play();

					Application.LoadLevel("ModeSelection");

				}
				//more apps
				else if(hit.collider.tag == "moreapps")
				{
					Application.OpenURL(AdNetworkID_Android.MORE_APPS_URL);
					Debug.Log ("moreapps");
					
					GameObject.Find("button").audio.Play();
					
					
				}//more apps
				//rate us
				else if(hit.collider.tag == "rateus")
				{
					Application.OpenURL("https://play.google.com/store/apps/details?id=" + AdNetworkID_Android.PACKAGE_NAME);
					Debug.Log ("rateus");
					
					GameObject.Find("button").audio.Play();
					
					
				}//rate us


				//facebook
				else if(hit.collider.tag == "FB")
				{
					Application.OpenURL("https://www.facebook.com/galmetra");
					
					GameObject.Find("button").audio.Play();
					
					
					Debug.Log ("FB");
					
				}//facebook
				
				//privacypolicy

				else if(hit.collider.tag == "PrivacyPolicy")
				{
					Application.OpenURL("http://galmetra.com/privacy-policy");
					
					GameObject.Find("button").audio.Play();
					
					
					Debug.Log ("FB");
					
				}//privacypolicy

				//sound
				else if(hit.collider.tag == "sound")
				{
					// The toggle flips the saved value rather than the static flag: 0 becomes 1
					// and mutes, 1 becomes 0 and resumes the music.
					int soundSetting = PlayerPrefs.GetInt("sound");
					
					if(soundSetting == 0)
					{
						PlayerPrefs.SetInt("sound", 1);
						sound = false;
						StaticVariables.soundsEnabled = false;
						GameObject.Find("mm").audio.Pause();
						
						GameObject.Find("sound").GetComponent<SpriteRenderer>().sprite = Resources.Load("mute", typeof(Sprite)) as Sprite;
						Debug.Log("mute");
					}
					
					else if(soundSetting == 1)
					{
						PlayerPrefs.SetInt("sound", 0);
						sound = true;
						StaticVariables.soundsEnabled = true;
						GameObject.Find("mm").audio.Play();
						
						GameObject.Find("sound").GetComponent<SpriteRenderer>().sprite = Resources.Load("sound", typeof(Sprite)) as Sprite;
						Debug.Log("sound");
						
					}


				}//sound

				else{
					Debug.Log ("no object clicked");
				}
			}//hit
		}
		
		
	}
    
	/// <summary>
	/// Opens the same privacy page as the PrivacyPolicy tag, without any raycast or click sound.
	/// </summary>
	public void PrivacyPolicyButtonClicked(GameObject sender)
	{
		Application.OpenURL("http://galmetra.com/privacy-policy");
	}
}
