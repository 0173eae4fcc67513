using UnityEngine;

public class TapjoyUIManager_ShowStats : MonoBehaviour {

	void OnGUI() {
		float y = 5;
		float x = 5;
		
		//buttons/text are 320 wide by 70 tall on large screens, half that on smaller ones
		float w = Screen.width >= 800 || Screen.height >= 800 ? 320 : 160;
		float h = Screen.width >= 800 || Screen.height >= 800 ? 70 : 35;
		float ySpace = h + 10;
		
		
		// Half the width, rounded down, so 801 gives 400.
		x = Screen.width / 2;
		
		


		y = 5;
		
		
		

		// y is raised first, so on large screens the button lands at 5 + 80 = 85.
		if (GUI.Button(new Rect (x, y += ySpace, w, h), "Main Menu")) {

			Application.LoadLevel("Menu");
		}
		}
		
}
