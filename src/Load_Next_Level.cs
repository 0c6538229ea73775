/*
 * Moves the player on from a solved level when this object is tapped. A press plays the tap clip,
 * and a release schedules LoadGamePlay 0.05 s later. LoadGamePlay reads the static level and pack
 * indices in Level_Selection and Pack_Selection and the saved total of solved levels. It then
 * reloads the current scene on the next level, opens the level selection scene, or opens the
 * all-levels-completed scene.
 */
using UnityEngine;

public class Load_Next_Level : MonoBehaviour {

	public AudioClip TabSound ;

	// Use this for initialization
	void Start () {
		
	}
	
	void OnMouseDown (){
		
		// The legacy audio shortcut needs an AudioSource on this GameObject; a later tap replaces
		// the clip and restarts playback.
		audio.clip = TabSound ;
		audio.Play () ;
		
	}
	
	
	void OnMouseUp (){
		
		// Delaying the load until the sound gets played
		Invoke ("LoadGamePlay", 0.05f);
		
	}
	
	/// <summary>
	/// Indices 19, 39, 59 and 79 are the last level of packs 1 to 4. For example, at Level_No 19
	/// with 12 total solves, which is below the threshold of 15, Pack_Selected becomes 1 and the
	/// level selection scene opens.
	/// </summary>
	void LoadGamePlay (){
		// Move to next pack after cmpleting the previous pack
		if (Level_Selection.Level_No == 19 && PlayerPrefs.GetInt("Total_Successful_Level_Count") >= Pack_Selection.Pack_Unlock_Threshold_1)
		{
			// Level_No and Pack_Selected are statics, so they keep their new values across the
			// scene reload.
			Level_Selection.Level_No++;
			Pack_Selection.Pack_Selected++;
			Application.LoadLevel(Application.loadedLevel);
		}
		else if (Level_Selection.Level_No == 19 && PlayerPrefs.GetInt("Total_Successful_Level_Count") < Pack_Selection.Pack_Unlock_Threshold_1)
		{
			// This reopens level selection on the pack just finished rather than entering a locked
			// pack.
			Pack_Selection.Pack_Selected = 1 ;
			Application.LoadLevel("Levels_Selection");
		}
		else if (Level_Selection.Level_No == 39 && PlayerPrefs.GetInt("Total_Successful_Level_Count") >= Pack_Selection.Pack_Unlock_Threshold_2)
		{
			Level_Selection.Level_No++ ;
			Pack_Selection.Pack_Selected++ ;
			Application.LoadLevel (Application.loadedLevel) ;
		}
		else if (Level_Selection.Level_No == 39 && PlayerPrefs.GetInt("Total_Successful_Level_Count") < Pack_Selection.Pack_Unlock_Threshold_2)
		{
			Pack_Selection.Pack_Selected = 2 ;
			Application.LoadLevel("Levels_Selection");
		}
		else if (Level_Selection.Level_No == 59 && PlayerPrefs.GetInt("Total_Successful_Level_Count") >= Pack_Selection.Pack_Unlock_Threshold_3)
		{
			Level_Selection.Level_No++ ;
			Pack_Selection.Pack_Selected++ ;
			Application.LoadLevel (Application.loadedLevel) ;
		}
		else if (Level_Selection.Level_No == 59 && PlayerPrefs.GetInt("Total_Successful_Level_Count") < Pack_Selection.Pack_Unlock_Threshold_3)
		{
			Pack_Selection.Pack_Selected = 3 ;
			Application.LoadLevel("Levels_Selection");
		}
		else if (Level_Selection.Level_No == 79 && PlayerPrefs.GetInt("Total_Successful_Level_Count") >= Pack_Selection.Pack_Unlock_Threshold_4)
		{
			Level_Selection.Level_No++ ;
			Pack_Selection.Pack_Selected++ ;
			Application.LoadLevel (Application.loadedLevel) ;
		}
		else if (Level_Selection.Level_No == 79 && PlayerPrefs.GetInt("Total_Successful_Level_Count") < Pack_Selection.Pack_Unlock_Threshold_4)
		{
			Pack_Selection.Pack_Selected = 4 ;
			Application.LoadLevel("Levels_Selection");
		}
		else if (Level_Selection.Level_No >= On_Cell_Touch.Max_Available_Levels - 1)
		{
			Application.LoadLevel("All_Levels_Completed");
		}
		else
		{
			// Reloading the same scene starts each tile's Start again, which picks up the new
			// Level_No word.
			Level_Selection.Level_No++;
			Application.LoadLevel(Application.loadedLevel) ;
		}
		
	}
	
}
