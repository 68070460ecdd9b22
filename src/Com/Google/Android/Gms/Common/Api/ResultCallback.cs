/*
 * Declares a callback that receives one result, limited to types that implement Result.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

namespace Com.Google.Android.Gms.Common.Api {
	public interface ResultCallback<R> where R : Result {
		void onResult(R result);
	}
}
