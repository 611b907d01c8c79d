/*
 * Holds a sopa entry's stats and prices and draws its locked state in the menu. setAll shows or
 * hides lockedPanel and sets the upgrade button's localization key to "Locked" or "Equipment".
 * setLocked is private, reached by message, and unlocks and then redraws.
 */
using UnityEngine;

public class MyPlayerMenuClassSopa : MonoBehaviour
{
	public string sopaName;
	public int sopaPrice;
	public int sopaDamage;
	public int sopaDamagePrice;
	public int sopaPushForce;
	public int sopaPushForcePrice;
	public bool sopaIsLocked;
	public Texture2D sopaTexture;
	
	public UILabel uILabelCurrentLabelName;
	public UILocalize upgradeButtonLocalization;
	public Transform lockedPanel;
	public Vector3 scaleFactor;//make bigger for animation
	public int rotateFactorZ;// rotate Witha animation
	
	void Start()
	{
		setAll();
	}
	
	// makes available to players
	private void setLocked()
	{
		sopaIsLocked = false;
		setAll();
	}
	//sets for sopa locked or not
	private void setAll()
	{
		if(sopaIsLocked)
		{
			lockedPanel.gameObject.SetActive(true);
			// Disabling the component, changing the key, then enabling it again makes it go
			// through its enable step with the new key already set.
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
		// Overwritten from the label on every refresh, so a name typed in the inspector does not
		// survive Start.
		sopaName = uILabelCurrentLabelName.text;
	} 
}
