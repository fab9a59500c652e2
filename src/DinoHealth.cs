/*
 * Acts as a health bar: each hit narrows this object's x scale, subtracts the hit's power from
 * health and shows the scene's HealthBar and Health sprites, which hideHealth turns off again one
 * second later.
 */
using UnityEngine;
using System.Collections;

public class DinoHealth : MonoBehaviour {

	public int health = 1;
	public float xAxis;
	private float localX;

	private float healthDecVal = 0.2f;

	private Camera mainCamera;
	private float camX;
	private IEnumerator hideRoutine;

	// Use this for initialization
	void Start () {
		mainCamera = GameObject.Find ("MainCamera").camera;

		camX = mainCamera.transform.localEulerAngles.y;

		localX = this.transform.localEulerAngles.y;
	
	}

	public void reduceHealth(int gunPower){
		GameObject.Find ("HealthBar").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("Health").GetComponent<SpriteRenderer> ().enabled = true;
		// The step is a fixed 0.2 regardless of gunPower, clamped at zero, so a scale of 0.3
		// becomes 0.1 and then 0. health itself is not clamped and can drop below zero.
		if ((this.transform.localScale.x-healthDecVal) > 0) {
						this.transform.localScale -= Vector3.right * healthDecVal;
				} else {
						print ("in else");
						this.transform.localScale = new Vector3 (0, this.transform.localScale.y, this.transform.localScale.z);
				}
		
		health = health-gunPower;
		// Each hit stops the earlier hide coroutine, so the bar hides one second after the last hit.
		if (hideRoutine != null)
			StopCoroutine (hideRoutine);
		hideRoutine = hideHealth ();
		StartCoroutine (hideRoutine);
	}

	IEnumerator hideHealth(){
		yield return new WaitForSeconds (1f);
		GameObject.Find ("HealthBar").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Health").GetComponent<SpriteRenderer> ().enabled = false;
	}
}
