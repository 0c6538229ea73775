using UnityEngine;

public class Rate_Like_Cancel : MonoBehaviour 
{
	public GameObject Rate_Likeus_Panel;
	
	public AudioClip TabSound;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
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
		Invoke("LoadGamePlay",0.05f);
	}
	
	void LoadGamePlay()
	{
		Show_Rate_Like_us_Panel.RateUs_Panal = false;
		
	}
}
