/*
 * Controls the player bull in a Unity scene. It wires the on-screen jump, charge and pause buttons
 * to handlers, and swaps animations, cameras and collider shapes while jumping. Each frame it
 * counts down stage time, updates the HUD text and checks for win, timeout and death. Most shared
 * state lives in StaticVariables flags such as game_Pause, isBullJumping, isHorseMoving and
 * isHorseDead, which the handlers set and Update reads. Start must run before any handler or
 * animation method, because it caches the CharacterController and AudioScript those methods use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ClickListeners:MonoBehaviour {

	public TextMesh scoreText;
	public TextMesh healthText;
	public TextMesh timeText;
	public Transform player;
	public GameObject JumpButton;
	public GameObject ChargeButton;
	public GameObject pauseButton;
	public GameObject PauseObject;
	public GameObject Controls;
	public GameObject GameOverObj;
	public GameObject GameWinObj;
	public GameObject MainCamera;
	public GameObject SideCamera;
    /// <summary>
    /// Awake picks the bull texture from this value: 1, 2 and 3 load "Bull1", "Bull2" and "Bull3",
    /// and any other value leaves the material as it is. Being static, it keeps its value across
    /// scene loads.
    /// </summary>
    public static int BullID = 1;
    private void OnApplicationQuit()
    {
        Debug.Log("   *****   Unity3D :     OnApplicationQuit()    called");
        AdShown = true;
    }
    private void onApplicationResume()
    {
        
    }
    private void onApplicationPause(bool isPaued)
    {
        
    }

	#region private members
	
	private CharacterController controller;

	#endregion

	#region bool
    /// <summary>
    /// callAd clears this flag, so for this instance callAd does its work only once until the flag
    /// is set to true again, as OnApplicationQuit does.
    /// </summary>
    public bool AdShown = true;
    /// <summary>
    /// The jump and charge handlers set this flag; JumpAnimStop and StandAnimStop clear it.
    /// </summary>
    public bool isHorseAnimatingJumporRearUp=false;
    public bool isStandAnimRunning = false;
    /// <summary>
    /// Static, so it keeps its value across scene reloads; callAd flips it each time it gets past
    /// its AdShown check.
    /// </summary>
    public static bool AdOne = false;
	#endregion
	
	
	#region Monobehaviour
	private void Awake(){
		// The two checks cover both values of soundsEnabled, so the "gameplay" audio always ends
		// up either paused or playing.
		if(false==StaticVariables.soundsEnabled){
            GameObject.Find("gameplay").audio.Pause();
        }
        if (StaticVariables.soundsEnabled)
        {
            GameObject.Find("gameplay").audio.Play();
        }
        // Runs in Awake, so the shared statics are reset before this component's Start and Update
        // read them.
        StaticVariables.resetValues();

        // The texture is replaced on the first child's renderer. Resources.Load with "as Texture"
        // yields null when the asset is missing.
        GameObject obj = transform.GetChild(0).gameObject;
        if (BullID == 1)
        {
            obj.transform.renderer.material.mainTexture = Resources.Load("Bull1", typeof(Texture)) as Texture;
        }
        if (BullID == 2)
        {
            obj.transform.renderer.material.mainTexture = Resources.Load("Bull2", typeof(Texture)) as Texture;
        }
        if (BullID == 3)
        {
            obj.transform.renderer.material.mainTexture = Resources.Load("Bull3", typeof(Texture)) as Texture;
        }
	}
	private AudioScript mAudioScript;
	private void Start(){
		controller=transform.GetComponent<CharacterController>();
		MainCamera.SetActive(true);
        // The jump button has both touch-down and touch-up handlers, the charge button only
        // touch-down. The pause button plays a click on touch-down and opens the pause menu on
        // touch-up.
        JumpButton.gameObject.GetComponent<DialogButton>().TouchDown_Click_Event += new Action<GameObject>(JumButtonClickListener);
        JumpButton.gameObject.GetComponent<DialogButton>().TouchUp_Click_Event += new Action<GameObject>(JumButtonUpClickListener);
        ChargeButton.gameObject.GetComponent<DialogButton>().TouchDown_Click_Event += new Action<GameObject>(StandButtonClickListener);
		pauseButton.gameObject.GetComponent<DialogButton>().TouchDown_Click_Event+=new Action<GameObject>(pauseButtonClickListener);
		pauseButton.gameObject.GetComponent<DialogButton>().TouchUp_Click_Event   += new Action<GameObject>(pauseButtonUpClickListener);
		mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
		mAudioScript.playMusic(-1);
        
	}
    public void startKickAnimation()
    {
        // Saves the camera's local position before moving it to a fixed spot. If stopKickAnimation
        // runs without this, it restores the field's default of Vector3.zero.
        mainCameraActualPosition = MainCamera.transform.localPosition;
        MainCamera.transform.localPosition = new Vector3(-0.03971412f, 2.996845f, -12.19978f);
        mAudioScript.playMusic(11);
    }
    public void stopKickAnimation()
    {
        MainCamera.transform.localPosition = mainCameraActualPosition;
        animation.Blend("BullIdle");
    }
    public void startEatingAnimation()
    {
        // The side camera replaces the main one until stopEatingAnimation swaps them back.
        MainCamera.SetActive(false);
        SideCamera.SetActive(true);
        mAudioScript.playMusic(2);
    }
    public void stopEatingAnimation()
    {
        MainCamera.SetActive(true);
        SideCamera.SetActive(false);
        animation.Blend("BullIdle");
    }
    /// <summary>
    /// Ends a charge: clears both flags that StandButtonClickListener set, turns the main camera
    /// back on, and plays grazing.
    /// </summary>
    public void StandAnimStop()
    {
        MainCamera.SetActive(true);
        isHorseAnimatingJumporRearUp = false;
        isStandAnimRunning = false;
        animation.Play("BullGrazing");
    }
    public void StandAnimStart()
    {
        // Only StandAnimStop turns MainCamera back on.
        MainCamera.SetActive(false);
        mAudioScript.playMusic(0);
    }
	public void JumpAnimStart(){
        animation.Stop();
        // While jumping, obstacles tagged "heavyobjects" get a taller box (height 13.98 becomes
        // 40, centre y 7 becomes about 20.06), mass 1 and no gravity. JumpAnimStop puts back the
        // short box, mass 30000 and gravity.
        GameObject[] heavyObjects =  GameObject.FindGameObjectsWithTag("heavyobjects");
        GameObject[] heavyObjects1 = GameObject.FindGameObjectsWithTag("heavyobjects1");
        foreach (GameObject heavyobject in heavyObjects)
        {
            heavyobject.GetComponent<Rigidbody>().mass = 1;
            heavyobject.GetComponent<BoxCollider>().center = new Vector3(0, 20.059998f, 0);
            heavyobject.GetComponent<BoxCollider>().size = new Vector3(5.890f, 40.0f, 5.5f);
            heavyobject.GetComponent<Rigidbody>().useGravity = false;
        }
        foreach (GameObject heavyobject in heavyObjects1)
        {
            heavyobject.GetComponent<BoxCollider>().center = new Vector3(-0.00000381469726f, 3.38f, 0.00000381469726f);
            heavyobject.GetComponent<BoxCollider>().size = new Vector3(2.936044f, 10, 2.564155f);
            
            heavyobject.GetComponent<Rigidbody>().mass = 1;
             heavyobject.GetComponent<Rigidbody>().useGravity= false;
        }
       // The player box centre moves to x 3.07 here and back to x -1.07 in JumpAnimStop. The
       // controller centre y goes from -0.25 to 2.5 and back.
       GameObject.FindGameObjectWithTag("Player").GetComponent<BoxCollider>().center = new Vector3(3.069738f, 1.098500f, -0.94f);
      controller.center = new Vector3(0.46f, 2.500f, 0.84f);
        animation.Play("BullRodeo");
        GameObject.Find("jump").audio.Play();
    }
    public void JumpAnimStop()
    {        
        animation.Stop();
        isHorseAnimatingJumporRearUp = false;
        GameObject.FindGameObjectWithTag("Player").GetComponent<BoxCollider>().center = new Vector3(-1.069738f, 1.098500f, -0.94f);
        
        controller.center = new Vector3(0.46f, -0.250f, 0.84f);
        GameObject[] heavyObjects = GameObject.FindGameObjectsWithTag("heavyobjects");
        GameObject[] heavyObjects1 = GameObject.FindGameObjectsWithTag("heavyobjects1");
        foreach (GameObject heavyobject in heavyObjects)
        {
            heavyobject.GetComponent<BoxCollider>().center = new Vector3(0.000f, 7.000f, 0.0000f);
            heavyobject.GetComponent<BoxCollider>().size = new Vector3(5.890f, 13.98f, 5.500f);
            heavyobject.GetComponent<Rigidbody>().mass = 30000;
            heavyobject.GetComponent<Rigidbody>().useGravity = true;
        }

        foreach (GameObject heavyobject in heavyObjects1)
        {
            heavyobject.GetComponent<BoxCollider>().center = new Vector3(-0.00000381469726f, 0.000000238418579f, 0.00000381469726f);
            heavyobject.GetComponent<BoxCollider>().size = new Vector3(2.936044f, 3.320578f, 2.564155f);
            heavyobject.GetComponent<Rigidbody>().mass = 30000;
            heavyobject.GetComponent<Rigidbody>().useGravity = true;
        }
        StaticVariables.isBullJumping = false;
        StaticVariables.isJumpButtonPressed = false; //jump animation end
       
        // After a jump the bull resumes looping BullRunning if it is still moving, otherwise
        // looping BullIdle.
        if (StaticVariables.isHorseMoving)
        {
            animation.Play("BullRunning");
            animation.wrapMode = WrapMode.Loop; 
           
        }
        else
        {
            animation.Play("BullIdle");
            animation.wrapMode = WrapMode.Loop;
          
        }
    }
    public void StartIdleAnimation()
    {
        animation.Blend("BullIdle");
        mAudioScript.playMusic(12);
    }
	public void JumButtonClickListener(GameObject Sender){
		// A full jump needs the bull to be moving, not already jumping and the game not paused: it
		// sets the jump flags and ends after 1.3 s. Otherwise, if not paused, only the rodeo
		// animation plays and ends after 3 s, with the flags left unset. isJumpButton is set true
		// even while paused.
		if(!StaticVariables.isBullJumping && StaticVariables.isHorseMoving && !StaticVariables.game_Pause){
            isHorseAnimatingJumporRearUp = true; 
            StaticVariables.isBullJumping = true;
            StartCoroutine(stopjump()); 
            JumpAnimStart();
            StaticVariables.isJumpButtonPressed = true; 
		}
        else if (!StaticVariables.game_Pause)
        {
            JumpAnimStart();
            StartCoroutine(stopjump1());  
            
        }
        StaticVariables.isJumpButton = true;
	}
    public void JumButtonUpClickListener(GameObject Sender)
    {
        StaticVariables.isJumpButton = false;
    }
    /// <summary>
    /// Each press starts its own coroutine, so overlapping presses each call JumpAnimStop once
    /// their delay ends.
    /// </summary>
    IEnumerator stopjump1()
    {
        yield return new WaitForSeconds(3.0f);
        JumpAnimStop();
    }
    IEnumerator stopjump()
    {
        yield return new WaitForSeconds(1.3f);
       JumpAnimStop();
    }
	   public void StandButtonClickListener(GameObject Sender){
		if(!StaticVariables.game_Pause){
            isHorseAnimatingJumporRearUp = true;
            isStandAnimRunning = true; 
			animation.Stop();
			animation.Play("BullCharging");
        }
    }
    public void pauseButtonClickListener(GameObject Sender)
    {
    	// Touch-down only plays the click sound; the pause itself happens on touch-up.
    	if(!StaticVariables.game_Pause){
			    mAudioScript.playButtonClickSound();
        }
		
	}
    public void pauseButtonUpClickListener(GameObject Sender)
    {
		// This handler only enters pause: game_Pause goes from false to true, the pause menu
		// appears and the controls hide. It never clears game_Pause.
		if(!StaticVariables.game_Pause){
			PauseObject.SetActive(true);
            StaticVariables.game_Pause = !StaticVariables.game_Pause;
			if(StaticVariables.game_Pause && StaticVariables.soundsEnabled){
                GameObject.Find("gameplay").audio.Pause();
            }
			
			Controls.SetActive(false);
        }
	}
	private Vector3 mainCameraActualPosition;
	private void Update(){
		// While paused, Update stops the bull's animation and pauses the "eat" audio every frame.
		if(StaticVariables.game_Pause){
            animation.Stop();
        }
		if(StaticVariables.game_Pause){
			GameObject.Find("eat").audio.Pause();
		}
        if (StaticVariables.isHorseDead)
        {
            GameObject.Find("gameplay").audio.Pause(); //bull dead , stop sound
        }
		// Stage mode counts time down only while unpaused. For example, a timefloat of 10.4 with a
		// deltaTime of 0.5 becomes 9.9, and the int cast gives 9. The cast truncates toward zero,
		// so timeInt reads 0 as soon as timefloat drops below 1.
		if(StaticVariables.gameMode==2){//stage mode
			if(!StaticVariables.game_Pause){
                if (StaticVariables.isHorseDead || StaticVariables.timeInt == 0)
                {
                    GameObject.Find("gameplay").audio.Pause(); //bull dead , stop sound
                }
				if(StaticVariables.game_Pause){
					GameObject.Find("eat").audio.Pause();
				}
				// reduce current-level time
                StaticVariables.timefloat=StaticVariables.timefloat-Time.deltaTime;
                StaticVariables.timeInt=(int)StaticVariables.timefloat;  
            }
            if(timeText){
                timeText.text=StaticVariables.timeInt+ string.Empty;
            }
            // Runs on every frame in which timeInt is 0. It hides the controls, shows game over,
            // calls callAd and resets the statics.
            if(StaticVariables.timeInt==0){
                animation.Stop();
                Controls.SetActive(false);
                GameOverObj.SetActive(true);
                callAd();
                StaticVariables.resetValues();
            }
			
			//win if reached hurdle limit
			if(StaticVariables.hurdlecrossed==15){
				print("game win");
				StaticVariables.game_Pause = true;
				Controls.SetActive(false);
				GameWinObj.SetActive(true);
                callAd();
			}
		}
		
		//update score,health
		if(scoreText && healthText  && StaticVariables.gameMode==2){
		scoreText.text=StaticVariables.mScore+ string.Empty;
		healthText.text=StaticVariables.mHealth+ string.Empty;
		}else if(scoreText && StaticVariables.gameMode==1){//survival mode
		scoreText.text=StaticVariables.mScore+ string.Empty;
		}
		
		//android back key goes to the how-to-play screen
		if(Input.GetKeyDown(KeyCode.Escape) && Application.platform==RuntimePlatform.Android){
			Application.LoadLevel("howtoplay");
		}
		// The space key copies the jump button. Releasing it clears isBullJumping and starts
		// another stopjump, so JumpAnimStop also runs 1.3 s after release.
		if(Input.GetKeyDown("space")){
			JumButtonClickListener(JumpButton);
		}
		if(Input.GetKeyUp("space")){
			StaticVariables.isBullJumping = false;
			StartCoroutine(stopjump());
		}

        // isHorseDead is set first, so this block runs once per death. The death animation plays
        // at 1.5x speed on the player transform, and game over appears after 1 s.
        if (StaticVariables.mHealth <= 0 && !StaticVariables.isHorseDead)
        {
            StaticVariables.isHorseDead = true;//protect from multiple calls
            player.animation.Stop();
            player.animation.Play("BullDeath");
            player.animation["BullDeath"].speed = 1.5f;
            Controls.SetActive(false);
            StartCoroutine(gameover());
        }
	}
    IEnumerator gameover()
    {
        yield return new WaitForSeconds(1.0f);
        print("gameover");
        DeathAnimationEnd();
       
    }
    public void DeathAnimationEnd()
    {
        // Setting game_Pause makes Update stop the animation and the "eat" audio from then on.
        GameOverObj.SetActive(true);
        StaticVariables.game_Pause = true;
        callAd();
    }
    public void DeathAnimStart()
    {
        // Like the three methods below, this only plays one AudioScript track by index, so it
        // needs mAudioScript from Start.
        mAudioScript.playMusic(11);
    }
    public void snifAnimStart()
    {
        mAudioScript.playMusic(1);
    }
    public void lookingAroundAnimStart()
    {
        mAudioScript.playMusic(4);
    }
    public void HorseKickGroundAnimStart()
    {
        mAudioScript.playMusic(3);
    }
	#endregion
    private void OnCollisionEnter (Collision collision)
    {
         // Every collision plays track 9, whatever was hit.
         mAudioScript.playMusic(9);
    }
    private void callAd()
    {
        // Does nothing once AdShown is false. Both branches flip AdOne, so each call that gets
        // through toggles it once.
        if (AdShown)
        {
                AdShown = false;
                
                if (AdOne)
                {
                    AdOne = !AdOne;
                }
                else
                {
                    AdOne = !AdOne;
                }
        }
    }
}
