using UnityEngine;

/// <summary>
/// Same bridge pattern as the other config classes, but with its own static bridge field.
/// </summary>
public class ChartboostConfig
{
	private static readonly string AndroidBridge = "com.supersonic.unity.androidbridge.AndroidBridge";

	private static ChartboostConfig mInstance;

	private static AndroidJavaObject _androidBridge;

	public static ChartboostConfig Instance
	{
		get
		{
			if (ChartboostConfig.mInstance == null)
			{
				ChartboostConfig.mInstance = new ChartboostConfig();
			}
			return ChartboostConfig.mInstance;
		}
	}

	public ChartboostConfig()
	{
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass(ChartboostConfig.AndroidBridge))
		{
			ChartboostConfig._androidBridge = androidJavaClass.CallStatic<AndroidJavaObject>("getInstance", new object[0]);
		}
	}

	public void setAppId(string appId)
	{
		// The Java method name must match exactly, or the call fails at runtime.
		ChartboostConfig._androidBridge.Call("setChartboostAppId", new object[]
		{
			appId
		});
	}

	public void setAppSignature(string appSignature)
	{
		ChartboostConfig._androidBridge.Call("setChartboostAppSignature", new object[]
		{
			appSignature
		});
	}
}
