/*
 * Fills in five per-pack progress labels when the scene starts. Each TextMesh named
 * Solve_Level_Count_1 to _5 shows that pack's saved count of first-time solves out of 20, for
 * example "7/20".
 */
using UnityEngine;

public class Packwise_Solve_Level_Count : MonoBehaviour {

	private GameObject Pack1_Level_Count;
	private GameObject Pack2_Level_Count;
	private GameObject Pack3_Level_Count;
	private GameObject Pack4_Level_Count;
	private GameObject Pack5_Level_Count;


	// Use this for initialization
	void Start () {

		// A key that was never saved reads as 0 and shows "0/20". A label missing from the scene
		// makes GetComponent throw.
		Pack1_Level_Count = GameObject.Find("Solve_Level_Count_1");
		Pack1_Level_Count.GetComponent<TextMesh> ().text = "" + PlayerPrefs.GetInt ("Total_Successful_Level_Count_Pack_1")+"/20";

		Pack2_Level_Count = GameObject.Find("Solve_Level_Count_2");
		Pack2_Level_Count.GetComponent<TextMesh> ().text = "" + PlayerPrefs.GetInt ("Total_Successful_Level_Count_Pack_2")+"/20";

		Pack3_Level_Count = GameObject.Find("Solve_Level_Count_3");
		Pack3_Level_Count.GetComponent<TextMesh> ().text = "" + PlayerPrefs.GetInt ("Total_Successful_Level_Count_Pack_3")+"/20";

		Pack4_Level_Count = GameObject.Find("Solve_Level_Count_4");
		Pack4_Level_Count.GetComponent<TextMesh> ().text = "" + PlayerPrefs.GetInt ("Total_Successful_Level_Count_Pack_4")+"/20";

		Pack5_Level_Count = GameObject.Find("Solve_Level_Count_5");
		Pack5_Level_Count.GetComponent<TextMesh> ().text = "" + PlayerPrefs.GetInt ("Total_Successful_Level_Count_Pack_5")+"/20";

	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
