/*
 * Plays the level scene as the menu would start it and checks each gameplay rule by driving input
 * through host commands (key, tap, hold, touch, part, wait), then reading objects, PlayerPrefs and
 * output lines. The constructor writes the menu defaults before any scene starts, each test sets
 * its own prefs, and Begin then starts the scene and waits out the opening delay. Spawn drops a
 * prefab copy near the player and returns its host name, so touch commands can target it. MoveTo
 * jumps the platform to a distance without walking there. Every test ends by requiring no logged
 * errors.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The level scene as a run from the menu starts it: the menu has written its
/// first-launch defaults, with "tut" 1 and device type 3.</summary>
public class LevelTests : HostTest
{
	public LevelTests()
	{
		MenuRan();
		// Set after MenuRan so it overwrites the value the menu wrote.
		PlayerPrefs.SetInt("tut", 1);
	}

	/// <summary>Starts the level and waits until the run has begun (after 1.4 s).</summary>
	void Begin(params string[] commands)
	{
		host.Start("level");
		// Two seconds leaves a margin past the 1.4 s start; L1 shows the run still off at 1 s and
		// on at 1.5 s.
		Run("wait 2");
		Run(commands);
	}

	MyMissionController Missions => Get<MyMissionController>("MissionController");
	ZombieController Zombies => Get<ZombieController>("ZombieController");
	MyEnviromentController Env => Get<MyEnviromentController>("EnvironmentController");
	/// <summary>
	/// Counts live objects by exact name; copies of one prefab share a name, so this is the number
	/// of copies.
	/// </summary>
	static int Count(string name) => Engine.Objects.Count(o => o.name == name);
	/// <summary>
	/// First throws when no object has that name, so a missing sound object fails the test rather
	/// than reading as silent.
	/// </summary>
	static bool Playing(string sound) => Engine.Objects.First(o => o.name == sound).GetComponent<AudioSource>().isPlaying;
	/// <summary>
	/// Sets the platform's x directly to jump ahead; the Distance label shows that x divided by
	/// 100, so 350 reads as 3.50.
	/// </summary>
	void MoveTo(float x) => Obj("movePlatform").transform.position = new Vector3(x, 0, 0);

	/// <summary>A copy of a level template dx right of the player, by its host name (NAME#n).</summary>
	string Spawn(Transform prefab, float dx)
	{
		var p = Player.transform.position;
		// Object.Instantiate returns Object, hence the cast back to Transform.
		var copy = (Transform)Object.Instantiate(prefab, new Vector3(p.x + dx, p.y, 0), Quaternion.identity);
		// Stepped before counting so the new copy is part of the count; when two objects already
		// bear the copy's name, the result is NAME#3.
		host.Step();
		return copy.name + "#" + Count(copy.name);
	}

	[Fact]
	public void L1_Start_places_the_character_loads_settings_and_starts_the_run_after_1_4_s()
	{
		// These are read when the scene starts, so they must be written before host.Start.
		PlayerPrefs.SetInt("currentUser", 1);
		PlayerPrefs.SetFloat("currentDistance", 1.5f);
		PlayerPrefs.SetInt("soundOn", 0);
		PlayerPrefs.SetInt("zomLimitZorlukSeviyeNum", 5);
		PlayerPrefs.SetInt("gamePlayed", 4);
		host.Start("level");
		Run("wait 1");
		Assert.Equal("moveGameObj", Obj("Player1(Clone)").transform.parent.name);
		Assert.Equal("1.50", Text("Distance"));
		Assert.Equal(5, Game.zomLimitZorlukSeviyeNum);
		// With soundOn 0, the Sound checkbox is checked and Music is unchecked: a checked box
		// marks a muted channel, as L20 shows for Music.
		Assert.True(Get<UICheckbox>("Sound").isChecked);
		Assert.False(Get<UICheckbox>("Music").isChecked);
		Assert.Equal("letsBite", Text("LetsBite(Clone)"));
		// Starting the level raises gamePlayed from 4 to 5.
		Assert.Equal(5, PlayerPrefs.GetInt("gamePlayed"));
		Assert.True(Playing("MusicTrack1"));
		Assert.False(Playing("Sfx26"));
		Assert.Contains("[ad] hidden", host.Output);
		// At 1 s the run has not begun; the extra 0.5 s crosses the 1.4 s mark.
		Assert.False(Player.isStartGame);
		Run("wait 0.5");
		Assert.True(Player.isStartGame);
		Assert.Empty(Errors);
	}

	[Fact]
	public void L2_Arrows_walk_and_face_scroll_the_layers_and_show_the_distance()
	{
		Begin("key RightArrow", "wait 1");
		float x = Obj("movePlatform").transform.position.x;
		// One second of walking moves the platform about 3.5 units, the player speed that L7
		// reads.
		Assert.InRange(x, 3.3f, 3.7f);
		Assert.Equal((x / 100).ToString("f2"), Text("Distance"));
		// The background layers follow at fractions of the platform's travel: about 0.2 for
		// BinaBir and 0.7 for CitBir against roughly 3.5.
		Assert.InRange(Obj("BinaBir").transform.position.x, 0.15f, 0.25f);
		Assert.InRange(Obj("CitBir").transform.position.x, 0.6f, 0.8f);
		Assert.Equal("walk", Get<Animation>("Player0(Clone)").clip);
		Run("keyup RightArrow", "wait 1");
		Assert.Equal(0, Player.way);
		Assert.Equal("idle", Get<Animation>("Player0(Clone)").clip);
		Run("key LeftArrow", "wait 1");
		// Walking left turns the player to 180 degrees and, within one second, carries the
		// platform more than 3 units back from x.
		Assert.Equal(180f, Player.transform.localEulerAngles.y);
		Assert.True(Obj("movePlatform").transform.position.x < x - 3f);
		Assert.Empty(Errors);
	}

	[Fact]
	public void L3_Edge_colliders_leapfrog_the_tiles()
	{
		Begin();
		string[] kinds = { "Bina", "Cit", "Yol", "Kal", "Kanal" };
		float[] widths = { 57f, 58.65f, 63f, 60.8f, 57.15f };
		for (int i = 0; i < kinds.Length; i++)
		{
			// Precision 3 compares to three decimals. For Bina (57), the right-hand hit on Bir's
			// collider puts Iki at 57, the hit on Iki's collider puts Bir at 114, and the
			// left-hand hit on Bir's collider leaves Iki at 57, one width behind Bir.
			Run("touch Player0(Clone) right" + kinds[i] + "ColBir");
			Assert.Equal(widths[i], Obj(kinds[i] + "Iki").transform.position.x, 3);
			Run("touch Player0(Clone) right" + kinds[i] + "ColIki");
			Assert.Equal(2 * widths[i], Obj(kinds[i] + "Bir").transform.position.x, 3);
			Run("touch Player0(Clone) left" + kinds[i] + "ColBir");
			Assert.Equal(widths[i], Obj(kinds[i] + "Iki").transform.position.x, 3);
		}
		// The two road tiles sit at different depths, 6.5 and 6.6.
		Assert.Equal(6.5f, Obj("YolBir").transform.position.z);
		Assert.Equal(6.6f, Obj("YolIki").transform.position.z);
		Assert.Empty(Errors);
	}

	[Fact]
	public void L4_Fire_shoots_bullets_with_spark_and_counts_the_ammo_down()
	{
		Begin("hold Fire", "wait 0.5", "release Fire");
		int shots = Count("Bullet0(Clone)");
		// Holding Fire for 0.5 s fires three to five bullets, and each one takes a round off the
		// 90.
		Assert.InRange(shots, 3, 5);
		Assert.Equal((90 - shots) + "/90", Text("Ammo"));
		Assert.Equal(0, Get<MyBullet>("Bullet0(Clone)").gunType);
		Assert.Equal(20f, Get<Rigidbody>("Bullet0(Clone)").velocity.x);
		Assert.Equal("GunPoint", Obj("GunSpark(Clone)").transform.parent.name);
		// After a short pause, a single S press fires one more bullet and brings the ammo to 89
		// minus shots.
		Run("wait 0.2", "key S");
		Assert.Equal((89 - shots) + "/90", Text("Ammo"));
		Assert.Equal("attackSilah", Get<Animation>("Player0(Clone)").clip);
		Assert.True(Playing("Sfx0"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void L5_A_bullet_damages_a_zombie_with_blood_or_a_car()
	{
		Begin("key S");
		Run("touch Bullet0(Clone) Zombie0(Clone)");
		// A zombie starts at 100 health (L8), so this hit dealt 40.
		Assert.Equal(60f, Get<MyZombieControl>("Zombie0(Clone)").zombieHealth);
		Assert.NotNull(host.Find("BulletBlood(Clone)"));
		Run("wait 0.5", "key S");
		// The first bullet is gone by now, so the one left is the one just fired, and the car
		// touch below uses it.
		Assert.Equal(1, Count("Bullet0(Clone)"));
		string car = Spawn(Env.carPrefab[0], 5);
		Run("touch Bullet0(Clone) " + car, "wait 0.1");
		// The car is left at 10 health after the hit, and the bullet is removed on contact.
		Assert.Equal(10, Get<MyCarControl>(car).health);
		Assert.Equal(0, Count("Bullet0(Clone)"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void L6_ChangeWeapon_and_ChangeSopa_take_the_next_unlocked_item()
	{
		// An IsLocked pref of 0 unlocks the item whose index ends the key.
		PlayerPrefs.SetInt("userWeaponIsLocked2", 0);
		PlayerPrefs.SetInt("userSopaIsLocked3", 0);
		Begin("tap ChangeWeapon");
		// Index 1 stays locked, so one tap goes from weapon 0 to 2, and the ammo label shows its
		// capacity of 110.
		Assert.Equal(2, Player.currentIndexWeapon);
		Assert.Equal("gun2", Get<UISlicedSprite>("WeaponSprite").spriteName);
		Assert.Equal("weapons/gun2", Player.mainPlayer.swappedBoneTextures["leftWeapon"]);
		Assert.Equal("110/110", Text("Ammo"));
		Run("tap ChangeSopa");
		Assert.Equal(3, Player.currentIndexSopa);
		Assert.Equal("sopa3", Get<UISlicedSprite>("SopaSprite").spriteName);
		// Melee item 3 reports 90 damage and a push direction of -10.
		Assert.Equal((90, -10), (Player.currentSopaDamage, Player.currentSopaPushDirection));
		Assert.Empty(Errors);
	}

	[Fact]
	public void L7_Melee_swings_slowed_and_a_hit_damages_pushes_back_and_sparks()
	{
		Begin("key A");
		Assert.Equal("attackSopa", Get<Animation>("Player0(Clone)").clip);
		Run("wait 0.1");
		// During the swing the speed is halved from 3.5 to 1.75, and it is back to 3.5 by 0.4 s
		// after the key.
		Assert.Equal(1.75f, Player.speed);
		Run("wait 0.3");
		Assert.Equal(3.5f, Player.speed);
		string zombie = Spawn(Zombies.zombiePrefab[0], 3);
		var z = Get<MyZombieControl>(zombie);
		float x = z.transform.position.x;
		// The contact is sent right after the Melee tap. It takes 35 off the zombie's 100 and
		// pushes it more than 2 units right within 0.3 s.
		Run("tap Melee", "touch rightWeapon " + zombie);
		Assert.Equal(65f, z.zombieHealth);
		Assert.NotNull(host.Find("SopaSpark(Clone)"));
		Run("wait 0.3");
		Assert.True(z.transform.position.x > x + 2f);
		Assert.Empty(Errors);
	}

	[Fact]
	public void L8_Zombies_spawn_from_the_points_on_timers_and_their_stats_are_saved()
	{
		Begin();
		// Two zombies exist once the run starts, each at 100 health.
		Assert.Equal(2, Count("Zombie0(Clone)"));
		Assert.Equal(100f, Get<MyZombieControl>("Zombie0(Clone)").zombieHealth);
		// Counted from the scene start, a third zombie appears by 10.5 s (2 + 8.5) and a fourth by
		// 12.2 s.
		Run("wait 8.5");
		Assert.Equal(3, Zombies.totalZombieCount);
		Run("wait 1.7");
		Assert.Equal(4, Zombies.totalZombieCount);
		// The third entry's health is marked so that, after the player dies, it shows up saved
		// under zombieHealth2, next to the speed and gold of index 0.
		Zombies.myZombieControl[2].zombieHealth = 250;
		Send("Player0(Clone)", "SetDamage", 500f);
		Run("wait 0.1");
		Assert.True(Zombies.isGameOver);
		Assert.Equal(250, PlayerPrefs.GetInt("zombieHealth2"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("zombieSpeed0"));
		Assert.Equal(15, PlayerPrefs.GetInt("zombieGold0"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void L9_A_zombie_walks_at_the_player_bites_turns_away_dies_and_cheers()
	{
		Begin();
		string zombie = Spawn(Zombies.zombiePrefab[0], 5);
		var z = Get<MyZombieControl>(zombie);
		Run("wait 1");
		// Within a second, the zombie spawned 5 right of the player has come to between 0 and 4.5
		// and faces 180 degrees, toward the player.
		Assert.InRange(z.transform.position.x, 0f, 4.5f);
		Assert.Equal(180f, z.transform.localEulerAngles.y);
		Run("touch Player0(Clone) " + zombie, "wait 1");
		// A second of contact costs about 10 health.
		Assert.InRange(Player.playerHealth, 89f, 91f);
		Assert.Equal("attack", z.zomPlayer.animation.clip);
		Assert.NotNull(host.Find("ZombieBite(Clone)"));
		Assert.True(z.sndBitePlayer.isPlaying);
		// part ends the contact. changeMaterial 0 is then expected to turn the zombie to 0
		// degrees, and 1 is sent before the kill.
		Run("part Player0(Clone) " + zombie);
		Send("Player0(Clone)", "changeMaterial", 0);
		Run("wait 0.1");
		Assert.Equal(0f, z.transform.localEulerAngles.y);
		Send("Player0(Clone)", "changeMaterial", 1);
		Send(zombie, "SetDamage", 1000);
		// One kill scores 30 at multiplier 1, pays 15 gold and moves the moon slider to 0.032.
		Assert.Equal("1x 30", Text("Score"));
		Assert.Equal((15, 1), (Game.currentGolds, Game.totalKillZombie));
		Assert.Equal(0.032f, Get<UISlider>("MoonSlider").sliderValue, 3);
		Assert.True(Playing("Sfx20") || Playing("Sfx21"));
		Assert.NotNull(host.Find("ZombieDie(Clone)"));
		Send("Player0(Clone)", "SetDamage", 500f);
		// After the player dies, the first zombie plays the sevin clip within 2.5 s.
		Run("wait 2.5");
		Assert.Equal("sevin", Get<Animation>("Zombie0(Clone)").clip);
		Assert.Empty(Errors);
	}

	[Fact]
	public void L10_An_exploding_zombie_hurts_the_player_and_zombies_near_and_shakes_the_camera()
	{
		Begin();
		string bomber = Spawn(Zombies.zombiePrefab[1], 2), near = Spawn(Zombies.zombiePrefab[0], 3);
		var nearby = Get<MyZombieControl>(near);
		Run("touch Player0(Clone) " + bomber);
		// Touching the bomber starts patla; the blast is expected between 2 and 2.3 s later.
		Assert.Equal("patla", Get<Animation>(bomber).clip);
		Run("wait 2");
		Assert.Equal(100f, Player.playerHealth);
		Run("wait 0.3");
		// The blast costs the player 30 and costs the zombie spawned 1 unit beyond the bomber 18.
		Assert.Equal(70f, Player.playerHealth);
		Assert.Equal(82f, nearby.zombieHealth);
		Assert.NotNull(host.Find("ZombieBlast(Clone)"));
		Assert.NotNull(Get<iTween>("CameraShake"));
		Assert.True(Playing("BlastSound"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void L11_The_hand_bomb_blasts_8_units_ahead_1_3_s_later_hurting_zombies_and_cars()
	{
		PlayerPrefs.SetInt("userWeaponIsLocked6", 0);
		// With weapon 6 unlocked, this tap is expected to reach it.
		Begin("tap ChangeWeapon");
		string zombie = Spawn(Zombies.zombiePrefab[0], 8), car = Spawn(Env.carPrefab[1], 9);
		var z = Get<MyZombieControl>(zombie);
		// The car is stopped so it is still near the blast point when the bomb goes off.
		Get<MyCarControl>(car).speed = 0;
		Run("key S");
		// The bomb has 30 rounds and shows no muzzle spark.
		Assert.Equal("29/30", Text("Ammo"));
		Assert.Null(host.Find("GunSpark(Clone)"));
		Run("wait 1");
		Assert.Equal(100f, z.zombieHealth);
		Run("wait 0.7");
		// The blast lands between 1 and 1.7 s after the throw and takes 180 off the zombie,
		// leaving -80. Destroying car prefab 1 counts as a bus.
		Assert.Equal(-80f, z.zombieHealth);
		Assert.Equal(1, Game.busDesCnt);
		// Compared to one decimal, the blast sits 9 units right of the player.
		Assert.Equal(Player.transform.position.x + 9f, Obj("BombBlast(Clone)").transform.position.x, 1);
		Assert.Null(host.Find("HandBomb(Clone)"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void L12_A_full_moon_turns_the_player_zombie_or_car_until_it_drains()
	{
		Begin();
		// The first SetMoonRatio 60 sets isZombie to 1. The second is expected to bring the
		// transformation, counted once in the missions.
		Send("GameControl", "SetMoonRatio", 60f);
		Assert.Equal(1, Player.isZombie);
		Send("GameControl", "SetMoonRatio", 60f);
		Assert.Equal(1, Missions.zombiyeDonusmesiCount);
		Assert.NotNull(host.Find("MoonEffect(Clone)"));
		// Either outcome is accepted. With isZombie 0 the speed is 5.5 and C bites; otherwise it
		// is 2, the body renderer hides and V fires Bullet3.
		if (Player.isZombie == 0)
		{
			Assert.Equal(5.5f, Player.speed);
			Run("key C");
			Assert.Equal("bite", Get<Animation>("Bite").clip);
		}
		else
		{
			Assert.Equal(2, Player.isZombie);
			Assert.False(Player.mainPlayer.renderer.enabled);
			Run("key V");
			Assert.NotNull(host.Find("Bullet3(Clone)"));
			Assert.Equal("fire", Get<Animation>("CarFire").clip);
		}
		Assert.Null(host.Find("Fire"));
		// After 15 s the state drains back to 1, the moon slider empties and Fire is present
		// again.
		Run("wait 15");
		Assert.Equal(1, Player.isZombie);
		Assert.Equal(0f, Get<UISlider>("MoonSlider").sliderValue);
		Assert.NotNull(host.Find("Fire"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void L13_Cars_drive_in_honk_hurt_the_player_break_and_save_their_health()
	{
		Begin("wait 79");
		// After 79 s exactly one car is expected, hence Single.
		var car = Engine.Objects.Single(o => o.tag == "car");
		float x = car.transform.position.x;
		Run("wait 0.5");
		Assert.True(car.transform.position.x < x - 2f);
		// Touching mermiStopDur sounds the horn, and touching the player costs 20 health.
		Run("touch " + car.name + " mermiStopDur");
		Assert.True(Playing("Horn"));
		Run("touch " + car.name + " Player0(Clone)");
		Assert.Equal(80f, Player.playerHealth);
		// 200 damage destroys the car for 100 points at multiplier 1 and adds one to whichever of
		// the car, bus or truck counters fits it.
		Send(car.name, "SetDamage", 200);
		Assert.Equal("1x 100", Text("Score"));
		Assert.Equal(1, Game.carDesCnt + Game.busDesCnt + Game.truckDesCnt);
		Assert.NotNull(host.Find("CarBoom(Clone)"));
		// With setToStronger sent before the game over, the saved carHealth0 comes out as 70.
		Obj("EnvironmentController").SendMessage("setToStronger");
		Send("Player0(Clone)", "SetDamage", 500f);
		Run("wait 0.1");
		Assert.Equal(70, PlayerPrefs.GetInt("carHealth0"));
		Assert.Equal(1, PlayerPrefs.GetInt("carDesCnt") + PlayerPrefs.GetInt("busDesCnt") + PlayerPrefs.GetInt("truckDesCnt"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void L14_Props_and_the_hydrant_break_after_hits_with_a_reward_and_spawn_by_distance()
	{
		Begin();
		string can = Spawn(Env.envPrefab[1], 2), hydrant = Spawn(Env.envPrefab[3], 3);
		// Three touch-and-part hits break the can. It then plays die, is tagged Finish, counts one
		// hit for the missions and leaves exactly one of the four reward effects.
		for (int i = 0; i < 3; i++) Run("touch rightWeapon " + can, "part rightWeapon " + can);
		Assert.Equal("die", Get<Animation>(can).clip);
		Assert.Equal("Finish", Obj(can).tag);
		Assert.Equal(1, Missions.copKutusuHitCount);
		Assert.Single(new[] { "ScoreEffect", "HeartEffect", "BatEffect", "BulletEffect" }, e => host.Find(e + "(Clone)") != null);
		// The hydrant needs two touches to reach iki and the water effect.
		Run("touch rightWeapon " + hydrant, "part rightWeapon " + hydrant, "touch rightWeapon " + hydrant);
		Assert.Equal("iki", Get<Animation>(hydrant).clip);
		Assert.Equal(1, Missions.yanginMusluguCount);
		Assert.NotNull(host.Find("WaterEffect(Clone)"));
		// Counts every prop and hydrant now, so the check after 12 s of walking right finds
		// exactly one more.
		int props = Engine.Objects.Count(o => o.GetComponent<MyEnviromentPref>() != null || o.GetComponent<MyYanginMuslugu>() != null);
		Run("key RightArrow", "wait 12");
		Assert.Equal(props + 1, Engine.Objects.Count(o => o.GetComponent<MyEnviromentPref>() != null || o.GetComponent<MyYanginMuslugu>() != null));
		Assert.Empty(Errors);
	}

	[Fact]
	public void L15_Underground_at_400_and_back_after_200_with_arm_and_leg_pieces()
	{
		Begin();
		// Each MoveTo sits short of a mark, and the held arrow carries the platform across it. At
		// 398.5, 1.5 s at 3.5 units/s reaches about 403.75, past 400.
		MoveTo(348.5f);
		Run("key RightArrow", "wait 0.5");
		Assert.True(Game.missionKolBacak);
		MoveTo(373.5f);
		Run("wait 0.7");
		Assert.Equal(-28f, Engine.Objects.Single(o => new[] { "Arm", "Leg", "Hand", "Foot" }.Any(n => o.name == n + "(Clone)")).transform.position.y);
		MoveTo(398.5f);
		Run("wait 1.5");
		Assert.True(Game.isYerAltinda);
		Assert.Equal(1, Game.countYerAltinda);
		// Underground, the moving object drops to y -20.8, the player is held walking right at 5.5
		// and the left arrow is gone.
		Assert.Equal(-20.8f, Obj("moveGameObj").transform.localPosition.y, 3);
		Assert.Equal((1, 5.5f), (Player.way, Player.speed));
		Assert.Null(host.Find("ArrowLeft"));
		Assert.Equal("yerAlti", Text("BannerLabel"));
		// 598.5 plus 1.5 s at 5.5 units/s is about 606.75, past 600, which ends the underground
		// stretch 200 after it began.
		MoveTo(598.5f);
		Run("wait 1.5");
		Assert.False(Game.isYerAltinda || Game.missionKolBacak);
		// Back on the surface, y returns to -1, the speed to 3.5 and the left arrow's collider is
		// on again.
		Assert.Equal(-1f, Obj("moveGameObj").transform.localPosition.y, 3);
		Assert.Equal(3.5f, Player.speed);
		Assert.True(Obj("ArrowLeft").collider.enabled);
		Assert.Empty(Errors);
	}

	[Fact]
	public void L16_Rain_every_30_s_opens_the_umbrella_and_it_shuts_when_the_shower_ends()
	{
		// With the 2 s from Begin, this checks at 29.5 s that the rain has not started and at 30.5
		// s that it has. It then checks that the rain stops within 10 s, with the umbrella
		// following through kapa and ac.
		Begin("wait 27.5");
		Assert.True(Get<ParticleSystem>("Rain").isStopped);
		Assert.Equal("kapa", Get<Animation>("Semsiye").clip);
		Run("wait 1");
		Assert.False(Get<ParticleSystem>("Rain").isStopped);
		Assert.Equal("ac", Get<Animation>("Semsiye").clip);
		Run("wait 10");
		Assert.True(Get<ParticleSystem>("Rain").isStopped);
		Assert.Equal("kapa", Get<Animation>("Semsiye").clip);
		Assert.Empty(Errors);
	}

	[Fact]
	public void L17_A_mission_done_shows_its_banner_pays_its_gold_once_and_ticks()
	{
		Begin();
		Assert.Equal(new[] { "miss0", "miss1", "miss2" }, new[] { 0, 1, 2 }.Select(i => Text("Mission" + i)));
		// Five golds complete mission 0: 5 plus its 100 reward gives 105, and mission0 and
		// totalMission become 1.
		for (int i = 0; i < 5; i++) Send("GameControl", "setGold", 1);
		Run("wait 1");
		Assert.Equal("miss0", Text("BannerLabel"));
		Assert.Equal(105, Game.currentGolds);
		Assert.True(Get<UICheckbox>("MissionTick0").isChecked);
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("mission0"), PlayerPrefs.GetInt("totalMission")));
		// Raising the can hit count to 3 completes mission 1. Its 100 brings gold to 205, and this
		// second banner uses BannerOtherLabel.
		Missions.copKutusuHitCount = 3;
		Run("wait 0.5");
		Assert.Equal(205, Game.currentGolds);
		Assert.Equal("miss1", Text("BannerOtherLabel"));
		Assert.Equal(2, PlayerPrefs.GetInt("totalMission"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void L18_Damage_bleeds_and_lowers_the_health_slider()
	{
		Begin();
		Send("Player0(Clone)", "SetDamage", 25f);
		Assert.Equal(75f, Player.playerHealth);
		// The slider is health over 100, so 75 reads as 0.75.
		Assert.Equal(0.75f, Get<UISlider>("HealthSlider").sliderValue);
		Assert.Equal("hit", Get<Animation>("Player0(Clone)").clip);
		Run("wait 0.3");
		// The blood sprites move over time; their positions are checked at 0.3 s and 0.8 s to
		// three decimals.
		Assert.Equal(1.668877f, Obj("Blood0").transform.localPosition.x, 3);
		Assert.Equal(-1.116278f, Obj("Blood3").transform.localPosition.y, 3);
		Run("wait 0.5");
		Assert.Equal(2.05462f, Obj("Blood0").transform.localPosition.x, 3);
		Assert.Empty(Errors);
	}

	[Fact]
	public void L19_Pause_the_mission_panel_resume_restart_and_menu()
	{
		Begin("tap Pause");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Playing("MusicTrack1"));
		Run("tap MySoundPlay", "wait 1");
		// The mission panel still moves with timeScale at 0 and reaches y about 435.58 after 1 s;
		// resuming sends it to 1585.
		Assert.Equal(435.5766f, Obj("MissionPanel").transform.localPosition.y, 2);
		Assert.True(Playing("ClickSound"));
		Run("tap setSound");
		Assert.True(Playing("Sfx7"));
		Run("tap resumeGame", "wait 0.5");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1585f, Obj("MissionPanel").transform.localPosition.y, 2);
		Assert.True(Playing("MusicTrack1"));
		Run("tap restartGame");
		// Restart loads the level a second time, which shows as a second [scene] level line.
		Assert.Equal(2, host.Output.Count(l => l == "[scene] level"));
		Run("wait 1", "tap loadMenu");
		Assert.Contains("[scene] menu", host.Output);
	}

	[Fact]
	public void L20_Music_and_Sound_switch_in_the_level()
	{
		Begin("tap Music");
		// A checked box means off: tapping Music stores musicOn 0 and checks it, and tapping again
		// stores 1 and unchecks it.
		Assert.Equal(0, PlayerPrefs.GetInt("musicOn"));
		Assert.True(Get<UICheckbox>("Music").isChecked);
		Run("tap Music", "tap Sound");
		Assert.Equal((1, 0), (PlayerPrefs.GetInt("musicOn"), PlayerPrefs.GetInt("soundOn")));
		Assert.False(Game.soundOn);
		Assert.False(Get<UICheckbox>("Music").isChecked);
		Assert.Empty(Errors);
	}

	[Fact]
	public void L21_Game_over_saves_the_records_and_shows_the_panel()
	{
		PlayerPrefs.SetInt("totalKills", 3);
		PlayerPrefs.SetInt("HighScore", 10);
		PlayerPrefs.SetInt("myTotalGolds", 100);
		PlayerPrefs.SetFloat("currentDistance", 0.5f);
		PlayerPrefs.SetFloat("maxDistance", 0.9f);
		// Two seconds of walking at 3.5 units/s puts the platform near 7, which the screen shows
		// as 0.07.
		Begin("key RightArrow", "wait 2", "keyup RightArrow");
		Send("GameControl", "setScore", 20);
		Send("GameControl", "setGold", 5);
		Send("GameControl", "setGold", 5);
		Send("Player0(Clone)", "SetDamage", 200f);
		Run("wait 0.1");
		Assert.Equal("die", Get<Animation>("Player0(Clone)").clip);
		Assert.Contains("[ad] shown", host.Output);
		Assert.True(Playing("Sfx22"));
		// totalKills is 3 plus this run's 2, HighScore rises from 10 to the score of 20, and gold
		// is 100 plus the 10 collected.
		Assert.Equal((5, 20, 110), (PlayerPrefs.GetInt("totalKills"), PlayerPrefs.GetInt("HighScore"), PlayerPrefs.GetInt("myTotalGolds")));
		// currentDistance adds this run's x/100 to the stored 0.5. maxDistance stays 0.9 because
		// about 0.57 does not beat it.
		float total = 0.5f + Game.movePlatform.position.x / 100;
		Assert.Equal(total, PlayerPrefs.GetFloat("currentDistance"), 4);
		Assert.Equal(0.9f, PlayerPrefs.GetFloat("maxDistance"));
		Assert.Equal(new[] { "2", "10", "0.07", total.ToString("f2"), "20" },
			new[] { "Kills", "Golds", "Distance", "MaxDistance", "Score" }.Select(n => Text("GameOver" + n)));
		Assert.All(Game.gameoverTweenValues, t => Assert.True(t.enabled));
		// Two seconds after death, the Player-tagged object is gone.
		Run("wait 2");
		Assert.Null(GameObject.FindWithTag("Player"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void L22_The_camera_shakes_at_the_start_and_follows_its_target()
	{
		// Started without Begin so the shake in the opening second and a half can be caught.
		host.Start("level");
		Run("wait 1.5");
		Assert.NotNull(Get<iTween>("CameraShake"));
		Run("key RightArrow", "wait 3");
		float target = Obj("CameraTarget").transform.position.x;
		float x = Obj("MainCamera").transform.position.x;
		// After 3 s of walking, the camera sits between 1 and 3 units beyond the target's x, and
		// it keeps moving right.
		Assert.InRange(x, 1f, target + 3f);
		Run("wait 3");
		Assert.True(Obj("MainCamera").transform.position.x > x + 2f);
		Assert.Empty(Errors);
	}

	[Fact]
	public void L23_H_splashes_blood_and_Escape_quits()
	{
		// H moves the blood sprites; their positions are compared to three decimals after 0.3 s.
		Begin("key H", "wait 0.3");
		Assert.Equal(1.296285f, Obj("Blood0").transform.localPosition.x, 3);
		Assert.Equal(0.5468845f, Obj("Blood2").transform.localPosition.y, 3);
		Run("key Escape");
		Assert.Contains("[quit] the game quits", host.Output);
		Assert.Empty(Errors);
	}

	[Fact]
	public void L24_German_resizes_the_five_labels()
	{
		PlayerPrefs.SetString("Language", "German");
		Begin();
		// German sets all five labels to the same x scale.
		Assert.All(Game.lblLangSize, t => Assert.Equal(38.6524093f, t.localScale.x));
		Assert.Equal(5, Game.lblLangSize.Length);
		Assert.Empty(Errors);
	}

	[Fact]
	public void Ammo_runs_out_to_a_click_and_refills_and_healing_stop_at_the_cap()
	{
		PlayerPrefs.SetInt("userWeaponBulletCapacity0", 2);
		// With a capacity of 2, two shots empty the gun to 0/2. The third press fires nothing,
		// leaving two bullets, and plays the Sfx8 click.
		Begin("key S", "wait 0.2", "key S", "wait 0.2");
		Assert.Equal("0/2", Text("Ammo"));
		Assert.False(Playing("Sfx8"));
		Run("key S");
		Assert.Equal(2, Count("Bullet0(Clone)"));
		Assert.True(Playing("Sfx8"));
		Send("Player0(Clone)", "IncreaseCurrentBullet", 1);
		Assert.Equal("1/2", Text("Ammo"));
		// Refills stop at capacity: 1 gives 1/2, then 10 caps at 2/2.
		Send("Player0(Clone)", "IncreaseCurrentBullet", 10);
		Assert.Equal("2/2", Text("Ammo"));
		Send("Player0(Clone)", "SetDamage", 30f);
		// Health 100 minus 30 plus 20 is 90; a further 20 caps at 100, which is a full slider.
		Send("Player0(Clone)", "AddHealth", 20);
		Assert.Equal(90f, Player.playerHealth);
		Send("Player0(Clone)", "AddHealth", 20);
		Assert.Equal(100f, Player.playerHealth);
		Assert.Equal(1f, Get<UISlider>("HealthSlider").sliderValue);
		Assert.Empty(Errors);
	}

	[Fact]
	public void Changing_skips_locked_items_and_falls_back_to_the_first()
	{
		PlayerPrefs.SetInt("userWeaponIsLocked3", 0);
		PlayerPrefs.SetInt("userSopaIsLocked4", 0);
		// With 3 and 4 the first unlocked items past 0, one tap each reaches them; the next tap
		// falls back to 0.
		Begin("tap ChangeWeapon", "tap ChangeSopa");
		Assert.Equal((3, 4), (Player.currentIndexWeapon, Player.currentIndexSopa));
		Run("tap ChangeWeapon", "tap ChangeSopa");
		Assert.Equal((0, 0), (Player.currentIndexWeapon, Player.currentIndexSopa));
		Assert.Equal("gun0", Get<UISlicedSprite>("WeaponSpriteSmall").spriteName);
		// Weapon 0 leaves no rightWeapon texture swap, and the small sprite's x scale is 1.
		Assert.False(Player.mainPlayer.swappedBoneTextures.ContainsKey("rightWeapon"));
		Assert.Equal(new Vector3(1453f / 1453, 1, 1).ToString(), Obj("WeaponSpriteSmall").transform.localScale.ToString());
		Assert.Empty(Errors);
	}

	[Fact]
	public void Kills_are_credited_to_the_gun_or_melee_item_that_made_them()
	{
		PlayerPrefs.SetInt("userWeaponIsLocked1", 0);
		PlayerPrefs.SetInt("userSopaIsLocked2", 0);
		Begin();
		string zombie = Spawn(Zombies.zombiePrefab[0], 2);
		// 30 health is below one bullet's 40, so a single hit kills; a kill by gun 0 leaves
		// weaponMasi at 0.
		Get<MyZombieControl>(zombie).zombieHealth = 30;
		Run("key S", "touch Bullet0(Clone) " + zombie);
		Assert.Equal(1, Game.totalKillZombie);
		Assert.Equal(0, Missions.weaponMasi);
		// The dead zombie's collider is off, so a hit on it is no contact at all.
		int alive = Zombies.totalZombieCount;
		// Expected to log one contact error and leave the kills and the zombie count unchanged.
		Run("touch rightWeapon " + zombie);
		Assert.Equal((1, alive), (Game.totalKillZombie, Zombies.totalZombieCount));
		Assert.Contains("don't meet", Errors.Single());
		// Cleared once that expected error has been checked, ahead of the closing Errors check.
		host.Output.Clear();
		zombie = Spawn(Zombies.zombiePrefab[0], 2);
		Get<MyZombieControl>(zombie).zombieHealth = 30;
		// Gun 1 is unlocked, so one tap selects it, and its kill raises weaponMasi to 1.
		Run("tap ChangeWeapon", "wait 0.2", "key S", "touch Bullet1(Clone) " + zombie);
		Assert.Equal(1, Missions.weaponMasi);
		zombie = Spawn(Zombies.zombiePrefab[0], 2);
		Get<MyZombieControl>(zombie).zombieHealth = 50;
		// At 50 health, melee 0 takes 35 and leaves 15; melee 2 then lands the kill, which is
		// counted in tavaKilledCount.
		Run("touch rightWeapon " + zombie, "tap ChangeSopa", "part rightWeapon " + zombie, "touch rightWeapon " + zombie);
		Assert.Equal(1, Missions.tavaKilledCount);
		Assert.Equal(3, Game.totalKillZombie);
		Assert.Equal(0, Missions.weaponBork + Missions.baltaKilledCount);
		Assert.Empty(Errors);
	}

	[Fact]
	public void Zombies_stop_at_the_cap_of_ten_and_fill_up_again()
	{
		// By 102 s the zombie count has reached its cap of 10, and 20 s after one dies it is back
		// at 10.
		Begin("wait 100");
		Assert.Equal(10, Zombies.totalZombieCount);
		Assert.Equal(10, Engine.Objects.Count(o => o.tag == "zombie"));
		Send("Zombie0(Clone)", "SetDamage", 1000);
		Run("wait 20");
		Assert.Equal(10, Engine.Objects.Count(o => o.tag == "zombie"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void Difficulty_steps_one_stage_a_check_by_distance_and_is_saved()
	{
		// A stored distance of 10.5 starts the run at stage 3, with zombie limit 3, zombie health
		// 200 and car health 70.
		PlayerPrefs.SetFloat("currentDistance", 10.5f);
		Begin();
		Assert.Equal((3, 3, 3), (Game.zomLimitNum, Zombies.zomLimitNum, Game.zomLimitZorlukSeviyeNum));
		Assert.Equal(200f, Zombies.myZombieControl[0].zombieHealth);
		Assert.Equal(70, Env.myCarControl[0].health);
		// The first 0.1 s of walking raises the limit to 4 and shows NewZombie, while the stored
		// stage stays 3.
		Run("key RightArrow", "wait 0.1");
		Assert.Equal((4, 4, 3), (Game.zomLimitNum, Zombies.zomLimitNum, Game.zomLimitZorlukSeviyeNum));
		Assert.NotNull(host.Find("NewZombie(Clone)"));
		Send("Player0(Clone)", "SetDamage", 500f);
		Run("wait 0.1");
		Assert.Equal((4, 3), (PlayerPrefs.GetInt("zomLimitNum"), PlayerPrefs.GetInt("zomLimitZorlukSeviyeNum")));
		Assert.Equal((200, 70), (PlayerPrefs.GetInt("zombieHealth0"), PlayerPrefs.GetInt("carHealth0")));
		Assert.Empty(Errors);
	}

	[Fact]
	public void The_score_multiplier_rises_at_584_1168_and_1752()
	{
		Begin("key RightArrow");
		// Each x sits 1.5 short of a multiple of 584, and 1 s at 3.5 units/s carries it 2 past:
		// 582.5 goes to 586, beyond 584. The multiplier stops at 4.
		foreach (var (x, multiplier) in new[] { (582.5f, 2), (1166.5f, 3), (1750.5f, 4), (2334.5f, 4) })
		{
			MoveTo(x);
			Run("wait 1");
			Assert.Equal(multiplier, Game.score2x);
		}
		// The score is multiplied, so 10 at 4x shows 40.
		Send("GameControl", "setScore", 10);
		Assert.Equal("4x 40", Text("Score"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void All_missions_done_shows_the_complete_label()
	{
		// totalMission 40 counts as every mission done.
		PlayerPrefs.SetInt("totalMission", 40);
		Begin();
		Assert.True(Get<UILabel>("MissionsComplete").enabled);
		Assert.Empty(Errors);
	}
}
