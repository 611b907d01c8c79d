/*
 * Plays the tutorial scene and checks its step flow, its rest and game-over handling and its scene
 * changes. Spy attaches a Clicks counter so a test can see how often a button is clicked. Shown
 * and Zombies read the on-screen step labels and the zombie count. Tests drive input through host
 * commands and end by requiring no logged errors.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The tutorial scene as the first Play from the menu starts it: the menu has written its
/// first-launch defaults ("tut" 0, device type 3).</summary>
public class TutorialTests : HostTest
{
	public TutorialTests() => MenuRan();

	/// <summary>Starts the tutorial and waits until the run has begun (after 1.4 s).</summary>
	void Begin(params string[] commands)
	{
		host.Start("levelTut");
		// Two seconds clears the 1.4 s opening before the commands run.
		Run("wait 2");
		Run(commands);
	}

	/// <summary>
	/// Adds a Clicks component to the named object and returns it; its count shows how many clicks
	/// reached that object.
	/// </summary>
	Clicks Spy(string name) => Obj(name).AddComponent<Clicks>();

	/// <summary>The step labels on screen.</summary>
	static string Shown => string.Join(" ", Engine.Objects.Where(o => o.name.StartsWith("Tut") && o.GetComponent<UILabel>() != null).Select(o => o.name));

	static int Zombies => Engine.Objects.Count(o => o.tag == "zombie");

	[Fact]
	public void T1_Twelve_steps_each_wait_for_their_action_and_incTutMis()
	{
		Begin();
		// Starting the tutorial already stores tut 1.
		Assert.Equal(1, PlayerPrefs.GetInt("tut"));
		Assert.True(Game.isTutorial);
		Assert.Null(host.Find("LetsBite(Clone)"));
		Assert.False(Player.wp[1].isOpen || Player.sp[1].isOpen);
		Run("tap tutorialAc");
		// tutorialAc unlocks every gun and melee item with full ammo and shows the Tut0 label.
		Assert.All(Player.wp, w => Assert.True(w.isOpen && w.bulletCapacity > 0 && w.currentUseBulletCapacity == w.bulletCapacity));
		Assert.All(Player.sp, s => Assert.True(s.isOpen && s.damage > 0));
		Assert.Equal("Tut0", Shown);
		Run("tap startTut");
		string prop = "rightWeapon TutBox(Clone)";
		string[][] actions =
		{
			new[] { "key LeftArrow" },
			new[] { "keyup LeftArrow", "key RightArrow" },
			new[] { "keyup RightArrow", "tap ChangeWeapon" },
			new[] { "hold Fire" },
			new[] { "release Fire", "tap ChangeSopa" },
			new[] { "hold Melee" },
			new[] { "release Melee", "touch " + prop, "part " + prop, "wait 0.1", "touch " + prop },
			new[] { "touch rightWeapon Zombie0(Clone)", "wait 0.1", "touch rightWeapon Zombie2(Clone)" },
		};
		// Each of steps 1 to 11 starts with an incTutMis tap. Steps 1 to 8 then run their actions,
		// with Tut0 and the current step label required before each, and after 0.1 s the next
		// label must show. Steps 9 to 11 need only the tap.
		for (int step = 1; step <= 11; step++)
		{
			Run("tap incTutMis");
			foreach (var action in step <= 8 ? actions[step - 1] : new string[0])
			{
				Assert.Equal("Tut0 Tut" + step, Shown);
				Run(action);
			}
			Run("wait 0.1");
			Assert.Equal("Tut0 Tut" + (step + 1), Shown);
			// After step 6 no zombie is left and TutCar appears; after step 7 two zombies are
			// there, and step 8 kills them.
			if (step == 6) Assert.Equal((0, true), (Zombies, host.Find("TutCar(Clone)") != null));
			if (step == 7) Assert.Equal(2, Zombies);
		}
		Run("tap incTutMis", "wait 0.5");
		Assert.Equal("Tut0 Tut12", Shown);
		// The two zombies killed in step 8 make up the run's kill count.
		Assert.Equal(2, Game.totalKillZombie);
		Assert.Empty(Errors);
	}

	[Fact]
	public void T2_Health_at_40_clicks_the_rest_panel_once_and_the_player_dies()
	{
		Begin();
		var rest = Spy("RestButton");
		// 59 damage leaves 41, which clicks nothing. One more reaches 40 and clicks RestButton
		// once, and later damage does not click it again.
		Send("Player0(Clone)", "SetDamage", 59f);
		Run("wait 0.1");
		Assert.Equal(0, rest.count);
		Send("Player0(Clone)", "SetDamage", 1f);
		Run("wait 0.1");
		Assert.Equal(1, rest.count);
		Assert.NotNull(host.Find("PlayerDie(Clone)"));
		Send("Player0(Clone)", "SetDamage", 10f);
		Run("wait 2");
		Assert.Equal(1, rest.count);
		Assert.Null(GameObject.FindWithTag("Player"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void T3_loadGame_plays_the_level_both_restarts_the_tutorial_and_resetOncesi_clicks_start()
	{
		Begin("tap Pause");
		Assert.Equal(0f, Time.timeScale);
		// loadGame leaves the tutorial for the level and restores timeScale to 1.
		Run("tap loadGame");
		Assert.Equal(("level", 1f), (Engine.CurrentScene, Time.timeScale));
		Assert.False(Game.isTutorial);
		Begin("tap restartGameTutorial");
		Assert.Equal("levelTut", Engine.CurrentScene);
		// restartGameTut opens tutorialiPad, still a tutorial, where resetOncesi clicks startTut
		// once.
		Run("tap restartGameTut", "wait 0.1");
		Assert.Equal("tutorialiPad", Engine.CurrentScene);
		Assert.True(Game.isTutorial);
		var start = Spy("startTut");
		Run("tap resetOncesi");
		Assert.Equal(1, start.count);
		Assert.DoesNotContain(Engine.SceneObjects, o => o.name == "Tut12");
		Assert.Empty(Errors);
	}

	[Fact]
	public void T4_A_tutorial_game_over_leaves_the_records_as_they_were()
	{
		string[] keys = { "totalKills", "HighScore", "myTotalGolds", "zomLimitNum", "zomLimitZorlukSeviyeNum", "zombieHealth0" };
		// Each key gets 3 plus its index, so the six records read 3 to 8 before the run.
		foreach (var (key, i) in keys.Select((k, i) => (k, i))) PlayerPrefs.SetInt(key, 3 + i);
		PlayerPrefs.SetFloat("maxDistance", 0.9f);
		PlayerPrefs.SetFloat("currentDistance", 0.5f);
		Begin("key RightArrow", "wait 2", "keyup RightArrow");
		var tutOver = Spy("TutGameOverButton");
		var over = Spy("GameOverButton");
		Send("GameControl", "setScore", 20);
		Send("GameControl", "setGold", 5);
		Send("Player0(Clone)", "SetDamage", 200f);
		Run("wait 0.1");
		// The tutorial's own game-over button is clicked instead of the regular one. It shows one
		// kill and score 20, while every stored record and both distances stay as they were.
		Assert.Equal((1, 0, "1", "20"), (tutOver.count, over.count, Text("GameOverKills"), Text("GameOverScore")));
		Assert.Equal(keys.Select((k, i) => 3 + i), keys.Select(k => PlayerPrefs.GetInt(k)));
		Assert.Equal((0.9f, 0.5f), (PlayerPrefs.GetFloat("maxDistance"), PlayerPrefs.GetFloat("currentDistance")));
		Assert.False(Get<ZombieController>("ZombieController").isGameOver);
		Run("wait 2");
		Assert.Empty(Errors);
	}
}
