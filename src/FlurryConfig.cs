using UnityEngine;

/// <summary>
/// Lazy singleton wrapping the shared Android bridge, and it works only in the Android player.
/// </summary>
public class FlurryConfig
{
	private static readonly string AndroidBridge = "com.supersonic.unity.androidbridge.AndroidBridge";

	private static FlurryConfig mInstance;

	private static AndroidJavaObject _androidBridge;

	public static FlurryConfig Instance
	{
		get
		{
			if (FlurryConfig.mInstance == null)
			{
				FlurryConfig.mInstance = new FlurryConfig();
			}
			return FlurryConfig.mInstance;
		}
	}

	public FlurryConfig()
	{
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass(FlurryConfig.AndroidBridge))
		{
			FlurryConfig._androidBridge = androidJavaClass.CallStatic<AndroidJavaObject>("getInstance", new object[0]);
		}
	}

	public void setApiKey(string key)
	{
		// A method name that does not match is not caught at compile time, only when this call
		// runs.
		FlurryConfig._androidBridge.Call("setFlurryApiKey", new object[]
		{
			key
		});
	}

	public void setAdSpace(string adSpace)
	{
		FlurryConfig._androidBridge.Call("setFlurryAdSpace", new object[]
		{
			adSpace
		});
	}
}
