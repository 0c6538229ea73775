using UnityEngine;

public class Level_Thumb_Info : MonoBehaviour {
	public int Level_Thumb_Index;

	// Use this for initialization
	void Start () {

	}
}
