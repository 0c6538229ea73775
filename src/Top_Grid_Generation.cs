/*
 * Builds the answer row of cells for the current level's word when the scene starts. It takes the
 * word and its break index from the arrays that Bottom_Grid_Generation exposes, indexed by
 * Level_Selection.Level_No. A break of 98 means one row; any other value splits the word onto two
 * rows. Each cell is added to the static TopCellsList, with a matching false entry in
 * isTopCellFilled, so the two lists share indexes across both rows.
 */
using UnityEngine;
using System.Collections.Generic;

public class Top_Grid_Generation : MonoBehaviour {

	public GameObject cell;
	private string Word;
	public int No_of_Column=8;
	public GameObject  Grid_Holder_Top,Grid_Holder_Top_2;
	
	public static List<GameObject> TopCellsList=new List<GameObject>();
	public static List<bool> isTopCellFilled=new List<bool>();
	int word_break=98;
	/// <summary>
	/// Clears the shared lists first, so that cells from an earlier level do not stay in them.
	/// </summary>
	void Start ()
	{
		Refresh_static_list();

		Word = Bottom_Grid_Generation.Word_Array[Level_Selection.Level_No];
		word_break = Bottom_Grid_Generation.Word_Break_Array[Level_Selection.Level_No];
	
		// Cells shrink as columns grow: with the default 8 columns, the size is 9/8, which is
		// 1.125.
		float cell_size = 1f * (9f/No_of_Column);
		if (Bottom_Grid_Generation.Word_Break_Array[Level_Selection.Level_No] != 98) 
		{		

			// word_break must be between zero and the word length, or ToCharArray and Substring
			// throw. With a break of 3, the word "ABCDEF" becomes "ABC" on the first row and "DEF"
			// on the second.
			char[] tempword=Word.ToCharArray(0, word_break);
			string word1=new string(tempword);
			string word2=Word.Substring(word_break);

			print ("First Word  : "+ word1);
			print ("Second Word : "+ word2);
			for (int i = 0; i < word1.Length; i++) {
				GameObject new_Cell = (GameObject)Instantiate (cell, new Vector3 (i * cell_size, 0, 0), Quaternion.identity);
				new_Cell.transform.name = "Answer_Cell_No_" + i;
				new_Cell.transform.parent = Grid_Holder_Top.transform;
				new_Cell.transform.localScale = new Vector3 (cell_size, cell_size, 1);
		

				TopCellsList.Add (new_Cell);
				isTopCellFilled.Add (false);
			
			} 
			int length=word1.Length;
			// Offset example: a length of 6 with a cell size of 1.125 gives an x of -3 - 0.45,
			// which is -3.45.
			Grid_Holder_Top.transform.position = new Vector3 (-length/2F -cell_size*0.4f/*center grid just at center of devices*/, -1, 0);


			for (int i = 0; i < word2.Length; i++) {
				GameObject new_Cell = (GameObject)Instantiate (cell, new Vector3 (i * cell_size, 0, 0), Quaternion.identity);
				// Names restart at zero here, so the two rows share names; list index word1.Length
				// and onward belongs to this row.
				new_Cell.transform.name = "Answer_Cell_No_" + i;
				new_Cell.transform.parent = Grid_Holder_Top_2.transform;
				new_Cell.transform.localScale = new Vector3 (cell_size, cell_size, 1);


				TopCellsList.Add (new_Cell);
				isTopCellFilled.Add (false);

			} 
			int length2=word2.Length;
			Grid_Holder_Top_2.transform.position = new Vector3 (-length2/2F -cell_size*0.4f/*center grid just at center of devices*/, -2, 0);

		} 
		else
		{		for (int i = 0; i < Word.Length; i++) {
			GameObject new_Cell = (GameObject)Instantiate (cell, new Vector3 (i * cell_size, 0, 0), Quaternion.identity);
			new_Cell.transform.name = "Answer_Cell_No_" + i;
			new_Cell.transform.parent = Grid_Holder_Top.transform;
			new_Cell.transform.localScale = new Vector3 (cell_size, cell_size, 1);
			TopCellsList.Add (new_Cell);
			isTopCellFilled.Add (false);
		} 
			int length=Word.Length;
			Grid_Holder_Top.transform.position = new Vector3 (-length/2F -cell_size*0.4f/*center grid just at center of devices*/, -1, 0);
		}


	}
	/// <summary>
	/// Assigns new lists instead of clearing the old ones, so any code still holding a reference to
	/// an old list keeps its contents.
	/// </summary>
	void Refresh_static_list()
	{
		isTopCellFilled=new List<bool>();
		TopCellsList=new List<GameObject>();
	}

}
