/*
 * Pressing H plays a burst on the four kanObj objects. Elements 0 and 1 move in opposite
 * directions along local x, and elements 2 and 3 along local y. Each first eases to an inner
 * position over 0.2 s, then moves linearly to a position further out on the same side.
 */
using UnityEngine;

public class myKanControl : MonoBehaviour {
	private Transform myTransform;
	private float lastTime;
	public Transform[] kanObj = new Transform[4];
	// Use this for initialization
	void Start () {
	
	}
	
	void kan()
	{
		// Both tweens for an object are queued at once. The second has a 0.5 s delay, so it starts
		// after the 0.2 s first move ends. Positions are local because islocal is true.
		iTween.MoveTo(kanObj[0].gameObject, iTween.Hash("x",1.296285, "time",.2f,"delay",0, "islocal", true, "easetype", iTween.EaseType.easeInOutQuart));
		iTween.MoveTo(kanObj[0].gameObject, iTween.Hash("x",2.05462, "time",.2f,"delay",.5, "islocal", true, "easetype", iTween.EaseType.linear));
		
		iTween.MoveTo(kanObj[1].gameObject, iTween.Hash("x",-.8826251, "time",.2f,"delay",0, "islocal", true, "easetype", iTween.EaseType.easeInOutQuart));
		iTween.MoveTo(kanObj[1].gameObject, iTween.Hash("x",-1.53323, "time",.2f,"delay",.5, "islocal", true, "easetype", iTween.EaseType.linear));
		
		iTween.MoveTo(kanObj[2].gameObject, iTween.Hash("y",.5468845, "time",.2f,"delay",0, "islocal", true, "easetype", iTween.EaseType.easeInOutQuart));
		iTween.MoveTo(kanObj[2].gameObject, iTween.Hash("y",1.305422, "time",.2f,"delay",.5, "islocal", true, "easetype", iTween.EaseType.linear));
		
		
		iTween.MoveTo(kanObj[3].gameObject, iTween.Hash("y",-.8979473, "time",.2f,"delay",0, "islocal", true, "easetype", iTween.EaseType.easeInOutQuart));
		iTween.MoveTo(kanObj[3].gameObject, iTween.Hash("y",-1.43976, "time",.2f,"delay",.5, "islocal", true, "easetype", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.H))
		{
			kan();
		}
	}
}
