/*
 * Turns this object each frame to face the camera found as MainCamera. It scales the object with
 * its distance from Camera.main so it keeps a steady size on screen, and pins its local height
 * yOffset above the root's first child.
 */
using UnityEngine;

public class HealthLook : MonoBehaviour {

	Camera mainCamera;
	float camX;
	public float yOffset = 0.0f;
	public float sizeOffset ;
	
	// Use this for initialization
	void Start () {
		mainCamera = GameObject.Find("MainCamera").camera;
		camX = mainCamera.transform.localEulerAngles.y;
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt(mainCamera.transform);
		  
		float distanceToTarget = (Camera.main.transform.position - transform.position).magnitude;
		// With a distance of 10 and a sizeOffset of 5, the scale is 2 on every axis.
		transform.localScale = new Vector3(distanceToTarget/sizeOffset, distanceToTarget/sizeOffset, distanceToTarget/sizeOffset);
		
		float tYOffset = transform.root.GetChild(0).localPosition.y + yOffset;
		transform.localPosition = new Vector3(transform.localPosition.x, tYOffset, transform.localPosition.z);
		
		
	}
}
