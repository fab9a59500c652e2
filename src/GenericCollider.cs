/*
 * Plays the crash sound, playMusic code 9, through the AudioScript on the object named "HudCamera"
 * when an object named "Horse" starts colliding with this one.
 */
using UnityEngine;

public class GenericCollider : MonoBehaviour {
	private bool isColliding = false;
	AudioScript mAudioScript;

	// Use this for initialization
	void Start () {
		mAudioScript = GameObject.Find ("HudCamera").GetComponent<AudioScript> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.name == "Horse" && !isColliding) {
						mAudioScript.playMusic (9);
				
				}
	}
	void OnCollisionExit(Collision collisionInfo){
		if (isColliding) {
						isColliding = false;
				}
	}

}
