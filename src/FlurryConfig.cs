/*
 * Lazily creates one shared wrapper around the Android bridge singleton and passes an API key and
 * an ad space name to it.
 */
using UnityEngine;

public class FlurryConfig
{
	private static readonly string AndroidBridge = "com.supersonic.unity.androidbridge.AndroidBridge";

	private static FlurryConfig mInstance;

	private static AndroidJavaObject _androidBridge;

	public static FlurryConfig Instance
	{
		get
		{
			if (mInstance == null)
			{
				mInstance = new FlurryConfig();
			}
			return mInstance;
		}
	}

	public FlurryConfig()
	{
		// The class handle is disposed after the static getInstance call, and only the returned
		// bridge object is kept.
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass(AndroidBridge))
		{
			_androidBridge = androidJavaClass.CallStatic<AndroidJavaObject>("getInstance");
		}
	}

	public void setApiKey(string key)
	{
		_androidBridge.Call("setFlurryApiKey", key);
	}

	public void setAdSpace(string adSpace)
	{
		_androidBridge.Call("setFlurryAdSpace", adSpace);
	}
}
