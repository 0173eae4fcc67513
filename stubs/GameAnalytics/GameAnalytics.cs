// GameAnalytics (an analytics service): a plain stand-in. Each event is recorded with its arguments.
using UnityEngine;

namespace GameAnalyticsSDK
{
	public static class GA_Resource
	{
		public enum GAResourceFlowType { GAResourceFlowTypeSource, GAResourceFlowTypeSink }
	}

	public static class GA_Progression
	{
		public enum GAProgressionStatus { GAProgressionStatusStart, GAProgressionStatusComplete, GAProgressionStatusFail }
	}

	public static class GameAnalytics
	{
		/// <summary>
		/// Unlike the real SDK, which queues events and sends them to the GameAnalytics service,
		/// each call here only prints and records one line in Engine.effects.
		/// </summary>
		public static void NewResourceEvent(GA_Resource.GAResourceFlowType flowType, string currency, float amount, string itemType, string itemId) => Engine.Effect("GameAnalytics.NewResourceEvent", flowType, currency, amount, itemType, itemId);

		public static void NewProgressionEvent(GA_Progression.GAProgressionStatus progressionStatus, string progression01) => Engine.Effect("GameAnalytics.NewProgressionEvent", progressionStatus, progression01);

		public static void NewDesignEvent(string eventName) => Engine.Effect("GameAnalytics.NewDesignEvent", eventName);

		public static void NewDesignEvent(string eventName, float eventValue) => Engine.Effect("GameAnalytics.NewDesignEvent", eventName, eventValue);

		public static void SetCustomDimension01(string customDimension) => Engine.Effect("GameAnalytics.SetCustomDimension01", customDimension);

		public static void SetCustomDimension02(string customDimension) => Engine.Effect("GameAnalytics.SetCustomDimension02", customDimension);
	}
}
