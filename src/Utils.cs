/*
 * Static helpers that scale design-space values to the real screen. Sizes and positions use an
 * 800×480 layout, and object widths use a 960×640 aspect. The class also has key and network
 * checks.
 */
using UnityEngine;

public class Utils
{
	public static float getX(float valX)
	{
		// Maps an x in the 800-wide design to pixels: 400 on a 1920-wide screen gives 960.
		float result = valX/800*100;
		return (result/100f)*Screen.width;
	}

	public static float getY(float valY)
	{
		float result = valY/480*100;
		return (result/100f)*Screen.height;
	}
	
	public bool isBackKeyPressed()
	{
		return Input.GetKeyDown( KeyCode.Escape);
	}

	public static float percX(float valX){
	float result = valX/800*100;
	
	return (result/100f)*Screen.width;
	}
	
	public static float percY(float valY){
	float result = valY/480*100;		
	return (result/100f)*Screen.height;
	}
	
	public static Vector3 getVector3(Vector3 vect){
		// Multiplies x by the real aspect ratio over 800/480. On a 1920×1080 screen that is 0.6 ×
		// 1.78 ≈ 1.07.
		vect.x = vect.x * 480/800*Screen.width/Screen.height;
		return vect;
	}
	
	public static void makeMultiresObject(Transform obj)
	{
		
		float tempXScale=obj.localScale.x;
		// Scales width by the real aspect ratio over 960/640; only x scale and x position are
		// changed.
		float x=tempXScale*640/960*Screen.width/Screen.height;
		
		obj.localScale=new Vector3(x,obj.localScale.y,obj.localScale.z);
		float tempXPos=obj.localPosition.x;
		
		// On a 1920×1080 screen, scale and position are both multiplied by 640/960 × 1.78 ≈ 1.19.
		float x1=tempXPos*640/960*Screen.width/Screen.height;
		obj.localPosition=new Vector3(x1,obj.localPosition.y,obj.localPosition.z);
	}
	
	
	public static float getMultiObjectX(Transform obj)
	{
		
		float tempXScale=obj.localScale.x;
		float x=tempXScale*640/960*Screen.width/Screen.height;
		
		return x;
	}
	public static float getMultiObjectY(Transform obj)
	{
		
		float tempYScale=obj.localScale.y;
		float y=tempYScale*960/640*Screen.width/Screen.height;
		
		return y;
	}
	
	public static float getMultiObjPosX(float x)
	{
		float returnPos=x*640/960*Screen.width/Screen.height;
		return returnPos;
	}


	
	public static bool isInternetConnected()
	{
		// Any other reachability, including NotReachable, returns false.
		if(Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork )
			return true;
		else
			return false;
	}

}
