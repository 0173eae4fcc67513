using UnityEngine;

/// <summary>
/// Loads the ShowStats scene whenever a current touch falls inside this object's GUI texture.
/// </summary>
public class showstatsScript: MonoBehaviour {
	private GUITexture gui;
	
	public void Start(){
 
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	 
	public void Update(){
	for(var i = 0 ; i < Input.touchCount; i ++){
        Touch touch = Input.GetTouch(i);
 
	    if(gui.HitTest(touch.position) == true){
			Application.LoadLevel("ShowStats");
		}
		}
	}
}
