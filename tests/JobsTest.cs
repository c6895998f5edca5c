/*
 * Drives the example host through xUnit facts, each checking what a sequence of commands leaves in
 * the printed output, the saved settings, the screen objects and the static game state. The
 * constructor captures Console output, points PlayerPrefs at a new temp file, resets the shared
 * statics and starts the host, so every fact begins at level 0 with nothing saved. Run and Printed
 * cut out the output written during an action, while Find, Enemies and Screens read the live
 * objects. Parallel runs are turned off because all of this state is static.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game's jobs, each started at level 0 with nothing saved and run through the host's levels
/// and commands.
/// </summary>
public class JobsTest
{
	/// <summary>
	/// Collects every line printed during the fact; Printed slices it by length.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	public JobsTest()
	{
		// Engine.Print and Host both write through Console, so level loads, sounds and ads all
		// land in output.
		Console.SetOut(output);
		// GetTempFileName creates an empty file, which reads back as no lines, so the prefs start
		// empty.
		PlayerPrefs.path = Path.GetTempFileName();
		// Reset because the screen-scaling fact switches to 1920x1080 and the statics outlive each
		// fact.
		Screen.SetResolution(1280, 720, false);
		AudioListener.volume = 1;
		Time.timeScale = 1;
		GameManager.enemyOnMap = 0;
		GameData.currentWeapon = 0;
		// Refreshes userTotalCoins from the new empty prefs, since its field initializer ran only
		// once, against whatever file was current then.
		GameData.getCoins();
		Host.Start();
	}

	/// <summary>
	/// What was printed while the commands ran, each followed by a frame.
	/// </summary>
	string Run(params string[] commands) { return Printed(() => Array.ForEach(commands, Host.Run)); }

	string Printed(Action action)
	{
		// The length before the action marks where its output begins.
		int start = output.GetStringBuilder().Length;
		action();
		return output.ToString().Substring(start);
	}

	/// <summary>
	/// Starts the host again on the saved settings, as a new run of the program does.
	/// </summary>
	static void StartAgain()
	{
		// Assigning the path to itself drops the cached dictionary, so the next read comes from
		// the file as on a fresh start; anything set but not saved is lost.
		PlayerPrefs.path = PlayerPrefs.path;
		Host.Start();
	}

	GUIManager Play()
	{
		Run("send On_ButtonUp Play");
		return Find<GUIManager>();
	}

	static T Find<T>() where T : Component { return UnityEngine.Object.FindObjectOfType<T>(); }
	/// <summary>
	/// Counts only Instantiate copies, whose names end in (Clone); the prefabs that Levels places
	/// are not counted.
	/// </summary>
	static int Enemies() { return Engine.objects.Count(o => o.name.EndsWith("(Clone)")); }

	static string[] Screens(GUIManager gui)
	{
		// Uses activeSelf, in the fixed order of the manager's fields, so the result lists the
		// screens that were switched on.
		return new[] { gui.LOADING_SCREEN, gui.PLAY_SCREEN, gui.PAUSE_SCREEN, gui.FAILED_SCREEN, gui.COMPLETE_SCREEN }
			.Where(s => s.activeSelf).Select(s => s.name).ToArray();
	}

	[Fact]
	public void MainMenuSavesItsTogglesAndLeadsToTheLevels()
	{
		var menu = Find<MainMenu>();
		// With nothing saved, SoundOn and MusicOn are expected shown and the music object active.
		Assert.Equal(new[] { true, false, true, false }, menu.items.Select(i => i.activeSelf));
		Assert.True(menu.BgMusic.activeSelf);
		Run("send On_ButtonUp SoundOn", "send On_ButtonUp MusicOn");
		// The toggles were saved, so a new start is expected to show them flipped.
		StartAgain();
		menu = Find<MainMenu>();
		Assert.Equal(new[] { false, true, false, true }, menu.items.Select(i => i.activeSelf));
		Assert.False(menu.BgMusic.activeSelf);
		Run("send On_ButtonUp SoundOff", "send On_ButtonUp MusicOff");
		Assert.Equal(new[] { true, false, true, false }, menu.items.Select(i => i.activeSelf));
		Assert.True(menu.BgMusic.activeSelf);
		// Splitting on "open " gives one more piece than there were opened links, so two links
		// give 2.
		Assert.Equal(2, Run("send On_ButtonUp Rate", "send On_ButtonUp More").Split("open ").Length - 1);
		Assert.Contains("level 1 loaded", Run("send On_ButtonUp Store"));
		var entered = Run("send On_ButtonUp BACK");
		// These joined strings assume Console.WriteLine ends each line with \n.
		Assert.Contains("ad: Heyzap started\nad: Unity Ads started\nad: Leadbolt started\nad: AdMob banner shown\nad: AdMob interstitial", entered);
		Assert.Contains("activity indicator Large\nlevel 2 loaded", Run("send On_ButtonUp Play"));
		// Back in the menu, Escape is expected to reach Application.Quit, which prints quit.
		Run("send GameState HOME");
		Assert.Contains("quit", Run("key Escape"));
	}

	[Fact]
	public void StoreShowsOneItemAtATimeAndPaysForAVideo()
	{
		Run("send On_ButtonUp Store");
		var store = Find<Store>();
		// PREV on the first item is expected to wrap round to the last, GRENADE.
		Run("send On_ButtonUp PREV");
		Assert.Equal(new[] { "GRENADE" }, store.items.Where(i => i.activeSelf).Select(i => i.name));
		// From GRENADE, one NEXT wraps to KNIFE and a second reaches M1911.
		Run("send On_ButtonUp NEXT", "send On_ButtonUp NEXT");
		Assert.Equal(new[] { "M1911" }, store.items.Where(i => i.activeSelf).Select(i => i.name));
		Run("send On_ButtonUp FREE_COINS");
		Assert.True(store.freeCoinScreen.activeSelf);
		Run("send On_ButtonUp CANCEL");
		Assert.False(store.freeCoinScreen.activeSelf);
		// The Heyzap stub plays a fetched video and calls its listener for show, complete and hide
		// inside the one command, so the reward is in place by the next check.
		Run("send On_ButtonUp FREE_COINS", "send On_ButtonUp VIDEO");
		Assert.False(store.freeCoinScreen.activeSelf);
		Assert.Contains("label 50 at", Run("gui"));
		Assert.Equal(50, GameData.getCoins());
		Assert.Contains("level 2 loaded", Run("send On_ButtonUp PLAY"));
		Assert.Contains("level 0 loaded", Run("send GameState HOME", "send On_ButtonUp Store", "send On_ButtonUp BACK"));
	}

	[Fact]
	public void BuyingTakesTheWeaponsPriceOnceAndTheMedkitsEachTime()
	{
		// 250 coins: the knife costs 100, leaving 150; two PREVs from KNIFE reach the medkit, and
		// two at 50 each leave 50.
		GameData.setCoins(250);
		Run("send On_ButtonUp Store");
		Assert.Contains("label $100 at", Run("gui"));
		Assert.Contains("sound buy", Run("send On_ButtonUp BUY"));
		Assert.Equal(150, GameData.getCoins());
		Run("send On_ButtonUp BACK", "send On_ButtonUp Store");
		var knife = Find<StoreItem>();
		Assert.Equal("KNIFE", knife.itemName);
		// The owned knife is expected to lose its buy button, while the medkit's stays because it
		// can be bought again.
		Assert.False(knife.button.activeSelf);
		Run("send On_ButtonUp PREV", "send On_ButtonUp PREV", "send On_ButtonUp BUY", "send On_ButtonUp BUY");
		Assert.Equal(2, GameData.getMediKit(GameData.MEDI_KIT));
		Assert.Equal(50, GameData.getCoins());
		Assert.True(Find<StoreItem>().button.activeSelf);
		Assert.Contains("label +2 at", Run("gui"));
	}

	[Fact]
	public void TooFewCoinsBuyNothingAndSoundOffIsSilent()
	{
		Run("send On_ButtonUp Store");
		// With 0 coins the knife is not bought and the failed clip plays.
		Assert.Contains("sound failed", Run("send On_ButtonUp BUY"));
		Assert.Equal(0, GameData.getCoins());
		Assert.False(GameData.haveWeapon("KNIFE"));
		Assert.True(Find<StoreItem>().button.activeSelf);
		// SoundOn in the menu stores sound as off, so after it no purchase prints any sound,
		// failed or bought.
		Run("send On_ButtonUp BACK", "send On_ButtonUp SoundOn", "send On_ButtonUp Store");
		Assert.DoesNotContain("sound", Run("send On_ButtonUp BUY"));
		// Exactly 100 coins is enough for the 100-coin knife.
		GameData.setCoins(100);
		Assert.DoesNotContain("sound", Run("send On_ButtonUp BUY"));
		Assert.True(GameData.haveWeapon("KNIFE"));
	}

	[Fact]
	public void GameStatesShowOneScreenAtATime()
	{
		var gui = Play();
		Assert.Equal(new[] { "PLAY_SCREEN" }, Screens(gui));
		foreach (var state in new[] { "PAUSE", "FAILED", "COMPLETE" })
		{
			Run("send GameState " + state);
			Assert.Equal(new[] { state + "_SCREEN" }, Screens(gui));
		}
		// RESTART reloads level 2 and the state is expected to be PLAYING again.
		Assert.Contains("level 2 loaded", Run("send GameState RESTART"));
		Assert.Equal(GUIManager.GameStates.PLAYING, GUIManager.GAMESTATE);
		Assert.Contains("level 0 loaded", Run("send GameState HOME"));
	}

	[Fact]
	public void LoadingScreenGoesToPlayingAfterOneSecond()
	{
		var gui = Play();
		// wait 0.9 rounds to 18 frames of 0.05 s, so the second wait of 4 frames carries the time
		// past one second.
		Run("send GameState LOADING", "wait 0.9");
		Assert.Equal(new[] { "LOADING_SCREEN" }, Screens(gui));
		Run("wait 0.2");
		Assert.Equal(new[] { "PLAY_SCREEN" }, Screens(gui));
	}

	[Fact]
	public void OverlayDrawsTheRoundAndHealsWithMedkits()
	{
		GameData.setCoins(75);
		GameData.setMediKit(GameData.MEDI_KIT, 2);
		GameData.currentWeapon = 4;
		Play();
		var drawn = Run("gui");
		// Level 1, the default with nothing saved, is expected to show 4 of 4 enemies.
		foreach (var part in new[] { "label Cash: $75", "label level:1\t\tEnemy: 4/4", "texture mp5", "button heal", "label +2", "button pause" })
			Assert.Contains(part, drawn);
		var player = Find<FPSPlayer>();
		// At full health the L key plays the full clip and uses no medkit.
		Assert.Contains("sound full", Run("key L"));
		Assert.Equal(2, GameData.getMediKit(GameData.MEDI_KIT));
		player.hitPoints = 50;
		// The click at (450, 30) is expected to hit the heal button: 50 hit points become 75, and
		// one medkit is used.
		Assert.Contains("sound heal", Run("click 450 30"));
		Assert.Equal(75, player.hitPoints);
		Assert.Equal(1, GameData.getMediKit(GameData.MEDI_KIT));
		player.hitPoints = 90;
		Run("key L");
		// 90 plus the same 25 is capped at maximumHitPoints, 100.
		Assert.Equal(100, player.hitPoints);
		// With no medkits left the heal button is not drawn.
		Assert.DoesNotContain("button heal", Run("gui"));
		Run("click 30 30");
		Assert.Equal(GUIManager.GameStates.PAUSE, GUIManager.GAMESTATE);
		GameData.setMediKit(GameData.MEDI_KIT, 1);
		Run("send GameState HOME", "send On_ButtonUp SoundOn", "send On_ButtonUp Play");
		// SoundOn set AudioListener.volume to 0, which the AudioSource stub reports as muted.
		Assert.Contains("sound full (muted)", Run("key L"));
	}

	[Fact]
	public void PauseScreenFreezesTheGameUntilResumed()
	{
		var gui = Play();
		// Escape pauses the round, and the gui frame after it lets the pause screen run.
		var paused = Run("key Escape", "gui");
		Assert.Equal(new[] { "PAUSE_SCREEN" }, Screens(gui));
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("ad: AdMob banner shown\nad: Heyzap interstitial", paused);
		Assert.Contains("ad: AdMob banner hidden", Run("send On_ButtonUp Resume", "gui"));
		Assert.Equal(new[] { "PLAY_SCREEN" }, Screens(gui));
		Assert.Equal(1, Time.timeScale);
		// While paused, Escape is expected to resume instead of pausing again.
		Run("send On_ButtonUp Pause", "gui", "key Escape", "gui");
		Assert.Equal(new[] { "PLAY_SCREEN" }, Screens(gui));
		Assert.Equal(1, Time.timeScale);
		// Each gui command gives the pause screen a frame before its button is sent.
		Assert.Contains("level 2 loaded", Run("send On_ButtonUp Pause", "gui", "send On_ButtonUp Restart"));
		Assert.Contains("level 0 loaded", Run("send On_ButtonUp Pause", "gui", "send On_ButtonUp Home"));
	}

	[Fact]
	public void FailedScreenLeadsToRestartHomeAndStore()
	{
		var gui = Play();
		// Failing is expected to show the banner, then the Heyzap interstitial.
		Assert.Contains("ad: AdMob banner shown\nad: Heyzap interstitial", Run("send GameState FAILED"));
		Assert.Equal(new[] { "FAILED_SCREEN" }, Screens(gui));
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("level 2 loaded", Run("send On_ButtonUp Restart"));
		Assert.Contains("level 0 loaded", Run("send GameState FAILED", "send On_ButtonUp Home"));
		Play();
		Assert.Contains("level 1 loaded", Run("send GameState FAILED", "send On_ButtonUp Store"));
	}

	[Fact]
	public void CompleteRestartStepsTheSavedLevelBack()
	{
		GameData.setLevel(10);
		var gui = Play();
		// Level 10 is expected to have 7 enemies, against 4 at level 1.
		Assert.Contains("level:10\t\tEnemy: 7/7", Run("gui"));
		Assert.Contains("ad: AdMob banner shown\nad: Heyzap interstitial", Run("send GameState COMPLETE"));
		Assert.Equal(new[] { "COMPLETE_SCREEN" }, Screens(gui));
		Assert.Equal(0, Time.timeScale);
		// Next reloads the game, yet the saved level stays 10; Restart from COMPLETE then shows
		// level 9 with 6 enemies.
		Assert.Contains("level 2 loaded", Run("send On_ButtonUp Next"));
		Assert.Equal(10, GameData.getLevel());
		Assert.Contains("level:9\t\tEnemy: 6/6", Run("send GameState COMPLETE", "send On_ButtonUp Restart", "gui"));
		Assert.Contains("level 0 loaded", Run("send GameState COMPLETE", "send On_ButtonUp Home"));
	}

	[Fact]
	public void RoundsAfterPauseFailedOrCompleteAreNotFrozen()
	{
		Play();
		// Each entry holds comma-joined commands that Run receives as separate commands, one way
		// of leaving a frozen state.
		foreach (var leave in new[] { "send On_ButtonUp Pause,gui,send On_ButtonUp Restart", "send On_ButtonUp Pause,gui,send On_ButtonUp Home,send On_ButtonUp Play", "send GameState FAILED,send On_ButtonUp Restart", "send GameState COMPLETE,send On_ButtonUp Next" })
		{
			Run(leave.Split(','));
			int enemies = Enemies();
			// wait 2.9 rounds to 58 frames and wait 0.1 to 2, so the next enemy is expected
			// exactly at the sixtieth frame, 3 s in, which happens only if timeScale is 1 again.
			Run("wait 2.9");
			Assert.Equal(enemies, Enemies());
			Run("wait 0.1");
			Assert.Equal(enemies + 1, Enemies());
		}
	}

	[Fact]
	public void TouchButtonsSetTheKitsInputWhilePressed()
	{
		Play();
		var control = Find<InputControl>();
		string[] buttons = { "Fire", "Jump", "Reload", "Pick", "WeaponNext", "WeaponPrev" };
		Func<bool[]> flags = () => new[] { control.fireHold, control.jumpPress, control.jumpHold, control.reloadPress, control.useHold, control.selectNextPress, control.selectPrevPress };
		// Every press and the joystick move go in one Run, and all seven flags are read
		// afterwards.
		Run(buttons.Select(b => "send On_ButtonPress " + b).Append("send On_ButtonDown Jump").Append("send On_JoystickMove 0.5 1").ToArray());
		Assert.Equal(Enumerable.Repeat(true, 7), flags());
		Assert.Equal(new Vector2(0.5f, 1), control.moveInput);
		Run(buttons.Select(b => "send On_ButtonUp " + b).Append("send On_JoystickMoveEnd 0 0").ToArray());
		Assert.Equal(Enumerable.Repeat(false, 7), flags());
		Assert.Equal(new Vector2(0, 0), control.moveInput);
		Run("send On_ButtonUp Aim");
		Assert.True(control.zoomHold);
		// A second Aim turns zoom off, and Pause from the touch buttons sets the PAUSE state.
		Run("send On_ButtonUp Aim", "send On_ButtonUp Pause");
		Assert.False(control.zoomHold);
		Assert.Equal(GUIManager.GameStates.PAUSE, GUIManager.GAMESTATE);
	}

	[Fact]
	public void SpawnerMakesAnEnemyEveryThreeSecondsWhileTheGameRunsUpToFive()
	{
		GameData.setLevel(10);
		Play();
		Assert.Equal(7, GameManager.enemyCount);
		int enemies = Enemies();
		Run("wait 3");
		Assert.Equal(enemies + 1, Enemies());
		var enemy = Engine.objects.Last();
		Assert.Equal(enemy.name.Replace("(Clone)", "WayPoint"), enemy.GetComponent<AI>().firstWayPoint.name);
		Assert.Contains(Find<EnemySpawner>().spawnPoints, p => p.position.Equals(enemy.transform.position));
		// While paused timeScale is 0, so deltaTime is 0 and no WaitForSeconds counts down: six
		// seconds add no enemy.
		Run("send GameState PAUSE", "wait 6");
		Assert.Equal(enemies + 1, Enemies());
		// Thirty resumed seconds would be ten spawn periods, but the count is expected to stop at
		// five.
		Run("send On_ButtonUp Resume", "wait 30");
		Assert.Equal(enemies + 5, Enemies());
		Run("send GameState RESTART");
		enemies = Enemies();
		Run("wait 3");
		Assert.Equal(enemies + 1, Enemies());
	}

	[Fact]
	public void GeneratorMakesItsEnemyOnceWhenThePlayerComesNear()
	{
		// One Engine.Frame loads the game level without the extra frame that Host.Frame runs, so
		// the player can be moved before the level's first frame starts anything.
		Host.Send("On_ButtonUp", "Play");
		Engine.Frame();
		var player = Find<FPSPlayer>().transform;
		player.position = new Vector3(0, 0, 81);
		// At z 81 the player is 51 from the generator at z 30, at z 79 only 49, so the trigger
		// distance lies between those two.
		Assert.DoesNotContain("made Soldier(Clone) at (0, 0, 30)", Run("wait 1"));
		player.position = new Vector3(0, 0, 79);
		Assert.Contains("made Soldier(Clone) at (0, 0, 30)", Run("gui"));
		Assert.DoesNotContain("made Soldier(Clone) at (0, 0, 30)", Run("wait 1"));
		// Restarts 2 to 5 are each expected to make the enemy again, and a sixth is not.
		for (int round = 2; round <= 5; round++)
			Assert.Contains("made Soldier(Clone) at (0, 0, 30)", Run("send GameState RESTART"));
		Assert.DoesNotContain("made Soldier(Clone) at (0, 0, 30)", Run("send GameState RESTART"));
	}

	[Fact]
	public void FinishedAndOverSetTheirFlagsAndFreezeTheGame()
	{
		Play();
		// No frame runs between AddComponent and the asserts, so the flag and timeScale must
		// already be set once the component is attached.
		new GameObject("Finished").AddComponent<Finished>();
		Assert.True(ui_buttonsInGame.isFinish);
		Assert.Equal(0, Time.timeScale);
		// Reset so the next check sees Over's own change.
		Time.timeScale = 1;
		new GameObject("Over").AddComponent<Over>();
		Assert.True(ui_buttonsInGame.isOver);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void AdRotationGoesOnAcrossStartsWithItsFallbacks()
	{
		// ShowAd is called 14 times with no frames between; each call's output is trimmed and its
		// lines joined with " / ", so "" means nothing was shown.
		var shown = Enumerable.Range(0, 14).Select(i => Printed(AdsManager.ShowAd).Trim().Replace("\n", " / ")).ToArray();
		const string leadbolt = "Interstitial is not ready yet. / ad: Leadbolt inapp";
		Assert.Equal(new[] {
			"ad: Heyzap interstitial", "ad: Leadbolt inapp", "ad: AdMob interstitial", "ad: Unity Ads video",
			leadbolt, "ad: Heyzap interstitial", "ad: Leadbolt video", leadbolt, leadbolt, "",
			"ad: Heyzap interstitial", "ad: Leadbolt inapp", leadbolt, "ad: Heyzap interstitial" }, shown);
		// A new start reads the saved settings again and is expected to show an AdMob
		// interstitial, so the rotation's place survives the start.
		Assert.Contains("ad: AdMob interstitial", Printed(StartAgain));
	}

	[Fact]
	public void GameDataKeepsTheSavedStateAcrossStarts()
	{
		// 120 - 20 leaves 100 coins; 2 - 1 leaves one medkit.
		GameData.setCoins(120);
		GameData.setCoins(-20);
		GameData.setMediKit(GameData.MEDI_KIT, 2);
		GameData.setMediKit(GameData.MEDI_KIT, -1);
		// buyWeapon stores 5 as the value, and haveWeapon counts anything above 0 as owned.
		GameData.buyWeapon("M4", 5);
		GameData.setLevel(3);
		Assert.True(GameData.isSound);
		Run("send On_ButtonUp SoundOn");
		// Rereads the file, so each value checked below must have been saved by its setter.
		PlayerPrefs.path = PlayerPrefs.path;
		Assert.Equal(100, GameData.getCoins());
		Assert.Equal(1, GameData.getMediKit(GameData.MEDI_KIT));
		Assert.True(GameData.haveWeapon("M4"));
		Assert.False(GameData.haveWeapon("AK45"));
		Assert.Equal(3, GameData.getLevel());
		Assert.False(GameData.isSound);
	}

	/// <summary>
	/// One listener for both button kinds, recording the names in the order they are reported.
	/// </summary>
	class Clicks : gui_button.ButtonClickEventListner, gui_toggle_button.ButtonClickEventListner1
	{
		public List<string> names = new List<string>();
		public void onClick(string buttonName) { names.Add(buttonName); }
	}

	static void Touch(TouchPhase phase, float x, float y, gui_button button)
	{
		// The touch exists only for this one check and is cleared afterwards, so later code never
		// sees it.
		Input.touches.Add(new UnityEngine.Touch { phase = phase, position = new Vector2(x, y) });
		button.checkInputTouches();
		Input.touches.Clear();
	}

	[Fact]
	public void ScreenScaledPartsFollowTheScreenAndTouches()
	{
		// 1920x1080 is 1.5 times 1280x720, so 640 becomes 960 and 128 becomes 192.
		Screen.SetResolution(1920, 1080, false);
		var rect = new Rect(640, 360, 128, 72);
		CommonMethods.scaleRect(ref rect);
		Assert.Equal(new Rect(960, 540, 192, 108), rect);
		rect = new Rect(640, 400, 128, 80);
		// With true, y and height are expected to scale by 1.35, taking 400 to 540 and 80 to 108.
		CommonMethods.scaleRect(ref rect, true);
		Assert.Equal(new Rect(960, 540, 192, 108), rect);

		var clicks = new Clicks();
		var texture = new Texture2D { name = "t" };
		var button = new gui_button(texture, texture, new Rect(0, 0, 128, 72), "OK", clicks, true);
		// A touch that begins and ends inside the button gives one click; the pair ending at (500,
		// 500), outside it, gives none.
		Touch(TouchPhase.Began, 50, 1030, button);
		Touch(TouchPhase.Ended, 60, 1020, button);
		Touch(TouchPhase.Began, 50, 1030, button);
		Touch(TouchPhase.Ended, 500, 500, button);
		Assert.Equal(new[] { "OK" }, clicks.names);

		var toggle = new gui_toggle_button(texture, texture, new Rect(0, 0, 128, 72), "T", clicks, true);
		// The toggle reacts to Ended alone, flips isPressed each time and reports every flip.
		Touch(TouchPhase.Ended, 50, 1030, toggle);
		Assert.True(toggle.isPressed);
		Touch(TouchPhase.Ended, 50, 1030, toggle);
		Assert.False(toggle.isPressed);
		Assert.Equal(new[] { "OK", "T", "T" }, clicks.names);

		var bars = Enumerable.Range(0, 6).Select(i => new Texture2D { name = "bar" + i }).ToArray();
		var bar = new gui_bar(bars[0], bars[1], bars[2], bars[3], bars[4], bars[5], new Rect(0, 0, 128, 72), "bar");
		Engine.drawn.Clear();
		// Value 3 draws the fourth texture at the scaled rect, and 6, past the six textures, is
		// expected to draw nothing.
		bar.DrawTexture(3);
		bar.DrawTexture(6);
		Assert.Equal(new[] { "texture bar3 at (0, 0, 192, 108)" }, Engine.drawn);
	}
}
