/*
 * Toggles sound and mute, storing the state in the "Sound" pref as 0 for on and 1 for muted, and
 * mirroring it in static a. A press while muted restores volume so the click is heard. A release
 * flips the sprite, listener volume, pref and a.
 */
using UnityEngine;

//Sound & Mute
public class SoundOn1 : MonoBehaviour 
{
	int count;
	bool mouseup;

	public Sprite Mute;
	public Sprite UnMute;
	
	
	public static int a = 1;
	// Use this for initialization
	void Start () 
	{
		// A missing key reads as 0, so sound starts on. Values other than 0 or 1 leave a and the
		// volume unchanged.
		if(PlayerPrefs.GetInt("Sound") == 0) 
		{
			a = 0;
			AudioListener.volume = 1f;	
			
			gameObject.GetComponent<SpriteRenderer>().sprite = UnMute;
		}
		else if(PlayerPrefs.GetInt("Sound") == 1) 
		{
			a = 1;
			gameObject.GetComponent<SpriteRenderer>().sprite = Mute;
			AudioListener.volume = 0f;
			
		}
	}
	
	void OnMouseDown()
	{
		if(a == 0)
		{
			
		}
		// Listener volume is raised before playing, or the click would be silent while muted.
		if(a == 1)
		{
			AudioListener.volume = 1f;
			GetComponent<AudioSource>().volume = 0.58f;
			GetComponent<AudioSource>().Play();
			count = 0;
		}
		
			
	}
	
	void OnMouseUp()
	{
		if(a == 1)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = UnMute;
			// Written without PlayerPrefs.Save, so persistence relies on a later save.
			PlayerPrefs.SetInt("Sound", 0);
			AudioListener.volume = 1f;	
			a =0;
		}
		else if(a == 0)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Mute;
			PlayerPrefs.SetInt("Sound",1);
			AudioListener.volume = 0f;
			a = 1;
		}
	
			
	}
}
