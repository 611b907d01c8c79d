/*
 * Moves a vehicle sideways across the scene and handles its collisions with the player. Start
 * finds the player, game controller, mission controller, camera shaker and horn by tag, so those
 * tagged objects must exist by then. Trigger contacts send player attacks to SetDamage or
 * SetDamageBite, which share the health and isDie state. The first hit that drops health below
 * zero plays the death animation, disables the collider, updates the destroy counters and score,
 * spawns effects and shakes the camera.
 */
using SmoothMoves;
using UnityEngine;

public class MyCarControl : MonoBehaviour
{
	private void Awake()
	{
		// Caches the transform so Update and the effect spawns reuse it.
		this.myTransform = transform;
	}

	private void Start()
	{
		this.playerControl = GameObject.FindWithTag("Player").GetComponent("PlayerControl") as PlayerControl;
		this.myGameControl = GameObject.FindWithTag("gameCont").GetComponent("MyGameControl") as MyGameControl;
		this.myMissionController = GameObject.FindWithTag("mission").GetComponent("MyMissionController") as MyMissionController;
		this.myShakeCamera = GameObject.FindWithTag("MainCamera").GetComponent("MyShakeCamera") as MyShakeCamera;
		this.sndHorn = GameObject.FindWithTag("sndHorn").GetComponent("AudioSource") as AudioSource;
	}

	/// <summary>
	/// Death needs health strictly below zero. With health 100, two hits of 60 leave 40 and then
	/// -20, which kills; exactly 100 damage leaves 0 and only plays the hit animation. isDie stops
	/// the death branch from running twice.
	/// </summary>
	private void SetDamage(int dmg)
	{
		this.health -= dmg;
		if (this.health < 0 && !this.isDie)
		{
			this.car.CrossFade("die");
			collider.enabled = false;
			// The 1.5 second delay gives the die animation time to play before the object is
			// removed.
			Destroy(gameObject, 1.5f);
			this.isDie = true;
			// carType 0, 1 and 2 map to the car, bus and truck counters; any other value counts
			// nothing.
			switch (this.carType)
			{
			case 0:
				this.myGameControl.carDesCnt++;
				break;
			case 1:
				this.myGameControl.busDesCnt++;
				break;
			case 2:
				this.myGameControl.truckDesCnt++;
				break;
			}
			Instantiate(this.carBOOMpref, new Vector3(this.myTransform.position.x, this.myTransform.position.y, this.myTransform.position.z - 2f), this.myTransform.rotation);
			Transform sayi = Instantiate(this.prefabSayi, new Vector3(this.myTransform.position.x, this.myTransform.position.y, this.myTransform.position.z - 2f), Quaternion.identity) as Transform;
			this.myGameControl.SendMessage("setScore", 100, SendMessageOptions.DontRequireReceiver);
			// The score popup removes itself after three seconds; the explosion instance is not
			// destroyed here.
			Destroy(sayi.gameObject, 3f);
			this.myShakeCamera.DoShake();
		}
		else
		{
			this.car.CrossFade("hit");
		}
	}

	/// <summary>
	/// Bite hits use the same health and death handling as weapon hits.
	/// </summary>
	private void SetDamageBite(int dmg)
	{
		this.health -= dmg;
		if (this.health < 0 && !this.isDie)
		{
			this.car.CrossFade("die");
			collider.enabled = false;
			Destroy(gameObject, 1.5f);
			this.isDie = true;
			switch (this.carType)
			{
			case 0:
				this.myGameControl.carDesCnt++;
				break;
			case 1:
				this.myGameControl.busDesCnt++;
				break;
			case 2:
				this.myGameControl.truckDesCnt++;
				break;
			}
			Instantiate(this.carBOOMpref, new Vector3(this.myTransform.position.x, this.myTransform.position.y, this.myTransform.position.z - 2f), this.myTransform.rotation);
			Transform sayi = Instantiate(this.prefabSayi, new Vector3(this.myTransform.position.x, this.myTransform.position.y, this.myTransform.position.z - 2f), Quaternion.identity) as Transform;
			this.myGameControl.SendMessage("setScore", 100, SendMessageOptions.DontRequireReceiver);
			Destroy(sayi.gameObject, 3f);
			this.myShakeCamera.DoShake();
		}
		else
		{
			this.car.CrossFade("hit");
		}
	}

	private void Update()
	{
		if (!this.isDie)
		{
			// Moves along local x at speed units per second, and stops once dead.
			this.myTransform.Translate(Vector3.right * this.speed * Time.deltaTime);
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.collider.name == "mermiStopDur")
		{
			// countDie counts contacts with this collider, so the horn sounds only on the first
			// one and only when game sound is on.
			this.countDie++;
		}
		if (other.collider.name == "mermiStopDur" && this.countDie == 1 && this.myGameControl.soundOn)
		{
			this.sndHorn.Play();
		}
		if (other.collider.name == "KillAll")
		{
			Destroy(gameObject);
		}
		if (other.collider.tag == "Player")
		{
			// Touching the player sends it 20 damage as a float.
			other.gameObject.SendMessage("SetDamage", 20f, SendMessageOptions.DontRequireReceiver);
		}
		if (other.collider.name == "rightArm")
		{
			this.SetDamageBite(this.playerControl.biteDamage);
			if (!this.isDie)
			{
				this.car.CrossFade("hit");
			}
			// For carType 0 only, a bite that leaves health below zero also advances a mission
			// counter.
			if (this.health < 0)
			{
				switch (this.carType)
				{
				case 0:
					this.myMissionController.zombieIkenArabaBiteCount++;
					break;
				}
			}
		}
		if (other.collider.name == "rightWeapon")
		{
			this.SetDamage(this.playerControl.currentSopaDamage);
			if (!this.isDie)
			{
				this.car.CrossFade("hit");
			}
		}
	}

	public int health = 100;

	public BoneAnimation car;

	private MyShakeCamera myShakeCamera;

	private bool isDie;

	private int countDie;

	public Transform carBOOMpref;

	private PlayerControl playerControl;

	private MyGameControl myGameControl;

	private AudioSource sndHorn;

	public int speed;

	public int carType;

	public Transform prefabSayi;

	public MyMissionController myMissionController;

	private Transform myTransform;
}
