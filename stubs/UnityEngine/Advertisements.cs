// Unity Ads (an ad service): a plain stand-in. The host sets isSupported; Initialize is recorded.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported = true;

		public static void Initialize(string appId) => Engine.Effect("Advertisement.Initialize", appId);
	}
}
