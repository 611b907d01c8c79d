/*
 * Drives the player character. Start loads per-user stats and weapon and sopa unlock data from
 * PlayerPrefs, registers the bone-collider callbacks, and fills the ammo display. Each frame,
 * Update turns the arrow, S, A, C and V keys, or the matching public flags, into walk animations,
 * cooldown-gated shots, sopa swings, bites and car fire. The three-valued isZombie mode, switched
 * by changeMaterial, picks which rig animates, how fast the player is and whether damage is taken.
 * Outward effects reach MyGameControl through SendMessage with DontRequireReceiver, so a missing
 * handler is ignored. Health dropping below zero sets isGameOver, after which Update sends
 * GameOver once and destroys the player.
 */
using UnityEngine;
using SmoothMoves;

public class PlayerControl : MonoBehaviour {
	
	/// <summary>
	/// Index into sp of the sopa in use; ChangeIndexSopa advances it to the next open slot.
	/// </summary>
	public int currentIndexSopa;
	public int currentIndexWeapon;
	/// <summary>
	/// Slot count that every sopa loop and the wrap-around in ChangeIndexSopa iterate up to.
	/// </summary>
	private int arrCountSopa=7;
	private int arrCountWeapon=7;
	public float speed = 5.0f;
	/// <summary>
	/// Mode switch: 1 is the mode that takes damage, blinks and swings the sopa; 0 swaps to
	/// newMaterial; 2 shows carPlayer and hides mainPlayer. Set through changeMaterial.
	/// </summary>
	public int isZombie=1;
	public bool isRight=true;
	/// <summary>
	/// Seconds until the next blink; Update counts it down and refills it with 4 or 5.
	/// </summary>
	private float _blinkTimeLeft=0.0f;
	public BoneAnimation mainPlayer;
	public BoneAnimation carPlayer;
	public BoneAnimation Semsiye;
	/// <summary>
	/// Base speed read from PlayerPrefs in Start; each mode sets speed relative to it.
	/// </summary>
	public float orjSpeed;
	/// <summary>
	/// Time.time of the last shot (or empty click); compared with the weapon's bulletFreq to gate
	/// the next one.
	/// </summary>
	private float lastShout = 0.0f;
	private float lastSopa=0.0f;
	/// <summary>
	/// Alternatives to the keyboard for triggering actions. isSopa and isAtackZom are cleared after
	/// each use, while isFire and isCarFire stay set and fire again every cooldown.
	/// </summary>
	public bool isFire;
	public bool isSopa;
	public bool isAtackZom;
	public bool isCarFire;
	private float lastAtackZom = 0.0f;
	private float lastCarFire = 0.0f;
	
	/// <summary>
	/// Copied from the selected sopa's pushForwardDistance, which Start stores negated.
	/// </summary>
	public int currentSopaPushDirection;
	public int currentSopaDamage;
	public float playerHealth;
	/// <summary>
	/// Set equal to the loaded health in Start; AddHealth never raises health above it.
	/// </summary>
	public float playerMaxHealth;
	public Transform playerToZombieEffect;
	public MyGameControl myGameControl;
	public Transform playerDieEffect;
	public bool isGameOver=false;
	/// <summary>
	/// Ensures the GameOver message and PlayerDieMod run only on the first game-over frame.
	/// </summary>
	private bool isGameOverCheckOnce=false;
	public Transform spawnPointGun1;
	public Transform spawnPointCarGun;
	public Material oldMaterial;
	public Material newMaterial;
	public MyClassSopa[] sp=new MyClassSopa[4];
	public MyClassWeapon[] wp=new MyClassWeapon[3];
	
	
	/// <summary>
	/// PlayerPrefs user index that suffixes the health, speed and bite keys.
	/// </summary>
	private int currPlayerInd;
	public int biteDamage;
	public bool isStartGame=false;
	/// <summary>
	/// Last walk direction: -1 left, 0 idle, 1 right. It persists between frames, so a nonzero
	/// value keeps the walk animation playing until an arrow key is released.
	/// </summary>
	public int way= 0;
	/// <summary>
	/// Cached in Awake, which runs before Start and before any changeMaterial use.
	/// </summary>
	private Transform myTransform;
	/// <summary>
	/// Set when a sopa swing starts so speed is restored exactly once after the swing animation
	/// ends.
	/// </summary>
	private bool isSopaFirstCheck=false;
	/// <summary>
	/// True while in mode 2, so that returning to mode 1 scales the car rig down and shows
	/// mainPlayer again.
	/// </summary>
	private bool isCarToNorm=false;
	public Transform prefPlayerBite;
	 
	
	/// <summary>
	/// Opens every weapon slot regardless of its lock flag, loads its damage and capacity, fills
	/// its ammo, then does the same for the sopas.
	/// </summary>
	private void openWeaponTutorial(){
		for (int i = 0; i < arrCountWeapon; i++) {
			wp[i].isOpen=true;
			wp[i].damage=PlayerPrefs.GetInt("userWeaponDamage"+i);
			wp[i].bulletCapacity=PlayerPrefs.GetInt("userWeaponBulletCapacity"+i);
			wp[i].currentUseBulletCapacity=wp[i].bulletCapacity;
		}
		
		openSopaTutorial();
		
	}
	
	private void openSopaTutorial(){
		for (int i = 0; i < arrCountSopa; i++) {
			sp[i].isOpen=true;
			sp[i].damage=PlayerPrefs.GetInt("userSopaDamage"+i);
			// Push distance is stored negated, so a saved 3 becomes -3.
			sp[i].pushForwardDistance=-PlayerPrefs.GetInt("userSopaPush"+i);
		}
	}
	
	/// <summary>
	/// Start runs after Awake, so myTransform is already cached when the mode effects below use it.
	/// </summary>
	void Start () {
	
		if(myGameControl==null){
			// Falls back to the object tagged gameCont when no controller was assigned in the
			// inspector.
			myGameControl=GameObject.FindWithTag("gameCont").GetComponent("MyGameControl") as MyGameControl;
		}
							
			// Health, speed and bite keys are suffixed with the user index, while the weapon and
			// sopa keys further down are suffixed only with the slot index.
			currPlayerInd=PlayerPrefs.GetInt("currentUser");
									
			playerHealth=PlayerPrefs.GetInt("userHealth"+currPlayerInd);				
			// Loaded health becomes the cap, so the player starts full.
			playerMaxHealth=playerHealth;
			
			// The car rig starts hidden and scaled down; mode 2 shows and scales it up.
			carPlayer.renderer.enabled=false;
			carPlayer.CrossFade("scaleDown");
			
			speed=PlayerPrefs.GetFloat("userSpeed"+currPlayerInd);
			biteDamage=PlayerPrefs.GetInt("userExDmg"+currPlayerInd);
			orjSpeed=speed;
			
			for (int i = 0; i < arrCountWeapon; i++) {
				
				// A lock flag of 0 means unlocked. Locked slots only get isOpen cleared and keep
				// whatever stats the inspector gave them.
				if(PlayerPrefs.GetInt("userWeaponIsLocked"+i)==0){
					wp[i].isOpen=true;
					wp[i].damage=PlayerPrefs.GetInt("userWeaponDamage"+i);
					wp[i].bulletCapacity=PlayerPrefs.GetInt("userWeaponBulletCapacity"+i);
					wp[i].currentUseBulletCapacity=wp[i].bulletCapacity;
				}else{
						wp[i].isOpen=false;
				}
			}
			
			for (int i = 0; i < arrCountSopa; i++) {
				if(PlayerPrefs.GetInt("userSopaIsLocked"+i)==0){
					sp[i].isOpen=true;
					sp[i].damage=PlayerPrefs.GetInt("userSopaDamage"+i);
					sp[i].pushForwardDistance=-PlayerPrefs.GetInt("userSopaPush"+i);
				}else{
					sp[i].isOpen=false;
				}
					
			}					
				
			currentIndexSopa=0;
			// Routes SmoothMoves bone collider and user events to ColliderTrigger and UserTrigger.
			mainPlayer.RegisterColliderTriggerDelegate(ColliderTrigger);
			mainPlayer.RegisterUserTriggerDelegate(UserTrigger);
			currentSopaPushDirection=sp[currentIndexSopa].pushForwardDistance;
			currentSopaDamage= sp[currentIndexSopa].damage;
			// Sends the ammo text as "current/capacity", e.g. "10/10" for a full ten-round weapon.
			myGameControl.SendMessage("setWeaponCap",wp[currentIndexWeapon].currentUseBulletCapacity+"/"+wp[currentIndexWeapon].bulletCapacity
							, SendMessageOptions.DontRequireReceiver);
			mainPlayer.Play("ilk");
				
		 
		
	}
	
	private void SemsiyeKapa(){
		Semsiye.CrossFade("kapa");
	}
	
	/// <summary>
	/// Halves speed during a sopa swing, but only in mode 1 and only from full speed. With orjSpeed
	/// 6, speed goes 6 → 3, and a second call while already at 3 changes nothing. The walk
	/// animation slows to 0.6 in every mode.
	/// </summary>
	private void checkSpeedAzalt(){
		if(isZombie==1 && speed==orjSpeed){
		 	speed=speed-(orjSpeed/2);
		}
		mainPlayer["walk"].speed=0.6f;
	}
	/// <summary>
	/// Undoes checkSpeedAzalt: in mode 1 any speed below orjSpeed goes back to orjSpeed, and walk
	/// playback returns to 1.0.
	/// </summary>
	private void checkSpeedArttir(){
		if(isZombie==1 && speed<orjSpeed){
		 	speed=orjSpeed;
		}
		mainPlayer["walk"].speed=1.0f;
	}
	
	private void setRainAnim(bool bl){
		if(bl){
			Semsiye.CrossFade("ac");
		}else{
			Semsiye.CrossFade("kapa");
			
		}
	}
	
	/// <summary>
	/// Switches mode and applies its look, HUD messages and speed. With orjSpeed 5, mode 0 gives 7,
	/// mode 1 gives 5, and mode 2 gives 8.
	/// </summary>
	private void changeMaterial(int isZ){
		isZombie=isZ;
			if(isZombie==0){
				mainPlayer.SwapMaterial(oldMaterial,newMaterial);
				myGameControl.SendMessage("ShowHideMenuBtn",1, SendMessageOptions.DontRequireReceiver);
				myGameControl.SendMessage("setBinaToZom",1, SendMessageOptions.DontRequireReceiver);
				mainPlayer.CrossFade("attackZom");
				// The spawned effect is parented to the player so it follows, and is destroyed
				// after 2 seconds.
				Transform e =Instantiate(playerToZombieEffect, new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z),                                                       Quaternion.LookRotation (new Vector3(0, 90, 0))) as Transform;
				e.parent=transform;
				Destroy(e.gameObject, 2.0f);
				speed=orjSpeed+2.0f;
				
				myGameControl.SendMessage("setSound",24, SendMessageOptions.DontRequireReceiver);
			}else if(isZombie==1){
				mainPlayer.RestoreOriginalMaterials();
				myGameControl.SendMessage("ShowHideMenuBtn",0, SendMessageOptions.DontRequireReceiver);
				myGameControl.SendMessage("setBinaToZom",0, SendMessageOptions.DontRequireReceiver);
				
			  	speed=orjSpeed;
				
				// Only when leaving mode 2: the car rig scales down and mainPlayer is shown again.
				if(isCarToNorm){
			
					carPlayer.CrossFade("scaleDown");
					mainPlayer.renderer.enabled=true;
					isCarToNorm=false;
				}
				
				// Returning to mode 1 knocks back nearby zombies.
				AreaBackEnemies();
				
				myGameControl.SendMessage("setSound",24, SendMessageOptions.DontRequireReceiver);
				
			}else if(isZombie==2){
				carPlayer.renderer.enabled=true;
				myGameControl.SendMessage("ShowHideMenuBtn",2, SendMessageOptions.DontRequireReceiver);
				myGameControl.SendMessage("setBinaToZom",1, SendMessageOptions.DontRequireReceiver);
				 
				carPlayer.CrossFade("idleCar");
				// Two effects are placed 3 units to each side and 2 below the player.
				Transform e =Instantiate(playerToZombieEffect, new Vector3(myTransform.position.x-3, myTransform.position.y-2, myTransform.position.z),                                                       Quaternion.LookRotation (new Vector3(0, 90, 0))) as Transform;
				e.parent=transform;
				Destroy(e.gameObject, 2.0f);
				Transform e2 = Instantiate(playerToZombieEffect, new Vector3(myTransform.position.x+3, myTransform.position.y-2, myTransform.position.z),
					                                 Quaternion.LookRotation (new Vector3(0, 90, 0))) as Transform;
				e2.parent=transform;      
				Destroy(e2.gameObject, 2.0f);                                
				carPlayer.renderer.enabled=true;
				carPlayer.CrossFade("scaleUp");
				myGameControl.SendMessage("setSound",23, SendMessageOptions.DontRequireReceiver);
				// In mode 2 only the car rig is visible, and Update plays its car animations.
				mainPlayer.renderer.enabled=false;
				speed=orjSpeed+3.0f;
				isCarToNorm=true;
			}
	}
	
	/// <summary>
	/// Clamps healing at the maximum. With health 80, max 100 and val 30, the sum 110 is not below
	/// 100, so health becomes 100.
	/// </summary>
	private void AddHealth(int val){
	
		if(playerHealth+val< playerMaxHealth){
			playerHealth=playerHealth+val;
		}else{
			playerHealth=playerMaxHealth;
		}
		myGameControl.SendMessage("addHealthToSlider",playerHealth, SendMessageOptions.DontRequireReceiver);
		 
	}
	
	void Awake () {
		myTransform=transform;
	}
	
	// Update is called once per frame
	void Update () {
		
	  // Nothing is processed until isStartGame is set, and game over replaces all input handling.
	  if(!isGameOver){
		  if(isStartGame){
				
				// Runs first so that releasing either arrow, or being idle, resets way to 0 and
				// plays the mode's idle clip before the held-key checks below can set a direction
				// again.
				if(Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.LeftArrow) || (way==0)){
								 if(isZombie==0){
										    	mainPlayer.CrossFade("idleZom");
								 }else if(isZombie==1){
											   mainPlayer.CrossFade("idle");
								 }else if(isZombie==2){
											   carPlayer.CrossFade("idleCar");
								 }
							
							way=0;
				}
				   if(Input.GetKey (KeyCode.RightArrow) || (way==1)){
					   	 	// A y angle above 170 means the rig faces left (180), so it is flipped
					   	 	// back to 0. The umbrella rig's z is set to 1 on each turn.
					   	 	if(mainPlayer.transform.localEulerAngles.y>170){
								mainPlayer.transform.localEulerAngles=new Vector3(mainPlayer.transform.localEulerAngles.x,0,mainPlayer.transform.localEulerAngles.z);
								Semsiye.transform.position=new Vector3(Semsiye.transform.position.x,Semsiye.transform.position.y,1);
							}
						if(isZombie==0){
											mainPlayer.CrossFade("walkZom");
						}else if(isZombie==1){
								 			mainPlayer.CrossFade("walk");
						}else if(isZombie==2){
											carPlayer.CrossFade("runCar");
						}
						
						way=1;
						isRight=true;
				   }
				   // Mirrors the right branch: rotates to 180 only when not already facing left.
				   if(Input.GetKey (KeyCode.LeftArrow) || (way==-1)){
					   	 	if(mainPlayer.transform.localEulerAngles.y<170){
								mainPlayer.transform.localEulerAngles=new Vector3(mainPlayer.transform.localEulerAngles.x,180,mainPlayer.transform.localEulerAngles.z);
								Semsiye.transform.position=new Vector3(Semsiye.transform.position.x,Semsiye.transform.position.y,1);
							}
						if(isZombie==0){
								mainPlayer.CrossFade("walkZom");
							}else if(isZombie==1){
								mainPlayer.CrossFade("walk");
							}else if(isZombie==2){
								 carPlayer.CrossFade("runCar");
							}
						way=-1;
						isRight=false;
				   }
				 
				   // A shot needs the weapon's cooldown to have passed and ammo left. With
				   // bulletFreq 0.5 and lastShout 10.0, the next shot is allowed once Time.time
				   // passes 10.5. isFire fires on every cooldown, while S needs a fresh key press.
				   if( (isFire && Time.time > lastShout + wp[currentIndexWeapon].bulletFreq && wp[currentIndexWeapon].currentUseBulletCapacity>0) 
				 		|| (Time.time > lastShout + wp[currentIndexWeapon].bulletFreq && Input.GetKeyDown(KeyCode.S) && wp[currentIndexWeapon].currentUseBulletCapacity>0)){
					   		Transform bullet;
							// The bullet spawns 0.2 in front on z, rotated 180 about y when facing
							// left.
							if(isRight){
					  			  bullet= Instantiate(wp[currentIndexWeapon].bullet,
					   						new Vector3(spawnPointGun1.transform.position.x, spawnPointGun1.transform.position.y,spawnPointGun1.transform.position.z-0.2f),                                        Quaternion.Euler(0, 0, 0)) as Transform;
							}else{
								bullet= Instantiate(wp[currentIndexWeapon].bullet,new Vector3(spawnPointGun1.transform.position.x, spawnPointGun1.transform.position.y,
					   									                   		spawnPointGun1.transform.position.z-0.2f),Quaternion.Euler(0, 180, 0)) as Transform;
							}
					   		// The muzzle spark and the rigidbody velocity are applied only when
					   		// rigidYoksaBir is 0.
					   		if(wp[currentIndexWeapon].rigidYoksaBir==0){
					   			 Transform spark=Instantiate(wp[currentIndexWeapon].sparkWeapon,          																							new Vector3(spawnPointGun1.transform.position.x, spawnPointGun1.transform.position.y,														spawnPointGun1.transform.position.z), 
							                          Quaternion.LookRotation (spawnPointGun1.forward)) as Transform;
							    
							    spark.parent=spawnPointGun1;
							    Destroy(spark.gameObject, 1.5f);
					   		}
								   
							bullet.SendMessage("SetDmg",wp[currentIndexWeapon].damage, SendMessageOptions.DontRequireReceiver);
							if(wp[currentIndexWeapon].rigidYoksaBir==0){
								// Velocity follows the spawn point's local right axis, scaled by
								// bulletSpeed.
								bullet.rigidbody.velocity=spawnPointGun1.transform.TransformDirection(Vector3.right*wp[currentIndexWeapon].bulletSpeed);
							}
							lastShout = Time.time;
							mainPlayer.Play("attackSilah");
							mainPlayer["attackSilah"].speed=1.5f;
							myGameControl.SendMessage("setSound",wp[currentIndexWeapon].weaponSoundInd, SendMessageOptions.DontRequireReceiver);
							
							// Ammo is tracked per slot, so switching weapons keeps each slot's
							// remaining count.
							wp[currentIndexWeapon].currentUseBulletCapacity--;
						   	myGameControl.SendMessage("setWeaponCap",wp[currentIndexWeapon].currentUseBulletCapacity+"/"+wp[currentIndexWeapon].bulletCapacity
							, SendMessageOptions.DontRequireReceiver);
							
				   }else if( (isFire && Time.time > lastShout + wp[currentIndexWeapon].bulletFreq && wp[currentIndexWeapon].currentUseBulletCapacity<=0) 
				 		|| (Time.time > lastShout + wp[currentIndexWeapon].bulletFreq && Input.GetKeyDown(KeyCode.S) && wp[currentIndexWeapon].currentUseBulletCapacity<=0)){
					
					myGameControl.SendMessage("setSound",8, SendMessageOptions.DontRequireReceiver);
					lastShout = Time.time;
					
					
				}
								
				// The isSopa flag uses the sopa's own sopaFreq, while the A key uses a fixed 0.4
				// seconds.
				if((isSopa && Time.time > lastSopa + sp[currentIndexSopa].sopaFreq ) 
				 		|| (Time.time > lastSopa + 0.4f && Input.GetKeyDown(KeyCode.A))){
						lastSopa=Time.time;
					    mainPlayer.Play("attackSopa");
						isSopa=false;
						checkSpeedAzalt();
						isSopaFirstCheck=true;
				}
				// Checks the legacy Animation component on this object. Once attackSopa is no
				// longer playing there, speed is restored once.
				if(!animation.IsPlaying("attackSopa") && isSopaFirstCheck){
					checkSpeedArttir();
					isSopaFirstCheck=false;
				}
				
				// Bite has a fixed 0.3 second cooldown from either the flag or the C key.
				if((isAtackZom && Time.time > lastAtackZom + 0.3f ) 
				 		|| (Time.time > lastAtackZom + 0.3f && Input.GetKeyDown(KeyCode.C))){
					
						lastAtackZom=Time.time;
					    mainPlayer.CrossFade("attackZom");
						myGameControl.SendMessage("playAnimBite", SendMessageOptions.DontRequireReceiver);
						isAtackZom=false;
				}
				
				// Car fire always uses weapon slot 3's bullet and spark, whichever weapon is
				// selected. It applies a fixed damage of 100 and a speed of 25, and does not use
				// or reduce ammo.
				if((isCarFire && Time.time > lastCarFire + 0.3f ) 
				 		|| (Time.time > lastCarFire + 0.3f && Input.GetKeyDown(KeyCode.V))){
						lastCarFire=Time.time;
					    carPlayer.CrossFade("fireCar");
						myGameControl.SendMessage("playCarFire", SendMessageOptions.DontRequireReceiver);
						
						Transform bullet;
						if(isRight){
				  			  bullet= Instantiate(wp[3].bullet,
				   						new Vector3(spawnPointCarGun.transform.position.x, spawnPointCarGun.transform.position.y,spawnPointCarGun.transform.position.z+0.05f),                                        Quaternion.Euler(0, 0, 0)) as Transform;
						}else{
							bullet= Instantiate(wp[3].bullet,new Vector3(spawnPointCarGun.transform.position.x, spawnPointCarGun.transform.position.y,
				   									                   		spawnPointCarGun.transform.position.z),Quaternion.Euler(0, 180, 0)) as Transform;
						}
				   		
						Transform spark=Instantiate(wp[3].sparkWeapon,new Vector3(spawnPointCarGun.transform.position.x,													spawnPointCarGun.transform.position.y,spawnPointCarGun.transform.position.z-0.05f), Quaternion.LookRotation															(spawnPointCarGun.forward)) as Transform;
								    
						spark.parent=spawnPointCarGun;
						Destroy(spark.gameObject, 1.5f);
								   
						bullet.SendMessage("SetDmg",100, SendMessageOptions.DontRequireReceiver);
						
						bullet.rigidbody.velocity=spawnPointCarGun.transform.TransformDirection(Vector3.right*25);
						
						myGameControl.SendMessage("setSound",2, SendMessageOptions.DontRequireReceiver);
				}
				
				
				// The timer keeps counting down in every mode, but the blink clip plays only in
				// mode 1.
				_blinkTimeLeft -= Time.deltaTime;
			    if( _blinkTimeLeft <= 0.0f && isZombie == 1) {
			       mainPlayer.Play("blink");
			       // The integer overload of Random.Range excludes its maximum, so the next blink
			       // comes after 4 or 5 seconds.
			       _blinkTimeLeft = Random.Range(4, 6);
			    }
				
				
				
			}
			
		}else{
			// Game over is entered once: GameOver is sent, then the death sequence starts.
			if(!isGameOverCheckOnce){
			myGameControl.SendMessage("GameOver", SendMessageOptions.DontRequireReceiver);
			isGameOverCheckOnce=true;
			
			PlayerDieMod();
			}
		}
	}
	
	
	
	
	
	
	/// <summary>
	/// Plays die, hides the umbrella and car rigs, spawns the death effect and destroys the player
	/// object after 2 seconds.
	/// </summary>
	private void PlayerDieMod(){
	
		mainPlayer.Play("die");
		Semsiye.renderer.enabled=false;
		Destroy(this.gameObject,2.0f);
		carPlayer.renderer.enabled=false;
		Instantiate(playerDieEffect, new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z),                                                                 Quaternion.LookRotation (new Vector3(0, 90, 0)));
		
	}
	
	/// <summary>
	/// Maps trigger colliders to controller messages by exact GameObject name, passing the name as
	/// the argument. A renamed collider in the scene simply sends nothing.
	/// </summary>
	void OnTriggerEnter (Collider other) {
		
			
		
		  if(other.collider.name=="rightBinaColBir" ){
		   		myGameControl.SendMessage("setBina","rightBinaColBir", SendMessageOptions.DontRequireReceiver);
		  }else if(other.collider.name=="leftBinaColBir"){
		   		myGameControl.SendMessage("setBina","leftBinaColBir", SendMessageOptions.DontRequireReceiver);
		  }else if(other.collider.name=="rightBinaColIki" ){
		   		myGameControl.SendMessage("setBina","rightBinaColIki", SendMessageOptions.DontRequireReceiver);
		  }else if(other.collider.name=="leftBinaColIki"){
		   		myGameControl.SendMessage("setBina","leftBinaColIki", SendMessageOptions.DontRequireReceiver);
		  }
		  
		  
		  if(other.collider.name=="rightBinaColBir" ){
		   		myGameControl.SendMessage("setBina","rightBinaColBir", SendMessageOptions.DontRequireReceiver);
		  }else if(other.collider.name=="leftBinaColBir"){
		   		myGameControl.SendMessage("setBina","leftBinaColBir", SendMessageOptions.DontRequireReceiver);
		  }else if(other.collider.name=="rightBinaColIki" ){
		   		myGameControl.SendMessage("setBina","rightBinaColIki", SendMessageOptions.DontRequireReceiver);
		  }else if(other.collider.name=="leftBinaColIki"){
		   		myGameControl.SendMessage("setBina","leftBinaColIki", SendMessageOptions.DontRequireReceiver);
		  }
		  
		  if(other.collider.name=="rightCitColBir" ){
		   		myGameControl.SendMessage("setCit","rightCitColBir", SendMessageOptions.DontRequireReceiver);
		  }else if(other.collider.name=="leftCitColBir"){
		   		myGameControl.SendMessage("setCit","leftCitColBir", SendMessageOptions.DontRequireReceiver);
		  }else if(other.collider.name=="rightCitColIki" ){
		   		myGameControl.SendMessage("setCit","rightCitColIki", SendMessageOptions.DontRequireReceiver);
		  }else if(other.collider.name=="leftCitColIki"){
		   		myGameControl.SendMessage("setCit","leftCitColIki", SendMessageOptions.DontRequireReceiver);
		  }
		  
		  if(other.collider.name=="rightYolColBir" ){
		   		myGameControl.SendMessage("setYol","rightYolColBir", SendMessageOptions.DontRequireReceiver);
		  }else if(other.collider.name=="leftYolColBir"){
		   		myGameControl.SendMessage("setYol","leftYolColBir", SendMessageOptions.DontRequireReceiver);
		  }else if(other.collider.name=="rightYolColIki" ){
		   		myGameControl.SendMessage("setYol","rightYolColIki", SendMessageOptions.DontRequireReceiver);
		  }else if(other.collider.name=="leftYolColIki"){
		   		myGameControl.SendMessage("setYol","leftYolColIki", SendMessageOptions.DontRequireReceiver);
		  }
		  
		   if(other.collider.name=="rightKalColBir" ){
		   		myGameControl.SendMessage("setKal","rightKalColBir", SendMessageOptions.DontRequireReceiver);
		  }else if(other.collider.name=="leftKalColBir"){
		   		myGameControl.SendMessage("setKal","leftKalColBir", SendMessageOptions.DontRequireReceiver);
		  }else if(other.collider.name=="rightKalColIki" ){
		   		myGameControl.SendMessage("setKal","rightKalColIki", SendMessageOptions.DontRequireReceiver);
		  }else if(other.collider.name=="leftKalColIki"){
		   		myGameControl.SendMessage("setKal","leftKalColIki", SendMessageOptions.DontRequireReceiver);
		  }
		  
		  if(other.collider.name=="rightKanalColBir" ){
		   		myGameControl.SendMessage("setKanal","rightKanalColBir", SendMessageOptions.DontRequireReceiver);
		  }else if(other.collider.name=="leftKanalColBir"){
		   		myGameControl.SendMessage("setKanal","leftKanalColBir", SendMessageOptions.DontRequireReceiver);
		  }else if(other.collider.name=="rightKanalColIki" ){
		   		myGameControl.SendMessage("setKanal","rightKanalColIki", SendMessageOptions.DontRequireReceiver);
		  }else if(other.collider.name=="leftKanalColIki"){
		   		myGameControl.SendMessage("setKanal","leftKanalColIki", SendMessageOptions.DontRequireReceiver);
		  }
		  
		}
	
	
	/// <summary>
	/// Only mode 1 takes damage. Health must drop strictly below 0 to end the game, so landing
	/// exactly on 0 does not.
	/// </summary>
	private void SetDamage(float dmg){
			if(isZombie==1){
				playerHealth-=dmg;
				if(playerHealth<0){
					isGameOver=true;
				}
				myGameControl.SendMessage("setSliderValue",playerHealth, SendMessageOptions.DontRequireReceiver);
				mainPlayer.CrossFade("hit");
			}
	}
	
	/// <summary>
	/// A user trigger on the rightWeapon bone plays sound 6.
	/// </summary>
	public void UserTrigger(UserTriggerEvent triggerEvent){
		if(triggerEvent.boneName == "rightWeapon"){
            myGameControl.SendMessage("setSound",6, SendMessageOptions.DontRequireReceiver);
        }
	}
	
	public void ColliderTrigger( ColliderTriggerEvent triggerEvent ) {
		
		// In modes 0 and 2, touching a zombie- or car-tagged collider plays sound 15 and spawns a
		// short-lived bite effect 1 unit closer on z.
		if(triggerEvent.otherCollider.tag=="zombie" || triggerEvent.otherCollider.tag=="car"){
			if(isZombie==0 || isZombie==2){
				// Only Enter events count, so staying in contact does not repeat the effect.
				if ( triggerEvent.triggerType == ColliderTriggerEvent.TRIGGER_TYPE.Enter ) {
		    	myGameControl.SendMessage("setSound",15, SendMessageOptions.DontRequireReceiver);
					Transform bitee =Instantiate(prefPlayerBite, new Vector3(triggerEvent.otherColliderClosestPointToBone.x,                                              triggerEvent.otherColliderClosestPointToBone.y,                                           triggerEvent.otherColliderClosestPointToBone.z-1), 
		                          Quaternion.LookRotation (spawnPointGun1.forward)) as Transform;
					
					Destroy(bitee.gameObject, 1.5f);
		    	 }
			}
		}
		
		// In mode 1, a zombie hit spawns the current sopa's spark offset 1 unit toward the facing
		// side and plays that sopa's sound.
		if(triggerEvent.otherCollider.tag=="zombie" && isZombie==1){
		if ( triggerEvent.triggerType == ColliderTriggerEvent.TRIGGER_TYPE.Enter ) {
			
		    if ( isRight == true ) {
		    	Transform targetObj = Instantiate(sp[currentIndexSopa].sparkSopa, new Vector3(triggerEvent.otherColliderClosestPointToBone.x + 1.0f,
		                                                    triggerEvent.otherColliderClosestPointToBone.y + 1.0f,
		                                                    triggerEvent.otherColliderClosestPointToBone.z - 1.0f), 
		                                                    Quaternion.Euler(0, 0, 0)) as Transform;
		         
				Destroy(targetObj.gameObject,0.7f);
		    } else {
		        Transform targetObj1 = Instantiate(sp[currentIndexSopa].sparkSopa, new Vector3(triggerEvent.otherColliderClosestPointToBone.x - 1.0f,
		                                                    triggerEvent.otherColliderClosestPointToBone.y + 1.0f,
		                                                    triggerEvent.otherColliderClosestPointToBone.z - 1.0f), 
		                                                    Quaternion.Euler(0, 180, 0)) as Transform;
				Destroy(targetObj1.gameObject,0.7f);
		    }
			
		    myGameControl.SendMessage("setSound",sp[currentIndexSopa].weaponSoundInd, SendMessageOptions.DontRequireReceiver);
		    
		  }
		  
		 
		  }
		  
		  
		// Lamba hits spawn the sopa's environment spark, and that spark is not destroyed here.
		if(triggerEvent.otherCollider.tag=="lamba" && isZombie==1){
			if ( triggerEvent.triggerType == ColliderTriggerEvent.TRIGGER_TYPE.Enter ) {
			
		     
		        Instantiate(sp[currentIndexSopa].sparkSopaEnviroment, new Vector3(triggerEvent.otherColliderClosestPointToBone.x + 0.0f,
		                                                    triggerEvent.otherColliderClosestPointToBone.y + 1.0f,
		                                                    triggerEvent.otherColliderClosestPointToBone.z - 1.0f), 
		                         Quaternion.identity);
		    
		    
		  }
		  
		  }
	}
	
	 /// <summary>
	 /// Advances to the next open sopa, or falls back to 0. From index 6 with 7 slots, it becomes
	 /// 7, which wraps to 0, and the loop then takes the first open slot. If the last slot is
	 /// locked, any locked slot resets the index to 0, but a later open slot still wins. So the
	 /// result is the next open slot at or after the incremented index, or 0 if none is found.
	 /// </summary>
	 private void ChangeIndexSopa(){
		   currentIndexSopa=currentIndexSopa+1;
		   
		   mainPlayer.Play("changeSopa");
		   if(arrCountSopa==currentIndexSopa){
			  currentIndexSopa=0;
		  }
		  
		   for (int i = currentIndexSopa; i < arrCountSopa; i++) {
			   if(sp[i].isOpen){
				   currentIndexSopa=i;
				   break;
			   }else{
				   if(!sp[arrCountSopa-1].isOpen){
						currentIndexSopa=0;
				   }
			   }
				
		   }
		   

		   // Slot 0 uses the bone's original texture; other slots swap in their own texture by
		   // name.
		   if(currentIndexSopa==0){
				mainPlayer.RestoreBoneTexture("rightWeapon");
		   }else{
				mainPlayer.SwapBoneTexture("rightWeapon", "weapons",  "sopa",  "weapons",  sp[currentIndexSopa].texture.name);
		   }

		   // Refreshes the cached push and damage for the new sopa, then updates the controller's
		   // display.
		   currentSopaPushDirection=sp[currentIndexSopa].pushForwardDistance;
			currentSopaDamage= sp[currentIndexSopa].damage;
		   
			 myGameControl.SendMessage("ChangeScaleFactorSopa",sp[currentIndexSopa].scaleFactor, SendMessageOptions.DontRequireReceiver);
			 myGameControl.SendMessage("ChangeNameSopa",sp[currentIndexSopa].texture.name, SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Refills ammo and clamps at capacity. With capacity 10 and 4 left, inc 3 gives 7, while inc 8
	/// reaches 12, which is not below 10, so ammo becomes 10.
	/// </summary>
	private void IncreaseCurrentBullet(int inc){
		if(wp[currentIndexWeapon].currentUseBulletCapacity+inc<wp[currentIndexWeapon].bulletCapacity){
			wp[currentIndexWeapon].currentUseBulletCapacity=wp[currentIndexWeapon].currentUseBulletCapacity+inc;
		}else{
			
			wp[currentIndexWeapon].currentUseBulletCapacity=wp[currentIndexWeapon].bulletCapacity;
		}
		
		myGameControl.SendMessage("setWeaponCap",
								  wp[currentIndexWeapon].currentUseBulletCapacity+"/"+wp[currentIndexWeapon].bulletCapacity, 
								  SendMessageOptions.DontRequireReceiver);
							
	}
	
	/// <summary>
	/// Same next-open-slot search as ChangeIndexSopa, applied to weapons and the leftWeapon bone.
	/// It also refreshes the ammo text for the newly chosen slot.
	/// </summary>
	private void ChangeIndexWeapon(){
		mainPlayer.Play("changeWeapon");
		
		   currentIndexWeapon=currentIndexWeapon+1;
		   if(arrCountWeapon==currentIndexWeapon){
			  currentIndexWeapon=0;
		  }
		  
		   for (int i = currentIndexWeapon; i < arrCountWeapon; i++) {
			   if(wp[i].isOpen){
				   currentIndexWeapon=i;
				   break;
			   }else{
				   if(!wp[arrCountWeapon-1].isOpen){
						currentIndexWeapon=0;		   		   
				   }
			   }
				
		   }
			
		   if(currentIndexWeapon==0){
				mainPlayer.RestoreBoneTexture("leftWeapon");
		   }else{
				mainPlayer.SwapBoneTexture("leftWeapon", "weapons",  "silah4",  "weapons",  wp[currentIndexWeapon].texture.name);
		   }
		   
		   	myGameControl.SendMessage("ChangeScaleFactorSilah",wp[currentIndexWeapon].scaleFactor, SendMessageOptions.DontRequireReceiver);
			myGameControl.SendMessage("ChangeNameSilah",wp[currentIndexWeapon].texture.name, SendMessageOptions.DontRequireReceiver);
			myGameControl.SendMessage("setWeaponCap",
							wp[currentIndexWeapon].currentUseBulletCapacity+"/"+wp[currentIndexWeapon].bulletCapacity, SendMessageOptions.DontRequireReceiver);
	}
	
	
	/// <summary>
	/// Spawns the mode effect below the player and sends GoBack to every zombie-tagged collider
	/// within radius 2 of the player.
	/// </summary>
	private void AreaBackEnemies(){
			Transform e =Instantiate(playerToZombieEffect, new Vector3(myTransform.position.x, myTransform.position.y-2, 																								 		  myTransform.position.z),
							                                 Quaternion.LookRotation (new Vector3(0, 90, 0))) as Transform;      
			Destroy(e.gameObject, 2.0f);
			
			Collider[] hitColliders = Physics.OverlapSphere ( new Vector3(myTransform.position.x, myTransform.position.y,
														  myTransform.position.z),2);
	
	            foreach (Collider obj in hitColliders){
							if(obj.collider.tag=="zombie"){
								obj.SendMessage("GoBack", SendMessageOptions.DontRequireReceiver);
							}
						
	            }
		
	}
}
