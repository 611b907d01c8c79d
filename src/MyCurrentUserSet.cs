/*
 * Clicking selects this entry's player slot in the menu controller, asks the menu to reload the
 * shown player item, and then sets the tween direction and the locked flag from this player's lock
 * state.
 */
using UnityEngine;

public class MyCurrentUserSet : MonoBehaviour {

	public int currentUser;
	public MyMenuController myMenuController;
	public MyPlayerMenuClass myPlayerMenuClass;
	public UIButtonTween uIButtonTween;
	
	void OnClick()
	{
			// SendMessage runs synchronously, so the index is stored first and any handler that
			// reads currentSelectedUserInd sees this slot.
			myMenuController.currentSelectedUserInd = currentUser;
			myMenuController.SendMessage("setLoadMenuItemPlayer",SendMessageOptions.DontRequireReceiver);	
			
			if(myPlayerMenuClass.playerIsLocked)
			{
				// A locked player plays the tween forward; an unlocked one plays it in reverse.
				uIButtonTween.playDirection = AnimationOrTween.Direction.Forward;
				myMenuController.SendMessage("setSelectedPlayerLockedOrNot",true,SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				uIButtonTween.playDirection = AnimationOrTween.Direction.Reverse;
				myMenuController.SendMessage("setSelectedPlayerLockedOrNot",false,SendMessageOptions.DontRequireReceiver);
			}
	}
}
