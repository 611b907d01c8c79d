/*
 * Sends the method named in funcionName to the tutorial controller when the button is pressed
 * down, not when it is released.
 */
using UnityEngine;

public class MyTutrialPress : MonoBehaviour
{
	public MyTutorialController myTutorialController;
	public string funcionName;
	
	private void OnPress(bool pressed)
	{
		if(pressed)
			myTutorialController.SendMessage(funcionName,SendMessageOptions.RequireReceiver);
	}
}
