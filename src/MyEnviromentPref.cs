/*
 * Makes a breakable scene prop react to the player's weapon. Each weapon hit is counted. Hits
 * below maxHitCount play the hit animation and a sound. The hit that reaches maxHitCount plays
 * "die", spawns one of four random effects and raises one mission counter chosen by prefType. It
 * then gives the reward that matches the same random index. Start finds the player, game control
 * and mission objects by tag, so all three tagged objects must exist in the scene.
 */
using UnityEngine;

public class MyEnviromentPref : MonoBehaviour
{
	/// <summary>
	/// Needs four entries, indices 0 to 3, because randNum indexes this array.
	/// </summary>
	public Transform[] effects = new Transform[3];//4 effects
	
	public int countHit;
	public int maxHitCount;
	
	public SmoothMoves.BoneAnimation prefAnim;//animation
	
	private int randNum;
	
	public MyGameControl myGameControl;
	public PlayerControl playerControl;
	public MyMissionController myMissionController;
	public int prefType;
	
	void Start()
	{
		//find Gameobjects
		playerControl = GameObject.FindWithTag("Player").GetComponent("PlayerControl") as PlayerControl; //for playerControl
		myGameControl =  GameObject.FindWithTag("gameCont").GetComponent("MyGameControl") as MyGameControl;
		myMissionController = GameObject.FindWithTag("mission").GetComponent("MyMissionController") as MyMissionController;
	}
	
	
	private void OnTriggerExit(Collider other) // if it leaves left spawn kill
	{
		if(other.collider.name == "KillAll")
		{
			Destroy(gameObject);
		}
	}
	
	// when hit by the player's weapon
	private void OnTriggerEnter(Collider other)
	{
		if(other.collider.name == "rightWeapon")
		{
			countHit++;
			
			if(countHit < maxHitCount)
			{
				myGameControl.SendMessage("setSound",9,SendMessageOptions.RequireReceiver);
				prefAnim.CrossFade("hit");
			}
			
			// Only equality triggers the death branch, so it runs once. For example, with
			// maxHitCount 3, hits 1 and 2 play "hit", hit 3 dies, and hit 4 or later falls through
			// both checks.
			if(countHit == maxHitCount) // if killed
			{
				prefAnim.CrossFade("die");
				myGameControl.SendMessage("setSound",9,SendMessageOptions.RequireReceiver);
				// The integer Random.Range excludes its upper bound, giving 0 to 3. The same index
				// picks both the effect and the reward below.
				randNum = Random.Range(0,4); // 4 different effects 
				Instantiate(effects[randNum],new Vector3(transform.position.x,transform.position.y+ 1.0f,transform.position.z -2),transform.rotation);
				collider.tag = "Finish"; //changed for not being trigger anymore
				
				//set mission controller for hitCounts
				switch(prefType)
				{
				// A prefType outside 0 to 2 raises no mission counter.
				case 0:
					myMissionController.copKutusuHitCount++;break;
				case 1:
					myMissionController.lambaHitCount++;break;
				case 2:
					myMissionController.parkCarHitCount++;break;
				}
				
				// Index 0 adds 10 score. Each reward branch also plays its own sound id after the
				// shared sound 9.
				if(randNum == 0)
				{
					myGameControl.SendMessage("setScore",10,SendMessageOptions.RequireReceiver);
					myGameControl.SendMessage("setSound",18,SendMessageOptions.RequireReceiver);
				}else if(randNum == 1)
				{
					playerControl.SendMessage("AddHealth",7,SendMessageOptions.RequireReceiver);//health + 7
					myMissionController.hearthFindCount++; // increaseHearthFindCount
					myGameControl.SendMessage("setSound",17,SendMessageOptions.RequireReceiver);
				}
				else if(randNum == 2)
				{
					myMissionController.yarasaCount++;
					myGameControl.SendMessage("setSound",19,SendMessageOptions.RequireReceiver);
				}
				else if (randNum == 3)
				{ 
					playerControl.SendMessage("IncreaseCurrentBullet",10,SendMessageOptions.RequireReceiver); //  + 10
					myGameControl.SendMessage("setSound",16,SendMessageOptions.RequireReceiver);
					myMissionController.bulletFindCount++;// increaseBulletcount
				}
			}
		}
	}
	
}
