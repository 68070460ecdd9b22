/*
 * Declares read-only accessors for a player's stats: session length and count, days since last
 * play, purchases, session and spend percentiles, and churn and spend probabilities.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

namespace Com.Google.Android.Gms.Games.Stats {
	public interface PlayerStats {
		float getAverageSessionLength();
		float getChurnProbability();
		int getDaysSinceLastPlayed();
		int getNumberOfPurchases();
		int getNumberOfSessions();
		float getSessionPercentile();
		float getSpendPercentile();
		float getSpendProbability();
	}
}
