// Stand-in for the GameAnalytics service: prints each event with its values.
using System;

namespace GameAnalyticsSDK {
	public enum GAResourceFlowType { Source = 1, Sink = 2 }

	/// <summary>Analytics stand-in: prints each event with its values.</summary>
	public static class GameAnalytics {
		public static void NewDesignEvent (string eventName) => Console.WriteLine ("Analytics: " + eventName);

		public static void NewDesignEvent (string eventName, float eventValue) => Console.WriteLine ("Analytics: " + eventName + " " + eventValue);

		public static void NewResourceEvent (GAResourceFlowType flowType, string currency, float amount, string itemType, string itemId) =>
			Console.WriteLine ("Analytics: " + flowType + " " + amount + " " + currency + " " + itemType + ":" + itemId);
	}
}
