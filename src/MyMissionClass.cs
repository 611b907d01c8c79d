/*
 * Holds one mission's id, description text, completion flag and gold reward.
 */
using UnityEngine;

public class MyMissionClass : MonoBehaviour {

	public int misID;
	public string desc;
	public bool isCompleted;
	public int goldEarn;
}
