using UnityEngine;

/// <summary>
/// Assigns 20 thumbnails to the selected pack. Pack numbers start at 1, so pack 2 covers levels 20
/// to 39 (zero-based).
/// </summary>
public class Load_Level_Thumb : MonoBehaviour {

	int Pack_No_Click;
	GameObject Pack_No;
	int No_Of_Thumbs = 20;

	void Start () {
		Pack_No_Click = Pack_Selection.Pack_Selected;
		Pack_No = GameObject.Find ( "Pack_Number_Display" ) ;
	
		for ( int i = 0; i < No_Of_Thumbs ; i++ ) {
			int Assign_Level_No = ( Pack_No_Click - 1 ) * No_Of_Thumbs + i;
			// The scene must contain objects named Level_Thumb_1 to Level_Thumb_20 and Tick_Mark_1
			// to Tick_Mark_20, or Find returns null.
			GameObject Level_Thumb = GameObject.Find ( "Level_Thumb_" + ( i + 1 ) );
			Animator StageImageAssign = Level_Thumb.GetComponent < Animator > ();
			StageImageAssign.SetInteger ( "Level" , Assign_Level_No );
			Level_Thumb.GetComponent<Level_Thumb_Info> ().Level_Thumb_Index = Assign_Level_No + 1 ;

			// A Level_Lock_ value of 1, using the one-based level number, shows the tick for that
			// level.
			if ( PlayerPrefs.GetInt ( "Level_Lock_" + ( Assign_Level_No + 1 ) ) == 1 ) {

				GameObject Tick = GameObject.Find ( "Tick_Mark_" + ( i + 1 ) ) ;
				Tick.GetComponent<SpriteRenderer>().enabled = true;
			}

			else
			{
				GameObject Tick = GameObject.Find ( "Tick_Mark_" + ( i + 1 ) ) ;
				Tick.GetComponent<SpriteRenderer>().enabled = false;
			}
		}			
	
	}
	
	void Update()
	{
		// Pack_Number_Display must exist, since Pack_No is looked up once in Start and used every
		// frame.
		Pack_No.GetComponent<TextMesh> ().text =  "PACK-" + Pack_No_Click;
	}
}
