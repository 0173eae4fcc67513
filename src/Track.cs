using UnityEngine;

/// <summary>
/// All members are static, so the values are shared by the whole game and stay set between calls
/// until overwritten.
/// </summary>
public class Track : MonoBehaviour {
	
	// GACurrencyResource for action_type SINK
	public static int ammo_cost;
	public static int revive_cost;
	
	// GACurrencyResource for action_type SOURCE
	public static int money_reward;
	public static int gold_reward;
	public static int energy_reward;
	
	/// <summary>
	/// Nothing in this class reads or writes action_type.
	/// </summary>
	public static string action_type = string.Empty;

	public static void SendInGameData()
	{
		
		// SendInGameData always sends all six resource events, so every static amount must be set
		// before the call; an unset field reports 0.
		GameAnalyticsSDK.GameAnalytics.NewResourceEvent(GameAnalyticsSDK.GA_Resource.GAResourceFlowType.GAResourceFlowTypeSink,"Money",ammo_cost,"Buy ammo","Mission");
		GameAnalyticsSDK.GameAnalytics.NewResourceEvent(GameAnalyticsSDK.GA_Resource.GAResourceFlowType.GAResourceFlowTypeSink,"Gold",revive_cost,"Buy revive","Mission");
		// Energy spent is always reported as 1 per call, whatever the other fields hold.
		GameAnalyticsSDK.GameAnalytics.NewResourceEvent(GameAnalyticsSDK.GA_Resource.GAResourceFlowType.GAResourceFlowTypeSink,"Energy",1f,"Use Energy","Mission");

		GameAnalyticsSDK.GameAnalytics.NewResourceEvent(GameAnalyticsSDK.GA_Resource.GAResourceFlowType.GAResourceFlowTypeSource,"Money",money_reward,"Money Reward","Mission");
		GameAnalyticsSDK.GameAnalytics.NewResourceEvent(GameAnalyticsSDK.GA_Resource.GAResourceFlowType.GAResourceFlowTypeSource,"Gold",gold_reward,"Gold Reward","Mission");
		GameAnalyticsSDK.GameAnalytics.NewResourceEvent(GameAnalyticsSDK.GA_Resource.GAResourceFlowType.GAResourceFlowTypeSource,"Energy",energy_reward,"Energy Reward","Mission");

	}
	
	/// <summary>
	/// The currency name must match one the analytics service is set up to accept, such as "Money",
	/// "Gold" or "Energy" used above.
	/// </summary>
	public static void Sink(string currency, int price, string action, string item)
	{
		GameAnalyticsSDK.GameAnalytics.NewResourceEvent(GameAnalyticsSDK.GA_Resource.GAResourceFlowType.GAResourceFlowTypeSink,currency,price,action,item);
	}
	
	public static void Source(string currency, int price, string action, string item)
	{
		GameAnalyticsSDK.GameAnalytics.NewResourceEvent(GameAnalyticsSDK.GA_Resource.GAResourceFlowType.GAResourceFlowTypeSource,currency,price,action,item);
	}
	
	/// <summary>
	/// Send an event that we have completed a mission so that GA can track it
	/// </summary>
	public static void SendComplete(string level)
	{
		GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GA_Progression.GAProgressionStatus.GAProgressionStatusComplete, level);
	}

	/// <summary>
	/// Send an event that we have failed a mission so that GA can track it
	/// </summary>
	public static void SendFail(string level)
	{
		GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GA_Progression.GAProgressionStatus.GAProgressionStatusFail, level);
	}

	/// <summary>
	/// Send an event that we have started a mission so that GA can track it
	/// </summary>
	public static void SendStart(string level)
	{
		// Start, complete and fail events for one mission should pass the same level string so the
		// service can pair them.
		GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GA_Progression.GAProgressionStatus.GAProgressionStatusStart, level);
	}
	
	/// <summary>
	/// Set the first custom dimension
	/// </summary>
	public static void SetDimension1(string dimension)
	{
		GameAnalyticsSDK.GameAnalytics.SetCustomDimension01(dimension);
	}

	/// <summary>
	/// Set the second custom dimension
	/// </summary>
	public static void SetDimension2(string dimension)
	{
		GameAnalyticsSDK.GameAnalytics.SetCustomDimension02(dimension);
	}

	/// <summary>
	/// Send a new event name with a value of 1
	/// </summary>
	public static void NewEvent(string eventName)
	{
		// Unlike SingleEvent, this attaches the value 1, so repeated events can be summed.
		GameAnalyticsSDK.GameAnalytics.NewDesignEvent(eventName, 1f);
	}
	
	/// <summary>
	/// Send a new event name
	/// </summary>
	public static void SingleEvent(string eventName)
	{
		GameAnalyticsSDK.GameAnalytics.NewDesignEvent(eventName);
	}

}
