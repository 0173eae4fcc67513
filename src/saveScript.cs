using UnityEngine;

/// <summary>
/// On touch, writes the shared weapon string to KBGameSaves/KBgamesave.txt through EasySave and
/// shows what was saved on gui_text; loadScript reads it back.
/// </summary>
public class saveScript: MonoBehaviour {
	private GUITexture gui;
	
	public void Start(){
 
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	 
	public void Update(){
	for(var i = 0 ; i < Input.touchCount; i ++){
        Touch touch = Input.GetTouch(i);
 
	    if(gui.HitTest(touch.position) == true){
			EasySave.saveString(Stuff.myweapon,"KBGameSaves/KBgamesave.txt");
			GameObject.Find("gui_text").guiText.text = "you saved: "+Stuff.myweapon;
		}
		}
	}
}
