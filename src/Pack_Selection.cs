/*
 * Drives one pack button on the pack selection screen. Start shows a lock or colour sprite for
 * packs 2–5 by comparing the saved total of solved levels with four thresholds. A tap plays a
 * sound, and 0.01 s after release LoadGame either stores the chosen pack in Pack_Selected and
 * loads level selection, or turns on a lock message that Update hides after 35 frames.
 */
using UnityEngine;

public class Pack_Selection : MonoBehaviour {

	/// <summary>
	/// A one-based pack number; as a static it survives scene loads, and Load_Next_Level also
	/// writes it.
	/// </summary>
	public static int Pack_Selected;

	public GameObject load_Txt ;
	public GameObject Pack_Is_Lock_Txt ;
	/// <summary>
	/// Counts frames while the lock message is showing.
	/// </summary>
	private int i = 0 ;

	private bool show = false ;
	public AudioClip TabSound ;

	/// <summary>
	/// Pack n+1 opens once the total number of solved levels reaches threshold n. For example, 15
	/// solves open pack 2, but 29 still leave pack 3 locked.
	/// </summary>
	public static int Pack_Unlock_Threshold_1 = 15 ;
	public static int Pack_Unlock_Threshold_2 = 30 ;
	public static int Pack_Unlock_Threshold_3 = 45 ;
	public static int Pack_Unlock_Threshold_4 = 60 ;

	// Use this for initialization
	void Start () {

		load_Txt.SetActive (false) ;

		Pack_Is_Lock_Txt.SetActive (false) ;

		// GameObject.Find returns only active objects with these exact names; a missing one makes
		// the GetComponent calls below throw. Every pack button runs this same Start and sets the
		// same sprites.
		GameObject Lock2 = GameObject.Find ("Lock_Img_2") ;
		GameObject Color2 = GameObject.Find ("Color_Img_2") ;

		GameObject Lock3 = GameObject.Find ("Lock_Img_3") ;
		GameObject Color3 = GameObject.Find ("Color_Img_3") ;

		GameObject Lock4 = GameObject.Find ("Lock_Img_4") ;
		GameObject Color4 = GameObject.Find ("Color_Img_4") ;

		GameObject Lock5 = GameObject.Find ("Lock_Img_5") ;
		GameObject Color5 = GameObject.Find ("Color_Img_5") ;



		if (PlayerPrefs.GetInt ("Total_Successful_Level_Count") < Pack_Unlock_Threshold_1) 
		{
			Lock2.GetComponent<SpriteRenderer> ().enabled = true ;
			Color2.GetComponent<SpriteRenderer> ().enabled = false ;

		}
		else
		{
			Lock2.GetComponent<SpriteRenderer> ().enabled = false ;
			Color2.GetComponent<SpriteRenderer> ().enabled = true ;

		}

		if (PlayerPrefs.GetInt ("Total_Successful_Level_Count") < Pack_Unlock_Threshold_2)
		{
			Lock3.GetComponent<SpriteRenderer> ().enabled = true ;
			Color3.GetComponent<SpriteRenderer> ().enabled = false ;

		}
		else
		{
			Lock3.GetComponent<SpriteRenderer> ().enabled = false ;
			Color3.GetComponent<SpriteRenderer> ().enabled = true ;

		}

		if (PlayerPrefs.GetInt ("Total_Successful_Level_Count") < Pack_Unlock_Threshold_3)
		{
			Lock4.GetComponent<SpriteRenderer> ().enabled = true ;
			Color4.GetComponent<SpriteRenderer> ().enabled = false ;
		}
		else
		{
			Lock4.GetComponent<SpriteRenderer> ().enabled = false ;
			Color4.GetComponent<SpriteRenderer> ().enabled = true ;
		}

		if (PlayerPrefs.GetInt ("Total_Successful_Level_Count") < Pack_Unlock_Threshold_4)
		{
			Lock5.GetComponent<SpriteRenderer> ().enabled = true ;
			Color5.GetComponent<SpriteRenderer> ().enabled = false ;
		}
		else
		{
			Lock5.GetComponent<SpriteRenderer> ().enabled = false ;
			Color5.GetComponent<SpriteRenderer> ().enabled = true ;
		}
	}
	
	// Update is called once per frame
	void Update () {

		// The delay is counted in frames, so its length depends on frame rate: 35 frames at 60 fps
		// is about 0.58 s.
		if (show == true)
		{
			i++ ;
			Pack_Is_Lock_Txt.SetActive (true) ;
		}
		
		if (i >= 35)
		{
			i = 0 ;
			show = false ;
			Pack_Is_Lock_Txt.SetActive (false) ;
		}
	}

	void OnMouseDown() {

		audio.clip = TabSound ;
		audio.Play () ;
		
	}
	
	
	void OnMouseUp() {

		Invoke ("LoadGame", 0.01f) ;
		
	}

	void LoadGame ()
	{
		
		// The pack is chosen by this GameObject's name, and Pack_1 needs no threshold. A locked
		// pack, or a name that matches no branch, only shows the lock message. For example, with
		// 20 solves, Pack_3 needs 30, so the message appears.
		if (transform.name == "Pack_1")
		{

			Pack_Selected = 1 ;
			Application.LoadLevel ("Levels_Selection") ;
			load_Txt.SetActive (true) ;
			
		}
		else if (transform.name == "Pack_2" && PlayerPrefs.GetInt ("Total_Successful_Level_Count") >= Pack_Unlock_Threshold_1)
		{
			
			Pack_Selected = 2 ;
			Application.LoadLevel ("Levels_Selection") ;
			load_Txt.SetActive (true) ;
			
		}
		else if (transform.name == "Pack_3" && PlayerPrefs.GetInt ("Total_Successful_Level_Count") >= Pack_Unlock_Threshold_2)
		{
			
			Pack_Selected = 3 ;
			Application.LoadLevel ("Levels_Selection") ;
			load_Txt.SetActive (true) ;
			
		}
		else if (transform.name == "Pack_4" && PlayerPrefs.GetInt ("Total_Successful_Level_Count") >= Pack_Unlock_Threshold_3)
		{
			
			Pack_Selected = 4 ;
			Application.LoadLevel ("Levels_Selection") ;
			load_Txt.SetActive (true) ;
			
		}
		else if (transform.name == "Pack_5" && PlayerPrefs.GetInt ("Total_Successful_Level_Count") >= Pack_Unlock_Threshold_4)
		{
			
			Pack_Selected = 5 ;
			Application.LoadLevel ("Levels_Selection") ;
			load_Txt.SetActive (true) ;
			
		}
		else
		{
			show = true ;
		}
	}

}
