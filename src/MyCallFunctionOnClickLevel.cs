/*
 * On click, calls the method named in funcionName on the game controller's GameObject.
 */
using UnityEngine;

public class MyCallFunctionOnClickLevel : MonoBehaviour {

	public MyGameControl myGameControl;
	public string funcionName;
	
	void OnClick()
	{
		myGameControl.SendMessage(funcionName,SendMessageOptions.DontRequireReceiver);
	}
}
