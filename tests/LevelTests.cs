/*
 * Drives the level scenes, build indices 2 to 12, through the World harness. The tests cover
 * pickups, whale movement limits, prey and shark behaviour, damage, death and respawn, pooled
 * damage labels, OnGUI health bars, the GameGraphics start, pause, clear and fail flow, trigger
 * reactions, cameras, screenshots and a sprite button. Each test loads a scene, moves, touches or
 * calls into objects, runs frames or simulated seconds, and then checks positions, activeSelf
 * flags, PlayerPrefs and the strings recorded in Engine.Calls. Statics that outlive scene loads
 * are reset in the constructor.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : World
{
	/// <summary>
	/// Runs before each test, since xUnit makes a new instance per test. PlayerDie starts at 1000,
	/// which is the value the shark test subtracts from.
	/// </summary>
	public LevelTests()
	{
		PlayerAttack.times = Animal_attack.isEnemyHitDown = false;
		Playerhealth.PlayerDie = 1000;
		BlueWhaleSelection.fishcolorcounter = 0;
	}

	/// <summary>
	/// Returns null when no object has that name, so Shown would then throw.
	/// </summary>
	static GameObject O(string name) => Engine.Objects.FirstOrDefault(o => o.name == name);
	/// <summary>
	/// Every test point sits at y = -30, the whale's starting height. z comes first and x is
	/// optional.
	/// </summary>
	static Vector3 V(float z, float x = 0) => new Vector3(x, -30, z);
	static bool Shown(string name) => O(name).activeSelf;

	[Fact]
	public void TwoPickupsRaiseEveryTotal()
	{
		Load(2);
		var coin = O("Coin");
		var c = coin.GetComponent<Coins>();
		float y = coin.transform.eulerAngles.y;
		Engine.Run(1);
		// The coin turns 40 degrees per second. Adding 360 before the modulo keeps the difference
		// in range across a wrap: a start of 350 and an end of 30 gives (30 - 350 + 360) % 360 =
		// 40.
		Assert.Equal(40, (coin.transform.eulerAngles.y - y + 360) % 360, 0.1);
		for (int i = 0; i < 2; i++)
		{
			// Each touch by the whale adds one to every key listed below, so two touches make them
			// all 2.
			Engine.Touch(coin, O("Killer_whale"));
			Engine.Frame();
		}
		foreach (var k in new[] { "PlusCoin", "MenuScore", "FootBall", "Crocodile", "Tiger", "Chiritamas", "Metal", "BestScore" })
			Assert.Equal(2, PlayerPrefs.GetInt(k));
		Assert.True(c.source.isPlaying);
		Assert.False(c.AddCoin.activeSelf);
		// AddCoin is hidden by the pickup and is back within 20 seconds.
		Engine.Run(20);
		Assert.True(c.AddCoin.activeSelf);
	}

	[Fact]
	public void CoinIgnoresOtherColliders()
	{
		Load(2);
		var c = Find<Coins>();
		// A touch from any object other than the whale writes no PlayerPrefs, plays no sound and
		// leaves AddCoin shown.
		Engine.Touch(c.gameObject, O("Prey"));
		Engine.Frame();
		Assert.Empty(PlayerPrefs.All);
		Assert.False(c.source.isPlaying);
		Assert.True(c.AddCoin.activeSelf);
	}

	[Fact]
	public void WhaleSwimsWithinBounds()
	{
		Load(2);
		var f = Find<Flying>();
		var t = f.transform;
		// The counter is set after the load, and the material read at the end is the one named
		// "Tiger".
		BlueWhaleSelection.fishcolorcounter = 3;
		Assert.Equal(-30, t.position.y);
		// From -30, half a second up reaches 30. One second down stops at -71 and two seconds up
		// stops at 100, so those are the limits of the whale's height.
		f.moveupward();
		Engine.Run(0.5f);
		f.moveupwardstop();
		Engine.Frame();
		Assert.Equal(30, t.position.y);
		f.movedownward();
		Engine.Run(1);
		Assert.Equal(-71, t.position.y);
		f.movedownwardstop();
		f.moveupward();
		Engine.Run(2);
		Assert.Equal(100, t.position.y);
		Assert.Equal("Tiger", f.FishMesh.GetComponent<Renderer>().material.name);
	}

	[Fact]
	public void EatingPreyHeals()
	{
		Load(2);
		var e = Find<EatEnemy>();
		// Moving the prey to z = 10 brings it in range and shows EatButton. Eat then disables
		// patrolling and starts "AttackOnWhale".
		e.transform.position = V(10);
		Engine.Frame();
		Assert.True(e.EatButton.activeSelf);
		e.Life_bar.fillAmount = 0.5f;
		e.EatOnClick();
		Assert.True(e.GetComponent<Animation>().IsPlaying("AttackOnWhale"));
		Assert.True(e.EatImg.activeSelf);
		Assert.False(e.GetComponent<PatrolBehavior>().enabled);
		// Ten frames empty Eatbar. A second later the life bar has gone from 0.5 to 0.7, the
		// prey's model and buttons are hidden, and Eatbar is full again.
		Engine.Run(10 / 60f);
		Assert.Equal(0, e.Eatbar.fillAmount);
		Engine.Run(1);
		Assert.Equal(0.7, e.Life_bar.fillAmount, 0.01);
		Assert.False(e.model.activeSelf || e.EatButton.activeSelf || e.EatImg.activeSelf);
		Assert.Equal(1, e.Eatbar.fillAmount);
	}

	[Fact]
	public void PreyFleesThenFacesThePlayer()
	{
		Load(2);
		var r = Find<EnemyRun>();
		var t = r.transform;
		var a = r.GetComponent<Animation>();
		// With the run point at x = 100, three frames move the prey from x = 10 to x = 11 while it
		// faces +x playing "Run". Near the point, at x = 95, it switches to "Attack", moves its
		// collider centre and turns to face -x.
		r.RunPoint.position = V(0, 100);
		t.position = V(0, 10);
		Engine.Run(3 / 60f);
		Assert.Equal(11, t.position.x, 0.01);
		Assert.Equal(1, (t.rotation * Vector3.forward).x, 0.01);
		Assert.True(a.IsPlaying("Run"));
		Assert.False(r.GetComponent<PatrolBehavior>().enabled);
		r.GetComponent<PatrolBehavior>().enabled = true;
		t.position = V(0, 95);
		Engine.Frame();
		Assert.True(a.IsPlaying("Attack"));
		Assert.False(r.GetComponent<PatrolBehavior>().enabled);
		Assert.Equal(new Vector3(0, 1, 0.14f), r.GetComponent<CapsuleCollider>().center);
		Assert.Equal(-1, (t.rotation * Vector3.forward).x, 0.01);
	}

	[Fact]
	public void SharkChasesBitesAndFailsTheLevel()
	{
		Load(2);
		var s = Find<Animal_attack>();
		var t = s.transform;
		var patrol = s.GetComponent<PatrolBehavior>();
		// At z = -25 one frame moves the shark 5/60 along z, which is 5 units per second, while it
		// plays "Swim". At z = -10 it bites: patrol stops, PlayerDie drops by 0.15 per frame and
		// life_line by 0.001.
		t.position = V(-25);
		Engine.Frame();
		Assert.Equal(-25 + 5 / 60f, t.position.z, 0.001);
		Assert.True(s.GetComponent<Animation>().IsPlaying("Swim"));
		t.position = V(-10);
		Engine.Frame();
		Assert.True(s.GetComponent<Animation>().IsPlaying("Bite"));
		Assert.False(patrol.enabled);
		Assert.Equal(999.85, Playerhealth.PlayerDie, 0.001);
		Assert.Equal(0.999, s.life_line.fillAmount, 0.0001);
		// Two more bites take life_line from 0.202 to about 0.2, and the fail panel then shows.
		// Moving the shark away to z = -100 turns patrolling back on.
		s.life_line.fillAmount = 0.202f;
		Engine.Run(2 / 60f);
		Assert.True(Find<GameGraphics>().fail.activeSelf);
		t.position = V(-100);
		Engine.Frame();
		Assert.True(patrol.enabled);
	}

	[Fact]
	public void KilledSharkComesBackInScene2()
	{
		Load(2);
		var d = Find<DamageManager>();
		var go = d.gameObject;
		var bar = go.GetComponent<floatinghealth>().healthBar;
		// The bar is lowered first so the refill to 1 on respawn can be seen.
		bar.fillAmount = 0.3f;
		go.transform.position = V(-90, 5);
		// A suffix of 0 with damage at or above the shark's hp kills it in scene 2. The shark is
		// deactivated, one death and one kill are counted, body and blood spawn at its spot, and a
		// vibrate call is recorded.
		d.ApplyDamage(1000, Vector3.zero, 0);
		Engine.Frame();
		Assert.False(go.activeSelf);
		Assert.Equal(1, DamageManager.deathCounter);
		Assert.Equal(1, Find<PlayerAttack>().kills);
		var body = O("DeadShark(Clone)");
		Assert.Equal(V(-90, 5), body.transform.position);
		Assert.Equal(V(-90, 5), O("Blood(Clone)").transform.position);
		Assert.True(d.hitsound.isPlaying);
		Assert.Contains("Vibrate", Engine.Calls);
		Engine.Run(3);
		// The body is destroyed within 3 s, and Unity's bool conversion of a destroyed object is
		// false. The shark returns by 10 s with a full bar.
		Assert.False(body);
		Engine.Run(7);
		Assert.True(go.activeSelf);
		Assert.Equal(1, bar.fillAmount);
	}

	[Fact]
	public void DamageManagerIgnoresDeadHitsAndBadSuffixes()
	{
		Load(3);
		var d = Find<DamageManager>();
		var go = d.gameObject;
		Func<int> kills = () => Find<PlayerAttack>().kills;
		// Three 600 hits leave hp at -200, yet the object stays active and no death or kill is
		// counted.
		d.ApplyDamage(600, Vector3.zero);
		d.ApplyDamage(600, Vector3.zero);
		d.ApplyDamage(600, Vector3.zero, 0);
		Engine.Frame();
		Assert.Equal(-200, d.hp);
		Assert.True(go.activeSelf);
		Assert.Equal(0, DamageManager.deathCounter + kills());
		d.hp = 100;
		// With suffix 1 even a lethal hit counts no kill and spawns no body. In scene 3 a suffix-0
		// kill removes the object within 3.1 s instead of respawning it.
		d.ApplyDamage(100, Vector3.zero, 1);
		Engine.Frame();
		Assert.True(go.activeSelf);
		Assert.Equal(0, kills());
		Assert.Null(O("DeadShark(Clone)"));
		d.hp = 100;
		d.ApplyDamage(100, Vector3.zero, 0);
		Engine.Run(3.1f);
		Assert.False(go);
		Assert.Equal(1, kills());
	}

	[Fact]
	public void DamageLabelsArePooled()
	{
		Load(2);
		var d = Find<DamageManager>();
		Func<FloatingDamage[]> labels = () => Engine.Objects.Select(o => o.GetComponent<FloatingDamage>()).Where(f => f != null).ToArray();
		// The first request creates one label reading "20+", placed at the screen point of the
		// manager's world position.
		d.CreateOrUseObj();
		var l = labels().Single();
		Assert.Equal("20+", l.TextDamage.text);
		Assert.Equal(Camera.main.WorldToScreenPoint(d.transform.position), l.transform.position);
		// One label plus twenty more requests leaves 20 labels, so some are reused. After 1.1 s
		// all are hidden, and one more request reactivates a hidden label instead of creating a
		// new one.
		for (int i = 0; i < 20; i++)
			d.CreateOrUseObj();
		Assert.Equal(20, labels().Length);
		Engine.Run(1.1f);
		Assert.DoesNotContain(labels(), f => f.gameObject.activeSelf);
		d.CreateOrUseObj();
		Assert.Equal(20, labels().Length);
		Assert.Single(labels(), f => f.gameObject.activeSelf);
	}

	[Fact]
	public void HealthBarsFollowHp()
	{
		Load(2);
		// Shark2 is hidden so that only one healthbars1 draws clockFG. Its width scales with hp
		// over 1000: hp 250 gives a quarter, and above 1000 nothing with an image is drawn.
		O("Shark2").SetActive(false);
		Engine.Frame();
		var d = Find<DamageManager>();
		var b = d.GetComponent<healthbars1>();
		Func<float> width = () => GUI.Drawn.Single(x => x.image == b.clockFG).rect.width;
		float full = width();
		d.hp = 250;
		Engine.Frame();
		Assert.Equal(full / 4, width(), 0.01);
		Assert.Contains(GUI.Drawn, x => x.image == b.clockBG);
		d.hp = 1000;
		Engine.Frame();
		Assert.Equal(full, width(), 0.01);
		d.hp = 1001;
		Engine.Frame();
		Assert.DoesNotContain(GUI.Drawn, x => x.image != null);
		var h = Find<healthbars>();
		// newBarWidth is private, so it is read through reflection. It stays 0 before startgame
		// even with PlayerDie at 500.
		var bar = typeof(healthbars).GetField("newBarWidth", BindingFlags.NonPublic | BindingFlags.Instance);
		Playerhealth.PlayerDie = 500;
		Engine.Frame();
		Assert.Equal(0f, bar.GetValue(h));
		Find<GameGraphics>().startgame();
		Engine.Frame();
		// After startgame the width follows from PlayerDie 500. At a 1080-pixel width this is 1080
		// * 0.035 / 1.5 / 2 = 12.6.
		Assert.Equal(Screen.width * 0.035 / 1.5 / 2, (float)bar.GetValue(h), 0.01);
	}

	[Fact]
	public void LevelStartsPausesAndLeaves()
	{
		Load(9);
		var g = Find<GameGraphics>();
		Assert.True(g.startimg.activeSelf);
		Assert.DoesNotContain(new[] { g.joystick, g.PauseSacreenButton, g.sliderLine[0] }.Concat(g.AttackButton), o => o.activeSelf);
		g.startgame();
		Engine.Frame();
		// startgame swaps sliderLine[0] for sliderLine[1] and AttackButton[0] for AttackButton[1],
		// shows the joystick, pause and HUD, and hides startimg.
		Assert.All(new[] { g.joystick, g.PauseSacreenButton, g.sliderLine[1], g.playerhealthbar, g.TimeImg, g.KillImg, g.AttackButton[1] }, o => Assert.True(o.activeSelf));
		Assert.False(g.AttackButton[0].activeSelf || g.startimg.activeSelf);
		g.PauseOnSacreen();
		Engine.Frame();
		Assert.True(g.pausescreen.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Ad ShowAdmobApplovin", Engine.Calls);
		g.Resume_button();
		Engine.Frame();
		Assert.False(g.pausescreen.activeSelf);
		Assert.Equal(1, Time.timeScale);
		g.PauseOnSacreen();
		Engine.Frame();
		// Restart from pause reloads scene 9 within two frames, with a new GameGraphics and
		// timeScale back at 1. next_button then loads scene 1 and sets the static NextButtonPress,
		// which the whale menu tests reset.
		g.restart_button();
		Engine.Run(2 / 60f);
		Assert.Equal(9, Application.loadedLevel);
		Assert.NotSame(g, Find<GameGraphics>());
		Assert.Equal(1, Time.timeScale);
		Find<GameGraphics>().next_button();
		Engine.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(GameGraphics.NextButtonPress);
	}

	[Fact]
	public void LevelClearsByScene()
	{
		// For each scene 2 to 12, destroying every "Enemy" object clears the level within 3.1 s,
		// except in scenes 6 and 7. Calls are cleared after the load, so the ad checked below
		// comes from Clear().
		PlayerPrefs.SetInt("MenuScore", 5);
		for (int n = 2; n <= 12; n++)
		{
			Load(n);
			Engine.Calls.Clear();
			foreach (var shark in GameObject.FindGameObjectsWithTag("Enemy"))
				UnityEngine.Object.Destroy(shark);
			Engine.Run(3.1f);
			var g = Find<GameGraphics>();
			Assert.Equal(n != 6 && n != 7, g.clear.activeSelf);
			g.Clear();
			Engine.Frame();
			Assert.True(g.clear.activeSelf && Time.timeScale == 0 && Engine.Calls.Contains("Ad ShowUnityAdd"));
			// Only scenes 3 to 11 save "WildModeLevel" + (n - 1), so n = 3 writes
			// "WildModeLevel2", while scenes 2 and 12 write none.
			Assert.True((n >= 3 && n <= 11 ? 1 : 0) == PlayerPrefs.GetInt("WildModeLevel" + (n - 1)), "n=" + n);
			// MenuScore 5 is shown padded to two digits.
			Assert.Equal("05", g.CoinClear.text);
		}
	}

	[Fact]
	public void LevelFailsFromHealthOrTimeAndLeaves()
	{
		PlayerPrefs.SetInt("MenuScore", 5);
		Load(3);
		// The static flag alone makes the next frame show fail, stop time and request an
		// interstitial.
		GameGraphics.level_fail = true;
		Engine.Frame();
		var g = Find<GameGraphics>();
		Assert.True(g.fail.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Ad ShowInterstitial", Engine.Calls);
		Assert.Equal("05", g.CoinnFail.text);
		g.Menu_button();
		Engine.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Load(3);
		// With PlayerAttack.times set, fail appears between 2.9 and 3.1 seconds after the load.
		PlayerAttack.times = true;
		Engine.Run(2.9f);
		Assert.False(Find<GameGraphics>().fail.activeSelf);
		Engine.Run(0.2f);
		PlayerAttack.times = false;
		Assert.True(Find<GameGraphics>().fail.activeSelf);
	}

	[Fact]
	public void FindersShowTheTarget()
	{
		Load(10);
		var f = Find<FindShark>();
		var l = Find<targetLocate>();
		// at(z) places the FindShark object 30 units beyond the locator along z. Going from 21 to
		// 20 shows both markers, and going back to 21 hides only FindShark's.
		Action<float> at = z => { f.transform.position = V(z + 30); l.transform.position = V(z); Engine.Frame(); };
		at(21);
		Assert.False(f.TargetLocated.activeSelf || l.targetLocated.activeSelf);
		at(20);
		Engine.Frame();
		Assert.True(f.TargetLocated.activeSelf && l.targetLocated.activeSelf);
		at(21);
		Assert.False(f.TargetLocated.activeSelf);
		Assert.True(l.targetLocated.activeSelf);
		Assert.False(Shown("Clear"));
		// Scene 10 clears 2 s after the target is found and requests the Unity ad exactly once.
		Engine.Run(2.1f);
		Assert.True(Shown("Clear"));
		Assert.Single(Engine.Calls, c => c == "Ad ShowUnityAdd");
	}

	[Fact]
	public void TriggersReact()
	{
		Load(6);
		var sub = O("Submarine");
		var s = sub.GetComponent<submarine>();
		// In scene 6 the whale hitting the submarine plays its sound, turns on gravity, stops the
		// animator and spawns a wreck. The level clears within 6.1 s.
		Engine.Touch(sub, O("Killer_whale"));
		Engine.Frame();
		Assert.True(s.source.isPlaying && sub.GetComponent<Rigidbody>().useGravity);
		Assert.False(sub.GetComponent<Animator>().enabled);
		Assert.NotNull(O("Wreck(Clone)"));
		Engine.Run(6.1f);
		Assert.True(Shown("Clear"));

		Load(3);
		var whale = O("Killer_whale");
		var bomb = O("Bomb");
		var b = bomb.GetComponent<Bombs>();
		var rock = O("Rock");
		var chime = O("Chime");
		var guard = O("Guard");
		var puff = O("Puff");
		var fan = O("Propeller");
		// All four touches happen before a single frame. The guard only turns, to 90 degrees about
		// y, when touched by "Wolf", and it turns at once without a frame.
		foreach (var go in new[] { bomb, rock, chime, guard })
			Engine.Touch(go, whale);
		Engine.Frame();
		Assert.Equal(100, fan.transform.eulerAngles.z, 0.01); // two frames since the load
		Assert.Equal(Quaternion.identity, guard.transform.rotation);
		Engine.Touch(guard, O("Wolf"));
		Assert.Equal(90, guard.transform.eulerAngles.y, 0.01);
		Assert.True(b.source.isPlaying && chime.GetComponent<AudioSource>().isPlaying && b.FirePlayer.activeSelf);
		// Bomb and rock are both thrown at -20 along x. The puff is destroyed within a second
		// while the bomb spins 40 degrees per second, and the fail panel shows by about 6 s with
		// FirePlayer hidden again.
		Assert.Equal(-20, bomb.GetComponent<Rigidbody>().velocity.x);
		Assert.Equal(-20, rock.GetComponent<Rigidbody>().velocity.x);
		Assert.NotNull(O("Blast(Clone)"));
		float y = bomb.transform.eulerAngles.y;
		Engine.Run(1);
		Assert.False(puff);
		Assert.Equal(40, bomb.transform.eulerAngles.y - y, 0.1);
		Engine.Run(5.1f);
		Assert.True(Shown("Fail"));
		Assert.False(b.FirePlayer.activeSelf);
	}

	[Fact]
	public void CamerasSwitch()
	{
		Load(2);
		var c = Find<changecam>();
		var e = Find<envirmentcamera>();
		Action<bool> first = on =>
		{
			// dynamic lets one check read camera1 and camera2 on two unrelated component types.
			foreach (dynamic k in new object[] { c, e })
				Assert.True((bool)k.camera1.activeSelf == on && (bool)k.camera2.activeSelf != on);
		};
		first(true);
		c.Enablecamera2();
		e.Enablecamera2();
		first(false);
		c.Enablecamera1();
		e.Enablecamera1();
		first(true);
		c.Enablecamera2();
		// With camTrue set while camera2 is shown, camera1 returns between 2.4 and 2.6 s and
		// camTrue is cleared.
		c.camTrue = true;
		Engine.Run(2.4f);
		Assert.False(c.camera1.activeSelf);
		Engine.Run(0.2f);
		Assert.True(c.camera1.activeSelf && !c.camera2.activeSelf && !c.camTrue);
	}

	[Fact]
	public void ScreenshotsAreNumbered()
	{
		Load(2);
		try
		{
			// Each "g" press captures a file numbered from the "number" pref, which ends at 2.
			// Each file is deleted after its check.
			for (int n = 0; n < 2; n++)
			{
				Engine.Press("g");
				Engine.Frame();
				string name = "ScreenShot-640X1136-" + n + ".png", file = Path.Combine(Engine.DataPath, name);
				Assert.Contains("CaptureScreenshot " + name, Engine.Calls);
				Assert.True(File.Exists(file));
				File.Delete(file);
			}
			Assert.Equal(2, PlayerPrefs.GetInt("number"));
		}
		finally
		{
			// The size is set back to 1080 by 1920 in finally, so later tests see the usual size
			// even if an assertion here fails.
			Screen.width = 1080;
			Screen.height = 1920;
		}
	}

	[Fact]
	public void BackButtonOrEscapeLoadsScene0()
	{
		// The click at (540, 900) falls inside the Back rect, which spans y 768 to 1152. Both that
		// click and escape load scene 0.
		foreach (Action press in new Action[] { () => Engine.Click(540, 900), () => Engine.Press("escape") })
		{
			Load(2);
			Assert.Equal(new Rect(0, 768, 1080, 384), GUI.Drawn.Single(x => x.text == "Back").rect);
			Assert.Equal(2, Application.loadedLevel);
			press();
			Engine.Frame();
			Assert.Equal(0, Application.loadedLevel);
		}
	}

	[Fact]
	public void SpriteButtonCyclesBothWays()
	{
		Load(2);
		var c = Find<Change>();
		var image = O("SpriteButton").GetComponent<Image>();
		// On_clickButton steps forward through Sprite0, Sprite1 and Sprite2, wrapping from 2 to 0.
		// On_clickButton1 steps backward.
		foreach (var (click, sprite) in new (Action, string)[] { (c.On_clickButton, "Sprite1"), (c.On_clickButton, "Sprite2"), (c.On_clickButton, "Sprite0"), (c.On_clickButton1, "Sprite2"), (c.On_clickButton1, "Sprite1") })
		{
			click();
			Engine.Frame();
			Assert.Equal(sprite, image.sprite.name);
		}
	}

	[Fact]
	public void HitSpawnsParticle()
	{
		Load(2);
		var h = Find<Health>();
		h.transform.position = new Vector3(1, 2, 3);
		// DamageCounter spawns blood at the Health object's position.
		h.DamageCounter();
		Engine.Frame();
		Assert.Equal(new Vector3(1, 2, 3), O("Blood(Clone)").transform.position);
	}
}
