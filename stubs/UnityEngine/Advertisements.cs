// Unity Ads stand-in: an ad shown is a line on standard output, and it always plays to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool allowPrecache;

		public static bool isSupported { get { return true; } }

		public static void Initialize(string appId, bool testMode)
		{
			Debug.Log("Ads initialized for " + appId);
		}

		public static void Show(string zoneId, ShowOptions options)
		{
			Console.WriteLine("ad shown");
			options.resultCallback(ShowResult.Finished);
		}
	}
}
