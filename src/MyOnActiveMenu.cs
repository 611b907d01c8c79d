using UnityEngine;

public class MyOnActiveMenu : MonoBehaviour 
{
	
	/// <summary>
	/// The receiver must have a method named funcName taking an int, or RequireReceiver logs an
	/// error.
	/// </summary>
	public MyMenuController myMenuController;//for reference myMenuController
	private bool isCheckedBoxChecked;
	public string funcName;
	//unity 3.5 OnActive isChecked is not sending right variable it sends just inverse somehow.
	private void OnActivate(bool isChecked)
	{
		// The stored flag is the inverse of the incoming value, so OnClick sends 1 when OnActivate
		// last received false.
		if(isChecked)
			isCheckedBoxChecked = false;
			
		else
			isCheckedBoxChecked = true;
	}
	// OnClick event from EventListener
	private void OnClick()
	{
		//if checked send with 1 parameter  
		if( isCheckedBoxChecked)
			myMenuController.SendMessage(funcName,1,SendMessageOptions.RequireReceiver);
		//if not checked send with 0 parameter			
		else
			myMenuController.SendMessage(funcName,0,SendMessageOptions.RequireReceiver);
	}
	
}
