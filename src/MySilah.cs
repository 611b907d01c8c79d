/*
 * Keeps the player's isFire flag true while this button is held, and finds the player by tag if
 * none was assigned.
 */
using UnityEngine;

public class MySilah : MonoBehaviour {
	
	public PlayerControl myPly;

	void Start () 
	{
		if (myPly == null) 
		{
			myPly =  GameObject.FindWithTag("Player").GetComponent ("PlayerControl") as PlayerControl;
		}
	}
	
	void OnPress(bool isDown)
	{
		if(isDown)
		{
			myPly.isFire = true;
		}
		else
		{
			myPly.isFire = false;
		}
	}
}
