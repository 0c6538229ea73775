using UnityEngine;

/// <summary>
/// Letter hint for 10 coins: shows the answer with only the first letter that differs from
/// UserMadeWord, all other letters hidden.
/// </summary>
public class Hint_Button_FillAnyLetter : MonoBehaviour {
	public GameObject Hint_Panel ;
	
	public GameObject Answer_Panel ;

	public GameObject InsufficientCoin_Panel;
	private bool show = false;
	GameObject NoMoreCoins;
	int i;

	public int Hint_Cost=10;
	public Animator NeedMoreCoinMsg1_Anim;

	void Start ()
	{
		Answer_Panel.SetActive(false);
		NeedMoreCoinMsg1_Anim.SetBool ( "Need_Coin_Msg1" , false );
	}

	void Update () 
	{
		if(show)
		{
			i++;
			NeedMoreCoinMsg1_Anim.SetBool ( "Need_Coin_Msg1" , true );
		}
		
		// The "need more coins" message stays up for 100 frames.
		if(i>=100)
		{
			i=0;
			show = false;
			NeedMoreCoinMsg1_Anim.SetBool ( "Need_Coin_Msg1" , false );
		}		
	}
	
	void OnMouseUp() 
	{
		FlurryManager.logEvent ("Hint Fill Any Btn");
		Hint_Button_MouseDown.playanim = false;
			Hint_Panel.transform.position = new Vector3( 30.0f , Hint_Panel.transform.position.y , Hint_Panel.transform.position.z ) ;

		// Coins are read before the hint runs and deducted only if the balance covers Hint_Cost,
		// so the count never goes negative here.
		int coins = PlayerPrefs.GetInt("coin_count");
		
		if ( PlayerPrefs.GetInt ( "coin_count" )>= Hint_Cost ) {
			ShowAnswer ();

			coins -=Hint_Cost ;
			PlayerPrefs.SetInt ( "coin_count" , coins );
			
			int totalHintUsedCount = PlayerPrefs.GetInt("total_hint_used_count");
			totalHintUsedCount++;
			PlayerPrefs.SetInt("total_hint_used_count" , totalHintUsedCount);
			PlayerPrefs.Save();
		
		} else {
			show = true;
		}

	}
	
	void ShowAnswer()
	{
		Answer_Panel.SetActive(true);
		string Question_with_Ans = Bottom_Grid_Generation.Word_Array[ Level_Selection.Level_No ] ;
		
		// If every letter already matches, position 0 with a space character is shown.
		int Hint_Char_Position = 0;
		char Hint_Char = ' ';
		
		for ( int i = 0; i < Question_with_Ans.Length; i++ ) {
			
			print("Answer[" + i + "] : " + Question_with_Ans[i]);
			print("Bottom_Grid_Generation.UserMadeWord[" + i + "] : " + Bottom_Grid_Generation.UserMadeWord[i]);
			
			// UserMadeWord must be at least as long as the answer; Bottom_Grid_Generation fills it
			// with stars of that length.
			if ( Question_with_Ans [ i ] != Bottom_Grid_Generation.UserMadeWord[ i ] ) {
				Hint_Char_Position = i;
				Hint_Char = Question_with_Ans[i];
				break;
			}
		}
		
		print("Hint Char Position : " + Hint_Char_Position);
		print("Hint Char : " + Hint_Char);
		
		// This is a local variable and hides the static field, so the stored UserMadeWord is not
		// updated. Repeated use reveals the same letter.
		string UserMadeWord = string.Empty;
		for ( int j = 0; j < Question_with_Ans.Length; j++ ) {
			
			if ( j != Hint_Char_Position ){
				
				UserMadeWord += "*";
			}
			else
			{
				UserMadeWord += Hint_Char;

			}
		}
		Answer_Panel.GetComponent<TextMesh> ().text = UserMadeWord;
		
	}

}
