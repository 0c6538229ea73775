/*
 * Gives each install a random eight-digit referral code kept in PlayerPrefs and, when there is
 * neither a Parse user nor a saved user name, identifies the player by the Android device ID. A
 * match for that ID in UserDataTable restores the row's referral code and count and logs in; no
 * match signs up a user and inserts a row built from local prefs. With a current Parse user, the
 * cloud referral count is compared with the local one to award coins. Background continuations
 * only set fields, flags or runInUpdate, and Update applies them on the main thread.
 */
using UnityEngine;
using System.Threading.Tasks; // for Tasks
using Parse; // For Parse

public class Parse_User_Creation : MonoBehaviour {

	int referral_used_count;
	string strIMEI;
	string my_referral_code;
	
	public GameObject textGameObj;

	string updatedRefCode;
	int updatedRefUsed;

	bool allowToEditOldData = false;

	bool allowToEditReferralUsedCount = false;

	private TextMesh txtIMEI;

	int perReferralValue = 100;

	int coinsToAdd;

	// Parse runs its continuations off the main thread, where Unity's API throws, so they hand
	// their work to Update.
	System.Action runInUpdate;

	void Awake(){
		DontDestroyOnLoad(transform.gameObject);
	}

	void Start () {

		txtIMEI = textGameObj.GetComponent<TextMesh>();

		txtIMEI.text = "in start";

		referral_used_count = PlayerPrefs.GetInt("referral_used_count");

		// GetString returns an empty string for a missing key, so the code is generated only once
		// per install.
		if(PlayerPrefs.GetString("my_referral_code") == string.Empty)
		{

			// The upper bound of the integer Range is exclusive, so the value runs from 10000000
			// to 99999998 and is always eight digits.
			int rand = Random.Range(10000000, 99999999);

			print("my_referral_code = " + rand);

			PlayerPrefs.SetString ("my_referral_code", string.Empty+rand);
			PlayerPrefs.Save ();
		}

		my_referral_code = PlayerPrefs.GetString("my_referral_code");

		print("str my_referral_code = " + my_referral_code);

		if(ParseUser.CurrentUser == null){

			if(PlayerPrefs.GetString("user_name") == string.Empty){
				
				AndroidJavaObject tm = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity").Call<AndroidJavaObject>("getSystemService", "phone");
				
				strIMEI = tm.Call<string>("getDeviceId");
				
				txtIMEI.text = "IMEI = " + strIMEI;

				ParseQuery<ParseObject> query = ParseObject.GetQuery("UserDataTable").WhereEqualTo("user_name", strIMEI);

				// The count result is handed to Update via runInUpdate, since the branches touch
				// PlayerPrefs and the TextMesh.
				query.CountAsync().ContinueWith(t => runInUpdate = () =>
				                                {
					int count = t.Result;
					
					print("count : " + count);
					
					if(count >= 1){
						//found user
						//not creating new row
						
						changeUserToOlder(strIMEI);
						
						PlayerPrefs.SetString("user_name",strIMEI);
						PlayerPrefs.Save();
						
					}else{
						createParseUser(strIMEI);
						
						createParseObject(strIMEI);
						
						PlayerPrefs.SetString("user_name",strIMEI);
						PlayerPrefs.Save();
					}
				});
			}else{
				txtIMEI.text = "pref not null : " + PlayerPrefs.GetString("user_name");
			}
		}else{
			txtIMEI.text = "parse user not null : " + ParseUser.CurrentUser.Username;
		}

		// This check runs straight after the sign-up branch above, which starts only async calls,
		// so on a first launch it sees no user yet.
		if(ParseUser.CurrentUser != null){

			ParseQuery<ParseObject> query = ParseObject.GetQuery("UserDataTable").
				WhereEqualTo("user_name", ParseUser.CurrentUser.Username);
			
			//get data from cloud
			query.FirstAsync().ContinueWith(t =>
			                                {
				
				ParseObject result =  t.Result;
				
				print("referral_used b ====> " + referral_used_count);
				
				int referral_count = result.Get<int>("referral_used_count");
				
				print("referral_used a ====> " + referral_count);
				
				// For example, local 2 and cloud 5 give 3 extra referrals and 3 × 100 = 300 coins;
				// Update then saves the count of 5 and adds the coins.
				if(referral_count > referral_used_count)
				{
					int extra_referrals = referral_count - referral_used_count;

					coinsToAdd = extra_referrals * perReferralValue;

					referral_used_count = referral_count;

					allowToEditReferralUsedCount =true;
				}
				
			});
		}

	}

	void Update () {

		if(runInUpdate != null){
			// The delegate is cleared before it runs so it runs once, and a delegate stored while
			// it runs is not wiped afterwards.
			System.Action work = runInUpdate;
			runInUpdate = null;
			work();
		}

		if(allowToEditOldData){
			allowToEditOldData = false;

			PlayerPrefs.SetString ("my_referral_code", string.Empty+updatedRefCode);

			PlayerPrefs.SetInt("referral_used_count", updatedRefUsed);
			PlayerPrefs.Save ();
		}

		if(allowToEditReferralUsedCount)
		{
			allowToEditReferralUsedCount = false;

			PlayerPrefs.SetInt("referral_used_count", referral_used_count);

			int c = PlayerPrefs.GetInt("coin_count");
			c += coinsToAdd;
			PlayerPrefs.SetInt("coin_count",c);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// The device ID is both username and password, matching what loginParseUser sends.
	/// </summary>
	void createParseUser(string pStrIMEI){
		var user = new ParseUser()
		{
			Username = pStrIMEI,
				Password = pStrIMEI
		};
		
		user.SignUpAsync();
	}

	void createParseObject(string pStrIMEI){

		ParseObject table = new ParseObject("UserDataTable");


		table["user_name"] = pStrIMEI;
		table["my_referral_code"] = PlayerPrefs.GetString ("my_referral_code");
		table["referral_used_count"] = PlayerPrefs.GetInt("referral_used_count");
		table["total_successful_level_count"] = PlayerPrefs.GetInt("Total_Successful_Level_Count");
		table["coin_count"] = PlayerPrefs.GetInt("coin_count");
		table["total_hint_used_count"] = PlayerPrefs.GetInt("total_hint_used_count");
		

		table.SaveAsync();
	}


	
	
	/// <summary>
	/// Reads the existing row for this name, stages its referral code and count for Update to save,
	/// then logs in as that name.
	/// </summary>
	void changeUserToOlder(string pUserName){
		
		
		ParseQuery<ParseObject> query = ParseObject.GetQuery("UserDataTable").
			WhereEqualTo("user_name", pUserName);
		
		query.FirstAsync().ContinueWith(t => runInUpdate = () =>
		                                {				
			ParseObject result =  t.Result;
			
			string last_used_login_ID = result.Get<string>("user_name");
			
			updatedRefCode = result.Get<string>("my_referral_code");
			
			updatedRefUsed = result.Get<int>("referral_used_count");
			
			allowToEditOldData = true;
			
			
			loginParseUser(last_used_login_ID);
			
			txtIMEI.text = txtIMEI.text + "\nupdating : " + updatedRefCode;
			
		});
	}

	/// <summary>
	/// The login task is not awaited, so the name is saved whether or not the login succeeds.
	/// </summary>
	void loginParseUser(string pUserName){
		ParseUser.LogInAsync( pUserName, pUserName);
		
		PlayerPrefs.SetString("user_name", pUserName);
		PlayerPrefs.Save ();
	}

}
