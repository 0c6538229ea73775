/*
 * Toggles game audio: the "Sound" pref 0 means on and 1 means muted. Start applies it to the
 * listener volume and sprite, and each click flips it through the shared static mute.
 */
using UnityEngine;

//Sound & Mute
public class SoundOn1 : MonoBehaviour 
{
	int count;
	bool mouseup;

	public Sprite Mute;
	public Sprite UnMute;
	
	
	public static int mute = 1;
	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.GetInt("Sound") == 0) 
		{
			mute = 0;
			AudioListener.volume = 1f;	
			
			gameObject.GetComponent<SpriteRenderer>().sprite = UnMute;
		}
		else if(PlayerPrefs.GetInt("Sound") == 1) 
		{
			mute = 1;
			gameObject.GetComponent<SpriteRenderer>().sprite = Mute;
			AudioListener.volume = 0f;
			
		}
	}
	
	void OnMouseDown()
	{
		if(mute == 0)
		{
			
		}
		// Pressing while muted restores volume so the click sound is heard; OnMouseUp then
		// switches the sprite and pref.
		if(mute == 1)
		{
			AudioListener.volume = 1f;
			GetComponent<AudioSource>().volume = 0.58f;
			GetComponent<AudioSource>().Play();
			count = 0;
		}
		
			
	}
	
	/// <summary>
	/// The pref is not saved here.
	/// </summary>
	void OnMouseUp()
	{
		if(mute == 1)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = UnMute;
			PlayerPrefs.SetInt("Sound", 0);
			AudioListener.volume = 1f;	
			mute =0;
		}
		else if(mute == 0)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Mute;
			PlayerPrefs.SetInt("Sound",1);
			AudioListener.volume = 0f;
			mute = 1;
		}
	
			
	}
}
