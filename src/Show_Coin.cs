/*
 * Each frame it consumes the static flags that On_Cell_Touch sets. A level success raises the
 * success panel. A first-time success also adds 5 coins to the saved total. The panel flag drives
 * the animator, and the on-screen coin count is refreshed from PlayerPrefs.
 */
using UnityEngine;

public class Show_Coin : MonoBehaviour 
{
	public int CoinCount;
	public GameObject CoinDisplay; 

    public GameObject Level_Success_Panel;

    public Animator Level_Success_Anim;

    public static bool LevelSuccessPanel;

	// Use this for initialization
	void Start () 
	{
        // The panel starts hidden on each scene load.
        LevelSuccessPanel = false;
	}
	
	// Update is called once per frame
	void Update () 
	{

        if (On_Cell_Touch.isLevelSuccess)
        {
            // Each flag is cleared as it is read, so one success is handled once.
            On_Cell_Touch.isLevelSuccess = false;

            LevelSuccessPanel = true;
        }

        if (On_Cell_Touch.isLevelSuccessFirstTime)
        {
            On_Cell_Touch.isLevelSuccessFirstTime = false;
            // Example: a saved total of 100 becomes 105.
            CoinCount = PlayerPrefs.GetInt("coin_count") + 5;

            PlayerPrefs.SetInt("coin_count", CoinCount);

            PlayerPrefs.Save();
        }

        if (LevelSuccessPanel == true)
        {
            Level_Success_Anim.SetBool("Level_Success", true);
        }
        else if (LevelSuccessPanel == false)
        {
            Level_Success_Anim.SetBool("Level_Success", false);
        }
		
		// Read from PlayerPrefs every frame, so coins added by any script show up here.
		CoinDisplay.GetComponent<TextMesh>().text = "$ "+ PlayerPrefs.GetInt("coin_count");
	}
}
