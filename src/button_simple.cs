/*
 * Keeps the public pushed flag in step with current touches so other scripts can poll whether this
 * texture is pressed.
 */
using UnityEngine;

public class button_simple: MonoBehaviour {
	private GUITexture gui;
	public bool pushed = false;
	
	public void Start(){
 
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	 
	public void Update(){
	// With no touches the loop is skipped, so pushed keeps its previous value.
	for(var i = 0 ; i < Input.touchCount; i ++){
        Touch touch = Input.GetTouch(i);
 
	    if(gui.HitTest(touch.position) == true){
			pushed = true;
			break;
		}
		else{
			pushed = false;
		}
		}
	}
}
