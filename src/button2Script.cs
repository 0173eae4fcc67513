/*
 * Every frame, a touch landing on this GUI texture switches the shared weapon to Toe Tickler and
 * writes the new choice into gui_text.
 */
using UnityEngine;

public class button2Script: MonoBehaviour {
	private GUITexture gui;
	
	public void Start(){
 
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	 
	public void Update(){
	for(var i = 0 ; i < Input.touchCount; i ++){
        Touch touch = Input.GetTouch(i);
 
	    if(gui.HitTest(touch.position) == true){
			Stuff.myweapon = "Toe Tickler";
			GameObject.Find("gui_text").guiText.text = "changed weapon: "+Stuff.myweapon;
		}
		}
	}
}
