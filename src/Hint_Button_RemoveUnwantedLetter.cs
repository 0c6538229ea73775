/*
 * Paid hint (cost 20) that rebuilds the letter grid so that only the answer's letters stay
 * visible. It destroys the existing Given_Cell_ objects and recreates them, placing the answer
 * letters at new random positions. Every remaining cell gets a random letter, the Unwanted_Letter
 * tag and is deactivated. It also resets Top_Grid_Generation.isTopCellFilled to all false. The
 * coin check, hint count and 100-frame need-coins message follow the other hint buttons.
 */
using UnityEngine;
using System.Collections.Generic;

public class Hint_Button_RemoveUnwantedLetter : MonoBehaviour {
	public GameObject Hint_Panel;
	private GameObject givenCell;
	public GameObject Block;
	public GameObject Grid_Holder;
	/// <summary>
	/// Recreated on each ShowAnswer; position in the list equals cellNum.
	/// </summary>
	List < GameObject > cellsList;

	public GameObject InsufficientCoin_Panel;
	private bool show = false;
	GameObject NoMoreCoins;
	public Animator NeedMoreCoinMsg2_Anim ;
	int i;

	/// <summary>
	/// Must match the grid's actual size, because cells are found by name: 2 × 8 means Given_Cell_0
	/// through Given_Cell_15.
	/// </summary>
	public int No_of_Row = 2;
	public int No_of_Column = 8;
	public int Hint_Cost = 20;

	void Start () {
		NeedMoreCoinMsg2_Anim.SetBool ( "Need_Coin_Msg2" , false );
	}

	void Update () 
	{
		if(show)
		{
			i++;
			NeedMoreCoinMsg2_Anim.SetBool ( "Need_Coin_Msg2" , true );
		}
		
		// Counts frames while show is set; at 100 the message stops.
		if(i>=100)
		{
			i=0;
			show = false;
			NeedMoreCoinMsg2_Anim.SetBool ( "Need_Coin_Msg2" , false );
		}		
	}

	void OnMouseUp() 
	{
		FlurryManager.logEvent ("Hint Remove Unwanted Btn");
		Hint_Button_MouseDown.playanim = false;
			Hint_Panel.transform.position = new Vector3( 30.0f , Hint_Panel.transform.position.y , Hint_Panel.transform.position.z ) ;

			int coins = PlayerPrefs.GetInt("coin_count");
			
		// A balance exactly equal to Hint_Cost is accepted.
		if ( PlayerPrefs.GetInt ( "coin_count" ) >= Hint_Cost ) {
			ShowAnswer ();

			coins = coins - Hint_Cost;
			PlayerPrefs.SetInt ( "coin_count" , coins );
			
			int totalHintUsedCount = PlayerPrefs.GetInt("total_hint_used_count");
			totalHintUsedCount++;
			PlayerPrefs.SetInt("total_hint_used_count" , totalHintUsedCount);
			PlayerPrefs.Save();
		} 
		else {
				show = true;
		}
	}
	
	void ShowAnswer()
	{
		string Question_with_Ans = Bottom_Grid_Generation.Word_Array[ Level_Selection.Level_No ] ;
		
		float x = 9.0f / No_of_Column;

		cellsList = new List < GameObject > () ;
		// One false per answer letter, so every slot reads unfilled after the rebuild.
		Top_Grid_Generation.isTopCellFilled = new List < bool > () ;
		
		for ( int i = 0; i < Question_with_Ans.Length; i++ ) {

			Top_Grid_Generation.isTopCellFilled.Add ( false );
		}

		for ( int row = 0; row < No_of_Row ; row++ ) {

			for ( int col = 0; col < No_of_Column ; col++ ) {

				int cellNum = ( row * No_of_Column ) + col;

				GameObject child = GameObject.Find ( "Given_Cell_" + cellNum ) ;

				// Destroy takes effect at the end of the frame, so old and new cells with the same
				// names briefly coexist. Nothing here looks them up by name afterwards.
				Destroy( child );
			}
		}

			// With the holder at the origin, the world positions used below equal the cells' local
			// offsets once parented. The later move to (-4.5, -7) then carries the whole grid.
			Grid_Holder.transform.position = new Vector3 ( 0.0f , 0.0f , Grid_Holder.transform.position.z );
			for ( int row = 0; row < No_of_Row ; row++ ) { 

				for ( int col = 0; col < No_of_Column ; col++ ) {

					int cellNum = ( row * No_of_Column) + col;
				
					givenCell = ( GameObject ) Instantiate( Block ,
					                                       new Vector3( col * x , row * x, 0.0f ) ,
					                                       Quaternion.identity
					);

					givenCell.transform.name = "Given_Cell_" + cellNum;
					givenCell.transform.parent = Grid_Holder.transform;
					givenCell.transform.localScale = new Vector3( x , x , 1.0f );
					cellsList.Add (givenCell);

					givenCell.GetComponent<Cell_Info>().Cell_Index = cellNum;

				}
			} 

			
			Grid_Holder.transform.position = new Vector3( -4.5f, -7.0f, Grid_Holder.transform.position.z);

				//This function will choose a character randomly
				//1. choose a cell randomly
				//2. check if that block is filled or not
				//3. if filled, choose another location
				for ( int i = 0; i < Question_with_Ans.Length; i++ ) {
					// Without this check PlaceLevelCharacter could recurse with no empty cell.
					if ( Question_with_Ans.Length <= No_of_Row * No_of_Column ) {

						char givenChar = Question_with_Ans[ i ] ;
						PlaceLevelCharacter ( givenChar ) ;
					}

					else {

						Debug.LogError ( "Word is too long.." ) ;
					}
				}

				for ( int i = 0; i < cellsList.Count; i++ ) {
					Transform child1 = cellsList[i].transform.Find ( "Text" ) ;

					string value = child1.GetComponent<TextMesh>().text ;
					// Cells still reading "0" get no answer letter. They are filled, tagged and
					// then hidden, which leaves only the answer's letters shown.
					if ( value == "0" )		{
						string g = "ABCDEFGHIJKLMNOPQRSTUVWXYZ" ;
						char randomChar = g[ Random.Range (0, g.Length ) ] ;
						child1.GetComponent<TextMesh>().text =  randomChar.ToString() ;
						
						//tag this here
						cellsList [ i ].transform.tag = "Unwanted_Letter" ;
						cellsList [ i ].SetActive ( false ) ;
					}	
				}
	}

	/// <summary>
	/// Retries random cells by recursion until one reads "0"; it needs at least one such cell.
	/// </summary>
	private void PlaceLevelCharacter( char pChar )
	{
		int index = Random.Range ( 0, No_of_Row * No_of_Column);
		
		Transform child1 = cellsList[index].transform.Find ("Text");

		string value = child1.GetComponent<TextMesh> ().text;
		if ( value == "0" ) {
			child1.GetComponent<TextMesh> ().text = pChar.ToString ();

		} else {
			PlaceLevelCharacter ( pChar );
		}
	}



}
