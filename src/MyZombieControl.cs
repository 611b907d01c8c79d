/*
 * Drives one zombie: it walks along its local x axis toward or away from the player depending on
 * playerControl.isZombie, bites while touching the player, reacts to knife, weapon, bullet and
 * bomb triggers, and when isPatlak is set it runs a timed blast that damages everything nearby.
 * Start looks up the player, game controller, zombie controller and mission controller by tag, so
 * those tagged objects must exist when a zombie starts. SetDamage, SetDamageBullet and
 * SetDamageBite lower zombieHealth and, at zero or below, run a death sequence that sends score,
 * gold and sound messages, updates mission counters, decrements zombieController.totalZombieCount
 * and destroys the zombie after a delay. Update then acts on the isDie, isGoBack and
 * isPatlamaEffect flags those handlers set, so behaviour is a per-frame state machine over these
 * private fields.
 */
using System;
using UnityEngine;
using SmoothMoves;
using Random = UnityEngine.Random;



public class MyZombieControl : MonoBehaviour
{
    /// <summary>
    /// Score and gold sent to MyGameControl once when this zombie dies.
    /// </summary>
    public int zomScore = 30;
    public int goldScore = 10;
    public Transform playerPos; //player position
    public int ZombieNumber; //zombie number ayıklamasın 

    public PlayerControl playerControl; //player control script
    public ZombieController zombieController;
    public BoneAnimation zomPlayer; //bone animation
    public Transform zombieDieEffect; //dying effect
    public MyGameControl myGameControl;
    public Transform zombieBitePosition;
    public Transform zombieBiteEffect;
    public Transform zombiePatlaEffect;
    /// <summary>
    /// Inspector value is a base only; setSpeed adds a random amount to it in Start.
    /// </summary>
    public float zomSpeed;
    public AudioSource sndBitePlayer;
    private bool isMoving;
    public float zombieHealth;
    /// <summary>
    /// Damage per second while biting the player, and the damage sent to the player by the blast in
    /// AreaDamageEnemies.
    /// </summary>
    public int damageRatio;
    private bool zomBiteDirection; //false  left , true = right
    public Transform prefabSayi;
    /// <summary>
    /// Number of weapon hits taken; only the first two pick a hitHead animation.
    /// </summary>
    private int sopaCount;
    /// <summary>
    /// Set once by any lethal damage path; Update then stops steering and movement and only plays
    /// the die animation.
    /// </summary>
    private bool isDie;

    /// <summary>
    /// Timestamp of the last push-back tick, used only while isGoBack is true.
    /// </summary>
    private float lastShout;
    private float lastShoutGameOver;
    /// <summary>
    /// Counts "sevin" animations after game over; above two, the zombie picks a direction and walks
    /// off.
    /// </summary>
    private int lastShoutGameOverCount;
    /// <summary>
    /// Push-back ticks taken so far in the current push.
    /// </summary>
    private int countBack;
    private bool isGoBack;
    private float lastSoundBite;
    /// <summary>
    /// Counts exits from a "mermiStop" trigger; the second one removes the zombie.
    /// </summary>
    private int countDie;

    public bool isPatlak;
    //patla
    public bool isPatlamaEffect = false;
    /// <summary>
    /// Time the blast animation started; the blast fires 2.2 seconds later.
    /// </summary>
    private float lastTime;
    /// <summary>
    /// 0 until the game-over walk-off direction is chosen, then -1 so the choice is made only once.
    /// </summary>
    private int tmpDie;
    public MyMissionController myMissionController;
    private MyShakeCamera myShakeCamera;
    private Transform myTransform;
    public Transform kalpPref;

    /// <summary>
    /// Chosen as 1 or 2 on death and used by Update to pick "die1" or "die2".
    /// </summary>
    private int tmpDieInd; //2 tane die animasyonu gİbi
    /// <summary>
    /// Read by SetDamageBullet to choose which mission counter a bullet kill increments; at its
    /// default of 0 no counter changes.
    /// </summary>
    private int bulletType;
    // Use this for initialization

    void Awake()
    {
        // Cached so Update does not fetch the transform component every frame.
        myTransform = this.transform;
    }

    void Start()
    {
        isMoving = true;
        // FindWithTag returns null when no object has the tag, and reading .transform from it then
        // throws, so the tagged objects must be in the scene.
        playerPos = (GameObject.FindWithTag("Player")).transform;
        myGameControl = GameObject.FindWithTag("gameCont").GetComponent("MyGameControl") as MyGameControl;
        playerControl = GameObject.FindWithTag("Player").GetComponent("PlayerControl") as PlayerControl;
        zombieController = GameObject.FindWithTag("zomController").GetComponent("ZombieController") as ZombieController;
        myMissionController = GameObject.FindWithTag("mission").GetComponent("MyMissionController") as MyMissionController;
        // Runs after the lookups because it only needs zomPlayer, which is assigned in the
        // inspector.
        setSpeed();

    }

    private void setSpeed()
    {
        // Random.Range with floats can return any value from 0.7 to 2.2; with an inspector value
        // of 1 and a roll of 1.5 the speed is 2.5.
        zomSpeed = Random.Range(0.7f, 2.2f) + zomSpeed;
        // The walk animation plays at half the movement speed, so 2.5 gives 1.25 and faster
        // zombies step faster.
        zomPlayer["walk"].speed = zomSpeed / 2;

    }

    //=============================|| Update ||===============================
    void Update()
    {
        if (playerControl.isGameOver == false)
        {

            if (isDie == false)
            {

                // When isZombie is 1 the zombie faces the player; for any other value it faces
                // away. A yaw of 180 flips local +x to world -x, so the Translate below moves
                // toward or away from the player to match the facing.
                if (playerControl.isZombie == 1)
                {
                    if (playerPos.position.x < myTransform.position.x)
                    {
                        // The player is to the left, so the zombie turns to face left and its bite
                        // effect is offset to the left in OnTriggerStay.
                        zomBiteDirection = false;
                        myTransform.localEulerAngles = new Vector3(myTransform.localEulerAngles.x, 180, myTransform.localEulerAngles.z);
                    }
                    else
                    {
                        zomBiteDirection = true;
                        myTransform.localEulerAngles = new Vector3(myTransform.localEulerAngles.x, 0, myTransform.localEulerAngles.z);
                    }
                }
                else
                {

                    if (playerPos.position.x < myTransform.position.x)
                    {
                        zomBiteDirection = true;
                        myTransform.localEulerAngles = new Vector3(myTransform.localEulerAngles.x, 0, myTransform.localEulerAngles.z);
                    }
                    else
                    {
                        zomBiteDirection = false;
                        myTransform.localEulerAngles = new Vector3(myTransform.localEulerAngles.x, 180, myTransform.localEulerAngles.z);
                    }
                }

                if (isMoving)
                {
                    // Translate uses local space by default, so the yaw set above decides the
                    // world direction of travel.
                    myTransform.Translate(new Vector3(zomSpeed * Time.deltaTime, 0, 0));
                }

                //Geri itilme
                if (isGoBack)
                {
                    // Moves by the player's current push value in local space, on top of any
                    // walking movement, every frame the push lasts.
                    myTransform.Translate(new Vector3(playerControl.currentSopaPushDirection * Time.deltaTime, 0, 0));
                    // Push-back advances in 0.08 second ticks. The first push runs four ticks
                    // (countBack 0, 1, 2, then 3 resets). Because the increment after the reset
                    // leaves countBack at 1, each later push ends after three ticks.
                    if (Time.time > lastShout + 0.08)
                    {
                        lastShout = Time.time;
                        if (countBack >= 3)
                        {
                            countBack = 0;
                            isGoBack = false;
                            zomPlayer.CrossFade("walk");
                        }
                        ++countBack;
                    }
                }
            }
            else
            {
                // Repeated every frame after death so the die animation stays selected until the
                // delayed Destroy removes the object.
                if (tmpDieInd == 1)
                {
                    zomPlayer.CrossFade("die1");
                }
                else if (tmpDieInd == 2)
                {
                    zomPlayer.CrossFade("die2");
                }
            }

            //patla
            if (isPatlamaEffect)
            {
                // The blast fires 2.2 seconds after OnTriggerEnter started the "patla" animation,
                // even if the zombie has died in the meantime.
                if (Time.time > lastTime + 2.2f)
                {
                    if (tmpDieInd == 1)
                    {
                        zomPlayer.CrossFade("die1");
                    }
                    else if (tmpDieInd == 2)
                    {
                        zomPlayer.CrossFade("die2");
                    }
                    // The explosion effect and camera shake appear only if the zombie was still
                    // alive when the timer ran out.
                    if (isDie == false)
                    {
                        Transform effectInstance1 = Instantiate(zombiePatlaEffect, new Vector3(zombieBitePosition.position.x + 0.7f, zombieBitePosition.position.y, zombieBitePosition.position.z), zombieBitePosition.rotation) as Transform;
                        myShakeCamera = GameObject.FindWithTag("MainCamera").GetComponent("MyShakeCamera") as MyShakeCamera;
                        myShakeCamera.DoShake();
                        Destroy(effectInstance1.gameObject, 0.9f);
                    }

                    // Cleared before the damage calls so this block runs once per blast.
                    isPatlamaEffect = false;
                    // 3000 is meant to kill the zombie outright; that disables its collider, so
                    // the OverlapSphere below no longer returns it.
                    SetDamage(3000);
                    // Radius 7 around the zombie: the player takes damageRatio and other zombies
                    // take a fixed 18.
                    AreaDamageEnemies(new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z), 7, damageRatio);

                }
            }
        }
        else
        {
            //oyun bitince
            if (Time.time > lastShoutGameOver + 2 && tmpDie == 0)
            {
                lastShoutGameOver = Time.time;
                ++lastShoutGameOverCount;
                // While no walk-off direction is chosen, the "sevin" animation restarts every 2
                // seconds. Because lastShoutGameOver starts at 0, the first one plays as soon as
                // game time passes 2 seconds.
                zomPlayer.CrossFade("sevin");
            }

            // After three "sevin" plays the count is 3, which passes this test.
            if (lastShoutGameOverCount > 2 && tmpDie == 0)
            {
                // Integer Random.Range excludes its upper bound, so this yields 1 or 2: 1 faces
                // right and 2 faces left.
                tmpDie = Random.Range(1, 3);
                if (tmpDie == 1)
                {
                    myTransform.localEulerAngles = new Vector3(myTransform.localEulerAngles.x, 0, myTransform.localEulerAngles.z);
                    tmpDie = -1;
                }
                else if (tmpDie == 2)
                {
                    myTransform.localEulerAngles = new Vector3(myTransform.localEulerAngles.x, 180, myTransform.localEulerAngles.z);
                    tmpDie = -1;
                }


            }

            // A zombie with isPatlak set does not walk off after game over.
            if (!isPatlak)
            {
                if (tmpDie == -1)
                {
                    // Called every frame while walking off, so "walk" stays the chosen animation.
                    zomPlayer.CrossFade("walk");
                    myTransform.Translate(new Vector3(zomSpeed * Time.deltaTime, 0, 0));
                }
            }
        }


    }
    //=============================|| Methods ||=================================

    //------------------------|| Geri itilme ||----------------------------
    void GoBack()
    {
        // Starts the same push-back that a weapon hit starts in OnTriggerEnter; Update ends it
        // after its ticks.
        isGoBack = true;
    }


    void AreaDamageEnemies(Vector3 location, float radius, float damage)
    {
        // Collects every collider within radius; disabled colliders, such as those of zombies that
        // have already died, are not returned.
        Collider[] colliders = Physics.OverlapSphere(location, radius);

        foreach (Collider nearbyObject in colliders)
        {
            // DontRequireReceiver means objects with the tag but no SetDamage method are skipped
            // silently.
            if (nearbyObject.collider.tag == "Player")
            {
                nearbyObject.SendMessage("SetDamage", damage, SendMessageOptions.DontRequireReceiver);
            }
            else if (nearbyObject.collider.tag == "zombie")
            {
                nearbyObject.SendMessage("SetDamage", 18, SendMessageOptions.DontRequireReceiver);
            }

        }
    }

    //------------------------|| bullet ||----------------------------

    private void setBulletType(int val)
    {
        // Stores the kind of the next bullet so SetDamageBullet can credit the right mission
        // counter if that bullet kills.
        bulletType = val;
    }
    //------------------------|| triggers ||----------------------------

    void OnTriggerEnter(Collider other)
    {

        // ///for zombies
        if (other.collider.tag == "Player" && playerControl.isZombie == 1 && !isPatlak)
        {
            isMoving = false;
            zomPlayer.CrossFade("attack");
        }
        else if (other.collider.tag == "Player" && playerControl.isZombie == 1 && isPatlak && !isPatlamaEffect)
        {
            // Only a zombie with isPatlak set reaches this branch, and only once, because
            // isPatlamaEffect blocks re-entry until Update clears it.
            isMoving = false;
            zomPlayer.CrossFade("patla");
            isPatlamaEffect = true;
            // Marks the blast start; Update compares Time.time against this plus 2.2 seconds.
            lastTime = Time.time;
        }

        // ///for zombies





        //=============================||sopa||=================================
        //hit by knife
        if (other.collider.name == "rightArm")
        {
            // Knife hits use the bite damage path, which rewards the player with health if the hit
            // kills.
            SetDamageBite(playerControl.biteDamage);
            zomPlayer.CrossFade("damage");
        }
        //hit by weapon
        if (other.collider.name == "rightWeapon")
        {

            // Every weapon hit starts a push-back, even for a zombie with isPatlak set.
            isGoBack = true;
            if (sopaCount == 0 && !isPatlak)
            {
                zomPlayer.CrossFade("hitHead1");
            }
            else if (sopaCount == 1 && !isPatlak)
            {
                zomPlayer.CrossFade("hitHead2");
            }
            ++sopaCount;
            // SetDamage runs the full death sequence, so zombieHealth is already at or below zero
            // here when this hit killed the zombie.
            SetDamage(playerControl.currentSopaDamage);
            if (zombieHealth <= 0)
            {
                // Only indices 2 to 6 are credited to a mission counter; any other index is
                // ignored.
                switch (playerControl.currentIndexSopa)
                {
                    case 2:
                        myMissionController.tavaKilledCount++;
                        break;
                    case 3:
                        myMissionController.baltaKilledCount++;
                        break;
                    case 4:
                        myMissionController.kilicKilledCount++;
                        break;
                    case 5:
                        myMissionController.SteakKilledCount++;
                        break;
                    case 6:
                        myMissionController.HummerKilledCount++;
                        break;
                    default:
                        break;
                }
            }
        }
        //=============================||sopa||=================================
        //=============================||bomb||=================================
        if (other.collider.name == "KillAll" || other.collider.name == "KillAllZom")
        {
            // Removes the zombie at once, with no death sequence, score or mission credit, but
            // still keeps the zombie count in step.
            zombieController.totalZombieCount--;
            Destroy(this.gameObject);
        }
        //=============================||bomb||=================================

    }

    void OnTriggerStay(Collider other)
    {
        //=============================||zombiler||=================================

        if (other.collider.tag == "Player" && playerControl.isZombie == 1 && !isPatlak && !playerControl.isGameOver)
        {
            // Runs every frame the player stays inside the trigger, so the bite keeps the zombie
            // stopped and in the attack animation.
            isMoving = false;
            zomPlayer.CrossFade("attack");
            if (!isDie && !isPatlak)
            {
                // Skipped for dead zombies, though a dead zombie's collider is already disabled.
                other.gameObject.SendMessage("checkSpeedAzalt", SendMessageOptions.DontRequireReceiver);
            }
            // Damage scales with frame time, so damageRatio is damage per second: with a
            // damageRatio of 20 at 60 frames per second each frame sends about 0.33.
            other.gameObject.SendMessage("SetDamage", damageRatio * Time.deltaTime, SendMessageOptions.DontRequireReceiver);

            // Bite effect and sound are limited to one every 0.4 seconds however many frames the
            // contact lasts.
            if (Time.time > lastSoundBite + 0.4)
            {
                if (zomBiteDirection)
                {
                    // The effect is placed 0.7 units to the side the zombie faces, as set by
                    // zomBiteDirection in Update.
                    Transform effectInstance1 = Instantiate(zombieBiteEffect, new Vector3(zombieBitePosition.position.x + 0.7f, zombieBitePosition.position.y, zombieBitePosition.position.z), zombieBitePosition.rotation) as Transform;
                    Destroy(effectInstance1.gameObject, 0.6f);
                }
                else
                {
                    Transform effectInstance1 = Instantiate(zombieBiteEffect, new Vector3(zombieBitePosition.position.x - 0.7f, zombieBitePosition.position.y, zombieBitePosition.position.z), zombieBitePosition.rotation) as Transform;
                    Destroy(effectInstance1.gameObject, 0.6f);
                }
                if (myGameControl.soundOn)
                {
                    sndBitePlayer.Play();
                }
                lastSoundBite = Time.time;
            }

        }
        else if (other.collider.tag == "Player")
        {
            // For isZombie 0 or 2 a zombie touching the player keeps walking instead of biting.
            if (playerControl.isZombie == 0 || playerControl.isZombie == 2)
            {
                isMoving = true;
                zomPlayer.CrossFade("walk");
            }
        }
        //=============================||zombiler||=================================
    }

    void OnTriggerExit(Collider other)
    {
        //=============================||player||=================================
        if (other.collider.tag == "Player" && !isPatlamaEffect)
        {
            isMoving = true;
            zomPlayer.CrossFade("walk");
            if (!isPatlak)
            {
                // Sent for every non-patlak zombie that loses contact; OnTriggerStay sends
                // checkSpeedAzalt while the contact lasts.
                playerControl.SendMessage("checkSpeedArttir", SendMessageOptions.DontRequireReceiver);
            }
        }
        //=============================||player||=================================

        if (other.collider.name == "mermiStop")
        {
            countDie++;
            // The zombie is removed on its second exit from a "mermiStop" trigger, without score
            // or death effects, while the zombie count stays in step.
            if (countDie >= 2)
            {
                zombieController.totalZombieCount--;
                Destroy(this.gameObject);
            }

        }

    }
    //------------------------|| Damages ||----------------------------
    void SetDamageBullet(int dmg)
    {
        // Damage is not clamped, so a large hit drives health far below zero; any value at or
        // below zero counts as death.
        zombieHealth -= dmg;

        if (zombieHealth <= 0)
        {
            // bulletType comes from setBulletType; values 1 to 6 each credit a different mission
            // counter and any other value credits none.
            switch (bulletType)
            {
                case 1:
                    myMissionController.weaponMasi++;
                    break;
                case 2:
                    myMissionController.weaponBork++;
                    break;
                case 3:
                    myMissionController.weaponUske++;
                    break;
                case 4:
                    myMissionController.weaponSeke++;
                    break;
                case 5:
                    myMissionController.weaponSibac++;
                    break;
                case 6:
                    myMissionController.weaponZipker++;
                    break;
                default:
                    break;
            }
            // Picks 1 or 2, which Update maps to "die1" or "die2".
            tmpDieInd = Random.Range(1, 3);

            if (!isPatlak)
            {
                // ZombieNumber selects the atlas and sprite names: 2 swaps "head2" for "headDie2"
                // in "zombies", while 5 swaps "head5" for "headDie5" in "zombies2".
                if (ZombieNumber < 4)
                {
                    zomPlayer.SwapBoneTexture("head", "zombies", "head" + ZombieNumber, "zombies", "headDie" + ZombieNumber);
                }
                else
                {
                    zomPlayer.SwapBoneTexture("head", "zombies2", "head" + ZombieNumber, "zombies2", "headDie" + ZombieNumber);
                }
            }

            // Setting isDie stops Update's movement, and disabling the collider stops further
            // trigger events, so later hits cannot run this sequence or decrement the zombie count
            // a second time.
            isDie = true;
            this.collider.enabled = false;
            myGameControl.SendMessage("SetMoonRatio", 3.2f, SendMessageOptions.DontRequireReceiver);
            myGameControl.SendMessage("setScore", zomScore, SendMessageOptions.DontRequireReceiver);
            myGameControl.SendMessage("setGold", goldScore, SendMessageOptions.DontRequireReceiver);
            // With isZombie 0 the kill sends a second setScore of 100 on top of zomScore and shows
            // prefabSayi for 3 seconds; with 2 it credits a mission counter instead.
            if (playerControl.isZombie == 0)
            {
                Transform sayi = Instantiate(prefabSayi, new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z - 2f), Quaternion.identity) as Transform;
                myGameControl.SendMessage("setScore", 100, SendMessageOptions.DontRequireReceiver);
                Destroy(sayi.gameObject, 3);
            }
            else if (playerControl.isZombie == 2)
            {
                myMissionController.arabayaDonustugundeKillCount++;
            }
            Instantiate(zombieDieEffect, new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z - 2f), myTransform.rotation);
            if (!playerControl.isGameOver)
            {
                playerControl.SendMessage("checkSpeedArttir", SendMessageOptions.DontRequireReceiver);
            }
            zombieController.totalZombieCount--;
            // Integer ranges exclude the upper bound, so the first sound id is 20 or 21 and the
            // second is one of 29 to 34.
            int rn = Random.Range(20, 22);
            //bas fsda ıse ses
            myGameControl.SendMessage("setSound", rn, SendMessageOptions.DontRequireReceiver);
            rn = Random.Range(29, 35);
            myGameControl.SendMessage("setSound", rn, SendMessageOptions.DontRequireReceiver);
            //bas fsda ıse ses
            Destroy(this.gameObject, 1.5f);
        }
        else
        {
            // A hit that does not kill crossfades to "hit" and then, in the same frame, either
            // crossfades to "walk" or plays "attack" straight away, depending on whether the
            // zombie is moving.
            zomPlayer.CrossFade("hit");
            if (isMoving)
            {
                zomPlayer.CrossFade("walk");
            }
            else
            {
                zomPlayer.Play("attack");
            }
        }
    }

    void SetDamage(int dmg)
    {
        // This is the same death sequence as SetDamageBullet without the bullet mission credit; it
        // is reached from weapon hits, blasts and other objects' SendMessage calls.
        zombieHealth -= dmg;

        if (zombieHealth <= 0)
        {
            //wuta die

            tmpDieInd = Random.Range(1, 3);

            if (!isPatlak)
            {
                if (ZombieNumber < 4)
                {
                    zomPlayer.SwapBoneTexture("head", "zombies", "head" + ZombieNumber, "zombies", "headDie" + ZombieNumber);
                }
                else
                {
                    zomPlayer.SwapBoneTexture("head", "zombies2", "head" + ZombieNumber, "zombies2", "headDie" + ZombieNumber);
                }
            }

            isDie = true;
            this.collider.enabled = false;
            myGameControl.SendMessage("SetMoonRatio", 3.2f, SendMessageOptions.DontRequireReceiver);
            myGameControl.SendMessage("setScore", zomScore, SendMessageOptions.DontRequireReceiver);
            myGameControl.SendMessage("setGold", goldScore, SendMessageOptions.DontRequireReceiver);
            if (playerControl.isZombie == 0)
            {
                Transform sayi = Instantiate(prefabSayi, new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z - 2f), Quaternion.identity) as Transform;
                myGameControl.SendMessage("setScore", 100, SendMessageOptions.DontRequireReceiver);
                Destroy(sayi.gameObject, 3);
            }
            else if (playerControl.isZombie == 2)
            {
                myMissionController.arabayaDonustugundeKillCount++;
            }
            Instantiate(zombieDieEffect, new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z - 2f), myTransform.rotation);
            if (!playerControl.isGameOver)
            {
                playerControl.SendMessage("checkSpeedArttir", SendMessageOptions.DontRequireReceiver);
            }
            zombieController.totalZombieCount--;
            int rn = Random.Range(20, 22);
            //bas fsda ıse ses
            myGameControl.SendMessage("setSound", rn, SendMessageOptions.DontRequireReceiver);
            rn = Random.Range(29, 35);
            myGameControl.SendMessage("setSound", rn, SendMessageOptions.DontRequireReceiver);
            //bas fsda ıse ses
            Destroy(this.gameObject, 1.5f);
        }
        else
        {
            zomPlayer.CrossFade("hit");
            if (isMoving)
            {
                zomPlayer.CrossFade("walk");
            }
            else
            {
                zomPlayer.Play("attack");
            }
        }
    }
    //bite



    void SetDamageBite(int dmg)
    {
        // Death path for knife hits: unlike the other two it credits zombiIkenBiteCount, spawns
        // kalpPref two units below, sends AddHealth 2 to the player, and plays sound 17.
        zombieHealth -= dmg;

        if (zombieHealth <= 0)
        {
            //wuta die
            myMissionController.zombiIkenBiteCount++;

            tmpDieInd = Random.Range(1, 3);

            Instantiate(kalpPref, new Vector3(myTransform.position.x, myTransform.position.y - 2, myTransform.position.z), myTransform.rotation);
            playerControl.SendMessage("AddHealth", 2, SendMessageOptions.DontRequireReceiver);
            myGameControl.SendMessage("setSound", 17, SendMessageOptions.DontRequireReceiver);
            if (!isPatlak)
            {
                if (ZombieNumber < 4)
                {
                    zomPlayer.SwapBoneTexture("head", "zombies", "head" + ZombieNumber, "zombies", "headDie" + ZombieNumber);
                }
                else
                {
                    zomPlayer.SwapBoneTexture("head", "zombies2", "head" + ZombieNumber, "zombies2", "headDie" + ZombieNumber);
                }
            }

            isDie = true;
            this.collider.enabled = false;
            myGameControl.SendMessage("SetMoonRatio", 3.2f, SendMessageOptions.DontRequireReceiver);
            myGameControl.SendMessage("setScore", zomScore, SendMessageOptions.DontRequireReceiver);
            myGameControl.SendMessage("setGold", goldScore, SendMessageOptions.DontRequireReceiver);
            // This path has no isZombie 2 mission credit.
            if (playerControl.isZombie == 0)
            {
                Transform sayi = Instantiate(prefabSayi, new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z - 2f), Quaternion.identity) as Transform;
                myGameControl.SendMessage("setScore", 100, SendMessageOptions.DontRequireReceiver);
                Destroy(sayi.gameObject, 3);
            }

            Instantiate(zombieDieEffect, new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z - 2f), myTransform.rotation);
            if (!playerControl.isGameOver)
            {
                playerControl.SendMessage("checkSpeedArttir", SendMessageOptions.DontRequireReceiver);
            }
            zombieController.totalZombieCount--;
            // Only one death sound is sent here, 20 or 21, and the object is destroyed after 1
            // second instead of 1.5.
            int rn = Random.Range(20, 22);
            //bas fsda ıse ses
            myGameControl.SendMessage("setSound", rn, SendMessageOptions.DontRequireReceiver);
            //bas fsda ıse ses
            Destroy(this.gameObject, 1f);
        }
        else
        {
            zomPlayer.CrossFade("hit");
            if (isMoving)
            {
                zomPlayer.CrossFade("walk");
            }
            else
            {
                // Unlike the other damage paths, a non-lethal bite crossfades into "attack"
                // instead of playing it immediately.
                zomPlayer.CrossFade("attack");
            }
        }
    }

}
