using UnityEngine;

public class Total_Coin_Display : MonoBehaviour {
	private GameObject CoinDisplay;				//this is a GameObject not text

	// Use this for initialization
	void Start () {

		CoinDisplay = GameObject.Find("CoinCount");

	}
	
	// Update is called once per frame
	void Update () 
	{
		// PlayerPrefs is read every frame, so coin changes show without any notification.
		// CoinCount must carry a TextMesh.
		CoinDisplay.GetComponent<TextMesh>().text ="$ "+ PlayerPrefs.GetInt ("coin_count");

	}
}
