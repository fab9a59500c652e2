/*
 * Builds every level of the game out of plain GameObjects when the engine host asks for one. Start
 * hands the level order and Build to EngineHost, which calls Build with a name on each level load.
 * Build picks the objects by name, and any name it does not list, the simulator levels among them,
 * falls through to Game. Small helpers make each kind of object: Make names, tags, parents and
 * places it, Body adds physics, Sound adds a named clip and Hud adds the HUD camera. Button,
 * Button2D and Text place widgets by screen pixel through HudPoint.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part of each level the scripts load: the game's scripts on objects named and tagged
/// as the scripts look them up, with their public fields set. HUD objects sit apart from the
/// world, around x = 1000, so that a ray through the HUD camera meets only them.
/// </summary>
public static class Levels {
	/// <summary>
	/// Level names in build order. The host reports a level's index here as the loaded level
	/// number, and a name not in the list gives -1.
	/// </summary>
	public static readonly string[] order = { "Loading", "MainMenu", "MainMenu3D", "ModeSelection", "Selection", "howtoplay",
		"Bull Simulator Free Mode", "Bull Simulator Challenge Mode", "BULL simulator", "Menu", "BullSelection", "AdTest" };
	const float hudX = 1000;

	/// <summary>
	/// Starts the game afresh at the named level.
	/// </summary>
	public static void Start (string first) {
		// The host first destroys every object and clears coroutines, prefs and input. It then
		// calls Build for this level and for every later load.
		EngineHost.Start (order, Build, first);
	}

	/// <summary>
	/// Runs inside the host's level load, after the last level's objects that were not kept are
	/// gone. The names and tags the scripts look up therefore resolve to this level's objects.
	/// </summary>
	static void Build (string level) {
		if (level == "Loading") {
			Make ("Loading").AddComponent<LoadingScript> ();
		}
		else if (level == "MainMenu") {
			// One Hud call makes the camera object, and its Camera goes straight into the script's
			// hudCamera field.
			Make ("MainMenu").AddComponent<MainMenuScript> ().hudCamera = Hud ("HudCamera").camera;
			Sound ("mm");
			Sound ("button");
			// Button2D objects are tagged with their own name and carry a 2D collider but no
			// DialogButton, unlike the objects Button makes.
			Button2D ("play", 480, 400);
			Button2D ("moreapps", 200, 200);
			Button2D ("rateus", 380, 200);
			Button2D ("FB", 580, 200);
			Button2D ("PrivacyPolicy", 760, 200);
			Button2D ("sound", 880, 580);
		}
		else if (level == "MainMenu3D") {
			// AudioScript sits on the HUD camera object, with a clip for each of its clip fields.
			Audio (Hud ("HudCamera"));
			MainMenuClickListeners menu = Make ("MainMenu3D").AddComponent<MainMenuClickListeners> ();
			MenuButtons (menu);
			GameObject model = Make ("IdleBull");
			model.AddComponent<Animation> ();
			menu.player = model.transform;
		}
		else if (level == "ModeSelection") {
			Hud ("HudCamera");
			Sound ("button");
			ModeSelectionClickListeners modes = Make ("ModeSelection").AddComponent<ModeSelectionClickListeners> ();
			modes.FreeMode = Button ("FreeMode", 300, 320);
			modes.ChallengeMode = Button ("ChallengeMode", 660, 320);
		}
		else if (level == "Selection") {
			Audio (Hud ("Main Camera"));
			Make ("AdMob");
			Sound ("mm");
			Sound ("button");
			SelectionClickListeners selection = Make ("Selection").AddComponent<SelectionClickListeners> ();
			selection.Bull1 = Button ("Bull1", 240, 320);
			selection.Bull2 = Button ("Bull2", 480, 320);
			selection.Bull3 = Button ("Bull3", 720, 320);
			Make ("Home").AddComponent<HomeButton> ().HomeButtonObject = Button ("HomeButton", 80, 580);
		}
		else if (level == "howtoplay") {
			Hud ("HudCamera");
			Make ("AdMob");
			Sound ("mm");
			Sound ("button");
			Make ("loading").AddComponent<SpriteRenderer> ().enabled = false;
			Make ("howtoplay").AddComponent<HelpMenu> ().Play = Button ("Play", 860, 80);
		}
		else if (level == "Menu") {
			Audio (Hud ("Main Camera"));
			MenuButtons (Make ("Menu").AddComponent<MenuClickListeners> ());
		}
		else if (level == "BullSelection") {
			Make ("BullSelection").AddComponent<BullSelectionScript> ().hudCamera = Hud ("HudCamera").camera;
			Button2D ("bull1", 240, 320);
			Button2D ("bull2", 480, 320);
			Button2D ("bull3", 720, 320);
		}
		else if (level == "AdTest") {
			Make ("AdTest").AddComponent<exampleScript> ();
		}
		else {
			// Every other name builds the game, an unknown one too. Only "BULL simulator" gets the
			// touch joystick, so "Bull Simulator Free Mode" and "Bull Simulator Challenge Mode"
			// are steered by mouse.
			Game (level == "BULL simulator");
		}
	}

	/// <summary>
	/// The game: the bull on its terrain, the HUD with the joystick and buttons, the pause,
	/// game-over and win panels, hurdles, fences, heavy objects and a goat.
	/// </summary>
	static void Game (bool touch) {
		Audio (Hud ("HudCamera"));
		foreach (string name in new string[] { "gameplay", "eat", "walk", "run", "jump", "crash", "powerhit", "Sheep" })
			Sound (name);
		Make ("GameMenu").AddComponent<GameMenu> ();

		GameObject controls = Make ("Controls");
		// The joystick's position is a screen fraction, and GUITexture.HitTest adds the inset to
		// it. On a 960 by 640 screen it answers from x 65.2 to 165.2 and y 46 to 146.
		GameObject joystick = Make ("Joystick", 0.12f, 0.15f, 0, controls);
		joystick.AddComponent<GUITexture> ().pixelInset = new Rect (-50, -50, 100, 100);
		joystick.AddComponent<MultiresolutionObject> ();

		// Each panel is filled with its buttons and then made inactive. The host wakes only
		// behaviours on active objects, so the panel script and its DialogButtons get no Awake or
		// Start until the panel is shown.
		GameObject pausePanel = Make ("PausePanel");
		PauseMenuButtons pause = pausePanel.AddComponent<PauseMenuButtons> ();
		pause.PauseObj = pausePanel;
		pause.Controls = controls;
		pause.resume = Button ("ResumeButton", 480, 420, pausePanel);
		pause.restart = Button ("RestartButton", 480, 320, pausePanel);
		pause.MainMenuButton = Button ("MainMenuButton", 480, 220, pausePanel);
		pausePanel.SetActive (false);

		GameObject gameOver = Make ("GameOver");
		GameOverButtons over = gameOver.AddComponent<GameOverButtons> ();
		over.GameoverObj = gameOver;
		over.Controls = controls;
		over.ResumeButton = Button ("GameOverRestart", 360, 320, gameOver);
		over.MainMenuButton = Button ("GameOverMainMenu", 600, 320, gameOver);
		gameOver.SetActive (false);
		GameObject gameWin = Make ("GameWin");
		gameWin.SetActive (false);

		// The terrain box is 10 tall around y = -5, so its top lies at y = 0. The dirt box, 1 tall
		// around y = 0.5, spans y 0 to 1 on top of it.
		GameObject terrain = Make ("Terrain", 0, -5, 0, null, "Terrain");
		terrain.layer = 8;
		terrain.AddComponent<BoxCollider> ().size = new Vector3 (200, 10, 200);
		GameObject dirt = Make ("Dirt", 20, 0.5f, 0, null, "Dirt");
		dirt.layer = 8;
		dirt.AddComponent<BoxCollider> ().size = new Vector3 (4, 1, 4);

		GameObject bull = Make ("Horse", 0, 0, 0, null, "Player");
		Make ("BullModel", 0, 0, 0, bull).AddComponent<Renderer> ();
		// All three cameras carry the MainCamera tag and ride on the bull at their offsets. Only
		// MainCamera starts active.
		GameObject mainCamera = GameCamera ("MainCamera", 0, 3, -12, bull, true);
		GameObject sideCamera = GameCamera ("SideCamera", 12, 3, 0, bull, false);
		GameObject frontCamera = GameCamera ("FrontCamera", 0, 3, 12, bull, false);
		GameObject healthRoot = Make ("HealthLook", 0, 0, 0, bull);
		HealthLook look = healthRoot.AddComponent<HealthLook> ();
		look.yOffset = 4;
		look.sizeOffset = 12;
		GameObject healthBg = Make ("Healthbg", 0, 0, 0, healthRoot);
		healthBg.AddComponent<DinoHealth> ();
		Make ("HealthBar", 0, 0, 0, healthBg).AddComponent<SpriteRenderer> ().enabled = false;
		Make ("Health", 0, 0, 0, healthBg).AddComponent<SpriteRenderer> ().enabled = false;
		bull.AddComponent<CharacterController> ().center = new Vector3 (0.46f, -0.25f, 0.84f);
		bull.AddComponent<BoxCollider> ().center = new Vector3 (-1.069738f, 1.0985f, -0.94f);
		bull.AddComponent<Animation> ();
		GravityScript gravity = bull.AddComponent<GravityScript> ();
		gravity.canUseGravity = true;

		ClickListeners game = bull.AddComponent<ClickListeners> ();
		game.player = bull.transform;
		game.JumpButton = Button ("JumpButton", 860, 100, controls);
		game.ChargeButton = Button ("ChargeButton", 860, 220, controls);
		game.pauseButton = Button ("PauseButton", 900, 580, controls);
		game.scoreText = Text ("Score", 80, 600);
		game.healthText = Text ("HealthText", 80, 560);
		game.timeText = Text ("Time", 480, 600);
		game.PauseObject = pausePanel;
		game.Controls = controls;
		game.GameOverObj = gameOver;
		game.GameWinObj = gameWin;
		game.MainCamera = mainCamera;
		game.SideCamera = sideCamera;

		// dynamic lets the same four fields be set on whichever joystick type was added, so both
		// types must have them under these names. The cast gives the conditional a common type.
		dynamic stick = touch ? (MonoBehaviour)joystick.AddComponent<PlayerJoyStick> () : joystick.AddComponent<PlayerJoyStickMouse> ();
		stick.player = bull.transform;
		stick.MainCamera = mainCamera;
		stick.FrontCamera = frontCamera;
		stick.SideCamera = sideCamera;

		Make ("ScorePopup", 0, 0, 0, null, "scorepopup");
		Make ("ScorePopup1", 0, 0, 0, null, "scorepopup1");
		Make ("helpforuser").AddComponent<SpriteRenderer> ().enabled = false;
		// Two rounds: hurdles at z = 15 and 30, and fences at the same depths at x = 10.
		for (int i = 1; i <= 2; i++) {
			Body (Make ("Hurdle" + i, 0, 0, 15 * i)).AddComponent<HurdleLogic> ();
			GameObject fence = Body (Make ("Fence" + i, 10, 0, 15 * i));
			fence.AddComponent<ResetLogic> ();
			fence.AddComponent<GenericCollider> ();
		}
		// Body has already given the rock its BoxCollider, and these lines reshape it. At 13.98
		// tall around y = 7, it reaches from about y 0.01 to 13.99.
		GameObject rock = Body (Make ("Rock", -10, 0, 20, null, "heavyobjects"));
		rock.GetComponent<BoxCollider> ().center = new Vector3 (0, 7, 0);
		rock.GetComponent<BoxCollider> ().size = new Vector3 (5.89f, 13.98f, 5.5f);
		// Every obstacle here has been through Body, so each has the Rigidbody whose mass is
		// raised to 30000.
		foreach (GameObject obstacle in new GameObject[] { rock, Body (Make ("Barrel", -10, 0, 30, null, "heavyobjects1")),
			Body (Make ("Goat", -20, 0, 10, null, "goat")), Body (Make ("Cart", -20, 0, 30)) }) {
			obstacle.AddComponent<ObjectsCollsion> ();
			obstacle.GetComponent<Rigidbody> ().mass = 30000;
		}
	}

	/// <summary>
	/// The parent is set before the local position, so x, y and z are relative to the parent when
	/// there is one. The tag defaults to Untagged.
	/// </summary>
	public static GameObject Make (string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, string tag = "Untagged") {
		GameObject g = new GameObject (name);
		g.tag = tag;
		g.transform.parent = parent == null ? null : parent.transform;
		g.transform.localPosition = new Vector3 (x, y, z);
		return g;
	}

	static GameObject Body (GameObject g) {
		g.AddComponent<Rigidbody> ();
		g.AddComponent<BoxCollider> ();
		return g;
	}

	/// <summary>
	/// The object is named after the sound so scripts can find it by name and play its AudioSource,
	/// as ModeSelectionClickListeners does with "button". The clip carries only the name.
	/// </summary>
	static GameObject Sound (string name) {
		GameObject g = Make (name);
		g.AddComponent<AudioSource> ().clip = new AudioClip { name = name };
		return g;
	}

	static GameObject GameCamera (string name, float x, float y, float z, GameObject parent, bool active) {
		GameObject g = Make (name, x, y, z, parent, "MainCamera");
		g.AddComponent<Camera> ();
		g.SetActive (active);
		return g;
	}

	/// <summary>
	/// The camera the HUD is seen through, tagged as DialogButton looks it up.
	/// </summary>
	static GameObject Hud (string name) {
		// The HUD camera sits at x = hudX, 10 units back from the z = 0 plane where Button,
		// Button2D and Text place their objects. Program's named click finds it by this tag.
		GameObject g = Make (name, hudX, 0, -10, null, "HUDCamera");
		g.AddComponent<Camera> ();
		return g;
	}

	/// <summary>
	/// AudioScript with a clip named after each of its clip fields.
	/// </summary>
	static void Audio (GameObject g) {
		// Reflection walks the public fields of AudioScript and fills only those of type
		// AudioClip, each with a clip named after its field. Fields of other types keep their
		// values.
		AudioScript audio = g.AddComponent<AudioScript> ();
		foreach (FieldInfo field in typeof(AudioScript).GetFields ())
			if (field.FieldType == typeof(AudioClip))
				field.SetValue (audio, new AudioClip { name = field.Name });
	}

	static Vector3 HudPoint (float screenX, float screenY) {
		// Maps screen pixels to HUD world units, 64 pixels a unit around the screen centre. On a
		// 960 by 640 screen, (480, 400) maps to x = 1000 + 0 / 64 = 1000 and y = 80 / 64 = 1.25.
		return new Vector3 (hudX + (screenX - Screen.width / 2f) / 64, (screenY - Screen.height / 2f) / 64, 0);
	}

	/// <summary>
	/// The four buttons of a main menu script: Play, Sound, MoreApps and RateUs.
	/// </summary>
	static void MenuButtons (dynamic menu) {
		// menu is dynamic, so any script with public GameObject fields Play, Sound, MoreApps and
		// RateUs works here. A script lacking one of them throws at run time.
		menu.Play = Button ("Play", 480, 400);
		menu.Sound = Button ("Sound", 880, 580);
		menu.MoreApps = Button ("MoreApps", 300, 200);
		menu.RateUs = Button ("RateUs", 660, 200);
	}

	/// <summary>
	/// A DialogButton at a screen point of the HUD camera, tagged Button for touches.
	/// </summary>
	static GameObject Button (string name, float screenX, float screenY, GameObject parent = null) {
		Vector3 p = HudPoint (screenX, screenY);
		GameObject g = Make (name, p.x, p.y, 0, parent, "Button");
		g.AddComponent<SpriteRenderer> ();
		// At 64 pixels a unit, the 2 by 1 box covers 128 by 64 screen pixels around the button's
		// point.
		g.AddComponent<BoxCollider> ().size = new Vector3 (2, 1, 1);
		g.AddComponent<DialogButton> ();
		return g;
	}

	static GameObject Button2D (string tag, float screenX, float screenY) {
		Vector3 p = HudPoint (screenX, screenY);
		GameObject g = Make (tag, p.x, p.y, 0, null, tag);
		g.AddComponent<SpriteRenderer> ();
		g.AddComponent<BoxCollider2D> ().size = new Vector2 (2, 1);
		return g;
	}

	static TextMesh Text (string name, float screenX, float screenY) {
		Vector3 p = HudPoint (screenX, screenY);
		return Make (name, p.x, p.y).AddComponent<TextMesh> ();
	}
}
