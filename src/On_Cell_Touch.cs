using UnityEngine;
using System;
using Parse;

/// <summary>
/// Each letter tile has one of these. Tapping a tile in the bottom row moves it to the first empty
/// slot of the top row, and tapping it again sends it back. The word is checked once every top slot
/// is filled.
/// </summary>
public class On_Cell_Touch : MonoBehaviour {
	
	
	private bool isDown;
	private bool isAllTopCellsAreFilled;
	private string Word;
	private Vector3 destination;
	private Vector3 originalPosition;
	
	/// <summary>
	/// These flags are static so other scripts can read the result of the level. Start resets them
	/// on every load.
	/// </summary>
	public static bool isLevelSuccess;
	public static bool isLevelSuccessFirstTime;

	public AudioClip TabSound ;

	public static bool Show_Wrong_Guess ;

	private string achievement_guess_10_restaurants = "ACHIEVEMENT_ID_GUESS_10";
	private string achievement_guess_20_restaurants = "ACHIEVEMENT_ID_GUESS_20";
	private string achievement_guess_30_restaurants = "ACHIEVEMENT_ID_GUESS_30";
	private string achievement_guess_40_restaurants = "ACHIEVEMENT_ID_GUESS_40";
	private string achievement_guess_50_restaurants = "ACHIEVEMENT_ID_GUESS_50";
	private string achievement_guess_60_restaurants = "ACHIEVEMENT_ID_GUESS_60";
	private string achievement_guess_70_restaurants = "ACHIEVEMENT_ID_GUESS_70";
	private string achievement_guess_80_restaurants = "ACHIEVEMENT_ID_GUESS_80";
	private string achievement_guess_90_restaurants = "ACHIEVEMENT_ID_GUESS_90";
	private string achievement_guess_100_restaurants = "ACHIEVEMENT_ID_GUESS_100";
	private string achievement_solve_pack_1 = "ACHIEVEMENT_ID_SOLVE_PACK_1";
	private string achievement_solve_pack_2 = "ACHIEVEMENT_ID_SOLVE_PACK_2";
	private string achievement_solve_pack_3 = "ACHIEVEMENT_ID_SOLVE_PACK_3";
	private string achievement_solve_pack_4 = "ACHIEVEMENT_ID_SOLVE_PACK_4";
	private string achievement_solve_pack_5 = "ACHIEVEMENT_ID_SOLVE_PACK_5";

	/// <summary>
	/// Read by Load_Next_Level to detect the final level, so it has to match the number of entries
	/// in Word_Array.
	/// </summary>
	public static int Max_Available_Levels = 100;

	// Parse runs its continuations off the main thread, where Unity's API throws, so they hand
	// their work to Update.
	System.Action runInUpdate;
	
	// Use this for initialization
	void Start () {
		
		isLevelSuccess = false;
		isLevelSuccessFirstTime = false ;

		// Word_Array is indexed by the zero-based Level_No. The length of the word sets how many
		// top slots are searched.
		Word = Bottom_Grid_Generation.Word_Array[Level_Selection.Level_No];
		isDown = true;
		originalPosition = transform.position;
		isAllTopCellsAreFilled = false;
		Show_Wrong_Guess = false ;

	}

	void Update () {

		if (runInUpdate != null) {
			System.Action work = runInUpdate;
			runInUpdate = null;
			work ();
		}
	}
	
	void OnMouseDown () {
		
		audio.clip = TabSound ;
		audio.Play () ;
		
		if (isDown) {
			
			print ("cell sent to upper position");
			
			
			// The scan goes left to right, so a tile always takes the leftmost free slot, even
			// when a slot freed earlier sits before filled ones.
			for (int i=0; i < Word.Length; i++) {
				
				if (Top_Grid_Generation.isTopCellFilled [i] == false) {

					int cellIdn = GetComponent<Cell_Info> ().Cell_Index;

					print ("Index Number bottom : "+cellIdn);
					
					isDown = false;
					
					//cell filled as true
					Top_Grid_Generation.isTopCellFilled [i] = true;
					GetComponent<Cell_Info> ().Cell_Index_in_up_grid = i;
					
					///Getting Destination of currently empty cell in upper grid
					destination = Top_Grid_Generation.TopCellsList [i].transform.position;
					
					//assinging new position to this cell same as top cell
					transform.position = destination;
					
					
					//change the char in user made word
					Transform child = transform.Find("Text");
					
					string text = child.GetComponent<TextMesh>().text;
					
					char c = text[0];

					// UserMadeWord shows the letter in each top slot, with '*' for an empty slot.
					// ReplaceCharAt writes the new string back, because strings are immutable.
					ReplaceCharAt (Bottom_Grid_Generation.UserMadeWord, i, c);
					
					break;
					
				} 
				
			}
			
			
			/// CheckingWhether ,word is typed at top or not
			
			CheckWhetherWordFullyTyped();
			
			PrintUserMadeWord ();

		} else {

			///This cell at original position

			print ("cell sent to original position");
			
			isDown = true;
			
			transform.position = originalPosition;

			int cellIdx_dis = GetComponent<Cell_Info> ().Cell_Index_in_up_grid;

			print ("Index Number up : "+cellIdx_dis);

			Top_Grid_Generation.isTopCellFilled [cellIdx_dis] = false;
			
			ReplaceCharAt(Bottom_Grid_Generation.UserMadeWord,GetComponent<Cell_Info>().Cell_Index_in_up_grid, '*');

			// 99 means the tile is not placed in the top row. It is only read on the return path,
			// which runs after a placement.
			GetComponent<Cell_Info>().Cell_Index_in_up_grid = 99 ; ///Unassigned
			
			PrintUserMadeWord ();

		}
	}
	
	
	/// <summary>
	/// Sets isAllTopCellsAreFilled by ANDing every slot flag, so allFilled ends up true only when
	/// every slot is filled. An empty list also counts as full.
	/// </summary>
	void CheckWhetherWordFullyTyped () {
		
		
		bool allFilled = true;
		
		for (int i=0; i<Top_Grid_Generation.isTopCellFilled.Count; i++) {
			
			allFilled &= Top_Grid_Generation.isTopCellFilled [i];
			
		}
		
		
		if (allFilled) {
			print ("All Top Cell Are filed");
			
			isAllTopCellsAreFilled = true;
			
			
		} else {

			print ("Atlest One Cell Is Empty");
			isAllTopCellsAreFilled	= false;
			
		}
		
		
		//if Cell are filled at top then Check word
		if (isAllTopCellsAreFilled) {
						
			print ("UserMadeWord : " +Bottom_Grid_Generation.UserMadeWord);
			
			print ("Given WordWord : " +Word);
			
			// The comparison is ordinal and case-sensitive, so tile text must match the case used
			// in Word_Array.
			if (Word.Equals (Bottom_Grid_Generation.UserMadeWord)) {
				
				print ("$$$$$$$$$  Level Success  $$$$$$$$$$");
				
				isLevelSuccess = true;

				// Saving the level data in cloud storage
				if (ParseUser.CurrentUser != null) // When the user is logged in.
				{

					// The cloud record is found by user name. Its values are copied in a later Update,
					// on the main thread, once the counters below are incremented.
					var query = ParseObject.GetQuery("UserDataTable").WhereEqualTo("user_name", ParseUser.CurrentUser.Username);
					query.FirstAsync().ContinueWith(t => runInUpdate = () =>
					                                {
						ParseObject us = t.Result; // t.Result will contain your entity
						us["coin_count"] = PlayerPrefs.GetInt("coin_count");
						us["total_hint_used_count"] = PlayerPrefs.GetInt("total_hint_used_count");
						us["total_successful_level_count"] = PlayerPrefs.GetInt("Total_Successful_Level_Count");

						us.SaveAsync();
					});
				}
				// Saving the level data in cloud storage

				if (PlayerPrefs.GetInt("Level_Lock_"+(Level_Selection.Level_No+1)) == 0)
				{
					FlurryManager.logEvent("Level Success "+(Level_Selection.Level_No+1));
					PlayerPrefs.SetInt ("Level_Lock_"+(Level_Selection.Level_No+1),1);
					soldavik_demo.dowork = true ;
					isLevelSuccessFirstTime = true ;
					
					int levelCount = PlayerPrefs.GetInt("Total_Successful_Level_Count") ;
					levelCount++;
					PlayerPrefs.SetInt("Total_Successful_Level_Count",levelCount);

					PlayerPrefs.Save () ;

					print ("%%%%%%%%%%Level No%%%%%%%%%% "+Level_Selection.Level_No) ;

					// Packs are 20 levels each: Level_No 0 to 19 is pack 1, up to 80 to 99 for
					// pack 5.
					if (Level_Selection.Level_No >= 0 && Level_Selection.Level_No <= 19)
					{
						int packLevelCount=PlayerPrefs.GetInt("Total_Successful_Level_Count_Pack_1");
						packLevelCount++;
						PlayerPrefs.SetInt("Total_Successful_Level_Count_Pack_1",packLevelCount) ;
						PlayerPrefs.Save () ;
					}
					else if (Level_Selection.Level_No >= 20 && Level_Selection.Level_No <= 39)
					{
						int packLevelCount=PlayerPrefs.GetInt("Total_Successful_Level_Count_Pack_2");
						packLevelCount++;
						PlayerPrefs.SetInt("Total_Successful_Level_Count_Pack_2",packLevelCount) ;
						PlayerPrefs.Save () ;
					}
					else if (Level_Selection.Level_No >= 40 && Level_Selection.Level_No <= 59)
					{
						int packLevelCount=PlayerPrefs.GetInt("Total_Successful_Level_Count_Pack_3");
						packLevelCount++;
						PlayerPrefs.SetInt("Total_Successful_Level_Count_Pack_3",packLevelCount) ;
						PlayerPrefs.Save () ;

					}
					else if (Level_Selection.Level_No >= 60 && Level_Selection.Level_No <= 79)
					{
						int packLevelCount=PlayerPrefs.GetInt("Total_Successful_Level_Count_Pack_4");
						packLevelCount++;
						PlayerPrefs.SetInt("Total_Successful_Level_Count_Pack_4",packLevelCount) ;
						PlayerPrefs.Save () ;
					}
					else if (Level_Selection.Level_No >= 80 && Level_Selection.Level_No <= 99)
					{
						int packLevelCount=PlayerPrefs.GetInt("Total_Successful_Level_Count_Pack_5");
						packLevelCount++;
						PlayerPrefs.SetInt("Total_Successful_Level_Count_Pack_5",packLevelCount) ;
						PlayerPrefs.Save () ;
					}


					// This must run after the counters are saved, because it reads them back from
					// PlayerPrefs.
					UnlockAchievements() ;
				}
				
			}
			else{

				Show_Wrong_Guess = true ;

				print ("************  Level Failed  **************");
				
			}
			
		}
		
	}
	
	
	/// <summary>
	/// inputString is only used to build the copy. The result always goes to UserMadeWord. An index
	/// outside the string throws.
	/// </summary>
	void ReplaceCharAt (string inputString, int index, char newChar) {

		if (inputString != null) {

			print("index = "+index);
			char[] chars = inputString.ToCharArray();
			chars[index] = newChar;
			
			Bottom_Grid_Generation.UserMadeWord = new string(chars);
		}
		
	}
	
	
	private void PrintUserMadeWord () {

		print ("====> "+Bottom_Grid_Generation.UserMadeWord);
	}


	/// <summary>
	/// Each milestone fires only when a counter equals it exactly. Since counters grow by one per
	/// first solve, each achievement is reported once, and only if the player is signed in at that
	/// moment. A milestone reached while signed out is not retried.
	/// </summary>
	void UnlockAchievements()	
	{
		int levelWiseCountTotal = PlayerPrefs.GetInt("Total_Successful_Level_Count");

		//10 Restaurents countieng
		if(levelWiseCountTotal == 10)
		{
			if(Social.localUser.authenticated)
			{
				// Report Progress
				Social.ReportProgress(Constants.achievement_guess_10_cars, 100f,  (bool success) => {
					// handle success or failure
					if (success) {
						Debug.Log("You've successfully logged in");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
			}
		}
		
		
		if(levelWiseCountTotal == 20)
		{
			if(Social.localUser.authenticated)
			{
				// Report Progress
				Social.ReportProgress(Constants.achievement_guess_20_cars, 100f,  (bool success) => {
					// handle success or failure
					if (success) {
						Debug.Log("You've successfully logged in");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
				
			}
		}
		
		
		if(levelWiseCountTotal == 30)
		{
			if(Social.localUser.authenticated)
			{
				// Report Progress
				Social.ReportProgress(Constants.achievement_guess_30_cars, 100f,  (bool success) => {
					// handle success or failure
					if (success) {
						Debug.Log("You've successfully logged in");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
				
			}
		}
		
		
		if(levelWiseCountTotal == 40)
		{
			if(Social.localUser.authenticated)
			{
				// Report Progress
				Social.ReportProgress(Constants.achievement_guess_40_cars, 100f,  (bool success) => {
					// handle success or failure
					if (success) {
						Debug.Log("You've successfully logged in");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
				
			}
		}
		
		
		if(levelWiseCountTotal == 50)
		{
			if(Social.localUser.authenticated)
			{
				// Report Progress
				Social.ReportProgress(Constants.achievement_guess_50_cars, 100f,  (bool success) => {
					// handle success or failure
					if (success) {
						Debug.Log("You've successfully logged in");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
				
			}
		}
		
		
		if(levelWiseCountTotal == 60)
		{
			if(Social.localUser.authenticated)
			{
				// Report Progress
				Social.ReportProgress(Constants.achievement_guess_60_cars, 100f,  (bool success) => {
					// handle success or failure
					if (success) {
						Debug.Log("You've successfully logged in");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
				
			}
		}
		
		
		if(levelWiseCountTotal == 70)
		{
			if(Social.localUser.authenticated)
			{
				// Report Progress
				Social.ReportProgress(Constants.achievement_guess_70_cars, 100f,  (bool success) => {
					// handle success or failure
					if (success) {
						Debug.Log("You've successfully logged in");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
				
			}
		}
		
		
		if(levelWiseCountTotal == 80)
		{
			if(Social.localUser.authenticated)
			{
				// Report Progress
				Social.ReportProgress(Constants.achievement_guess_80_cars, 100f,  (bool success) => {
					// handle success or failure
					if (success) {
						Debug.Log("You've successfully logged in");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
				
			}
		}
		
		
		if(levelWiseCountTotal == 90)
		{
			if(Social.localUser.authenticated)
			{
				// Report Progress
				Social.ReportProgress(Constants.achievement_guess_90_cars, 100f,  (bool success) => {
					// handle success or failure
					if (success) {
						Debug.Log("You've successfully logged in");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
				
			}
		}
		
		
		if(levelWiseCountTotal == 100)
		{
			if(Social.localUser.authenticated)
			{
				// Report Progress
				Social.ReportProgress(Constants.achievement_guess_100_cars, 100f,  (bool success) => {
					// handle success or failure
					if (success) {
						Debug.Log("You've successfully logged in");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
				
			}
		}
		
		
		//-------------------------------------------------------------------
		int pack1countTotal = PlayerPrefs.GetInt("Total_Successful_Level_Count_Pack_1");
		
		//pachwise
		
		if(pack1countTotal == 20)
		{
			if(Social.localUser.authenticated)
			{
				// Report Progress
				Social.ReportProgress(Constants.achievement_solve_pack_1, 100f,  (bool success) => {
					// handle success or failure
					if (success) {
						Debug.Log("You've successfully logged in");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
			}
		}

		int pack2countTotal = PlayerPrefs.GetInt("Total_Successful_Level_Count_Pack_2");
		if(pack2countTotal == 20)
		{
			if(Social.localUser.authenticated)
			{
				// Report Progress
				Social.ReportProgress(Constants.achievement_solve_pack_2, 100f,  (bool success) => {
					// handle success or failure
					if (success) {
						Debug.Log("You've successfully logged in");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
			}
		}

		int pack3countTotal = PlayerPrefs.GetInt("Total_Successful_Level_Count_Pack_3");
		if(pack3countTotal == 20)
		{
			if(Social.localUser.authenticated)
			{
				// Report Progress
				Social.ReportProgress(Constants.achievement_solve_pack_3, 100f,  (bool success) => {
					// handle success or failure
					if (success) {
						Debug.Log("You've successfully logged in");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
			}
		}

		int pack4countTotal = PlayerPrefs.GetInt("Total_Successful_Level_Count_Pack_4");
		if(pack4countTotal == 20)
		{
			if(Social.localUser.authenticated)
			{
				// Report Progress
				Social.ReportProgress(Constants.achievement_solve_pack_4, 100f,  (bool success) => {
					// handle success or failure
					if (success) {
						Debug.Log("You've successfully logged in");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
			}
		}

		int pack5countTotal = PlayerPrefs.GetInt("Total_Successful_Level_Count_Pack_5");
		if(pack5countTotal == 20)
		{
			if(Social.localUser.authenticated)
			{
				// Report Progress
				Social.ReportProgress(Constants.achievement_solve_pack_5, 100f,  (bool success) => {
					// handle success or failure
					if (success) {
						Debug.Log("You've successfully logged in");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
			}
		}

		
	}

}
