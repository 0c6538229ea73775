/*
 * Holds the static Level_No, which the other scenes read, and displays it 1-based. Pressing
 * advances to the next level, wrapping to 0 after the last word, and reloads the current scene.
 */
using UnityEngine;

public class Level_Selection : MonoBehaviour {
		
		public GameObject textLevelNumberDisplay;
		public static int Level_No = 0;

		// Use this for initialization
		void Start () {
		textLevelNumberDisplay.GetComponent<TextMesh> ().text = "LEVEL";
		}
		
		// Update is called once per frame
		void Update () {
			// Rewritten every frame, replacing Start's "LEVEL"; Level_No 0 shows LEVEL-1.
			textLevelNumberDisplay.GetComponent<TextMesh> ().text = "LEVEL-" + ( Level_No + 1 );
		}

		void OnMouseDown() {
			Level_No ++;
			if ( Level_No >= Bottom_Grid_Generation.Word_Array.Length ) {
				Level_No = 0;
			}
			// Reloading runs Bottom_Grid_Generation's Start again with the new level.
			Application.LoadLevel( Application.loadedLevel );
		}
}
