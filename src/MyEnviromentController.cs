/*
 * Drives spawning over a run. Car health is loaded from PlayerPrefs on start and saved on
 * GameOver. Cars spawn on two timers, and envPrefab and kolBacakPref objects spawn as movePosition
 * moves forward along x. After GameOver all spawning stops, and most spawns are skipped while
 * myGameControl.isYerAltinda is set.
 */
using UnityEngine;

public class MyEnviromentController : MonoBehaviour {
	private float lastTime;
	private float lastTime1;
	public MyGameControl myGameControl;
	public int healtInc;
	public Transform spawnPoint;
	public Transform spawnPoint1;
	public Transform spawnPointOnLamba;
	public Transform movePosition;
	public Transform[] carPrefab = new Transform[2];
	public MyCarControl[] myCarControl = new MyCarControl[4];
	private int randNum;
	private bool isGameOver;
	private float tmpMovePos;
	public Transform[] envPrefab = new Transform[2];
	public Transform[] kolBacakPref = new Transform[3];

	void Start () {

		for (int i = 0; i < myCarControl.Length; i++) {
			// Keys are carHealth plus the array index, and a missing key reads as 0.
			myCarControl[i].health = PlayerPrefs.GetInt("carHealth"+i);	
		}
		lastTime = Time.time;
		lastTime1 = Time.time;
	}
	void GameOver()
	{
		isGameOver = true;
		SaveHealth();
	}
	void setToStronger()
	{
		// The added health is written to PlayerPrefs only when GameOver calls SaveHealth.
		for (int i = 0; i < myCarControl.Length; i++) {
				myCarControl[i].health+=healtInc;
			
		}
	}
		
	void SaveHealth()
	{
		for (int i = 0; i < myCarControl.Length; i++) {
			
			PlayerPrefs.SetInt("carHealth"+i, myCarControl[i].health);	
		}
	}
	void Update () 
	{
		if(!isGameOver)
		{
			// Every 120 s a car spawns at spawnPoint. The timer resets even when isYerAltinda
			// skipped the spawn, so that slot is lost.
			if(Time.time > lastTime + 120.0f)
			{
				if(!myGameControl.isYerAltinda)
				{
					randNum = Random.Range(0, 4);
					Instantiate(carPrefab[randNum], new Vector3(spawnPoint.transform.position.x, -3.9f, - 0.5f), Quaternion.identity) ;	
				}
				lastTime = Time.time;
			}
			// This timer resets only when isYerAltinda is clear, so a car spawns on the first
			// frame after it clears once 80 s have passed. The car is turned 180° to face the
			// other way.
			if(Time.time > lastTime1 + 80.0f && !myGameControl.isYerAltinda)
			{
				if(!myGameControl.isYerAltinda)
				{
					randNum = Random.Range(0, 4);
					Transform car = (Transform)Instantiate(carPrefab[randNum], new Vector3(spawnPoint1.transform.position.x, -3.9f, - 0.5f), Quaternion.identity);
					car.Rotate(Vector3.up,180);
				}
				lastTime1 = Time.time;
			}
			
			// tmpMovePos keeps the furthest x reached. For example, at x = 80.3 the value
			// truncates to 80, and 80 % 40 == 0, so scenery spawns. tmpMovePos then becomes 81.3,
			// which blocks repeat spawns while x stays below that.
			if(movePosition.position.x >= tmpMovePos )
			{
				tmpMovePos = movePosition.position.x;
				if(!myGameControl.isYerAltinda && (int)tmpMovePos % 40 == 0)
				{
					randNum = Random.Range(0, 10);
					if(randNum == 0 || randNum == 5 || randNum == 8 || randNum == 9)
					{
						Instantiate(envPrefab[randNum], new Vector3(spawnPointOnLamba.transform.position.x, -5.9f, - 1.2f), Quaternion.identity) ;	
					}
					else
					{
						Instantiate(envPrefab[randNum], new Vector3(spawnPoint1.transform.position.x, -3.3f, 2.5f), Quaternion.identity) ;
					}
					tmpMovePos++;
				}
				if(myGameControl.missionKolBacak && (int) tmpMovePos % 15 == 0)
				{
					randNum = Random.Range(0, 4);
					Transform kolBacak = (Transform) Instantiate(kolBacakPref[randNum], new Vector3(spawnPointOnLamba.transform.position.x, -28f, 2.5f), Quaternion.identity) ;
					Destroy(kolBacak.gameObject, 30);
					tmpMovePos++;
				}
					
			}
		}
	}
}
