/*
 * Draws a centered confirmation window while the static show flag is true, and lets the player
 * load the main menu scene or dismiss the window. Sizes are written for a 960 by 540 reference
 * screen and scaled to the real screen by getX and getY.
 */
using UnityEngine;

public class GameMenu : MonoBehaviour {
	
	public static bool show = false;
	
	private Rect windowRect;
	private float guiRatio;
	private float sWidth;
	
	Vector3 GUIsF;
	float x;
	float y;
	
	void OnGUI()
	{
		if(show)
		{
			windowRect = GUI.Window (0,windowRect , DialogWindow, "Back to Main Menu?" );
		}
	}
	
	void DialogWindow(int windowID)
	{
		if(GUI.Button(new Rect(getX(5), getY(40), windowRect.width - getX(10), getY(30)),"Main Menu"))
		{
			Application.LoadLevel("MainMenu3D");
			show = false;
		}
		
		if(GUI.Button(new Rect(getX(5), getY(80), windowRect.width - getX(10), getY(30)),"Not Now"))
		{
			show = false;			
		}
	}
	
	public void Open()
	{
		show = true;
	}
	
	void Awake()
	{	
		// Center the window
		windowRect = new Rect((Screen.width - getX(200))/2,(Screen.height-getY(150))/2,getX(200), getY(150));		
    }
	
	
	/// <summary>
	/// For example, on a 1920-wide screen getX(200) gives 200/960*100 = 20.83, then 20.83/100*1920
	/// = 400 pixels.
	/// </summary>
	public float getX(float value)
	{
		x = (value/960)*100;
		return (x/100)*Screen.width;
	}
		
	public float getY(float value)
	{
		y = (value/540)*100;
		return (y/100)*Screen.height;
	}
}
