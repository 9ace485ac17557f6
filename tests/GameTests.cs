/*
 * Tests that drive the game through text commands sent to Program.Launch and Program.Do, then
 * check scene objects, PlayerPrefs, Time.timeScale and the lines the game prints for its ad,
 * analytics, URL and sound calls. Run captures that printed text by swapping Console.Out for the
 * length of one batch of commands. Other helpers look objects up by name each time, so a test can
 * see fresh instances after a relaunch or restart. Console.Out, PlayerPrefs, Engine.objects and
 * Time.timeScale are shared statics, so tests cannot run side by side.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test for each thing the player does, named after it, then the rules it rests on. Each test
// starts from empty PlayerPrefs and launches the example's own scenes, driving them with its commands.
public class GameTests {

	/// <summary>
	/// xUnit builds a new instance for every test, so this clears saved progress, coins and
	/// settings before each one.
	/// </summary>
	public GameTests () { PlayerPrefs.DeleteAll(); }

	// Runs the example's commands ("launch" starts the app anew) and returns what they printed.
	static string Run (params string[] commands) {
		// The current writer is kept so it can be put back after the commands run.
		TextWriter console = System.Console.Out;
		StringWriter output = new StringWriter();
		System.Console.SetOut(output);
		try {
			foreach (string command in commands) {
				if (command == "launch") Program.Launch(); else Program.Do(command);
			}
		} finally {
			// Restoring in finally means a throwing command cannot leave later code writing into
			// this test's buffer.
			System.Console.SetOut(console);
		}
		// Each call returns only its own output, so tests that span several calls add the pieces
		// together, as Launch does.
		return output.ToString();
	}

	/// <summary>
	/// All repetitions go through one Run call, so the returned text holds the output of every
	/// repetition.
	/// </summary>
	static string Repeat (string command, int times) { return Run(Enumerable.Repeat(command, times).ToArray()); }

	/// <summary>
	/// The lookup runs on every call, so after a relaunch or scene reload it finds the new object
	/// rather than a stale one.
	/// </summary>
	static T Find<T> (string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	/// <summary>
	/// HomeAndRestart relies on this fresh lookup to see that a restart built a new
	/// ClickManagerScript.
	/// </summary>
	static ClickManagerScript Click { get { return Find<ClickManagerScript>("ClickManager"); } }

	/// <summary>
	/// Reads the sprite name of the button's child called Background, which is where the on and off
	/// icons show.
	/// </summary>
	static string Icon (GameObject button) { return button.transform.FindChild("Background").GetComponent<UISlicedSprite>().spriteName; }

	// Pool copies placed on the track: all of them, or those of one prefab.
	static int Placed (string prefab = null) {
		// Only active copies count, so ones returned to the pool are ignored; the prefab match is
		// exact, so Placed("coin") counts coin(Clone) but not coinPattern(Clone).
		return Engine.objects.Count(go => go.active && (prefab == null ? go.name.EndsWith("(Clone)") : go.name == prefab + "(Clone)"));
	}

	static void AssertInPlay () {
		Assert.False(Click.Main_menuHUD.active);
		Assert.True(Click.Game_playHUD.active);
		Assert.Equal(GameState.GameRunning, Click._gameStateValue.gameState);
		// Pausing sets the time scale to 0, so checking for 1 confirms that play really resumed.
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Launch () {
		// One second in, the splash scene is up; the menu is checked only after three more
		// seconds.
		string output = Run("launch", "wait 1");
		Assert.NotNull(Find<SplashScript>("Splash"));
		// The manager from the splash scene is kept to prove that, once the menu loads, it is
		// still the same object and the only one.
		AdandIAPManager splashManager = AdandIAPManager.manager;
		output += Run("wait 3");
		Assert.True(Click.Main_menuHUD.active);
		Assert.Same(splashManager, Assert.Single(Object.FindObjectsOfType(typeof(AdandIAPManager))));
		Assert.Contains("Flurry StartSession " + GameConstants.FLURRY_API_KEY, output);
	}

	[Fact]
	public void DailyCoinBonus_OnceADay () {
		// On a first launch from empty prefs, 500 coins are granted and the token shows that
		// amount.
		Run("launch", "wait 5");
		Assert.Equal(500, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("500  Coins  Added", Click.DailyCoinsToken.transform.GetChild(0).GetComponent<UILabel>().text);
		// After five seconds the token sits near y 417.92; it is still visible at seven seconds,
		// gone by eight and ends near y 511.85.
		Assert.Equal(417.92f, Click.DailyCoinsToken.transform.localPosition.y, 2);
		Run("wait 2");
		Assert.True(Click.DailyCoinsToken.active);
		Run("wait 1");
		Assert.False(Click.DailyCoinsToken.active);
		Assert.Equal(511.85f, Click.DailyCoinsToken.transform.localPosition.y, 1);
		// A relaunch straight after leaves the coins at 500 and does not show the token again.
		Run("quit", "launch", "wait 5");
		Assert.Equal(500, PlayerPrefs.GetInt("Coins"));
		Assert.False(Click.DailyCoinsToken.active);
	}

	[Fact]
	public void Play () {
		string output = Run("launch", "wait 4", "send ClickManager PlayClickBtn", "wait 2");
		AssertInPlay();
		Assert.Contains("AdMob createBanner", output);
		Assert.Contains("AdMob requestInterstital", output);
		Assert.False(Click._progressbar.active || Click._secondProgressbar.active);
		// Two seconds waited after Play gives a time counter of about 2, compared to one decimal
		// place.
		Assert.Equal(2, Click._gameStateValue.timeCounter, 1);
	}

	[Fact]
	public void PauseAndResume () {
		// Three ways to pause: the pause button, the back key and the app going to the background;
		// each pass relaunches, so no pause carries over into the next.
		foreach (string pause in new[] { "send ClickManager PauseClickBtn", "key escape", "background" }) {
			Run("launch", "wait 4", "send ClickManager PlayClickBtn", "wait 1", pause, "wait 1");
			Assert.Equal(GameState.GamePaused, Click._gameStateValue.gameState);
			Assert.Equal(0, Time.timeScale);
			Assert.True(Click.Game_pauseHUD.active);
			Assert.Equal("(56.95, 0, 15.66)", Click.MovingPanel_GamePauseHUD.transform.localPosition.ToString());
		}
		// Resume runs after the background case, the last pass of the loop.
		Run("send ClickManager ResumeClickBtn", "wait 0.5");
		AssertInPlay();
		// Half a second after Resume the panel has slid to x -65.36 but the pause HUD is still
		// active; it is gone by 0.7 seconds.
		Assert.Equal("(-65.36, 0, 0)", Click.MovingPanel_GamePauseHUD.transform.localPosition.ToString());
		Assert.True(Click.Game_pauseHUD.active);
		Run("wait 0.2");
		Assert.False(Click.Game_pauseHUD.active);
	}

	[Fact]
	public void BackKeyHeldWhilePausedDoesNotPauseAgain () {
		Run("launch", "wait 4", "send ClickManager PlayClickBtn", "wait 1", "key escape", "wait 1");
		GamePlayBackHandleScript gamePlay = Click.Game_playHUD.GetComponent<GamePlayBackHandleScript>();
		// The time of the first pause is kept; a second back key press while paused must leave it
		// unchanged.
		float pausedAt = gamePlay.pauseTimeValue;
		Run("key escape");
		Assert.Equal(pausedAt, gamePlay.pauseTimeValue);
	}

	[Fact]
	public void HomeAndRestart () {
		Run("launch", "wait 4", "send ClickManager PlayClickBtn", "send ClickManager PauseClickBtn");
		ClickManagerScript before = Click;
		// A restart reloads the scene, so Click now finds a different ClickManagerScript.
		Run("send ClickManager RestartClickBtn", "wait 1");
		Assert.NotSame(before, Click);
		AssertInPlay();
		// The game over screen appears about a second after CallingGameOver, so waiting 1.5
		// seconds makes sure it is up before RestartScreen is sent.
		Run("send ClickManager CallingGameOver", "wait 1.5", "send ClickManager RestartScreen", "wait 1");
		AssertInPlay();
		Run("quit", "launch", "wait 4");
		Assert.True(Click.Main_menuHUD.active);
		string output = Run("send ClickManager PlayClickBtn", "send ClickManager PauseClickBtn", "send ClickManager HomeClickBtn", "wait 1");
		Assert.True(Click.Main_menuHUD.active);
		Assert.Equal(1, Time.timeScale);
		// Going home from the pause screen also hides the ad banner and puts the time scale back
		// to 1.
		Assert.Contains("AdMob hideBanner True", output);
		Run("send ClickManager PlayClickBtn", "send ClickManager CallingGameOver", "wait 1.5", "send ClickManager HomeScreen", "wait 1");
		Assert.True(Click.Main_menuHUD.active);
		Assert.False(Click.Game_overHUD.active);
	}

	[Fact]
	public void SoundOnOff_KeptForTheNextLaunch () {
		// Turning sound off stores "off", mutes the AudioManager source and swaps both the menu
		// and pause icons to the mute sprite.
		Run("launch", "wait 4", "send ClickManager SoundClickBtn");
		Assert.Equal("off", PlayerPrefs.GetString("sound"));
		Assert.True(Find<AudioSource>("AudioManager").mute);
		Assert.Equal("mute_button", Icon(Click.SoundBtn));
		Assert.Equal("mute_button", Icon(Click.PauseSoundButton));
		// The setting survives a quit and relaunch: both icons and the mute state come back from
		// the stored value.
		Run("quit", "launch", "wait 4", "send ClickManager PlayClickBtn", "send ClickManager PauseClickBtn", "wait 1");
		Assert.True(Find<AudioSource>("AudioManager").mute);
		Assert.Equal("mute_button", Icon(Click.SoundBtn));
		Assert.Equal("mute_button", Icon(Click.PauseSoundButton));
		Run("send ClickManager SoundClickBtn");
		Assert.Equal("on", PlayerPrefs.GetString("sound"));
		Assert.False(Find<AudioSource>("AudioManager").mute);
		Assert.Equal("sound_button", Icon(Click.SoundBtn));
		Assert.Equal("sound_button", Icon(Click.PauseSoundButton));
	}

	[Fact]
	public void SettingsPanel () {
		// The first settings click moves both grids to y 21.81496 and the second moves them back
		// to y -137.095, so the click works as a toggle.
		Run("launch", "wait 4", "send ClickManager settinsclick", "wait 1");
		Assert.Equal(21.81496f, Click.grid.transform.localPosition.y, 3);
		Assert.Equal(21.81496f, Click.bgGrid.transform.localPosition.y, 3);
		Run("send ClickManager settinsclick", "wait 1");
		Assert.Equal(-137.095f, Click.grid.transform.localPosition.y, 3);
		Assert.Equal(-137.095f, Click.bgGrid.transform.localPosition.y, 3);
	}

	[Fact]
	public void FacebookLikeReward_Once () {
		// Two clicks in one session leave the coins at 2500 and open the page only once, so the
		// reward is paid once.
		string output = Run("launch", "wait 4", "send ClickManager FbButtonClick", "send ClickManager FbButtonClick");
		Assert.Equal(2500, PlayerPrefs.GetInt("Coins"));
		Assert.Single(output.Split('\n'), line => line.StartsWith("OpenURL https://web.facebook.com"));
		Assert.Equal("fb-desaturat", Icon(Click.FbButton));
		// After a relaunch the button opens nothing, pays nothing and keeps its greyed icon, so
		// the claimed state is read from saved prefs.
		output = Run("quit", "launch", "wait 4", "send ClickManager FbButtonClick");
		Assert.Equal(2500, PlayerPrefs.GetInt("Coins"));
		Assert.DoesNotContain("OpenURL", output);
		Assert.Equal("fb-desaturat", Icon(Click.FbButton));
	}

	[Fact]
	public void RateAndMoreApps () {
		// The rate button opens the RATE_US link; More Apps logs a Flurry event and opens the
		// MORE_APP link.
		Assert.Contains("OpenURL " + GameConstants.RATE_US, Run("launch", "wait 4", "send ClickManager MainMenuRateThisAppClick"));
		string output = Run("send ClickManager MoreApp");
		Assert.Contains("Flurry LogEvent Moreapp Clicked", output);
		Assert.Contains("OpenURL " + GameConstants.MORE_APP, output);
	}

	[Fact]
	public void Share () {
		string output = Run("launch", "wait 4", "send ClickManager shareButtonWhatsApp", "send ClickManager shareButtonCommon");
		foreach (string method in new[] { "whatAppSharing", "commomnSharing" }) {
			// Each share method is called exactly once, and its logged call ends with the RATE_US
			// link, so the link is the last argument passed.
			Assert.EndsWith(GameConstants.RATE_US + ")", output.Split('\n').Single(line => line.Contains("sharingsdk.MainActivity." + method + "(")));
		}
	}

	[Fact]
	public void CharacterChoice () {
		// The character screen opens with the main character shown and its button marked selected.
		Run("launch", "wait 4", "send ClickManager MeButtonClick");
		CharacterScript character = Find<CharacterScript>("MeCharacterHUD");
		Assert.True(character.mainCharacter.active && character.mainCharacterName.active && !character.girlCharacter.active);
		Assert.Equal("selected_bnt", character.mainUnselected.spriteName);
		// Choosing a character only takes effect on SelectButton, which stores 1 for the Chiness
		// character and 2 for the girl.
		Run("send MeCharacterHUD SelectChinessCharacter", "send MeCharacterHUD SelectButton");
		Assert.Equal(1, PlayerPrefs.GetInt("Character"));
		Run("send MeCharacterHUD SelectGirlCharacter", "send MeCharacterHUD SelectButton");
		Assert.Equal(2, PlayerPrefs.GetInt("Character"));
		Assert.True(character.girlCharacter.active && character.girlCharacterName.active);
		Assert.False(character.mainCharacter.active || character.chinessCharacter.active || character.chinessCharacterName.active);
		Assert.Equal(new[] { "unselected_bnt", "unselected_bnt", "selected_bnt" },
			new[] { character.mainUnselected.spriteName, character.chinessUnselected.spriteName, character.girlUnselected.spriteName });
		// After leaving and reopening the screen, the fresh CharacterScript shows the girl again,
		// so the choice is rebuilt from the stored value.
		Run("send ClickManager BackButtonOnMeHUDClick", "wait 1", "send ClickManager MeButtonClick");
		character = Find<CharacterScript>("MeCharacterHUD");
		Assert.True(character.girlCharacter.active && !character.mainCharacter.active);
		Assert.Equal("selected_bnt", character.girlUnselected.spriteName);
	}

	[Fact]
	public void Missions () {
		Run("launch", "wait 4");
		// The stored mission index is shown plus one: 3 displays "- 4"; the mission text is
		// checked exactly as the game spells it.
		PlayerPrefs.SetInt("Mission", 3);
		Run("send ClickManager MissionBtnClick");
		MissionScript mission = Find<MissionScript>("MissionHUD");
		Assert.Equal("- 4", mission.MissionNo.text);
		Assert.Equal("Roll form 10 berriacde in one run", mission.MissionTxt.text);
		Run("send ClickManager BackButtonOnMissionClick");
		Assert.False(Click.MissionHUD.active);
		Assert.True(Click.Main_menuHUD.active);
	}

	[Fact]
	public void OnlyMissionTenTicksTheBox_AnOutOfRangeIndexLeavesTheLabels () {
		Run("launch", "wait 4");
		MissionScript mission = Click.MissionHUD.GetComponent<MissionScript>();
		// With index 11 the labels stay null, so an index past the list leaves them untouched.
		PlayerPrefs.SetInt("Mission", 11);
		Run("send ClickManager MissionBtnClick", "send ClickManager BackButtonOnMissionClick");
		Assert.Null(mission.MissionNo.text);
		// Index 9 shows "- 10" but leaves the checkbox sprite unset; only index 10 sets
		// box-with-arrow.
		PlayerPrefs.SetInt("Mission", 9);
		Run("send ClickManager MissionBtnClick", "send ClickManager BackButtonOnMissionClick");
		Assert.Equal("- 10", mission.MissionNo.text);
		Assert.Null(mission.Checked.spriteName);
		PlayerPrefs.SetInt("Mission", 10);
		Run("send ClickManager MissionBtnClick");
		Assert.Equal("box-with-arrow", mission.Checked.spriteName);
	}

	[Fact]
	public void Shop () {
		string output = Run("launch", "wait 4", "send ClickManager ShopClickBtn");
		Assert.False(Click.Main_menuHUD.active);
		Assert.True(Click.ShopHUD.active);
		Assert.Contains("Flurry LogEvent Shop Button Clicked", output);
	}

	[Fact]
	public void PowerUpBars () {
		// Each power-up bar shows the sprite name it was given and the slider value it was sent.
		Run("launch", "wait 4", "send ClickManager PlayClickBtn", "wait 1",
			"send ClickManager showProgressPowerImage Magnetron", "send ClickManager progressSliderUpdate 0.5",
			"send ClickManager showSecondProgressPowerImage Sprinter", "send ClickManager secondProgressSliderUpdate 0.25");
		Assert.Equal("Magnetron", Click._multiplyerIcon.GetComponent<UISprite>().spriteName);
		Assert.Equal("Sprinter", Click._secondMultiplyerIcon.GetComponent<UISprite>().spriteName);
		Assert.True(Click._multiplyerIcon.active && Click._progressbar.active && Click._secondMultiplyerIcon.active && Click._secondProgressbar.active);
		Assert.Equal(0.5f, Click._progressbar.GetComponent<UISlider>().sliderValue);
		Assert.Equal(0.25f, Click._secondProgressbar.GetComponent<UISlider>().sliderValue);
		// An update of 0.005 hides both icons and both bars together.
		Run("send ClickManager progressSliderUpdate 0.005", "send ClickManager secondProgressSliderUpdate 0.005");
		Assert.False(Click._multiplyerIcon.active || Click._progressbar.active || Click._secondMultiplyerIcon.active || Click._secondProgressbar.active);
	}

	[Fact]
	public void GameOver () {
		// Game over is delayed: at 0.9 seconds the play HUD is still up, and by 1.1 seconds the
		// game over HUD shows and an interstitial is displayed.
		Run("launch", "wait 4", "send ClickManager PlayClickBtn", "wait 1", "send ClickManager CallingGameOver", "wait 0.9");
		Assert.True(Click.Game_playHUD.active);
		string output = Run("wait 0.2");
		Assert.False(Click.Game_playHUD.active);
		Assert.True(Click.Game_overHUD.active);
		Assert.Contains("AdMob displayInterstital", output);
	}

	[Fact]
	public void InterstitialPacing_OnlyWhileAdsAreEnabled () {
		Run("launch", "wait 4");
		// Of three requests, the first does nothing, the second loads an ad and the third shows
		// it, after which the counter is back at 0.
		string[] calls = Enumerable.Range(0, 3).Select(i => Run("send AdandIAPManager ShowInterstitialAd")).ToArray();
		Assert.DoesNotContain("AdMob", calls[0]);
		Assert.Contains("AdMob requestInterstital", calls[1]);
		Assert.Contains("AdMob displayInterstital", calls[2]);
		Assert.Equal(0, PlayerPrefs.GetInt("interstitialCounter"));
		// With ads switched off, three requests make no AdMob call and the counter stays at 0.
		PlayerPrefs.SetInt("AdsEnabled", 0);
		Assert.DoesNotContain("AdMob", Repeat("send AdandIAPManager ShowInterstitialAd", 3));
		Assert.Equal(0, PlayerPrefs.GetInt("interstitialCounter"));
	}

	[Fact]
	public void BackKeyOnTheMainMenu () {
		// The first back key press on the menu does not quit; a second one a second later quits,
		// stores rateapp as 1 and ends the Flurry session.
		Run("launch", "wait 4", "key escape");
		Assert.False(Engine.quitted);
		string output = Run("wait 1", "key escape");
		Assert.True(Engine.quitted);
		Assert.Equal(1, PlayerPrefs.GetInt("rateapp"));
		Assert.Contains("Flurry EndSession", output);
	}

	[Fact]
	public void RateDialogAtEverySecondCountUntilRated () {
		// Starting from a stored value of 1, the first launch quits on back, but the next one
		// shows the rate dialog instead; Rate Later then quits.
		PlayerPrefs.SetInt("rateapp", 1);
		Run("launch", "wait 5", "key escape");
		Assert.True(Engine.quitted);
		Run("launch", "wait 5", "key escape");
		Assert.False(Engine.quitted);
		Assert.True(Find<MainMenuBackHandleScript>("Main_menuHUD").RateDialogBox.active);
		Run("send Main_menuHUD RateLaterButton", "wait 0.1");
		Assert.True(Engine.quitted);
		// At 4 the dialog shows again; opening the rate link closes it, and the next back press
		// quits.
		PlayerPrefs.SetInt("rateapp", 4);
		Run("launch", "wait 5", "key escape");
		Assert.Contains("OpenURL " + GameConstants.RATE_US, Run("send Main_menuHUD ShowRateLink"));
		Assert.False(Find<MainMenuBackHandleScript>("Main_menuHUD").RateDialogBox.active);
		Run("key escape");
		Assert.True(Engine.quitted);
		// After the link has been opened, a value of 6 no longer brings up the dialog and back
		// quits directly.
		PlayerPrefs.SetInt("rateapp", 6);
		Run("launch", "wait 5", "key escape");
		Assert.True(Engine.quitted);
	}

	[Fact]
	public void TrackContent () {
		Run("launch", "wait 4");
		// After 24 power-up counts, making Segment20 visible places 7 copies, 5 of them coins;
		// showing it again, or showing Segment6, places nothing more.
		Repeat("send GameManager CountPowerUpOccurences", 24);
		int before = Placed();
		Run("visible Segment20");
		Assert.Equal(5, Placed("coin"));
		Assert.Equal(before + 7, Placed());
		Run("visible Segment20", "visible Segment6");
		Assert.Equal(before + 7, Placed());
	}

	[Fact]
	public void TutorialPlacesSegments6To12AndEndsAt19 () {
		// By four seconds the tutorial is finished, with hints at z 500, 700, 900 and 1100 and 14
		// copies placed in all.
		Run("launch", "wait 4");
		Assert.False(Find<ObjectPoolingScript>("GameManager").tutorialEnabled);
		Assert.Equal(new[] { 500f, 700f, 900f, 1100f }, Engine.objects.Where(go => go.active && go.name == "tutorialHint(Clone)").Select(go => go.transform.position.z).OrderBy(z => z));
		Assert.Equal(14, Placed());
		Assert.Equal("(-5.5, 0, 550)", GameObject.Find("obstacle0(Clone)").transform.position.ToString());
		// Segment19's renderer is off while Segment20's is on.
		Assert.False(GameObject.Find("Segment19").GetComponent<Renderer>().enabled);
		Assert.True(GameObject.Find("Segment20").GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void EmptyLaneCountChecks7Then5Then2_LukaOnlyPast50Seconds () {
		// With two empty-lane counts and under 50 seconds played, Segment20 gets no luka; after 51
		// seconds and one more count, Segment21 gets one.
		Run("launch", "wait 4", "send ClickManager PlayClickBtn");
		Repeat("send GameManager CountEmptyLane", 2);
		Run("visible Segment20");
		Assert.Equal(0, Placed("luka"));
		Run("wait 51", "send GameManager CountEmptyLane", "visible Segment21");
		Assert.Equal(1, Placed("luka"));
		// Five more counts give Segment22 a coin pattern, and three more give Segment23 a tree but
		// no second luka.
		Repeat("send GameManager CountEmptyLane", 5);
		Run("visible Segment22");
		Assert.Equal(1, Placed("coinPattern"));
		Repeat("send GameManager CountEmptyLane", 3);
		Run("visible Segment23");
		Assert.Equal(1, Placed("tree"));
		Assert.Equal(1, Placed("luka"));
	}

	[Fact]
	public void Sounds_SilentWhileMuted () {
		string output = Run("launch", "wait 4", "send AudioManager CollectCoinSound", "send AudioManager PowerUpSound");
		Assert.Contains("PlayOneShot coin", output);
		Assert.Contains("PlayOneShot powerup", output);
		Run("send ClickManager SoundClickBtn");
		// While muted, the coin and power-up sounds print nothing at all.
		Assert.Equal("", Run("send AudioManager CollectCoinSound", "send AudioManager PowerUpSound"));
	}

	[Fact]
	public void SlidingObstacleReuse_CopiesHandedOutInTurn () {
		Run("launch", "wait 4");
		ObjectPoolingScript pool = Find<ObjectPoolingScript>("GameManager");
		// The tutorial placed the first copy; the player slides under it.
		Collider first = Find<Collider>("obstacle3(Clone)");
		// Marking the first copy as a trigger stands for the player having slid under it; four
		// more placements leave it untouched.
		first.isTrigger = true;
		for (int i = 1; i <= 4; i++) pool.PlaceObstacleForTutorial(3, new Vector3(0, 0, i));
		Assert.True(first.isTrigger);
		// Only the fifth placement after it hands the first copy back, clearing its trigger flag
		// and moving it to z 5.
		pool.PlaceObstacleForTutorial(3, new Vector3(0, 0, 5));
		Assert.False(first.isTrigger);
		Assert.Equal(5, first.transform.position.z);
	}
}
