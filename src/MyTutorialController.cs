/*
 * Runs a step-by-step tutorial in which each step shows a label and waits until the player does
 * the requested action and CheckCount has reached the same step number. CheckCount only grows
 * through incTutMis, while tutCount holds the current step, so both must advance together for
 * Update to move on. Steps 6 and 7 spawn environment props and then two zombies, with heights
 * adjusted by the stored deviceType. loadGame and restartGameTutorial load the scene that matches
 * that device type.
 */
using UnityEngine;

public class MyTutorialController : MonoBehaviour {

	/// <summary>
	/// Step labels indexed by step number; index 12 is used, so the array needs at least 13 entries
	/// set in the inspector.
	/// </summary>
	public Transform[] lblTutorial = new Transform[3];
	public int tutCount;
	public int CheckCount;
	private int tmpval;
	
	public UIButton uiButtonStart;
	public UIButton uiButtonReStart;
	
	public PlayerControl playerControl;
	public MyGameControl myGameControl;
	
	private int deviceType;
	
	private bool tutFirstCheck;
	
	public Transform[] envPrefab = new Transform[2];
	
	public Transform[] spawnPoints = new Transform[2];
	public Transform[] zombiePrefab = new Transform[2];
	
	private MyEnviromentPref tmpEnv1;
	private MyEnviromentPref tmpEnv2;
	
	public Transform prefEffect;
	
	public bool isSopaPress;
	
	void Start () {
		playerControl = GameObject.FindWithTag("Player").GetComponent("PlayerControl") as PlayerControl;
		
		// Saves tut as 1 as soon as the tutorial scene starts.
		PlayerPrefs.SetInt("tut", 1);
		
		// deviceType selects scenes and spawn heights: 3 is what MyInitTouchBtn stores, 1 and 2
		// pick the iPhone variants, and any other value picks none.
		deviceType = PlayerPrefs.GetInt("deviceType");
		
	}
	
	/// <summary>
	/// Awake runs before any Start, so MyGameControl sees isTutorial set from the beginning of the
	/// scene.
	/// </summary>
	void Awake(){
		myGameControl.isTutorial = true;
	}
	
	void tutorialAc(){
		
		playerControl.SendMessage("openWeaponTutorial", SendMessageOptions.DontRequireReceiver);
		lblTutorial[0].gameObject.SetActive(true);
	}
	
	void startTut(){
		lblTutorial[1].gameObject.SetActive(true);
		tutCount = 1;
	}
	
	/// <summary>
	/// Destroys the previous step's label and shows label ind; e.g. activeTut(3) removes label 2
	/// and shows label 3.
	/// </summary>
	void activeTut(int ind){
		Destroy(lblTutorial[ind-1].gameObject);	
		lblTutorial[ind].gameObject.SetActive(true);
	}
	
	void incTutMis(){
		CheckCount++;
	}
	
	void resetOncesi(){
		// Removes the last label and fires the start button's OnClick as though it had been
		// pressed.
		Destroy(lblTutorial[12].gameObject);
		uiButtonStart.SendMessage("OnClick",SendMessageOptions.DontRequireReceiver);
	}
	
	void loadGame(){
		
		// timeScale carries across scene loads, so it is reset to 1 in case the game was paused.
		Time.timeScale = 1;
		
		if(deviceType == 3)
			Application.LoadLevel("level");
		else if(deviceType == 2)
			Application.LoadLevel("leveliPhone5");
		else if(deviceType == 1)
			Application.LoadLevel("leveliPhone4");
		
	}
	
	void restartGameTutorial(){
		
		Time.timeScale = 1;
		
		if(deviceType == 3)
			Application.LoadLevel("levelTut");
		else if(deviceType == 2)
			Application.LoadLevel("leveliPhone5Tut");
		else if(deviceType == 1)
			Application.LoadLevel("leveliPhone4Tut");
		
	}
	
	void Update () {
		switch (tutCount){
		case 1:
			if(tutCount == 1 && playerControl.way == -1 && CheckCount == 1){
				tutCount = 2;
				activeTut(tutCount);
			}
			break;
		case 2:
			if(tutCount == 2 && playerControl.way == 1 && CheckCount == 2){
				tutCount = 3;
				activeTut(tutCount);
				
				// Remembers the weapon index so that step 3 can detect a switch.
				tmpval = playerControl.currentIndexWeapon;
			}
			break;
		case 3:
			if(tutCount == 3 && playerControl.currentIndexWeapon != tmpval && CheckCount == 3){
				tutCount = 4;
				activeTut(tutCount);
			}
			break;
		case 4:
			if(tutCount == 4 && playerControl.isFire && CheckCount == 4){
				tutCount = 5;
				activeTut(tutCount);
				// Remembers the sopa index in the same way, for the check in step 5.
				tmpval = playerControl.currentIndexSopa;
			}
			break;
		case 5:
			if(tutCount == 5 && playerControl.currentIndexSopa != tmpval && CheckCount == 5){
				tutCount = 6;
				activeTut(tutCount);
			}
			break;
		case 6:
			if(tutCount == 6 && isSopaPress && CheckCount == 6){
				tutCount = 7;
				activeTut(tutCount);
				// Spawns the two props that step 7 watches.
				prefInstantiate();
			}
			break;
		case 7:
			if(tutCount == 7){
				// Either prop reaching exactly 2 hits moves the tutorial on, once CheckCount is
				// also 7.
				if(tmpEnv1.countHit == 2 || tmpEnv2.countHit == 2){
					if(CheckCount == 7){
						
						tutCount = 8;
						activeTut(tutCount);
						
						if(deviceType == 3){
							Instantiate(zombiePrefab[0], new Vector3(spawnPoints[0].position.x, spawnPoints[0].position.y,spawnPoints[0].position.z), Quaternion.identity);
							Instantiate(zombiePrefab[1], new Vector3(spawnPoints[1].position.x, spawnPoints[1].position.y,spawnPoints[1].position.z), Quaternion.identity);
						}
						else if(deviceType == 2){
							// On device types 1 and 2, the zombies spawn 1 unit higher than the
							// spawn points.
							Instantiate(zombiePrefab[0], new Vector3(spawnPoints[0].position.x, spawnPoints[0].position.y+1,spawnPoints[0].position.z), Quaternion.identity);
							Instantiate(zombiePrefab[1], new Vector3(spawnPoints[1].position.x, spawnPoints[1].position.y+1,spawnPoints[1].position.z), Quaternion.identity);
						}
						else if(deviceType == 1){
							Instantiate(zombiePrefab[0], new Vector3(spawnPoints[0].position.x, spawnPoints[0].position.y+1,spawnPoints[0].position.z), Quaternion.identity);
							Instantiate(zombiePrefab[1], new Vector3(spawnPoints[1].position.x, spawnPoints[1].position.y+1,spawnPoints[1].position.z), Quaternion.identity);
						}
					}
				}
				
			}
			break;
		case 8:
			// Needs exactly 2 kills in total.
			if(tutCount == 8 && myGameControl.totalKillZombie == 2 && CheckCount == 8){
				tutCount = 9;
				activeTut(tutCount);
			}
			break;
		case 9:
			// Steps 9 to 11 advance on CheckCount alone.
			if(tutCount == 9 && CheckCount == 9){
				tutCount = 10;
				activeTut(tutCount);
					
			}
			break;
		case 10:
			if(tutCount == 10 && CheckCount == 10){
				tutCount = 11;
				activeTut(tutCount);
					
			}
			break;
		case 11:
			if(tutCount == 11 && CheckCount == 11){
				tutCount = 12;
				activeTut(tutCount);
					
			}
			break;
		case 12:
			if(tutCount == 12 && CheckCount == 12){
				// The last step: label 12 is already shown, so the count moves past the steps.
				tutCount = 13;
					
			}
			break;
		}
	}
	
	/// <summary>
	/// Places envPrefab[0] 12 units and envPrefab[1] 29 units to the right of spawnPoints[0], at z
	/// 1.3 and 1, each with an effect lasting 2 seconds. For example, a spawn x of 5 puts the props
	/// at 17 and 34. Device types 1 and 2 raise them by 1 unit.
	/// </summary>
	private void prefInstantiate(){
		Transform clone;
		Transform clone1;
		Transform effect1;
		Transform effect2;
		
		if(deviceType == 3){
			clone = (Transform)Instantiate(envPrefab[0], new Vector3(spawnPoints[0].position.x+12, spawnPoints[0].position.y,1.3f), Quaternion.identity);
			clone1 = (Transform)Instantiate(envPrefab[1], new Vector3(spawnPoints[0].position.x+29, spawnPoints[0].position.y,1f), Quaternion.identity);
			
			effect1 = (Transform)Instantiate(prefEffect, new Vector3(spawnPoints[0].position.x+12, spawnPoints[0].position.y,1.3f), Quaternion.identity);
			effect2 = (Transform)Instantiate(prefEffect, new Vector3(spawnPoints[0].position.x+29, spawnPoints[0].position.y,1f), Quaternion.identity);
			
			Destroy(effect1.gameObject, 2);
			Destroy(effect2.gameObject, 2);
			
			
			// Keeps the props' MyEnviromentPref components so that step 7 can read their hit
			// counts.
			tmpEnv1 = clone.GetComponent<MyEnviromentPref>();
			tmpEnv2  =clone1.GetComponent<MyEnviromentPref>();
		}
		else if(deviceType == 2){
			clone = (Transform)Instantiate(envPrefab[0], new Vector3(spawnPoints[0].position.x+12, spawnPoints[0].position.y+1,1.3f), Quaternion.identity);
			clone1 = (Transform)Instantiate(envPrefab[1], new Vector3(spawnPoints[0].position.x+29, spawnPoints[0].position.y+1,1f), Quaternion.identity);
			
			effect1 = (Transform)Instantiate(prefEffect, new Vector3(spawnPoints[0].position.x+12, spawnPoints[0].position.y+1,1.3f), Quaternion.identity);
			effect2 = (Transform)Instantiate(prefEffect, new Vector3(spawnPoints[0].position.x+29, spawnPoints[0].position.y+1,1f), Quaternion.identity);
			
			Destroy(effect1.gameObject, 2);
			Destroy(effect2.gameObject, 2);
			
			
			tmpEnv1 = clone.GetComponent<MyEnviromentPref>();
			tmpEnv2  =clone1.GetComponent<MyEnviromentPref>();
		}
		else if(deviceType == 1){
			clone = (Transform)Instantiate(envPrefab[0], new Vector3(spawnPoints[0].position.x+12, spawnPoints[0].position.y+1,1.3f), Quaternion.identity);
			clone1 = (Transform)Instantiate(envPrefab[1], new Vector3(spawnPoints[0].position.x+29, spawnPoints[0].position.y+1,1f), Quaternion.identity);
			
			effect1 = (Transform)Instantiate(prefEffect, new Vector3(spawnPoints[0].position.x+12, spawnPoints[0].position.y+1,1.3f), Quaternion.identity);
			effect2 = (Transform)Instantiate(prefEffect, new Vector3(spawnPoints[0].position.x+29, spawnPoints[0].position.y+1,1f), Quaternion.identity);
			
			Destroy(effect1.gameObject, 2);
			Destroy(effect2.gameObject, 2);
			
			tmpEnv1 = clone.GetComponent<MyEnviromentPref>();
			tmpEnv2  =clone1.GetComponent<MyEnviromentPref>();
		}
		
	}
	
	void TutorialSirasi(){
		
	}
}
