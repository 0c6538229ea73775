// Flurry analytics stand-in: events go to the log (standard error).
public static class FlurryManager
{
	public static void logEvent(string eventName)
	{
		UnityEngine.Debug.Log("Flurry event: " + eventName);
	}
}
