// The level's templates: the four characters with their seven guns and seven melee items, the
// bullets and the hand bomb, zombies, cars, street props, arm and leg pieces, and the effects and
// pickups they leave behind (empty named placeholders).
using System.Collections.Generic;
using SmoothMoves;
using UnityEngine;

public static partial class Scenes
{
	static Dictionary<string, Transform> effects;

	/// <summary>The effect or pickup template of that name, made once per scene build.</summary>
	static Transform Fx(string name)
	{
		if (!effects.TryGetValue(name, out var t)) effects[name] = t = Engine.MakePrefab(Obj(name)).transform;
		return t;
	}

	/// <summary>A template with a label showing text, for the banners the level puts on screen.</summary>
	static Transform Notice(string name, string text)
	{
		var go = Obj(name);
		go.Add<UILabel>(l => l.text = text);
		return Engine.MakePrefab(go).transform;
	}

	/// <summary>A BoneAnimation with the Animation and Renderer it plays through, on one object.</summary>
	static BoneAnimation Bones(GameObject go)
	{
		go.Add<Animation>();
		go.Add<Renderer>();
		return go.Add<BoneAnimation>();
	}

	/// <summary>Bullet0-Bullet5 fly (gunType = the gun's number); gun 6 throws HandBomb.</summary>
	static Transform[] Bullets()
	{
		var bullets = new Transform[7];
		for (int i = 0; i < 6; i++)
		{
			int gun = i;
			var b = Obj("Bullet" + i, null, "bullet");
			b.Add<BoxCollider>();
			b.Add<Rigidbody>();
			b.Add<MyBullet>(m => { m.gunType = gun; m.tmpBlood = Fx("BulletBlood"); });
			bullets[i] = Engine.MakePrefab(b).transform;
		}
		var bomb = Obj("HandBomb");
		bomb.Add<MyElBombasi>(m => m.elBobmasiPatlamaPref = Fx("BombBlast"));
		bullets[6] = Engine.MakePrefab(bomb).transform;
		return bullets;
	}

	/// <summary>Character n: tag Player, the bone animation mainPlayer on its own object, the car and
	/// umbrella, the gun points, the bone colliders rightWeapon and rightArm, Gun0-Gun6 and
	/// Sopa0-Sopa6. Health, speed, damage and locks come from PlayerPrefs in PlayerControl.Start.</summary>
	static GameObject PlayerPrefab(int n, Transform[] bullets, MyGameControl game)
	{
		float[] freq = { 0.15f, 0.12f, 0.25f, 0.3f, 0.1f, 0.35f, 1f };
		int[] gunSound = { 0, 1, 3, 4, 5, 10, 11 }, sopaSound = { 12, 13, 14, 12, 13, 14, 7 };
		var root = Obj("Player" + n, null, "Player");
		root.Add<BoxCollider>();
		var main = Bones(root);
		var car = Bones(Obj("CarPlayer", root));
		var umbrella = Bones(Obj("Semsiye", root));
		var gunPoint = Obj("GunPoint", root).transform;
		gunPoint.localPosition = new Vector3(1f, 1f, 0);
		var carGunPoint = Obj("CarGunPoint", root).transform;
		carGunPoint.localPosition = new Vector3(2f, 0.5f, 0);
		foreach (var bone in new[] { "rightWeapon", "rightArm" })
		{
			var b = Obj(bone, root);
			b.transform.localPosition = new Vector3(0.8f, 1f, 0);
			b.Add<BoxCollider>();
			b.Add<BoneCollider>(c => c.boneAnimation = main);
		}
		var wp = new MyClassWeapon[7];
		var sp = new MyClassSopa[7];
		for (int i = 0; i < 7; i++)
		{
			int k = i;
			wp[i] = Obj("Gun" + i, root).Add<MyClassWeapon>(w =>
			{
				w.texture = new Texture2D("gun" + k);
				w.bullet = bullets[k];
				w.sparkWeapon = Fx("GunSpark");
				w.bulletSpeed = 20;
				w.bulletFreq = freq[k];
				w.rigidYoksaBir = k == 6 ? 1 : 0;
				w.weaponSoundInd = gunSound[k];
				w.scaleFactor = new Vector3(1453 - 50 * k, 373, 1);
			});
			sp[i] = Obj("Sopa" + i, root).Add<MyClassSopa>(s =>
			{
				s.texture = new Texture2D("sopa" + k);
				s.sparkSopa = Fx("SopaSpark");
				s.sparkSopaEnviroment = Fx("PropSpark");
				s.weaponSoundInd = sopaSound[k];
				s.scaleFactor = new Vector3(300 + 20 * k, 120, 1);
				s.sopaFreq = 0.5f;
			});
		}
		root.Add<PlayerControl>(p =>
		{
			p.mainPlayer = main;
			p.carPlayer = car;
			p.Semsiye = umbrella;
			p.myGameControl = game;
			p.spawnPointGun1 = gunPoint;
			p.spawnPointCarGun = carGunPoint;
			p.wp = wp;
			p.sp = sp;
			p.playerToZombieEffect = Fx("FormEffect");
			p.playerDieEffect = Fx("PlayerDie");
			p.prefPlayerBite = Fx("PlayerBite");
			p.oldMaterial = new Material("player" + n);
			p.newMaterial = new Material("playerZombie" + n);
		});
		return Engine.MakePrefab(root);
	}

	/// <summary>Zombie n: tag zombie, its bone animation, a bite position and the effects; zombie 1
	/// explodes. Health, speed and gold come from PlayerPrefs in ZombieController.Start.</summary>
	static MyZombieControl ZombiePrefab(int n)
	{
		var z = Obj("Zombie" + n, null, "zombie");
		z.Add<BoxCollider>();
		var bones = Bones(z);
		var bite = Obj("BitePosition", z).transform;
		bite.localPosition = new Vector3(0.8f, 1.5f, 0);
		var sound = z.Add<AudioSource>();
		var c = z.Add<MyZombieControl>(m =>
		{
			m.ZombieNumber = n;
			m.zomPlayer = bones;
			m.zombieBitePosition = bite;
			m.sndBitePlayer = sound;
			m.isPatlak = n == 1;
			m.damageRatio = n == 1 ? 30 : 10 + n;
			m.zomScore = 30 + 5 * n;
			m.zombieDieEffect = Fx("ZombieDie");
			m.zombieBiteEffect = Fx("ZombieBite");
			m.zombiePatlaEffect = Fx("ZombieBlast");
			m.prefabSayi = Fx("Number");
			m.kalpPref = Fx("Heart");
		});
		Engine.MakePrefab(z);
		return c;
	}

	/// <summary>Car n of carType type (0 car, 1 bus, 2 truck); health from PlayerPrefs.</summary>
	static MyCarControl CarPrefab(int n, int type)
	{
		var car = Obj("Car" + n, null, "car");
		car.Add<BoxCollider>();
		var bones = Bones(car);
		var c = car.Add<MyCarControl>(m =>
		{
			m.car = bones;
			m.carType = type;
			m.speed = 6 + n;
			m.carBOOMpref = Fx("CarBoom");
			m.prefabSayi = Fx("Number");
		});
		Engine.MakePrefab(car);
		return c;
	}

	/// <summary>The ten street props by the index MyEnviromentController spawns: lamps (prefType 1,
	/// tag lamba) at 0, 5, 8, 9 on the lamp point, boxes (0), parked cars (2) and the fire hydrant.</summary>
	static Transform[] PropPrefabs()
	{
		string[] names = { "Lamp", "TrashCan", "ParkedCar", "Hydrant", "Dumpster", "StreetLight", "Van", "Mailbox", "Lantern", "TrafficLight" };
		int[] types = { 1, 0, 2, -1, 0, 1, 2, 0, 1, 1 };
		var pickups = new[] { Fx("ScoreEffect"), Fx("HeartEffect"), Fx("BatEffect"), Fx("BulletEffect"), Fx("WaterEffect") };
		var props = new Transform[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			int type = types[i];
			var p = Obj(names[i], null, type == 1 ? "lamba" : "Untagged");
			p.Add<BoxCollider>();
			var bones = Bones(p);
			if (type < 0) p.Add<MyYanginMuslugu>(y => { y.yanginMusluk = bones; y.effects = pickups; });
			else p.Add<MyEnviromentPref>(e => { e.prefType = type; e.maxHitCount = 3; e.prefAnim = bones; e.effects = pickups[..4]; });
			props[i] = Engine.MakePrefab(p).transform;
		}
		return props;
	}
}
