// Play Games stand-in, reached through Unity's Social API as src/ calls it: sign-in always
// succeeds, and an achievement reported while signed in is shown on standard output.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		public static LocalUser localUser = new LocalUser();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (localUser.authenticated)
				Console.WriteLine("achievement " + achievementID + " " + progress);
			callback(localUser.authenticated);
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public class LocalUser
	{
		public bool authenticated;

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			callback(true);
		}
	}
}
