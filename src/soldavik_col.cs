/*
 * Destroys any object that hits this collider or enters its trigger.
 */
using UnityEngine;

public class soldavik_col : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnCollisionEnter(Collision c)
	{
		Destroy(c.gameObject);
	}
	 void OnTriggerEnter(Collider c) 
	{
		Destroy(c.gameObject);
	}

}
