/*
 * Forwards a press of this button to the menu controller's checkBuyButtonWeapon handler.
 */
using UnityEngine;

public class MyBuyButtonWeapon : MonoBehaviour {
	
	public MyMenuController myMenuController;
	
	void OnPress(bool isDown)
	{
		if(isDown)
		{
			myMenuController.SendMessage("checkBuyButtonWeapon",SendMessageOptions.DontRequireReceiver);
		}
	}
}
