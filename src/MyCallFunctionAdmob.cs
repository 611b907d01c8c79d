/*
 * On press-down, calls the method named in funcionName on the advertisement manager's GameObject.
 */
using UnityEngine;

public class MyCallFunctionAdmob : MonoBehaviour {
	
	public AdvertisementManager admob;
	public string funcionName;
	
	void OnPress(bool isDown)
	{
		if(isDown)
		{
			admob.SendMessage(funcionName,SendMessageOptions.DontRequireReceiver);
		}
	}
}
