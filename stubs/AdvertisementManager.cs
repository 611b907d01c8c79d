// Stand-in for the ad plug-in (ads are not rebuilt here): it only records whether an ad shows,
// and reports each change for the host to print.
using UnityEngine;

public class AdvertisementManager : MonoBehaviour
{
	public bool adShown;

	public void AdShow()
	{
		adShown = true;
		Engine.Log("ad", "shown");
	}

	public void AdHide()
	{
		adShown = false;
		Engine.Log("ad", "hidden");
	}
}
