/*
 * Keeps the screen awake and loads Home_Scene after three seconds.
 */
using UnityEngine;

public class splash : MonoBehaviour {

	public float time;

	// Use this for initialization
	void Start ()
	{
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		time=0;
	}
	void Update () {
		time +=1*Time.deltaTime;
		if(time >= 3f)
		{
			Application.LoadLevel("Home_Scene");
			time=0f;
		}
	}
}
