/*
 * Creates one AudioSource per assigned clip on this GameObject and plays them by integer code, so
 * other scripts trigger horse action, movement, crash and UI sounds through playMusic and
 * playButtonClickSound. The sources are built in Awake, which runs before any Start, so a caller
 * that looks this component up in its own Start finds every source ready. All playback is gated by
 * the shared StaticVariables.soundsEnabled flag.
 */
using UnityEngine;

public class AudioScript : MonoBehaviour {

	private AudioSource backLegSource;
	private AudioSource breathingSource;
	
	private AudioSource bgMusicAudioSource;
	private AudioSource horseStandSource; 
	private AudioSource sniffSource; 
	private AudioSource kickGroundSource; 
	private AudioSource lookAroundSource; 
	private AudioSource eatingSource; 

	private AudioSource buttonClickSource;

	private AudioSource trotClipSource;
	private AudioSource walkSource;
	private AudioSource runSource;

	private AudioSource crashSource;
	private AudioSource singleWheenSource;

	public AudioClip backLegClip; 
	public AudioClip breathingClip; 
	public AudioClip bgMusic; 
	public AudioClip horseStandClip; 
	public AudioClip SniffClip; 
	public AudioClip kickGroundClip; 
	public AudioClip lookAroundClip; 
	public AudioClip eatingClip; 
	public AudioClip buttonClick;

	public AudioClip trotClip;
	public AudioClip walkClip;
	public AudioClip runClip;

	public AudioClip singleWheenClip;
	public AudioClip crashClip;


	// Use this for initialization
	void Start () {


	}

	/// <summary>
	/// Each call adds a separate AudioSource component to this GameObject, so several clips can
	/// sound at once, each with its own volume. The clip, looping, play-on-awake and volume are set
	/// here and not changed anywhere else in this class.
	/// </summary>
	AudioSource getAudioSource(AudioClip clip,bool loop,bool playAwake,float vol){
		
		AudioSource source = (AudioSource)gameObject.AddComponent ("AudioSource");
		source.clip = clip;
		source.loop = loop;
		source.playOnAwake = playAwake;
		source.volume = vol;
		
		return source;
	}

	void Awake(){

				// Only the background music loops and is marked to play on awake; every other
				// source is one-shot. Volumes range from 0.2 for the standing sound to 1 for most
				// movement and UI sounds.
				bgMusicAudioSource = getAudioSource (bgMusic, true, true, 0.5f);
				horseStandSource = getAudioSource (horseStandClip, false, false, 0.20f);
				sniffSource = getAudioSource (SniffClip, false, false, 0.3f);
				kickGroundSource = getAudioSource (kickGroundClip, false, false, 0.3f);
				lookAroundSource = getAudioSource (lookAroundClip, false, false, 1f);
				eatingSource = getAudioSource (eatingClip, false, false, 0.5f);
		
				trotClipSource = getAudioSource (trotClip, false, false, 1.00f);
				walkSource = getAudioSource (walkClip, false, false, 1.00f);

				crashSource = getAudioSource (crashClip, false, false, 1.00f);
				runSource = getAudioSource (runClip, false, false, 1.00f);


				singleWheenSource = getAudioSource (singleWheenClip, false, false, 0.5f);

				backLegSource = getAudioSource (backLegClip, false, false, 1.00f);

				breathingSource = getAudioSource (breathingClip, false, false, 1.00f);

				buttonClickSource = getAudioSource (buttonClick, false, false, 1.00f);





		}

	public void StopSounds(int anim){
		
	}

	/// <summary>
	/// Codes are -1 background music, 0 stand, 1 sniff, 2 eating, 3 kick ground, 4 look around, 5
	/// trot, 6 walk, 7 run, 8 singleWheen, 9 crash, 11 back leg and 12 breathing; any other code
	/// plays nothing. With sounds disabled, only -2 does anything, and it stops the background
	/// music; with sounds enabled, -2 does nothing.
	/// </summary>
	public void playMusic(int animation){

		if(StaticVariables.soundsEnabled){
			StopSounds (animation);
			if(animation == 0){
				horseStandSource.Play ();
			}	
			else if(animation == 1){
				sniffSource.Play ();
			}
			else if(animation == 3){
				kickGroundSource.Play ();
			}
			else if(animation == 4){
				lookAroundSource.Play ();
			}
			else if(animation == 2){
				eatingSource.Play ();
			}
			else if(animation == -1){
				bgMusicAudioSource.Play ();	
			}
			else if(animation == 5 ){
					
				// Codes 5, 6, 7, 9 and 12 start their clip only when it is not already playing, so
				// a caller that invokes them every frame hears one uninterrupted clip. The other
				// codes restart their clip from the beginning on each call.
				if(!trotClipSource.isPlaying)
					trotClipSource.Play();
			}
			else if(animation == 6 ){
							
				if(!walkSource.isPlaying)
					walkSource.Play();
			}
			else if(animation == 7 ){
				
				if(!runSource.isPlaying)
					runSource.Play();
			}
			else if(animation == 8 ){
				
				singleWheenSource.Play();
			}
			else if(animation == 9 ){
				
				if(!crashSource.isPlaying)
					crashSource.Play();
			}
			else if(animation == 11 ){				
				backLegSource.Play();
			}
			else if(animation == 12 ){		
								
				if(!breathingSource.isPlaying)
					breathingSource.Play();
			}
		

		}
		else if(animation == -2){
			bgMusicAudioSource.Stop();		
		}
		
	}
	public void playButtonClickSound(){
		if(StaticVariables.soundsEnabled){
			buttonClickSource.Play();	
		}
	}

}
