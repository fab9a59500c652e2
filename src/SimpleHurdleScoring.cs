/*
 * On first contact with a "Horse" object, takes 5 from the score and 5 from health, each only if
 * it is at least 5, so a score of 3 stays 3. The flag blocks repeats until the horse leaves.
 */
using UnityEngine;

public class SimpleHurdleScoring : MonoBehaviour {
	
	bool isCollidedwithFence=false;
	void OnCollisionEnter (Collision obj)
	{
		print ("Collision in SimpleHurdle: " + obj.transform.tag);
		if (isCollidedwithFence == false && obj.transform.tag.Equals ("Horse"))
		{
			
			isCollidedwithFence = true;
			if(StaticVariables.mScore>=5)
			{
				StaticVariables.mScore -= 5;
			}
			
			if(StaticVariables.mHealth>=5)
			{
				StaticVariables.mHealth -= 5;
			}
			
		}
	}
	
	void OnCollisionExit (Collision obj)
	{
		if(obj.transform.tag.Equals ("Horse"))
		{
			isCollidedwithFence = false;
		}
	}
}
