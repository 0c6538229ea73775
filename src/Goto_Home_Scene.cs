/*
 * Plays TabSound on press. 0.06 s after release it loads the scene named str, and reports an event
 * through FlurryManager if this button is Share_And_Earn_Btn.
 */
using UnityEngine;

public class Goto_Home_Scene : MonoBehaviour
{
	public AudioClip TabSound ;
	public string str ;
	void Start ()
	{

	}

	void Update ()
	{

	}
	void OnMouseDown()
	{
		audio.clip = TabSound;
		audio.Play();
	}
	void OnMouseUp()
	{
		Invoke ( "LoadGamePlay" , 0.06f );
	}
	void LoadGamePlay()
	{
		Application.LoadLevel( str );
		if(transform.name=="Share_And_Earn_Btn"){
			FlurryManager.logEvent ("Share and Earn Button");
		}
	}
}
