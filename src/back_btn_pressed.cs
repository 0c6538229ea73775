/*
 * Maps the Escape key to navigation back to each scene's parent. The scene must be one listed
 * here; any other scene ignores the key. Game_Play comes first and closes open overlays before it
 * leaves.
 */
using UnityEngine;

public class back_btn_pressed : MonoBehaviour 
{


	void Start () {
	
	}
	

	void Update ()
	{
		if(Input.GetKeyDown (KeyCode.Escape))
		{
			if(Application.loadedLevelName=="Game_Play")
			{
				print("come in game play");
				// The else-if chain does one thing per press: it stops the hint animation, or else
				// closes the rating panel, or else leaves for level selection.
				if(Hint_Button_MouseDown.playanim==true)
				{
					Hint_Button_MouseDown.playanim=false;
					print("Move OG strip position");
					
				}
				else if(Show_Rate_Like_us_Panel.RateUs_Panal==true){
					Show_Rate_Like_us_Panel.RateUs_Panal=false;
				}
				else{
				Application.LoadLevel("Levels_Selection");
				}
			}
				else if(Application.loadedLevelName=="Levels_Selection")
			{
				Application.LoadLevel("Pack_Selection");
			}
			else if(Application.loadedLevelName=="Pack_Selection")
			{
				Application.LoadLevel("Home_Scene");
			}
				else if(Application.loadedLevelName=="All_Levels_Completed")
				{
					Application.LoadLevel("Home_Scene");
				}
				else if(Application.loadedLevelName == "Free_Coins_Scene")
				{
					Application.LoadLevel("Home_Scene");
				}
				else if(Application.loadedLevelName == "Share_And_Earn_Scene")
				{
					// Both referral-related scenes return to Free_Coins_Scene, not to the home
					// scene.
					Application.LoadLevel("Free_Coins_Scene");
				}
				else if(Application.loadedLevelName == "Were_You_Referred_Scene")
				{
					Application.LoadLevel("Free_Coins_Scene");
				}
			
		
		}
	}

}
