using UnityEngine;

public class BullSelectionScript : MonoBehaviour 
{
	public Camera hudCamera;

	public static bool sound ;

	// Use this for initialization
	void Start () 
	{
		sound = true;
	}
	
	// Update is called once per frame
	void Update ()
	{


		if (Input.GetMouseButtonDown(0))
		{
			// A zero-length direction makes this a point test: it hits whichever 2D collider lies
			// under the tap, mapped through the HUD camera.
			RaycastHit2D hit = Physics2D.Raycast (hudCamera.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			
			if(hit){
				// All three bull tags load the same scene; the bull picked is stored in BullID.
				if(hit.collider.tag == "bull1")
				{
					ClickListeners.BullID = 1;
					Application.LoadLevel("BULL simulator");
					
				}

				else if(hit.collider.tag == "bull2")
				{
					ClickListeners.BullID = 2;
					Application.LoadLevel("BULL simulator");
					
				}

				else if(hit.collider.tag == "bull3")
				{
					ClickListeners.BullID = 3;
					Application.LoadLevel("BULL simulator");
					
				}
}
}
}
}
