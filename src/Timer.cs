/*
 * Measures time since the level loaded: elapsed seconds are the current time minus start minus
 * total paused time. StartTimer begins counting, and pause and resume add the paused span.
 * Increment and Decrement shift the start. Toggle fires once per interval set by SetTimeDuration.
 */
using UnityEngine;

public class Timer : MonoBehaviour {
	public bool isStarted = false;
	public bool isPaused = false;
	
	private float timeDelay = 0;
	private double start = -1;
	private double startTime = -1;
	private double seconds = -1;
    
	private double start_paused_seconds = -1;
	private double paused_seconds = -1;
    
    
	/// <summary>
	/// Leaves isStarted false, so readings stay frozen until StartTimer is called again.
	/// </summary>
	public void reset() {
		isStarted = false;
		start_paused_seconds = 0;
		paused_seconds = 0;
		
		isPaused = false;
		start = Time.timeSinceLevelLoad;
		startTime = 0;
	}
    
	public void Stop(){
		reset();
		isPaused = false;
		isStarted = false;
	}
    
	public void StartTimer() {
		// Calling this while the timer is running does nothing. Call Stop first to restart.
		if (isStarted)
			return;
        
		reset();
		startTime = 0;
		start = Time.timeSinceLevelLoad;
		isStarted = true;
		isPaused = false;
	}
    
    
	public void pause(){
		start_paused_seconds = Time.timeSinceLevelLoad;
        isPaused = true;
    }
    
	public void resume(){
		isPaused = false;
        paused_seconds += Time.timeSinceLevelLoad - start_paused_seconds;
    }
    
    
    
    public  void    SetTimeDuration(float t)
    {
        timeDelay = t;
    }
    
    public  void    Increment(float t)
    {
        // Moving start later lowers the elapsed time. If start passes the current time, the timer
        // resets and stops.
        start += t;
        
        if(start > Time.timeSinceLevelLoad)
            reset();
    }
    
    public  void    Decrement(float t)
    {
        // Moving start earlier raises the elapsed time. A negative start resets the timer.
        start -= t;
        
        if(start < 0)
            reset();
    }
    
    
	public  int     GetElapsedTime()
    {
        if(isPaused == false && isStarted)
        {
            seconds = Time.timeSinceLevelLoad - start - paused_seconds;
            return  (int)seconds;
        }
        
        // When paused or stopped, returns the last computed value, or -1 if none has been computed
        // yet.
        return (int)seconds;
    }
    
	public  float   GetElapsedSeconds()
    {
        if(isPaused == false && isStarted)
        {
            seconds = Time.timeSinceLevelLoad - start - paused_seconds;
            return (float)seconds;
        }
        
        return (float)seconds;
    }
    
    public  bool    Toggle()
    {
        if(isPaused == false && isStarted)
        {
            seconds = Time.timeSinceLevelLoad - start - paused_seconds;
            
            // Example: with a 2-second duration, a reading of 2.1 returns true and sets the mark
            // to 2.1, so the next true comes at 4.1 or later.
            if(seconds - startTime >=  timeDelay)
            {
                startTime = seconds;
                
                return true;
            }
            
            return false;
        }
        
        return false;
    }
    
}
