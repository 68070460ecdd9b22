// Stand-in for Unity Ads: always ready, prints each video it shows and reports how it ended
// on the next frame.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	/// <summary>Ad stand-in: always ready; a shown video ends on the next frame.</summary>
	public static class Advertisement {
		/// <summary>How the next videos end; a test may set another.</summary>
		public static ShowResult result = ShowResult.Finished;

		public static bool IsReady () => true;

		public static void Show () => Show (null, null);

		public static void Show (string zoneId, ShowOptions options) {
			Console.WriteLine ("Ad: showing a video" + (string.IsNullOrEmpty (zoneId) ? "" : " in zone " + zoneId));
			ShowResult r = result;
			if (options?.resultCallback != null) Engine.Later (() => options.resultCallback (r));
		}
	}
}
