/*
 * Builds the objects of the whale game's scenes when the engine loads one, and supplies the Make,
 * Many and With helpers that DragonScenes also uses. Use hands the engine a 13-name build list and
 * Build as its load callback. Build makes Menu for index 1 and Level for indices 2 to 12, while
 * index 0, "Start", gets no objects. Each builder creates named GameObjects, adds the scripts and
 * sets their fields to other objects of the same scene. Objects that several scripts share, such
 * as the life bar and the whale, are made once and passed to each.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the whale game's scenes from GameObjects, as Unity would load them: the objects that the
/// scripts' fields name, wired as the Inspector would.
/// </summary>
public static class Scenes
{
	/// <summary>Build index 0 "Start", 1 "Menu", then StoryLevel1..10 (StoryLevelN is N+1) and EndLessMode.</summary>
	public static readonly string[] BuildList = new[] { "Start", "Menu" }
		.Concat(Enumerable.Range(1, 10).Select(n => "StoryLevel" + n)).Concat(new[] { "EndLessMode" }).ToArray();

	/// <summary>Makes the engine build these scenes when it loads one.</summary>
	public static void Use()
	{
		// This replaces any list set before. With it, StoryLevel1 resolves to index 2 and
		// EndLessMode to 12.
		Engine.BuildList = BuildList;
		Engine.SceneLoaded = Build;
	}

	/// <summary>
	/// Only indices 1 to 12 make objects; 0 and anything outside the list make none.
	/// </summary>
	public static void Build(int index)
	{
		if (index == 1)
			Menu();
		else if (index >= 2 && index < BuildList.Length)
			Level();
	}

	/// <summary>
	/// Every object the builders make comes from here, so each starts with a tag, "Untagged" by
	/// default, and the given active flag.
	/// </summary>
	public static GameObject Make(string name, bool active = true, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// Names get the index appended with no separator, so Many("WaterLevel", 10) gives WaterLevel0
	/// to WaterLevel9. A count of 0 gives an empty array.
	/// </summary>
	public static GameObject[] Many(string name, int count, bool active = true)
	{
		return Enumerable.Range(0, count).Select(i => Make(name + i, active)).ToArray();
	}

	/// <summary>
	/// Returns the new component, not the object, so callers reach the object through .gameObject
	/// or .transform, as Level does for Chime and Propeller.
	/// </summary>
	public static T With<T>(string name, bool active = true) where T : Component
	{
		return Make(name, active).AddComponent<T>();
	}

	/// <summary>
	/// Each call makes five new materials in the order FootBall, Crocodile, Tiger, Chiritamas,
	/// Metal. The shop's and the whale's arrays are therefore separate instances with matching
	/// indices.
	/// </summary>
	static Material[] Skins()
	{
		return new[] { "FootBall", "Crocodile", "Tiger", "Chiritamas", "Metal" }.Select(n => new Material { name = n }).ToArray();
	}

	/// <summary>
	/// Makes an active object with a Renderer whose material is named Whale; the shop and the
	/// level's whale each get their own.
	/// </summary>
	static GameObject Fish(string name)
	{
		var fish = Make(name);
		fish.AddComponent<Renderer>().material = new Material { name = "Whale" };
		return fish;
	}

	/// <summary>Scene 1: the whale menu with its shop.</summary>
	public static void Menu()
	{
		// MainMenu and BlueWhaleSelection share the MenuManager object.
		var manager = Make("MenuManager");
		var menu = manager.AddComponent<MainMenu>();
		// Ten active objects, the same count as StoryLevel1 to StoryLevel10 in BuildList.
		menu.waterLevel = Many("WaterLevel", 10);
		menu.Menu = Make("Menu");
		menu.PlayStoryOnClick = Make("PlayStoryOnClick", false);
		menu.Enviormrnt = Make("Enviormrnt");
		menu.Music = With<AudioSource>("Music");
		menu.SoundOn = Make("SoundOn");
		menu.SoundOff = Make("SoundOff", false);
		menu.WhaleSelection = Many("WhaleSelection", 3, false);
		menu.WhaleSelectionButton = Make("WhaleSelectionButton", false);
		menu.ModeImg = Make("ModeImg");
		menu.ModeSelection = Make("ModeSelection", false);
		menu.LevelSelection = Make("LevelSelection", false);
		menu.Loading = Make("Loading", false);
		menu.Quit = Make("Quit", false);
		// MainMenu's and the shop's coin labels are separate Text objects, MenuCoins and
		// ShopCoins.
		menu.CoinsAdd = With<Text>("MenuCoins");
		menu.Canvas = With<Canvas>("Canvas");
		menu.RewardDialog = Make("RewardDialog", false);

		var shop = manager.AddComponent<BlueWhaleSelection>();
		// Two whales: BlueWhale0 starts shown and BlueWhale1 hidden.
		shop.BlueWhales = new[] { Make("BlueWhale0"), Make("BlueWhale1", false) };
		// Five buy buttons and five lock textures, the same count as the five materials from
		// Skins.
		shop.BuyButtons = Many("BuyButton", 5);
		shop.LockTexture = Many("LockTexture", 5);
		// Named ShopRewardDialog, so it is a different object from MainMenu's RewardDialog.
		shop.RewardDialog = Make("ShopRewardDialog", false);
		shop.NotShowRewardDialog = Make("NotShowRewardDialog", false);
		shop.FishMesh = Fish("FishMesh");
		shop.fishColors = Skins();
		shop.WhaleSelectionNext = Make("WhaleSelectionNext");
		shop.WhaleSelectionBack = Make("WhaleSelectionBack");
		shop.LockWhale = Make("LockWhale", false);
		shop.fishTexture = Make("fishTexture");
		shop.SelectButton = Make("SelectButton");
		shop.CoinsAdd = With<Text>("ShopCoins");
	}

	/// <summary>
	/// A story level or EndLessMode: the HUD, the whale, a coin, a prey and two sharks out of range, and the
	/// level's other scripts. A prefab that a script spawns is an object of the scene that it copies.
	/// </summary>
	public static void Level()
	{
		// The camera is tagged MainCamera and placed 60 units back from the origin on z.
		var camera = With<Camera>("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -60);

		var hud = Make("GameGraphics");
		var game = hud.AddComponent<GameGraphics>();
		// RadarSystemss and healthbars go on the HUD object itself; only the radar is held in a
		// field.
		game.health_control = hud.AddComponent<RadarSystemss>();
		hud.AddComponent<healthbars>();
		game.sliderLine = Many("SliderLine", 2);
		game.startimg = Make("StartImg");
		game.playerhealthbar = Make("PlayerHealthBar", false);
		game.AttackButton = Many("AttackButton", 3);
		game.CoinnFail = With<Text>("CoinFail");
		game.CoinClear = With<Text>("CoinClear");
		game.TimeImg = Make("TimeImg", false);
		game.KillImg = Make("KillImg", false);
		game.fail = Make("Fail", false);
		game.clear = Make("Clear", false);
		game.pausescreen = Make("PauseScreen", false);
		game.PauseSacreenButton = Make("PauseScreenButton");
		game.joystick = Make("Joystick");
		// One LifeBar Image goes to both the prey's EatEnemy and the shark's Animal_attack, so
		// both point at the same bar.
		var lifeBar = With<Image>("LifeBar");

		// Every script here that needs the player gets this one whale transform.
		var whale = Make("Killer_whale", tag: "Player");
		whale.AddComponent<Collider>().radius = 3;
		whale.AddComponent<PlayerAttack>();
		var flying = whale.AddComponent<Flying>();
		flying.FishMesh = Fish("WhaleMesh");
		flying.FishMesh.transform.SetParent(whale.transform);
		flying.fishColors = Skins();

		// The coin sits at (20, -30, 0), and CoinModel is moved to the same point before it is
		// parented to the coin.
		var coin = Make("Coin");
		coin.transform.position = new Vector3(20, -30, 0);
		coin.AddComponent<Collider>();
		var coins = coin.AddComponent<Coins>();
		coins.source = coin.AddComponent<AudioSource>();
		coins.AddCoin = Make("CoinModel");
		coins.AddCoin.transform.position = coin.transform.position;
		coins.AddCoin.transform.SetParent(coin.transform);

		// The prey is at z 100, and RunPoint is set at z 200, 100 units beyond it on the same x
		// and y.
		var prey = Make("Prey");
		prey.transform.position = new Vector3(0, -30, 100);
		prey.AddComponent<Animation>();
		prey.AddComponent<CapsuleCollider>();
		prey.AddComponent<PatrolBehavior>();
		var eat = prey.AddComponent<EatEnemy>();
		eat.Life_bar = lifeBar;
		eat.EatButton = Make("EatButton");
		eat.EatImg = Make("EatImg");
		eat.Player = whale.transform;
		eat.Eatbar = With<Image>("EatBar");
		// model is the prey object itself.
		eat.model = prey;
		var run = prey.AddComponent<EnemyRun>();
		run.player = whale.transform;
		run.RunPoint = Make("RunPoint").transform;
		run.RunPoint.position = new Vector3(0, -30, 200);
		run.RunAnim = new AnimationClip { name = "Run" };
		run.Attack = new AnimationClip { name = "Attack" };

		// The shark at z -100 is fully wired before it is copied below, so the copy carries every
		// component added up to that point.
		var enemy = Make("Shark", tag: "Enemy");
		enemy.transform.position = new Vector3(0, -30, -100);
		enemy.AddComponent<Collider>().radius = 2;
		enemy.AddComponent<Rigidbody>();
		enemy.AddComponent<Animation>();
		enemy.AddComponent<PatrolBehavior>();
		var attack = enemy.AddComponent<Animal_attack>();
		attack.life_line = lifeBar;
		// One Death clip serves as both deathAnim and death.
		attack.deathAnim = attack.death = new AnimationClip { name = "Death" };
		attack.moveAnim = new AnimationClip { name = "Swim" };
		attack.attackAnim = new AnimationClip { name = "Bite" };
		attack.idleAnim = new AnimationClip { name = "Idle" };
		attack.RayCast = new[] { Make("SharkMouth").transform };
		attack.RayCast[0].SetParent(enemy.transform);
		attack.RayCast[0].position = enemy.transform.position;
		// player and playerForDist are the same whale transform, and model and animalForDist are
		// the shark's own.
		attack.player = attack.playerForDist = whale.transform;
		attack.model = attack.animalForDist = enemy.transform;
		attack.EnemyDestroy = enemy;
		var damage = enemy.AddComponent<DamageManager>();
		damage.deadbody = new[] { Make("DeadShark") };
		damage.hitsound = enemy.AddComponent<AudioSource>();
		// The Blood object is shared: DamageManager and Health both get it.
		damage.ParticleHit = Make("Blood");
		enemy.AddComponent<floatinghealth>().healthBar = With<Image>("SharkHealth");
		var bars = enemy.AddComponent<healthbars1>();
		// Both clock textures are 64 wide.
		bars.clockBG = new Texture { name = "ClockBG", width = 64 };
		bars.clockFG = new Texture { name = "ClockFG", width = 64 };
		enemy.AddComponent<Health>().ParticleHit = damage.ParticleHit;
		// Shark2 at z -200 is a copy of the shark, 100 units further out than the first.
		Object.Instantiate(enemy, new Vector3(0, -30, -200), Quaternion.identity).name = "Shark2";

		// SharkFinder at z 300 starts with its SharkLocated marker hidden, while the locator's
		// TargetLocated starts shown.
		var finder = With<FindShark>("SharkFinder");
		finder.transform.position = new Vector3(0, -30, 300);
		finder.Player = whale.transform;
		finder.TargetLocated = Make("SharkLocated", false);
		var locator = With<targetLocate>("TargetLocator");
		locator.transform.position = new Vector3(-100, -30, 0);
		locator.Player = whale.transform;
		locator.targetLocated = Make("TargetLocated");

		// The submarine's Rigidbody has gravity off. Its Propeller is placed at its position, then
		// parented under it.
		var sub = Make("Submarine", tag: "submarine");
		sub.transform.position = new Vector3(-100, -30, 100);
		var sinking = sub.AddComponent<submarine>();
		sinking.source = sub.AddComponent<AudioSource>();
		sub.AddComponent<Rigidbody>().useGravity = false;
		sub.AddComponent<Animator>();
		sinking.Submarine = Make("Wreck").transform;
		var propeller = With<SubFan>("Propeller").transform;
		propeller.position = sub.transform.position;
		propeller.SetParent(sub.transform);

		// Bomb and Rock both carry the Bomb tag, but only Bomb has the Bombs script. Fire starts
		// hidden under the whale.
		var bomb = Make("Bomb", tag: "Bomb");
		bomb.transform.position = new Vector3(60, -30, 0);
		var bombs = bomb.AddComponent<Bombs>();
		bombs.source = bomb.AddComponent<AudioSource>();
		bomb.AddComponent<Rigidbody>();
		bombs.BombsAtack = Make("Blast").transform;
		bombs.FirePlayer = Make("Fire", false);
		bombs.FirePlayer.transform.SetParent(whale.transform);
		var rock = Make("Rock", tag: "Bomb");
		rock.transform.position = new Vector3(60, -30, -30);
		rock.AddComponent<Rigidbody>();
		rock.AddComponent<AddForce>();
		With<soundCoin>("Chime").gameObject.AddComponent<AudioSource>();

		// The Guard is at (60, -30, 60), and its Den target is 30 units further on x. The Wolf,
		// tagged wolf, is 30 units further on z.
		var guard = With<trigger>("Guard");
		guard.transform.position = new Vector3(60, -30, 60);
		guard.target = Make("Den").transform;
		guard.target.position = new Vector3(90, -30, 60);
		var wolf = Make("Wolf", tag: "wolf");
		wolf.transform.position = new Vector3(60, -30, 90);
		wolf.AddComponent<Collider>();
		With<destScript>("Puff");

		// Two camera-switch scripts, each with its own pair of camera objects.
		var cameras = With<changecam>("Cameras");
		cameras.camera1 = Make("Camera1");
		cameras.camera2 = Make("Camera2");
		var views = With<envirmentcamera>("EnvironmentCameras");
		views.camera1 = Make("EnvironmentCamera1");
		views.camera2 = Make("EnvironmentCamera2");
		With<takeScreenShot>("ScreenShot");
		// Image, Button and Change all sit on the one SpriteButton object.
		var sprite = With<Image>("SpriteButton");
		sprite.gameObject.AddComponent<Button>();
		sprite.gameObject.AddComponent<Change>();
		With<Banners>("Banner");
	}
}
