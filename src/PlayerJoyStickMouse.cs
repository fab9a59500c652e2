/*
 * Uses the same joystick control of the bull, with mouse input on desktop and touch input on
 * Android and iPhone. On those two platforms Update rebuilds the touched state each frame from
 * touches that hit the GUITexture and stores that touch's position. On desktop the touched state
 * lasts from mouse-button down to mouse-button up. While touched, moveJoyStick turns the pointer
 * position into a clamped knob offset and a speed tier, and moveHorseWithRotation turns and moves
 * the CharacterController. Releasing puts the knob back and plays the next idle clip.
 */
using UnityEngine;

public class PlayerJoyStickMouse : MonoBehaviour {
	
	public Transform player;
	
	float speed = 1;
	public bool		isMovingBackWard = false;
	
	private CharacterController controller;
	Vector3 TouchPosition;	
	private Vector3 joystickOrigionalpos;
	private Vector3 joyDelta;
	
	private Transform joyTrans;
	
	public GameObject MainCamera;
	public GameObject FrontCamera;
	public GameObject SideCamera;
	
	bool isJoyStickTouched;
	
	float distanceSpeed;
	
	public float playerSpeed = 0.5f;
	public float maxJoyDelta = 0.05f;
	ClickListeners mClickListener;
	string[] AnimationClipsIdle;
	string[] AnimationClipsWalk;
	int animIndex = 1;
	int fingerId;
	AudioScript mAudioScript;
	
	void Start () {
		
		joyTrans = transform;
		joystickOrigionalpos = transform.position;
	
	AnimationClipsIdle = new string[] {"BullIdle","BullGrazing","BullIdle","BullGrazing","BullIdle","BullGrazing"};
		AnimationClipsWalk =new string[] { "BullWalking","BullWalking","BullRunning"};
		
		mAudioScript=GameObject.Find("HudCamera").GetComponent<AudioScript>();
		controller = player.GetComponent<CharacterController>();
	}
	
	void Update ()
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// Cleared every frame, so on mobile the joystick moves only while some touch currently
			// lies over the texture.
			isJoyStickTouched = false;
			
			for (int i = 0; i < Input.touchCount; i++)
			{
				if(guiTexture != null)
				{
					// Only the first touch that hits is used; the flag skips later touches in the
					// same frame.
					if(guiTexture.HitTest(Input.GetTouch(i).position) && !isJoyStickTouched)
					{
						TouchPosition = Input.GetTouch(i).position;	
						isJoyStickTouched = true;
						fingerId = Input.GetTouch(i).fingerId;
					}
				}
				
				// A release counts only for the finger stored when the joystick was hit. fingerId
				// then becomes -1, so later releases are ignored.
				if(Input.GetTouch(i).phase == TouchPhase.Ended)
				{
					if (Input.GetTouch(i).fingerId == fingerId)
					{
						isJoyStickTouched = false;
						joyTrans.position = joystickOrigionalpos;
						fingerId = -1 ; 
						StaticVariables.isHorseMoving=false;
						runIdleAnim();
						print("JoystickTouch");
					}
				}
			}
		}
		else if (Input.GetMouseButtonDown(0))
		{
			if(guiTexture != null)
			{
				if (guiTexture.HitTest(Input.mousePosition))
				{
					isJoyStickTouched = true;
				}
			}
			
		}
		
		else if (Input.GetMouseButtonUp(0))
		{
			
			isJoyStickTouched = false;
			joyTrans.position = joystickOrigionalpos;
			StaticVariables.isHorseMoving=false;
			runIdleAnim ();
		}
		
		
		
		if (isJoyStickTouched)
		{
			joyTrans.position = moveJoyStick();
			
			moveHorseWithRotation();
		}
	}
	
	
	Vector3 moveJoyStick()
	{
		float clampPosX =  (Input.mousePosition.x)/Screen.width;
		float clampPosY =  (Input.mousePosition.y)/Screen.height;
		
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// On mobile the stored touch position replaces the mouse position.
			clampPosX = (TouchPosition.x)/Screen.width;
			clampPosY = (TouchPosition.y)/Screen.height;
		}
		
		Vector3 temp = Vector3.ClampMagnitude(new Vector3(clampPosX - joystickOrigionalpos.x,clampPosY - joystickOrigionalpos.y,0), maxJoyDelta) + joystickOrigionalpos;
		
		
		joyDelta = new Vector3(-1 * (temp.y - joystickOrigionalpos.y),0,temp.x - joystickOrigionalpos.x);
		distanceSpeed = Vector3.Distance(temp,joystickOrigionalpos);
		
		if(temp.y<0.11)
		{
			
			isMovingBackWard=true;
		}
		else {
			isMovingBackWard=false;
		}
		
		// The tiers set speed to 0.5, 1.5 or 5. The first two play walk index 0 and the top tier
		// plays index 1.
		if (distanceSpeed < 0.04 ||isMovingBackWard)
		{
			speed = 0.5f;			
			if(isJoyStickTouched)
			{
				runWalkAnim(0);
			}
			// runWalkAnim(0) can run twice in one frame when the joystick is touched and jump is
			// not pressed.
			if(!StaticVariables.isJumpButtonPressed)
			{
				runWalkAnim(0);
			}
			
		}
		else if ( distanceSpeed >= 0.04 &&  distanceSpeed <= 0.07)
		{
			speed = 1.5f;
			if(isJoyStickTouched)
			{
				runWalkAnim(0);
			}
			if(!StaticVariables.isJumpButtonPressed)
			{
				runWalkAnim(0);
			}
			
		}
		
		else if ( distanceSpeed > 0.07)
		{
			speed = 5;
			if(!StaticVariables.isJumpButtonPressed)
			{
				runWalkAnim(1);
			}
		}
		return temp;
	}
	
	public void runIdleAnim()
	{
		// Idle clips cycle from index 1 up to the last, then wrap to 1.
		player.animation.Play(AnimationClipsIdle[animIndex]);
		animIndex++;
		if(animIndex>5)
		{
			animIndex=1;
		}
	}
	public void runWalkAnim(int animIndexX)
	{
		player.animation.Play(AnimationClipsWalk[animIndexX]);
		if(animIndexX==0)
		{
			player.animation[AnimationClipsWalk[animIndexX]].speed=1;
		}
		else
		{
			player.animation[AnimationClipsWalk[animIndexX]].speed=3;
		}
	}
	
	public void moveHorseWithRotation()
	{
		// Turning here uses a factor of 4, so an offset of 0.03 with speed 1.5 turns 0.18 degrees
		// per frame.
		player.Rotate( player.up *( joyDelta.z ) * speed*4);
		
		if(isMovingBackWard){
			// Backward movement is a fixed 10 units per second and ignores speed and playerSpeed.
			controller.Move( player.TransformDirection( Vector3.forward  * Time.deltaTime * 10 * -1 ) );
		}
		else {
			// Forward movement with playerSpeed 0.5 and speed 5 is 2.5 units per second.
			controller.Move( player.TransformDirection( Vector3.forward  * Time.deltaTime * playerSpeed*speed) );
		}
		StaticVariables.isHorseMoving = true;
	}
	
	
}
