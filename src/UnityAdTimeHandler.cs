/*
 * Runs a countdown of up to 300 seconds across scenes while isUnityAdTimerRunning is set. The
 * whole seconds left are published in unityAdTimerCount. When the countdown reaches zero, it
 * resets to 300 and clears the flag itself.
 */
using UnityEngine;

public class UnityAdTimeHandler : MonoBehaviour {


	public static bool isUnityAdTimerRunning=false;
	public static int unityAdTimerCount;
	float unityAdMaxCount=300f;

	void Start ()
	{
		DontDestroyOnLoad(transform.gameObject);

	
	}
	

	void FixedUpdate () 
	{
	
		if(isUnityAdTimerRunning)
		{	
			print ("max : "+unityAdMaxCount +"\nad count : "+unityAdTimerCount);
			if(unityAdMaxCount>0f)
			{
				// Inside FixedUpdate, Unity's Time.deltaTime returns the fixed timestep.
				unityAdMaxCount -= Time.deltaTime;
				unityAdTimerCount=(int)unityAdMaxCount;
			}
			else
			{
				unityAdMaxCount=300f;
				isUnityAdTimerRunning=false;
			}
		}
	}
}
