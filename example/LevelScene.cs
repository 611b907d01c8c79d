// The level scene: one run. GameControl with the scrolling tiles and their edge colliders,
// movePlatform carrying the character, the zombie, environment and mission controllers, the
// camera, the sounds and the HUD (README.md lists what a player can tap or touch).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The level's key objects, for scenes built on the level (the tutorial).</summary>
	public record LevelObjects(MyGameControl Game, ZombieController Zombies, MyEnviromentController Environment,
		MyMissionController Missions, GameObject Window, GameObject Melee);

	/// <summary>
	/// The returned LevelObjects are dropped; only the tutorial needs them.
	/// </summary>
	public static void Level() => BuildLevel();

	/// <summary>A button that calls the GameControl method it is named after.</summary>
	public static GameObject LevelButton(string method, GameObject parent, MyGameControl game)
	{
		// The button's name and the called method are the same string, so one name sets both.
		var go = Button(method, parent);
		go.Add<MyCallFunctionOnClickLevel>(c => { c.myGameControl = game; c.funcionName = method; });
		return go;
	}

	/// <summary>
	/// Builds controllers, world, tiles, sounds, camera, HUD, panels and templates first, and then
	/// wires every field at the end, when all the objects exist.
	/// </summary>
	public static LevelObjects BuildLevel()
	{
		// Fx caches into this dictionary, so it must be new before the first Fx call: a null one
		// throws, and a kept one would hand out the previous build's templates.
		effects = new Dictionary<string, Transform>();
		// The controllers come first, so their Start loads the saved stats before GameControl's
		// Start may already raise them.
		var zombies = Obj("ZombieController", null, "zomController").Add<ZombieController>();
		var env = Obj("EnvironmentController").Add<MyEnviromentController>();
		var missions = Obj("MissionController", null, "mission").Add<MyMissionController>();
		var game = Obj("GameControl", null, "gameCont").Add<MyGameControl>();
		var ads = Obj("Ads").Add<AdvertisementManager>();

		// The world: movePlatform moves with the player; moveGameObj below it holds the character
		// and the camera's target, and drops underground.
		var movePlatform = Obj("movePlatform");
		// moveGameObj sits 1 below movePlatform, and CameraTarget 3 above it, so the target ends
		// up 2 above movePlatform's origin.
		var moveGameObj = Obj("moveGameObj", movePlatform);
		moveGameObj.transform.localPosition = new Vector3(0, -1f, 0);
		Obj("CameraTarget", moveGameObj, "EditorOnly").transform.localPosition = new Vector3(0, 3f, 0);
		// Puts a named object on movePlatform at height 0 and the given x, so it travels with the
		// platform.
		GameObject At(string name, float x, string tag = "Untagged")
		{
			var go = Obj(name, movePlatform, tag);
			go.transform.localPosition = new Vector3(x, 0, 0);
			return go;
		}
		// Two pairs mirrored about the centre; Select's index names them ZombieSpawn0 to
		// ZombieSpawn3 in this order.
		float[] spawnX = { 16f, -16f, 14f, -14f };
		zombies.spawnPoints = spawnX.Select((x, i) => At("ZombieSpawn" + i, x).transform).ToArray();
		// KillAll and KillAllZom share x = -25; mermiStop and mermiStopDur sit at -12 and 12.
		foreach (var (name, x) in new[] { ("KillAll", -25f), ("KillAllZom", -25f), ("mermiStop", -12f), ("mermiStopDur", 12f) })
			At(name, x).Add<BoxCollider>();

		// Tiles, by the platforms index MyGameControl moves: buildings, fences, road, walls and
		// the underground canal, two of each leapfrogging; each has its left and right edge.
		string[] kinds = { "Bina", "Cit", "Yol", "Kal", "Kanal" };
		// widths and heights are indexed by kind, i / 2.
		float[] widths = { 57f, 58.65f, 63f, 60.8f, 57.15f }, heights = { 2f, 0f, -4f, -6f, -22f };
		var platforms = new Transform[10];
		for (int i = 0; i < 10; i++)
		{
			string kind = kinds[i / 2], which = i % 2 == 0 ? "Bir" : "Iki";
			var tile = Obj(kind + which);
			// The even tile (Bir) sits at x 0 and the odd one (Iki) one width further; for i = 5
			// that is Yol Iki at x 63, y -4.
			tile.transform.position = new Vector3(i % 2 * widths[i / 2], heights[i / 2], 6.5f);
			foreach (var side in new[] { "right", "left" })
			{
				var edge = Obj(side + kind + "Col" + which, tile);
				// Edges sit at half a width each side, so for Yol, Bir's right edge (31.5) meets
				// Iki's left edge (63 - 31.5 = 31.5).
				edge.transform.localPosition = new Vector3((side == "right" ? 0.5f : -0.5f) * widths[i / 2], 0, 0);
				edge.Add<BoxCollider>();
			}
			platforms[i] = tile.transform;
		}
		// Platforms 0-3 are the two Bina and the two Cit tiles; their bone animations become
		// binalar to binalar3.
		var buildings = Enumerable.Range(0, 4).Select(i => Bones(platforms[i].gameObject)).ToArray();
		var sky = Bones(Obj("Sky"));
		var rain = Obj("Rain").Add<ParticleSystem>(p => p.duration = 10f);

		// Sounds: 0-6 and 10-14 weapons, 7 button, 8 empty gun, 9 prop hit, 15 bite, 16-19
		// pickups, 20-21 zombie death, 22 game over, 23-24 form change, 25-28 character voices,
		// 29-34 zombie groans.
		var soundsObj = Obj("Sounds");
		// Sfx0 to Sfx34, so a source's index in sounds is its number in the list above.
		var sounds = Enumerable.Range(0, 35).Select(i => Obj("Sfx" + i, soundsObj).Add<AudioSource>()).ToArray();
		// Range(1, 4) yields 1 to 4, so music[0] is MusicTrack1.
		var music = Enumerable.Range(1, 4).Select(i => Obj("MusicTrack" + i, soundsObj).Add<AudioSource>()).ToArray();
		var clickSound = Obj("ClickSound", soundsObj).Add<AudioSource>();
		// No field takes Horn; it carries the tag sndHorn.
		Obj("Horn", soundsObj, "sndHorn").Add<AudioSource>();

		var cameraObj = Obj("MainCamera", null, "MainCamera");
		cameraObj.transform.position = new Vector3(0, 2f, -10f);
		cameraObj.Add<Camera>();
		// The shake component points at game, and game points back at it further down.
		var shake = cameraObj.Add<MyShakeCamera>(c =>
		{
			c.myGameControl = game;
			c.shakeObj = Obj("CameraShake", cameraObj);
			c.sndPatla = Obj("BlastSound", cameraObj).Add<AudioSource>();
			c.horizontalOffset = 3f;
		});

		// The HUD.
		var window = Obj("Window");
		var score = Label("Score", "", window);
		var distance = Label("Distance", "", window);
		var ammo = Label("Ammo", "", window);
		var health = Obj("HealthSlider", window).Add<UISlider>();
		var moon = Obj("MoonSlider", window).Add<UISlider>();
		var fire = Button("Fire", window);
		fire.Add<MySilah>();
		var melee = Button("Melee", window);
		melee.Add<MySopa>();
		var changeWeapon = Button("ChangeWeapon", window);
		changeWeapon.Add<MyWeaponChanger>();
		var changeSopa = Button("ChangeSopa", window);
		changeSopa.Add<MySopaChanger>();
		var bite = Obj("Bite", window);
		bite.Add<Animation>();
		var carFire = Obj("CarFire", window);
		carFire.Add<Animation>();
		// Bite and CarFire start inactive but still go into menuBtns with the other four buttons.
		bite.SetActive(false);
		carFire.SetActive(false);
		var arrows = new[] { Button("ArrowLeft", window), Button("ArrowRight", window) };
		var weaponSprite = Obj("WeaponSprite", window).Add<UISlicedSprite>(s => s.spriteName = "gun0");
		var weaponSpriteSmall = Obj("WeaponSpriteSmall", window).Add<UISlicedSprite>(s => s.spriteName = "gun0");
		var sopaSprite = Obj("SopaSprite", window).Add<UISlicedSprite>(s => s.spriteName = "sopa0");
		var pause = Button("Pause", window);
		var pauseButton = pause.Add<UIButton>();
		pause.Add<MyPause>(p => p.myPly = game);
		// Each switch is a checkbox whose MyOnActiveLevel names the GameControl method; the
		// returned box is handed to game as well.
		UICheckbox Switch(string name, string method)
		{
			var go = Button(name, window);
			var box = go.Add<UICheckbox>();
			go.Add<MyOnActiveLevel>(a => { a.myGameControl = game; a.funcName = method; });
			return box;
		}
		var musicBox = Switch("Music", "SetMusic");
		var soundBox = Switch("Sound", "SetSound");
		LevelButton("MySoundPlay", window, game);
		// 7 matches the button entry in the sound list above.
		Button("setSound", window).Add<MyCallFunctionWithValLevel>(c => { c.myGameControl = game; c.funcionName = "setSound"; c.val = 7; });
		// The same four transforms go to both myKanControl and game.kanObj.
		var blood = Enumerable.Range(0, 4).Select(i => Obj("Blood" + i, window).transform).ToArray();
		Obj("KanControl", window).Add<myKanControl>(k => k.kanObj = blood);

		// The mission panel: off screen until MySoundPlay brings it in; resume, restart, menu.
		var panel = Obj("MissionPanel", window);
		panel.transform.localPosition = new Vector3(0, 1585f, 0);
		// One button for each of these GameControl methods, all on the panel.
		foreach (var method in new[] { "resumeGame", "restartGame", "loadMenu" }) LevelButton(method, panel, game);
		// The three mission lines shown in the panel; they become missDescKey, with ticks as their
		// checkboxes.
		var shown = Enumerable.Range(0, 3).Select(i =>
		{
			var go = Obj("Mission" + i, panel);
			go.Add<UILabel>();
			return go.Add<UILocalize>();
		}).ToArray();
		var ticks = Enumerable.Range(0, 3).Select(i => Obj("MissionTick" + i, panel).Add<UICheckbox>()).ToArray();
		// Hidden at first by disabling the label.
		var allDone = Label("MissionsComplete", "allMissionsComplete", panel);
		allDone.enabled = false;
		var missionsObj = missions.gameObject;
		// Forty missions; integer division raises the reward every five: 0-4 give 100, 5-9 give
		// 125, 35-39 give 275.
		var list = Enumerable.Range(0, 40).Select(i => Obj("Miss" + i, missionsObj).Add<MyMissionClass>(m =>
		{
			m.misID = i;
			m.desc = "miss" + i;
			m.goldEarn = 100 + 25 * (i / 5);
		})).ToArray();
		// Three empty mission objects that become curMission.
		var current = Enumerable.Range(0, 3).Select(i => Obj("CurMission" + i, missionsObj).Add<MyMissionClass>()).ToArray();
		// Each banner template has a label child carrying the given tag, with UILocalize on it.
		Transform Banner(string name, string tag)
		{
			var go = Obj(name);
			Obj(name + "Label", go, tag).Add<UILabel>().gameObject.Add<UILocalize>();
			return Engine.MakePrefab(go).transform;
		}

		// The game-over panel: its labels (also the German-sized ones), buttons and tweens.
		var over = Obj("GameOverPanel", window);
		// The order here is the order of the tuple that assigns them to game below: kills, golds,
		// distance, max distance, score.
		var overLabels = new[] { "GameOverKills", "GameOverGolds", "GameOverDistance", "GameOverMaxDistance", "GameOverScore" }
			.Select(n => Label(n, "0", over)).ToArray();
		// Six tweens, the five labels first and the panel itself last through Append, all
		// disabled.
		var tweens = overLabels.Select(l => l.gameObject).Append(over).Select(go => go.Add<TweenPosition>(t => t.enabled = false)).ToArray();
		var overButton = Obj("GameOverButton", over).Add<UIButton>();
		var tutOverButton = Obj("TutGameOverButton", over).Add<UIButton>();

		// The templates.
		var bullets = Bullets();
		// The method group receives the index, so Zombie0 to Zombie6; zombie 1 explodes with
		// damage 30, the others deal 10 + n (zombie 3: 13, score 45).
		var zombieTypes = Enumerable.Range(0, 7).Select(ZombiePrefab).ToArray();
		// Types 0, 1, 2, 0 make Car0 and Car3 cars, Car1 the bus, Car2 the truck, at speed 6 + n.
		var cars = new[] { 0, 1, 2, 0 }.Select((type, i) => CarPrefab(i, type)).ToArray();

		zombies.myGameControl = game;
		// Both arrays keep the same order, so index i names the same zombie in each.
		zombies.zombiePrefab = zombieTypes.Select(z => z.transform).ToArray();
		zombies.myZombieControl = zombieTypes;
		zombies.parentWindow = window.transform;
		zombies.newZomPrefab = Notice("NewZombie", "newZombie");
		zombies.newZomStrongPrefab = Notice("StrongerZombies", "zombiesStronger");
		zombies.newZomFasterPrefab = Notice("FasterZombies", "zombiesFaster");

		env.myGameControl = game;
		env.healtInc = 20;
		// Cars spawn at x -20 on movePlatform; props and lamps at 20.
		env.spawnPoint = At("CarSpawn", -20f).transform;
		env.spawnPoint1 = At("PropSpawn", 20f).transform;
		env.spawnPointOnLamba = At("LampSpawn", 20f).transform;
		env.movePosition = movePlatform.transform;
		env.carPrefab = cars.Select(c => c.transform).ToArray();
		env.myCarControl = cars;
		env.envPrefab = PropPrefabs();
		// Four limb templates, made directly and not through Fx.
		env.kolBacakPref = new[] { "Arm", "Leg", "Hand", "Foot" }.Select(n => Engine.MakePrefab(Obj(n)).transform).ToArray();

		missions.myGameControl = game;
		missions.parentWindow = window.transform;
		missions.missDescKey = shown;
		missions.missCheckBox = ticks;
		missions.missions = list;
		missions.curMission = current;
		missions.uILabelMissComplated = allDone;
		missions.ustPanelPref = Banner("Banner", "lblUstPanel");
		missions.ustPanelPrefOther = Banner("BannerOther", "lblUstPanelOther");

		game.myShakeCamera = shake;
		game.admob = ads;
		game.gameoverTweenValues = tweens;
		game.myMissionController = missions;
		game.uISliderMoon = moon;
		game.ayEffect = Fx("MoonEffect");
		game.uICheckboxMusic = musicBox;
		game.uICheckboxSound = soundBox;
		game.uIButtonGameOver = overButton;
		game.uIButtonTutGameOver = tutOverButton;
		game.uIButtonPause = pauseButton;
		// The characters are built only now, because PlayerPrefab hands game to each
		// PlayerControl.
		game.allPlayers = Enumerable.Range(0, 4).Select(i => PlayerPrefab(i, bullets, game)).ToArray();
		game.moveGameObj = moveGameObj.transform;
		game.btnAnim = bite;
		game.btnAnimCarFire = carFire;
		game.particleSystemRain = rain;
		game.zombieController = zombies;
		game.myEnviromentController = env;
		game.uILabelScore = score;
		game.uILabelCurWeaonCapacity = ammo;
		game.uISliderHealth = health;
		game.platforms = platforms;
		game.movePlatform = movePlatform.transform;
		game.uILabelDistance = distance;
		(game.soundMusic1, game.soundMusic2, game.soundMusic3, game.soundMusic4) = (music[0], music[1], music[2], music[3]);
		game.uiSpriteMenuSilahBackground = weaponSprite;
		game.uiSpriteMenuSilahBackgroundSmall = weaponSpriteSmall;
		game.uiSpriteMenuSopaBackground = sopaSprite;
		(game.binalar, game.binalar1, game.binalar2, game.binalar3) = (buildings[0], buildings[1], buildings[2], buildings[3]);
		game.sky = sky;
		game.skyAnim = sky.transform;
		// Fire, melee, the two changers, then the bite and car-fire buttons.
		game.menuBtns = new[] { fire, melee, changeWeapon, changeSopa, bite, carFire };
		game.yonTuslari = arrows;
		(game.uILabelTotalKillZombie, game.uILabelCurrentGolds, game.uILabelCurrentDistance, game.uILabelMaxDistance, game.uILabelScoreGameOver) =
			(overLabels[0], overLabels[1], overLabels[2], overLabels[3], overLabels[4]);
		// The same five game-over labels, taken as transforms.
		game.lblLangSize = overLabels.Select(l => l.transform).ToArray();
		game.sounds = sounds;
		game.letsBitePrefab = Notice("LetsBite", "letsBite");
		game.score2XPrefab = Notice("Score2X", "score2x");
		game.parentWindow = window.transform;
		game.audioSourceMenuSound = clickSound;
		game.missionPanelResume = panel;
		game.kanObj = blood;
		// The tutorial builds on these, including the melee button.
		return new LevelObjects(game, zombies, env, missions, window, melee);
	}
}
