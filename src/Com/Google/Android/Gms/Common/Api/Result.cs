/*
 * Declares a result type whose only member returns its Status.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

namespace Com.Google.Android.Gms.Common.Api {
	public interface Result {
		Status getStatus();
	}
}
