/*
 * Makes the camera ease toward a target found by tag, offset sideways, vertically and back by
 * distance, until the game is over. It also shakes shakeObj in local space with iTween on request.
 */
using UnityEngine;

public class MyShakeCamera : MonoBehaviour {
	
	public float followSpeed 		= 1;
	public float distance 			= 10;
	
	public AudioSource sndPatla;
	
	public MyGameControl myGameControl;
	
	public Transform target;
	public float verticalOffset;
	public float horizontalOffset;
	
	public GameObject shakeObj;
	
	
	public void Start(){
		target = GameObject.FindWithTag("EditorOnly").GetComponent("Transform") as Transform;
	}

	void LateUpdate () {
		if(!myGameControl.isGameOver){
			Vector3 wantedPosition;
		
			wantedPosition = new Vector3(target.position.x+horizontalOffset, target.position.y+verticalOffset, target.position.z - distance); 
			
        	// The Lerp factor is followSpeed times deltaTime: at a followSpeed of 1 and 60 fps,
        	// the camera covers about 1.7% of the remaining gap each frame.
        	transform.position = Vector3.Lerp (transform.position, wantedPosition, followSpeed * Time.deltaTime);
		}
		
	}
	
	void ShakeStart(){
	
		iTween.ShakePosition(shakeObj, iTween.Hash("y", 0.08, "time", 0.7f, "easetype", iTween.EaseType.easeInOutElastic, "islocal", true, "ignoretimescale", true));

	}
	
	public void DoShake(){
		
		// ignoretimescale keeps the shake running even when Time.timeScale is 0.
		iTween.ShakePosition(shakeObj, iTween.Hash("x", 0.07f, "y", 0.08, "time", 0.7f, "easetype", iTween.EaseType.easeInOutElastic, "islocal", true, "ignoretimescale", true));
		if(myGameControl.soundOn){
			sndPatla.Play();
		}
	}
}
