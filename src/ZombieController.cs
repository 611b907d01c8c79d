using UnityEngine;
using System.Linq;

/// <summary>
/// Spawns zombies from four points on separate timers up to maxZombieCount, and loads, upgrades and
/// saves per-entry stats through PlayerPrefs.
/// </summary>
public class ZombieController : MonoBehaviour {
	private float lastTime = 0.0f; // Last time of spawning. This makes for spawning with a seconds interval much easier.
	private float lastTime1 = 0.0f; // Last time of spawning. This makes for spawning with a seconds interval much easier.
	private float lastTime2 = 0.0f; // Last time of spawning. This makes for spawning with a seconds interval much easier.
	private float lastTime3 = 0.0f; // Last time of spawning. This makes for spawning with a seconds interval much easier.
	public MyGameControl myGameControl; // For referencing "MyGameControl", which controls global game settings.
	
	public int totalZombieCount;
	
	private int randNum; 
	private int randNumspawn;
	
	/// <summary>
	/// Random.Range(1, zomLimitNum) picks index randNum - 1, so this needs at least zomLimitNum - 1
	/// entries; with zomLimitNum 4, indices 0 to 2 are used.
	/// </summary>
	public Transform[] zombiePrefab = new Transform[2];
	
	/// <summary>
	/// Start and Update read indices 0 to 3, so the inspector must supply four points.
	/// </summary>
	public Transform[] spawnPoints = new Transform[3];
	
	/// <summary>
	/// Every element must be assigned; Start, both upgrade methods and the save loop touch all of
	/// them.
	/// </summary>
	public MyZombieControl [] myZombieControl = new MyZombieControl [6]; // Now, we can call Zombie data from this array!
	
	public int zombieHealtIncre = 100; // Why? -- For being able to turn zombies into more powerful zombies later
	
	public int maxZombieCount = 10; // Increase this number for a more intense game
	
	public int zomLimitNum = 1;
	
	public Transform newZomPrefab;
	
	public Transform newZomStrongPrefab;
	
	public Transform newZomFasterPrefab;
	
	public Transform parentWindow;
	
	public bool isGameOver;
	
	/// <summary>
	/// Seconds between spawns for spawn points 0 to 3, in that order.
	/// </summary>
	private int []zomTimeFreq = new int [4];
	
	/// <summary>
	/// Wait before the next interval cut; it grows by 10 after each cut.
	/// </summary>
	private int timeGecen = 10;
	
	private float lastTimeFreq;
	
	private int countZomTime = 0;
	
	private float tmpRange;
	
	void Start () {
		

		zomTimeFreq[0] = 10;
		
		zomTimeFreq[1] = 13;
		
		zomTimeFreq[2] = 14;
		
		zomTimeFreq[3] = 18;
		
		for(int i = 0; i < myZombieControl.Length; i ++){
			
			// A missing key reads as 0, so before the first save health, gold and speed all start
			// at zero.
			myZombieControl[i].zombieHealth = PlayerPrefs.GetInt("zombieHealth" + i);
			
			myZombieControl[i].goldScore = PlayerPrefs.GetInt("zombieGold" + i);
			
			myZombieControl[i].zomSpeed = PlayerPrefs.GetFloat("zombieSpeed" + i);
			
		}
		
		// Falls back to the inspector value when no limit has been saved.
		zomLimitNum = PlayerPrefs.GetInt("zomLimitNum", zomLimitNum);
		
		// The integer max is exclusive, so randNum lies in 1..zomLimitNum - 1; with zomLimitNum 1,
		// Unity returns 1.
		randNum = Random.Range(1, zomLimitNum); // To create an element of uncertainty
		

		// Spawn height depends on isYerAltinda: -3.7 or -23.4.
		if(!myGameControl.isYerAltinda){
		
			// Instantiate ( someprefab, Position, Rotation );
			Instantiate(zombiePrefab[randNum - 1], new Vector3(spawnPoints[3].position.x, -3.7f, spawnPoints[3].position.z), Quaternion.identity);
			
		}else{
		
			// Instantiate ( someprefab, Position, Rotation );
			Instantiate(zombiePrefab[randNum - 1], new Vector3(spawnPoints[3].position.x, -23.4f, spawnPoints[3].position.z), Quaternion.identity);
			
		}
		
		// Two zombies appear at points 3 and 2 at once and count toward the cap.
		totalZombieCount ++; // So that we don't create more zombies than desired by automation
		
		randNum = Random.Range (1, zomLimitNum); // To create an element of uncertainty
		
		if(!myGameControl.isYerAltinda){
		
			// Instantiate ( someprefab, Position, Rotation );
			Instantiate (zombiePrefab[randNum - 1], new Vector3(spawnPoints[2].position.x, -3.7f, spawnPoints[2].position.z), Quaternion.identity);
			
		}else{
			
			// Instantiate ( someprefab, Position, Rotation );
			Instantiate (zombiePrefab[randNum - 1], new Vector3(spawnPoints[2].position.x, -23.4f, spawnPoints[2].position.z), Quaternion.identity);
			
		}
		
		totalZombieCount ++; // So that we don't create more zombies than desired by automation
		
		// All timers start here, so each point's first timed spawn comes a full interval after
		// Start.
		lastTime = Time.time; // For measuring time passed since last zombie spawn
		
		lastTime1 = Time.time; // For measuring time passed since last zombie spawn
		
		lastTime2 = Time.time; // For measuring time passed since last zombie spawn
		
		lastTime3 = Time.time; // For measuring time passed since last zombie spawn
		
		lastTimeFreq = Time.time;
		
	}// The end of void Start ()
	
	/// <summary>
	/// Only ids below the stats array length are accepted; a notice panel is shown and removes
	/// itself after 5 seconds.
	/// </summary>
	void setZomLimitNum(int id){
		
		if(id < myZombieControl.Length){
			
			// Widens the prefab pool: id 4 lets randNum reach 3, i.e. zombiePrefab[2].
			zomLimitNum = id; // To create an element of uncertainty
			
			Transform newZombie = (Transform)Instantiate(newZomPrefab, new Vector3(1.783871f, 0.3647575f, 0), Quaternion.identity); // Instantiating hierarchical panels
			
			newZombie.parent = parentWindow; // Setting parent
			
			Destroy(newZombie.gameObject, 5.0f); // Destroying after 5 seconds
			
		}
		
	}// The end of void setZomLimitNum (int id)
	
	void GameOver(){ // For restricting zombie creation and for saving zombie statistics
		
		// Set before saving so Update stops spawning from the next frame.
		isGameOver = true;
		
		SaveZombieHealth();
		
	}// The end of void GameOver ()
	
	void Update () {

		if(!isGameOver){
			
			// At most five cuts (countZomTime 0 to 4), each taking 1 second off every interval, so
			// 10, 13, 14, 18 end as 5, 8, 9, 13. The cuts come 10, 20, 30, 40 and 50 seconds
			// apart.
			if (Time.time > lastTimeFreq + timeGecen && countZomTime <= 4) { // Shortening the spawn intervals over time
				
				for(int i = 0; i < zomTimeFreq.Length; i ++){
					
					zomTimeFreq[i] -= 1;
					
				}
				
				timeGecen += 10;
				
				countZomTime ++;
				
				lastTimeFreq = Time.time;
				
			}// The end of if(Time.time > lastTimeFreq + timeGecen && countZomTime <= 4)
			
			// Each block rechecks the cap after the one before may have spawned, so one frame can
			// add up to four zombies but Update never pushes the count past maxZombieCount.
			if (Time.time > lastTime + zomTimeFreq[0] && totalZombieCount < maxZombieCount) { // Spawning zombies on a time basis
				randNum = Random.Range(1, zomLimitNum); // To create an element of uncertainty
				
				// The integer range 1..99 gives a z offset between about 0.0101 and 1.0, so
				// zombies from one point don't start on the exact same spot.
				tmpRange = 1.0f/Random.Range(1, 100);
				
				// Point 0 spawns, and counts, only above ground; its timer resets either way.
				if(!myGameControl.isYerAltinda){
				
					// Instantiate ( someprefab, Position, Rotation );
					Instantiate(zombiePrefab[randNum - 1], new Vector3(spawnPoints[0].position.x, -3.7f, spawnPoints[0].position.z + tmpRange), Quaternion.identity);
					totalZombieCount ++; // So that we don't create more zombies than desired by automation
				
				}
				
				lastTime = Time.time; // Resetting the time of last spawn
				
				
			}// The end of if(Time.time > lastTime + zomTimeFreq[0] && totalZombieCount < maxZombieCount)
			
			if (Time.time > lastTime1 + zomTimeFreq[1] && totalZombieCount < maxZombieCount) { // Spawning zombies on a time basis
				randNum = Random.Range(1, zomLimitNum); // To create an element of uncertainty
				
				tmpRange = 1.0f/Random.Range(1, 100);
				
				if(!myGameControl.isYerAltinda){
				
					// Instantiate ( someprefab, Position, Rotation );
					Instantiate(zombiePrefab[randNum - 1], new Vector3(spawnPoints[1].position.x, -3.7f, spawnPoints[1].position.z + tmpRange), Quaternion.identity);
					
				}else{
				
					// Instantiate ( someprefab, Position, Rotation );
					Instantiate(zombiePrefab[randNum - 1], new Vector3(spawnPoints[1].position.x, -23.4f, spawnPoints[1].position.z + tmpRange), Quaternion.identity);
					
				}
				
				lastTime1 = Time.time; // Resetting the time of last spawn
				
				totalZombieCount ++; // So that we don't create more zombies than desired by automation
			}// The end of if(Time.time > lastTime1 + zomTimeFreq[1] && totalZombieCount < maxZombieCount)
			
			if (Time.time > lastTime2 + zomTimeFreq[2] && totalZombieCount < maxZombieCount) { // Spawning zombies on a time basis
				randNum = Random.Range(1, zomLimitNum); // To create an element of uncertainty
				
				tmpRange = 1.0f/Random.Range(1, 100);
				
				if(!myGameControl.isYerAltinda){
				
					// Instantiate ( someprefab, Position, Rotation );
					Instantiate(zombiePrefab[randNum - 1], new Vector3(spawnPoints[2].position.x, -3.7f, spawnPoints[2].position.z + tmpRange), Quaternion.identity);
					
				}else{
				
					// Instantiate ( someprefab, Position, Rotation );
					Instantiate(zombiePrefab[randNum - 1], new Vector3(spawnPoints[2].position.x, -23.4f, spawnPoints[2].position.z + tmpRange), Quaternion.identity);
					
				}
				lastTime2 = Time.time; // Resetting the time of last spawn
				
				totalZombieCount ++; // So that we don't create more zombies than desired by automation
			}// The end of if(Time.time > lastTime2 + zomTimeFreq[2] && totalZombieCount < maxZombieCount)
			
			if (Time.time > lastTime3 + zomTimeFreq[3] && totalZombieCount < maxZombieCount) { // Spawning zombies on a time basis
				randNum = Random.Range(1, zomLimitNum); // To create an element of uncertainty
				
				tmpRange = 1.0f/Random.Range(1, 100);
				
				if(!myGameControl.isYerAltinda){
				
					// Instantiate ( someprefab, Position, Rotation );
					Instantiate(zombiePrefab[randNum - 1], new Vector3(spawnPoints[3].position.x, -3.7f, spawnPoints[3].position.z + tmpRange), Quaternion.identity);
					
				}else{
				
					// Instantiate ( someprefab, Position, Rotation );
					Instantiate(zombiePrefab[randNum - 1], new Vector3(spawnPoints[3].position.x, -23.4f, spawnPoints[3].position.z + tmpRange), Quaternion.identity);
					
				}
				lastTime3 = Time.time; // Resetting the time of last spawn
				
				totalZombieCount ++; // So that we don't create more zombies than desired by automation
			}// The end of if(Time.time > lastTime3 + zomTimeFreq[3] && totalZombieCount < maxZombieCount)
			
		}// The end of if(!isGameOver)
		
	}// The end of void Update ()
	
	/* The following is for making zombies stronger
	 * 
	 * */
	
	void setZombieToStronger(){
		
		for (int i = 0; i < myZombieControl.Length; i ++){
			
			// Upgrades change only the in-memory stats; they persist through SaveZombieHealth at
			// game over, and Start reloads them in the next game.
			myZombieControl[i].zombieHealth += zombieHealtIncre; // Adding another zombieHealtIncre
			
			myZombieControl[i].goldScore += 10; // Adding another 10
			
		}// The end of for (int i = 0; i < myZombieControl.Length; i ++)
		
		Transform newZombie = (Transform)Instantiate(newZomStrongPrefab, new Vector3(-1.990705f, 0.3647575f, 0), Quaternion.identity); // Instantiating hierarchical panels
		
		newZombie.parent = parentWindow; // Setting parent
		
		Destroy(newZombie.gameObject, 6.0f); // Destroying after 6 seconds
		
	}// The end of void setZombieToStronger ()
	
	void setZombieToFaster(){
		
		for (int i = 0; i < myZombieControl.Length; i ++){
			
			myZombieControl[i].zomSpeed += 0.5f; // Adding another .5f
			
		}// The end of for (int i = 0; i < myZombieControl.Length; i ++)
		
		Transform newZombie = (Transform)Instantiate(newZomFasterPrefab, new Vector3(-1.990705f, 0.3647575f, 0), Quaternion.identity); // Instantiating hierarchical panels
		
		newZombie.parent = parentWindow; // Setting parent
		
		Destroy(newZombie.gameObject, 6.0f); // Destroying after 6 seconds
		
	}// The end of void setZombieToFaster ()
	
	/// <summary>
	/// Keys must match the ones Start reads, including the index suffix.
	/// </summary>
	void SaveZombieHealth(){ // Method called at GameOver()
		
		for (int i = 0; i < myZombieControl.Length; i ++){
			
			PlayerPrefs.SetInt("zombieHealth" + i, (int)myZombieControl[i].zombieHealth); // Setting statistics
			
			PlayerPrefs.SetFloat("zombieSpeed" + i, myZombieControl[i].zomSpeed); // Setting statistics
			
			PlayerPrefs.SetInt("zombieGold" + i, myZombieControl[i].goldScore); // Setting statistics
			
		}// The end of for (int i = 0; i < myZombieControl.Length; i ++)
		
	}// The end of void SaveZombieHealth ()
	
}// The end of class
