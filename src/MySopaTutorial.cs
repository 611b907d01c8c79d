/*
 * Copies whether this button is held into the tutorial controller's isSopaPress flag.
 */
using UnityEngine;

public class MySopaTutorial : MonoBehaviour {
	
	public MyTutorialController myTutorialController;

	void OnPress(bool isDown)
	{
		if(isDown)
		{
			myTutorialController.isSopaPress = true;
		}
		else
		{
			myTutorialController.isSopaPress = false;
		}
	}	
}
