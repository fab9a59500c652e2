/*
 * Handles the player striking an obstacle and picks one outcome by this object's tag. Heavy
 * objects hit while the jump button is held get mass 1, a forward push, a power-hit sound and four
 * score increments. Without the jump they play a crash and show a hint sprite for 1.5 seconds. A
 * goat gives three increments and any other object one, each adding its own popup component to
 * scorepopup1, and every collision exit schedules removal of point1 popups.
 */
using UnityEngine;
using System.Collections;

public class ObjectsCollsion : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Hides the hint 1.5 seconds after a plain heavy crash. Overlapping crashes each start their
	/// own timer, and the earliest one to finish hides the hint.
	/// </summary>
	System.Collections.IEnumerator disablehelp() {
        yield return new WaitForSeconds(1.5f);
		
		GameObject.Find("helpforuser").GetComponent<SpriteRenderer>().enabled = false;
	}
	
	void OnCollisionEnter (Collision obj)
	{
		// Branch order matters, because the jump-held heavy cases must come before the plain heavy
		// cases, which test the same tags without the jump flag.
		if(transform.collider.tag.Equals("heavyobjects") && obj.transform.tag.Equals("Player") && StaticVariables.isJumpButtonPressed)
		{
			// With mass 1 the small push can move the object; for example, 100 times a
			// fixedDeltaTime of 0.02 is a force of 2.
			transform.collider.rigidbody.mass = 1;
			transform.rigidbody.AddForce(Vector3.forward * 100 * Time.fixedDeltaTime); 
StaticVariables.mScore += StaticVariables.score_increment;
StaticVariables.mScore += StaticVariables.score_increment;
StaticVariables.mScore += StaticVariables.score_increment;
StaticVariables.mScore += StaticVariables.score_increment;
			GameObject.Find("powerhit").audio.Play();
			GameObject.FindGameObjectWithTag("scorepopup1").AddComponent<point2>().PointSkin = Resources.Load("GetPoint") as GUISkin;
		}
	
		else if(transform.collider.tag.Equals("heavyobjects1") && obj.transform.tag.Equals("Player") && StaticVariables.isJumpButtonPressed)
		{
			transform.collider.rigidbody.mass = 1;
			transform.rigidbody.AddForce(Vector3.forward * 100 * Time.fixedDeltaTime); 
StaticVariables.mScore += StaticVariables.score_increment;
StaticVariables.mScore += StaticVariables.score_increment;
StaticVariables.mScore += StaticVariables.score_increment;
StaticVariables.mScore += StaticVariables.score_increment;
			GameObject.Find("powerhit").audio.Play();
			GameObject.FindGameObjectWithTag("scorepopup1").AddComponent<point2>().PointSkin = Resources.Load("GetPoint") as GUISkin;
		}
	
	else if(transform.collider.tag.Equals("heavyobjects") && obj.transform.tag.Equals("Player")) 
	{
			GameObject.Find("crash").audio.Play();
			GameObject.Find("helpforuser").GetComponent<SpriteRenderer>().enabled = true;
			StartCoroutine(disablehelp());
	}
	else if(transform.collider.tag.Equals("heavyobjects1") && obj.transform.tag.Equals("Player")) 
	{
			GameObject.Find("crash").audio.Play();
			GameObject.Find("helpforuser").GetComponent<SpriteRenderer>().enabled = true;
			StartCoroutine(disablehelp());
		
	}
	else if(transform.collider.tag.Equals("goat") && obj.transform.tag.Equals("Player")) 
	{
	StaticVariables.mScore += StaticVariables.score_increment;
	StaticVariables.mScore += StaticVariables.score_increment;
	StaticVariables.mScore += StaticVariables.score_increment;
			
			GameObject.Find("Sheep").audio.Play();
			GameObject.FindGameObjectWithTag("scorepopup1").AddComponent<point3>().PointSkin = Resources.Load("GetPoint") as GUISkin;
		
	}
	
	else if(obj.transform.tag.Equals("Player")) 
	{
		StaticVariables.mScore += StaticVariables.score_increment;
	
		GameObject.Find("crash").audio.Play();
			GameObject.FindGameObjectWithTag("scorepopup1").AddComponent<point1>().PointSkin = Resources.Load("GetPoint") as GUISkin;
	}
	
	
	}
	
	 System.Collections.IEnumerator stopscorepopup() {
        yield return new WaitForSeconds(1);
		
        point1[] objs= GameObject.FindGameObjectWithTag("scorepopup1").GetComponents<point1>();
		
        foreach (point1 i in objs) {

			
            Destroy(i);
        }
    }
	
	void OnCollisionExit(Collision obj)
	{
		if(obj.transform.tag.Equals("Player")) 
		{			
			
		}
		// This runs on every exit whatever the other collider's tag is, so each collision leaving
		// this object schedules one cleanup a second later.
		StartCoroutine(stopscorepopup());
	}
}
