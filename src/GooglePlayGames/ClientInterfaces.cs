/*
 * Declares internal platform seams: IClientImpl builds a platform configuration and a token client
 * and fetches player stats through a callback that takes a status code and the stats. TokenClient
 * returns identity strings, some keyed by a server client ID.
 */
namespace GooglePlayGames
{
	internal interface IClientImpl
	{
		GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();
		TokenClient CreateTokenClient();
		void GetPlayerStats(System.IntPtr apiClient, System.Action<GooglePlayGames.BasicApi.CommonStatusCodes, PlayGamesLocalUser.PlayerStats> callback);
	}

	internal delegate void ReportProgress(string id, double progress, System.Action<bool> callback);

	internal interface TokenClient
	{
		string GetEmail();
		string GetAccessToken();
		string GetAuthorizationCode(string serverClientId);
		string GetIdToken(string serverClientId);
	}
}
