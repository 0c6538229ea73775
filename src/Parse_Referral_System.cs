/*
 * Runs the OK and Cancel buttons of the referral-code screen, one script told apart by GameObject
 * name. On OK with a network it rejects the player's own code locally, shows a loader panel and
 * sends the typed code to the Parse cloud function "referral_code_function". Only the reply
 * "count_updated" credits the coins and returns to Free_Coins_Scene. Any other outcome shows a
 * no-internet or invalid-code banner. Parse continuations only store an action in runInUpdate, and
 * Update runs it on the main thread, alongside the frame-counted banners.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Threading.Tasks; // for Tasks
using Parse; // For Parse

public class Parse_Referral_System : MonoBehaviour 
{
	GameObject informative_text;
	
	GameObject Transparent_Loader_Panel;

	private string my_referral_code;

	private string referral_code_entered_by_user;

	TextMesh User_Entered_Text_Field;

	public bool internetPossiblyAvailable;

	private bool show_no_internet = false, show_invalid_code = false;

	/// <summary>
	/// Coins credited once the server confirms the code, e.g. a coin_count of 250 becomes 350.
	/// </summary>
	int increase_coin = 100;

	/// <summary>
	/// Frame counters for the two banners; each counts only while its show flag is set and lowers
	/// its banner at 100 frames.
	/// </summary>
	private int i = 0, j = 0;
    public Animator No_Connection;
    public Animator Invalid_Code;

    public AudioClip TabSound;

	// Parse runs its continuations off the main thread, where Unity's API throws, so they hand
	// their work to Update.
	System.Action runInUpdate;

    void Start () 
	{
		my_referral_code = PlayerPrefs.GetString("my_referral_code");

		informative_text = GameObject.Find("Were You Referred_Txt");
		informative_text.GetComponent<TextMesh>().text = "Enter your friend's Referral code & get\n100 coins each.";

		User_Entered_Text_Field = GameObject.Find("User_Entered_Text_Field").GetComponent<TextMesh>();

		Transparent_Loader_Panel = GameObject.Find ("Transparent_Loader_Panel");

        No_Connection.SetBool("Unity_ad_Strip", false);
        Invalid_Code.SetBool("Unity_ad_Strip", false);
    }

	void Update ()
	{
		// Copied every frame so LoadGamePlay reads whatever the player has typed by the time the
		// button fires.
		referral_code_entered_by_user = User_Entered_Text_Field.text;

		if(runInUpdate != null)
		{
			// The action is cleared before it runs, so one that queues another keeps it for the
			// next frame. Only one pending action is held, and a second assignment before Update
			// replaces the first.
			System.Action work = runInUpdate;
			runInUpdate = null;
			work();
		}

        if (show_no_internet == true)
        {
            i++;
            No_Connection.SetBool("Unity_ad_Strip", true);
        }
        // Example: show_no_internet set, then 100 Update calls raise i to 100; the banner is
        // lowered, i returns to 0 and the flag clears.
        if (i >= 100)
        {
            i = 0;
            No_Connection.SetBool("Unity_ad_Strip", false);
            show_no_internet = false;

        }

        if (show_invalid_code == true)
        {
            j++;
            Invalid_Code.SetBool("Unity_ad_Strip", true);
        }
        if (j >= 100)
        {
            j = 0;
            Invalid_Code.SetBool("Unity_ad_Strip", false);
            show_invalid_code = false;

        }

    }

    void OnMouseDown()
    {
        audio.clip = TabSound;
        audio.Play();
    }

    void OnMouseUp()
    {
       Invoke("LoadGamePlay", 0.05f);
    }



    void LoadGamePlay()
	{
		if(transform.name == "Ok_Btn")
		{
            // Only carrier-data and local-network reachability count as online; NotReachable falls
            // to default.
            switch(Application.internetReachability){
                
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
			
			if(internetPossiblyAvailable){
				show_no_internet = false;

				// Matching the player's own code raises the invalid-code banner with no server
				// call. An empty stored code equal to an empty entry also lands here.
				if(my_referral_code == referral_code_entered_by_user)
				{
					show_invalid_code = true;
				}
				else if(referral_code_entered_by_user != string.Empty && referral_code_entered_by_user != null)
				{
					// Moving the loader panel to y 0 puts it on screen; both outcomes of the cloud
					// call move it back to y 30.
					Transparent_Loader_Panel.transform.position = new Vector3(Transparent_Loader_Panel.transform.position.x, 0f ,Transparent_Loader_Panel.transform.position.z);

					incrementReferralCodeUsedCount(referral_code_entered_by_user);
				}
			}
			else{
				show_no_internet = true;
			}
		}

		else if(transform.name == "Cancel_Btn")
		{
			Application.LoadLevel("Free_Coins_Scene");
		}
	}



    void incrementReferralCodeUsedCount(string pReferralCodeToBeChecked)
	{
		var func_parameters = new Dictionary<string, object>()
		{
			{ "referral_code", pReferralCodeToBeChecked}
		};
		
		// The continuation only assigns runInUpdate; the body runs in Update. t.Result is read
		// only when the task has not faulted.
		ParseCloud.CallFunctionAsync<string>("referral_code_function", func_parameters).ContinueWith(t => runInUpdate = () =>
		                                                                                              {
			print (">>>>>>  " + (t.IsFaulted ? t.Exception.Message : t.Result));
			
			// A faulted call shows the no-internet banner, and any reply other than
			// "count_updated" shows the invalid-code banner.
			if(!t.IsFaulted && t.Result == "count_updated")
			{
				incrementPlayerPref();

				Transparent_Loader_Panel.transform.position = new Vector3(Transparent_Loader_Panel.transform.position.x, 30f ,Transparent_Loader_Panel.transform.position.z);
				
				Application.LoadLevel("Free_Coins_Scene");
			}
			else
			{
				Transparent_Loader_Panel.transform.position = new Vector3(Transparent_Loader_Panel.transform.position.x, 30f ,Transparent_Loader_Panel.transform.position.z);
				if(t.IsFaulted)
					show_no_internet = true;
				else
					show_invalid_code = true;
			}
		});
	}

	/// <summary>
	/// Marks that a valid code was entered, then adds increase_coin to the stored coin total and
	/// saves.
	/// </summary>
	void incrementPlayerPref()
	{
		PlayerPrefs.SetInt("User_Entered_Valid_Referral_Code", 1);

		int c = PlayerPrefs.GetInt("coin_count");
        c += increase_coin;
        PlayerPrefs.SetInt("coin_count",c);
        PlayerPrefs.Save();
		
	}
}
