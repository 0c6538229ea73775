/*
 * Handles buttons on the rate-us panel. When online, the button hides the panel through
 * Show_Rate_Like_us_Panel.RateUs_Panal. The button named "Rate-Us-&-Get-50-Coins" also opens the
 * store page and sets the "Rate" pref. When offline, a strip animation plays for 100 frames
 * instead.
 */
using UnityEngine;

public class Rateus : MonoBehaviour 
{
	public static bool isInternetOn;
	string RATE_US_MARKET_LINK = "market://details?id=com.selratec.car_logos&hl=en";
	/// <summary>
	/// Added to coin_count on rating; at 0 the total is saved unchanged.
	/// </summary>
	int increase_coin = 0;
	
	public GameObject Rateus_Panel;
	GameObject msg1;
	int i = 0;
	bool show = false;
	public Animator Rateus_Anim;
	public AudioClip TabSound;
	
	public bool internetPossiblyAvailable;
    
	

	public void Start ()
	{
        Rateus_Anim.SetBool("Rate_Strip_Anim", false);
    }

	void Update()
	{
        if (show == true)
        {
            i++;
            Rateus_Anim.SetBool("Rate_Strip_Anim", true);
        }
        // Example: show set by an offline tap, then after 100 frames the strip is lowered and show
        // clears.
        if (i >= 100)
        {
            i = 0;
            show = false;
            Rateus_Anim.SetBool("Rate_Strip_Anim", false);
           

        }
        
	}
	
	void OnMouseDown()
	{
		audio.clip = TabSound;
		audio.Play();

	}
	
	void OnMouseUp()
	{
		Invoke("LoadGamePlay",0.05f);
	}

	void LoadGamePlay()
	{
		switch(Application.internetReachability){
			
		case NetworkReachability.ReachableViaCarrierDataNetwork:
			internetPossiblyAvailable = true;
			break;
		case NetworkReachability.ReachableViaLocalAreaNetwork:
			internetPossiblyAvailable = true;		
			break;
		default:
			internetPossiblyAvailable = false;
			break;
		} 
		
		if(internetPossiblyAvailable){
			Show_Rate_Like_us_Panel.RateUs_Panal = false;

            show = false;

            if (transform.name == "Rate-Us-&-Get-50-Coins") {
                Application.OpenURL(RATE_US_MARKET_LINK);
                int c = PlayerPrefs.GetInt("coin_count");
                c += increase_coin;
                PlayerPrefs.SetInt("coin_count", c);
                // Rate set to 1 stops Show_Rate_Like_us_Panel from raising the panel again.
                PlayerPrefs.SetInt("Rate", 1);
                PlayerPrefs.Save();
            }

          

		}else{
            show = true;
		}
		
	}
}
