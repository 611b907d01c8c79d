/*
 * Turns an object into a breakable object that reacts to hits from the player's "rightWeapon". The
 * first hit plays a sound and the "ilk" animation. The second hit plays "iki", spawns effects and
 * grants one of four random rewards. Start finds the player, game and mission controllers by tag;
 * the hit handler needs them for sounds, score, health, bullets and mission counters.
 */
using UnityEngine;

public class MyYanginMuslugu : MonoBehaviour {

	public SmoothMoves.BoneAnimation yanginMusluk;
	public Transform[] effects = new Transform[3];
	/// <summary>
	/// Counts "rightWeapon" hits; only counts 1 and 2 act, so later hits do nothing.
	/// </summary>
	int countHit;
	private int randNum;
	public MyMissionController myMissionController;
	public MyGameControl myGameControl;
	public PlayerControl playerControl;

	void Start () {
		playerControl = GameObject.FindWithTag("Player").GetComponent("PlayerControl") as PlayerControl;
		myGameControl = GameObject.FindWithTag("gameCont").GetComponent("MyGameControl") as MyGameControl;
		myMissionController = GameObject.FindWithTag("mission").GetComponent("MyMissionController") as MyMissionController;
	}

	void OnTriggerExit(Collider other) {
		if(other.collider.name=="KillAll")
			Destroy(this.gameObject);
	}

	void OnTriggerEnter( Collider other ) {

		if(other.collider.name=="rightWeapon"){
			countHit++;

			if(countHit == 1){
				myGameControl.SendMessage("setSound" ,9,SendMessageOptions.DontRequireReceiver);
				yanginMusluk.CrossFade("ilk");
			}
			if(countHit == 2){
				yanginMusluk.CrossFade("iki");
				myGameControl.SendMessage("setSound" ,9,SendMessageOptions.DontRequireReceiver);
				// Integer Random.Range excludes its max, so randNum is 0 to 3 and picks both the
				// effect and the reward branch.
				randNum = Random.Range (0, 4);
				Instantiate(effects[randNum] , new Vector3(transform.position.x,transform.position.y+1,transform.position.z-2) , transform.rotation);
				
				this.collider.tag= "Finish";
				myMissionController.yanginMusluguCount++;
				
				if(randNum==0){
					myGameControl.SendMessage("setScore",10,SendMessageOptions.DontRequireReceiver);	                   		
					myGameControl.SendMessage("setSound" ,18,SendMessageOptions.DontRequireReceiver);
				}
				
				else if(randNum== 1){
					playerControl.SendMessage("AddHealth",7,SendMessageOptions.DontRequireReceiver);
					myMissionController.hearthFindCount++;
					myGameControl.SendMessage("setSound" ,17,SendMessageOptions.DontRequireReceiver);
					
				}else if(randNum==2){
					myMissionController.yarasaCount++;
					myGameControl.SendMessage("setSound" ,19,SendMessageOptions.DontRequireReceiver);
					
				}
				else if(randNum== 3){
					playerControl.SendMessage("IncreaseCurrentBullet",10,SendMessageOptions.DontRequireReceiver);
					myGameControl.SendMessage("setSound" ,16,SendMessageOptions.DontRequireReceiver);
					myMissionController.bulletFindCount++;
					
				}
				// Second effect, spawned at the same offset: one unit up and two back on z.
				Instantiate(effects[4] , new Vector3(transform.position.x,transform.position.y+1,transform.position.z-2) , transform.rotation);
				
				
			}
		}
	}
}
