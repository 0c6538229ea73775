// Unity Ads stand-in: an ad shown is a line on standard output, and it always plays to the end.
// With the setting ADS_NO_FILL=1 the ad network has no ad to show, and Show answers Failed.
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
			bool filled = Application.Setting("ADS_NO_FILL", "0") != "1";
			if (filled)
				Console.WriteLine("ad shown");
			options.resultCallback(filled ? ShowResult.Finished : ShowResult.Failed);
		}
	}
}
