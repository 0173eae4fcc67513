/*
 * Quits the application when any current touch falls inside this object's GUI texture, checked
 * every frame.
 */
using UnityEngine;

public class dvd_exit: MonoBehaviour {
	private GUITexture gui;
	
	public void Start(){
 
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	 
	public void Update(){
	for(var i = 0 ; i < Input.touchCount; i ++){
        Touch touch = Input.GetTouch(i);
 
	    if(gui.HitTest(touch.position) == true){
			Application.Quit();
		}
		}
	}
}
