using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// One test a job, through the levels the example builds and the commands a user types, then the
/// rules and branches those jobs rest on.
/// </summary>
public class GameTests {
	List<string> lines = new List<string> ();

	/// <summary>
	/// A fresh start at the level, with the game's shared state as a new run has it.
	/// </summary>
	void Start (string level) {
		// Statics outlive a level load and a test, so each start sets them as a new run has them;
		// for the same reason the tests run one at a time.
		StaticVariables.resetValues ();
		// The mode ModeSelection would have set for this level.
		StaticVariables.gameMode = level.Contains ("Challenge") ? 2 : 1;
		StaticVariables.timeInt = 1;
		StaticVariables.isJumpButtonPressed = StaticVariables.isJumpButton = false;
		ClickListeners.BullID = 1;
		GameMenu.show = false;
		// Output gathers across every Start in one test, so a reload shows as a second level line
		// (Job14, Job19).
		EngineHost.output = lines.Add;
		Levels.Start (level);
	}

	static void Run (params string[] commands) {
		foreach (string command in commands)
			Program.Run (command);
	}

	static GameObject Find (string name) {
		return GameObject.Find (name);
	}

	static string Clip () {
		return Find ("Horse").GetComponent<Animation> ().playingClip;
	}

	static AudioSource Source (string clip, string holder = "HudCamera") {
		return Find (holder).GetComponents<AudioSource> ().Single (s => s.clip.name == clip);
	}

	static string Sprite (string name) {
		return Find (name).GetComponent<SpriteRenderer> ().sprite.name;
	}

	[Fact]
	public void Job01_Loading_LoadsMainMenuAfterFourSeconds () {
		Start ("Loading");
		// The switch comes at four seconds: 3.9 is still Loading, 4.1 is not.
		Run ("wait 3.9");
		Assert.Equal ("Loading", EngineHost.level);
		Run ("wait 0.2");
		Assert.Equal ("MainMenu", EngineHost.level);
	}

	[Fact]
	public void Job02_MainMenuSound_FollowsSavedChoiceAndTapFlipsIt () {
		Start ("MainMenu");
		// Set before the first frame, when the saved choice is read; 1 means muted.
		PlayerPrefs.SetInt ("sound", 1);
		Run ("wait 0.1");
		Assert.False (Find ("mm").audio.isPlaying);
		Assert.Equal ("mute", Sprite ("sound"));
		Run ("click sound");
		Assert.True (Find ("mm").audio.isPlaying);
		Assert.Equal ("sound", Sprite ("sound"));
		Assert.Equal (0, PlayerPrefs.GetInt ("sound"));
	}

	[Fact]
	public void Job03_MainMenuButtons_OpenAddressesAndPlayLoadsModeSelection () {
		Start ("MainMenu");
		Run ("click moreapps", "click rateus", "click FB", "click PrivacyPolicy");
		// Called directly as well, so the last two opened addresses are the same: five in all from
		// four clicks.
		Find ("MainMenu").GetComponent<MainMenuScript> ().PrivacyPolicyButtonClicked (null);
		Assert.Contains ("open " + AdNetworkID_Android.MORE_APPS_URL, lines);
		Assert.Contains ("open https://play.google.com/store/apps/details?id=" + AdNetworkID_Android.PACKAGE_NAME, lines);
		string[] opened = lines.Where (l => l.StartsWith ("open ")).ToArray ();
		Assert.Equal (5, opened.Length);
		Assert.Equal (opened[3], opened[4]);
		AudioSource click = Find ("button").audio;
		// Stopped first, so isPlaying below can only come from the Play tap.
		Find ("button").audio.Stop ();
		Run ("click play");
		Assert.True (click.isPlaying);
		Assert.Equal ("ModeSelection", EngineHost.level);
	}

	[Fact]
	public void Job04_MainMenu3D_SoundIdleClipsAndPlay () {
		Start ("MainMenu3D");
		Run ("wait 0.1");
		Assert.True (Source ("bgMusic").isPlaying);
		Run ("click Sound");
		Assert.False (StaticVariables.soundsEnabled);
		Assert.False (Source ("bgMusic").isPlaying);
		Assert.Equal ("sounddisable", Sprite ("Sound"));
		Run ("click Sound", "click MoreApps");
		Assert.True (Source ("bgMusic").isPlaying);
		Assert.True (Source ("buttonClick").isPlaying);
		Animation idle = Find ("IdleBull").GetComponent<Animation> ();
		Find ("MainMenu3D").GetComponent<MainMenuClickListeners> ().runIdleAnim ();
		// The idle clip gives way to the rear-up at three seconds: 2.9 is still idle, 3.1 is not.
		Run ("wait 2.9");
		Assert.Equal ("horse_Idle_mm", idle.playingClip);
		Run ("wait 0.2");
		Assert.Equal ("horse_rear_up_mm", idle.playingClip);
		Assert.True (Source ("horseStandClip").isPlaying);
		Run ("click Play");
		Assert.Equal ("Selection", EngineHost.level);
	}

	[Fact]
	public void Job05_MenuClickListeners_PlayClicksAndLoadsGame () {
		Start ("Menu");
		Run ("wait 0.1");
		AudioSource click = Source ("buttonClick", "Main Camera");
		Run ("click Play");
		Assert.True (click.isPlaying);
		Assert.Equal ("BULL simulator", EngineHost.level);
	}

	[Fact]
	public void Job06_ModeSelection_SetsModeAndLoadsSelection () {
		Start ("ModeSelection");
		Run ("click ChallengeMode");
		Assert.Equal (2, StaticVariables.gameMode);
		Assert.Equal ("Selection", EngineHost.level);
		Start ("ModeSelection");
		// Set to 2 so FreeMode is seen to set 1, not just leave Start's value.
		StaticVariables.gameMode = 2;
		Run ("click FreeMode");
		Assert.Equal (1, StaticVariables.gameMode);
	}

	[Fact]
	public void Job07_Selection_PicksBullAndBackKeyReturns () {
		Start ("Selection");
		StaticVariables.soundsEnabled = false;
		Run ("wait 0.1");
		Assert.False (Find ("mm").audio.isPlaying);
		Run ("click Bull3");
		Assert.Equal (3, ClickListeners.BullID);
		Assert.Equal ("howtoplay", EngineHost.level);
		Start ("Selection");
		// The back key counts only on Android, so the platform goes first.
		Run ("platform Android", "key escape");
		Assert.Equal ("ModeSelection", EngineHost.level);
	}

	[Fact]
	public void Job07_BullSelectionScript_TapOnTaggedBullSetsBullAndLoadsGame () {
		Start ("BullSelection");
		Run ("click bull2");
		Assert.Equal (2, ClickListeners.BullID);
		Assert.Equal ("BULL simulator", EngineHost.level);
	}

	[Fact]
	public void Job08_HowToPlay_PlayLoadsLevelOfModeAndBackKeyReturns () {
		Start ("howtoplay");
		StaticVariables.gameMode = 2;
		Renderer loading = Find ("loading").transform.renderer;
		Run ("click Play");
		Assert.True (loading.enabled);
		Assert.Equal ("Bull Simulator Challenge Mode", EngineHost.level);
		Start ("howtoplay");
		Run ("platform Android", "key escape");
		Assert.Equal ("ModeSelection", EngineHost.level);
	}

	[Fact]
	public void Job09_GameStart_WearsBullSkinFollowsSoundAndResetsRound () {
		Start ("Bull Simulator Free Mode");
		// Set after Levels.Start but before the first frame, which is when the game reads them;
		// the score of 40 is reset for the new round.
		ClickListeners.BullID = 3;
		StaticVariables.soundsEnabled = false;
		StaticVariables.mScore = 40;
		Run ("wait 0.1");
		Assert.Equal ("Bull3", Find ("BullModel").transform.renderer.material.mainTexture.name);
		Assert.False (Find ("gameplay").audio.isPlaying);
		Assert.Equal (0, StaticVariables.mScore);
	}

	[Fact]
	public void Job10_MouseJoystick_DrivesBullBacksUpAndIdlesOnRelease () {
		Start ("Bull Simulator Free Mode");
		// Press on the joystick and drag up and right: the bull moves forward and turns.
		Run ("press 115 96", "drag 160 200", "wait 1");
		Transform bull = Find ("Horse").transform;
		Assert.True (bull.position.z > 0.5f);
		Assert.True (bull.eulerAngles.y > 1);
		Assert.Equal ("BullWalking", Clip ());
		float z = bull.position.z;
		// Dragging straight down below the stick backs the bull up.
		Run ("drag 115 0", "wait 0.5");
		Assert.True (bull.position.z < z);
		Run ("release");
		Assert.Equal ("BullGrazing", Clip ());
		Assert.False (StaticVariables.isHorseMoving);
	}

	[Fact]
	public void Job10_MouseJoystick_IdleClipsCycleOnEachRelease () {
		Start ("Bull Simulator Free Mode");
		// Each release switches the idle clip: grazing, then idle.
		Run ("click 115 96");
		Assert.Equal ("BullGrazing", Clip ());
		Run ("click 115 96");
		Assert.Equal ("BullIdle", Clip ());
	}

	[Fact]
	public void Job11_TouchJoystick_DrivesBullAndIdlesToSideCamera () {
		Start ("BULL simulator");
		Run ("touch 115 96", "touch 115 200", "wait 1");
		Assert.True (Find ("Horse").transform.position.z > 1);
		Assert.Equal ("BullWalking", Clip ());
		Assert.True (Find ("walk").audio.isPlaying);
		// After lifting, the eating sound starts at once and the camera goes to the side about a
		// second later.
		Run ("lift", "wait 0.1");
		Assert.True (Find ("eat").audio.isPlaying);
		Assert.NotNull (Find ("MainCamera"));
		Run ("wait 1");
		Assert.Null (Find ("MainCamera"));
		Assert.NotNull (Find ("SideCamera"));
	}

	[Fact]
	public void Job11_TouchJoystick_FollowsItsOwnFingerBesideAnother () {
		Start ("BULL simulator");
		// Finger 1 touches away from the stick before finger 2 takes it; lifting finger 1 must not
		// stop the stick.
		Run ("touch 700 300 1", "touch 115 96 2", "touch 115 200 2", "wait 0.5");
		Transform bull = Find ("Horse").transform;
		Assert.True (bull.position.z > 0.5f);
		float z = bull.position.z;
		Run ("lift 1", "touch 115 200 2", "wait 0.5");
		Assert.True (bull.position.z > z + 0.5f);
	}

	[Fact]
	public void Job11_TouchJoystick_RunTierPlaysRunningClipAndSound () {
		Start ("BULL simulator");
		Run ("wait 0.1");
		// Lowered after the first frame, so this 204-pixel drag reaches the running tier.
		Find ("Joystick").GetComponent<PlayerJoyStick> ().maxJoyDelta = 0.1f;
		Run ("touch 115 96", "touch 115 300", "wait 0.1");
		Assert.Equal ("BullRunning", Clip ());
		Assert.Equal (5, Find ("Horse").transform.animation["BullRunning"].speed);
		Assert.True (Find ("run").audio.isPlaying);
	}

	[Fact]
	public void Job12_Jump_RaisesCollidersForThreeSecondsStandingAndOnePointThreeMoving () {
		Start ("Bull Simulator Free Mode");
		Run ("press 860 100");
		Assert.Equal ("BullRodeo", Clip ());
		Assert.Equal (2.5f, Find ("Horse").GetComponent<CharacterController> ().center.y);
		// During the jump the heavy objects weigh 1 and fall without gravity; 30000 returns at
		// three seconds: 2.8 is still in it, 3.0 is not.
		Assert.Equal (1, Find ("Rock").transform.rigidbody.mass);
		Assert.False (Find ("Barrel").transform.rigidbody.useGravity);
		Run ("release", "wait 2.8");
		Assert.Equal (1, Find ("Rock").transform.rigidbody.mass);
		Run ("wait 0.2");
		Assert.Equal (30000, Find ("Rock").transform.rigidbody.mass);
		Assert.Equal (-0.25f, Find ("Horse").GetComponent<CharacterController> ().center.y);
		// A jump while moving lasts 1.3 seconds, so 1.32 is past it.
		Run ("press 115 96", "drag 115 200", "wait 0.1", "key space");
		Assert.Equal ("BullRodeo", Clip ());
		Assert.Equal (3.069738f, Find ("Horse").GetComponent<BoxCollider> ().center.x);
		Run ("wait 1.32");
		Assert.Equal (-1.069738f, Find ("Horse").GetComponent<BoxCollider> ().center.x);
		Assert.False (StaticVariables.isJumpButtonPressed);
	}

	[Fact]
	public void Job13_Charge_ButtonPlaysChargingClip () {
		Start ("Bull Simulator Free Mode");
		Run ("press 860 220");
		Assert.Equal ("BullCharging", Clip ());
	}

	[Fact]
	public void Job14_Pause_ShowsPanelAndResumesRestartsOrLeaves () {
		Start ("Bull Simulator Challenge Mode");
		Run ("click PauseButton");
		Assert.True (StaticVariables.game_Pause);
		Assert.NotNull (Find ("PausePanel"));
		Assert.Null (Find ("Controls"));
		Assert.False (Find ("gameplay").audio.isPlaying);
		Run ("click ResumeButton");
		Assert.False (StaticVariables.game_Pause);
		Assert.Null (Find ("PausePanel"));
		Assert.True (Find ("gameplay").audio.isPlaying);
		Run ("click PauseButton", "click RestartButton");
		// Restart reloads the same level, so its level line appears twice.
		Assert.Equal (2, lines.Count (l => l == "level Bull Simulator Challenge Mode"));
		Run ("click PauseButton", "click MainMenuButton");
		Assert.Equal ("MainMenu", EngineHost.level);
	}

	[Fact]
	public void Job15_ChallengeClock_CountsDownAndEndsUnderOneSecond () {
		Start ("Bull Simulator Challenge Mode");
		Run ("wait 1.1");
		Assert.Equal ("118", Find ("Time").GetComponent<TextMesh> ().text);
		// The round ends once the clock drops below one second: 1.1 after 0.4, 0.9 after 0.6.
		StaticVariables.timefloat = 1.5f;
		Run ("wait 0.4");
		Assert.Null (Find ("GameOver"));
		Run ("wait 0.2");
		Assert.NotNull (Find ("GameOver"));
		Assert.Null (Find ("Controls"));
	}

	[Fact]
	public void Job16_Win_FifteenHurdlesShowWinPanel () {
		Start ("Bull Simulator Challenge Mode");
		Run ("wait 0.1");
		// The fifteenth crossed hurdle wins; the clock at 1.5 would run out within the next
		// second, and the win must keep game over from showing.
		StaticVariables.hurdlecrossed = 14;
		StaticVariables.timefloat = 1.5f;
		Run ("send Hurdle1 OnCollisionEnter Horse", "wait 0.1");
		Assert.NotNull (Find ("GameWin"));
		Assert.Null (Find ("Controls"));
		Run ("wait 1");
		Assert.Null (Find ("GameOver"));
	}

	[Fact]
	public void Job17_Hud_ShowsScoreAndHealthInChallengeScoreInFree () {
		Start ("Bull Simulator Challenge Mode");
		Run ("wait 0.1");
		StaticVariables.mScore = 35;
		Run ("wait 0.1");
		Assert.Equal ("35", Find ("Score").GetComponent<TextMesh> ().text);
		Assert.Equal ("100", Find ("HealthText").GetComponent<TextMesh> ().text);
		Start ("Bull Simulator Free Mode");
		Run ("wait 0.1");
		Assert.Equal ("0", Find ("Score").GetComponent<TextMesh> ().text);
		// Free mode never writes the health text.
		Assert.Null (Find ("HealthText").GetComponent<TextMesh> ().text);
	}

	[Fact]
	public void Job18_Death_PlaysDeathClipThenGameOver () {
		Start ("Bull Simulator Challenge Mode");
		Run ("wait 0.1");
		StaticVariables.mHealth = 0;
		Run ("wait 0.1");
		Assert.Equal ("BullDeath", Clip ());
		// Death clip at speed 1.5; game over follows about a second later.
		Assert.Equal (1.5f, Find ("Horse").transform.animation["BullDeath"].speed);
		Assert.Null (Find ("Controls"));
		Assert.Null (Find ("GameOver"));
		Run ("wait 1");
		Assert.NotNull (Find ("GameOver"));
		Assert.True (StaticVariables.game_Pause);
	}

	[Fact]
	public void Job19_GameOverMenu_RestartResetsAndMainMenuCountsAds () {
		Start ("Bull Simulator Challenge Mode");
		Run ("wait 0.1");
		StaticVariables.timefloat = 0.5f;
		Run ("wait 0.1");
		StaticVariables.mScore = 30;
		Run ("click GameOverRestart");
		Assert.Equal (0, StaticVariables.mScore);
		Assert.Equal (2, lines.Count (l => l == "level Bull Simulator Challenge Mode"));
		Run ("wait 0.1");
		StaticVariables.timefloat = 0.5f;
		Run ("wait 0.1", "click GameOverMainMenu");
		Assert.Equal (1, PlayerPrefs.GetInt ("Ads"));
		Assert.Equal ("MainMenu", EngineHost.level);
	}

	[Fact]
	public void Job20_Hurdles_PassScoresCrashCountsLeavingCostsHealthAndHurdleResets () {
		Start ("Bull Simulator Challenge Mode");
		Run ("wait 0.1", "send Hurdle1 OnTriggerEnter Horse", "wait 0.1");
		Assert.Contains ("+10", EngineHost.labels);
		Run ("wait 1");
		Assert.Equal (10, StaticVariables.mScore);
		Assert.Empty (Find ("ScorePopup").GetComponents<point> ());
		Run ("send Hurdle1 OnCollisionEnter Horse");
		Assert.Equal (1, StaticVariables.hurdlecrossed);
		Assert.True (Find ("crash").audio.isPlaying);
		Transform hurdle = Find ("Hurdle1").transform;
		hurdle.position = new Vector3 (3, 0, 15);
		// Here leaving costs 20 health, 100 to 80 with bar scale 0.8, and the moved hurdle goes
		// back to (0, 0, 15) after three seconds.
		Run ("send Hurdle1 OnCollisionExit Horse");
		Assert.Equal (80, StaticVariables.mHealth);
		Assert.Equal (0.8f, Find ("Healthbg").transform.localScale.x, 3);
		Run ("wait 2.9");
		Assert.Equal (3, hurdle.position.x);
		Run ("wait 0.2");
		Assert.Equal (new Vector3 (0, 0, 15), hurdle.position);
		hurdle.position = new Vector3 (3, 0, 15);
		// A second crash into the same hurdle is not counted again.
		Run ("send Hurdle1 OnCollisionEnter Horse", "send Hurdle1 OnCollisionExit Horse", "wait 2.1");
		Assert.Equal (1, StaticVariables.hurdlecrossed);
		Assert.Equal (new Vector3 (0, 0, 15), hurdle.position);
	}

	[Fact]
	public void Job21_ResetLogic_FenceReturnsAfterFiveThenEightSeconds () {
		Start ("Bull Simulator Free Mode");
		Transform fence = Find ("Fence1").transform;
		// The fence comes back after 5 seconds the first time and 8 the next.
		foreach (string delay in new string[] { "4.9", "7.9" }) {
			Run ("wait 0.1", "send Fence1 OnCollisionEnter Horse");
			fence.position = new Vector3 (12, 0, 15);
			Run ("wait " + delay);
			Assert.Equal (12, fence.position.x);
			Run ("wait 0.2");
			Assert.Equal (10, fence.position.x);
		}
	}

	[Fact]
	public void Job22_Obstacles_ScoreSoundsAndPopupsByKind () {
		Start ("Bull Simulator Free Mode");
		Run ("wait 0.1");
		StaticVariables.isJumpButtonPressed = true;
		// With the jump held, Rock gives 20 points and a push of 2 along z; Barrel without it
		// gives nothing and shows help for under 1.5 seconds; Goat adds 15, Cart 5.
		Run ("send Rock OnCollisionEnter Horse");
		Assert.Equal (20, StaticVariables.mScore);
		Assert.True (Find ("powerhit").audio.isPlaying);
		Assert.Equal (2, Find ("Rock").transform.rigidbody.velocity.z, 3);
		Assert.Single (Find ("ScorePopup1").GetComponents<point2> ());
		StaticVariables.isJumpButtonPressed = false;
		Run ("send Barrel OnCollisionEnter Horse");
		Assert.Equal (20, StaticVariables.mScore);
		Assert.True (Find ("helpforuser").transform.renderer.enabled);
		Run ("wait 1.5");
		Assert.False (Find ("helpforuser").transform.renderer.enabled);
		Run ("send Goat OnCollisionEnter Horse");
		Assert.Equal (35, StaticVariables.mScore);
		Assert.True (Find ("Sheep").audio.isPlaying);
		Assert.Single (Find ("ScorePopup1").GetComponents<point3> ());
		Run ("send Cart OnCollisionEnter Horse");
		Assert.Equal (40, StaticVariables.mScore);
		Assert.Single (Find ("ScorePopup1").GetComponents<point1> ());
		Run ("send Cart OnCollisionExit Horse", "wait 1.1");
		Assert.Empty (Find ("ScorePopup1").GetComponents<point1> ());
	}

	[Fact]
	public void Job23_SimpleHurdleScoring_ChargesOncePerContact () {
		Start ("Bull Simulator Free Mode");
		Levels.Make ("SimpleFence").AddComponent<SimpleHurdleScoring> ();
		// Rider carries the Horse tag, which the game's bull, tagged Player, lacks.
		Levels.Make ("Rider", 0, 0, 0, null, "Horse");
		StaticVariables.mScore = 20;
		// Each contact costs 5 score and 5 health; a second enter without an exit costs nothing,
		// and a score under 5 stays while health still drops: 100, 95, 90, 85.
		Run ("send SimpleFence OnCollisionEnter Rider", "send SimpleFence OnCollisionEnter Rider");
		Assert.Equal (15, StaticVariables.mScore);
		Assert.Equal (95, StaticVariables.mHealth);
		Run ("send SimpleFence OnCollisionExit Rider", "send SimpleFence OnCollisionEnter Rider");
		Assert.Equal (10, StaticVariables.mScore);
		StaticVariables.mScore = 3;
		Run ("send SimpleFence OnCollisionExit Rider", "send SimpleFence OnCollisionEnter Rider");
		Assert.Equal (3, StaticVariables.mScore);
		Assert.Equal (85, StaticVariables.mHealth);
	}

	[Fact]
	public void Job24_HealthBar_StepsDownToZeroShowsHidesAndFacesCamera () {
		Start ("Bull Simulator Challenge Mode");
		Run ("wait 0.1");
		DinoHealth health = Find ("Healthbg").GetComponent<DinoHealth> ();
		// Six hits of 20 against 100 health: the bar stops at scale 0.
		for (int i = 0; i < 6; i++)
			health.reduceHealth (20);
		Assert.Equal (0, health.transform.localScale.x);
		Assert.True (Find ("HealthBar").transform.renderer.enabled);
		Run ("wait 1.1");
		Assert.False (Find ("HealthBar").transform.renderer.enabled);
		Transform look = Find ("HealthLook").transform;
		float distance = (Find ("MainCamera").transform.position - look.position).magnitude;
		Assert.Equal (distance / 12, look.localScale.x, 3);
		// Yaw 180 since the rear camera stands behind it along -z.
		Assert.Equal (180, look.eulerAngles.y, 1);
	}

	[Fact]
	public void Job25_GravityScript_RisesOntoTerrainFallsOffItAndDeadSeeksDirt () {
		Start ("Bull Simulator Free Mode");
		Run ("wait 0.1");
		Transform bull = Find ("Horse").transform;
		bull.position = new Vector3 (0, -2, 0);
		Run ("wait 0.1");
		Assert.True (bull.position.y > -2);
		bull.position = new Vector3 (150, 0, 0);
		Run ("wait 0.1");
		Assert.True (bull.position.y < 0);
		// Dead, the bull stays below the terrain top but rises onto Dirt at x 20.
		bull.GetComponent<GravityScript> ().isDead = true;
		bull.position = new Vector3 (0, -2, 0);
		Run ("wait 0.1");
		Assert.Equal (-2, bull.position.y);
		bull.position = new Vector3 (20, 0, 0);
		Run ("wait 0.1");
		Assert.True (bull.position.y > 0);
	}

	[Fact]
	public void Job26_GenericCollider_CrashSoundWhenHorseTouches () {
		Start ("Bull Simulator Free Mode");
		Run ("wait 0.1", "send Fence1 OnCollisionEnter Goat");
		Assert.False (Source ("crashClip").isPlaying);
		Run ("send Fence1 OnCollisionEnter Horse");
		Assert.True (Source ("crashClip").isPlaying);
	}

	[Fact]
	public void Job27_Sounds_NumbersPlayTheirClips () {
		Start ("Bull Simulator Free Mode");
		Run ("wait 0.1");
		AudioScript audio = Find ("HudCamera").GetComponent<AudioScript> ();
		string[] clips = { "horseStandClip", "SniffClip", "eatingClip", "kickGroundClip", "lookAroundClip", "trotClip", "walkClip", "runClip",
			"singleWheenClip", "crashClip", null, "backLegClip", "breathingClip" };
		for (int i = 0; i < clips.Length; i++) {
			// Index 10 is left unchecked.
			if (clips[i] == null)
				continue;
			audio.playMusic (i);
			Assert.True (Source (clips[i]).isPlaying, clips[i]);
		}
		audio.playButtonClickSound ();
		Assert.True (Source ("buttonClick").isPlaying);
	}

	[Fact]
	public void Job27_Sounds_SilentWithSoundOffWhereMinusTwoStopsMusic () {
		Start ("Bull Simulator Free Mode");
		Run ("wait 0.1");
		AudioScript audio = Find ("HudCamera").GetComponent<AudioScript> ();
		// -2 starts the background music with sound on and stops it with sound off.
		audio.playMusic (-2);
		Assert.True (Source ("bgMusic").isPlaying);
		StaticVariables.soundsEnabled = false;
		audio.playMusic (0);
		audio.playButtonClickSound ();
		Assert.False (Source ("horseStandClip").isPlaying);
		Assert.False (Source ("buttonClick").isPlaying);
		audio.playMusic (-2);
		Assert.False (Source ("bgMusic").isPlaying);
	}

	[Fact]
	public void Job27_Sounds_AnimationEventsMoveCamerasAndPlay () {
		Start ("Bull Simulator Free Mode");
		Run ("wait 0.1");
		Vector3 camera = Find ("MainCamera").transform.localPosition;
		Run ("send Horse startKickAnimation");
		Assert.NotEqual (camera, Find ("MainCamera").transform.localPosition);
		Assert.True (Source ("backLegClip").isPlaying);
		Run ("send Horse stopKickAnimation");
		Assert.Equal (camera, Find ("MainCamera").transform.localPosition);
		Run ("send Horse startEatingAnimation");
		Assert.NotNull (Find ("SideCamera"));
		Assert.True (Source ("eatingClip").isPlaying);
		Run ("send Horse stopEatingAnimation", "send Horse StandAnimStart");
		Assert.True (Source ("horseStandClip").isPlaying);
		Run ("send Horse StandAnimStop");
		Assert.Equal ("BullGrazing", Clip ());
		Run ("send Horse StartIdleAnimation", "send Horse snifAnimStart", "send Horse lookingAroundAnimStart", "send Horse HorseKickGroundAnimStart");
		Assert.Equal ("BullIdle", Clip ());
		foreach (string clip in new string[] { "breathingClip", "SniffClip", "lookAroundClip", "kickGroundClip" })
			Assert.True (Source (clip).isPlaying, clip);
	}

	[Fact]
	public void Job28_HomeButtonAndGameMenu_LeadToMainMenu3D () {
		Start ("Selection");
		Run ("click HomeButton");
		Assert.Equal ("MainMenu3D", EngineHost.level);
		Start ("Bull Simulator Free Mode");
		Find ("GameMenu").GetComponent<GameMenu> ().Open ();
		Run ("wait 0.1");
		Assert.Contains ("Back to Main Menu?", EngineHost.labels);
		// The first click closes the dialog; opened again, the second loads MainMenu3D.
		Run ("click 480 300");
		Assert.False (GameMenu.show);
		GameMenu.show = true;
		Run ("click 480 344");
		Assert.Equal ("MainMenu3D", EngineHost.level);
	}

	[Fact]
	public void Job29_Timer_CountsPausesTogglesAndShifts () {
		Start ("ModeSelection");
		Timer timer = Levels.Make ("Timer").AddComponent<Timer> ();
		timer.StartTimer ();
		timer.SetTimeDuration (1);
		Run ("wait 2.1");
		Assert.Equal (2, timer.GetElapsedTime ());
		Assert.True (timer.Toggle ());
		Assert.False (timer.Toggle ());
		timer.pause ();
		Run ("wait 1");
		Assert.Equal (2, timer.GetElapsedTime ());
		Assert.False (timer.Toggle ());
		timer.resume ();
		Run ("wait 1");
		Assert.Equal (3, timer.GetElapsedTime ());
		timer.pause ();
		Run ("wait 1");
		timer.resume ();
		Assert.Equal (3, timer.GetElapsedTime ());
		// Increment takes from the elapsed time and Decrement adds to it: 3.1 - 1 = 2.1, then +
		// 0.5 = 2.6.
		timer.Increment (1);
		Assert.Equal (2, timer.GetElapsedTime ());
		timer.Decrement (0.5f);
		Assert.Equal (2.6f, timer.GetElapsedSeconds (), 2);
		timer.Decrement (1);
		Assert.False (timer.isStarted);
	}

	[Fact]
	public void Job30_ScreenFitting_PressTweenAndResolutionScaling () {
		Start ("Bull Simulator Free Mode");
		Run ("press 860 220", "wait 0.5");
		Vector3 pressed = Find ("ChargeButton").transform.localScale;
		Assert.Equal (0.5f, pressed.x, 2);
		Assert.Equal (0.5f, pressed.y, 2);
		Run ("release", "wait 0.5");
		Assert.Equal (1, Find ("ChargeButton").transform.localScale.x, 2);
		Rect inset = Find ("Joystick").transform.guiTexture.pixelInset;
		Assert.Equal (-60, inset.x, 3);
		Assert.Equal (133.33f, inset.height, 2);
		Assert.Equal (320, Utils.getY (240));
		Assert.Equal (0.9f, Utils.getVector3 (Vector3.one).x, 3);
	}

	[Fact]
	public void Job30_DialogButton_DisabledFiresNoTouchDown () {
		Start ("Bull Simulator Free Mode");
		Run ("wait 0.1");
		Find ("JumpButton").GetComponent<DialogButton> ().SetDisable (true);
		Run ("press 860 100", "wait 0.2");
		Assert.NotEqual ("BullRodeo", Clip ());
		Assert.Equal (1, Find ("JumpButton").transform.localScale.x);
		Assert.False (StaticVariables.isJumpButton);
	}

	[Fact]
	public void Job31_ExampleScript_EachButtonReachesItsStandIn () {
		Start ("AdTest");
		Run ("click 85 460", "click 85 360", "click 85 260", "click 85 160", "click 245 460", "click 245 360", "click 245 260", "click 245 160");
		// Eight buttons give 11 output lines.
		Assert.Equal (11, lines.Count);
		Assert.Contains ("ad: show exit ad", lines);
		Assert.Contains ("Rewarded Video Ad Shown...", lines);
		Assert.Contains (lines, l => l.StartsWith ("Purchase Cancelled with SKU::"));
		Assert.Contains ("Google Game Center SIgned in FAIL Client.", lines);
	}
}
