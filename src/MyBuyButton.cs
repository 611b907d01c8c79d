/*
 * Forwards a press of this button to the menu controller's checkBuyButton handler.
 */
using UnityEngine;

public class MyBuyButton : MonoBehaviour {
	
	public MyMenuController myMenuController;
	
	void OnPress(bool isDown)
	{
		if(isDown)
		{
			myMenuController.SendMessage("checkBuyButton",SendMessageOptions.DontRequireReceiver);
		}
	}
}
