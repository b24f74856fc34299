/*
 * Checks the dragon menu scene, the character selector scene and a level's dragon display through
 * the World test base. Each test loads a scene by build index and drives the Menu,
 * CharacterSelection, CharacterSelector or playerselect components by calling their handlers,
 * sending messages or simulating screen clicks. It then advances the engine by frames or simulated
 * seconds. Panel layouts are compared as strings with one '1' or '0' per object's activeSelf, so a
 * whole layout is checked in one assertion. PlayerPrefs keys such as "VillageLandLevel5" decide
 * which level locks and dragons are open, and statics that outlive scene loads are reset in the
 * constructor.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class DragonMenuTests : World
{
	/// <summary>
	/// The six play handlers, sent by name through SendMessage, so each string must match a Menu
	/// method exactly. Index i lines up with index i of the pick handlers, the marker buttons and
	/// DragonScenes.Modes in EachModePlaysThePickedLevel.
	/// </summary>
	static readonly string[] Plays = { "OnClickLevelPlay", "OnCLickPlaySea", "OnLickPlayCitty", "OnClickPlayVillageFly", "OnClickPlaySeaFly", "OnClickPlayCityFly" };
	/// <summary>
	/// Screen size is read on every use, so click positions such as W * .9f stay fractions of
	/// whatever size the engine currently reports.
	/// </summary>
	static float W { get { return Screen.width; } }
	static float H { get { return Screen.height; } }

	/// <summary>
	/// xUnit builds a new instance for every test, so this runs before each one. These statics
	/// survive scene loads and would otherwise leak between tests.
	/// </summary>
	public DragonMenuTests()
	{
		DragonScenes.Use();
		CharacterSelection.modeselection = false;
		CharacterSelector.unlock = true;
	}

	/// <summary>
	/// Reloads scene 1 on every call and returns that scene's Menu, so each call hands back a fresh
	/// instance.
	/// </summary>
	static Menu M() { Load(1); return Find<Menu>(); }
	static string On(GameObject g) { return g.activeSelf ? "1" : "0"; }
	/// <summary>
	/// One digit per object in argument order. For example, S(load, ModeSelection, menu) == "110"
	/// means load and ModeSelection are active and menu is not.
	/// </summary>
	static string S(params GameObject[] a) { return string.Concat(a.Select(On)); }
	static string Scene { get { return SceneManager.GetActiveScene().name; } }

	/// <summary>Each lock button opened, as key and level, "?" if still not interactable, "!" if its lock image shows.</summary>
	static string Opened(Menu m)
	{
		// Each tuple pairs a PlayerPrefs key stem with one mode's lock buttons and lock images.
		// Slot i of both arrays stands for level i + 2, so slot 0 of the first tuple is reported
		// as "VillageLandLevel2".
		var f = new[] { ("VillageLandLevel", m.LockButton, m.janglelocklevel), ("SeaLandModeLevel", m.LockButtonSeaLand, m.Sealocklevel), ("CityLandModeLevel", m.LockButtonCityLand, m.Citylocklevel),
			("StoyFlyModeLevel", m.LockButtonStoryFly, m.FlyStoryLockLevel), ("CityFlyModeLevel", m.LockButtonCityFly, m.FlyCityLockLevel), ("SeaFlyModeLevel", m.LockButtonSeaFly, m.FlySeaLockLevel) };
		// A slot that is not interactable and still shows its lock image is left out, so an
		// untouched menu gives an empty string. An interactable slot with a hidden image gives the
		// bare key, and a hidden image on a slot that is not interactable gives the key plus "?".
		return string.Join(" ", f.SelectMany(x => Enumerable.Range(0, 4).Select(i => (x.Item1 + (i + 2), x.Item2[i].GetComponent<Button>().interactable, x.Item3[i].activeSelf))
			.Where(t => t.Item2 || !t.Item3).Select(t => t.Item1 + (t.Item2 ? "" : "?") + (t.Item3 ? "!" : ""))));
	}

	[Fact]
	public void SavedLevelsOpenTheirLocks()
	{
		// Both keys are written before M() loads the menu. The expected order follows the fixed
		// mode order inside Opened, not the order the keys were set.
		PlayerPrefs.SetInt("VillageLandLevel2", 1);
		PlayerPrefs.SetInt("SeaFlyModeLevel5", 1);
		Assert.Equal("VillageLandLevel2 SeaFlyModeLevel5", Opened(M()));
	}

	[Fact]
	public void EachLevelKeyOpensOnlyTheLockOneBelowIt()
	{
		// Six stems times four levels makes 24 reloads. DeleteAll before each one leaves a single
		// key, so the assertion shows that each key opens exactly its own slot and nothing else.
		foreach (var k in new[] { "VillageLandLevel", "SeaLandModeLevel", "CityLandModeLevel", "StoyFlyModeLevel", "CityFlyModeLevel", "SeaFlyModeLevel" })
			for (int n = 2; n <= 5; n++)
			{
				PlayerPrefs.DeleteAll();
				PlayerPrefs.SetInt(k + n, 1);
				Assert.Equal(k + n, Opened(M()));
			}
	}

	[Fact]
	public void MenuButtonsSwitchPanels()
	{
		var m = M();
		Assert.Empty(GUI.Drawn);
		// The score is set before play. The "7" assertion then shows that the drawn GUI text is
		// read from "AddScoreDragons".
		PlayerPrefs.SetInt("AddScoreDragons", 7);
		m.play_button();
		Engine.Frame();
		Assert.Equal("110", S(m.load, m.ModeSelection, m.menu));
		Assert.True(m.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("unity_ads"));
		// The load panel is still up right after play and is gone after two simulated seconds plus
		// a frame.
		Engine.Run(2);
		Engine.Frame();
		Assert.False(m.load.activeSelf);
		Assert.Contains(GUI.Drawn, d => d.text == "7");
		// Each pair is a handler name and the level panel it should open. ModeSelection is forced
		// on and the panel off before every send, so "01" proves the handler swapped them.
		foreach (var (h, p) in new[] { ("Level_jungle", m.Leveljungle), ("Level_snow", m.Levelsnow), ("Level_city", m.Levelcity), ("Level_Jungle_Fly", m.LevelJungleFly), ("Level_Sea_Fly", m.LevelSeaFly), ("Level_City_Fly", m.LevelCityFly) })
		{
			m.ModeSelection.SetActive(true);
			p.SetActive(false);
			m.gameObject.SendMessage(h);
			Assert.Equal("01", S(m.ModeSelection, p));
		}
		m.BackLevelSelection();
		Assert.Equal("01", S(m.Leveljungle, m.AreaSelectionFlaying));
		// A jungle level is picked first, so the "100" after back_button also shows that going
		// back hides the buttononjungle marker.
		m.OnClickLevel1JungleMode();
		m.back_button();
		Assert.Equal("100", S(m.menu, m.ModeSelection, m.buttononjungle));
		m.ModeSelection.SetActive(true);
		m.back_mode();
		Assert.Equal("10", S(m.menu, m.ModeSelection));
		m.exit_button();
		Assert.Equal("01", S(m.menu, m.Exit));
		m.No_button_exit();
		Assert.Equal("10", S(m.menu, m.Exit));
		// yes_button_exit is what puts "Quit" first in Engine.Calls, which is checked at the end
		// of the test.
		m.yes_button_exit();
		// Musicon sets volume to 0 and shows soundoff. musicoff sets it to 0.5 and shows soundon.
		m.Musicon();
		Assert.Equal(0, m.music.volume);
		Assert.Equal("10", S(m.soundoff, m.soundon));
		m.musicoff();
		Assert.Equal(0.5f, m.music.volume);
		Assert.Equal("01", S(m.soundoff, m.soundon));
		m.rate_us();
		m.FaceBook();
		m.Instagram();
		m.Twiter();
		Assert.Equal("Quit", Engine.Calls[0]);
		// Skip(1) drops the "Quit" entry. Distinct requires the four link handlers to open four
		// different https URLs.
		Assert.Equal(4, Engine.Calls.Skip(1).Distinct().Count(c => c.StartsWith("OpenURL https://")));
	}

	[Fact]
	public void AreaArrowsAndPanels()
	{
		var m = M();
		m.AreaSelectionOnFlaying();
		Assert.Equal("1000", S(m.AreaSelectionFlaying, m.AreaSelectionLand, m.FlayingDragons, m.NextOpanLevelButton));
		m.OnClickNextAreaSelection();
		// AreaSelection and AreaSelectionPlayButton hold three entries each. "010" + "010" means
		// next moved from the first area and its play button to the second.
		Assert.Equal("010010", S(m.AreaSelection) + S(m.AreaSelectionPlayButton));
		m.AreaSelectionBack();
		Assert.Equal("011", S(m.AreaSelectionFlaying, m.FlayingDragons, m.NextOpanLevelButton));
		m.AreaSelectionOnLand();
		Assert.Equal("0100", S(m.AreaSelectionFlaying, m.AreaSelectionLand, m.FlayingDragons, m.NextOpanLevelButtonEarth));
		m.OnClickLandNextAreaSelection();
		Assert.Equal("010010", S(m.AreaLandSelection) + S(m.AreaSelectionPlayButtonLand));
		m.AreaSelectionLandBack();
		Assert.Equal("011", S(m.AreaSelectionLand, m.FlayingDragons, m.NextOpanLevelButtonEarth));
	}

	[Fact]
	public void AreaCountersWrapAndHideTheEndArrows()
	{
		var m = M();
		// The same wrap checks run once on the flying arrays and once on the land arrays. Each
		// tuple holds the back and next actions, the area panels, their play buttons, and the back
		// and next arrows.
		foreach (var (back, next, a, p, b, n) in new (Action, Action, GameObject[], GameObject[], GameObject, GameObject)[] {
			(m.OnClickBackAreaSelection, m.OnClickNextAreaSelection, m.AreaSelection, m.AreaSelectionPlayButton, m.AreaSelectionBackButton, m.AreaSelectionNextButton),
			(m.OnClickLandBackAreaSelection, m.OnClickLandNextAreaSelection, m.AreaLandSelection, m.AreaSelectionPlayButtonLand, m.AreaSelectionLandBackButton, m.AreaSelectionLandNextButton) })
		{
			// f runs one frame before reading, so anything the menu sets per frame is current when
			// the flags are read.
			Func<string> f = () => { Engine.Frame(); return S(a) + S(p) + S(b, n); };
			// Trace: the start is area 0 with only the next arrow ("10010001"). back wraps to area
			// 2, showing only the back arrow ("00100110"). next wraps to area 0, and a second next
			// reaches area 1 with both arrows shown ("01001011").
			Assert.Equal("10010001", f());
			back();
			Assert.Equal("00100110", f());
			next();
			Assert.Equal("10010001", f());
			next();
			Assert.Equal("01001011", f());
		}
	}

	[Fact]
	public void DragonModesAndTheSelectorsModeButton()
	{
		var m = M();
		m.FlayingDragonsSelection();
		// Opening the flying dragons resets CharacterSelection.counterEarth to 0, and going back
		// sets it to 1. The earth pair below does the same with counter.
		Assert.Equal("01101", S(m.ModeSelection, m.FlayingDragons, m.NextOpanLevelButton, m.NextOpanLevelButtonEarth, m.ScoreDragonLand));
		Assert.Equal(0, CharacterSelection.counterEarth);
		m.BackModeSelectionFlay();
		Assert.Equal("10000", S(m.ModeSelection, m.FlayingDragons, m.NextOpanLevelButton, m.BackFlaying, m.ScoreDragonLand));
		Assert.Equal(1, CharacterSelection.counterEarth);
		m.EarthDragonsSelection();
		Assert.Equal("01011", S(m.ModeSelection, m.FlayingDragons, m.NextOpanLevelButton, m.NextOpanLevelButtonEarth, m.BackEarth));
		Assert.Equal(0, CharacterSelection.counter);
		m.BackModeSelectionEarth();
		Assert.Equal("1000", S(m.ModeSelection, m.FlayingDragons, m.NextOpanLevelButtonEarth, m.BackEarth));
		Assert.Equal(1, CharacterSelection.counter);
		// Scene 0 is the selector. A click at the lower right, followed by two frames, returns to
		// "Menu" with ModeSelection open. SelectorStepsThroughThePrefabs clicks the lower left and
		// gets ModeSelection closed.
		Load(0);
		Engine.Click(W * .9f, H * .9f);
		Engine.Frame();
		Engine.Frame();
		Assert.Equal("Menu", Scene);
		Assert.True(Find<Menu>().ModeSelection.activeSelf);
	}

	[Fact]
	public void EachModePlaysThePickedLevel()
	{
		// {0} takes the level number i % 5 + 1, which gives 1, 2, 3, 4, 5 and then 1 for i = 5.
		// The expected scene name is built from the same number.
		var picks = new[] { "OnClickLevel{0}JungleMode", "OnLickLevel{0}WatterMode", "OnClickCityLevel{0}", "OnClickLevel{0}VillageFly", "OnClickLevel{0}SeaFly", "OnClickLevel{0}CityFly" };
		for (int i = 0; i < 6; i++)
		{
			var m = M();
			var panels = new[] { m.AreaSelectionFlaying, m.AreaSelectionLand, m.Leveljungle, m.Levelsnow, m.Levelcity, m.LevelJungleFly, m.LevelSeaFly, m.LevelCityFly };
			m.gameObject.SendMessage(string.Format(picks[i], i % 5 + 1));
			Assert.Equal("1", On(new[] { m.buttononjungle, m.buttononSea, m.ButtonOnCity, m.ButtonOnVillageFly, m.ButtonOnSeaFly, m.ButtonOnCittyFly }[i]));
			// Every panel is forced on, so the "100000000" below proves play hides all of them and
			// shows only load.
			foreach (var p in panels)
				p.SetActive(true);
			m.gameObject.SendMessage(Plays[i]);
			// The level loads between 1.9 and 2.1 simulated seconds after play, with the scene
			// still "Menu" at the first check.
			Engine.Run(1.9f);
			Assert.Equal("100000000", S(m.load) + S(panels));
			Assert.Equal("Menu", Scene);
			Engine.Run(0.2f);
			Assert.Equal(DragonScenes.Modes[i] + " Level " + (i % 5 + 1), Scene);
		}
	}

	[Fact]
	public void PlayWithNoLevelPickedLoadsNothing()
	{
		var m = M();
		// All six play messages are sent with no level picked. The load panel shows, but the scene
		// never changes and nothing is logged as an error.
		foreach (var p in Plays)
			m.gameObject.SendMessage(p);
		Engine.Run(3);
		Assert.Equal("Menu", Scene);
		Assert.True(m.load.activeSelf);
		Assert.DoesNotContain(Engine.Logs, l => l.StartsWith("Error"));
	}

	[Fact]
	public void FlyingArrowShowsTheNextDragonLocked()
	{
		var m = M();
		var c = Find<CharacterSelection>();
		m.FlayingDragonsSelection();
		c.OnCLickNext();
		Engine.Frame();
		// The first five digits cover Dragons followed by DragonsEarth. Stepping to the second
		// flying dragon shows LockDragonImgFly and hides NextOpanLevelButton, meaning it is
		// locked.
		Assert.Equal("01000" + "10", S(c.Dragons) + S(c.DragonsEarth) + S(m.LockDragonImgFly, m.NextOpanLevelButton));
	}

	[Fact]
	public void DragonCountersWrapAndOpenOnTheirKeys()
	{
		var m = M();
		var c = Find<CharacterSelection>();
		Func<string> f = () => { Engine.Frame(); return S(c.Dragons) + S(c.DragonsEarth) + S(m.LockDragonImgFly, m.NextOpanLevelButton, m.LockDragonImg, m.NextOpanLevelButtonEarth); };
		m.FlayingDragonsSelection();
		// Back from the first flying dragon wraps to the third one, which is locked. Setting
		// "CityFlyModeLevel5" opens it after just one more frame, with no reload, so the lock is
		// re-read each frame.
		c.OnCLickBack();
		Assert.Equal("00100" + "1000", f());
		PlayerPrefs.SetInt("CityFlyModeLevel5", 1);
		Assert.Equal("00100" + "0100", f());
		c.OnCLickNext();
		Assert.Equal("10000" + "0100", f());
		c.OnCLickNext();
		Assert.Equal("01000" + "1000", f());
		// The second flying dragon opens on "StoyFlyModeLevel5", and the earth one reached by back
		// opens on "VillageLandLevel5".
		PlayerPrefs.SetInt("StoyFlyModeLevel5", 1);
		Assert.Equal("01000" + "0100", f());
		m.BackModeSelectionFlay();
		m.EarthDragonsSelection();
		c.OnCLickBackEarth();
		Assert.Equal("00001" + "0010", f());
		PlayerPrefs.SetInt("VillageLandLevel5", 1);
		Assert.Equal("00001" + "0001", f());
		c.OnCLickNextEarth();
		Assert.Equal("00010" + "0001", f());
	}

	[Fact]
	public void LevelShowsTheChosenDragon()
	{
		// Both counters are statics read by the level's playerselect. counter 2 with counterEarth
		// 0 shows the second digit and, after startlevel, swaps the sliderLine and start flags.
		CharacterSelection.counter = 2;
		CharacterSelection.counterEarth = 0;
		Load(2);
		var p = Find<playerselect>();
		Assert.Equal("01000" + "01", S(p.Dragons) + S(p.sliderLine, p.start));
		p.startlevel();
		Assert.Equal("01000" + "10", S(p.Dragons) + S(p.sliderLine, p.start));
		CharacterSelection.counter = 0;
		// With counterEarth 2 and counter 0, startlevel shows the last digit and leaves both
		// sliderLine and start hidden.
		CharacterSelection.counterEarth = 2;
		Engine.Frame();
		p.startlevel();
		Assert.Equal("00001" + "00", S(p.Dragons) + S(p.sliderLine, p.start));
	}

	[Fact]
	public void SelectorStepsThroughThePrefabs()
	{
		Load(0);
		var s = Find<CharacterSelector>();
		// Builds "active prefab names/CharName text/name of the one counting image drawn by
		// OnGUI". Single fails if none or more than one counting image was drawn.
		Func<string> f = () => string.Join(",", s.characterList.Where(g => g.activeSelf).Select(g => g.name)) + "/" + GameObject.Find("CharName").GetComponent<TextMesh>().text
			+ "/" + GUI.Drawn.Single(d => s.counting.Contains(d.image)).image.name;
		Assert.Equal(5, GameObject.Find("CharacterList").transform.Cast<Transform>().Count());
		Assert.Equal("Dragon Earth 1/Dragon Earth 1/Count1", f());
		Assert.Single(GUI.Drawn, d => d.rect.y == H * .55f);
		// Clicks at 10% width step backward through the prefabs and the count images (Count1, then
		// Count2, then Count3). Two clicks at 90% width undo them.
		Engine.Click(W * .1f, H * .6f);
		Engine.Frame();
		Assert.Equal("Dragon Fly 3/Dragon Fly 3/Count2", f());
		Engine.Click(W * .1f, H * .6f);
		Engine.Frame();
		Assert.Equal("Dragon Fly 2/Dragon Fly 2/Count3", f());
		Engine.Click(W * .9f, H * .6f);
		Engine.Frame();
		Engine.Click(W * .9f, H * .6f);
		Engine.Frame();
		Assert.Equal("Dragon Earth 1/Dragon Earth 1/Count1", f());
		// A lower-left click leads back to the menu with ModeSelection closed.
		Engine.Click(W * .1f, H * .9f);
		Engine.Frame();
		Engine.Frame();
		Assert.Equal("Menu", Scene);
		Assert.False(Find<Menu>().ModeSelection.activeSelf);
	}
}
