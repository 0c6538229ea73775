using UnityEngine;

/// <summary>
/// Full answer for 50 coins, with a space inserted at the level's break point.
/// </summary>
public class Hint_Button_RevealAnswer : MonoBehaviour {
	public GameObject Hint_Panel;

	public GameObject Answer_Panel ;
	public GameObject InsufficientCoin_Panel;
	private bool show = false;
	GameObject NoMoreCoins;
	int i;
	public int Hint_Cost = 50;
	public Animator NeedMoreCoinMsg3_Anim;

	void Start () {
		Answer_Panel.SetActive(false);
		NeedMoreCoinMsg3_Anim.SetBool ( "Need_Coin_Msg3" , false );
	}

	void Update () 
	{
		if(show)
		{
			i++;
			NeedMoreCoinMsg3_Anim.SetBool ( "Need_Coin_Msg3" , true );
		}

		if(i>=100)
		{
			i=0;
			show = false;
			NeedMoreCoinMsg3_Anim.SetBool ( "Need_Coin_Msg3" , false );
		}		
	}

	void OnMouseUp() 
	{
		FlurryManager.logEvent ("Hint Reveal Answer Btn");
		Hint_Button_MouseDown.playanim = false;
			Hint_Panel.transform.position = new Vector3( 30.0f , Hint_Panel.transform.position.y , Hint_Panel.transform.position.z ) ;
		
		int coins = PlayerPrefs.GetInt("coin_count");
		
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

		Answer_Panel.SetActive(true);
		string Question_with_Ans = Bottom_Grid_Generation.Word_Array[ Level_Selection.Level_No ] ;
		int Break_Point = Bottom_Grid_Generation.Word_Break_Array[ Level_Selection.Level_No ];
		// 98 means the word is shown without a split. Any other value must be between 0 and the
		// word length.
		if ( Break_Point != 98 ) {
			char[] given_char_array = Question_with_Ans.ToCharArray ( 0 ,  Break_Point );
			string firstHalfWord = new string( given_char_array );
			string secondHalfWord = Question_with_Ans.Substring( Break_Point );
			Answer_Panel.GetComponent<TextMesh> ().text = firstHalfWord + " " + secondHalfWord;
		} else {
			Answer_Panel.GetComponent<TextMesh> ().text = Question_with_Ans;
		}
	}

}
