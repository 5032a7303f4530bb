// Stand-ins for the Google SDK types that the vendored interfaces in src/Com, src/GoogleMobileAds and
// src/GooglePlayGames name (the Google Mobile Ads and Play Games plug-ins and the Play services
// Java bindings are not here). Types only: nothing calls a member.
namespace GoogleMobileAds.Api
{
	public class AdSize { }
	public class AdRequest { }
}

namespace GooglePlayGames
{
	public class PlayGamesLocalUser
	{
		public class PlayerStats { }
	}
}

namespace GooglePlayGames.BasicApi
{
	public enum CommonStatusCodes { }
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration { }
}

namespace Com.Google.Android.Gms.Common.Api
{
	public class Status { }
	public class PendingResult<R> { }
	public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class Stats_LoadPlayerStatsResultObject { }
}
