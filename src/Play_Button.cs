/*
 * Plays the tap sound on press and loads Pack_Selection 0.05 seconds after release.
 */
using UnityEngine;

public class Play_Button : MonoBehaviour 
{
    public AudioClip TabSound;

    // Use this for initialization
    void Start () 
	{
		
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
		Application.LoadLevel("Pack_Selection");
	}


}
