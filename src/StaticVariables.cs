/*
 * Holds game-wide mutable state in static fields that the scripts read and write. The values
 * survive scene loads.
 */
using UnityEngine;

public class StaticVariables {
	public static bool isHorseMoving = false;
	public static bool soundsEnabled = true;
	public static int mScore = 0;
	public static int mHealth = 100;
	public static bool isHorseDead=false;
	
	public static int score_increment = 5;
	public static int health_decrement = 10;
	
	public static int gameMode = 1;
	
	public static bool game_Pause=false;
	
	public static int timeInt = 1;
	
	public static float timefloat = 120;
	
	public static bool isBullJumping = false;
	
	public static bool isJumpButtonPressed = false;
	public static bool isJumpButton = false;
	
	public static int hurdlecrossed=0;
	public static bool hurdleTouched=false;
	
	/// <summary>
	/// Restores round defaults, including setting soundsEnabled back to true. gameMode, timeInt and
	/// both jump-button flags keep their values.
	/// </summary>
	public static void resetValues()
	{
		hurdlecrossed=0;
		isHorseMoving = false;
		soundsEnabled = true;
		mScore = 0;
		mHealth = 100;
		isHorseDead=false;
		score_increment = 5;
		health_decrement = 10;
		game_Pause=false;
		
		isBullJumping = false;
		
		hurdleTouched=false;
		
		timefloat = 120;
	}
	
}
