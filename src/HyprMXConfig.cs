using UnityEngine;

/// <summary>
/// Lazy singleton over the shared Android bridge. The first access to Instance does the JNI lookup.
/// </summary>
public class HyprMXConfig
{
	private static readonly string AndroidBridge = "com.supersonic.unity.androidbridge.AndroidBridge";

	private static HyprMXConfig mInstance;

	private static AndroidJavaObject _androidBridge;

	public static HyprMXConfig Instance
	{
		get
		{
			if (HyprMXConfig.mInstance == null)
			{
				HyprMXConfig.mInstance = new HyprMXConfig();
			}
			return HyprMXConfig.mInstance;
		}
	}

	public HyprMXConfig()
	{
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass(HyprMXConfig.AndroidBridge))
		{
			HyprMXConfig._androidBridge = androidJavaClass.CallStatic<AndroidJavaObject>("getInstance", new object[0]);
		}
	}

	public void setDistributionId(string id)
	{
		HyprMXConfig._androidBridge.Call("setHyprmxDistributionId", new object[]
		{
			id
		});
	}

	/// <summary>
	/// The method name is kept as spelled, because the Java side is looked up by this exact string.
	/// </summary>
	public void setProperyId(string id)
	{
		HyprMXConfig._androidBridge.Call("setHyprmxProperyId", new object[]
		{
			id
		});
	}
}
