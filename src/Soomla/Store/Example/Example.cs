namespace Soomla.Store.Example
{
/// <summary>
/// This is the main MonoBehaviour of this example. It is used to open the example window when the game starts.
/// </summary>
public class Example : UnityEngine.MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Open the example window automatically when the scene loads.
		ExampleWindow.OpenWindow();
	}
}
}
