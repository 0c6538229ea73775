using UnityEngine;

public class Reset_All_Prefabs : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		
	}
	void OnMouseDown()
	{
        PlayerPrefs.DeleteAll();
	}
}
