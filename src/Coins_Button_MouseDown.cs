/*
 * Starts with the coins panel off screen at x -30. On release it brings the coins panel to x 0,
 * sends the hint panel to x 30 and the free-coin panel to y 30, leaving only the coins panel of
 * the three on screen.
 */
using UnityEngine;

public class Coins_Button_MouseDown : MonoBehaviour {
	public GameObject Coins_Panel;
	public GameObject Hint_Panel;
	public GameObject FreeCoin_Panel;

	void Start () {
		Coins_Panel.transform.position = new Vector3 ( -30.0f , Coins_Panel.transform.position.y , Coins_Panel.transform.position.z ) ;
	}

	void OnMouseUp () {
		Coins_Panel.transform.position = new Vector3 ( 0.0f , Coins_Panel.transform.position.y , Coins_Panel.transform.position.z ) ;
		Hint_Panel.transform.position = new Vector3 ( 30.0f , Hint_Panel.transform.position.y , Hint_Panel.transform.position.z ) ;
		FreeCoin_Panel.transform.position = new Vector3 ( FreeCoin_Panel.transform.position.x , 30.0f , FreeCoin_Panel.transform.position.z ) ;
	}
}
