/*
 * On press sets Max_Level_Reached to 0 and reloads Home_Scene, leaving other prefs untouched.
 */
using UnityEngine;

public class Reset_Game : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		
	}
	
	void Update () 
	{

	}
	void OnMouseDown()
	{
		PlayerPrefs.SetInt("Max_Level_Reached", 0);
        PlayerPrefs.Save();
		
		Application.LoadLevel("Home_Scene");

	}
}
