/*
 * When the button is released, sends pauseGame to the game controller, which is found by the
 * gameCont tag if none was assigned.
 */
using UnityEngine;

public class MyPause : MonoBehaviour {
	
	public MyGameControl myPly;

	void Start () 
	{
		if (myPly == null) 
		{
			myPly =  GameObject.FindWithTag("gameCont").GetComponent ("MyGameControl") as MyGameControl;
		}
	}
	
	void OnPress(bool isDown)
	{
		if(!isDown)
		{
			myPly.SendMessage("pauseGame",SendMessageOptions.DontRequireReceiver);
		}
	}
}
