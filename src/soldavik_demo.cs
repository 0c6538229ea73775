using UnityEngine;

/// <summary>
/// Plays a coin burst that lasts a number of frames. Another script sets the static dowork flag.
/// While the flag is set, counter goes up once per frame, and coins is cloned with a sound at
/// frames 20, 30, 40, 50 and 60. At 80 the counter resets and the flag clears, so the burst runs
/// again only when the flag is set again.
/// </summary>
public class soldavik_demo : MonoBehaviour {
	public int counter;
	public static bool dowork;
	public GameObject coins;
	public GameObject g1,g2,g3,g4,g5;
	public Animator anim;
	
	// Use this for initialization
	void Start () {
	
		counter = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(dowork)
		{
			// Timing is counted in frames, not seconds, so the burst runs faster at higher frame
			// rates.
			counter++;
		}
		if(counter ==20)
		 {
			 g1 = Instantiate(coins,coins.transform.position,coins.transform.rotation) as GameObject;
			audio.Play ();
		 }
		 else if (counter ==30)
		 {
			 g2 = Instantiate(coins,coins.transform.position,coins.transform.rotation) as GameObject;
			 audio.Play ();
		 }
		 if(counter ==40)
		 {
			 g3 = Instantiate(coins,coins.transform.position,coins.transform.rotation) as GameObject;
			 audio.Play ();
		 }
		 else if (counter ==50)
		 {
			 g4 = Instantiate(coins,coins.transform.position,coins.transform.rotation) as GameObject;
			 audio.Play ();
		 }
		 else if (counter == 60)
		 {
			 g5 = Instantiate(coins,coins.transform.position,coins.transform.rotation) as GameObject;
			 audio.Play ();
		 }
		if(counter >=80)
		{
			counter=0;
			dowork = false;

		}
		
	}
}
