using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows a Unity video ad and adds coins. While the cooldown runs, it shows an m:ss countdown and
/// disables the button.
/// </summary>
public class ShowVideoAd : MonoBehaviour
{


	private int i;
	private bool show;
	private GameObject msg;
	public bool internetPossiblyAvailable;
	private string appId = "YOUR_GAME_ID";
	private int increase_coin = 5;
	public Animator Unity_ad_Strip_Anim;


	void Start ()
	{
		Unity_ad_Strip_Anim.SetBool ("Unity_ad_Strip", false);
		
		if (Advertisement.isSupported) { // If runtime platform is supported...
			Advertisement.allowPrecache = true;
		        
			Advertisement.Initialize (appId, false); // ...Initialize with game ID.
		} else {
			Debug.Log ("Platform not supported");
		}
	}

	void Update ()
	{
		// Only the object with this exact name runs the cooldown display.
		if (transform.name == "Watch-Video-&-Get-50-Coins") {
			if (!UnityAdTimeHandler.isUnityAdTimerRunning) {
				GameObject.Find ("Ad_CountDown_Timer").GetComponent<Renderer> ().enabled = false;
				GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 1.00f);
				GetComponent<Collider2D> ().enabled = true;
			} else {
		int minutes, seconds ;
		// For example, 125 seconds gives 2 minutes and 5 seconds, shown as "2:05".
		minutes = (UnityAdTimeHandler.unityAdTimerCount / 60);
		seconds = (UnityAdTimeHandler.unityAdTimerCount % 60);
				
				string secondsstring;
				
				if (seconds < 10) {
					secondsstring = "0" + seconds;
				} else {
					secondsstring = "" + seconds;
				}
				
				GameObject.Find ("Ad_CountDown_Timer").GetComponent<Renderer> ().enabled = true;
				GameObject.Find ("Ad_CountDown_Timer").GetComponent<TextMesh> ().text = "" + minutes + ":" + secondsstring;
				
				// Greyed out with the collider off, so taps are ignored during the cooldown.
				GetComponent<Renderer> ().material.color = new Color (0.5f, 0.5f, 0.5f, 0.25f);
				GetComponent<Collider2D> ().enabled = false;
			}
		}
		
		// Set when tapped with no network. The strip stays up for 100 frames, so how long it shows
		// depends on the frame rate.
		if (show) {
						i++;

			Unity_ad_Strip_Anim.SetBool ("Unity_ad_Strip", true);
				}
		
				if (i >= 100) {
						i = 0;
						show = false;
			Unity_ad_Strip_Anim.SetBool ("Unity_ad_Strip", false);

				}

	}

	void OnMouseUp ()
	{
		FlurryManager.logEvent ("Video Ad Btn");
		// Reachability only says a network route may exist, not that the internet can be reached.
		switch (Application.internetReachability) {
		case NetworkReachability.ReachableViaCarrierDataNetwork:
			internetPossiblyAvailable = true;
			break;
		case NetworkReachability.ReachableViaLocalAreaNetwork:
			internetPossiblyAvailable = true;
			break;
		default:
			internetPossiblyAvailable = false;
			break;
		}
		if (internetPossiblyAvailable) {
			ShowAd ();
			print ("0000000000");
			show = false;
		} else {
			show = true;
		}



	}
	void ShowAd ()
	{
		print ("Click done");
		ShowOptions options = new ShowOptions ();

		options.pause = true;
			options.resultCallback = delegate(ShowResult result) 
			{ 	
				print(" ************************* ");
				Debug.Log(result.ToString()); 
				// Coins and the cooldown only for an ad watched to the end.
				if (result == ShowResult.Finished && transform.name == "Watch-Video-&-Get-50-Coins") {
					int total_coin = PlayerPrefs.GetInt ("coin_count");
					total_coin = total_coin + increase_coin;
					PlayerPrefs.SetInt ("coin_count", total_coin);
					UnityAdTimeHandler.isUnityAdTimerRunning = true;
					PlayerPrefs.Save ();
				}
			};
		Advertisement.Show (null, options);
	}

    void UnityAdsVideoCompleted(string rewardKey, bool skipped) { 
        
        print (" @@@@@@@@@@@@  UnityAdsVideoCompleted  @@@@@@@@@ ");}

}
