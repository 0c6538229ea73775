/*
 * Level thumbnail button. Press plays a sound; 0.05 s after release, Level_No is set from the
 * thumb's 1-based index and Game_Play is loaded.
 */
using UnityEngine;

public class Load_Level : MonoBehaviour
{
	public AudioClip TabSound ;
	// Use this for initialization
	void Start ()
	{

	}

	void OnMouseDown()
	{
		audio.clip = TabSound;
		audio.Play();
	}

	void OnMouseUp()
	{
		Invoke ( "LoadGamePlay" , 0.05f );
	}

	void LoadGamePlay()
	{
		// The thumb index is 1-based, so index 21 gives Level_No 20.
		Level_Selection.Level_No = transform.GetComponent<Level_Thumb_Info> ().Level_Thumb_Index - 1 ;
		// Go to Game Play
		Application.LoadLevel( "Game_Play" );		
	}
}
