using UnityEngine;

public class Daily_Coin_Strip : MonoBehaviour {

	int i;
	public Animator Daily_Free_Coin_Strip;

		
		// Use this for initialization
		void Start () {

		}
		
		// Update is called once per frame
		void Update () {
			// The flag is set by Daily_Free_Coins. Strip_Anim stays on for 150 frames, so its
			// duration depends on the frame rate.
			if(Daily_Free_Coins.Give_Daily_Free_Coins){
			i++;
			Daily_Free_Coin_Strip.SetBool ( "Strip_Anim" , true);

		}

		if(i>=150){
			i=0;
			Daily_Free_Coins.Give_Daily_Free_Coins=false;
			Daily_Free_Coin_Strip.SetBool ( "Strip_Anim" , false);
		}
	}
}
