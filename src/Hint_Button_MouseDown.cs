/*
 * Opens the hint panel. Press plays TabSound, and 0.05 s after release Hint_Panel moves to x 0 and
 * playanim is set. Update copies playanim into the PlayStripAnim bool every frame. The hint
 * buttons clear playanim when used.
 */
using UnityEngine;

public class Hint_Button_MouseDown : MonoBehaviour
{
	public AudioClip TabSound ;
	public static bool playanim = false ;
	public GameObject Hint_Panel;
	public Animator StripAnim;

	void Start ()
	{
		// Static fields keep their value across scene loads, so it is reset here.
		playanim = false;
	}

	void OnMouseDown()
	{
		audio.clip = TabSound;
		audio.Play();
	}
	void OnMouseUp()
	{
		Invoke ( "LoadGamePlay" , 0.05f );
	}
	void LoadGamePlay()
	{
		Hint_Panel.transform.position = new Vector3( 0.0f , Hint_Panel.transform.position.y , Hint_Panel.transform.position.z ) ;
		playanim = true;
	}

	void Update () {
		
		if ( playanim )
		{
			StripAnim.SetBool( "PlayStripAnim" , true );
		}
		
		if ( !playanim )
		{
			StripAnim.SetBool( "PlayStripAnim" , false );
		}

	}
}
