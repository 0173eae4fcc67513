// Tapjoy (an ad and offer service): a plain stand-in. Each call is recorded with its arguments;
// nothing has been bought, so getPurchasedItems reports no item back.
using UnityEngine;

public static class TapjoyAndroid
{
	public static void init(string appId, string secretKey, bool enableLogging) => Engine.Effect("TapjoyAndroid.init", appId, secretKey, enableLogging);

	public static void getPurchasedItems() => Engine.Effect("TapjoyAndroid.getPurchasedItems");

	public static void showOffers() => Engine.Effect("TapjoyAndroid.showOffers");

	public static void showVirtualGoods() => Engine.Effect("TapjoyAndroid.showVirtualGoods");

	public static void useScreenDensity(bool useDensity) => Engine.Effect("TapjoyAndroid.useScreenDensity", useDensity);

	public static void getDisplayAd() => Engine.Effect("TapjoyAndroid.getDisplayAd");

	public static void showDisplayAd(int x, int y) => Engine.Effect("TapjoyAndroid.showDisplayAd", x, y);
}
