using UnityEngine;


public class MainMenuScript : MonoBehaviour {

    // this variable is used to track whether this is the first application launch or the app was just resumed from the background  
    private static bool isAppLaunch = true;

    void OnApplicationQuit()
	{
	    Debug.Log("   *****   Unity3D :     OnApplicationQuit()    called");
	    // The static flag outlives scene loads, so it is set back to true here for the next
	    // launch.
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

        // Keeps the screen from dimming while the app runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		// GetInt returns 0 when the key is missing, so a fresh install starts with sound on. A
		// stored 1 means muted.
		int quest = PlayerPrefs.GetInt("sound");
		print (quest+"");

		
		// Any stored value other than 0 or 1 leaves soundsEnabled as it was.
		if(quest == 1)
		{
			StaticVariables.soundsEnabled = false;
		}
		
		
		if(quest == 0)
		{
			StaticVariables.soundsEnabled = true;
		}
		
		
		if(StaticVariables.soundsEnabled == false)
		{
			
			// Objects named "mm" and "sound" must exist in the scene, because Find returns null
			// and the next line would throw.
			GameObject MM = GameObject.Find("mm");
			var MM_Component = MM.GetComponent<AudioSource>();
			MM_Component.audio.Pause();
			
			GameObject S = GameObject.Find("sound");
			var SpriteRenderer = S.GetComponent<SpriteRenderer>();
			SpriteRenderer.sprite = Resources.Load("mute", typeof(Sprite)) as Sprite;
			
		}
		
		if(StaticVariables.soundsEnabled == true)
		{
			
			GameObject MM = GameObject.Find("mm");
			var MM_Component = MM.GetComponent<AudioSource>();
			MM_Component.audio.Play();
			
			GameObject S = GameObject.Find("sound");
			var SpriteRenderer = S.GetComponent<SpriteRenderer>();
			SpriteRenderer.sprite = Resources.Load("sound", typeof(Sprite)) as Sprite;
		
		
		}
	}


	public Camera hudCamera;

	public static bool sound ;

	
	// Update is called once per frame
	void Update () 
	{

		if (Input.GetMouseButtonDown(0)  )
		{

			// Same point test as the bull picker. Tags decide which button was pressed.
			RaycastHit2D hit = Physics2D.Raycast ((Vector2)hudCamera.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			
			if(hit){

				if(hit.collider.tag.ToString () == "play")
				{
					GameObject BUTTON = GameObject.Find("button");
					var SpriteRenderer = BUTTON.GetComponent<AudioSource>();
					// The click sound starts before the scene load that follows.
					SpriteRenderer.audio.Play();

					Application.LoadLevel("ModeSelection");

				}
				//more apps
				else if(hit.collider.tag.ToString () == "moreapps")
				{
					Application.OpenURL(AdNetworkID_Android.MORE_APPS_URL);
					Debug.Log ("moreapps");
					
					GameObject BUTTON = GameObject.Find("button");
					var SpriteRenderer = BUTTON.GetComponent<AudioSource>();
					SpriteRenderer.audio.Play();
					
					
				}//more apps
				//rate us
				else if(hit.collider.tag.ToString () == "rateus")
				{
					Application.OpenURL("https://play.google.com/store/apps/details?id=" + AdNetworkID_Android.PACKAGE_NAME);
					Debug.Log ("rateus");
					
					GameObject BUTTON = GameObject.Find("button");
					var SpriteRenderer = BUTTON.GetComponent<AudioSource>();
					SpriteRenderer.audio.Play();
					
					
				}//rate us


				//facebook
				else if(hit.collider.tag.ToString () == "FB")
				{
					Application.OpenURL("https://www.facebook.com/galmetra");
					
					GameObject BUTTON = GameObject.Find("button");
					var SpriteRenderer = BUTTON.GetComponent<AudioSource>();
					SpriteRenderer.audio.Play();
					
					
					Debug.Log ("FB");
					
				}//facebook
				
				//privacypolicy

				else if(hit.collider.tag.ToString () == "PrivacyPolicy")
				{
					Application.OpenURL("http://galmetra.com/privacy-policy");
					
					GameObject BUTTON = GameObject.Find("button");
					var SpriteRenderer = BUTTON.GetComponent<AudioSource>();
					SpriteRenderer.audio.Play();
					
					
					Debug.Log ("FB");
					
				}//privacypolicy

				//sound
				else if(hit.collider.tag.ToString () == "sound")
				{
					// The toggle reads the saved value rather than soundsEnabled. A stored value
					// other than 0 or 1 makes a tap do nothing.
					int quest = PlayerPrefs.GetInt("sound");
					
					if(quest == 0)
					{
						// Saving here lets the next Start restore the mute state and icon.
						PlayerPrefs.SetInt("sound", 1);
						sound = false;
						StaticVariables.soundsEnabled = false;
						GameObject MM = GameObject.Find("mm");
						var MM_Component = MM.GetComponent<AudioSource>();
						MM_Component.audio.Pause();
						
						GameObject S = GameObject.Find("sound");
						var SpriteRenderer = S.GetComponent<SpriteRenderer>();
						SpriteRenderer.sprite = Resources.Load("mute", typeof(Sprite)) as Sprite;
						Debug.Log("mute");
					}
					
					else if(quest == 1)
					{
						PlayerPrefs.SetInt("sound", 0);
						sound = true;
						StaticVariables.soundsEnabled = true;
						GameObject MM = GameObject.Find("mm");
						var MM_Component = MM.GetComponent<AudioSource>();
						MM_Component.audio.Play();
						
						GameObject S = GameObject.Find("sound");
						var SpriteRenderer = S.GetComponent<SpriteRenderer>();
						SpriteRenderer.sprite = Resources.Load("sound", typeof(Sprite)) as Sprite;
						Debug.Log("sound");
						
					}


				}//sound

				else{
					Debug.Log ("no object clicked");
				}
			}//hit
		}
		
		
	}
    
	public void PrivacyPolicyButtonClicked(GameObject sender)
	{
		Application.OpenURL("http://galmetra.com/privacy-policy");
	}
}
