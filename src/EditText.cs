/*
 * One key of an on-screen numeric keypad. Every key carries this script, and its own TextMesh
 * label picks the action applied to the shared editTextField. Labels "0"–"9" append that digit, up
 * to eight characters, and "b" deletes the last character.
 */
using UnityEngine;
public class EditText : MonoBehaviour {
	
	public GameObject editTextField;
	/// <summary>
	/// Once the field holds eight characters, further digit presses are ignored.
	/// </summary>
	int charactersLimit = 8;
	
	TextMesh textToEdit;
	TextMesh btnName;

	void Start()
	{
		textToEdit = editTextField.GetComponent<TextMesh> ();
		// Each key's Start clears the same field, so it starts empty no matter how many keys
		// exist.
		textToEdit.text = string.Empty;
		
		//BUTTONS NAME
		btnName = transform.GetComponent <TextMesh> ();
	}
	
	void OnMouseDown() 
	{
		// The label must be exactly a digit or "b"; any other text only logs.
		switch(btnName.text)
		{
		case "1":
			print ("btn 1");
			if ( textToEdit.text.Length < charactersLimit ) {
				textToEdit.text = textToEdit.text + "1";
			}
			break;
			
		case "2":
			print ("btn 2");
			if ( textToEdit.text.Length < charactersLimit ) {
				textToEdit.text = textToEdit.text + "2";
			}
			break;
			
		case "3":
			print ("btn 3");
			if ( textToEdit.text.Length < charactersLimit ) {
				textToEdit.text = textToEdit.text + "3";
			}
			break;
			
		case "4":
			print ("btn 4");
			if ( textToEdit.text.Length < charactersLimit ) {
				textToEdit.text = textToEdit.text + "4";
			}
			break;
			
		case "5":
			print ("btn 5");
			if ( textToEdit.text.Length < charactersLimit ) {
				textToEdit.text = textToEdit.text + "5";
			}
			break;
			
		case "6":
			print ("btn 6");
			if ( textToEdit.text.Length < charactersLimit ) {
				textToEdit.text = textToEdit.text + "6";
			}
			break;
			
		case "7":
			print ("btn 7");
			if ( textToEdit.text.Length < charactersLimit ) {
				textToEdit.text = textToEdit.text + "7";
			}
			break;
			
		case "8":
			print ("btn 8");
			if ( textToEdit.text.Length < charactersLimit ) {
				textToEdit.text = textToEdit.text + "8";
			}
			break;
			
		case "9":
			print ("btn 9");
			if ( textToEdit.text.Length < charactersLimit ) {
				textToEdit.text = textToEdit.text + "9";
			}
			break;
			
		case "0":
			print ("btn 0");
			if ( textToEdit.text.Length < charactersLimit ) {
				textToEdit.text = textToEdit.text + "0";
			}
			break;

		case "b":
			// The guard keeps Substring from getting a length of -1 on an empty field.
			if (!string.IsNullOrEmpty( textToEdit.text ) )
			{
				string s = textToEdit.text;
				textToEdit.text = s.Substring (0, s.Length -1);
			}
			else {
				print("btn back : string empty or null");
			}
			break;

		default:
			print ("?????");
			break;


		}
	}
}
