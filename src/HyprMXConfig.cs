/*
 * Lazily creates one shared wrapper around the Android bridge singleton and passes it a
 * distribution id and a property id.
 */
using UnityEngine;

public class HyprMXConfig
{
	private static readonly string AndroidBridge = "com.supersonic.unity.androidbridge.AndroidBridge";

	private static HyprMXConfig mInstance;

	private static AndroidJavaObject _androidBridge;

	public static HyprMXConfig Instance
	{
		get
		{
			if (mInstance == null)
			{
				mInstance = new HyprMXConfig();
			}
			return mInstance;
		}
	}

	public HyprMXConfig()
	{
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass(AndroidBridge))
		{
			_androidBridge = androidJavaClass.CallStatic<AndroidJavaObject>("getInstance");
		}
	}

	public void setDistributionId(string id)
	{
		_androidBridge.Call("setHyprmxDistributionId", id);
	}

	/// <summary>
	/// Each setter is a single bridge call named after its string, so the Java side must expose
	/// that exact method name.
	/// </summary>
	public void setProperyId(string id)
	{
		_androidBridge.Call("setHyprmxProperyId", id);
	}
}
