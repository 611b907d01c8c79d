/*
 * Tracks gameplay counters and, each frame, checks up to three active missions against thresholds,
 * awarding gold and showing a popup when one is met. Start clears the session flags, works out how
 * many missions remain from the saved total, and fills the three active slots from missions not
 * yet saved as done. Update calls CheckMission for each active slot, and CheckMission compares the
 * counter tied to that mission id. When a condition is met it calls ShowPanel, which shows the
 * popup, marks the mission done, saves progress, adds gold and ticks the slot's checkbox.
 * ustPanelGoster and ShowPanel share missionPanelSelect to take turns between two popup prefabs.
 */
using UnityEngine;

public class MyMissionController : MonoBehaviour {

	public MyGameControl myGameControl;
	
	private PlayerControl playerControl;
	
	
	public Transform parentWindow;
	
	private UILocalize ustPanelLabelLocalize;
	
	private UILocalize UstPanelLocalize;
	
	/// <summary>
	/// Description labels for the active slots; SetInitMission fills at most the first three,
	/// because it stops once j reaches 3.
	/// </summary>
	public UILocalize[] missDescKey = new UILocalize[4];

	public UICheckbox[] missCheckBox = new UICheckbox[4];

	/// <summary>
	/// Full mission list; SetInitMission reads each entry's saved state from the key "mission" plus
	/// the entry's index, and ShowPanel indexes this list with the mission number it is given.
	/// </summary>
	public MyMissionClass[]	missions = new MyMissionClass[3];
	
	/// <summary>
	/// Three active slots whose misID values drive Update's checks; SetInitMission overwrites the
	/// fields of the existing objects rather than replacing them.
	/// </summary>
	public MyMissionClass[]	curMission = new MyMissionClass[3];
	
	/// <summary>
	/// Two popup prefabs used in turn; the code expects each to contain a label tagged lblUstPanel
	/// or lblUstPanelOther respectively.
	/// </summary>
	public Transform ustPanelPref;
	
	public Transform ustPanelPrefOther;

	private string curDesc;
	
	/// <summary>
	/// Progress counters compared against fixed thresholds in CheckMission and starting at 0; one
	/// counter can serve several missions, e.g. lambaHitCount is tested at 4, 10 and 15.
	/// </summary>
	public int copKutusuHitCount = 0;
	public int arabaHitCount = 0;
	public int lambaHitCount = 0;
	public int yarasaCount = 0;
	public int zombiIkenBiteCount = 0;
	public int baltaKilledCount = 0;
	public int tavaKilledCount = 0;
	public int SteakKilledCount = 0;
	public int HummerKilledCount = 0;
	public int yanginMusluguCount = 0;
	public int parkCarHitCount  = 0;
	public int hearthFindCount = 0;
	public int bulletFindCount = 0;
	public int zombieIkenArabaBiteCount = 0;
	public int arabayaDonustugundeKillCount = 0;
	public int kilicKilledCount = 0;
	public int zombiyeDonusmesiCount = 0;
	
	/// <summary>
	/// Weapon counters that CheckMission compares against 15 or 20.
	/// </summary>
	public int weaponMasi = 0;
	public int weaponBork = 0;
	public int weaponUske = 0;
	public int weaponSeke = 0;
	public int weaponSibac = 0;
	public int weaponZipker = 0;
	
	/// <summary>
	/// Missions left to do, equal to missions.Length minus the saved totalMission; this decides how
	/// many active slots Update checks.
	/// </summary>
	private int tmpKalanMission;
	
	public UILabel uILabelMissComplated;
	/// <summary>
	/// Either 0 or 1; picks which popup prefab the next popup uses and is flipped after every
	/// popup.
	/// </summary>
	private int missionPanelSelect = 0;

	void Start () {	
	
		// The player is looked up by tag only when no reference is set yet.
		if(playerControl == null)
			playerControl = GameObject.FindWithTag("Player").GetComponent("PlayerControl") as PlayerControl;
		
		// Completion flags are cleared for the session. Saved progress lives in PlayerPrefs and
		// only takes effect through SetInitMission picking unfinished missions.
		for(int i=0 ; i<missions.Length ; i++){
			missions[i].isCompleted = false;
		}
		
		// Example: 40 missions with 38 saved as done gives 2, so Update checks only the first two
		// slots. PlayerPrefs.GetInt returns 0 for a missing key, so a new player starts with every
		// mission remaining.
		tmpKalanMission = missions.Length - PlayerPrefs.GetInt("totalMission");
		
		SetInitMission();
	
	}
	
	/// <summary>
	/// Shows a timed popup with a fixed message. A val of 1 selects key zombieOl and 2 selects
	/// yerAlti; any other value leaves the key the new clone's prefab already carries.
	/// </summary>
	void ustPanelGoster(int val){
			
		if(missionPanelSelect == 0){
			Transform clone;
			// The clone is destroyed after 3 seconds. Because the prefabs alternate, a popup shown
			// while the previous clone still exists looks up a tag that clone does not carry.
			clone = (Transform)Instantiate(ustPanelPref, new Vector3(-0.4086471f, 1.294046f,0), Quaternion.identity);
			clone.parent = parentWindow;
			Destroy(clone.gameObject, 3);
			
			// The label is disabled, given its new key and enabled again, so that the component
			// picks up the new key when it is re-enabled.
			ustPanelLabelLocalize = GameObject.FindWithTag("lblUstPanel").GetComponent("UILocalize") as UILocalize;
				ustPanelLabelLocalize.enabled = false;
			if(val == 1)
				ustPanelLabelLocalize.key = "zombieOl";
			if(val == 2)
				ustPanelLabelLocalize.key = "yerAlti";
				
			ustPanelLabelLocalize.enabled = true;
			
			// The next popup uses the other prefab.
			missionPanelSelect = 1;
		}
		else if(missionPanelSelect == 1){				

			Transform clone;
			clone = (Transform)Instantiate(ustPanelPrefOther, new Vector3(-0.4086471f, 1.294046f,0), Quaternion.identity);
			clone.parent = parentWindow;
			Destroy(clone.gameObject, 3);
			
			ustPanelLabelLocalize = GameObject.FindWithTag("lblUstPanelOther").GetComponent("UILocalize") as UILocalize;
				ustPanelLabelLocalize.enabled = false;
			if(val == 1)
				ustPanelLabelLocalize.key = "zombieOl";
			if(val == 2)
				ustPanelLabelLocalize.key = "yerAlti";
			ustPanelLabelLocalize.enabled = true;
			
			missionPanelSelect = 0;
		}
		
	}
	
	
	/// <summary>
	/// Awards a mission: shows its text under key "miss" plus its misID, marks it completed, saves
	/// it, adds its gold and ticks the matching active checkbox. missNumber serves both as the
	/// index into missions and as the suffix of the saved key.
	/// </summary>
	void ShowPanel(int missNumber){
		
		if(missionPanelSelect == 0){
			Transform clone;
			clone = (Transform)Instantiate(ustPanelPref, new Vector3(-0.4086471f, 1.294046f,0), Quaternion.identity);
			clone.parent = parentWindow;
			Destroy(clone.gameObject, 3);
			
			ustPanelLabelLocalize = GameObject.FindWithTag("lblUstPanel").GetComponent("UILocalize") as UILocalize;
			ustPanelLabelLocalize.enabled = false;
			ustPanelLabelLocalize.key = "miss"+missions[missNumber].misID;
			ustPanelLabelLocalize.enabled = true;
			
			missionPanelSelect = 1;
		}
		else if(missionPanelSelect == 1){				

			Transform clone;
			clone = (Transform)Instantiate(ustPanelPrefOther, new Vector3(-0.4086471f, 1.294046f,0), Quaternion.identity);
			clone.parent = parentWindow;
			Destroy(clone.gameObject, 3);
			
			ustPanelLabelLocalize = GameObject.FindWithTag("lblUstPanelOther").GetComponent("UILocalize") as UILocalize;
			ustPanelLabelLocalize.enabled = false;
			ustPanelLabelLocalize.key = "miss"+missions[missNumber].misID;
			ustPanelLabelLocalize.enabled = true;
			
			missionPanelSelect = 0;
		}
		
		// CheckMission runs every frame, so this flag is what stops the same mission from being
		// awarded again.
		missions[missNumber].isCompleted = true;
		
		// Saves the mission as done and raises the saved total. The total only affects
		// tmpKalanMission on the next Start, not the count for this session.
		PlayerPrefs.SetInt("mission"+missNumber,1);
		PlayerPrefs.SetInt("totalMission", PlayerPrefs.GetInt("totalMission") + 1);
		
		
		// Example: 120 gold plus a goldEarn of 50 gives 170.
		myGameControl.currentGolds += missions[missNumber].goldEarn;
		
		// Ticks the checkbox of the first active slot whose misID equals missNumber, checking
		// slots in the order 0, 1, 2.
		for(int i=0 ; i<missions.Length ; i++){
			if(curMission[0].misID == missNumber){
				missCheckBox[0].isChecked = true;
				break;
			}
			else if(curMission[1].misID == missNumber){
				missCheckBox[1].isChecked = true;
				break;
			}
			if(curMission[2].misID == missNumber){
				missCheckBox[2].isChecked = true;
				break;
			}
		}
	}
	
	/// <summary>
	/// Fills the active slots, in mission order, with the first missions whose saved flag is 0.
	/// Example: with missions 0 and 2 saved as done, slots 0 to 2 get missions 1, 3 and 4. If fewer
	/// than three missions are pending, the leftover slots keep their earlier values.
	/// </summary>
	void SetInitMission(){
		
		int j=0;
		
		for(int i=0 ; i<missions.Length ; i++){
			// A missing key reads as 0, so a mission that was never saved counts as pending.
			if(PlayerPrefs.GetInt("mission"+i) == 0){
				// Uses the same disable, set key, enable sequence as the popups, so the
				// description label shows the new key.
				missDescKey[j].enabled = false;
				missDescKey[j].key = "miss"+missions[i].misID;
				missDescKey[j].enabled = true;
				curMission[j].misID = missions[i].misID;
				curMission[j].desc = missions[i].desc;
				curMission[j].isCompleted = false;
				missCheckBox[j].isChecked = false;
				j++;
				if(j==3)
					break;
			}
		}	
		
	}
	
	/// <summary>
	/// Checks only as many slots as there are missions remaining, up to three.
	/// </summary>
	void Update () {
		if(tmpKalanMission >= 3){
			CheckMission(curMission[0].misID);
			CheckMission(curMission[1].misID);
			CheckMission(curMission[2].misID);
		}
		else if(tmpKalanMission == 2){
			CheckMission(curMission[0].misID);
			CheckMission(curMission[1].misID);
		}
		else if(tmpKalanMission == 1){
			CheckMission(curMission[0].misID);
		}
		else if(tmpKalanMission == 0){
			// Setting -1 makes this branch run only once. No branch matches a negative value, so
			// Update does nothing after that.
			tmpKalanMission = -1;
			uILabelMissComplated.enabled = true;
		}
	}
	
	
	/// <summary>
	/// Maps a mission id to its condition; when the condition is met, the mission is awarded
	/// through ShowPanel unless it is already completed. Ids outside 0 to 39 fall through to
	/// default and never complete.
	/// </summary>
	void CheckMission(int misNum){
		switch (misNum)
	 	{
			 case 0:
				// Mission 0 needs at least 5 zombies killed in total.
				if(myGameControl.totalKillZombie >=5){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 1:
				if(copKutusuHitCount >= 3){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 2:
				if(lambaHitCount >= 4){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 3:
				// A distance test on the moving platform's x position, also used by mission 26 at
				// 600: an x of 305 passes here, while 299 does not.
				if(myGameControl.movePlatform.transform.position.x >= 300){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 4:
				if(yarasaCount >= 3){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 5:
				if(zombiIkenBiteCount >= 3){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 6:
				if(myGameControl.carDesCnt >= 2){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 7:
				if(baltaKilledCount >= 10){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 8:
				if(yanginMusluguCount >= 3){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 9:
				if(parkCarHitCount >= 4){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 10:
				if(hearthFindCount >= 4){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 11:
				if(bulletFindCount >= 5){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 12:
				if(zombieIkenArabaBiteCount >= 2){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 13:
				if(kilicKilledCount >= 10){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 14:
				if(zombiyeDonusmesiCount >= 3){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 15:
				if(arabayaDonustugundeKillCount >= 5){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 16:
				if(tavaKilledCount >= 8){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 17:
				if(lambaHitCount >= 10){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 18:
				if(SteakKilledCount >= 10){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 19:
				if(parkCarHitCount >= 10){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 20:
				if(weaponMasi >= 15){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 21:
				if(HummerKilledCount >= 10){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 22:
				// Missions 22 and 23 read counters kept on MyGameControl rather than on this
				// component.
				if(myGameControl.countYerAltinda >= 2){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 23:
				if(myGameControl.totalKillZombieYerAlti >= 3){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 24:
				if(lambaHitCount >= 15){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 25:
				if(weaponBork >= 15){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 26:
				if(myGameControl.movePlatform.transform.position.x >= 600){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 27:
				if(weaponUske >= 15){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 28:
				if(zombiyeDonusmesiCount >= 7){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 29:
				if(yarasaCount >= 8){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 30:
				if(weaponSeke >= 20){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 31:
				if(myGameControl.totalKillZombie >=50){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 32:
				if(copKutusuHitCount >= 10){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 33:
				if(weaponSibac >= 20){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 34:
				if(hearthFindCount >= 15){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 35:
				if(weaponZipker >= 20){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 36:
				if(zombiIkenBiteCount >= 10){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 37:
				if(myGameControl.totalKillZombieYerAlti >= 10){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 38:
				if(arabayaDonustugundeKillCount >= 15){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
	 		 case 39:
				// Uses the same counter as missions 0 and 31, with the highest threshold, 60.
				if(myGameControl.totalKillZombie >=60){
					if(!missions[misNum].isCompleted){
						ShowPanel(misNum);
					}
				}
 				break;
			 default:
 				break;
	 	}
	}
	
	
}
