using UnityEngine;

public class MyPlayerWeaponSet : MonoBehaviour
{
	public int currentWeapon;
	public MyMenuController myMenuController;// reference to menu controller
	public MyPlayerMenuClassWeapon myPlayerMenuClassWeapon;
	public UIButtonTween uIButtonTween; //scale button with tween animation
	
	// Events
	private void OnPress(bool pressed)
	{
		// Only the press-down sets the direction; release leaves it as is, so the tween runs
		// forward for locked items.
		if(pressed) // it is pressed
		{
			if(myPlayerMenuClassWeapon.weaponIsLocked) // if locked
				uIButtonTween.playDirection = AnimationOrTween.Direction.Forward; // play forward as large
			else
				uIButtonTween.playDirection = AnimationOrTween.Direction.Reverse; // play backwards as normal
		}
	}
	
	private void OnClick()
	{
		// The index must be set before the message, since setLoadMenuItemWeapon reads it from the
		// controller.
		myMenuController.currentSelectedWeaponInd = currentWeapon ;//set selected weapon index
		myMenuController.SendMessage("setLoadMenuItemWeapon",SendMessageOptions.RequireReceiver);// change in myMenuController
	}
	//End
}
