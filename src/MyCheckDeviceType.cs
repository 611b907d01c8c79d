/*
 * Sets the deviceType preference to 0 if unset, and can enable a collider.
 */
using UnityEngine;

public class MyCheckDeviceType : MonoBehaviour
{
	private void Start()
	{
		if (!PlayerPrefs.HasKey("deviceType"))
		{
			PlayerPrefs.SetInt("deviceType", 0);
		}
	}

	private void EnableCollider()
	{
		this.col.enabled = true;
	}

	public Collider col;
}
