/*
 * Builds each level as a method stored in Engine.levels, where the position in the list is the
 * build index that Application.LoadLevel takes; Engine.Load clears the previous objects and then
 * calls that method. Each builder creates GameObjects, adds the game's scripts and sets the fields
 * they read. Small helpers parent screens under the GUI manager, place points in space and name
 * blank textures, clips and styles.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The three levels by build index, as the engine loads them: 0 the main menu, 1 the store, 2 the
/// game. Each is made of the game's classes with the inspector values that their scripts need; the
/// art is blank, named textures and clips.
/// </summary>
public static class Levels
{
	public static void Register()
	{
		// Cleared first, so a second Host.Start keeps the levels at indices 0 to 2 instead of
		// adding them again at 3 to 5.
		Engine.levels.Clear();
		Engine.levels.Add(Menu);
		Engine.levels.Add(Shop);
		Engine.levels.Add(Game);
	}

	static void Menu()
	{
		var menu = new GameObject("MainMenu").AddComponent<MainMenu>();
		menu.txbackground = Texture("menu_background");
		menu.txtitle = Texture("title");
		menu.items = new[] { new GameObject("SoundOn"), new GameObject("SoundOff"), new GameObject("MusicOn"), new GameObject("MusicOff") };
		menu.BgMusic = new GameObject("BgMusic");
	}

	static void Shop()
	{
		var store = new GameObject("Store").AddComponent<Store>();
		store.txbackground = Texture("store_background");
		store.txtitle = Texture("store_title");
		store.mSkin = Skin();
		store.freeCoinScreen = new GameObject("FreeCoins");
		store.freeCoinScreen.SetActive(false);
		// Names and prices pair by index and must stay the same length, as the loop reads both:
		// index 8, the medkit, costs 50.
		string[] names = { "KNIFE", "M1911", "SMASHER", "MP5", "AK45", "M4", "SETTLER", "KATANA", GameData.MEDI_KIT, "GRENADE" };
		int[] prices = { 100, 200, 300, 400, 500, 600, 700, 800, 50, 150 };
		store.items = names.Select(name => new GameObject(name)).ToArray();
		for (int i = 0; i < names.Length; i++)
		{
			store.items[i].AddComponent<AudioSource>();
			var item = store.items[i].AddComponent<StoreItem>();
			item.itemName = names[i];
			item.itemPrice = prices[i];
			item.mSkin = store.mSkin;
			// The buy button is a child named like "KNIFE BUY", so it is hidden and shown along
			// with its item.
			item.button = Child(store.items[i], names[i] + " BUY");
			item.pickupSound = Clip("buy");
			item.fullSound = Clip("failed");
		}
	}

	static void Game()
	{
		var manager = new GameObject("GUIManager");
		var gui = manager.AddComponent<GUIManager>();
		gui.LOADING_SCREEN = Screen<LoadingScreen>(manager, "LOADING_SCREEN");
		gui.PLAY_SCREEN = Screen<PlayScreen>(manager, "PLAY_SCREEN");
		gui.PAUSE_SCREEN = Screen<PauseScreen>(manager, "PAUSE_SCREEN");
		gui.FAILED_SCREEN = Screen<FailedScreen>(manager, "FAILED_SCREEN");
		gui.COMPLETE_SCREEN = Screen<CompleteScreen>(manager, "COMPLETE_SCREEN");
		var play = gui.PLAY_SCREEN.GetComponent<PlayScreen>();
		play.mSkin = Skin();
		play.pauseBtn = new GUIStyle { name = "pause" };
		play.healthBtn = new GUIStyle { name = "heal" };
		// Ordered by weapon number: the overlay test sets weapon 4 and expects texture mp5, the
		// fifth entry, while index 0 is "none".
		play.tx_weapons = new[] { "none", "knife", "m1911", "smasher", "mp5", "ak45", "m4", "settler", "katana" }.Select(Texture).ToArray();
		play.healthSound = Clip("heal");
		play.fullSound = Clip("full");

		var player = new GameObject("Player");
		player.AddComponent<FPSPlayer>().maximumHitPoints = 100;
		var control = player.AddComponent<InputControl>();
		var camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraKick>().playerObj = player;
		var input = new GameObject("InputManager").AddComponent<InputManager>();
		input.InputComponent = control;
		input.fpsCharacter = player;
		input.receverObj = manager;

		var spawner = new GameObject("EnemySpawner").AddComponent<EnemySpawner>();
		spawner.spawnPoints = new[] { Place("SpawnPoint1", 100, 0, 100), Place("SpawnPoint2", -100, 0, 100), Place("SpawnPoint3", 0, 0, 150) };
		spawner.enemyPrefabs = new[] { Enemy("Soldier"), Enemy("Zombie") };
		// The waypoints follow the prefab order, Soldier then Zombie; the spawner test expects a
		// clone's first waypoint to carry its prefab's name with WayPoint in place of (Clone).
		spawner.wapoints = new[] { Place("SoldierWayPoint", 50, 0, 50), Place("ZombieWayPoint", -50, 0, 50) }
			.Select(point => point.gameObject.AddComponent<AutoWayPoint>()).ToArray();
		var generator = new GameObject("EnemyGenrator").AddComponent<EnemyGenrator>();
		// The generated enemy is expected at this point, (0, 0, 30).
		generator.transform.position = new Vector3(0, 0, 30);
		generator.mPlayer = player.transform;
		generator.enemyReplacement = spawner.enemyPrefabs[0];
	}

	/// <summary>
	/// A screen of the GUIManager, reporting to it; only the loading screen starts shown.
	/// </summary>
	static GameObject Screen<T>(GameObject manager, string name) where T : Component, new()
	{
		var screen = Child(manager, name);
		var script = screen.AddComponent<T>();
		// Each screen type needs a public receverObj field; without one GetField gives null and
		// SetValue then throws.
		typeof(T).GetField("receverObj").SetValue(script, manager);
		var background = typeof(T).GetField("txbackground");
		if (background != null)
			background.SetValue(script, Texture(name.ToLower()));
		screen.SetActive(name == "LOADING_SCREEN");
		return screen;
	}

	static GameObject Enemy(string name)
	{
		var enemy = new GameObject(name);
		enemy.AddComponent<AI>();
		return enemy;
	}

	static Transform Place(string name, float x, float y, float z)
	{
		var place = new GameObject(name).transform;
		place.position = new Vector3(x, y, z);
		return place;
	}

	static GameObject Child(GameObject parent, string name)
	{
		var child = new GameObject(name);
		// Setting parent adds the child to the list that activation and broadcasts walk.
		child.transform.parent = parent.transform;
		return child;
	}

	static GUISkin Skin()
	{
		return new GUISkin { customStyles = new[] { new GUIStyle { name = "small" }, new GUIStyle { name = "large" }, new GUIStyle { name = "price" } } };
	}

	static Texture2D Texture(string name) { return new Texture2D { name = name }; }
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }
}
