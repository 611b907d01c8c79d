/*
 * On press-down, calls funcionName on the game controller with val as its argument; release does
 * nothing.
 */
using UnityEngine;

public class MyCallFunctionWithValLevel : MonoBehaviour {
	
	public MyGameControl myGameControl;
	public string funcionName;
	public int val;
	
	void OnPress(bool pressed)
	{
		if(pressed)
		{
		myGameControl.SendMessage(funcionName,val, SendMessageOptions.DontRequireReceiver);	
		}
	}
}
