/*
 * Keeps SoundObject active only while the mouse button is held down on this object.
 */
using UnityEngine;

public class Button_Sound : MonoBehaviour {
	public GameObject SoundObject;
	// Use this for initialization
	void Start () {
		SoundObject.SetActive(false);
	}

	void OnMouseDown () {
		SoundObject.SetActive(true);
	}
	void OnMouseUp () {
		SoundObject.SetActive(false);
	}

}
