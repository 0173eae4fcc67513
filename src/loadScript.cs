/*
 * A touch on this texture reads a string from KBGameSaves/KBgamesave.txt through EasySave into the
 * shared weapon, then reports it on gui_text; saveScript writes the same path.
 */
using UnityEngine;

public class loadScript: MonoBehaviour {
	private GUITexture gui;
	
	public void Start(){
 
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	 
	public void Update(){
	for(var i = 0 ; i < Input.touchCount; i ++){
        Touch touch = Input.GetTouch(i);
 
	    if(gui.HitTest(touch.position) == true){
			Stuff.myweapon = EasySave.loadString("KBGameSaves/KBgamesave.txt");
			GameObject.Find("gui_text").guiText.text = "you loaded: "+Stuff.myweapon;
		}
		}
	}
}
