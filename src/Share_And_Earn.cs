/*
 * Reads this player's referral code and use count from PlayerPrefs at Start and shows them with
 * the coins earned. It also builds a share message, which a tap sends as plain text through an
 * Android ACTION_SEND intent, after logging a flurry event.
 */
using UnityEngine;
using System.Text;


public class Share_And_Earn : MonoBehaviour
{
    public AudioClip TabSound;

	string subject = "Guess The Restaurant";

	string app_link = "https://download.example/app";

	string share_string_body;

	void Start ()
	{
		string my_referral_code = PlayerPrefs.GetString ("my_referral_code");

		int used_referral_codes = PlayerPrefs.GetInt ("referral_used_count");

		GameObject my_referral_code_txt = GameObject.Find ("Share_And_Earn_Txt");
		
		// Coins earned are shown as uses times 100, e.g. 3 uses display 300, the same rate
		// Parse_User_Creation credits.
		my_referral_code_txt.GetComponent<TextMesh>().text = "Ask your friends to use your Referral code \n& get 100 coins each for every use.\n\nReferral Code - " + my_referral_code + "\n\n\n\nReferral code used - " + used_referral_codes + "\nCoins earned through referral code - " + used_referral_codes*100;

		// Built once at Start, so a referral code restored later appears only after the scene
		// reloads.
		share_string_body = "Let's see how many restaurants you can guess.\n\nDownload now - " + app_link + "\n\nThis is my referral code - " + my_referral_code +".\nUse this in the game to get 100 coins for free.";

    }

    void OnMouseDown()
    {
        audio.clip = TabSound;
        audio.Play();

    }

    void OnMouseUp()
    {
        // The share runs 0.05 seconds later, while the analytics event is logged at once.
        Invoke("shareText", 0.05f);
        
        FlurryManager.logEvent("Share Your Code Btn");

    }

    /// <summary>
    /// Android-only: sets action, MIME type, subject and body on an Intent, then starts it from
    /// Unity's current activity.
    /// </summary>
    public void shareText()
    {
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");

		print(" intentClass : " + intentClass);
		
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), share_string_body);
		
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intentObject);
		
    }


}
