/*
 * At Start it raises the rate-us panel only at Level_No 3, 9 or 15, and only while the "Rate" pref
 * is 0. Update copies the static flag to the animator each frame. Rateus and Rate_Like_Cancel
 * clear the flag to hide the panel.
 */
using UnityEngine;

public class Show_Rate_Like_us_Panel : MonoBehaviour 
{
	
	public GameObject Rateus_Panel;

	public static bool RateUs_Panal;

    public Animator Rateus_Panel1_Anim;
	

	// Use this for initialization
	void Start () 
	{
		print ("!!!!!!!Level_No" + Level_Selection.Level_No);


		// On other levels RateUs_Panal is not assigned and keeps its earlier static value.
		if(Level_Selection.Level_No > 1)
        {
			if(Level_Selection.Level_No == 3 || Level_Selection.Level_No == 9 || Level_Selection.Level_No == 15)
			{
				if(PlayerPrefs.GetInt("Rate") == 0) 
				{
					RateUs_Panal = true;
				}
				else{
					
					RateUs_Panal = false;
				}	
			}	
		}		
	}

	void Update()
	{

        if (RateUs_Panal == true)
        {
            Rateus_Panel1_Anim.SetBool("Rateus_Bar", true);
        }
        else if (RateUs_Panal == false)
        {
            Rateus_Panel1_Anim.SetBool("Rateus_Bar", false);
        }
				
	}
}
