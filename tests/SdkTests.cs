/*
 * Checks the SDK start-up scripts, the Track analytics wrapper, the OnGUI menus and the Android
 * bridge config setters by the call strings they leave in Engine.effects. Scripts that start in
 * Awake are checked straight after Put; the others need a frame or a touch first. OnGUI tests fix
 * Screen.width and Screen.height, because the button size and place depend on them, and they turn
 * GUI coordinates, counted from the top, into touch coordinates counted from the bottom.
 */
using GameAnalyticsSDK;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The SDK start-up scripts, analytics, the OnGUI menus and the Android bridge configs.</summary>
public class SdkTests : Host
{
	/// <summary>
	/// Bridge call strings start with this class name and a dot; the setter test cuts off
	/// Bridge.Length + 1 characters to leave the Java method call.
	/// </summary>
	const string Bridge = "com.supersonic.unity.androidbridge.AndroidBridge";

	[Fact]
	public void BillingStartsInAwake()
	{
		Put<IAB_Init>();

		// Put alone is enough, because the call is made in Awake.
		Assert.Equal(new[] { "GoogleIAB.init(YOUR_GOOGLE_PLAY_PUBLIC_KEY)" }, Engine.effects);
	}

	[Fact]
	public void TapjoyStartsInAwake()
	{
		Put<TapjoyInit>();

		Assert.Equal(new[] { "TapjoyAndroid.init(YOUR_TAPJOY_APP_ID, YOUR_TAPJOY_SECRET_KEY, True)" }, Engine.effects);
	}

	[Fact]
	public void AdBannerStartsTapjoyThenShowsTheDisplayAdAtTheTop()
	{
		Put<tapjoy_adbanner>();
		Engine.Frame();

		// init comes from Awake; the three display-ad calls need the frame that follows.
		Assert.Equal(new[] { "TapjoyAndroid.init(YOUR_TAPJOY_APP_ID, YOUR_TAPJOY_SECRET_KEY, True)", "TapjoyAndroid.useScreenDensity(False)", "TapjoyAndroid.getDisplayAd()", "TapjoyAndroid.showDisplayAd(0, 0)" }, Engine.effects);
	}

	[Fact]
	public void PurchasedItemsAreAskedForInAwakeAndOnATouch()
	{
		Put<TapjoyUIManager>();
		Put<virtualgoods_fromTapjoy>();

		Tap(Spot);

		// Two identical calls are expected: one when the objects are put and one from the tap.
		Assert.Equal(new[] { "TapjoyAndroid.getPurchasedItems()", "TapjoyAndroid.getPurchasedItems()" }, Engine.effects);
	}

	[Fact]
	public void OfferWallAndStoreOpenOnATouch()
	{
		Put<offersScript>();
		// The store sits at 300,100 with a 50 by 50 size, away from Spot; 310,110 falls inside it.
		Put<storeScript>(rect: new Rect(300, 100, 50, 50));

		Tap(Spot);
		Tap(new Vector2(310, 110));

		Assert.Equal(new[] { "TapjoyAndroid.showOffers()", "TapjoyAndroid.showVirtualGoods()" }, Engine.effects);
	}

	[Fact]
	public void LoadLevelMenuButtonsLoadLevelFourAndOne()
	{
		Screen.width = 480;
		Screen.height = 320;
		Put<TapjoyUIManager_LoadLevel>();

		// Small screen: 160 x 35 buttons at x 160, y 50 and 95 from the top.
		Tap(new Vector2(170, 320 - 60));
		// 320 - 100 is 100 px from the top, inside the second button's 95 to 130; the first tap,
		// 60 px down, is inside 50 to 85.
		Tap(new Vector2(170, 320 - 100));

		Assert.Equal(new[] { "Application.LoadLevel(4)", "Application.LoadLevel(1)" }, Loads);
	}

	[Fact]
	public void ShowStatsMenuButtonLoadsTheMenu()
	{
		Screen.width = 480;
		Screen.height = 320;
		Put<TapjoyUIManager_ShowStats>();

		// 60 px from the top falls within the single button's 35 px height, which starts 50 px
		// down.
		Tap(new Vector2(250, 320 - 60));

		Assert.Equal(new[] { "Application.LoadLevel(Menu)" }, Loads);
	}

	[Fact]
	public void OnGuiButtonsAreLargerOnALargeScreen()
	{
		// A width of 801 takes the larger layout.
		Screen.width = 801;
		Screen.height = 600;
		Put<TapjoyUIManager_LoadLevel>();
		Put<TapjoyUIManager_ShowStats>();

		// 320 x 70 buttons: LoadLevel's at x 267, y 85 and 165; ShowStats' at x 400, y 85.
		Tap(new Vector2(266, 600 - 150));
		Assert.Empty(Loads);
		Tap(new Vector2(300, 600 - 150));
		Tap(new Vector2(300, 600 - 230));
		// 710 is inside 400 to 720 and 90 px down is inside 85 to 155, so the ShowStats button
		// loads Menu.
		Tap(new Vector2(710, 600 - 90));

		Assert.Equal(new[] { "Application.LoadLevel(4)", "Application.LoadLevel(1)", "Application.LoadLevel(Menu)" }, Loads);
	}

	[Fact]
	public void TrackSendsEachEventToAnalytics()
	{
		Track.Sink("Gold", 5, "Buy revive", "Mission");
		Track.Source("Money", 20, "Money Reward", "Mission");
		Track.SendStart("level01");
		Track.SendComplete("level01");
		Track.SendFail("level02");
		Track.SetDimension1("weapon");
		Track.SetDimension2("story");
		// NewEvent sends the value 1, while SingleEvent sends the name alone.
		Track.NewEvent("jump");
		Track.SingleEvent("has_Video");

		Assert.Equal(new[]
		{
			"GameAnalytics.NewResourceEvent(GAResourceFlowTypeSink, Gold, 5, Buy revive, Mission)",
			"GameAnalytics.NewResourceEvent(GAResourceFlowTypeSource, Money, 20, Money Reward, Mission)",
			"GameAnalytics.NewProgressionEvent(GAProgressionStatusStart, level01)",
			"GameAnalytics.NewProgressionEvent(GAProgressionStatusComplete, level01)",
			"GameAnalytics.NewProgressionEvent(GAProgressionStatusFail, level02)",
			"GameAnalytics.SetCustomDimension01(weapon)",
			"GameAnalytics.SetCustomDimension02(story)",
			"GameAnalytics.NewDesignEvent(jump, 1)",
			"GameAnalytics.NewDesignEvent(has_Video)",
		}, Engine.effects);
	}

	[Fact]
	public void InGameDataSendsAllSixResourcesWithUnsetAmountsAsZero()
	{
		Track.ammo_cost = 3;
		Track.revive_cost = 2;
		Track.money_reward = 50;
		Track.energy_reward = 4;

		// All six resources are sent, sinks first: gold reward, never set here, goes out as 0, and
		// the energy use goes out as 1.
		Track.SendInGameData();

		Assert.Equal(new[]
		{
			"GameAnalytics.NewResourceEvent(GAResourceFlowTypeSink, Money, 3, Buy ammo, Mission)",
			"GameAnalytics.NewResourceEvent(GAResourceFlowTypeSink, Gold, 2, Buy revive, Mission)",
			"GameAnalytics.NewResourceEvent(GAResourceFlowTypeSink, Energy, 1, Use Energy, Mission)",
			"GameAnalytics.NewResourceEvent(GAResourceFlowTypeSource, Money, 50, Money Reward, Mission)",
			"GameAnalytics.NewResourceEvent(GAResourceFlowTypeSource, Gold, 0, Gold Reward, Mission)",
			"GameAnalytics.NewResourceEvent(GAResourceFlowTypeSource, Energy, 4, Energy Reward, Mission)",
		}, Engine.effects);
	}

	[Fact]
	public void ConfigSettersReachTheBridgeByJavaMethodName()
	{
		AppLovinConfig.Instance.setSdkKey("lovin");
		ChartboostConfig.Instance.setAppId("cb-id");
		ChartboostConfig.Instance.setAppSignature("cb-sig");
		FlurryConfig.Instance.setApiKey("flurry");
		FlurryConfig.Instance.setAdSpace("space");
		HyprMXConfig.Instance.setDistributionId("dist");
		HyprMXConfig.Instance.setProperyId("prop");

		// getInstance calls are filtered out, so only the setter calls, in order, are compared.
		Assert.Equal(new[] { "setAppLovinSDKKey(lovin)", "setChartboostAppId(cb-id)", "setChartboostAppSignature(cb-sig)", "setFlurryApiKey(flurry)", "setFlurryAdSpace(space)", "setHyprmxDistributionId(dist)", "setHyprmxProperyId(prop)" },
			Engine.effects.FindAll(e => !e.EndsWith(".getInstance()")).ConvertAll(e => e.Substring(Bridge.Length + 1)));
	}

	[Fact]
	public void UnityAdsStartOnlyWhereSupported()
	{
		// While ads are unsupported nothing is called; after the flag is set, a second Put
		// initialises them.
		Advertisement.isSupported = false;
		Put<unityAds_init>();
		Assert.Empty(Engine.effects);

		Advertisement.isSupported = true;
		Put<unityAds_init>();
		Assert.Equal(new[] { "Advertisement.Initialize(YOUR_GAME_ID)" }, Engine.effects);
	}
}
