using UnityEngine;

/// <summary>
/// Lazy singleton. Creating it requires the Android player, because AndroidJavaClass needs a JVM.
/// </summary>
public class AppLovinConfig
{
	private static readonly string AndroidBridge = "com.supersonic.unity.androidbridge.AndroidBridge";

	private static AppLovinConfig mInstance;

	private static AndroidJavaObject _androidBridge;

	public static AppLovinConfig Instance
	{
		get
		{
			if (AppLovinConfig.mInstance == null)
			{
				AppLovinConfig.mInstance = new AppLovinConfig();
			}
			return AppLovinConfig.mInstance;
		}
	}

	public AppLovinConfig()
	{
		// Fetches the Java bridge singleton. Its method names are resolved by string at call time.
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass(AppLovinConfig.AndroidBridge))
		{
			AppLovinConfig._androidBridge = androidJavaClass.CallStatic<AndroidJavaObject>("getInstance", new object[0]);
		}
	}

	public void setSdkKey(string key)
	{
		AppLovinConfig._androidBridge.Call("setAppLovinSDKKey", new object[]
		{
			key
		});
	}
}
