/*
 * Builds the letter grid for the current level. It takes the answer from Word_Array using
 * Level_Selection.Level_No and creates No_of_Row × No_of_Column cells under Grid_Holder. It then
 * places the answer's letters in random empty cells and fills every other cell with a random
 * letter tagged Unwanted_Letter. Before the grid is built, it resets the shared UserMadeWord to
 * one star per answer letter and passes the level to Level_Anim. The static word and break tables
 * are also read by the hint buttons, using the same level index.
 */
using UnityEngine;
using System.Collections.Generic;

public class Bottom_Grid_Generation : MonoBehaviour {

	public GameObject Block ;
	public GameObject Grid_Holder ;
	private GameObject givenCell;
	public int No_of_Row = 2;
	public int No_of_Column  = 8;
	public int No_of_Character = 0;
	public int No_of_Given_Character;
	private Transform textchild;
	private string Word;
	/// <summary>
	/// Cells are added in creation order, so a cell's position in this list equals its cellNum, and
	/// PlaceLevelCharacter picks cells by that position.
	/// </summary>
	private List<GameObject> cellsList = new List<GameObject>();
	/// <summary>
	/// Static, so the hint buttons read the same value; FillAnyLetter compares it letter by letter
	/// with the answer.
	/// </summary>
	public static string UserMadeWord;

	public Animator Level_Anim;

	/// <summary>
	/// Indexed by level number; Level_Selection wraps Level_No back to 0 at this array's length.
	/// </summary>
	public static string[] Word_Array = new string[ ] { "FIAT", "ABARTH", "ACURA", "PORSCHE", "MERCEDESBENZ",
		"ALPINA", "ARIEL", "ASCARI", "ASTONMARTIN", "AUDI", "BENTLEY", "BMW", "BUGATTIVEYRON", "BUICK", "CADILLAC",
		"CHANGFENG", "CHERY", "CHEVROLET", "CHRYSLER", "BAKERMOTOR", "CITROEN", "CORVETTE", "DACIA", "DAEWOO", "DAIHATSU",
		"DAIMLER", "DATSUN", "DODGE", "DONKERVOORT", "DSAUTOMOBILES", "FERRARIEMBLEM", "FORD", "ACPROPULSION", "GUMPERT", "HAFEI",
		"HAIMA", "HOLDEN", "HONDA", "LADA", "LANCIA", "JAGUAR", "LANDWIND", "LEXUS", "LINCOLN", "LOTUS",
		"MINI", "MITSUBISHI", "MORGAN", "NISSAN", "OPEL", "PEUGEOT", "PGO", "PLYMOUTH", "PONTIAC", "RENAULT",
		"ROLLSROYCE", "ROVER", "SUBARU", "SALEEN", "SATURN", "SEAT", "SKODA", "SMART", "SSANGYONG", "SUZUKI",
		"TATA", "TESLA", "TOYOTA", "VOLKSWAGEN", "VOLVO", "YAMAHA", "YUGO", "VAUXHALL", "DFM", "AIXAM",
		"GMC", "MASERATI", "PANOZLLC", "SAAB", "MARUSSIA", "AMERICANMOTORS", "CIZETA", "DETOMASO", "EMGRAND", "KOENIGSEGG",
		"LAGONDA", "LARAKI", "LISTER", "MCLAREN", "MICHIGAN", "NOBLE", "SIMCA", "TRIUMPH", "WIESMANN", "ZENVO",
		"ASHOKLEYLAND", "GEELY", "HUMMER", "MAHINDRA", "MARUTI"
	};
	
	/// <summary>
	/// Parallel to Word_Array by index. 98 means no break; any other value is where RevealAnswer
	/// inserts a space. For example, index 4 (MERCEDESBENZ) holds 8.
	/// </summary>
	public static int[] Word_Break_Array = new int[ ] { 98, 98, 98, 98, 8,
		98, 98, 98, 5, 98, 98, 98, 7, 98, 98,
		5, 98, 6, 98, 5, 98, 98, 98, 98, 98,
		98, 98, 98, 6, 2, 7, 98, 2, 98, 98,
		98, 98, 98, 98, 98, 98, 98, 98, 98, 98,
		98, 5, 98, 98, 98, 98, 98, 98, 98, 98,
		5, 98, 98, 98, 98, 98, 98, 98, 5, 98,
		98, 98, 98, 5, 98, 98, 98, 98, 98, 98,
		98, 98, 5, 98, 98, 8, 98, 98, 98, 7,
		98, 98, 98, 98, 98, 98, 98, 98, 98, 98,
		5, 98, 98, 98, 98
	};

	void Start() {
		Word = Word_Array[ Level_Selection.Level_No ];
		// Cell size: 9 / 8 = 1.125 for eight columns, so a row spans 9 units, which the holder's x
		// of -4.5 centres on zero.
		float x = 9.0f / No_of_Column;

		Load_Level_Image ();
		// Must run after Word is set, because it uses Word.Length.
		FillUserMadeWordWithStars ();
		
		for ( int row = 0; row < No_of_Row ; row++ ) { 

			for ( int col = 0; col < No_of_Column ; col++ ) {

				// Row-major numbering; with eight columns, row 1 col 3 is 11.
				int cellNum = ( row * No_of_Column ) + col;
			
				// The cell is created at a world position and then parented, which keeps its world
				// position; moving Grid_Holder afterwards shifts every cell together.
				givenCell = (GameObject) Instantiate( Block,
				                                     new Vector3( col * x, row * x, 0.0f ),
				                                     Quaternion.identity
				);

				// Hint_Button_RemoveUnwantedLetter finds and destroys cells by this name.
				givenCell.transform.name = "Given_Cell_" + cellNum;
				
				givenCell.transform.parent = Grid_Holder.transform;
				givenCell.transform.localScale = new Vector3( x, x, 1.0f );
				cellsList.Add (givenCell);

				givenCell.GetComponent<Cell_Info> ().Cell_Index = cellNum;
			}
		} 
		
		Grid_Holder.transform.position = new Vector3( -4.5f, -7.0f, Grid_Holder.transform.position.z);

		for (int i = 0; i < Word.Length; i++) {
			// The length check runs for each letter. If the word has more letters than there are
			// cells, it only logs, because PlaceLevelCharacter would otherwise recurse with no
			// empty cell left.
			if ( Word.Length <= No_of_Row * No_of_Column ) {
				char givenChar = Word [i];
				PlaceLevelCharacter (givenChar);
			} else {
				Debug.LogError ("Word is too long..");
			}
		}

		for (int i = 0; i < cellsList.Count; i++) {
			Transform child1 = cellsList[i].transform.Find ("Text");
			
			string value = child1.GetComponent<TextMesh> ().text;
			// A text of "0" marks a cell that got no answer letter. The random letter A–Z given
			// here may coincide with an answer letter.
			if (value == "0") {
				string g = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
				char randomChar = g[Random.Range(0, g.Length)];
				child1.GetComponent<TextMesh> ().text = randomChar.ToString();
				
				//tag this here
				cellsList [i].transform.tag = "Unwanted_Letter";
			}
		}
	}

	/// <summary>
	/// Picks random cells, retrying by recursion, until one still reads "0", then writes the letter
	/// there. Each call fills exactly one cell, and the number of retries grows as the grid fills.
	/// </summary>
	private void PlaceLevelCharacter( char pChar ) {

		int index = Random.Range ( 0, No_of_Row * No_of_Column);
		
		Transform child1 = cellsList[index].transform.Find ("Text");

		string value = child1.GetComponent<TextMesh> ().text;
		if ( value == "0" ) {
			child1.GetComponent<TextMesh> ().text = pChar.ToString ();
		} else {
			PlaceLevelCharacter ( pChar );
		}
	}

	private void Load_Level_Image () {
		// The Animator's "Level" integer selects the image for the current level.
		Level_Anim.SetInteger ( "Level" , Level_Selection.Level_No ) ;
		print ("Level_No:" + Level_Selection.Level_No);
	}

	/// <summary>
	/// One star per answer letter; for example, FIAT gives "****".
	/// </summary>
	void FillUserMadeWordWithStars()
	{
		int userTypedWordLength = Word.Length;
		UserMadeWord = string.Empty;
		for (int i = 0; i < userTypedWordLength; i++) 
		{
			UserMadeWord += "*";
		}
		print ("Display star" + UserMadeWord);
	}
}
