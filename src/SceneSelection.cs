/*
 * Runs the map-select screen. Safari (M1) is always open. Jungle (M2) opens once the saved
 * Totalscore reaches 5000 or purchase is 1. Picking a map stores its name under "SceneSelection"
 * and loads build index 3. While jungle is locked, a panel offers a rewarded video, and a finished
 * ad adds 1000 to the score.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
public class SceneSelection : MonoBehaviour {

	string Select;

	public Text scoretxt;

	public GameObject watchVideoPanel;

	public GameObject Lock;
	public GameObject price;

	int  scorecount;
	int purchase;

	void Start()
	{
		
		
		scorecount = PlayerPrefs.GetInt ("Totalscore");
		purchase = PlayerPrefs.GetInt ("purchase");
		scoretxt.text = scorecount.ToString ();
	}

	void Update()
	{
Select=		PlayerPrefs.GetString("SceneSelection");
		purchase = PlayerPrefs.GetInt ("purchase");
		// This is polled every frame, so the lock and price hide as soon as either condition
		// holds, for example right after an ad raises the score.
		if (purchase == 1 || PlayerPrefs.GetInt ("Totalscore") >= 5000) {
			Lock.SetActive (false);
			price.SetActive (false);
		}
	}


	public void safari(){
		PlayerPrefs.SetString ("SceneSelection", "M1");
		Application.LoadLevel (3);
	}
	public void jungle(){
if (PlayerPrefs.GetInt ("Totalscore") >= 5000 || purchase == 1) {
			PlayerPrefs.SetString ("SceneSelection", "M2");
			Application.LoadLevel (3);
			// ScoreMinus makes the 5000 charge happen only once, and later visits pass through
			// purchase == 1. For example, a score of 6200 is saved as 1200.
			if (PlayerPrefs.GetInt ("ScoreMinus") == 0) {
				PlayerPrefs.SetInt ("Totalscore", scorecount-5000);
				PlayerPrefs.SetInt("ScoreMinus",1);
			}
			PlayerPrefs.SetInt ("purchase", 1);
		}
		if (PlayerPrefs.GetInt ("Totalscore") < 5000 && purchase==0) {
			watchVideoPanel.SetActive (true);	
		}
	}

	public void ifVideoNotWatched()
	{
	}

	public void ifVideoWatched()
	{
		// It adds to the in-memory copy loaded in Start, then saves it, so the new Totalscore is
		// that copy plus 1000.
		scorecount += 1000;
		PlayerPrefs.SetInt ("Totalscore", scorecount);
	watchVideoPanel.SetActive (false);
	}

	public void watchVideo()
	{
		ShowAd ("rewardedVideo");
		watchVideoPanel.SetActive (false);

	}

	public void NowatchVideo()
	{
		watchVideoPanel.SetActive (false);

	}

	public void ShowAd(string zone = "rewardedVideo")
	{
		ShowOptions options = new ShowOptions ();
		options.resultCallback = AdCallbackhanler;

		if (Advertisement.IsReady (zone)) {
			Advertisement.Show (zone, options);
		}

	}

	void AdCallbackhanler(ShowResult result)
	{
		// Only Finished gives the reward. Skipped and Failed just log and call the empty
		// ifVideoNotWatched.
		switch (result) 
		{
		case ShowResult.Finished:
			ifVideoWatched ();
			break;
		case ShowResult.Skipped:
			Debug.Log ("Ad Skipped");
			ifVideoNotWatched ();
			break;
		case ShowResult.Failed:
			Debug.Log ("Ad failed");
			ifVideoNotWatched ();
			break;
		}

	}

}
