/*
 * Declares a Result that also carries the loaded PlayerStats; Stats.loadPlayerStats returns a
 * pending result of this type.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

namespace Com.Google.Android.Gms.Games.Stats {
	public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result {
		Com.Google.Android.Gms.Games.Stats.PlayerStats getPlayerStats();
	}
}
