/*
 * Counts down an item's remaining video views in PlayerPrefs; at zero it sets the item's own key
 * to 1 and refreshes the price display and watch-video state.
 */
using UnityEngine;

public class watchavideo : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

	}

	public void watchavideoitem(string item)
	{

		// A missing key reads as 0, so such an item unlocks on the first call.
		if(PlayerPrefs.GetInt("watchavideo" + item)>0)
        {

			PlayerPrefs.SetInt("watchavideo" + item, PlayerPrefs.GetInt("watchavideo" + item) - 1);


		}
        else
        {
			Debug.Log( item + PlayerPrefs.GetInt(item)) ;
			PlayerPrefs.SetInt(item, 1);

			CustomizationCameraMovement.ccm.updatedisplayprice();
			GameManagerScript.gm.watchavideodisable();
			Debug.Log(item + PlayerPrefs.GetInt(item));

		}
	}
}
