/*
 * Records a hurdle's starting pose and awards score when the player passes through its trigger. In
 * challenge mode it costs health when the player touches and then leaves the solid hurdle, and
 * Update later returns the hurdle to its recorded pose. The trigger and fence flags keep a pass
 * that is already a hit from also scoring.
 */
using UnityEngine;
using System.Collections;

public class HurdleLogic : MonoBehaviour {
	
	Transform mHurdle;
	Transform tHurdle;
	Vector3 orignalPosition;
	Vector3 orignalRotation;
	float delayTime = 3;
	bool isCollidedwithTriger;
	bool isCollidedwithFence;
	/// <summary>
	/// This is set on collision exit in challenge mode. While it is set and the horse is alive,
	/// Update counts delayTime down and then restores the hurdle.
	/// </summary>
	private bool checkForHurdleReset;
	
	AudioScript mAudioScript;
	
	
	
	void Awake () {
		mHurdle = transform;		
		orignalPosition = mHurdle.position;
		orignalRotation = mHurdle.eulerAngles;
		mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
		
		tHurdle = transform;	
		tHurdle.position = orignalPosition;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(checkForHurdleReset && (!StaticVariables.isHorseDead))
		{
			//check for resetting hurdle		
			delayTime -= 1*Time.deltaTime;
			
			// The first reset waits the initial 3 seconds, and later resets wait 2 because the
			// timer is refilled with 2 here.
			if(delayTime <= 0)
			{
				mHurdle.position = orignalPosition;
				mHurdle.eulerAngles = orignalRotation;
				delayTime = 2;
				checkForHurdleReset = false;	
				rigidbody.velocity = Vector3.zero;
				rigidbody.angularVelocity = Vector3.zero;		
				// The shared flag is flipped rather than set, so each reset toggles it.
				StaticVariables.hurdleTouched = !StaticVariables.hurdleTouched;
			}
		}
			
	}
	
	void OnTriggerEnter (Collider other)
	{
		if(other.tag.Equals("Player") && !isCollidedwithTriger && !isCollidedwithFence)
		{	
			isCollidedwithTriger = true;
		
			GameObject.FindGameObjectWithTag("scorepopup").AddComponent<point>().PointSkin = Resources.Load("GetPoint") as GUISkin;
			StartCoroutine(stopscorepopup());
		}
		
	}
	
	 /// <summary>
	 /// After one second, adds score_increment twice and destroys every point component on the
	 /// scorepopup object, whichever hurdle added it.
	 /// </summary>
	 System.Collections.IEnumerator stopscorepopup() {
        yield return new WaitForSeconds(1);
        point[] objs= GameObject.FindGameObjectWithTag("scorepopup").GetComponents<point>();
		StaticVariables.mScore += StaticVariables.score_increment;
		StaticVariables.mScore += StaticVariables.score_increment;
        foreach (point i in objs) {
            Destroy(i);
        }
    }
	
	void OnTriggerExit(Collider other)
	{
		if(other.tag.Equals("Player"))
		{
			isCollidedwithTriger = false;
		}
	}
	
	void OnCollisionEnter (Collision obj)
	{
		// A hit counts only while the hurdle sits exactly at its recorded position, so touching a
		// knocked hurdle before it resets is ignored.
		if(obj.transform.tag.Equals("Player") && mHurdle.position == orignalPosition)
		{
			StaticVariables.hurdlecrossed++;
			isCollidedwithFence = true;
			GameObject.Find("crash").audio.Play();
		}
	}
	
	
	void OnCollisionExit(Collision obj)
	{
		if(obj.transform.tag.Equals("Player"))
		{	
			// health_decrement is subtracted twice, so 100 with a decrement of 20 becomes 60.
			if(StaticVariables.mHealth >= StaticVariables.health_decrement && StaticVariables.gameMode == 2)				
			{
				checkForHurdleReset = true;
				GameObject.Find("Healthbg").GetComponent<DinoHealth>().reduceHealth(20);
				StaticVariables.mHealth -= StaticVariables.health_decrement;
				StaticVariables.mHealth -= StaticVariables.health_decrement;
				
			}
			isCollidedwithFence = false;
			
		}
	}
}
