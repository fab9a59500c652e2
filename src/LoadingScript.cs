using UnityEngine;
using System.Collections;

public class LoadingScript : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		StartCoroutine(RedirectToMainMenu());
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	IEnumerator RedirectToMainMenu()
	{
		// WaitForSeconds counts scaled time, so a timeScale of 0 holds this screen indefinitely.
		yield return new WaitForSeconds(4);
		Application.LoadLevel("MainMenu");
	}

}
