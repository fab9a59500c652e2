/*
 * Drives a bull with an on-screen touch joystick, which is a GUITexture whose resting position is
 * stored at start. Update claims the first touch that hits the texture. Each frame after that it
 * finds that finger again, moves the knob toward it within maxJoyDelta, and turns and moves the
 * player's CharacterController. The knob's offset picks a speed tier, and the tier chooses the
 * walk or run clip and sound. Releasing puts the knob back, plays the next idle clip and restarts
 * a one-second coroutine; if the joystick is still untouched when it ends, it switches from the
 * main camera to the side camera.
 */
using UnityEngine;
using System.Collections;

public class PlayerJoyStick : MonoBehaviour {
	
	public Transform player;
	/// <summary>
	/// Set by the speed tier in moveJoyStick. moveHorseWithRotation uses it for turning and for
	/// forward or backward movement.
	/// </summary>
	float speed = 1;
	
	private CharacterController controller;
	
	private Vector3 joystickOrigionalpos;
	private Vector3 joyDelta;
	
	private Transform joyTrans;
	
	public GameObject MainCamera;
	public GameObject FrontCamera;
	public GameObject SideCamera;
	
	
	bool isMovingBackWard = false;
	int touchToWatch = -1;
	int fingerToWatch = -1;
	
	bool isJoyStickTouched;
	
	float distanceSpeed;
	
	public float playerSpeed = 0.5f;
	public float maxJoyDelta = 0.05f;
	
	ClickListeners mClickListener;
	string[] AnimationClipsIdle;
	string[] AnimationClipsWalk;
	/// <summary>
	/// Starts at 3, so idle clips play in the order 3, 4, 5, 1, 2, 3 and so on. Index 0 is never
	/// reached.
	/// </summary>
	int animIndex = 3;
	/// <summary>
	/// Holds the running camera coroutine so it can be stopped before a new one starts.
	/// </summary>
	IEnumerator idleCamera;
	
	void Start () {
		
		joyTrans = transform;
		joystickOrigionalpos = transform.position;
		controller = player.gameObject.GetComponent<CharacterController>();
		AnimationClipsIdle = new string[] {"BullIdle","BullGrazing","BullIdle","BullGrazing","BullPreCharge","BullIdle"};
		AnimationClipsWalk =new string[] { "BullWalking","BullWalking","BullRunning"};
		runIdleAnim ();
		idleCamera = startidleanimation();
		StartCoroutine(idleCamera);
		
	}
	
	void Update()
	{
		// While the game is paused, the named audio sources are paused and no joystick input is
		// read.
		if(StaticVariables.game_Pause)
		{
			GameObject.Find("eat").audio.Pause();
			GameObject.Find("walk").audio.Pause();
			GameObject.Find("run").audio.Pause();	
		}
		if(!StaticVariables.game_Pause)
		{
		// Only a touch inside the joystick texture starts control; fingerToWatch keeps that touch's
		// finger id, and touchToWatch its index in this frame's touch list.
		if (Input.touchCount > 0 && isJoyStickTouched == false)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				if(guiTexture != null)
				{
					if(guiTexture.HitTest(Input.GetTouch(i).position))
					{isJoyStickTouched = true;
						touchToWatch = i;
						fingerToWatch = Input.GetTouch(i).fingerId;
						break;
					}
				}
				
			}
		}
		else if (Input.touchCount == 0 && isJoyStickTouched == true && !StaticVariables.isJumpButton)
		{
			MainCamera.SetActive(true);
			SideCamera.SetActive(false);
			
				
				isJoyStickTouched = false;
				joyTrans.position = joystickOrigionalpos;
				touchToWatch = -1;
				StaticVariables.isHorseMoving=false;
				runIdleAnim ();
				// The earlier camera timer is stopped, so only the last release switches cameras.
				StopCoroutine(idleCamera);
				idleCamera = startidleanimation();
				StartCoroutine(idleCamera);
				print("JoystickTouch");
			
			
		}
		
		if (isJoyStickTouched && Input.touchCount > 0)
		{
			// Control holds only while the joystick's own touch stays in the left quarter of the
			// screen; dragging past it, or lifting it, releases the joystick.
			touchToWatch = -1;
			for (int i = 0; i < Input.touchCount; i++)
			{
				if(Input.GetTouch(i).fingerId == fingerToWatch)
					touchToWatch = i;
			}
			// Screen.width/4 is integer division. On a 1080-wide screen the touch must stay below
			// x 270.
			if(touchToWatch >= 0 && Input.GetTouch(touchToWatch).position.x<Screen.width/4)
			{
				joyTrans.position = moveJoyStick();
				moveHorseWithRotation();
				MainCamera.SetActive(true);
				SideCamera.SetActive(false);
				StaticVariables.isHorseMoving=true;
			}
			else
			{
				isJoyStickTouched = false;
				joyTrans.position = joystickOrigionalpos;
				StaticVariables.isHorseMoving=false;
				runIdleAnim ();
				StopCoroutine(idleCamera);
				idleCamera = startidleanimation();
				StartCoroutine(idleCamera);
			}
		}
		}
	}
	
	IEnumerator startidleanimation()
	{
		// If the joystick is touched again within that second, the cameras stay as they are.
		yield return new WaitForSeconds(1);
		if(!isJoyStickTouched)	
			{
			MainCamera.SetActive(false);
			SideCamera.SetActive(true);
			}
	}
	
	Vector3 moveJoyStick()
	{
	

		// Touch pixels become 0-to-1 screen fractions, the same space as the knob's resting
		// position.
		float clampPosX = (Input.GetTouch(touchToWatch).position.x)/Screen.width;
		float clampPosY = (Input.GetTouch(touchToWatch).position.y)/Screen.height;

		// The offset from rest is clamped to maxJoyDelta. Example: with rest at (0.1, 0.1), the
		// default 0.05 and a touch at (0.13, 0.14), the offset (0.03, 0.04) has length 0.05 and is
		// kept whole.
		Vector3 temp = Vector3.ClampMagnitude(new Vector3(clampPosX-joystickOrigionalpos.x,clampPosY-joystickOrigionalpos.y,0), maxJoyDelta) + joystickOrigionalpos;

		// The z part is the sideways offset and drives turning. The x part is the negated vertical
		// offset.
		joyDelta = new Vector3(-1 *(temp.y - joystickOrigionalpos.y),0,temp.x - joystickOrigionalpos.x);		
		distanceSpeed = Vector3.Distance(temp,joystickOrigionalpos);
						
		// This compares the knob's absolute height, not its offset, so any knob position below
		// 0.11 of the screen counts as backward.
		if(temp.y<0.11)
		{
			isMovingBackWard=true;
		}
		else {
			isMovingBackWard=false;
		}
		
		// distanceSpeed never exceeds maxJoyDelta, so the run tier above 0.07 is reached only when
		// maxJoyDelta is set above 0.07 in the inspector.
		if (distanceSpeed < 0.04 || isMovingBackWard)
		{
			
			speed = 6;			
			
			// The walk clip and sound change only while the joystick is held and the jump button
			// is not pressed. The speed is set in either case.
			if(isJoyStickTouched && !StaticVariables.isJumpButtonPressed)
			{
				runWalkAnim(0);
				if(StaticVariables.soundsEnabled){
					GameObject.Find("eat").audio.Pause();
					GameObject.Find("walk").audio.Play();
					GameObject.Find("run").audio.Pause();
				}
				
			}
			
		}
		else if ( distanceSpeed >= 0.04 &&  distanceSpeed <= 0.07)
		{
			
			speed = 6;
			if(isJoyStickTouched && !StaticVariables.isJumpButtonPressed)
			{
				runWalkAnim(1);
				if(StaticVariables.soundsEnabled){
					GameObject.Find("eat").audio.Pause();
					GameObject.Find("walk").audio.Play();
					GameObject.Find("run").audio.Pause();
				}
			}
		}
		else if ( distanceSpeed > 0.07)
		{
			
			speed = 12;			
			if(isJoyStickTouched && !StaticVariables.isJumpButtonPressed)
			{
				runWalkAnim(2);
				if(StaticVariables.soundsEnabled){
					GameObject.Find("eat").audio.Pause();
					GameObject.Find("walk").audio.Pause();
					GameObject.Find("run").audio.Play();
				}
			}
		}
		
		return temp;
	}
	
	public void runIdleAnim()
	{
		if(StaticVariables.isHorseDead==false)
		{
			// Plays the clip at animIndex, then advances the index and wraps it. The eat sound
			// plays only when sounds are enabled.
			player.animation.Play(AnimationClipsIdle[animIndex]);
			animIndex++;
			if(animIndex>5)
			{
				animIndex=1;
			}
			if(StaticVariables.soundsEnabled){
				GameObject.Find("eat").audio.Play();
				GameObject.Find("walk").audio.Pause();
				GameObject.Find("run").audio.Pause();
			}
		}
	}
	public void runWalkAnim(int animIndexX)
	{
		if(StaticVariables.isHorseDead==false)
		{
			player.animation.Play(AnimationClipsWalk[animIndexX]);
			// Index 2 (running) is the run tier's clip, played at speed 5.
			if(animIndexX==2)
			{
				player.animation[AnimationClipsWalk[animIndexX]].speed=5;
			}
			else if(animIndexX==1)
			{
				player.animation[AnimationClipsWalk[animIndexX]].speed=3;
			}
			
			else if(animIndexX==0)
			{
				player.animation[AnimationClipsWalk[animIndexX]].speed=3;
			}
		}
	}
	
	public void moveHorseWithRotation()
	{
		if(StaticVariables.isHorseDead==false)
		{
			// Rotate takes degrees and is not scaled by frame time. An offset of 0.03 with speed 6
			// turns 0.03 × 6 × 8 = 1.44 degrees each frame.
			player.Rotate( player.up*( joyDelta.z ) * speed *8);
			
			if(isMovingBackWard)
			{
				// Movement is scaled by frame time, so speed 6 with playerSpeed 0.5 moves 3 units
				// per second, here backward.
				controller.Move( player.TransformDirection( Vector3.forward  * Time.deltaTime * speed *  playerSpeed * -1 ) );
			}
			else
			{
				controller.Move( player.TransformDirection( Vector3.forward  * Time.deltaTime * playerSpeed * speed) );
			}
			StaticVariables.isHorseMoving = true;
		}	
		
	}
}
