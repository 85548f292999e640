/*
 * Shows a rewarded Unity Ads video, initializing ads in test mode and polling each frame until one
 * is ready; a finished view after freecoins unlocks the current item via watchavideo.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;


public class unityadsdisplay2 : MonoBehaviour
{


	public bool addisp;




	public void freecoins()
	{

		addisp = true;
		Loadads();

	}


	public void Loadads()
	{

		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
		StartCoroutine(ShowAdWhenReady());
	}



	IEnumerator ShowAdWhenReady()
	{
		while (!Advertisement.IsReady())
			yield return null;
		Advertisement.Show("rewardedVideo", new ShowOptions() { resultCallback = HandleAdResult });

	}


	private void HandleAdResult(ShowResult result)

	{
		switch (result)

		{

			case ShowResult.Finished:

				// Only freecoins sets this flag, and it is cleared here, so one finished ad grants
				// one reward; calling Loadads alone grants none.
				if (addisp)
				{
					addisp = false;

					GameObject.Find("StaticObject").GetComponent<watchavideo>().watchavideoitem(GameManagerScript.currentitemName);

				}

				Debug.Log("Players get coins" );




				break;
			case ShowResult.Skipped:

				Debug.Log("Player did not watch");
				break;

			case ShowResult.Failed:

				Debug.Log("Player failed to lunch");
				break;
		}
	}
}
