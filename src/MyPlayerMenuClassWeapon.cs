/*
 * Holds a weapon entry's stats and prices and draws its locked state. setAll shows or hides
 * lockedPanel and switches the upgrade button's localization key between "Locked" and "Equipment".
 * setLocked is private and reached by message; it unlocks and then redraws.
 */
using UnityEngine;

public class MyPlayerMenuClassWeapon : MonoBehaviour
{
	
	public int weaponDamage;
	public int weaponDamagePrice;
	public string weapoName;
	public int weaponBulletCapacity;
	public int weaponBulletCapacityPrice;
	public bool weaponIsLocked;
	public int weaponPrice;
	public Texture2D weaponTexture;
	public UILabel uILabelCurrentLabelName;
	public UILocalize upgradeButtonLocalization;
	public Transform lockedPanel;
	public Vector3 scaleFactor;
	
	void Start()
	{
		setAll();
	}
	
	// makes available for the player to select me
	private void setLocked()
	{
		weaponIsLocked = false;
		setAll();
	}
	
	// sets localization key for locked or not locked
	private void setAll()
	{
		if(weaponIsLocked)
		{
			lockedPanel.gameObject.SetActive(true);
			// The key is changed while the component is disabled, so re-enabling it runs its
			// enable step with the new key.
			upgradeButtonLocalization.enabled = false;
			upgradeButtonLocalization.key = "Locked";
			upgradeButtonLocalization.enabled = true;
		}else
		{
			lockedPanel.gameObject.SetActive(false);
			upgradeButtonLocalization.enabled = false;
			upgradeButtonLocalization.key = "Equipment";
			upgradeButtonLocalization.enabled = true;
		}
		// Copied from the label on each refresh, replacing any inspector value.
		weapoName = uILabelCurrentLabelName.text;
	} 
}
