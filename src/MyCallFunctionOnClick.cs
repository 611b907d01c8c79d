/*
 * Fires on press-down rather than on click, calling the method named by funcionName on the menu
 * controller.
 */
using UnityEngine;

public class MyCallFunctionOnClick : MonoBehaviour {
	
	public MyMenuController myMenuController;
	public string funcionName;
	
	void OnPress(bool isDown)
	{
		if(isDown)
		{
			myMenuController.SendMessage(funcionName,SendMessageOptions.DontRequireReceiver);
		}
	}
}
