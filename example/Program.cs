// The start: does Unity's part for the game's scripts. It builds the scenes "Splash" and
// "templeRun" from the real classes, as their scene files would (art is left blank), loads
// "Splash" as the phone does, and plays them from commands typed one a line.
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Main feeds typed commands to Do one line at a time. Launch and Do are public, so other code can
/// start the game and play it with the same commands.
/// </summary>
public static class Program {

	public static void Main () {
		Launch();
		string line;
		// The loop ends at the end of input or once a quit has run its frame. An exception thrown
		// by one command is printed, and the next line is still read.
		while (!Engine.quitted && (line = Console.ReadLine()) != null) {
			try {
				Do(line);
			} catch (Exception e) {
				Console.WriteLine(e);
			}
		}
		// Input that ends without "quit" still gets the quit frame, so scripts receive
		// OnApplicationQuit and PlayerPrefs are written to PlayerPrefs.txt.
		if (!Engine.quitted) Do("quit");
	}

	/// <summary>
	/// Both builders must be registered before Engine.Launch, which builds "Splash" at once;
	/// "templeRun" is looked up later, when a script loads that level. Launching again destroys
	/// every root object, so only the stored PlayerPrefs carry over.
	/// </summary>
	public static void Launch () {
		Engine.RegisterScene("Splash", BuildSplash);
		Engine.RegisterScene("templeRun", BuildTempleRun);
		Engine.Launch("Splash");
	}

	public static void Do (string line) {
		// At most four words are split off, so the fourth keeps its spaces: "send Label SetText
		// game over" gives the target "Label", the method "SetText" and the single string "game
		// over".
		string[] word = line.Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return;
		// The second word is looked up for every command, but only send and visible use it. A name
		// with no active object gives null, and those two commands then throw, which Main prints.
		GameObject target = word.Length > 1 ? GameObject.Find(word[1]) : null;
		float number;
		switch (word[0]) {
			case "send":
				// An argument that parses as an invariant-culture float is sent as a float, so
				// "0.5" arrives as 0.5f and "1,5" as the string "1,5".
				if (word.Length < 4) target.SendMessage(word[2]);
				else if (float.TryParse(word[3], NumberStyles.Float, CultureInfo.InvariantCulture, out number)) target.SendMessage(word[2], number);
				else target.SendMessage(word[2], word[3]);
				break;
			// Seconds become whole frames at 30 a second, rounded: "wait 1" runs 30 frames, and
			// "wait 0.01" rounds 0.3 to no frame at all. The frames stop early once the game has
			// quit.
			case "wait": Engine.Wait(float.Parse(word[1], CultureInfo.InvariantCulture)); break;
			// The key is held for this one frame only, since Engine.Frame clears the held keys at
			// its end.
			case "key": Engine.Frame(word[1]); break;
			// The camera reaches a segment; a hidden renderer is never seen.
			case "visible":
				if (target.GetComponent<Renderer>().enabled) target.SendMessage("OnBecameVisible");
				break;
			// OnApplicationPause reaches every script on an active object, with true when the app
			// goes to the background and false when it comes back.
			case "background": Engine.SendToAll("OnApplicationPause", true); break;
			case "foreground": Engine.SendToAll("OnApplicationPause", false); break;
			case "screen":
				// Each active root object is printed with its subtree, indented two more spaces
				// for each level down.
				foreach (GameObject go in Engine.objects.ToArray()) {
					if (go.transform.parent == null) Show(go.transform, "");
				}
				break;
			case "quit":
				// Application.Quit only sets a flag. The frame that follows sends
				// OnApplicationQuit, saves PlayerPrefs and sets Engine.quitted, which ends Main's
				// loop.
				Application.Quit();
				Engine.Frame();
				break;
			default: Console.WriteLine("unknown command: " + line); break;
		}
	}

	static void Show (Transform t, string indent) {
		GameObject go = t.gameObject;
		// An inactive object is left out together with all its children.
		if (!go.active) return;
		// Positions are local and printed to two decimals, for example (-65.36, 0, 0) for
		// MovingPanel_GamePauseHUD.
		string line = indent + go.name + " " + t.localPosition;
		if (go.GetComponent<UISprite>()) line += " sprite " + go.GetComponent<UISprite>().spriteName;
		if (go.GetComponent<UILabel>()) line += " label " + go.GetComponent<UILabel>().text;
		if (go.GetComponent<UISlider>()) line += " slider " + go.GetComponent<UISlider>().sliderValue;
		Console.WriteLine(line);
		for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i), indent + "  ");
	}

	/// <summary>
	/// LoadScene runs Awake and OnEnable on these scripts only after this builder returns.
	/// </summary>
	static void BuildSplash () {
		Make("Splash").AddComponent<SplashScript>();
		Make("AdandIAPManager").AddComponent<AdandIAPManager>();
	}

	/// <summary>
	/// While a builder runs, AddComponent does not call Awake. So every field set here, such as the
	/// pool's prefab arrays, is in place before ObjectPoolingScript.Awake copies them.
	/// </summary>
	static void BuildTempleRun () {
		GameObject gameManager = Make("GameManager");
		MainScript main = gameManager.AddComponent<MainScript>();
		ScoreManager score = gameManager.AddComponent<ScoreManager>();
		ObjectPoolingScript pool = gameManager.AddComponent<ObjectPoolingScript>();
		pool.tutorialEnabled = true;
		pool.obstacles = new GameObject[15];
		// Prefabs are made inactive, so Find, Show and the frame loop skip them, and only the
		// copies the pool places take part.
		for (int i = 0; i < pool.obstacles.Length; i++) pool.obstacles[i] = Make("obstacle" + i, null, false);
		// Of the 15 obstacles, only obstacle3 gets a collider and a SlidingObstacleTriggerScript.
		pool.obstacles[3].AddComponent<Collider>();
		pool.obstacles[3].AddComponent<SlidingObstacleTriggerScript>();
		pool.powerUps = new GameObject[5];
		// Each power-up prefab is named after the PlayerState value i + 1, covering the values 1
		// to 5.
		for (int i = 0; i < pool.powerUps.Length; i++) pool.powerUps[i] = Make(((PlayerState)(i + 1)).ToString(), null, false);
		pool.coin = Make("coin", null, false);
		pool.coinPattern = Make("coinPattern", null, false);
		pool.tree = Make("tree", null, false);
		pool.luka = Make("luka", null, false);
		pool.tutorialHint = Make("tutorialHint", null, false);

		GameObject audio = Make("AudioManager");
		audio.AddComponent<AudioSource>();
		audio.AddComponent<AudioManager>()._audio = new AudioClip[] { new AudioClip { name = "coin" }, new AudioClip { name = "powerup" } };

		// LoadScene destroys the Splash scene's root objects unless DontDestroyOnLoad marked them,
		// so this scene builds its own AdandIAPManager.
		Make("AdandIAPManager").AddComponent<AdandIAPManager>();

		ClickManagerScript click = Make("ClickManager").AddComponent<ClickManagerScript>();
		click.scoreScript = score;
		// The click manager holds the same MainScript component that sits on GameManager and
		// counts the run's time.
		click._gameStateValue = main;

		click.Main_menuHUD = Make("Main_menuHUD");
		MainMenuBackHandleScript menu = click.Main_menuHUD.AddComponent<MainMenuBackHandleScript>();
		menu.clickManager = click;
		click.SoundBtn = Button("SoundBtn", click.Main_menuHUD);
		click.FbButton = Button("FbButton", click.Main_menuHUD);
		click.grid = Make("grid", click.Main_menuHUD);
		click.bgGrid = Make("bgGrid", click.Main_menuHUD);
		// Outside the menu, since activating the menu would open it too.
		menu.RateDialogBox = Make("RateDialogBox", null, false);

		// These HUDs start inactive, and Make also deactivates every child built under them.
		click.Game_playHUD = Make("Game_playHUD", null, false);
		GamePlayBackHandleScript gamePlay = click.Game_playHUD.AddComponent<GamePlayBackHandleScript>();
		gamePlay.clickManager = click;
		click._progressbar = Make("_progressbar", click.Game_playHUD);
		click._progressbar.AddComponent<UISlider>();
		click._secondProgressbar = Make("_secondProgressbar", click.Game_playHUD);
		click._secondProgressbar.AddComponent<UISlider>();
		click._multiplyerIcon = Make("_multiplyerIcon", click.Game_playHUD);
		click._multiplyerIcon.AddComponent<UISprite>();
		click._secondMultiplyerIcon = Make("_secondMultiplyerIcon", click.Game_playHUD);
		click._secondMultiplyerIcon.AddComponent<UISprite>();

		click.Game_pauseHUD = Make("Game_pauseHUD", null, false);
		GamePauseBackHandleScript pause = click.Game_pauseHUD.AddComponent<GamePauseBackHandleScript>();
		pause.gamePlay = gamePlay;
		click.MovingPanel_GamePauseHUD = Make("MovingPanel_GamePauseHUD", click.Game_pauseHUD);
		click.MovingPanel_GamePauseHUD.transform.localPosition = new Vector3(-65.36075f, 0, 0);
		// One button object is shared by the click manager and the pause screen.
		click.PauseSoundButton = pause.SoundBtn = Button("PauseSoundButton", click.MovingPanel_GamePauseHUD);

		click.Game_overHUD = Make("Game_overHUD", null, false);
		click.Game_overHUD.AddComponent<GameOverBachHandleScript>();
		click.ShopHUD = Make("ShopHUD", null, false);
		click.Splash = Make("Splash", null, false);

		click.MeCharacterHUD = Make("MeCharacterHUD", null, false);
		CharacterScript character = click.MeCharacterHUD.AddComponent<CharacterScript>();
		character.scoreManagerScript = score;
		character.mainUnselected = Sprite("mainUnselected", click.MeCharacterHUD);
		character.chinessUnselected = Sprite("chinessUnselected", click.MeCharacterHUD);
		character.girlUnselected = Sprite("girlUnselected", click.MeCharacterHUD);
		character.mainCharacter = Make("mainCharacter", click.MeCharacterHUD);
		character.chinessCharacter = Make("chinessCharacter", click.MeCharacterHUD);
		character.girlCharacter = Make("girlCharacter", click.MeCharacterHUD);
		character.mainCharacterName = Make("mainCharacterName", click.MeCharacterHUD);
		character.chinessCharacterName = Make("chinessCharacterName", click.MeCharacterHUD);
		character.girlCharacterName = Make("girlCharacterName", click.MeCharacterHUD);

		click.MissionHUD = Make("MissionHUD", null, false);
		MissionScript mission = click.MissionHUD.AddComponent<MissionScript>();
		mission.scoreManagerScript = score;
		mission.MissionNo = Make("MissionNo", click.MissionHUD).AddComponent<UILabel>();
		mission.MissionTxt = Make("MissionTxt", click.MissionHUD).AddComponent<UILabel>();
		mission.Checked = Make("Checked", click.MissionHUD).AddComponent<UISprite>();

		click.DailyCoinsToken = Make("DailyCoinsToken", null, false);
		click.DailyCoinsToken.transform.localPosition = new Vector3(0, 511.8535f, 0);
		Make("DailyTokenLabel", click.DailyCoinsToken).AddComponent<UILabel>();

		// Segments lie 100 apart along z, with Segment1 at 0 and Segment30 at 2900. Each
		// checkpoint sits 50 further on, so Segment2's is at world z 150. Each segment has an
		// enabled Renderer, so "visible SegmentN" reaches it.
		for (int i = 1; i <= 30; i++) {
			GameObject segment = Make("Segment" + i);
			segment.transform.position = new Vector3(0, 0, (i - 1) * 100);
			segment.AddComponent<Renderer>();
			WaypointsScript waypoints = segment.AddComponent<WaypointsScript>();
			waypoints._checkPoint = Make("_checkPoint", segment);
			waypoints._checkPoint.transform.localPosition = new Vector3(0, 0, 50);
		}
	}

	// Children of an inactive object are saved inactive too.
	static GameObject Make (string name, GameObject parent = null, bool active = true) {
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		if (!active || (parent != null && !parent.active)) go.SetActiveRecursively(false);
		return go;
	}

	/// <summary>
	/// Character sprites start with the sprite name "unselected_bnt".
	/// </summary>
	static UISprite Sprite (string name, GameObject parent) {
		UISprite sprite = Make(name, parent).AddComponent<UISprite>();
		sprite.spriteName = "unselected_bnt";
		return sprite;
	}

	// A button's icon is the sliced sprite of its child "Background".
	static GameObject Button (string name, GameObject parent) {
		GameObject button = Make(name, parent);
		Make("Background", button).AddComponent<UISlicedSprite>();
		return button;
	}
}
