using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

namespace Com.Google.Android.Gms.Games.Stats {
	/// <summary>
	/// Loads player stats; forceReload is passed through to the request.
	/// </summary>
	public interface Stats {
		Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResult> loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient apiClient, bool forceReload);
	}
}
