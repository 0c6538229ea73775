using UnityEngine;

public class Were_You_Referred_Btn_Click : MonoBehaviour 
{
		
		public AudioClip TabSound;
		// Use this for initialization
		void Start () 
		{
				// A stored 1 means a code was accepted, so this button and its label sprite are
				// hidden. Find returns null if Were-You-Referred is absent.
				if (PlayerPrefs.GetInt ("User_Entered_Valid_Referral_Code") == 1)
				{
					gameObject.GetComponent<SpriteRenderer>().enabled=false;
					GameObject.Find("Were-You-Referred").GetComponent<SpriteRenderer>().enabled=false;

				}
		}
		
		// Update is called once per frame
		void Update () 
		{
				
				 
				
		}
		void OnMouseDown()
		{
				audio.clip = TabSound;
				audio.Play ();
				
		}
		void OnMouseUp()
		{
				
				// The 0.06 s delay lets the tap sound start before the scene changes.
				Invoke ("LoadGamePlay", 0.06f);
               
				
				
				
				
				
		}
		void LoadGamePlay()
		{
				
				// Checked again because hiding the sprite leaves the collider, so the hidden
				// button still gets taps.
				if (PlayerPrefs.GetInt ("User_Entered_Valid_Referral_Code") == 0) {
						
						Application.LoadLevel ("Were_You_Referred_Scene");
						FlurryManager.logEvent ("Were You Refeered Btn");
						
				} 
		} 
		
		
	
	
}
