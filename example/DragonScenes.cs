/*
 * Builds the objects of the dragon game's scenes when the engine loads one. Use hands the engine a
 * 32-name build list and Build as its load callback, so Use must run before the first load. Build
 * then picks the builder by index, and each builder makes named GameObjects through the Scenes
 * helpers and sets the scripts' fields to them. Level names run by mode, then by level, so "Sea
 * Level 3" is at index 2 + 5 × 1 + 2 = 9.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the dragon game's scenes from GameObjects, as Unity would load them: the objects that the
/// scripts' fields name, wired as the Inspector would. It uses the whale scenes' helpers.
/// </summary>
public static class DragonScenes
{
	/// <summary>The six modes, in build order.</summary>
	public static readonly string[] Modes = { "Village", "Sea", "City", "Story", "Sea Fly", "City Fly" };

	/// <summary>Build index 0 "Characters", 1 "Menu", then "Village Level 1" to "City Fly Level 5".</summary>
	public static readonly string[] BuildList = new[] { "Characters", "Menu" }
		.Concat(Modes.SelectMany(mode => Enumerable.Range(1, 5).Select(n => mode + " Level " + n))).ToArray();

	/// <summary>Makes the engine build these scenes when it loads one.</summary>
	public static void Use()
	{
		// This is an assignment, so scene names and build indices then resolve against the dragon
		// list alone.
		Engine.BuildList = BuildList;
		// Each load calls Build with the index being loaded, and Build makes a new set of that
		// scene's objects.
		Engine.SceneLoaded = Build;
	}

	/// <summary>
	/// Indices 0 and 1 are special cases. Any other index below BuildList.Length gets Level,
	/// negative ones included, and 32 or more gets no objects.
	/// </summary>
	public static void Build(int index)
	{
		// Level takes no index, so every mode and level number gets the same dragons and objects.
		if (index == 0)
			Selector();
		else if (index == 1)
			Menu();
		else if (index < BuildList.Length)
			Level();
	}

	/// <summary>
	/// The skin's customStyles holds that many blank GUIStyles, so Skin(42) gives entries at
	/// indices 0 to 41. Each call builds a separate skin.
	/// </summary>
	static GUISkin Skin(int styles)
	{
		return new GUISkin { customStyles = Enumerable.Range(0, styles).Select(i => new GUIStyle()).ToArray() };
	}

	/// <summary>
	/// Makes four active objects named name0 to name3 through Scenes.Many and adds a Button to
	/// each. It returns their Transforms, not the objects.
	/// </summary>
	static Transform[] LockButtons(string name)
	{
		return Scenes.Many(name, 4).Select(button => button.AddComponent<Button>().transform).ToArray();
	}

	/// <summary>Scene 0: the character selector, which fills CharacterList from Resources "Prefab".</summary>
	public static void Selector()
	{
		// An active object with no components; no field set here points at it.
		Scenes.Make("CharacterList");
		Scenes.With<TextMesh>("CharName");
		var selector = Scenes.With<CharacterSelector>("CharacterSelector");
		// Starts as an empty list rather than null, so adding to it or counting it works at once.
		selector.characterList = new List<GameObject>();
		selector.guiSkin = Skin(42);
		// One count texture for each of the five prefabs.
		selector.counting = Enumerable.Range(1, 5).Select(i => new Texture { name = "Count" + i }).ToArray();
		selector.bg = new Texture { name = "SelectorBackground" };
	}

	/// <summary>Scene 1: the dragon menu with its level locks, areas, modes and dragon pages.</summary>
	public static void Menu()
	{
		// The manager object carries an AudioSource besides the Menu script, and Music has its
		// own, so the scene holds two AudioSources.
		var manager = Scenes.Make("MenuManager");
		manager.AddComponent<AudioSource>();
		var menu = manager.AddComponent<Menu>();
		menu.guiSkin = Skin(13);
		menu.audio = new AudioClip { name = "Click" };
		menu.music = Scenes.With<AudioSource>("Music");
		menu.canvas = Scenes.With<Canvas>("Canvas");
		// Of these seven, only menu and soundon start active; the other five start hidden.
		menu.menu = Scenes.Make("menu");
		menu.soundon = Scenes.Make("soundon");
		menu.soundoff = Scenes.Make("soundoff", false);
		menu.load = Scenes.Make("load", false);
		menu.Exit = Scenes.Make("Exit", false);
		menu.ModeSelection = Scenes.Make("ModeSelection", false);
		menu.Charplayerselect = Scenes.Make("Charplayerselect", false);
		// Six arrays of four Button objects. Each index from 0 to 3 is the suffix of the object's
		// name, as in LockButtonSeaFly2.
		menu.LockButton = LockButtons("LockButton");
		menu.LockButtonSeaLand = LockButtons("LockButtonSeaLand");
		menu.LockButtonCityLand = LockButtons("LockButtonCityLand");
		menu.LockButtonStoryFly = LockButtons("LockButtonStoryFly");
		menu.LockButtonSeaFly = LockButtons("LockButtonSeaFly");
		menu.LockButtonCityFly = LockButtons("LockButtonCityFly");
		// These lock-level arrays hold plain active objects with no Button, unlike the LockButton
		// arrays above.
		menu.janglelocklevel = Scenes.Many("janglelocklevel", 4);
		menu.Sealocklevel = Scenes.Many("Sealocklevel", 4);
		menu.Citylocklevel = Scenes.Many("Citylocklevel", 4);
		menu.FlyStoryLockLevel = Scenes.Many("FlyStoryLockLevel", 4);
		menu.FlyCityLockLevel = Scenes.Many("FlyCityLockLevel", 4);
		menu.FlySeaLockLevel = Scenes.Many("FlySeaLockLevel", 4);
		menu.Leveljungle = Scenes.Make("Leveljungle", false);
		menu.Levelsnow = Scenes.Make("Levelsnow", false);
		menu.Levelcity = Scenes.Make("Levelcity", false);
		menu.LevelJungleFly = Scenes.Make("LevelJungleFly", false);
		menu.LevelSeaFly = Scenes.Make("LevelSeaFly", false);
		menu.LevelCityFly = Scenes.Make("LevelCityFly", false);
		menu.buttononjungle = Scenes.Make("buttononjungle", false);
		menu.buttononSea = Scenes.Make("buttononSea", false);
		menu.ButtonOnCity = Scenes.Make("ButtonOnCity", false);
		menu.ButtonOnVillageFly = Scenes.Make("ButtonOnVillageFly", false);
		menu.ButtonOnSeaFly = Scenes.Make("ButtonOnSeaFly", false);
		menu.ButtonOnCittyFly = Scenes.Make("ButtonOnCittyFly", false);
		menu.AreaSelectionFlaying = Scenes.Make("AreaSelectionFlaying", false);
		menu.AreaSelectionLand = Scenes.Make("AreaSelectionLand", false);
		// Three entries each, active because Many is called without false, while the AreaSelection
		// panels above start hidden.
		menu.AreaSelection = Scenes.Many("AreaSelection", 3);
		menu.AreaSelectionPlayButton = Scenes.Many("AreaSelectionPlayButton", 3);
		menu.AreaLandSelection = Scenes.Many("AreaLandSelection", 3);
		menu.AreaSelectionPlayButtonLand = Scenes.Many("AreaSelectionPlayButtonLand", 3);
		menu.AreaSelectionNextButton = Scenes.Make("AreaSelectionNextButton");
		menu.AreaSelectionBackButton = Scenes.Make("AreaSelectionBackButton");
		menu.AreaSelectionLandNextButton = Scenes.Make("AreaSelectionLandNextButton");
		menu.AreaSelectionLandBackButton = Scenes.Make("AreaSelectionLandBackButton");
		menu.FlayingDragons = Scenes.Make("FlayingDragons", false);
		menu.ScoreDragonLand = Scenes.Make("ScoreDragonLand", false);
		menu.LockDragonImg = Scenes.Make("LockDragonImg", false);
		menu.LockDragonImgFly = Scenes.Make("LockDragonImgFly", false);
		menu.LockLastDragonImgFly = Scenes.Make("LockLastDragonImgFly", false);
		menu.LockImg = Scenes.Make("LockImg", false);
		menu.next = Scenes.Make("next", false);
		menu.back = Scenes.Make("back", false);
		menu.earthnext = Scenes.Make("earthnext", false);
		menu.earthback = Scenes.Make("earthback", false);
		menu.NextOpanLevelButton = Scenes.Make("NextOpanLevelButton", false);
		menu.NextOpanLevelButtonEarth = Scenes.Make("NextOpanLevelButtonEarth", false);
		menu.BackFlaying = Scenes.Make("BackFlaying", false);
		menu.BackEarth = Scenes.Make("BackEarth", false);

		// button points at the Menu component set up above, so this has to come after it.
		var dragons = Scenes.With<CharacterSelection>("DragonSelection");
		dragons.Dragons = Scenes.Many("FlyingDragon", 3, false);
		dragons.DragonsEarth = Scenes.Many("EarthDragon", 2, false);
		dragons.button = menu;
	}

	/// <summary>A level of any mode: the chosen dragon, its slider line and the start image.</summary>
	public static void Level()
	{
		// The two groups join into one array of five, all hidden. Indices 0 to 2 are FlyingDragon0
		// to FlyingDragon2, and the names restart at 0 for the earth group, so index 3 is
		// EarthDragon0.
		var player = Scenes.With<playerselect>("Player");
		player.Dragons = Scenes.Many("FlyingDragon", 3, false).Concat(Scenes.Many("EarthDragon", 2, false)).ToArray();
		player.sliderLine = Scenes.Make("sliderLine");
		player.start = Scenes.Make("start");
	}
}
