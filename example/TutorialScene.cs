// The tutorial scene (levelTut, also loaded as tutorialiPad): the level, with the tutorial controller
// and its thirteen step labels, the buttons that call its methods, the melee hold it watches and the
// health check; the ZombieController is there but switched off, so only the tutorial places zombies.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	public static void LevelTut()
	{
		var level = BuildLevel();
		var game = level.Game;
		level.Zombies.enabled = false;

		var tut = Obj("TutorialController").Add<MyTutorialController>(t => t.myGameControl = game);
		var panel = Obj("TutorialPanel", level.Window);
		string[] texts =
		{
			"Tutorial", "Walk left", "Walk right", "Change your gun", "Hold Fire to shoot", "Change your melee item",
			"Hold Melee to swing", "Hit a prop twice", "Kill both zombies", "Kills fill the moon: then you turn zombie",
			"Cars hurt you: break them for score", "Props give score, health, bats or bullets", "Well done: play the game",
		};
		tut.lblTutorial = texts.Select((text, i) =>
		{
			var label = Label("Tut" + i, text, panel);
			label.gameObject.SetActive(false);
			return label.transform;
		}).ToArray();
		UIButton Press(string method)
		{
			var go = Button(method, panel);
			go.Add<MyTutrialPress>(p => { p.myTutorialController = tut; p.funcionName = method; });
			return go.Add<UIButton>();
		}
		foreach (var method in new[] { "tutorialAc", "incTutMis", "resetOncesi", "loadGame" }) Press(method);
		tut.uiButtonStart = Press("startTut");
		tut.uiButtonReStart = Press("restartGameTutorial");
		LevelButton("restartGameTut", panel, game);
		level.Melee.Add<MySopaTutorial>(s => s.myTutorialController = tut);

		// Props and zombies placed by the steps: a box and a parked car of their own names (the
		// level spawns its props too), the level's two plain zombie types (with their own stats, as
		// the switched-off ZombieController loads none) and a puff.
		var pickups = level.Environment.envPrefab[1].GetComponent<MyEnviromentPref>().effects;
		tut.envPrefab = new[] { (name: "TutBox", type: 0), (name: "TutCar", type: 2) }.Select(p =>
		{
			var prop = Obj(p.name);
			prop.Add<BoxCollider>();
			var bones = Bones(prop);
			prop.Add<MyEnviromentPref>(e => { e.prefType = p.type; e.maxHitCount = 3; e.prefAnim = bones; e.effects = pickups; });
			return Engine.MakePrefab(prop).transform;
		}).ToArray();
		tut.spawnPoints = new[] { -10f, 14f }.Select((x, i) =>
		{
			var point = Obj("TutSpawn" + i, game.movePlatform.gameObject).transform;
			point.localPosition = new Vector3(x, -3.7f, 0);
			return point;
		}).ToArray();
		var zombies = new[] { 0, 2 }.Select(i => level.Zombies.myZombieControl[i]).ToArray();
		foreach (var z in zombies) (z.zombieHealth, z.zomSpeed, z.goldScore) = (40, 1f, 10);
		tut.zombiePrefab = zombies.Select(z => z.transform).ToArray();
		tut.prefEffect = Fx("FormEffect");

		var rest = Obj("RestButton", panel).Add<UIButton>();
		Obj("HealthCheck").Add<MyTutorialPlayerHealthCheck>(h => h.uIButtonRest = rest);
	}
}
