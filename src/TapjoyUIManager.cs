/*
 * Two scene components: one asks Tapjoy for purchased items on Awake, and the other redraws an
 * immediate-mode menu each GUI pass.
 */
using UnityEngine;

public class TapjoyUIManager : MonoBehaviour {

	void Awake() {
		TapjoyAndroid.getPurchasedItems();
	}
}

public class TapjoyUIManager_LoadLevel : MonoBehaviour {

	void OnGUI() {
		float y = 5;
		float x = 5;
		
		//buttons/text are 320 wide by 70 tall on large screens, half that on smaller ones
		float w = Screen.width >= 800 || Screen.height >= 800 ? 320 : 160;
		float h = Screen.width >= 800 || Screen.height >= 800 ? 70 : 35;
		float ySpace = h + 10;
		
		
		// Integer division, so a 1024-pixel screen puts the buttons at x 341.
		x = Screen.width / 3;
		

		y = 5;
		
		
		// y grows before each draw, so the first button sits at 5 plus ySpace, which is 85 on
		// large screens.
		if (GUI.Button(new Rect (x, y += ySpace, w, h), "Level 1")) {

			Application.LoadLevel(4);
		}

		if (GUI.Button(new Rect (x, y += ySpace, w, h), "Main Menu")) {

			Application.LoadLevel(1);
		}
		}
		
}
