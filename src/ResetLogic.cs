/*
 * Puts a knocked hurdle back in place. Contact with a "Player" object starts a countdown, and when
 * it runs out the pose stored in Awake is restored and the Rigidbody is stopped.
 */
using UnityEngine;

public class ResetLogic : MonoBehaviour {
	float delayTime=5;
	Transform mHurdle;
	Vector3 orignalPosition;
	Vector3 orignalRotation;
	bool isCollidedwithTriger;
	bool isCollidedwithFence;
	
	bool checkForHurdleReset;
	AudioScript mAudioScript;
	
	
	void Awake()
	{
		mHurdle = transform;
		orignalPosition = mHurdle.position;
		orignalRotation = mHurdle.eulerAngles;
	}
	
	void Update()
	{
		
		if(checkForHurdleReset && !StaticVariables.isHorseDead)
		{
			// Counts down only while the horse is alive. Later contacts do not restart the
			// countdown.
			delayTime -= 1*Time.deltaTime;
			
			if(delayTime<=0)
			{
				
				mHurdle.position=orignalPosition;
				mHurdle.eulerAngles=orignalRotation;
				// After the first reset the wait becomes 8 seconds instead of 5.
				delayTime=8;
				
				checkForHurdleReset = false;
				rigidbody.velocity=Vector3.zero;
				rigidbody.angularVelocity=Vector3.zero;
			}
		}
		
	}
	
	void OnCollisionEnter (Collision obj)
	{
		
		if (obj.transform.tag.Equals ("Player"))
		{
			
			checkForHurdleReset = true;
		}
	}
	
	void OnCollisionExit (Collision obj)
	{
		if(obj.transform.tag.Equals ("Player"))
		{
			
		}
	}
}
