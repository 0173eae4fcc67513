using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds_Control : MonoBehaviour{
}

public class unityAds_init : MonoBehaviour {
	
	// Initialize the Ads service:
	void Awake (){
		// Awake runs before any Start, so ads begin initializing before other scripts use them.
		if (Advertisement.isSupported) { // If runtime platform is supported...

			// The ID string is passed as written; no other configuration is supplied here.
			Advertisement.Initialize ("YOUR_GAME_ID");  // ...initialize.

		}
	}
}
