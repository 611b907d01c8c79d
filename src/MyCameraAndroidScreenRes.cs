/*
 * At startup, gives every camera in cameraGames one fixed aspect value when the screen size
 * matches an entry in a list of resolutions. On any other size the cameras keep the aspect they
 * already had.
 */
using UnityEngine;

public class MyCameraAndroidScreenRes : MonoBehaviour
{	
	private float aspRatio;
	public  Camera[] cameraGames = new Camera[1];
	/// <summary>
	/// Stays false unless one of the listed sizes matched, so unlisted screens skip the loop below.
	/// </summary>
	private bool isCheck;
	
	void Start()
	{
		
		//set aspect ratio for android screen
		if(Screen.width == 1280 && Screen.height == 800)
		{
			// Every listed size gets 1.6.
			aspRatio = 1.6f;
			isCheck = true;
		}else if(Screen.width == 1280 && Screen.height == 720)
		{
				aspRatio = 1.6f;
				isCheck = true;
		}else if(Screen.width == 800 && Screen.height == 480)
		{
			aspRatio = 1.6f;
			isCheck = true;
		}else if(Screen.width == 1024 && Screen.height == 600)
		{
			aspRatio = 1.6f;
			isCheck = true;
		}else if(Screen.width == 320 && Screen.height == 240)
		{
			aspRatio = 1.6f;
			isCheck = true;
		}else if(Screen.width == 480 && Screen.height == 320)
		{
			aspRatio = 1.6f;
			isCheck = true;
		}else if(Screen.width == 1920 && Screen.height == 1080)
		{
			aspRatio = 1.6f;
			isCheck = true;
		}else if(Screen.width == 960 && Screen.height == 540)
		{
			aspRatio = 1.6f;
			isCheck = true;
		}else if(Screen.width == 854 && Screen.height == 480)
		{
			aspRatio = 1.6f;
			isCheck = true;
		}else if(Screen.width == 1920 && Screen.height == 1200)
		{
			aspRatio = 1.6f;
			isCheck = true;
		}
		if(isCheck)
		{
			// Every slot of cameraGames must be filled in the inspector before Start runs.
			for(int i = 0; i< cameraGames.Length;i++)
			{
				cameraGames[i].aspect = aspRatio; 
			}	
		}
	}
}
