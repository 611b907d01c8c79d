using UnityEngine;

public class MyPlayerUpgrade : MonoBehaviour 
{
	public MyMenuController myMenuController;
	public int upgradeID;// 0 notbullet 1 ->upgradem2
	
	//because of using myMessage...
	private void OnClick()
	{
		// Sends the upgradeID as the single int argument; MyMenuController must define
		// UpgradePlayerBtn.
		myMenuController.SendMessage("UpgradePlayerBtn",upgradeID,SendMessageOptions.RequireReceiver);// CalledFrom MyMenuController SendMessage
	}
}
