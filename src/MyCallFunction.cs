/*
 * On press-down, calls the method named by funcionName on the menu controller's GameObject, with
 * no error if nothing receives it.
 */
using UnityEngine;

public class MyCallFunction : MonoBehaviour {
	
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
