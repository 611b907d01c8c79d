/*
 * On click, calls funcionName on the menu controller and passes val as its only argument.
 */
using UnityEngine;

public class MyCallFunctionWithVal : MonoBehaviour {
	
	public MyMenuController myMenuController;
	public string funcionName;
	public int val;
	
	void OnClick()
	{
		myMenuController.SendMessage(funcionName, val, SendMessageOptions.DontRequireReceiver);	
	}
}
