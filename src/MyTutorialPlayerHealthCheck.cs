/*
 * Once the player's health falls to 40 or below, clicks the reset button and sends PlayerDieMod to
 * the player, only once per instance because of checkedFirst.
 */
using UnityEngine;

public class MyTutorialPlayerHealthCheck : MonoBehaviour {

	public UIButton uIButtonRest;
	
	public PlayerControl playerControl;
	
	public bool checkedFirst;
	
	void Start () {
		playerControl = GameObject.FindWithTag("Player").GetComponent("PlayerControl") as PlayerControl;
	}
	
	void Update () {
		if(playerControl.playerHealth <= 40f && !checkedFirst){
			uIButtonRest.SendMessage("OnClick",SendMessageOptions.DontRequireReceiver);
			checkedFirst = true;
			
			playerControl.SendMessage("PlayerDieMod", SendMessageOptions.DontRequireReceiver);
		}
		
	}
}
