using UnityEngine;

public class MyPlayerSopaSet : MonoBehaviour
{
	public int currentSopa;
	public MyMenuController myMenuController;// reference to menu controller
	public MyPlayerMenuClassSopa myPlayerMenuClassSopa;
	public UIButtonTween uIButtonTween; //scale button with tween animation
	
	
	// Events
	private void OnPress(bool pressed)
	{
		// Only the press-down sets the direction; release leaves it as is, so the tween runs
		// forward for locked items.
		if(pressed) // it is pressed
		{
			if(myPlayerMenuClassSopa.sopaIsLocked) // if locked
				uIButtonTween.playDirection = AnimationOrTween.Direction.Forward; // play forward as large
			else
				uIButtonTween.playDirection = AnimationOrTween.Direction.Reverse; // play backwards as normal
		}
	}
	
	private void OnClick()
	{
		// The index must be set before the message, since setLoadMenuItemSopa reads it from the
		// controller.
		myMenuController.currentSelectedSopaInd = currentSopa ;//set selected sopa index
		myMenuController.SendMessage("setLoadMenuItemSopa",SendMessageOptions.RequireReceiver);// change in myMenuController
	}
	//End
}
