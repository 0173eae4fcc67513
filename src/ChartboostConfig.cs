/*
 * Lazily creates one shared wrapper around the Android bridge singleton and passes an app id and
 * an app signature to it as two separate bridge calls.
 */
using UnityEngine;

public class ChartboostConfig
{
	private static readonly string AndroidBridge = "com.supersonic.unity.androidbridge.AndroidBridge";

	private static ChartboostConfig mInstance;

	private static AndroidJavaObject _androidBridge;

	public static ChartboostConfig Instance
	{
		get
		{
			if (mInstance == null)
			{
				mInstance = new ChartboostConfig();
			}
			return mInstance;
		}
	}

	public ChartboostConfig()
	{
		// The using block disposes only the class handle, while the returned bridge object stays
		// in the static field for later calls.
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass(AndroidBridge))
		{
			_androidBridge = androidJavaClass.CallStatic<AndroidJavaObject>("getInstance");
		}
	}

	public void setAppId(string appId)
	{
		_androidBridge.Call("setChartboostAppId", appId);
	}

	public void setAppSignature(string appSignature)
	{
		_androidBridge.Call("setChartboostAppSignature", appSignature);
	}
}
