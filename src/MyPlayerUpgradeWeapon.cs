using UnityEngine;

public class MyPlayerUpgradeWeapon : MonoBehaviour 
{
	public MyMenuController myMenuController;
	public int upgradeID;// 0 notbullet 1 ->upgradem2
	
	//because of using myMessage...
	private void OnClick()
	{
		// Sends the upgradeID as the single int argument; MyMenuController must define
		// UpgradePlayerWeaponSopaBtn.
		myMenuController.SendMessage("UpgradePlayerWeaponSopaBtn",upgradeID,SendMessageOptions.RequireReceiver);// CalledFrom MyMenuController SendMessage
	}
}
