using UnityEngine;

/// <summary>
/// Spins the loading indicator clockwise at 300 degrees per second, independent of frame rate.
/// </summary>
public class Loader_Rotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		transform.Rotate (0, 0, -300*Time.deltaTime);

	}
}
