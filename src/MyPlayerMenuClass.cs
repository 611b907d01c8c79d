/*
 * Holds one player character's menu data and price fields. Start writes the name and price labels.
 * setAll shows the lock sprite and dark background while playerIsLocked is true. setLocked is
 * private, so it is reached by message; it clears the lock and redraws.
 */
using UnityEngine;

public class MyPlayerMenuClass : MonoBehaviour
{
	//tüm bilgiler burda
	public int playerHealth;
	public int playerHealthPrice;
	public string playerName;
	public float playerSpeed;
	public int playerSpeedPrice;
	public int playerExtraDamage;
	public int playerExtraDamagePrice;
	public bool playerIsLocked;
	public int PlayerPrice;
	public UILabel uILabelName;
	public UILabel uILabelPrice;
	public UISprite locked;
	public UISprite bgBlack;

	void Start()
	{
		setAll();
		uILabelName.text = playerName.ToString();
		uILabelPrice.text = PlayerPrice.ToString();
	}
	
	// unlocks the player
	private void setLocked()
	{
		playerIsLocked = false;
		setAll();
	}
	
	//set for if is Locked
	private void setAll()
	{
		// Both sprites are always set together, so they are either both visible or both hidden.
		if(playerIsLocked)
		{
			locked.enabled  = true;
			bgBlack.enabled = true;
		}else
		{
			locked.enabled = false;
			bgBlack.enabled = false;
		}
	}
}
