// Play Games SDK and Google Play services stand-in: empty declarations of the types that the
// interfaces in src/GooglePlayGames and src/Com name. No job calls those interfaces.
namespace GooglePlayGames
{
	public class PlayGamesLocalUser
	{
		public class PlayerStats { }
	}
}

namespace GooglePlayGames.Native
{
	public class TokenClient { }
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration { }
}

namespace GooglePlayGames.BasicApi
{
	public enum CommonStatusCodes { }

	public enum ResponseStatus { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation { }

	public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
	public struct EndpointDetails { }
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
	public struct SavedGameMetadataUpdate { }
}

namespace Com.Google.Android.Gms.Common.Api
{
	public class Status { }

	public class PendingResult<R> { }

	public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public interface PlayerStats { }

	public class Stats_LoadPlayerStatsResultObject { }
}
