/*
 * On press, stores device type 3 and loads the menu scene.
 */
using UnityEngine;

public class MyInitTouchBtn : MonoBehaviour {

	void OnPress (bool isDown)
	{
		if(isDown){
			PlayerPrefs.SetInt("deviceType", 3);
			Application.LoadLevel("menu");
		}
	}
}
