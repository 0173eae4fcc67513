using UnityEngine;

public class tapjoy_adbanner : MonoBehaviour {
	
	/// <summary>
	/// Initialises in Awake so it precedes the display-ad calls in Start.
	/// </summary>
	void Awake() {
		TapjoyAndroid.init ("YOUR_TAPJOY_APP_ID", "YOUR_TAPJOY_SECRET_KEY", true);
	}
	
	void Start () {
	
		
			//don't need to use screen density
			TapjoyAndroid.useScreenDensity(false);
		
			//get a nice banner ad ready to go
			TapjoyAndroid.getDisplayAd();
		
			//show that ad to the player on the very top of the screen
			TapjoyAndroid.showDisplayAd(0,0);
	}
	
	
	
}
