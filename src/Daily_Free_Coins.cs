/*
 * Grants increase_coin (10) coins at most once per day at scene start. The day of the last grant
 * is kept as a string in PlayerPrefs. A grant raises the static Give_Daily_Free_Coins flag, which
 * Daily_Coin_Strip watches to play its strip animation and then clears.
 */
using UnityEngine;
using System;
public class Daily_Free_Coins : MonoBehaviour {

	public static bool Give_Daily_Free_Coins=false;
	int increase_coin=10;

	// Use this for initialization
	void Start () {

		// Two fixed timestamps one day apart make dateDifference exactly 24 hours.
		DateTime date1 = new DateTime(1988, 6, 10, 5,0, 0);
		DateTime date2 = new DateTime(1988, 6, 11, 5,0, 0);
		TimeSpan dateDifference = date2.Subtract(date1);
		string Last_Time_Game_Played_Day_String = PlayerPrefs.GetString("Last_Time_Game_Played_Day_String");

		// With nothing stored yet, DateTime.MinValue is saved, so the first run's gap is far above
		// a day and the coins are granted.
		if( Last_Time_Game_Played_Day_String == string.Empty || Last_Time_Game_Played_Day_String == null )
		{
			{
				DateTime DefaultDate =System.DateTime.MinValue;
				string Default_Date_String = DefaultDate.ToString();
				PlayerPrefs.SetString ("Last_Time_Game_Played_Day_String" , Default_Date_String );
				PlayerPrefs.Save ();
				Last_Time_Game_Played_Day_String = PlayerPrefs.GetString("Last_Time_Game_Played_Day_String");
			}
		}

		DateTime Last_Time_Game_Played_Day = DateTime.Parse ( Last_Time_Game_Played_Day_String ) ;
		print ("Last_Time_Game_Played_Day = " + Last_Time_Game_Played_Day);


		//Get a current Date
		DateTime Today_Date = System.DateTime.Today;

		TimeSpan Day_Gap = Today_Date.Subtract ( Last_Time_Game_Played_Day );
		print ("Day_Gap = " + Day_Gap);

		// Today is midnight, so after a grant on one day the gap reaches exactly 24 hours at the
		// next day's midnight, and 24h >= 24h grants again.
		if ( Day_Gap >= dateDifference ) {	
			
			//Update the current date if the Game is Played for a Day
			string Today_Date_String = Today_Date.ToString ();
			PlayerPrefs.SetString ("Last_Time_Game_Played_Day_String" , Today_Date_String );
			PlayerPrefs.Save ();
			
			print("Give 10 coins");
			Give_Daily_Free_Coins = true;
			int coins = PlayerPrefs.GetInt("coin_count");
			coins += increase_coin;
			PlayerPrefs.SetInt("coin_count",coins);
			PlayerPrefs.Save();
		}
	}
}
