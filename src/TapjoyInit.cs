/*
 * Starts the Tapjoy Android plugin during Awake, ahead of Start calls.
 */
using UnityEngine;

public class TapjoyInit : MonoBehaviour {
	
	void Awake() {
		TapjoyAndroid.init ("YOUR_TAPJOY_APP_ID", "YOUR_TAPJOY_SECRET_KEY", true);
	}
}
