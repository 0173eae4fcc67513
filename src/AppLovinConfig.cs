/*
 * Lazily creates one shared wrapper that fetches the Android bridge singleton through JNI and
 * passes an SDK key to it. The bridge is looked up when Instance is first read.
 */
using UnityEngine;

public class AppLovinConfig
{
	private static readonly string AndroidBridge = "com.supersonic.unity.androidbridge.AndroidBridge";

	private static AppLovinConfig mInstance;

	private static AndroidJavaObject _androidBridge;

	public static AppLovinConfig Instance
	{
		get
		{
			if (mInstance == null)
			{
				mInstance = new AppLovinConfig();
			}
			return mInstance;
		}
	}

	/// <summary>
	/// Public, so calling it directly also fetches the bridge again into the shared static field.
	/// </summary>
	public AppLovinConfig()
	{
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass(AndroidBridge))
		{
			_androidBridge = androidJavaClass.CallStatic<AndroidJavaObject>("getInstance");
		}
	}

	public void setSdkKey(string key)
	{
		_androidBridge.Call("setAppLovinSDKKey", key);
	}
}
