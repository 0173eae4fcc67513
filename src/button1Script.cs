/*
 * Each frame, any touch inside this object's GUI texture sets the shared weapon to Super Bomb and
 * shows the change in the object named gui_text.
 */
using UnityEngine;

public class button1Script: MonoBehaviour {
	private GUITexture gui;
	
	public void Start(){
 
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	 
	public void Update(){
	for(var i = 0 ; i < Input.touchCount; i ++){
        Touch touch = Input.GetTouch(i);
 
	    if(gui.HitTest(touch.position) == true){
			Stuff.myweapon = "Super Bomb";
			GameObject.Find("gui_text").guiText.text = "changed weapon: "+Stuff.myweapon;
		}
		}
	}
}
