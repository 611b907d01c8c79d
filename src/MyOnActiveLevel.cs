using UnityEngine;

public class MyOnActiveLevel : MonoBehaviour
{
	
	/// <summary>
	/// The receiver must have a method named funcName taking an int, or RequireReceiver logs an
	/// error.
	/// </summary>
	public MyGameControl myGameControl;//for reference myGameControl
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
			myGameControl.SendMessage(funcName,1,SendMessageOptions.RequireReceiver);
		//if not checked send with 0 parameter			
		else
			myGameControl.SendMessage(funcName,0,SendMessageOptions.RequireReceiver);
	}
	
}
