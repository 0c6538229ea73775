using UnityEngine;

/// <summary>
/// Rating reward: opens the store page and grants 50 coins, but only when a network is reachable.
/// </summary>
public class Likeus : MonoBehaviour {

	private int increase_coin = 50;
	
	private string LIKE_US_LINK = "https://play.google.com/store/apps/developer?id=Sample+Puzzle+Studio" ;

	public static bool isInternetOn ;
	private GameObject msg ;
	int i;
	bool show;
	
	public bool internetPossiblyAvailable;
	
	public GameObject Likeus_Panel;
	public Animator Likeus_Anim;
	public AudioClip TabSound ;
	
	public void Start () {
		Likeus_Anim.SetBool ( "Likeus_Anim_Play" , false );
	}
	
	void Update () 
	{
		if(show)
		{
			i++;
			Likeus_Anim.SetBool ( "Likeus_Anim_Play" , true );
		}
		
		if(i>=100)
		{
			i=0;
			show = false;
			Likeus_Anim.SetBool ( "Likeus_Anim_Play" , false );
		}		
	}

		void OnMouseDown()
		{
			audio.clip = TabSound;
			audio.Play();
		}
	void OnMouseUp()
	{
		Invoke ( "LoadGamePlay" , 0.05f );
	}
	void LoadGamePlay()
	{
		// Reachability only reports whether a network route exists, not whether the internet can
		// actually be reached.
		switch( Application.internetReachability ) {
			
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
		
		print("+++++++++++++=" + internetPossiblyAvailable );
		if(internetPossiblyAvailable)
		{
			InternetAvailable();
		}
		else
		{
			show = true;
			InternetIsNotAvailable();
		}
		
		
		// isInternetOn is static and set just above, so it always reflects this press.
		if(isInternetOn == true)
		{
			// The reward is tied to the object's name, so renaming it in the scene turns the
			// reward off. The grant is not blocked by the stored "Like" flag, so it can be
			// repeated.
			if(transform.name == "Like-Us-&-Get-50-Coins")
			{
				Likeus_Panel.transform.position = new Vector3( Likeus_Panel.transform.position.x , -30.0f , Likeus_Panel.transform.position.z ) ;
				Application.OpenURL( LIKE_US_LINK );
				int coins = PlayerPrefs.GetInt("coin_count");
				coins += increase_coin;
				PlayerPrefs.SetInt("coin_count",coins);
				
				PlayerPrefs.SetInt("Like" , 1 );
				PlayerPrefs.Save();
			}
		}
	}
	
	
	void InternetIsNotAvailable()
	{
		isInternetOn = false;
	}

	void InternetAvailable()
	{
		isInternetOn = true;
	}


}
