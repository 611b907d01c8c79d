/*
 * Each press-down turns this button 30° about its z axis and asks the player to switch through
 * ChangeIndexWeapon. The player is found by tag if none was assigned.
 */
using UnityEngine;

public class MyWeaponChanger : MonoBehaviour {
	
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
			transform.Rotate(Vector3.forward, 30);
			myPly.SendMessage("ChangeIndexWeapon",SendMessageOptions.DontRequireReceiver);
		}
	}
}
